/*
 * Builds and shows a Crystal report of scan records for the date range and filters held on the
 * shared Util object. While it loads, the form shows a wait label and runs FrmScatch on a separate
 * thread with its own message loop, then stops that thread once the query returns. The SQL is
 * assembled from ut.dateFrom, ut.dateTo and three filter codes and fetched through ut.getTable.
 * Each returned row is then copied into a new DataTable with its picture turned into image bytes,
 * and that table is bound to Report712.rpt. The button or the Escape key closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TorveLix
{
    public partial class FrmReport712 : Form
    {
        /// <summary>
        /// Shared helper passed in by the constructor; it supplies the language, dates, filter
        /// codes, query and message calls used below.
        /// </summary>
        Util ut;
        /// <summary>
        /// Query text, built up piece by piece in FrmReport_Load.
        /// </summary>
        string sql = "";

        public FrmReport712(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Application.Run starts a message loop for FrmScatch and blocks until that form closes,
        /// so it is only called on the separate thread created in the load handler.
        /// </summary>
        private void Splash()
        {
            FrmScatch w = new FrmScatch(ut);
            Application.Run(w);
        }

        private void FrmReport_Load(object sender, EventArgs e)
        {
            rpView.Visible = false;
            rpView.Dock = DockStyle.Fill;
            btnClose.Visible = false;
            // A language of "th" uses AccessibleDescription as the label text; any other language
            // uses AccessibleName.
            lbResult.Text = (ut.Language == "th" ? lbResult.AccessibleDescription.ToString() : lbResult.AccessibleName.ToString());
            // Lets the label paint before this handler holds the UI thread for the query and row
            // loop.
            Application.DoEvents();
            Thread t1 = new Thread(Splash);
            Thread.Sleep(1000);
            t1.Start();

            // Centres the button on the primary screen's width, not on the form's width.
            btnClose.Left = (Screen.PrimaryScreen.Bounds.Width - btnClose.Width) / 2;
            string stTage = "";
            if (this.Tag != null)
            {
                stTage = this.Tag.ToString();
            }
            this.Text = ut.SystemName + " [" + stTage + "]";

            // Reads ut.dateFrom by fixed positions, so it must be at least ten characters in
            // yyyy-MM-dd order. That order becomes dd/ MM/yyyy, with a space after the first
            // slash; a shorter string throws.
            string stDateFrom = ut.dateFrom.Substring(8, 2) + "/ " + ut.dateFrom.Substring(5, 2) + "/" + ut.dateFrom.Substring(0, 4);
            string stDateTo = ut.dateTo.Substring(8, 2) + "/ " + ut.dateTo.Substring(5, 2) + "/" + ut.dateTo.Substring(0, 4);


            ReportDocument cryRpt = new ReportDocument();
            // Every column is aliased repNN to match dtb1. An enrollnumber of '0' gets fixed text
            // in place of a student lookup, and rep09 compares tem with the first ExportFormat
            // row. The range runs from 00:00:00 on dateFrom to 23:59:59 on dateTo.
            sql = @"select 
                      enrollnumber as rep01
                     ,convert(nvarchar,CONVERT(datetime,datetimescan), 105) +' '+  convert(nvarchar,CONVERT(datetime,datetimescan), 8) as rep03
                     ,case 
                      when t.enrollnumber   = '0' then N'ไม่มีในระบบ' else (SELECT  studentname FROM Student m where m.enrollnumber=t.enrollnumber) end as rep02
                     ,(select levelname from Level l where l.levelcode = (SELECT  levelcode FROM Student m where m.enrollnumber=t.enrollnumber)) as rep08
                     ,(SELECT  machinename FROM Machine m where m.machineno=t.machineno)  as rep04
                     ,case 
                     when  mask  = '1' then 'yes' else 'NO' end  as rep05
                     ,tem + ' C' as rep06
                     ,pic as rep07
                     ,case when tem >= (select top 1 tem from ExportFormat)  then N'เกินกำหนด' else N'ปกติ' end as rep09
                     
                     FROM Transcantime t   where  datetimescan BETWEEN '" + String.Format("{0:yyyy-MM-dd 00:00:00}", Convert.ToDateTime(ut.dateFrom)).ToString() + "' AND '" + String.Format("{0:yyyy-MM-dd 23:59:59}", Convert.ToDateTime(ut.dateTo)).ToString() + "' ";
            // A code of 1 keeps only nonzero enrollment numbers and 2 keeps only zero. Any other
            // value adds no filter, and the mask and temperature codes below work the same way.
            if (ut.combotype == 1)
            {
                sql += " and t.enrollnumber != 0";
            }
            else if (ut.combotype == 2)
            {
                sql += " and  t.enrollnumber = 0";
            }

            if (ut.combomask == 1)
            {
                sql += " and  mask  = '1' ";
            }
            else if (ut.combomask == 2)
            {
                sql += " and  mask  = '0' ";
            }

            if (ut.combotem == 1)
            {
                sql += "and   tem  < (select top 1 tem from ExportFormat)";
            }
            else if (ut.combotem == 2)
            {
                sql += "and   tem  >= (select top 1 tem from ExportFormat)";
            }

            sql += " order by datetimescan ";
            // A null result counts as "nothing found" in the check below.
            DataTable res = ut.getTable(sql, 3000, false, false);
            this.Cursor = Cursors.Default;
            rpView.Visible = true;
            panel2.Visible = false;

            // The splash is stopped as soon as the query returns, before either the message box or
            // the report is shown.
            FrmScatch.Stop(t1);

            // Only null ends here with a message and Close; an empty table takes the else branch
            // and gives a report with no rows.
            if (res == null)
            {
                Application.DoEvents();

                ut.showMsg("ไม่พบข้อมูลที่ต้องการ...", "");
                Close();
            }
            else
            {
                // Uses the same repNN names as the query aliases, but rep07 holds image bytes
                // instead of the stored text.
                DataTable dtb1 = new DataTable("myMember");
                DataRow drow = null;
                dtb1.Columns.Add(new DataColumn("rep01", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep02", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep03", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep08", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep04", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep05", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep06", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep09", typeof(string)));
                dtb1.Columns.Add(new DataColumn("rep07", typeof(System.Byte[])));
                bool chkimg = false;
                for (int i = 0; i < res.Rows.Count; i++)
                {
                    // A value containing ".jpg" is treated as a file path. The file is decoded
                    // with Image.FromStream and saved again as JPEG to datatabel.jpg in the
                    // startup folder; an unreadable image falls back to the placeholder.
                    if (res.Rows[i]["rep07"].ToString().ToLowerInvariant().Contains(".jpg"))
                    {
                        if (System.IO.File.Exists(res.Rows[i]["rep07"].ToString()))
                        {
                            chkimg = true;
                            // Encoding to base64 and decoding again gives back the same bytes that
                            // ReadAllBytes returned.
                            string base64String = Convert.ToBase64String(System.IO.File.ReadAllBytes(res.Rows[i]["rep07"].ToString()));
                            byte[] imageBytes = Convert.FromBase64String(base64String);

                            try
                            {
                                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                                {
                                    Image image = Image.FromStream(ms, true);
                                    image.Save(Path.Combine(Application.StartupPath, "datatabel.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                            }
                            catch (ArgumentException)
                            {
                                chkimg = false;
                            }
                        }
                        else
                            chkimg = false;
                    }
                    else
                    {
                        // Any other value is treated as base64 image data. Text that is not valid
                        // base64 (FormatException) or not a valid image (ArgumentException) falls
                        // back to the placeholder.
                        try
                        {
                            byte[] imageBytes = Convert.FromBase64String(res.Rows[i]["rep07"].ToString());
                            using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                            {
                                Image image = Image.FromStream(ms, true);
                                image.Save(Path.Combine(Application.StartupPath, "datatabel.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                            chkimg = true;
                        }
                        catch (FormatException)
                        {
                            chkimg = false;
                        }
                        catch (ArgumentException)
                        {
                            chkimg = false;
                        }
                    }
                   
                    // Every branch above sets chkimg, so each row gets either the freshly saved
                    // datatabel.jpg or icon\noimage.png. Both are opened with FileMode.Open, so
                    // the chosen file must exist.
                    byte[] img = new byte[0];
                    FileStream fsa;
                    BinaryReader brs;
                    if (chkimg)
                    {
                        fsa = new FileStream(Application.StartupPath + "\\datatabel.jpg", FileMode.Open);
                        brs = new BinaryReader(fsa);
                        img = brs.ReadBytes((int)fsa.Length);
                    }
                    else
                    {
                        fsa = new FileStream(Application.StartupPath + "\\icon\\noimage.png", FileMode.Open);
                        brs = new BinaryReader(fsa);
                        img = brs.ReadBytes((int)fsa.Length);
                    }

                    drow = dtb1.NewRow();
                    drow["rep01"] = res.Rows[i]["rep01"].ToString();
                    drow["rep02"] = res.Rows[i]["rep02"].ToString();
                    drow["rep03"] = res.Rows[i]["rep03"].ToString();
                    drow["rep08"] = res.Rows[i]["rep08"].ToString();
                    drow["rep04"] = res.Rows[i]["rep04"].ToString();
                    drow["rep05"] = res.Rows[i]["rep05"].ToString();
                    drow["rep06"] = res.Rows[i]["rep06"].ToString();
                    drow["rep09"] = res.Rows[i]["rep09"].ToString();
                    drow["rep07"] = img;
                    dtb1.Rows.Add(drow);
                    // The stream is closed on each pass, because the next row saves to the same
                    // datatabel.jpg.
                    fsa.Close();
                    brs.Close();
                }
                
                
                cryRpt.Load(Application.StartupPath + "\\Report\\Report712.rpt");
                cryRpt.SetDataSource(dtb1);
                // Formula fields take Crystal formula text, so the values are wrapped in single
                // quotes to make string literals; the caption carries the date range built above.
                cryRpt.DataDefinition.FormulaFields["compname"].Text = "'" + ut.CompName + "'";
                cryRpt.DataDefinition.FormulaFields["caption"].Text = "'  ระหว่างวันที่ " + stDateFrom + " - " + stDateTo + "'";

                rpView.ReportSource = cryRpt;
                rpView.Refresh();

                rpView.Visible = true;
                btnClose.Visible = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clears ut.selecteDate before closing.
            ut.selecteDate = false;
            Close();
        }

        private void FrmReport_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; KeyPreview, set in the designer, lets the form receive the
            // key before its child controls.
            if (e.KeyChar == 27) Close();
        }
    }
}
