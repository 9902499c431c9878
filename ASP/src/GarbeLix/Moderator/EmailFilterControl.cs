/*
 * Turns the moderator's filter form into one EMLMoveCriteria and hands it to the moderated-email
 * page through session state. FilterBtn_OnClick reads raw posted values from Request.Form by each
 * control's UniqueID and picks a branch from the filter-by dropdown value. Each branch either
 * shows an error label and returns, or fills in a criteria object. Text searches collect one
 * sub-criterion per word or quoted phrase. The finished criteria is checked against an optional
 * clause limit from app settings, given paging defaults and a folder list, and stored in the
 * session with the cached email list reset; ClearBtn_OnClick drops the criteria instead and goes
 * to the same page.
 */
using Uuid = Ice.Identity;
using Guid = System.Guid;

using System;
using GarbeLix.Data.Acc;
using GarbeLix.Moderator.Dictionaries;
using GarbeLix.Moderator.Controls;
using GarbeLix.Moderator.Middleware;
using GarbeLix.Moderator.Middleware.Model;
using GarbeLix.Moderator.Middleware.ModerateEmlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Net;
using AjaxControlToolkit;
using System.Web.UI.HtmlControls;
using System.Configuration;

namespace GarbeLix.Moderator
{
    public partial class EmailFilterControl : UserControl
    {
        /// <summary>
        /// Controls from the markup. The handlers read posted values through their UniqueID rather
        /// than their properties, and report a rejected input by setting Visible on one of the
        /// error labels before returning.
        /// </summary>
        protected Label lblFilterBy;
        protected DropDownList ddlFilterBy;
        protected MELSALIAImageButton CloseBtn;
        protected CheckBox cbAccepted;
        protected CheckBox cbRerouted;
        protected CheckBox cbDeleted;
        protected CheckBox cbRejected;
        protected Label lblFilterIPLabel;
        protected TextBox tbFilterIP;
        protected Label lblFilterEmailLabel;
        protected TextBox tbFilterEmail;
        protected Label lblFilterLabel;
        protected TextBox tbFilterText;
        protected Label lblUseQuotes;
        protected Label lblFilterPairHeader;
        protected TextBox tbFilterHeader;
        protected Label lblFilterValue;
        protected TextBox tbFilterValue;
        protected Label lblSCL;
        protected DropDownList ddlSCL;
        protected RadioButton rbSpecificDay;
        protected TextBox tbSpecificDay;
        protected MELSALIAImageButton SpecificDayBtn;
        protected RadioButton rbDateRange;
        protected CheckBox cbDateFrom;
        protected TextBox tbDateFrom;
        protected MELSALIAImageButton DateFromBtn;
        protected CheckBox cbDateTo;
        protected TextBox tbDateTo;
        protected MELSALIAImageButton DateToBtn;
        protected MELSALIAImageButton FilterBtn;
        protected Label lblFilterErrorEMLAction;
        protected Label lblInvalidEMLAction;
        protected Button OKBtn5;
        protected Label lblFilterError1;
        protected Label lblInvalidIP;
        protected Button OKBtn1;
        protected Label lblFilterError2;
        protected Label lblInvalidEmail;
        protected Button OKBtn2;
        protected Label lblFilterError4;
        protected Label lblEnterPhrase;
        protected Button OKBtn4;
        protected Label lblFilterError3;
        protected Label lblInvalidDate;
        protected Button OKBtn3;
        protected CalendarExtender calSpecificDay;
        protected CalendarExtender calDateFrom;
        protected CalendarExtender calDateTo;

        protected void FilterBtn_OnClick(Object sender, EventArgs e)
        {
            // The cast requires the hosting page to be an AuthenticatedWebPage. With no session
            // state the click does nothing at all.
            AuthenticatedWebPage page = (AuthenticatedWebPage) Page;
            
            if (page.MySessionState == null) return;
            // An empty dropdown value and "0" are both treated as no choice, and the click ends
            // without any message.
            if (String.IsNullOrEmpty(Request.Form[ddlFilterBy.UniqueID])) return;
            if (Request.Form[ddlFilterBy.UniqueID] == "0") return;
            String filterBy = Request.Form[ddlFilterBy.UniqueID];

            EMLMoveCriteria mc = null;
            if (filterBy.Equals("scl"))
            {
                mc = new EMLMoveCriteria();
                mc.CriteriaType = CriteriaType.SPAM_CONFIDENCE_LEVEL;
                // "w" sets BooleanValue true and "b" sets it false, both with an empty Value; any
                // other posted level, such as "5", leaves BooleanValue false and copies the text
                // into Value.
                mc.BooleanValue = Request.Form[ddlSCL.UniqueID].Equals("w");
                mc.Value = Request.Form[ddlSCL.UniqueID].Equals("w") ||
                           Request.Form[ddlSCL.UniqueID].Equals("b") ? "" : Request.Form[ddlSCL.UniqueID];
            }
            else if (filterBy.Equals("action"))
            {
                
                // An unticked checkbox is left out of the posted form, so a missing entry counts
                // as unticked; a ticked one posts "on".
                bool accepted = Request.Form[cbAccepted.UniqueID] != null &&
                                Request.Form[cbAccepted.UniqueID].Equals("on");
                bool deleted = Request.Form[cbDeleted.UniqueID] != null &&
                               Request.Form[cbDeleted.UniqueID].Equals("on");
                bool rejected = Request.Form[cbRejected.UniqueID] != null &&
                                Request.Form[cbRejected.UniqueID].Equals("on");
                bool rerouted = Request.Form[cbRerouted.UniqueID] != null &&
                                Request.Form[cbRerouted.UniqueID].Equals("on");
                if (!accepted && !deleted && !rejected && !rerouted)
                {
                    lblInvalidEMLAction.Visible = true;
                    return;
                }

                // default criteria is for deleted emails
                mc = new EMLMoveCriteria();
                mc.CriteriaType = CriteriaType.ACTION;
                mc.ActionProcessedValue = ActionProcessedValue.PROCESS;
                mc.ActionValue = ActionValue.DELETE;
                mc.IntegerValue = 0;

                // Branches are tested in order and the first match wins. With deleted ticked,
                // every branch guarded by !deleted is skipped, so the result is DELETE with code
                // 11. Accepted or rejected ticked alone gives ACCEPT or REJECT with code 0;
                // other combinations reach the branches below.
                if (!deleted && accepted && !rejected && !rerouted)
                {
                    mc.ActionValue = ActionValue.ACCEPT;
                    mc.IntegerValue = 0;
                }
                else if (!deleted && rejected && !accepted && !rerouted)
                {
                    mc.ActionValue = ActionValue.REJECT;
                    mc.IntegerValue = 0;
                }
                else if (!deleted && rerouted)
                {
                    mc.ActionValue = ActionValue.REROUTE;
                    if (accepted && rejected)
                    {
                        mc.IntegerValue = 3;
                    }
                    else if (accepted && !rejected)
                    {
                        mc.IntegerValue = 1;
                    }
                    else if (!accepted && rejected)
                    {
                        mc.IntegerValue = 2;
                    }
                    else
                    {
                        mc.IntegerValue = 0;
                    }

                }
                else if (!deleted && accepted && rejected && rerouted)
                {
                    mc.IntegerValue = 4;
                }
                else if (!deleted && accepted && rejected && !rerouted)
                {
                    mc.IntegerValue = 5;
                }
                else if (!deleted && accepted && !rejected && rerouted)
                {
                    mc.IntegerValue = 6;
                }
                else if (!deleted && !accepted && rejected && rerouted)
                {
                    mc.IntegerValue = 7;
                }
                else if (!deleted && accepted && !rejected && !rerouted)
                {
                    mc.IntegerValue = 8;
                }
                else if (!deleted && !accepted && !rejected && rerouted)
                {
                    mc.IntegerValue = 9;
                }
                else if (!deleted && !accepted && rejected && !rerouted)
                {
                    mc.IntegerValue = 10;
                }
                else if (deleted)
                {
                    mc.IntegerValue = 11;
                }
                else
                {
                    mc.IntegerValue = 4;
                }
            }
            else if (filterBy.Equals("ip"))
            {
                try
                {
                    // Parse throws on text that is not an IPv4 or IPv6 address and on a missing
                    // field, and every such exception shows the IP label. The parsed result is
                    // discarded, so IpValue keeps the text exactly as typed.
                    IPAddress.Parse(Request.Form[tbFilterIP.UniqueID]);
                }
                catch (Exception ex)
                {
                    lblInvalidIP.Visible = true;
                    return;
                }

                mc = new EMLMoveCriteria();
                mc.CriteriaType = CriteriaType.SENDER_IP;
                mc.IpValue = Request.Form[tbFilterIP.UniqueID];
            }
            else if (filterBy.Equals("sender") || filterBy.Equals("recipient"))
            {
		      	      		
                mc = new EMLMoveCriteria();
                // A leading * marks a domain search and must be followed directly by @, so
                // "*x.com" is rejected. A * further in, as in "a*@x.com", goes to the address
                // branch instead.
                if (Request.Form[tbFilterEmail.UniqueID].IndexOf("*") == 0)
                {
                    if (Request.Form[tbFilterEmail.UniqueID].IndexOf("*@") != 0)
                    {
                        lblInvalidEmail.Visible = true;
                        return;
                    }
                    else
                    {
                        mc.CriteriaType = (filterBy.Equals("sender")
                                                ? CriteriaType.SENDER_DOMAIN
                                                : CriteriaType.RECIPIENT_DOMAIN);
                        // For "*@mail_x.com", Substring(2) drops the "*@" to give "mail_x.com",
                        // and the next line turns that into "mail\_x.com".
                        mc.StringValue = Request.Form[tbFilterEmail.UniqueID].Substring(2);
                        
		      	      	mc.StringValue = mc.StringValue.Replace("%","\\%").Replace("_","\\_"); 
                    }
                }
                else 
                {
                    String[] pattern = new String[1];
                    pattern[0] = "[_a-zA-Z0-9-]+(\\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\\.[a-zA-Z0-9-]+)*(\\.[a-zA-Z]{2,4})";

                    Regex regEx = new Regex(pattern[0]);
                    // The pattern has no anchors, so input passes if an address occurs anywhere
                    // inside it. A failed match only rejects input when the dropdown's selected
                    // index is 3. At any other index, the text is stored as the address unchecked.
                    if ((!(regEx.IsMatch(Request.Form[tbFilterEmail.UniqueID]))) && (ddlFilterBy.SelectedIndex == 3))
                    {
						lblInvalidEmail.Visible = true;
                        return;  
					
					}
                    else
                    {
                    	mc.CriteriaType = (filterBy.Equals("sender")
                    	                        ? CriteriaType.SENDER_EMAIL
                    	                        : CriteriaType.RECIPIENT_EMAIL);
                    	mc.StringValue = Request.Form[tbFilterEmail.UniqueID];
                    }
                }
            }
            else if (filterBy.Equals("subject") ||
                     filterBy.Equals("body") ||
                     filterBy.Equals("combined") ||
                     filterBy.Equals("attachment"))
            {
                // Whitespace-only input counts as empty here.
                if (Request.Form[tbFilterText.UniqueID].Trim().Length == 0)
                {
                    lblEnterPhrase.Visible = true;
                    return;
                }

                mc = new EMLMoveCriteria();

                // Only input without any quote character takes this branch, since a single quote
                // already sends it to the else branch. Tokens go in as typed with no * added:
                // "plan b*" yields "plan" and "b*".
                if (Request.Form[tbFilterText.UniqueID].IndexOf('\"') == -1)
                {
                    // no quote or only one quote. create clause for each word in the string
                    String[] tokens = Request.Form[tbFilterText.UniqueID].Trim().Split(' ');
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        if (tokens[i].Trim().Length == 0)
                            continue;
                        mc.AddCriteria(new EMLMoveCriteria(filterBy, tokens[i], page.IceConnection));
                    }
                }
                else
                {
                    // at least two quotes. create clause for quoted phrases and also for the rest of the words
                    // examples:
                    // "business plan" proposal   -> (subject/body contains phrase "business plan" and subject/ body contains proposal)
                    // "business plan" proposal b*  -> (subject/body contains phrase "business plan" and subject/ body contains proposal and subject/ body contains b*)
                    int idx = 0;
                    String criteriaValue = Request.Form[tbFilterText.UniqueID];
                    // idx never changes from 0, so each pass searches from the front of the text
                    // left over by the previous pass. The loop stops when no complete pair of
                    // quotes remains.
                    while (criteriaValue.Length > 0)
                    {
                        // the quotes should be even, otherwise skip the rest of the search string
                        int loopCriteria = 0;
                        int idx1 = criteriaValue.IndexOf('\"', idx);
                        int idx2 = criteriaValue.IndexOf('\"', idx1 + 1);
                        if (idx1 == -1 || idx2 == -1)
                            break;
                        String word = criteriaValue.Substring(idx1 + 1, idx2 - idx1 - 1).Trim();
                        if (word.Length != 0)
                        {
							// loopCriteria is read before the phrase is added, and stays 0 when
							// the quotes hold nothing, as in "".
							loopCriteria = mc.CriteriaCounter;
							mc.AddCriteria(new EMLMoveCriteria(filterBy, word, page.IceConnection));
                        }

                        if (idx1 != idx)
                        {
                            // extract everything between last double quotes and current double quote as words
                            String[] tokens = criteriaValue.Substring(idx, idx1 - idx).Trim().Split(' ');
                            for (int i = 0; i < tokens.Length; i++)
                            {
                                if (tokens[i].Trim().Length == 0)
                                    continue;
                               // Unquoted words in this branch get a trailing *, unless they are a
                               // bare *. For example, proposal "business plan" adds the phrase
                               // business plan first, then proposal* with loopCriteria as its
                               // second argument.
                               if (tokens[i] != "*")
							   {
								tokens[i] = tokens[i] + "*";
							   }
                                mc.AddCriteria(new EMLMoveCriteria(filterBy, tokens[i], page.IceConnection),loopCriteria);

                            }
                        }

                        // The closing quote and everything before it are cut off, so the next pass
                        // starts at the following text.
                        criteriaValue = criteriaValue.Substring(idx2 + 1).Trim();
                    }

                    // Words left after the last pair go in without the loopCriteria argument. An
                    // unpaired quote also ends up here: "a b" c "d adds the phrase a b, then c*
                    // and "d* with the quote kept in the token.
                    if (criteriaValue.Length > 0)
                    {
                        // extract all characters after the last double quote, if any, as words
                        String[] tokens = criteriaValue.Trim().Split(' ');
                        for (int i = 0; i < tokens.Length; i++)
                        {
                            if (tokens[i].Trim().Length == 0)
                                continue;
							if (tokens[i] != "*")
							{
								tokens[i] = tokens[i] + "*";
							}
                            mc.AddCriteria(new EMLMoveCriteria(filterBy, tokens[i], page.IceConnection));

                        }
                    }
                }
                
            }
            else if (filterBy.Equals("pair"))
            {
                // Only both fields blank is rejected; a header with an empty value, or the
                // reverse, is accepted.
                if (Request.Form[tbFilterHeader.UniqueID].Trim().Length == 0 &&
                    Request.Form[tbFilterValue.UniqueID].Trim().Length == 0)
                {
                    lblEnterPhrase.Visible = true;
                    return;
                }

                mc = new EMLMoveCriteria();
                mc.CriteriaType = CriteriaType.HEADER_AND_VALUE;
                mc.StringValue = Request.Form[tbFilterHeader.UniqueID].Trim();
                mc.StringValue2 = Request.Form[tbFilterValue.UniqueID].Trim();
            }
            else if (filterBy.Equals("date"))
            {
                if (Request.Form[rbSpecificDay.UniqueID] != null &&
                    Request.Form[rbSpecificDay.UniqueID].Equals("on"))
                {
                    // on a specific date
                    if (Request.Form[tbSpecificDay.UniqueID].Trim().Length == 0)
                    {
                        lblInvalidDate.Visible = true;
                        return;
                    }
                    try
                    {
                        // In a custom format the / stands for the current culture's date
                        // separator, both when parsing and in the ToString calls below. Text that
                        // fits none of the six patterns throws, which the catch turns into the
                        // date label.
                        String[] format = new String[]
                                              {"M/d/yyyy", "M/d/yy", "M.d.yyyy", "M-d-yyyy", "M.d.yy", "M-d-yy"};
                        DateTime dt =
                            DateTime.ParseExact(Request.Form[tbSpecificDay.UniqueID],
                                                format, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat,
                                                System.Globalization.DateTimeStyles.AllowWhiteSpaces);

                        mc = new EMLMoveCriteria();
                        mc.CriteriaType = CriteriaType.DATE;
                        // Start and end are the same day, so the search covers that one date.
                        mc.StringValue = dt.ToString("M/d/yyyy");
                        mc.StringValue2 = dt.ToString("M/d/yyyy");

                    }
                    catch (Exception ex)
                    {
                        lblInvalidDate.Visible = true;
                        return;
                    }
                }
                else
                {
                    // date range, either from and to has to be selected
                    bool cbdatefrom = false;
                    bool cbdateto = false;
                    try
                    {
                        String[] format = new String[]
                                              {"M/d/yyyy", "M/d/yy", "M.d.yyyy", "M-d-yyyy", "M.d.yy", "M-d-yy"};

                        DateTime dtFrom = DateTime.MinValue;
                        DateTime dtTo = DateTime.MinValue;

                        // A box counts as ticked whenever its key is posted at all, whatever its
                        // value.
                        if (Request.Form[cbDateFrom.UniqueID] != null)
                        {
                            if (Request.Form[tbDateFrom.UniqueID].Trim().Length == 0)
                            {
                                lblInvalidDate.Visible = true;
                                return;
                            }
                            dtFrom = DateTime.ParseExact(Request.Form[tbDateFrom.UniqueID],
                                                         format, System.Globalization.CultureInfo.CurrentCulture.
                                                                     DateTimeFormat,
                                                         System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                            cbdatefrom = true;
                        }
                        if (Request.Form[cbDateTo.UniqueID] != null)
                        {
                            if (Request.Form[tbDateTo.UniqueID].Trim().Length == 0)
                            {
                                lblInvalidDate.Visible = true;
                                return;
                            }

                            dtTo = DateTime.ParseExact(Request.Form[tbDateTo.UniqueID],
                                                       format, System.Globalization.CultureInfo.CurrentCulture.
                                                                   DateTimeFormat,
                                                       System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                            cbdateto = true;
                           

                        }

                        mc = new EMLMoveCriteria();
                        mc.CriteriaType = CriteriaType.DATE;
                        // Neither box ticked is not rejected. A missing start becomes the fixed
                        // text "9999-12-31", and a missing end becomes today's date, so ticking
                        // only From gives a range from that date to today.
                        mc.StringValue = (cbdatefrom ? dtFrom.ToString("M/d/yyyy") : "9999-12-31");
                        mc.StringValue2 = (cbdateto ? dtTo.ToString("M/d/yyyy") : DateTime.Now.ToString("M/d/yyyy"));
                    }
                    catch (Exception ex)
                    {
                        // A SwitchBoardException is not treated as bad input. It is rethrown as
                        // ApplicationException, with a fixed message when ReasonCode is
                        // TopologyOffline. Any other exception, such as a parse failure, shows the
                        // date label.
                        if (ex is SwitchBoardException) 
					    { 
						    if (((SwitchBoardException)ex).ReasonCode == ReasonCode.TopologyOffline) 
						    { 
							    throw new ApplicationException("Topology offline."); 
						    } 
						    else 
						    { 
							    throw new ApplicationException("Failed to create option, due to exception: " + ((SwitchBoardException)ex).Message.ToString()); 
						    } 
					    } 
					    else{
						
                        
                        lblInvalidDate.Visible = true;
                        return;
					    }
                    }
					
                }
            }
			
			// The limit applies only when the setting is present and non-empty. For example, with
			// "5" and a CriteriaCounter of 6, feedback is shown and the method returns before
			// anything in the session changes.
			String globalfilter_max_criterias = ConfigurationManager.AppSettings["GlobalFilterMaxCriteria"];
			if (globalfilter_max_criterias != null && globalfilter_max_criterias != "") {
				if (mc.CriteriaCounter > Int32.Parse(globalfilter_max_criterias)) {
					page.ShowFeedback("Saving Global Filter Failure", "Search clause over maximum allowed, not saved!");
					return;
				}
			}
			

            // Every new search starts with 50 records from position 1 and no paging direction.
            mc.DisplayEnvelope = true;

            mc.NoOfRecords = 50;
            mc.LastStart = 1;
            mc.LastDirection = ListDirection.NONE;
            // The folder list comes from MakeCopy of the session's filter folder, and
            // FILTERED_EMAIL is added to that result.
            mc.EmailFolder = page.MySessionState.FolderList.FilterFolder.MakeCopy();
            mc.EmailFolder.Folder.Add(EMLFolder.FILTERED_EMAIL);

            // Clearing the cached list and resetting the index to -1 drops the results of any
            // earlier search, so no stale results remain once the new criteria is stored.
            page.MySessionState.EmailList = null;
            page.MySessionState.EmailListIndex = -1;

            page.MySessionState.EmailCriteria = mc;
            page.SelectedPage = PageID.MODERATEDEMAIL;

        }

        protected void ClearBtn_OnClick(Object sender, EventArgs e)
        {
            // Nothing happens unless page validation passed. Otherwise the criteria, list and
            // index are all cleared before the same target page is selected, so it opens with no
            // filter.
            if (Page.IsValid)
            {
                AuthenticatedWebPage page = (AuthenticatedWebPage)Page;

                page.MySessionState.EmailCriteria = null;
                page.MySessionState.EmailList = null;
                page.MySessionState.EmailListIndex = -1;

                page.SelectedPage = PageID.MODERATEDEMAIL;
            }
        }

    }
}
