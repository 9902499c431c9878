/*
 * Base user control that forwards connection settings and input-validation helpers to the hosting
 * page, which must be a ModeratorPage or the casts throw. It also reads local resources for text
 * and image buttons.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using GarbeLix.Data;

namespace GarbeLix.Moderator
{
	/// <summary>
	///		Serves as a base class for user controls within the Moderator application.
	/// </summary>
    public class ModeratorControl : System.Web.UI.UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ModeratorControl));

        protected string ConnectionString { get { return ((ModeratorPage)Page).ConnectionString; } }
        protected int CommandTimeout { get { return ((ModeratorPage)Page).CommandTimeout; } }



        protected string LimitStrEllipses(string sValue, int MaxLength)
        {
            return ((ModeratorPage)Page).LimitStrEllipses(sValue, MaxLength);
        }
        protected bool IsValidIP(string addr)
        {
            return ((ModeratorPage)Page).IsValidIP(addr);
        }
        protected bool IsValidEmailAddress(string email)
        {
            return ((ModeratorPage)Page).IsValidEmailAddress(email);
        }
        protected bool IsValidDomainWildcard(string wildcard)
        {
            return ((ModeratorPage)Page).IsValidDomainWildcard(wildcard);
        }
 


        protected string GetLocalStringResource(string resourceName)
        {
            // A literal backslash-n in the resource text becomes a real line break. A missing
            // resource is logged and yields an empty string.
            if (GetLocalResourceObject(resourceName) != null)
                return GetLocalResourceObject(resourceName).ToString().Replace("\\n", "\n");
            else
            {
                log.ErrorFormat("Resource string with ID {0} was not found.", resourceName);
                return string.Empty;
            }
       }
       /// <summary>
       /// This sets the language of the imagebutton given the a resource prefix
       /// </summary>
       protected void SetImageButtonLanguage(ImageButton btn, string ResourcePrefix)
       {
           // Resource keys are the prefix plus a suffix; for example, prefix "btnOk" reads
           // "btnOk.ImageUrl".
           btn.ImageUrl = GetLocalStringResource( ResourcePrefix + ".ImageUrl");
           try
           {
              // A missing or non-numeric width resource makes int.Parse throw, and the catch
              // leaves the button's size unchanged. Height is handled the same way.
              btn.Width = int.Parse(GetLocalStringResource(ResourcePrefix + ".ImageWidth"));
           }
           catch {}
           try
           {
             btn.Height = int.Parse(GetLocalStringResource(ResourcePrefix + ".ImageHeight"));
           }
           catch { }
       }
    }
}
