using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;

namespace GarbeLix.Moderator
{
    public partial class GeneralReportPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void EmailActionGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {

            // Every graph reads a DataTable from application state, so all users share one
            // snapshot; this handler needs only the first row, whose "totalrows",
            // "special_rows_lowscl" and "special_rows_blacklist" columns hold the totals.
            DataTable actionData = (DataTable)Application["ReportDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];
            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            // Set Y-Axis
            myPane.YAxis.MajorTic.IsBetweenLabels = true;

            // Set the Y-Axis labels
            string[] labels = new string[4]
            {
                "Total E-mails",
                "Insufficient SCL Rating",
                "Blacklisted",
                "Accepted based on SCL rating"
            };

            ZedGraph.TextObj textObj;
            //Add text for total number of e-mails

            if (actionData != null && actionData.Rows.Count > 0)
            {
                // Each TextObj sits at x = 0 and y = 1, 3, 5 or 7, so its number prints beside the
                // bar of the matching label.
                textObj = new ZedGraph.TextObj(actionData.Rows[0]["totalrows"].ToString(), 0f, 1f);
                myPane.GraphObjList.Add(textObj);

                //Add text for total number of e-mails rejected because of low SCL rating
                textObj = new ZedGraph.TextObj(actionData.Rows[0]["special_rows_lowscl"].ToString(), 0f, 3f);
                myPane.GraphObjList.Add(textObj);

                //Add text for total number of e-mails rejected because of blacklist
                textObj = new ZedGraph.TextObj(actionData.Rows[0]["special_rows_blacklist"].ToString(), 0f, 5f);
                myPane.GraphObjList.Add(textObj);

                // Accepted is derived as total minus low-SCL rejects minus blacklisted; for
                // example 100 - (30 + 10) = 60. Nothing clamps this at zero.
                textObj = new ZedGraph.TextObj(
                    (Convert.ToInt32(actionData.Rows[0]["totalrows"])
                     - (Convert.ToInt32(actionData.Rows[0]["special_rows_lowscl"])
                     + Convert.ToInt32(actionData.Rows[0]["special_rows_blacklist"]))).ToString(), 0f, 7f);
                myPane.GraphObjList.Add(textObj);

                myPane.YAxis.Scale.TextLabels = labels;
                myPane.YAxis.Type = ZedGraph.AxisType.Text;

                // Each series holds a value in only the slots it draws, with zero elsewhere, so
                // every label gets one visible bar. This series carries the blacklist count in
                // slot 2 and the accepted count in slot 3.
                double[] y = new double[4]
                {
                    0,
                    0,
                    (double) Convert.ToInt32(actionData.Rows[0]["special_rows_blacklist"]),
                    (double)Convert.ToInt32(actionData.Rows[0]["totalrows"])
                    - (Convert.ToInt32(actionData.Rows[0]["special_rows_lowscl"])
                    + Convert.ToInt32(actionData.Rows[0]["special_rows_blacklist"]))
                };
                double[] y2 = new double[4]
                {
                    0,
                    (double) Convert.ToInt32(actionData.Rows[0]["special_rows_lowscl"]),
                    0,
                    0
                };
                double[] y3 = new double[4]
                {
                    (double)Convert.ToInt32(actionData.Rows[0]["totalrows"]),
                    0,
                    0,
                    0
                };

                // Bar positions step by 2 to match the TextObj heights of 1, 3, 5 and 7.
                double[] x = new double[4]
                {
                    0,
                    2,
                    4,
                    6
                  };

                // Curves are added in this order, which sets both their order in the legend and
                // their layering.
                ZedGraph.BarItem myCurve = myPane.AddBar("Total E-mails",
                    x, y3, System.Drawing.Color.FromArgb(99, 29, 88));
                myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(99, 29, 88), System.Drawing.Color.FromArgb(240, 237, 244), -55.0F);

                ZedGraph.BarItem myCurve2 = myPane.AddBar("Accepted",
                    x, y, System.Drawing.Color.FromArgb(242, 82, 32));
                myCurve2.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                myCurve2.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32), System.Drawing.Color.FromArgb(253, 240, 236), -55.0F);

                ZedGraph.BarItem myCurve4 = myPane.AddBar("Rejected (insufficient SCL rating)",
                    x, y2, System.Drawing.Color.FromArgb(40, 147, 45));
                myCurve4.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                myCurve4.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45),System.Drawing.Color.FromArgb(236, 244, 236), -55.0F);

                // The value axis ends at the total, which is the largest bar, so no bar runs past
                // the edge.
                myPane.XAxis.Scale.Max = Convert.ToInt32(actionData.Rows[0]["totalrows"]);

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }

        /// <summary>
        /// Unlike the action graph, this graph counts rows whose flag column equals 1 rather than
        /// reading totals from the first row.
        /// </summary>
        protected void ModeratorDecisionGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {
            DataTable reportData = (DataTable)Application["ReportDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];
            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            // Set the Y-Axis labels
            string[] labels = new string[3]
            {
                "Total E-mails Routed to Moderators",
                "E-mails Deleted",
                "E-mails Re-submitted (Accepted)"
            };
            
            ZedGraph.TextObj textObj;
            //Add text for total number of e-mails

            int totalrows = 0;
            int special_rows_deleted = 0;
            int special_rows_resubmitted = 0;

            if (reportData != null && reportData.Rows.Count > 0)
            {
                // DataTable.Select returns an empty array, not null, when no row matches, so the
                // counts stay at 0.
                DataRow[] totalrowsRows = reportData.Select("total_rows_routed_to_moderator=1");

                if (totalrowsRows != null && totalrowsRows.GetLength(0) > 0)
                    totalrows = totalrowsRows.GetLength(0);

                textObj = new ZedGraph.TextObj(totalrows.ToString(), 0f, 1f);
                myPane.GraphObjList.Add(textObj);

                DataRow[] set_deleted_rows = reportData.Select("special_rows_deleted = 1");

                if (set_deleted_rows != null && set_deleted_rows.GetLength(0) > 0)
                    special_rows_deleted = set_deleted_rows.GetLength(0);

                //Add text for total number of e-mails deleted by moderator
                textObj = new ZedGraph.TextObj(special_rows_deleted.ToString(), 0f, 3f);
                myPane.GraphObjList.Add(textObj);

                DataRow[] set_resubmitted_rows = reportData.Select("special_rows_resubmitted = 1");

                if (set_resubmitted_rows != null && set_resubmitted_rows.GetLength(0) > 0)
                    special_rows_resubmitted = set_resubmitted_rows.GetLength(0);

                //Add text for total number of e-mails resubmitted by moderator
                textObj = new ZedGraph.TextObj(special_rows_resubmitted.ToString(), 0f, 5f);
                myPane.GraphObjList.Add(textObj);


                myPane.YAxis.Scale.TextLabels = labels;

                myPane.YAxis.Type = ZedGraph.AxisType.Text;

                // The slots follow the labels array: the total goes in slot 0 and
                // re-submitted in slot 2.
                double[] y = new double[3]
                {
                    (double) 0,
                    (double) 0,
                    (double) special_rows_resubmitted
                };

                double[] y2 = new double[3]
                {
                    (double) 0,
                    (double) special_rows_deleted,
                    (double) 0
                };

                double[] y3 = new double[3]
                {
                    (double) totalrows,
                    (double) 0,
                    (double) 0
                };

                double[] x = new double[3]
                {
                    0,
                    2,
                    4
                  };

                ZedGraph.BarItem myCurve = myPane.AddBar("Total E-mails Routed to Moderator",
                    x, y3, System.Drawing.Color.FromArgb(99, 29, 88));
                myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(99, 29, 88), System.Drawing.Color.FromArgb(240, 237, 244), -55.0F);

                ZedGraph.BarItem myCurve2 = myPane.AddBar("Deleted",
                    x, y2, System.Drawing.Color.FromArgb(242, 82, 32));
                myCurve2.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                myCurve2.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32), System.Drawing.Color.FromArgb(253, 240, 236), -55.0F);

                ZedGraph.BarItem myCurve4 = myPane.AddBar("Re-submitted",
                    x, y, System.Drawing.Color.FromArgb(40, 147, 45));
                myCurve4.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                myCurve4.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45),System.Drawing.Color.FromArgb(236, 244, 236), -55.0F);

                // The total is used as the axis maximum; if no row is routed to a moderator it is
                // 0.
                myPane.XAxis.Scale.Max = totalrows;

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }


        /// <summary>
        /// This builds one bar series per row and category for rows dated within 7 days of the
        /// server's current time. Each category has its own x offset, 1, 11, 21 up to 91, so its
        /// bars form a separate group.
        /// </summary>
        protected void DailySCLGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {
            DataTable graphData = (DataTable)Application["ReportDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];

            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;


            // Set the Y-Axis labels
            string[] labels = new string[10]
            {
                "Total",
                "Spam",
                "Blacklisted",
                "Bulk/Marketing",
                "Remainder",
                "Others",
                "SCL 9",
                "SCL 8",
                "SCL 7",
                "Whitelist"
            };
            

            myPane.YAxis.Scale.TextLabels = labels;
            myPane.YAxis.Type = ZedGraph.AxisType.Text;

            //Add rows to each label group
            DataRow[] classTotalRows = graphData.Select("class_total=1");
            double[] totalydata = new double[graphData.Rows.Count];
            double[] xTotaldata = new double[graphData.Rows.Count];

            DataRow[] spamTotalRows = graphData.Select("spam_total=1");
            double[] spamydata = new double[graphData.Rows.Count];
            double[] xSpamdata = new double[graphData.Rows.Count];

            DataRow[] emails_identified_blacklist_totalRows = graphData.Select("emails_identified_blacklist_total=1");
            double[] emails_identified_blacklist_totaldata = new double[graphData.Rows.Count];
            double[] xemails_identified_blacklist_totaldata = new double[graphData.Rows.Count];

            DataRow[] bulk_class_total_totalRows = graphData.Select("bulk_class_total_total=1");
            double[] bulk_total_totaldata = new double[graphData.Rows.Count];
            double[] xbulk_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] remainder_class_total_totalRows = graphData.Select("remainder_class_total_total=1");
            double[] remainder_total_totaldata = new double[graphData.Rows.Count];
            double[] xremainder_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] other_class_total_totalRows = graphData.Select("other_class_total_total=1");
            double[] other_total_totaldata = new double[graphData.Rows.Count];
            double[] xother_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_9Rows = graphData.Select("sclexpertrating_total_9=1");
            double[] sclexpertrating_total_9data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_9data = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_8Rows = graphData.Select("sclexpertrating_total_8=1");
            double[] sclexpertrating_total_8data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_8data = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_7Rows = graphData.Select("sclexpertrating_total_7=1");
            double[] sclexpertrating_total_7data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_7data = new double[graphData.Rows.Count];

            DataRow[] white_totalRows = graphData.Select("white_total=1");
            double[] white_totaldata = new double[graphData.Rows.Count];
            double[] xwhite_totaldata = new double[graphData.Rows.Count];

            for (int i = 0; i < graphData.Rows.Count; i++)
            {
                DataRow row = graphData.Rows[i];
                DateTime date = Convert.ToDateTime(row["createdate"]);

                int class_total = Convert.ToInt32(row["class_total"]);
                int spam_total = Convert.ToInt32(row["spam_total"]);
                int emails_identified_blacklist_total = Convert.ToInt32(row["emails_identified_blacklist_total"]);
                int bulk_class_total_total = Convert.ToInt32(row["bulk_class_total_total"]);
                int remainder_class_total_total = Convert.ToInt32(row["remainder_class_total_total"]);
                int other_class_total_total = Convert.ToInt32(row["other_class_total_total"]);
                int sclexpertrating_total_9 = Convert.ToInt32(row["sclexpertrating_total_9"]);
                int sclexpertrating_total_8 = Convert.ToInt32(row["sclexpertrating_total_8"]);
                int sclexpertrating_total_7 = Convert.ToInt32(row["sclexpertrating_total_7"]);
                int white_total = Convert.ToInt32(row["white_total"]);

                // The cutoff is recomputed from DateTime.Now on every test, so a row right on the
                // boundary can be judged differently between tests.
                if ((class_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    totalydata[i] = (double)Convert.ToInt32(row["class_total"]);
                    // The x value is the row position plus the category offset; for example, row 3
                    // of spam sits at 3 + 11 = 14.
                    xTotaldata[i] = (double)(i + 1);
                }

                if ((spam_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    spamydata[i] = (double)Convert.ToInt32(row["spam_total"]);
                    xSpamdata[i] = (double)(i + 11);
                }

                if ((emails_identified_blacklist_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    emails_identified_blacklist_totaldata[i] = (double)Convert.ToInt32(row["emails_identified_blacklist_total"]);
                    xemails_identified_blacklist_totaldata[i] = (double)(i + 21);
                }

                if ((bulk_class_total_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    bulk_total_totaldata[i] = (double)Convert.ToInt32(row["bulk_class_total_total"]);
                    xbulk_total_totaldata[i] = (double)(i + 31);
                }

                if ((remainder_class_total_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    remainder_total_totaldata[i] = (double)Convert.ToInt32(row["remainder_class_total_total"]);
                    xremainder_total_totaldata[i] = (double)(i + 41);
                }

                if ((other_class_total_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    other_total_totaldata[i] = (double)Convert.ToInt32(row["other_class_total_total"]);
                    xother_total_totaldata[i] = (double)(i + 51);
                }

                if ((sclexpertrating_total_9 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    sclexpertrating_total_9data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_9"]);
                    xsclexpertrating_total_9data[i] = (double)(i + 61);
                }

                if ((sclexpertrating_total_8 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    sclexpertrating_total_8data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_8"]);
                    xsclexpertrating_total_8data[i] = (double)(i + 71);
                }

                if ((sclexpertrating_total_7 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    sclexpertrating_total_7data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_7"]);
                    xsclexpertrating_total_7data[i] = (double)(i + 81);
                }

                if ((white_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    white_totaldata[i] = (double)Convert.ToInt32(row["white_total"]);
                    xwhite_totaldata[i] = (double)(i + 91);
                }

                DateTime createdate = Convert.ToDateTime(row["createdate"]);
                string datestring = createdate.ToString(); 

                // Only rows inside the window add curves. Each added curve uses the whole array,
                // so earlier rows' values are drawn again under a new date legend.
                if (date >= DateTime.Now.AddDays(-7))
                {
                    myPane.XAxis.MajorTic.IsBetweenLabels = true;
                    ZedGraph.BarItem myCurve;

                    // The i > 0 test means the first row never adds a curve of its own, although
                    // its values remain in the arrays drawn by later curves.
                    if ((i > 0) && (class_total > 0))
                    {
                        myCurve = myPane.AddBar("Total E-mails (" + datestring + ")", xTotaldata, totalydata, System.Drawing.Color.FromArgb(99, 29, 88));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(99, 29, 88), System.Drawing.Color.FromArgb(240, 237, 244), -35.0F);
                    }

                    if ((i > 0) && (spam_total > 0))
                    {
                        myCurve = myPane.AddBar("Spam (" + datestring + ")", xSpamdata, spamydata, System.Drawing.Color.Red);
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Red);
                    }

                    if ((i > 0) && (emails_identified_blacklist_total > 0))
                    {
                        myCurve = myPane.AddBar("Blacklisted (" + datestring + ")", xemails_identified_blacklist_totaldata,
                                emails_identified_blacklist_totaldata, System.Drawing.Color.Orange);
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Orange);
                    }

                    if ((i > 0) && (bulk_class_total_total > 0))
                    {
                        myCurve = myPane.AddBar("Bulk/Marketing (" + datestring + ")", xbulk_total_totaldata, bulk_total_totaldata,
                                System.Drawing.Color.FromArgb(242, 82, 32));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32),
                                System.Drawing.Color.FromArgb(253, 240, 236), -35.0F);
                    }

                    if ((i > 0) && (remainder_class_total_total > 0))
                    {
                        myCurve = myPane.AddBar("Remainder (" + datestring + ")", xremainder_total_totaldata, remainder_total_totaldata,
                            System.Drawing.Color.FromArgb(89, 184, 54));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(89, 184, 54),
                                System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                    }

                    if ((i > 0) && (other_class_total_total > 0))
                    {
                        myCurve = myPane.AddBar("Other (" + datestring + ")", xother_total_totaldata, other_total_totaldata,
                                System.Drawing.Color.FromArgb(128, 20, 52));
                        myCurve.Bar.Border.Color = System.Drawing.Color.Transparent;
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(128, 20, 52),
                            System.Drawing.Color.FromArgb(248, 240, 244), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_9 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 9 (" + datestring + ")", xsclexpertrating_total_9data, sclexpertrating_total_9data, System.Drawing.Color.FromArgb(0, 253, 255));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(227, 253, 255), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_8 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 8 (" + datestring + ")", xsclexpertrating_total_8data, sclexpertrating_total_8data, System.Drawing.Color.FromArgb(40, 147, 45));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45), System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_7 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 7 (" + datestring + ")", xsclexpertrating_total_7data, sclexpertrating_total_7data, System.Drawing.Color.FromArgb(142, 142, 142));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(142, 142, 142), System.Drawing.Color.FromArgb(100, 100, 100), -35.0F);
                    }

                    if ((i > 0) && (white_total > 0))
                    {
                        myCurve = myPane.AddBar("Whitelisted (" + datestring + ")", xwhite_totaldata, white_totaldata, System.Drawing.Color.FromArgb(30, 0, 255));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(30, 0, 255), System.Drawing.Color.FromArgb(231, 228, 251), -35.0F);
                    }
                }
            }

            if (graphData != null && graphData.Rows.Count > 0)
            {
                // The axis maximum comes from "day_total_emails_rows" in the first row only.
                myPane.XAxis.Scale.Max = Convert.ToInt32(graphData.Rows[0]["day_total_emails_rows"]);

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }


        /// <summary>
        /// This uses the same layout as the daily SCL graph, limited to SCL 9, 8, 7 and whitelist,
        /// with the same offsets, 61 through 91. It sets no text labels on the y axis.
        /// </summary>
        protected void EmailsPerSCLGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {
            DataTable graphData = (DataTable)Application["ReportDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];

            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            myPane.YAxis.MajorTic.IsBetweenLabels = true;
            myPane.YAxis.Type = ZedGraph.AxisType.Text;

            //Add rows to each label group
            DataRow[] scl9TotalRows = graphData.Select("sclexpertrating_total_9=1");
            double[] scl9totalydata = new double[graphData.Rows.Count];
            double[] xscl9Totaldata = new double[graphData.Rows.Count];

            DataRow[] scl8TotalRows = graphData.Select("sclexpertrating_total_8=1");
            double[] scl8ydata = new double[graphData.Rows.Count];
            double[] xscl8Totaldata = new double[graphData.Rows.Count];

            DataRow[] scl7TotalRows = graphData.Select("sclexpertrating_total_7=1");
            double[] scl7totalydata = new double[graphData.Rows.Count];
            double[] xscl7Totaldata = new double[graphData.Rows.Count];

            DataRow[] whiteTotalRows = graphData.Select("white_total=1");
            double[] whitetotalydata = new double[graphData.Rows.Count];
            double[] xwhiteTotaldata = new double[graphData.Rows.Count];

            

            for (int i = 0; i < graphData.Rows.Count; i++)
            {
                DataRow row = graphData.Rows[i];
                DateTime date = Convert.ToDateTime(row["createdate"]);

                int sclexpertrating_total_9 = Convert.ToInt32(row["sclexpertrating_total_9"]);
                int sclexpertrating_total_8 = Convert.ToInt32(row["sclexpertrating_total_8"]);
                int sclexpertrating_total_7 = Convert.ToInt32(row["sclexpertrating_total_7"]);
                int white_total = Convert.ToInt32(row["white_total"]);

                if ((sclexpertrating_total_9 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    scl9totalydata[i] = (double)Convert.ToInt32(row["sclexpertrating_total_9"]);
                    xscl9Totaldata[i] = (double)(i + 61);
                }

                if ((sclexpertrating_total_8 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    scl8ydata[i] = (double)Convert.ToInt32(row["sclexpertrating_total_8"]);
                    xscl8Totaldata[i] = (double)(i + 71);
                }

                if ((sclexpertrating_total_7 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    scl7totalydata[i] = (double)Convert.ToInt32(row["sclexpertrating_total_7"]);
                    xscl7Totaldata[i] = (double)(i + 81);
                }

                if ((white_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    whitetotalydata[i] = (double)Convert.ToInt32(row["white_total"]);
                    xwhiteTotaldata[i] = (double)(i + 91);
                }

                DateTime createdate = Convert.ToDateTime(row["createdate"]);
                string datestring = createdate.ToString(); 

                if (date >= DateTime.Now.AddDays(-7))
                {
                    myPane.XAxis.MajorTic.IsBetweenLabels = true;
                    ZedGraph.BarItem myCurve;

                    if ((i > 0) && (sclexpertrating_total_9 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 9 (" + datestring + ")", xscl9Totaldata, scl9totalydata, System.Drawing.Color.FromArgb(0, 253, 255));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(227, 253, 255), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_8 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 8 (" + datestring + ")", xscl8Totaldata, scl8ydata, System.Drawing.Color.FromArgb(40, 147, 45));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45), System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_7 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 7 (" + datestring + ")", xscl7Totaldata, scl7totalydata, System.Drawing.Color.FromArgb(142, 142, 142));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(142, 142, 142), System.Drawing.Color.FromArgb(100, 100, 100), -35.0F);
                    }

                    if ((i > 0) && (white_total > 0))
                    {
                        myCurve = myPane.AddBar("Whitelisted (" + datestring + ")", xwhiteTotaldata, whitetotalydata, System.Drawing.Color.FromArgb(30, 0, 255));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(30, 0, 255), System.Drawing.Color.FromArgb(231, 228, 251), -35.0F);
                    }
                }
            }

            if (graphData != null && graphData.Rows.Count > 0)
            {
                myPane.XAxis.Scale.Max = Convert.ToInt32(graphData.Rows[0]["day_total_emails_rows"]);

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }



        /// <summary>
        /// This reads the "HistDataTable" table. Its column names differ from the report table, for
        /// example "bulk_class_total" instead of "bulk_class_total_total", and the 7-day filter on
        /// "createdate" still applies.
        /// </summary>
        protected void DayOfWeekStatsGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {

            DataTable graphData = (DataTable)Application["HistDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];

            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            // Set the Y-Axis labels
            string[] labels = new string[7]
            {
                "Sunday",
                "Monday",
                "Tuesday",
                "Wednesday",
                "Thursday",
                "Friday",
                "Saturday"
            };

            myPane.YAxis.Scale.TextLabels = labels;
            myPane.YAxis.Type = ZedGraph.AxisType.Text;

            //Add rows to each label group
            DataRow[] emails_identified_blacklist_totalRows = graphData.Select("emails_identified_blacklist_total=1");
            double[] emails_identified_blacklist_totaldata = new double[graphData.Rows.Count];
            double[] xemails_identified_blacklist_totaldata = new double[graphData.Rows.Count];

            DataRow[] bulk_class_total_totalRows = graphData.Select("bulk_class_total=1");
            double[] bulk_total_totaldata = new double[graphData.Rows.Count];
            double[] xbulk_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] remainder_class_total_totalRows = graphData.Select("remainder_class_total=1");
            double[] remainder_total_totaldata = new double[graphData.Rows.Count];
            double[] xremainder_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] other_class_total_totalRows = graphData.Select("other_class_total=1");
            double[] other_total_totaldata = new double[graphData.Rows.Count];
            double[] xother_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_9Rows = graphData.Select("sclexpertrating_total_9=1");
            double[] sclexpertrating_total_9data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_9data = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_8Rows = graphData.Select("sclexpertrating_total_8=1");
            double[] sclexpertrating_total_8data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_8data = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_7Rows = graphData.Select("sclexpertrating_total_7=1");
            double[] sclexpertrating_total_7data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_7data = new double[graphData.Rows.Count];

            DataRow[] white_totalRows = graphData.Select("white_total=1");
            double[] white_totaldata = new double[graphData.Rows.Count];
            double[] xwhite_totaldata = new double[graphData.Rows.Count];
                        
            for (int i = 0; i < graphData.Rows.Count; i++)
            {
                DataRow row = graphData.Rows[i];
                DateTime date = Convert.ToDateTime(row["createdate"]);

                int emails_identified_blacklist_total = Convert.ToInt32(row["emails_identified_blacklist_total"]);
                int bulk_class_total_total = Convert.ToInt32(row["bulk_class_total"]);
                int remainder_class_total_total = Convert.ToInt32(row["remainder_class_total"]);
                int other_class_total_total = Convert.ToInt32(row["other_class_total"]);
                int sclexpertrating_total_9 = Convert.ToInt32(row["sclexpertrating_total_9"]);
                int sclexpertrating_total_8 = Convert.ToInt32(row["sclexpertrating_total_8"]);
                int sclexpertrating_total_7 = Convert.ToInt32(row["sclexpertrating_total_7"]);
                int white_total = Convert.ToInt32(row["white_total"]);
                                
                if ((emails_identified_blacklist_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    emails_identified_blacklist_totaldata[i] = (double)Convert.ToInt32(row["emails_identified_blacklist_total"]);
                    xemails_identified_blacklist_totaldata[i] = (double)(i + 21);
                }

                if ((bulk_class_total_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    bulk_total_totaldata[i] = (double)Convert.ToInt32(row["bulk_class_total"]);
                    xbulk_total_totaldata[i] = (double)(i + 31);
                }

                if ((remainder_class_total_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    remainder_total_totaldata[i] = (double)Convert.ToInt32(row["remainder_class_total"]);
                    xremainder_total_totaldata[i] = (double)(i + 41);
                }

                if ((other_class_total_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    other_total_totaldata[i] = (double)Convert.ToInt32(row["other_class_total"]);
                    xother_total_totaldata[i] = (double)(i + 51);
                }

                if ((sclexpertrating_total_9 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    sclexpertrating_total_9data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_9"]);
                    xsclexpertrating_total_9data[i] = (double)(i + 61);
                }

                if ((sclexpertrating_total_8 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    sclexpertrating_total_8data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_8"]);
                    xsclexpertrating_total_8data[i] = (double)(i + 71);
                }

                if ((sclexpertrating_total_7 > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    sclexpertrating_total_7data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_7"]);
                    xsclexpertrating_total_7data[i] = (double)(i + 81);
                }

                if ((white_total > 0) && (date >= DateTime.Now.AddDays(-7)))
                {
                    white_totaldata[i] = (double)Convert.ToInt32(row["white_total"]);
                    xwhite_totaldata[i] = (double)(i + 91);
                }
                
                DateTime createdate = Convert.ToDateTime(row["createdate"]);
                string datestring = createdate.ToString(); 

                if (date >= DateTime.Now.AddDays(-7))
                {
                    myPane.XAxis.MajorTic.IsBetweenLabels = true;
                    ZedGraph.BarItem myCurve;

                    if ((i > 0) && (emails_identified_blacklist_total > 0))
                    {
                        myCurve = myPane.AddBar("Blacklisted (" + datestring + ")", xemails_identified_blacklist_totaldata,
                                emails_identified_blacklist_totaldata, System.Drawing.Color.Orange);
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Orange);
                    }

                    if ((i > 0) && (bulk_class_total_total > 0))
                    {
                        myCurve = myPane.AddBar("Bulk/Marketing (" + datestring + ")", xbulk_total_totaldata, bulk_total_totaldata,
                                System.Drawing.Color.FromArgb(242, 82, 32));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32),
                                System.Drawing.Color.FromArgb(253, 240, 236), -35.0F);
                    }

                    if ((i > 0) && (remainder_class_total_total > 0))
                    {
                        myCurve = myPane.AddBar("Remainder (" + datestring + ")", xremainder_total_totaldata, remainder_total_totaldata,
                            System.Drawing.Color.FromArgb(89, 184, 54));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(89, 184, 54),
                                System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                    }

                    if ((i > 0) && (other_class_total_total > 0))
                    {
                        myCurve = myPane.AddBar("Other (" + datestring + ")", xother_total_totaldata, other_total_totaldata,
                                System.Drawing.Color.FromArgb(128, 20, 52));
                        myCurve.Bar.Border.Color = System.Drawing.Color.Transparent;
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(128, 20, 52),
                            System.Drawing.Color.FromArgb(248, 240, 244), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_9 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 9 (" + datestring + ")", xsclexpertrating_total_9data, sclexpertrating_total_9data, System.Drawing.Color.FromArgb(0, 253, 255));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(227, 253, 255), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_8 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 8 (" + datestring + ")", xsclexpertrating_total_8data, sclexpertrating_total_8data, System.Drawing.Color.FromArgb(40, 147, 45));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45), System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                    }

                    if ((i > 0) && (sclexpertrating_total_7 > 0))
                    {
                        myCurve = myPane.AddBar("SCL 7 (" + datestring + ")", xsclexpertrating_total_7data, sclexpertrating_total_7data, System.Drawing.Color.FromArgb(142, 142, 142));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(142, 142, 142), System.Drawing.Color.FromArgb(100, 100, 100), -35.0F);
                    }

                    if ((i > 0) && (white_total > 0))
                    {
                        myCurve = myPane.AddBar("Whitelisted (" + datestring + ")", xwhite_totaldata, white_totaldata, System.Drawing.Color.FromArgb(30, 0, 255));
                        myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                        myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(30, 0, 255), System.Drawing.Color.FromArgb(231, 228, 251), -35.0F);
                    }
                }
            }

            if (graphData != null && graphData.Rows.Count > 0)
            {
                // The axis end is left to AxisChange, so it reaches the last bar at i + 91.
                myPane.XAxis.Scale.MaxAuto = true;

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }

        /// <summary>
        /// This reads "HourDataTable" with no date filter, so every row is drawn. Its legend
        /// entries carry no date, so repeated curves share identical names.
        /// </summary>
        protected void HourOfDayStatsGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {
            DataTable graphData = (DataTable)Application["HourDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];

            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            // Set the Y-Axis labels
            string[] labels = new string[24]
            {
                "12-1am",
                "1-2am",
                "2-3am",
                "3-4am",
                "4-5am",
                "5-6am",
                "6-7am",
                "7-8am",
                "8-9am",
                "9-10am",
                "10-11am",
                "11-12am",
                "12-1pm",
                "1-2pm",
                "2-3pm",
                "3-4pm",
                "4-5pm",
                "5-6pm",
                "6-7pm",
                "7-8pm",
                "8-9pm",
                "9-10pm",
                "10-11pm",
                "11-12pm"
            };

            myPane.YAxis.Scale.TextLabels = labels;
            myPane.YAxis.Type = ZedGraph.AxisType.Text;

            //Add rows to each label group
            DataRow[] emails_identified_blacklist_totalRows = graphData.Select("emails_identified_blacklist_total=1");
            double[] emails_identified_blacklist_totaldata = new double[graphData.Rows.Count];
            double[] xemails_identified_blacklist_totaldata = new double[graphData.Rows.Count];

            DataRow[] bulk_class_total_totalRows = graphData.Select("bulk_class_total=1");
            double[] bulk_total_totaldata = new double[graphData.Rows.Count];
            double[] xbulk_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] remainder_class_total_totalRows = graphData.Select("remainder_class_total=1");
            double[] remainder_total_totaldata = new double[graphData.Rows.Count];
            double[] xremainder_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] other_class_total_totalRows = graphData.Select("other_class_total=1");
            double[] other_total_totaldata = new double[graphData.Rows.Count];
            double[] xother_total_totaldata = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_9Rows = graphData.Select("sclexpertrating_total_9=1");
            double[] sclexpertrating_total_9data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_9data = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_8Rows = graphData.Select("sclexpertrating_total_8=1");
            double[] sclexpertrating_total_8data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_8data = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_7Rows = graphData.Select("sclexpertrating_total_7=1");
            double[] sclexpertrating_total_7data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_7data = new double[graphData.Rows.Count];

            DataRow[] white_totalRows = graphData.Select("white_total=1");
            double[] white_totaldata = new double[graphData.Rows.Count];
            double[] xwhite_totaldata = new double[graphData.Rows.Count];
                        
            for (int i = 0; i < graphData.Rows.Count; i++)
            {
                DataRow row = graphData.Rows[i];

                int emails_identified_blacklist_total = Convert.ToInt32(row["emails_identified_blacklist_total"]);
                int bulk_class_total_total = Convert.ToInt32(row["bulk_class_total"]);
                int remainder_class_total_total = Convert.ToInt32(row["remainder_class_total"]);
                int other_class_total_total = Convert.ToInt32(row["other_class_total"]);
                int sclexpertrating_total_9 = Convert.ToInt32(row["sclexpertrating_total_9"]);
                int sclexpertrating_total_8 = Convert.ToInt32(row["sclexpertrating_total_8"]);
                int sclexpertrating_total_7 = Convert.ToInt32(row["sclexpertrating_total_7"]);
                int white_total = Convert.ToInt32(row["white_total"]);
                                
                if (emails_identified_blacklist_total > 0)
                {
                    emails_identified_blacklist_totaldata[i] = (double)Convert.ToInt32(row["emails_identified_blacklist_total"]);
                    xemails_identified_blacklist_totaldata[i] = (double)(i + 21);
                }

                if (bulk_class_total_total > 0)
                {
                    bulk_total_totaldata[i] = (double)Convert.ToInt32(row["bulk_class_total"]);
                    xbulk_total_totaldata[i] = (double)(i + 31);
                }

                if (remainder_class_total_total > 0)
                {
                    remainder_total_totaldata[i] = (double)Convert.ToInt32(row["remainder_class_total"]);
                    xremainder_total_totaldata[i] = (double)(i + 41);
                }

                if (other_class_total_total > 0)
                {
                    other_total_totaldata[i] = (double)Convert.ToInt32(row["other_class_total"]);
                    xother_total_totaldata[i] = (double)(i + 51);
                }

                if (sclexpertrating_total_9 > 0)
                {
                    sclexpertrating_total_9data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_9"]);
                    xsclexpertrating_total_9data[i] = (double)(i + 61);
                }

                if (sclexpertrating_total_8 > 0)
                {
                    sclexpertrating_total_8data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_8"]);
                    xsclexpertrating_total_8data[i] = (double)(i + 71);
                }

                if (sclexpertrating_total_7 > 0)
                {
                    sclexpertrating_total_7data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_7"]);
                    xsclexpertrating_total_7data[i] = (double)(i + 81);
                }

                if (white_total > 0)
                {
                    white_totaldata[i] = (double)Convert.ToInt32(row["white_total"]);
                    xwhite_totaldata[i] = (double)(i + 91);
                }
                
                myPane.XAxis.MajorTic.IsBetweenLabels = true;
                ZedGraph.BarItem myCurve;

                if ((i > 0) && (emails_identified_blacklist_total > 0))
                {
                    myCurve = myPane.AddBar("Blacklisted", xemails_identified_blacklist_totaldata,
                            emails_identified_blacklist_totaldata, System.Drawing.Color.Orange);
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Orange);
                }

                if ((i > 0) && (bulk_class_total_total > 0))
                {
                    myCurve = myPane.AddBar("Bulk/Marketing", xbulk_total_totaldata, bulk_total_totaldata,
                            System.Drawing.Color.FromArgb(242, 82, 32));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32),
                            System.Drawing.Color.FromArgb(253, 240, 236), -35.0F);
                }

                if ((i > 0) && (remainder_class_total_total > 0))
                {
                    myCurve = myPane.AddBar("Remainder", xremainder_total_totaldata, remainder_total_totaldata,
                        System.Drawing.Color.FromArgb(89, 184, 54));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(89, 184, 54),
                            System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                }

                if ((i > 0) && (other_class_total_total > 0))
                {
                    myCurve = myPane.AddBar("Other", xother_total_totaldata, other_total_totaldata,
                            System.Drawing.Color.FromArgb(128, 20, 52));
                    myCurve.Bar.Border.Color = System.Drawing.Color.Transparent;
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(128, 20, 52),
                        System.Drawing.Color.FromArgb(248, 240, 244), -35.0F);
                }

                if ((i > 0) && (sclexpertrating_total_9 > 0))
                {
                    myCurve = myPane.AddBar("SCL 9", xsclexpertrating_total_9data, sclexpertrating_total_9data, System.Drawing.Color.FromArgb(0, 253, 255));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(227, 253, 255), -35.0F);
                }

                if ((i > 0) && (sclexpertrating_total_8 > 0))
                {
                    myCurve = myPane.AddBar("SCL 8", xsclexpertrating_total_8data, sclexpertrating_total_8data, System.Drawing.Color.FromArgb(40, 147, 45));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45), System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                }

                if ((i > 0) && (sclexpertrating_total_7 > 0))
                {
                    myCurve = myPane.AddBar("SCL 7", xsclexpertrating_total_7data, sclexpertrating_total_7data, System.Drawing.Color.FromArgb(142, 142, 142));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(142, 142, 142), System.Drawing.Color.FromArgb(100, 100, 100), -35.0F);
                }

                if ((i > 0) && (white_total > 0))
                {
                    myCurve = myPane.AddBar("Whitelisted", xwhite_totaldata, white_totaldata, System.Drawing.Color.FromArgb(30, 0, 255));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(30, 0, 255), System.Drawing.Color.FromArgb(231, 228, 251), -35.0F);
                }
            }

            if (graphData != null && graphData.Rows.Count > 0)
            {
                // The axis end is left to AxisChange, so it reaches the last bar at i + 91.
                myPane.XAxis.Scale.MaxAuto = true;

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }


        /// <summary>
        /// This graph has no date filter. The blacklist series is tested on "blockedmail_total" but
        /// filled from "emails_identified_blacklist_total", so both columns must be present.
        /// </summary>
        protected void DailyEmailStatsGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {
            DataTable graphData = (DataTable)Application["ReportDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];
            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            myPane.YAxis.MajorTic.IsBetweenLabels = true;
            // Set the Y-Axis labels
            string[] xlabels = new string[7]
            {
                "Total",
                "Spam",
                "Blacklisted",
                "Bulk",
                "Other",
                "Incoming",
                "SCL 9"
            };
            myPane.YAxis.Scale.TextLabels = xlabels;
            myPane.YAxis.Type = ZedGraph.AxisType.Text;

            //Add rows to each label group

            DataRow[] classRows = graphData.Select("class=1");
            double[] classdata = new double[graphData.Rows.Count];
            double[] xclassdata = new double[graphData.Rows.Count];

            DataRow[] spamRows = graphData.Select("spam=1");
            double[] spamdata = new double[graphData.Rows.Count];
            double[] xspamdata = new double[graphData.Rows.Count];

            DataRow[] emails_identified_blacklistRows = graphData.Select("emails_identified_blacklist=1");
            double[] emails_identified_blacklistdata = new double[graphData.Rows.Count];
            double[] xemails_identified_blacklistdata = new double[graphData.Rows.Count];

            DataRow[] bulk_class_totalRows = graphData.Select("bulk_class_total=1");
            double[] bulk_class_totaldata = new double[graphData.Rows.Count];
            double[] xbulk_class_totaldata = new double[graphData.Rows.Count];

            DataRow[] other_class_totalRows = graphData.Select("other_class_total=1");
            double[] other_class_totaldata = new double[graphData.Rows.Count];
            double[] xother_class_totaldata = new double[graphData.Rows.Count];

            DataRow[] in_totalRows = graphData.Select("in_total=1");
            double[] in_totaldata = new double[graphData.Rows.Count];
            double[] xin_totaldata = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_9Rows = graphData.Select("sclexpertrating_total_9=1");
            double[] sclexpertrating_total_9data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_9data = new double[graphData.Rows.Count];


            // The x offsets here are 1 through 61 in steps of 10, which differ from the other
            // graphs for "Other", "Incoming" and "SCL 9".
            for (int i = 0; i < graphData.Rows.Count; i++)
            {
                DataRow row = graphData.Rows[i];

                int class_total = Convert.ToInt32(row["class_total"]);
                int spam_total = Convert.ToInt32(row["spam_total"]);
                int blockedmail_total = Convert.ToInt32(row["blockedmail_total"]);
                int bulk_total = Convert.ToInt32(row["bulk_class_total"]);
                int other_total = Convert.ToInt32(row["other_class_total"]);
                int in_total = Convert.ToInt32(row["in_total"]);
                int sclexpertrating_total_9 = Convert.ToInt32(row["sclexpertrating_total_9"]);

                if (class_total > 0)
                {
                    classdata[i] = (double)Convert.ToInt32(row["class_total"]);
                    xclassdata[i] = (double)(i + 1);
                }

                if (spam_total > 0)
                {
                    spamdata[i] = (double)Convert.ToInt32(row["spam_total"]);
                    xspamdata[i] = (double)(i + 11);
                }

                if (blockedmail_total > 0)
                {
                    emails_identified_blacklistdata[i] = (double)Convert.ToInt32(row["emails_identified_blacklist_total"]);
                    xemails_identified_blacklistdata[i] = (double)(i + 21);
                }

                if (bulk_total > 0)
                {
                    bulk_class_totaldata[i] = (double)Convert.ToInt32(row["bulk_class_total"]);
                    xbulk_class_totaldata[i] = (double)(i + 31);
                }

                if (other_total > 0)
                {
                    other_class_totaldata[i] = (double)Convert.ToInt32(row["other_class_total"]);
                    xother_class_totaldata[i] = (double)(i + 41);
                }

                if (in_total > 0)
                {
                    in_totaldata[i] = (double)Convert.ToInt32(row["in_total"]);
                    xin_totaldata[i] = (double)(i + 51);
                }

                if (sclexpertrating_total_9 > 0)
                {
                    sclexpertrating_total_9data[i] = (double)Convert.ToInt32(row["sclexpertrating_total_9"]);
                    xsclexpertrating_total_9data[i] = (double)(i + 61);
                }

                
                DateTime createdate = Convert.ToDateTime(row["createdate"]);
                string datestring = createdate.ToString(); 
                myPane.XAxis.MajorTic.IsBetweenLabels = true;
                ZedGraph.BarItem myCurve;
                
                

                if ((i > 0) && (class_total > 0))
                {
                    myCurve = myPane.AddBar("Total E-mails (" + datestring + ")", xclassdata, classdata, System.Drawing.Color.FromArgb(99, 29, 88));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(99, 29, 88), System.Drawing.Color.FromArgb(240, 237, 244), -35.0F);
                }

                if ((i > 0) && (spam_total > 0))
                {
                    myCurve = myPane.AddBar("Spam (" + datestring + ")", xspamdata, spamdata, System.Drawing.Color.Red);
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Red);
                }

                if ((i > 0) && (blockedmail_total > 0))
                {
                    myCurve = myPane.AddBar("Blacklisted E-mail (" + datestring + ")", xemails_identified_blacklistdata, 
                            emails_identified_blacklistdata, System.Drawing.Color.Orange);
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Orange);
                }

                if ((i > 0) && (bulk_total > 0))
                {
                    myCurve = myPane.AddBar("Bulk/Marketing (" + datestring + ")", xbulk_class_totaldata, bulk_class_totaldata, 
                            System.Drawing.Color.FromArgb(242, 82, 32));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32), System.Drawing.Color.FromArgb(253, 240, 236), -35.0F);
                }

                if ((i > 0) && (other_total > 0))
                {
                    myCurve = myPane.AddBar("Other (" + datestring + ")", xother_class_totaldata, other_class_totaldata, System.Drawing.Color.FromArgb(40, 147, 45));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45), System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                }

                if ((i > 0) && (in_total > 0))
                {
                    myCurve = myPane.AddBar("Incoming (" + datestring + ")", xin_totaldata, in_totaldata, System.Drawing.Color.FromArgb(128, 20, 52));
                    myCurve.Bar.Border.Color = System.Drawing.Color.Transparent;
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(128, 20, 52), System.Drawing.Color.FromArgb(248, 240, 244), -35.0F);

                }

                if ((i > 0) && (sclexpertrating_total_9 > 0))
                {
                    myCurve = myPane.AddBar("SCL 9 (" + datestring + ")", xsclexpertrating_total_9data, sclexpertrating_total_9data, System.Drawing.Color.FromArgb(0, 253, 255));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(227, 253, 255), -35.0F);
                }
            }

            if (graphData != null && graphData.Rows.Count > 0)
            {
                myPane.XAxis.Scale.Max = Convert.ToInt32(graphData.Rows[0]["day_total_emails_rows"]);

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }

        /// <summary>
        /// This reads "MinuteDataTable". The first label, "Hourly", takes slot 0, and the minute
        /// labels follow only for rows whose total is above 0.
        /// </summary>
        protected void Last5HoursGraph_RenderGraph(ZedGraph.Web.ZedGraphWeb webObject, Graphics g, ZedGraph.MasterPane pane)
        {
            DataTable graphData = (DataTable)Application["MinuteDataTable"];
            // Get a reference to the GraphPane instance in the MasterPane
            ZedGraph.GraphPane myPane = pane[0];

            myPane.Fill.Type = ZedGraph.FillType.Solid;
            myPane.Fill.Color = System.Drawing.Color.FromArgb(244, 244, 244);
            myPane.Border.Width = 1.0f;
            myPane.Border.Color = System.Drawing.Color.Black;

            // Set the Y-Axis labels
            ArrayList xlabels = new ArrayList();

            if (graphData != null && graphData.Rows.Count > 0)
            {
                xlabels.Add("Hourly");
                for (int i = 0; i < graphData.Rows.Count; i++)
                {
                    DataRow row = graphData.Rows[i];
                    
                    int total = Convert.ToInt32(row["total"]);
                    
                    if (total > 0)
                    {
                        // Minutes are zero-padded to two characters only when their text is
                        // shorter, so "5" becomes "05".
                        string label = "";
                        if(row["minute"].ToString().Length == 2)
                            label = row["minute"].ToString();
                        else
                            label = "0" + row["minute"].ToString();
                        xlabels.Add(label);
                    }

                    
                }

                string[] labels = (string[])xlabels.ToArray(typeof(string));
                myPane.YAxis.Scale.TextLabels = labels;
                myPane.YAxis.Type = ZedGraph.AxisType.Text;
            }


            //Add rows to each label group
            DataRow[] totalRows = graphData.Select("total=1");
            double[] totalydata = new double[graphData.Rows.Count];
            double[] xTotaldata = new double[graphData.Rows.Count];

            DataRow[] spamRows = graphData.Select("spam=1");
            double[] spamydata = new double[graphData.Rows.Count];
            double[] xSpamdata = new double[graphData.Rows.Count];

            DataRow[] bulkRows = graphData.Select("bulk=1");
            double[] bulkydata = new double[graphData.Rows.Count];
            double[] xBulkdata = new double[graphData.Rows.Count];

            DataRow[] otherRows = graphData.Select("other=1");
            double[] otherydata = new double[graphData.Rows.Count];
            double[] xOtherdata = new double[graphData.Rows.Count];

            DataRow[] sclexpertrating_total_9Rows = graphData.Select("sclexpertrating_total_9=1");
            double[] sclexpertrating_total_9data = new double[graphData.Rows.Count];
            double[] xsclexpertrating_total_9data = new double[graphData.Rows.Count];

            DataRow[] white_totalRows = graphData.Select("white_total=1");
            double[] white_totaldata = new double[graphData.Rows.Count];
            double[] xwhite_totaldata = new double[graphData.Rows.Count];

            ZedGraph.BarItem myCurve;

            for (int i = 0; i < graphData.Rows.Count; i++)
            {
                DataRow row = graphData.Rows[i];

                int total = Convert.ToInt32(row["total"]);
                int spam_total = Convert.ToInt32(row["spam"]);
                int bulk_total = Convert.ToInt32(row["bulk_class"]);
                int rest_total = Convert.ToInt32(row["rest_class"]);
                int sclexpertrating_total_9 = Convert.ToInt32(row["sclexpertrating_9_rows"]);
                int white_total = Convert.ToInt32(row["white_total"]);

                if (total > 0)
                {
                    totalydata[i] = (double)Convert.ToInt32(row["total"]);
                    xTotaldata[i] = (double)(i + 1);
                }

                if (spam_total > 0)
                {
                    spamydata[i] = (double)Convert.ToInt32(row["spam"]);
                    xSpamdata[i] = (double)(i + 11);
                }

                if (bulk_total > 0)
                {
                    bulkydata[i] = (double)Convert.ToInt32(row["bulk_class"]);
                    xBulkdata[i] = (double)(i + 21);
                }

                if (rest_total > 0)
                {
                    otherydata[i] = (double)Convert.ToInt32(row["rest_class"]);
                    xOtherdata[i] = (double)(i + 31);
                }

                if (sclexpertrating_total_9 > 0)
                {
                    sclexpertrating_total_9data[i] = (double)Convert.ToInt32(row["sclexpertrating_9_rows"]);
                    xsclexpertrating_total_9data[i] = (double)(i + 41);
                }

                if (white_total > 0)
                {
                    white_totaldata[i] = (double)Convert.ToInt32(row["white_total"]);
                    xwhite_totaldata[i] = (double)(i + 51);
                }

                // There is no i > 0 guard here, so the first row also adds curves. Each row with a
                // nonzero total adds another full-array curve.
                if (total > 0)
                {
                    myCurve = myPane.AddBar("Total E-mails", xTotaldata, totalydata, System.Drawing.Color.FromArgb(99, 29, 88));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(99, 29, 88), System.Drawing.Color.FromArgb(240, 237, 244), -35.0F);

                }

                if (spam_total > 0)
                {
                    myCurve = myPane.AddBar("Spam", xSpamdata, spamydata, System.Drawing.Color.Red);
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.Red);
                }

                if (bulk_total > 0)
                {

                    myCurve = myPane.AddBar("Bulk/Marketing", xBulkdata, bulkydata, System.Drawing.Color.FromArgb(242, 82, 32));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(242, 82, 32), System.Drawing.Color.FromArgb(253, 240, 236), -35.0F);

                }

                if (rest_total > 0)
                {
                    myCurve = myPane.AddBar("Other", xOtherdata, otherydata, System.Drawing.Color.FromArgb(40, 147, 45));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(40, 147, 45), System.Drawing.Color.FromArgb(230, 254, 233), -35.0F);
                }

                if (sclexpertrating_total_9 > 0)
                {
                    myCurve = myPane.AddBar("SCL 9", xsclexpertrating_total_9data, sclexpertrating_total_9data, System.Drawing.Color.FromArgb(0, 253, 255));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(227, 253, 255), -35.0F);

                }

                if (white_total > 0)
                {
                    myCurve = myPane.AddBar("Whitelisted", xwhite_totaldata, white_totaldata, System.Drawing.Color.FromArgb(0, 253, 255));
                    myCurve.Bar.Border.Color = System.Drawing.Color.FromArgb(46, 46, 46);
                    myCurve.Bar.Fill = new ZedGraph.Fill(System.Drawing.Color.FromArgb(0, 253, 255), System.Drawing.Color.FromArgb(231, 228, 251), -35.0F);
                }
            }

            if (graphData != null && graphData.Rows.Count > 0)
            {
                // The axis is fixed at 60, one unit per minute.
                myPane.XAxis.Scale.Max = 60;

                // Tell ZedGraph to refigure the
                // axes since the data have changed
                myPane.AxisChange(g);
            }
        }
    }
}
