/*
 * Loads a spam detection report for the signed-in user, fills the summary labels and draws eight
 * ZedGraph charts from it. Page_Load checks the user's rights, fetches the report into the gsd
 * field, and either fills the summary or swaps in the no-data panel. Each RenderGraph handler
 * reads gsd and hides its own graph when it is null, so they depend on Page_Load having run first.
 * Each handler styles the first pane with ApplyDefaults, builds value arrays, adds bars or curves,
 * calls AxisChange, and then raises the Y maximum to at least 10.
 */
using System;
using GarbeLix.Data;
using GarbeLix.Data.Report.GSD;
using ZedGraph;
using ZedGraph.Web;
using System.Globalization;

namespace GarbeLix.Moderator
{
	/// <summary>
	/// General Spam Detection report viewer.
	/// </summary>
	public class GeneralReportPage : SecurePage
	{
		/// <summary>
		/// Writes the entry and exit traces of Page_Load and the per-graph traces of the render
		/// handlers.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(GeneralReportPage));

		/// <summary>
		/// Report loaded in Page_Load for the current UserID; every render handler checks it for
		/// null before touching any of its members.
		/// </summary>
		GSD gsd;

		/// <summary>
		/// Controls declared in the page markup; the field names must match the control IDs for
		/// ASP.NET to bind them.
		/// </summary>
		protected System.Web.UI.WebControls.Panel pnlReport;
		protected System.Web.UI.WebControls.Label Summary;
		protected System.Web.UI.WebControls.Label lblReportFrom;
		protected System.Web.UI.WebControls.Label tbReportDateFrom;
		protected System.Web.UI.WebControls.Label lblReportTo;
		protected System.Web.UI.WebControls.Label tbReportDateTo;
		protected System.Web.UI.WebControls.Label lblReportDate;
		protected System.Web.UI.WebControls.Label tbReportDate;
		protected System.Web.UI.WebControls.Label lblTotalEmails;
		protected System.Web.UI.WebControls.Label tbTotalEmails;
		protected System.Web.UI.WebControls.Label lblMatchedSCLRule;
		protected System.Web.UI.WebControls.Label tbMatchedSCLRule;
		protected AjaxControlToolkit.Accordion Accordion1;
		protected AjaxControlToolkit.AccordionPane AccordionPane1;
		protected System.Web.UI.WebControls.Label EmailActionGraphTitle;
		protected ZedGraphWeb EmailActionGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane2;
		protected System.Web.UI.WebControls.Label ModeratorDecisionGraphTitle;
		protected ZedGraphWeb ModeratorDecisionGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane3;
		protected System.Web.UI.WebControls.Label EmailsPerSCLGraphTitle;
		protected ZedGraphWeb EmailsPerSCLGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane4;
		protected System.Web.UI.WebControls.Label DailyEmailStatsGraphTitle;
		protected ZedGraphWeb DailyEmailStatsGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane5;
		protected System.Web.UI.WebControls.Label DailySCLGraphTitle;
		protected ZedGraphWeb DailySCLGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane6;
		protected System.Web.UI.WebControls.Label DayOfWeekStatsGraphTitle;
		protected ZedGraphWeb DayOfWeekStatsGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane7;
		protected System.Web.UI.WebControls.Label HoursOfDayStatsGraphTitle;
		protected ZedGraphWeb HourOfDayStatsGraph;
		protected AjaxControlToolkit.AccordionPane AccordionPane8;
		protected System.Web.UI.WebControls.Label Last5HoursGraphTitle;
		protected ZedGraphWeb Last5HoursGraph;
		/// <summary>
		/// Shown instead of pnlReport when the report has no date range.
		/// </summary>
		protected System.Web.UI.WebControls.Panel pnlReportNoData;
		protected System.Web.UI.WebControls.Label NoEmails;

		/// <summary>
		/// Whether to enable antialias drawing.
		/// </summary>
		private bool IsAntiAlias
		{
			// True only when the GraphAntiAlias app setting exists and equals "true" ignoring
			// case: "TRUE" gives true, while "yes" or a missing key gives false. The value is
			// applied to the MasterPane of every graph.
			get
			{
				return 
					System.Web.Configuration.WebConfigurationManager.AppSettings["GraphAntiAlias"] != null && 
					String.Compare(System.Web.Configuration.WebConfigurationManager.AppSettings["GraphAntiAlias"],"true",true)==0;
			}
		}

		/// <summary>
		/// Handles Page_Load event.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			log.Debug(">> Page_Load");
			
			// The finally block logs the exit trace on every path, including the early return for
			// a missing report.
			try
			{
				// verify user rights (view reports)
				if ((UserInfo.Rights & (int)Data.AccessRight.GEN_REPORT_ACC) == 0)
				{
					// show log in page
					log.Debug("Not enough user rights to access this page.");
					// Rights is a bit mask, and the GEN_REPORT_ACC bit must be set; any other
					// combination of bits gives 0 here and clears the forms authentication ticket.
					System.Web.Security.FormsAuthentication.SignOut();
					// Redirect without the endResponse argument ends the response, so the report
					// below loads only for users holding the right.
					Response.Redirect("~/login.aspx");
				}

				log.Debug("Connecting to data layer.");
				// ConnectionString and CommandTimeout are inherited from SecurePage.
				IMFConnection imf = new IMFConnection(ConnectionString,CommandTimeout);

				// load report
				log.DebugFormat("Invoking GeneralSpamDetectionReport({0})",UserID);
				try
				{
					// The report is scoped to the current UserID.
					gsd = imf.GeneralSpamDetectionReport(UserID);
				}
				catch(Exception ex)
				{
					// Failures are passed to ProcessException, which SecurePage provides.
					ProcessException(ex);
				}

				// discover data availability
				if (gsd.DateFrom==null || gsd.DateTo==null)
				{
					// A report lacking either bound date counts as empty: the report panel is
					// hidden, the no-data panel is shown, and the summary labels stay unfilled.
					log.DebugFormat("Report not loaded.");
					pnlReport.Visible = false;
					pnlReportNoData.Visible = true;
					return;
				}

				// populate summary
				tbReportDateFrom.Text = gsd.DateFrom.Value.ToString("d");
				// Format "d" gives the current culture's short date pattern.
				tbReportDateTo.Text = gsd.DateTo.Value.ToString("d");
				DateTime now = DateTime.Now;
				// The generation time comes from the server clock, not from the report.
				tbReportDate.Text = now.ToShortDateString()+" "+now.ToShortTimeString();
				tbTotalEmails.Text = gsd.TotalEmails.ToString();
				tbMatchedSCLRule.Text = gsd.MatchedSCLRule.ToString();
			}
			finally
			{
				log.Debug("<< Page_Load");
			}
		}

		/// <summary>
		/// Applies default graph options.
		/// </summary>
		/// <param name="pane">Graph pane to which to apply default options.</param>
		private void ApplyDefaults(GraphPane pane)
		{
			// Shared styling for every graph: no pane border, bars rising vertically from the X
			// axis, and dashed major (gray) and minor (light gray) Y gridlines with DashOff 2.
			pane.Border.IsVisible = false;
			pane.BarSettings.Base = BarBase.X;
			pane.YAxis.MajorGrid.IsVisible = true;
			pane.YAxis.MajorGrid.DashOff = 2;
			pane.YAxis.MajorGrid.Color = System.Drawing.Color.Gray;
			pane.YAxis.MinorGrid.IsVisible = true;
			pane.YAxis.MinorGrid.DashOff = 2;
			pane.YAxis.MinorGrid.Color = System.Drawing.Color.LightGray;
		}
		
		/// <summary>
		/// Renders the graph for email actions.
		/// </summary>
		/// <param name="webObject">Graph object.</param>
		/// <param name="g">Drawing object.</param>
		/// <param name="pane">Pane object.</param>
		protected void EmailActionGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("EmailActionGraph_RenderGraph");
			// Without report data, the graph control is hidden and nothing is drawn.
			if (gsd==null)
			{
				log.Debug("EmailActionGraph_RenderGraph: no report data");
				EmailActionGraph.Visible = false;
				return;
			}
			pane.IsAntiAlias = IsAntiAlias;
			
			// All settings go to the first GraphPane of the master pane.
			GraphPane gp = pane[0];
			ApplyDefaults(gp);

			// Folder where ZedGraphWeb writes the rendered image files.
			webObject.RenderedImagePath = "~/ZedGraphImages";

			// Labels are matched to bars by position, so this order must match the value order in
			// x below: rerouted, deleted, rejected, accepted.
			string[] lbls = new string[]
				{
					GetLocalStringResource("Graph.Rerouted"),
					GetLocalStringResource("Graph.Deleted"),
					GetLocalStringResource("Graph.Rejected"),
					GetLocalStringResource("Graph.Accepted")
				};
			
			gp.Border.IsVisible = false;
			gp.XAxis.Title.Text = GetLocalStringResource("Graph.ActionTaken");
			gp.XAxis.Type = AxisType.Text;
			gp.XAxis.Scale.TextLabels = lbls;
			// A tic size of 0 hides the tic marks under the text labels.
			gp.XAxis.MajorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.Emails");

			double[] x = new double[] { gsd.Action.Rerouted, gsd.Action.Deleted, gsd.Action.Rejected, gsd.Action.Accepted };
			
			// A null label leaves the series out of the legend, and null X values place the bars
			// at ordinal positions under the text labels.
			BarItem my_curve = gp.AddBar(null,null,x,System.Drawing.Color.Blue);
			// A gradient of blue, white, blue at angle 0, running across each bar.
			my_curve.Bar.Fill = new Fill(System.Drawing.Color.Blue, System.Drawing.Color.White, System.Drawing.Color.Blue, 0f);
			// AxisChange computes the scale from the data. It must run before CreateBarLabels,
			// which places each value label using that scale, and before the Max override so it
			// does not replace it.
			pane.AxisChange();
			// Writes each bar's value above it with no decimals ("f0").
			BarItem.CreateBarLabels( gp, false, "f0");
			// For example, counts of 0, 2, 3 and 1 give an auto maximum below 10, which is raised
			// to 10.
			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;
		}
		
		protected void ModeratorDecisionGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("ModeratorDecisionGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("ModeratorDecisionGraph_RenderGraph: no report data");
				ModeratorDecisionGraph.Visible = false;
				return;
			}
			pane.IsAntiAlias = IsAntiAlias;

			GraphPane gp = pane[0];
			ApplyDefaults(gp);
			
			// Five labels matched by position to the five decision counts in x below.
			string[] lbls = new string[]
				{
					GetLocalStringResource("Graph.NotModerated"),
					GetLocalStringResource("Graph.Resubmitted"),
					GetLocalStringResource("Graph.Deleted"),
					GetLocalStringResource("Graph.DeletedByMaintenance"),
					GetLocalStringResource("Graph.Others")
				};
			
			gp.XAxis.Title.Text = GetLocalStringResource("Graph.DecisionTaken");
			gp.XAxis.Title.FontSpec.IsBold = true;
			gp.XAxis.Type = AxisType.Text;
			gp.XAxis.Scale.TextLabels = lbls;
			gp.XAxis.Scale.FontSpec.Size = 10;
			gp.XAxis.MajorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.Emails");
			gp.YAxis.Title.FontSpec.IsBold = true;

			double[] x = new double[] 
				{ 
					gsd.Decision.NotModerated, 
					gsd.Decision.Resubmitted, 
					gsd.Decision.Deleted, 
					gsd.Decision.DeletedByMaintenance,
					gsd.Decision.Others
				};

			BarItem my_curve = gp.AddBar(null,null,x,System.Drawing.Color.Blue);
			my_curve.Bar.Fill = new Fill(System.Drawing.Color.Blue, System.Drawing.Color.White, System.Drawing.Color.Blue, 0f);
			pane.AxisChange();
			BarItem.CreateBarLabels( gp, false, "f0");

			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;
		}

		protected void EmailsPerSCLGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("EmailsPerSCLGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("EmailsPerSCLGraph_RenderGraph: no report data");
				EmailsPerSCLGraph.Visible = false;
				return;
			}
			pane.IsAntiAlias = IsAntiAlias;

			GraphPane gp = pane[0];
			ApplyDefaults(gp);

			// Thirteen labels, from Graph.SCLUNPRC through Graph.SCL0 to Graph.SCL9 and then
			// Graph.SCLBLKLST; bar i takes label i.
			string[] lbls = new string[]
				{
					GetLocalStringResource("Graph.SCLUNPRC"),
					GetLocalStringResource("Graph.SCLWHTLST"),
					GetLocalStringResource("Graph.SCL0"),
					GetLocalStringResource("Graph.SCL1"),
					GetLocalStringResource("Graph.SCL2"),
					GetLocalStringResource("Graph.SCL3"),
					GetLocalStringResource("Graph.SCL4"),
					GetLocalStringResource("Graph.SCL5"),
					GetLocalStringResource("Graph.SCL6"),
					GetLocalStringResource("Graph.SCL7"),
					GetLocalStringResource("Graph.SCL8"),
					GetLocalStringResource("Graph.SCL9"),
					GetLocalStringResource("Graph.SCLBLKLST"),
				};

			gp.XAxis.Title.Text = GetLocalStringResource("Graph.SCLLevel");
			gp.XAxis.Title.FontSpec.IsBold = true;
			gp.XAxis.Type = AxisType.Text;
			gp.XAxis.Scale.TextLabels = lbls;
			gp.XAxis.Scale.FontSpec.Size = 10;
			gp.XAxis.MajorTic.Size = 0;
			gp.XAxis.MinorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.Emails");
			gp.YAxis.Title.FontSpec.IsBold = true;

			// Copies SCLTotal into a double array for AddBar; the number of bars follows
			// SCLTotal.Length, and the label mapping assumes the same order as lbls.
			double[] x = new double[gsd.SCLTotal.Length];
			for (int i=0; i<gsd.SCLTotal.Length; i++)
				x[i] = gsd.SCLTotal[i];
			
			BarItem my_curve = gp.AddBar(null,null,x,System.Drawing.Color.Blue);
			my_curve.Bar.Fill = new Fill(System.Drawing.Color.Blue, System.Drawing.Color.White, System.Drawing.Color.Blue, 0f);
			pane.AxisChange();
			BarItem.CreateBarLabels( gp, false, "f0");
			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;
		}
		
		protected void DailyEmailStatsGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("DailyEmailStatsGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("DailyEmailStatsGraph_RenderGraph: no report data");
				DailyEmailStatsGraph.Visible = false;
				return;
			}
			// With no daily entries there is no range to plot, and the indexing of DailyLoad[0]
			// below needs at least one entry.
			if (gsd.DailyLoad.Count==0)
			{
				DailyEmailStatsGraph.Visible = false;
				return;
			}

			pane.IsAntiAlias = IsAntiAlias;

			GraphPane gp = pane[0];
			ApplyDefaults(gp);

			gp.XAxis.Title.Text = GetLocalStringResource("Graph.Day");
			gp.XAxis.Title.FontSpec.IsBold = true;
			gp.XAxis.Type = AxisType.Date;
			gp.XAxis.Scale.Format = "d";
			gp.XAxis.Scale.FontSpec.Size = 12;
			gp.XAxis.Scale.FontSpec.Angle = 90;
			gp.XAxis.MajorTic.Size = 0;
			gp.XAxis.MinorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.EmailsSpam");
			gp.YAxis.Title.FontSpec.IsBold = true;

			// The first and last entries bound the axis, so DailyLoad is taken to be in ascending
			// day order.
			DateTime gMin = gsd.DailyLoad[0].Day;
			DateTime gMax = gsd.DailyLoad[gsd.DailyLoad.Count-1].Day;

			// adjust axis if make sense
			if ((gMax.Subtract(gMin).Days)<=4)
				gMin = gMax.AddDays(-4);
			
			// set axis
			gp.XAxis.Scale.Min = XDate.DateTimeToXLDate(gMin);
			gp.XAxis.Scale.Max = XDate.DateTimeToXLDate(gMax);

			// contains graph days for X axis
			double[] xs = new double[gMax.Subtract(gMin).Days+1];
			
			// contains Y axis values for email count and spam count
			double[] ye = new double[xs.Length];
			double[] yp = new double[xs.Length];

			// initialise x, y axis data
			for (int i=0; i<ye.Length; i++)
			{
				// Each slot holds the XL date of gMin plus i days, and its counts start at zero.
				xs[i] = XDate.DateTimeToXLDate(gMin.AddDays(i));
				ye[i] = 0;
				yp[i] = 0;
			}

			// import data
			foreach (DailyEmailStats des in gsd.DailyLoad)
			{
				// The entry's day offset from gMin selects its slot. Entries outside the axis are
				// dropped, and days without an entry stay at 0.
				int x = des.Day.Subtract(gMin).Days;
				if (x>=0 && x<ye.Length)
				{
					ye[x] = des.Emails;
					yp[x] = des.Spam;
				}
			}

			// Add lines to graph
			LineItem ce = gp.AddCurve(GetLocalStringResource("Emails"),xs,ye,System.Drawing.Color.Green,SymbolType.None);
			LineItem cp = gp.AddCurve(GetLocalStringResource("Spam"),xs,yp,System.Drawing.Color.Red,SymbolType.None);

			ce.Line.IsAntiAlias = true;
			cp.Line.IsAntiAlias = true;
			pane.AxisChange();
			BarItem.CreateBarLabels(gp, false, "f0");

			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;

		}
		
		/// <summary>
		/// Draws one line per SCL level across the report's date range.
		/// </summary>
		protected void DailySCLGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("DailySCLGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("DailySCLGraph_RenderGraph: no report data");
				// The passed-in control is hidden here rather than the field.
				webObject.Visible = false;
				return;
			}
			pane.IsAntiAlias = IsAntiAlias;

			// get reference to the GraphPane object that is contained within the MasterPane.
			GraphPane gp = pane[0];
			ApplyDefaults(gp);

			// X axis settings
			gp.XAxis.Title.Text = GetLocalStringResource("Graph.Day");
			gp.XAxis.Title.FontSpec.IsBold = true;
			gp.XAxis.Type = AxisType.Date;
			gp.XAxis.Scale.Format = "d";
			gp.XAxis.Scale.FontSpec.Size = 12;
			gp.XAxis.Scale.FontSpec.Angle = 90;
			gp.XAxis.MajorTic.Size = 0;
			gp.XAxis.MinorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.Emails");
			gp.YAxis.Title.FontSpec.IsBold = true;

			// adjust axis if makes sense
			DateTime gMin = gsd.DateFrom.Value.Date;
			DateTime gMax = gsd.DateTo.Value.Date;

			// Same five-day minimum as the daily load graph. For example, a one-day report covers
			// the last day and the four days before it.
			if ((gMax.Subtract(gMin).Days)<=4)
				// make interval five days
				gMin = gMax.AddDays(-4);

			// set axis
			gp.XAxis.Scale.Min = XDate.DateTimeToXLDate(gMin);
			gp.XAxis.Scale.Max = XDate.DateTimeToXLDate(gMax);

			// contains graph days for X axis
			double[] xs = new double[gMax.Subtract(gMin).Days+1];
			
			// contains Y axis values for each SCL level
			double[][] ys = new double[13][];

			for (int i=0; i<13; i++)
				ys[i] = new double[xs.Length];

			// initialise X axis
			for (int i=0; i<xs.Length; i++)
				xs[i] = XDate.DateTimeToXLDate(gMin.AddDays(i));

			// SCL labels
			string[] lbls = new string[]
				{
					GetLocalStringResource("Graph.SCLUNPRC"),
					GetLocalStringResource("Graph.SCLWHTLST"),
					GetLocalStringResource("Graph.SCL0"),
					GetLocalStringResource("Graph.SCL1"),
					GetLocalStringResource("Graph.SCL2"),
					GetLocalStringResource("Graph.SCL3"),
					GetLocalStringResource("Graph.SCL4"),
					GetLocalStringResource("Graph.SCL5"),
					GetLocalStringResource("Graph.SCL6"),
					GetLocalStringResource("Graph.SCL7"),
					GetLocalStringResource("Graph.SCL8"),
					GetLocalStringResource("Graph.SCL9"),
					GetLocalStringResource("Graph.SCLBLKLST"),
				};

			// SCL colours
			System.Drawing.Color[] color = new System.Drawing.Color[]
				{
					System.Drawing.Color.LightGray,
					System.Drawing.Color.Gray,
					System.Drawing.Color.DarkViolet,
					System.Drawing.Color.DarkMagenta,
					System.Drawing.Color.DarkKhaki,
					System.Drawing.Color.DarkBlue,
					System.Drawing.Color.DarkCyan,
					System.Drawing.Color.DarkGreen,
					System.Drawing.Color.GreenYellow,
					System.Drawing.Color.Chocolate,
					System.Drawing.Color.DarkOrange,
					System.Drawing.Color.Red,
					System.Drawing.Color.Black,
				};
				

			// initialise SCL level lines
			for (int j=0; j<13; j++)
			{
				for (int i=0; i<xs.Length; i++)
					ys[j][i] = 0;

				// import data	
				for (int i=0; i<gsd.DailySCL.Length; i++)
				{
					int day = gsd.DailySCL[i].Day.Subtract(gMin).Days;
					if (day<0 || day>=xs.Length)
						break;
					// The level-j count of that day goes into slot day of series j.
					ys[j][day] = gsd.DailySCL[i].SCL[j];
				}

				// populate graph
				LineItem cj = gp.AddCurve(lbls[j],xs,ys[j],color[j],SymbolType.None);
				cj.Line.IsAntiAlias = true;
			}
			pane.AxisChange();
			
			// steps of at least one
			if (gp.YAxis.Scale.MinorStep<1)
				gp.YAxis.Scale.MinorStep = 1.0;
			if (gp.YAxis.Scale.MajorStep<1)
				gp.YAxis.Scale.MajorStep = 1.0;

			// Y axis max at least 10 due to rendering weirdness
			if (gp.YAxis.Scale.Max<10)
				gp.YAxis.Scale.Max = 10;
			// The axis starts at zero with no grace margin below it.
			gp.YAxis.Scale.Min = 0;
			gp.YAxis.Scale.MinGrace = 0;

		}
		
		/// <summary>
		/// Renders day of week graph.
		/// </summary>
		/// <param name="webObject">Graph object.</param>
		/// <param name="g">Drawing object.</param>
		/// <param name="pane">Pane object.</param>
		protected void DayOfWeekStatsGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("DayOfWeekStatsGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("DayOfWeekStatsGraph_RenderGraph: no report data");
				DayOfWeekStatsGraph.Visible = false;
				return;
			}
			// The graph is hidden when DailyLoad is empty, although the values plotted come from
			// DayOfWeekLoad.
			if (gsd.DailyLoad.Count==0)
			{
				DayOfWeekStatsGraph.Visible = false;
				return;
			}

			pane.IsAntiAlias = IsAntiAlias;
			GraphPane gp = pane[0];
			ApplyDefaults(gp);
			
			// Abbreviated day names in the current culture, Monday first; entry i of DayOfWeekLoad
			// is plotted under label i.
			string[] lbls = new string[]
				{
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Monday),
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Tuesday),
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Wednesday),
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Thursday),
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Friday),
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Saturday),
					CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Sunday),
				};
			gp.XAxis.Title.Text = GetLocalStringResource("Graph.DayOfWeek");
			gp.XAxis.Title.FontSpec.IsBold = true;
			gp.XAxis.Scale.TextLabels = lbls;
			gp.XAxis.Type = AxisType.Text;
			gp.XAxis.Scale.Format = "d";
			gp.XAxis.Scale.FontSpec.Size = 12;
			gp.XAxis.MajorTic.Size = 0;
			gp.XAxis.MinorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.EmailsSpam");
			gp.YAxis.Title.FontSpec.IsBold = true;

			double[] xs = new double[7];
			double[] ye = new double[7];
			double[] yp = new double[7];

			for (int i=0; i<ye.Length; i++)
			{
				xs[i] = i;
				ye[i] = gsd.DayOfWeekLoad[i].Emails;
				yp[i] = gsd.DayOfWeekLoad[i].Spam;
			}

			// Two bar series per weekday, emails in green and spam in red, each with a legend
			// entry.
			BarItem ce = gp.AddBar(GetLocalStringResource("Graph.Emails"),null,ye,System.Drawing.Color.Green);
			BarItem cp = gp.AddBar(GetLocalStringResource("Graph.Spam"),null,yp,System.Drawing.Color.Red);
			ce.Bar.Fill = new Fill(System.Drawing.Color.Green, System.Drawing.Color.White, System.Drawing.Color.Green, 0f);
			cp.Bar.Fill = new Fill(System.Drawing.Color.Red, System.Drawing.Color.White, System.Drawing.Color.Red, 0f);

			pane.AxisChange();
			BarItem.CreateBarLabels(gp, false, "f0");

			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;
		}
		
		/// <summary>
		/// Renders hour of day graph.
		/// </summary>
		/// <param name="webObject">Graph object.</param>
		/// <param name="g">Drawing object.</param>
		/// <param name="pane">Pane object.</param>
		protected void HourOfDayStatsGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("HourOfDayStatsGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("HourOfDayStatsGraph_RenderGraph: no report data");
				HourOfDayStatsGraph.Visible = false;
				return;
			}
			if (gsd.DailyLoad.Count==0)
			{
				HourOfDayStatsGraph.Visible = false;
				return;
			}
			pane.IsAntiAlias = IsAntiAlias;

			GraphPane gp = pane[0];
			ApplyDefaults(gp);

			gp.XAxis.Title.Text = GetLocalStringResource("Graph.HourOfDay");
			gp.XAxis.Title.FontSpec.IsBold = true;
			gp.XAxis.Type = AxisType.Text;
			gp.XAxis.Scale.FontSpec.Size = 10;
			gp.XAxis.MajorTic.Size = 0;
			gp.XAxis.MinorTic.Size = 0;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.EmailsSpam");
			gp.YAxis.Title.FontSpec.IsBold = true;

			// Twenty-four hourly slots; label format {0:N00}h prints the hour without decimals, so
			// 7 becomes "7h".
			string[] lbls = new string[24];
			double[] ye = new double[24];
			double[] yp = new double[24];

			for (int i=0; i<ye.Length; i++)
			{
				lbls[i] = String.Format("{0:N00}h",i);
				// HourOfDayLoad needs at least 24 entries, and index i is hour i.
				ye[i] = gsd.HourOfDayLoad[i].Emails;
				yp[i] = gsd.HourOfDayLoad[i].Spam;
			}

			gp.XAxis.Scale.TextLabels = lbls;

			// Lines with circle markers, placed by index under the hour labels because X is null.
			LineItem ce = gp.AddCurve(GetLocalStringResource("Graph.Emails"),null,ye,System.Drawing.Color.Green,SymbolType.Circle);
			LineItem cp = gp.AddCurve(GetLocalStringResource("Graph.Spam"),null,yp,System.Drawing.Color.Red,SymbolType.Circle);

			ce.Line.IsAntiAlias = true;
			cp.Line.IsAntiAlias = true;

			BarItem.CreateBarLabels(gp, false, "f0");

			pane.AxisChange();
			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;
		}
		
		/// <summary>
		/// Renders last five hours graph.
		/// </summary>
		/// <param name="webObject">Graph object.</param>
		/// <param name="g">Drawing object.</param>
		/// <param name="pane">Pane object.</param>
		protected void Last5HoursGraph_RenderGraph(ZedGraphWeb webObject, System.Drawing.Graphics g, ZedGraph.MasterPane pane)
		{
			log.Debug("Last5HoursGraph_RenderGraph");
			if (gsd==null)
			{
				log.Debug("Last5HoursGraph_RenderGraph: no report data");
				Last5HoursGraph.Visible = false;
				return;
			}
			if (gsd.DailyLoad.Count==0)
			{
				Last5HoursGraph.Visible = false;
				return;
			}

			pane.IsAntiAlias = IsAntiAlias;

			GraphPane gp = pane[0];
			ApplyDefaults(gp);

			gp.XAxis.Title.Text = GetLocalStringResource("Graph.Time");
			gp.XAxis.Title.FontSpec.IsBold = true;
			// An ordinal axis spaces points evenly by index and labels them with the dates held in
			// xs.
			gp.XAxis.Type = AxisType.DateAsOrdinal;
			gp.XAxis.Scale.FontSpec.Size = 10;
			gp.XAxis.MajorTic.Size = 0;
			gp.XAxis.MinorTic.Size = 0;
			// On the ordinal axis the step counts points, so 30 one-minute points put a major
			// gridline every half hour.
			gp.XAxis.Scale.MajorStep = 30;
			gp.XAxis.MajorGrid.IsVisible = true;
			gp.YAxis.Title.Text = GetLocalStringResource("Graph.EmailsSpam");
			gp.YAxis.Title.FontSpec.IsBold = true;
			// Y labels show whole numbers.
			gp.YAxis.Scale.Format = "N00";

			// X axis - one minute intervals = 300 points
			double[] xs = new double[300];

			// Y axis
			double[] ye = new double[300];
			double[] yp = new double[300];

			// X axis
			for (int i=0; i<ye.Length; i++)
			{
				// Slot i is LocalTime minus five hours plus i minutes, so slot 0 is five hours
				// back and slot 299 is one minute back. LastFiveHours needs at least 300 entries
				// in that minute order.
				xs[i] = XDate.DateTimeToXLDate(gsd.LocalTime.AddHours(-5).AddMinutes(i));
				ye[i] = gsd.LastFiveHours[i].Emails;
				yp[i] = gsd.LastFiveHours[i].Spam;
			}

			// Add lines to graph
			gp.AddCurve(GetLocalStringResource("Graph.Emails"),xs,ye,System.Drawing.Color.Green,SymbolType.None);
			gp.AddCurve(GetLocalStringResource("Graph.Spam"),xs,yp,System.Drawing.Color.Red,SymbolType.None);
			pane.AxisChange();

			// steps of at least one
			gp.YAxis.Scale.Min = 0;
			gp.YAxis.Scale.MinGrace = 0;
			if (gp.YAxis.Scale.MinorStep<1)
				gp.YAxis.Scale.MinorStep = 1.0;
			if (gp.YAxis.Scale.MajorStep<1)
				gp.YAxis.Scale.MajorStep = 1.0;

			if (gp.YAxis.Scale.Max<10)
				// too small YMax causes odd display
				gp.YAxis.Scale.Max = 10;
		}
	}
}
