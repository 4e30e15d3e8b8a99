/*
 * Lets a user define numbered time zones (1 to 255, each with six start/end slots) for each
 * machine whose model has doorflg = 1, assign a time zone to every weekday for chosen employees,
 * store both in SQL tables and push them to the device through FKAttendDLL. Load creates the
 * TimeZone and StudentTimeZone tables if they are missing, lists the machines and employees, and
 * builds the 255 zone buttons and the matching items of the seven day combo boxes. Entering a
 * machine row sets machineNo and this.Tag. A zone button then loads that zone's slots, and Edit,
 * Save and Cancel switch edit mode through addedit and pnSave. Entering an employee row sets
 * enrollNumber and loads that employee's weekday zones. Every save writes the database first and
 * then talks to the device, with ut.autoDnFlg held false for the duration. All of this runs
 * through shared string fields (sql, machineNo, enrollNumber), so a machine row must be entered
 * before the machine-specific actions mean anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace TorveLix
{
    public partial class FrmTimeZone : Form
    {
        /// <summary>
        /// Helper passed in by the constructor. This form uses it for every database call (Execute,
        /// getTable, haveData), for messages (showMsg2), for the Language switch ("th" or not), and
        /// for the autoDnFlg and machineHandle device state.
        /// </summary>
        Util ut;
        /// <summary>
        /// Zone button currently highlighted in pink. It is null until the first zone button is
        /// clicked. getTimeRange restores the colours of the previous button before highlighting a
        /// new one, and the save and cancel handlers reset it.
        /// </summary>
        Button btnTimeZone;
        /// <summary>
        /// Holds "edit" while the machine time-zone boxes are in edit mode and is empty otherwise.
        /// getTimeRange and btnZeroTime_Click test only its length.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Scratch buffer that every query-building method overwrites. Its content is meaningful
        /// only inside the method that has just built it.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Number of the zone last picked through getTimeRange, kept as a string. It starts as "0".
        /// </summary>
        string timeZoneNo = "0";
        /// <summary>
        /// Machine number of the current gvMachine row, as a string. gvMachine_RowEnter sets it,
        /// and it stays "0" until a row is entered. It is concatenated into the employee-side SQL
        /// and converted with Convert.ToInt32 for device connections.
        /// </summary>
        string machineNo = "0";
        /// <summary>
        /// Enroll number of the employee being worked on. gvEmp_RowEnter sets it, and the employee
        /// save loop overwrites it for each selected row. getEmpTimeZone, GetUserWeekPassTimeValue
        /// and btnRead_Click all read it, so its value after the save loop is that of the last row
        /// processed.
        /// </summary>
        string enrollNumber = "0";

        /// <summary>
        /// InitializeComponent must run before any handler touches a control. The Util instance is
        /// kept for the form's whole lifetime.
        /// </summary>
        public FrmTimeZone(Util u)
        {
            InitializeComponent();
            this.ut = u;
        }

        /// <summary>
        /// Both exit buttons simply close the form. The Esc key does the same through
        /// FrmTimeZone_KeyPress.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExit2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the whole screen. It prepares the tables, fills the machine grid, creates the
        /// zone buttons, loads employees, then applies language and reveals the panels it hid at
        /// the start.
        /// </summary>
        private void FrmTimeZone_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets doorflg = 1 for two specific model codes before the machine query runs, so
                // that those models appear in the door-capable list. A failure is swallowed so
                // that the form still opens.
                sql = "update MachineModel set doorflg = 1 where modelcode = 'CiF76S' or modelcode = 'CiF77S'";
                ut.Execute(sql, 0);
            }
            catch (Exception)
            {
            }

            // The working panels stay hidden while the queries run and become visible again at the
            // end of this method, so nothing can be clicked against half-loaded data.
            splitContainer3.Visible = false;
            splitContainer4.Visible = false;
            pnSave.Visible = false;
            btnZeroTime.Visible = false;

            pnSave2.Visible = false;
            btnEdit2.Visible = true;
            // Centres the label, search box and search button as one row. With the designer sizes,
            // Panel1 width 350 minus 93 + 133 + 25 = 251 gives a left of 49; the box then starts
            // at 93 + 49 + 1 = 143 and the button at 133 + 143 + 1 = 277.
            lbSearch.Left = (splitContainer4.Panel1.Width - (lbSearch.Width + txtSearch.Width + btnSearch.Width)) / 2;
            txtSearch.Left = lbSearch.Width + lbSearch.Left + 1;
            btnSearch.Left = txtSearch.Width + txtSearch.Left + 1;
            lbMachine.Visible = false;
            gvMachine.Visible = false;
            lbSetEmpTimeZone.Visible = false;

            // Temporary wait label placed in splitContainer2.Panel2. It is visible there because
            // splitContainer3, which fills that panel, is hidden. DoEvents lets it paint before
            // the blocking queries run, and it is disposed once loading ends.
            Label l = new Label();
            l.Text = ut.Language == "th" ? "โปรดรอสักครู่..." : "Please wait...";
            l.AutoSize = true;
            l.Height = 50;
            l.Location = new System.Drawing.Point(100, 50);
            l.Visible = true;
            splitContainer2.Panel2.Controls.Add(l);
            Application.DoEvents();

            // Creates the TimeZone table only when it does not exist. Each row is meant for one
            // (timezoneno, machineno) pair and holds six start/end slots as "hh:mm" text in
            // nvarchar columns.
            sql = @"if not exists(select table_name from information_schema.tables where table_name=N'TimeZone')
            begin
            CREATE TABLE [dbo].[TimeZone](
	            [id] [int] IDENTITY(1,1) NOT NULL,
	            [timezoneno] [nvarchar](50) NULL,
	            [machineno] [int] NULL,
	            [starttime1] [nvarchar](50) NULL,
	            [endtime1] [nvarchar](50) NULL,
	            [starttime2] [nvarchar](50) NULL,
	            [endtime2] [nvarchar](50) NULL,
	            [starttime3] [nvarchar](50) NULL,
	            [endtime3] [nvarchar](50) NULL,
	            [starttime4] [nvarchar](50) NULL,
	            [endtime4] [nvarchar](50) NULL,
	            [starttime5] [nvarchar](50) NULL,
	            [endtime5] [nvarchar](50) NULL,
	            [starttime6] [nvarchar](50) NULL,
	            [endtime6] [nvarchar](50) NULL,
             CONSTRAINT [PK_TimeZone] PRIMARY KEY CLUSTERED 
            (
	            [id] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ) ON [PRIMARY]
            end; ";

            // Appends a second guarded batch so that both tables are created in one Execute call.
            // StudentTimeZone stores, per (enrollnumber, machineno), the zone number used on each
            // weekday from Sunday to Saturday.
            sql = sql + @"if not exists(select table_name from information_schema.tables where table_name=N'StudentTimeZone')
            begin
            CREATE TABLE [dbo].[StudentTimeZone](
	            [id] [int] IDENTITY(1,1) NOT NULL,
                [enrollnumber] [int] NULL,
	            [machineno] [int] NULL,
                [suntimezoneno] [nvarchar](50) NULL,
                [montimezoneno] [nvarchar](50) NULL,
                [tuetimezoneno] [nvarchar](50) NULL,
                [wedtimezoneno] [nvarchar](50) NULL,
                [thutimezoneno] [nvarchar](50) NULL,
                [fritimezoneno] [nvarchar](50) NULL,
                [sattimezoneno] [nvarchar](50) NULL
             CONSTRAINT [PK_StudentTimeZone] PRIMARY KEY CLUSTERED 
            (
	            [id] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ) ON [PRIMARY]
            end;";
            ut.Execute(sql, 0);

            // Puts the editable machine boxes at their defaults before any zone is chosen.
            clearTimeZone();

            // Lists only machines whose model has doorflg = 1. The WHERE on the joined column
            // drops machines with no matching model, and row_number supplies the "item" column
            // shown first.
            sql = "select row_number() over (order by a.machineno) as item, a.machineno,a.machinename,a.modelcode from Machine a";
            sql = sql + " left outer join machinemodel b on a.modelcode = b.modelcode";
            sql = sql + " where b.doorflg = 1";
            DataTable dtMachine = ut.getTable(sql, 3000,
                false);
            // The columns are configured only when rows exist. With no door-capable machine the
            // grid stays unbound, and btnEdit_Click later refuses to edit. Each column Tag keeps
            // the Thai and English headers joined by a colon.
            if (dtMachine != null && dtMachine.Rows.Count > 0)
            {
                gvMachine.DataSource = dtMachine;
                gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gvMachine.Columns["item"].Tag = "ลำดับ:Item";
                gvMachine.Columns["item"].Width = 50;
                gvMachine.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เครื่องที่" : "Mac.#";
                gvMachine.Columns["machineno"].Tag = "เครื่องที่:Mac.#";
                gvMachine.Columns["machineno"].Width = 70;
                gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Name";
                gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Name";
                gvMachine.Columns["machinename"].Width = 100;

                gvMachine.Columns["modelcode"].HeaderText = ut.Language == "th" ? "รุ่น" : "Model";
                gvMachine.Columns["modelcode"].Tag = "รุ่น:Model";
                gvMachine.Columns["modelcode"].Width = 100;


            }

            //สร้างปุ่มแสดง Time Range ของ TimeZone 
            createBtnTz();

            // Called with no argument: the filter comes from txtSearch, which is still empty at
            // this point, so all employees are listed.
            getEmp();

            // Runs after the generated buttons and grid headers exist, so that it sees the final
            // set of controls.
            ut.changeLange(this);

            splitContainer3.Visible = true;
            splitContainer4.Visible = true;
            gvMachine.Visible = true;
            lbMachine.Visible = true;
            lbSetEmpTimeZone.Visible = true;
            // The wait label is no longer needed once the panels are visible again.
            l.Dispose();
        }

        /// <summary>
        /// Generates the 255 zone buttons in a fixed-width grid inside splitContainer3.Panel1. It
        /// also adds the matching "TZ-n" or "ชุด-n" item to all seven day combo boxes in the same
        /// order, so combo index i - 1 always stands for zone i.
        /// </summary>
        private void createBtnTz()
        {
            string key = "";
            string value = "";
            int xleft = 1;
            // The first row starts below the caption label and the edit/exit buttons: with the
            // designer heights, 1 + 26 + 28 = 55.
            int xtop = 1 + lbMachineTimeZone.Height + btnExit.Height;
            int xHeight = 25;
            int xWidth = 60;

            // Panel1 is sized for five buttons: 60 * 5 + 23 = 323. Fixing Panel1 keeps that width
            // when the form is resized.
            splitContainer3.SplitterDistance = ((xWidth * 5) + 23);
            splitContainer3.FixedPanel = FixedPanel.Panel1;

            // Buttons per row: 323 / 60 = 5 in integer division.
            int tbro = splitContainer3.SplitterDistance / xWidth;

            for (int i = 1; i <= 255; i++)
            {
                Button btn = new Button();

                // Name, Tag and Text all carry the zone number i. getTimeRange reads the number
                // back from Tag.
                key = "btn" + i.ToString();
                value = (ut.Language == "th" ? "ชุด-" : "TZ-") + i.ToString();
                // Both language captions are kept in the accessible properties, while Text shows
                // the one for the current language.
                btn.AccessibleDescription = "ชุด-" + i.ToString();
                btn.AccessibleName = "TZ-" + i.ToString();
                btn.Name = key;
                btn.Tag = i.ToString();
                btn.Text = value;
                btn.Cursor = Cursors.Hand;
                // Every zone button shares the same handler, which tells the zones apart by
                // sender.
                btn.Click += new EventHandler(getTimeRange);

                btn.Height = xHeight;
                btn.Width = xWidth;
                btn.Left = xleft;
                btn.Top = xtop;

                // After every fifth button the position wraps to the next row. Button 5 sits at
                // left 1 + 4 * 61 = 245, button 6 goes back to left 1 one row (26 px) lower, and
                // 255 buttons fill 51 rows.
                if (i % tbro != 0)
                {
                    xleft = xleft + xWidth + 1;
                }
                else
                {
                    xleft = 1;
                    xtop = xtop + xHeight + 1;
                }

                splitContainer3.Panel1.Controls.Add(btn);

                // Same text and order in all seven combos. The save code turns SelectedIndex + 1
                // back into the zone number and relies on this.
                cbbSundayTz.Items.Add(value);
                cbbMondayTz.Items.Add(value);
                cbbTuedayTz.Items.Add(value);
                cbbWensdayTz.Items.Add(value);
                cbbThurdayTz.Items.Add(value);
                cbbFridayTz.Items.Add(value);
                cbbSaturdayTz.Items.Add(value);
            }
        }

        /// <summary>
        /// Handles a click on any zone button. It highlights that button, records the zone in
        /// btnSaveTimeZone.Tag and loads the zone's six slots for the current machine into txtTime1
        /// to txtTime12.
        /// </summary>
        private void getTimeRange(object sender, EventArgs e)
        {
            // The caption base comes from the accessible text that matches the current language,
            // so the label can be rebuilt each time without piling up suffixes.
            lbTimeRangeLevel.Tag = (ut.Language == "th" ? lbTimeRangeLevel.AccessibleDescription.ToString() : lbTimeRangeLevel.AccessibleName.ToString());
            string id = ((Button)sender).Tag.ToString();
            // Restores the default look of the previously highlighted button before the new one
            // takes over the highlight.
            if (btnTimeZone != null)
            {
                btnTimeZone.BackColor = System.Drawing.SystemColors.ButtonFace;
                btnTimeZone.UseVisualStyleBackColor = true;
                btnTimeZone.ForeColor = System.Drawing.Color.Black;
            }
            btnTimeZone = (Button)sender;

            btnTimeZone.BackColor = System.Drawing.Color.HotPink;
            btnTimeZone.ForeColor = System.Drawing.Color.White; 
            timeZoneNo = id;

            // Caption such as "Time Range Level ( TZ-5 )" for zone 5 in English.
            lbTimeRangeLevel.Text = lbTimeRangeLevel.Tag.ToString() + " ( " + (ut.Language == "th" ? "ชุด-" : "TZ-") + id + " )";
            // This Tag doubles as the "a zone is selected" flag. btnEdit_Click and
            // btnSaveTimeZone_Click refuse to work while it is null, and it is cleared after a
            // successful device send or a cancel.
            btnSaveTimeZone.Tag = id;

            // Defaults are set first, so a zone with no stored row for this machine shows 00:00 to
            // 23:59 in every slot.
            clearTimeZone();
            // this.Tag holds the machine number set by gvMachine_RowEnter. Without it only the
            // defaults are shown.
            if (this.Tag != null)
            {
                sql = "select";
                sql = sql + " starttime1,endtime1,";
                sql = sql + " starttime2,endtime2,";
                sql = sql + " starttime3,endtime3,";
                sql = sql + " starttime4,endtime4,";
                sql = sql + " starttime5,endtime5,";
                sql = sql + " starttime6,endtime6";
                sql = sql + " from timezone";
                sql = sql + " where timezoneno=N'" + id + "'";
                sql = sql + " and machineno=" + this.Tag.ToString();
                DataTable dtTimeZone = ut.getTable(sql, 3000,
                    false);
                if (dtTimeZone != null && dtTimeZone.Rows.Count > 0)
                {
                    // Slot n goes to txtTime(2n-1) for its start and txtTime(2n) for its end; for
                    // example, slot 3 fills txtTime5 and txtTime6.
                    txtTime1.Text = dtTimeZone.Rows[0]["starttime1"].ToString();
                    txtTime2.Text = dtTimeZone.Rows[0]["endtime1"].ToString();

                    txtTime3.Text = dtTimeZone.Rows[0]["starttime2"].ToString();
                    txtTime4.Text = dtTimeZone.Rows[0]["endtime2"].ToString();

                    txtTime5.Text = dtTimeZone.Rows[0]["starttime3"].ToString();
                    txtTime6.Text = dtTimeZone.Rows[0]["endtime3"].ToString();

                    txtTime7.Text = dtTimeZone.Rows[0]["starttime4"].ToString();
                    txtTime8.Text = dtTimeZone.Rows[0]["endtime4"].ToString();

                    txtTime9.Text = dtTimeZone.Rows[0]["starttime5"].ToString();
                    txtTime10.Text = dtTimeZone.Rows[0]["endtime5"].ToString();

                    txtTime11.Text = dtTimeZone.Rows[0]["starttime6"].ToString();
                    txtTime12.Text = dtTimeZone.Rows[0]["endtime6"].ToString();

                    dtTimeZone.Dispose();
                }
                dtTimeZone = null;
            }
            // In edit mode, choosing another zone puts the cursor straight into the first box.
            if (addedit.Length > 0)
            {
                txtTime1.Focus();
            }
        }

        /// <summary>
        /// Reloads the employee grid from the student table joined to branch. Only rows matching
        /// the current search text are kept, and they are ordered by enroll number.
        /// </summary>
        private void getEmp(string sc = "")
        {
            sql = "select row_number() over (order by a.enrollnumber) as item,isnull(b.branchname,'') as branchname,a.enrollnumber,";
            sql = sql + "isnull(a.studentname,'') as studentname,isnull(a.levelcode,'') as levelcode";
            sql = sql + " from student a";
            sql = sql + " left outer join branch b on a.branchcode=b.branchcode";
            if (txtSearch.Text.Length > 0)
            {
                // Doubled single quotes keep the search text inside the N'...' literal; for
                // example, O'Neil is embedded as O''Neil.
                string search = txtSearch.Text.Replace("'", "''");
                sql = sql + " where (a.studentcode like N'%" + search + "%' ";
                sql = sql + " or a.branchcode like N'%" + search + "%' ";
                sql = sql + " or b.branchname like N'%" + search + "%' ";
                sql = sql + " or a.studentname like N'%" + search + "%' ";
                sql = sql + " or a.studentnamee like N'%" + search + "%' ";
                sql = sql + " or a.levelcode like N'%" + search + "%' ";
                // The enroll number is converted to nvarchar so that it can be matched with LIKE;
                // typing "12" matches 12, 120 and 312.
                sql = sql + " or convert(nvarchar,a.enrollnumber) like '%" + search + "%')";
            }
            sql = sql + " order by enrollnumber";
            DataTable dt = ut.getTable(sql, 3000,
                false);
            // Unbinding first means an empty or failed result leaves an empty grid instead of the
            // previous list.
            gvEmp.DataSource = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                gvEmp.DataSource = dt;
                gvEmp.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gvEmp.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gvEmp.Columns["item"].Tag = "ลำดับ:Item";
                gvEmp.Columns["item"].Width = 50;
                gvEmp.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvEmp.Columns["branchname"].HeaderText = ut.Language == "th" ? "สาขา" : "Branch";
                gvEmp.Columns["branchname"].Tag = "สาขา:Branch";
                gvEmp.Columns["branchname"].Width = 80;

                gvEmp.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่" : "Enroll#";
                gvEmp.Columns["enrollnumber"].Tag = "เลขที่:Enroll#";
                gvEmp.Columns["enrollnumber"].Width = 50;
                gvEmp.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gvEmp.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อ" : "Name";
                gvEmp.Columns["studentname"].Tag = "ชื่อ:Name";
                gvEmp.Columns["studentname"].Width = 80;

                gvEmp.Columns["levelcode"].HeaderText = ut.Language == "th" ? "แผนก" : "Dept.";
                gvEmp.Columns["levelcode"].Tag = "แผนก:Dept.";
                gvEmp.Columns["levelcode"].Width = 50;
            }
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which reloads the full list, and the caret is put
        /// back in the box.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            txtSearch.Focus();
        }

        /// <summary>
        /// Re-queries the employee list on every change of the search text. The box is refocused
        /// afterwards so that typing can go on after the grid rebinds.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            int i = txtSearch.SelectionStart;
            txtSearch.SelectionStart = i;
            getEmp();
            txtSearch.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control does.
        /// </summary>
        private void FrmTimeZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 (Esc) closes the form.
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
            // Character 13 (Enter) is turned into a Tab, which moves focus to the next control.
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Tracks the current machine row. It stores the row index in gvMachine.Tag for
        /// btnEdit_Click and the machine number in this.Tag and machineNo.
        /// </summary>
        private void gvMachine_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Reset first so that an empty grid leaves machineNo at "0".
            machineNo = "0";
            if (gvMachine.Rows.Count > 0)
            {
                gvMachine.Tag = e.RowIndex.ToString();
                lbMachineTimeZone.Tag = (ut.Language == "th" ? lbMachineTimeZone.AccessibleDescription.ToString() : lbMachineTimeZone.AccessibleName.ToString());
                lbMachineTimeZone.Text = lbMachineTimeZone.Tag.ToString() + " " + gvMachine["machineno", e.RowIndex].Value.ToString();
                this.Tag = gvMachine["machineno", e.RowIndex].Value.ToString();
                machineNo = this.Tag.ToString();
            }
        }

        /// <summary>
        /// Validates the twelve time boxes, then writes the zone's slots to the TimeZone table
        /// (insert or update). It then tries to send the zone to the machine unless that machine's
        /// handle is in use, and reports the result before leaving edit mode.
        /// </summary>
        private void btnSaveTimeZone_Click(object sender, EventArgs e)
        {
            // Shared message for every format failure. The first failing box gets focus and the
            // method returns.
            string msg = ut.Language == "th" ? "กรุณาป้อนเวลาให้อยู่ในรูป hh:mm เช่น 07:05 หรือ 18:00" : "Please input time in format hh:mm as 07:05 or 18:00";
            string startTime1 = txtTime1.Text.Trim();
            string endTime1 = txtTime2.Text.Trim();
            string startTime2 = txtTime3.Text.Trim();
            string endTime2 = txtTime4.Text.Trim();
            string startTime3 = txtTime5.Text.Trim();
            string endTime3 = txtTime6.Text.Trim();
            string startTime4 = txtTime7.Text.Trim();
            string endTime4 = txtTime8.Text.Trim();
            string startTime5 = txtTime9.Text.Trim();
            string endTime5 = txtTime10.Text.Trim();
            string startTime6 = txtTime11.Text.Trim();
            string endTime6 = txtTime12.Text.Trim();
            int dnflg = 0;
            string msg2 = "";
            // Only the length of each trimmed text is tested: "07:05" passes, while a box whose
            // trimmed text is not five characters long stops the save. The hour and minute digits
            // are not range-checked here.
            if (startTime1.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime1.Focus();
                return;
            }
            if (endTime1.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime2.Focus();
                return;
            }
            if (startTime2.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime3.Focus();
                return;
            }
            if (endTime2.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime4.Focus();
                return;
            }
            if (startTime3.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime5.Focus();
                return;
            }
            if (endTime3.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime6.Focus();
                return;
            }
            if (startTime4.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime7.Focus();
                return;
            }
            if (endTime4.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime8.Focus();
                return;
            }
            if (startTime5.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime9.Focus();
                return;
            }
            if (endTime5.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime10.Focus();
                return;
            }
            if (startTime6.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime11.Focus();
                return;
            }
            if (endTime6.Length != 5)
            {
                ut.showMsg2(msg);
                txtTime12.Focus();
                return;
            }
            // A zone must be selected through a zone button first, because its number is taken
            // from this Tag.
            if (btnSaveTimeZone.Tag == null)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกชุดเวลาที่ปุ่มด้านซ้าย..." : "Please select time zone at left hand side button");
                return;
            }
            // Machine number set by gvMachine_RowEnter, and zone number set by getTimeRange.
            string machineno = this.Tag.ToString();
            string xid = btnSaveTimeZone.Tag.ToString();
            // Chooses between insert and update by probing for an existing row. An empty result
            // from haveData is treated as "no row yet".
            sql = "select starttime1 from timezone where machineno=" + machineno + " and timezoneno=N'" + xid + "'";
            if (ut.haveData(sql).Length == 0)
            {
                sql = "insert into timezone (timezoneno,machineno,starttime1,endtime1,starttime2,endtime2,starttime3,endtime3,";
                sql = sql + "starttime4,endtime4,starttime5,endtime5,starttime6,endtime6) values (";
                sql = sql + "N'" + xid + "'," + machineno + ",";
                // Times are stored as the "hh:mm" strings typed in the boxes, each inside N'...'.
                sql = sql + "N'" + startTime1 + "',N'" + endTime1 + "',N'" + startTime2 + "',N'" + endTime2 + "',N'" + startTime3 + "',N'" + endTime3 + "',";
                sql = sql + "N'" + startTime4 + "',N'" + endTime4 + "',N'" + startTime5 + "',N'" + endTime5 + "',N'" + startTime6 + "',N'" + endTime6 + "'";
                sql = sql + ")";
            }
            else
            {
                sql = "update timezone set ";
                sql = sql + "starttime1 =N'" + startTime1 + "',endtime1=N'" + endTime1 + "',";
                sql = sql + "starttime2 =N'" + startTime2 + "',endtime2=N'" + endTime2 + "',";
                sql = sql + "starttime3 =N'" + startTime3 + "',endtime3=N'" + endTime3 + "',";
                sql = sql + "starttime4 =N'" + startTime4 + "',endtime4=N'" + endTime4 + "',";
                sql = sql + "starttime5 =N'" + startTime5 + "',endtime5=N'" + endTime5 + "',";
                sql = sql + "starttime6 =N'" + startTime6 + "',endtime6=N'" + endTime6 + "'";
                sql = sql + " where machineno=" + machineno + " and timezoneno=N'" + xid + "'";
            }
            // The database is written before any contact with the device, so the stored zone stays
            // even if the device step fails; the final message then says so.
            ut.Execute(sql, 0);
            // autoDnFlg is held false while this form talks to the device and is restored from
            // bldnflg after both branches.
            bool bldnflg = ut.autoDnFlg;
            ut.autoDnFlg = false;
            // When ut.machineHandle equals this machine's number, the device is not contacted at
            // all. dnflg stays 0, so the "saved but not sent" message follows this one.
            if (ut.machineHandle == Convert.ToInt32(machineno))
            {
                msg = ut.Language == "th" ? "เครื่องที่ " + machineno + " มีผู้อื่นติดต่ออยู่ ไม่สามารถส่งข้อมูลไปที่เครื่อง..."
                    : "Machine# " + machineno + " is used by other so cannot send data to it...";
                ut.showMsg2(msg);
            }
            else
            {
                // Connection details for the machine. Port and password are converted to int for
                // the connect call.
                sql = "select ip,port,password from machine where machineno=" + machineno;
                DataTable dtMachine = ut.getTable(sql, 3000, false);
                string xip = dtMachine.Rows[0]["ip"].ToString();
                string xport = dtMachine.Rows[0]["port"].ToString();
                string xpass = dtMachine.Rows[0]["password"].ToString();

                int xEnrollNumber = 0;
                int xIpPort = 1261;
                // The fixed values 5000 and 1261 and an enroll number of 0 are passed with the
                // machine's own settings. A returned value above 0 is used as the connection
                // handle for every later call, up to FK_DisConnect.
                int iConnect = FKAttendDLL.FK_ConnectNet(Convert.ToInt32(machineno), xip, Convert.ToInt32(xport), 5000, xEnrollNumber, Convert.ToInt32(xpass), xIpPort);
                if (iConnect > 0)
                {
                    // Buffer that receives the serialized TIME_ZONE structure.
                    byte[] RoomData = new byte[32];

                    TIME_ZONE aTimeZone = new TIME_ZONE();
                    aTimeZone.Init();
                    string[] StartHour = new string[6];
                    string[] StartMinute = new string[6];
                    string[] EndHour = new string[6];
                    string[] EndMinute = new string[6];

                    // Each "hh:mm" string is split by position: characters 0 and 1 are the hour,
                    // and characters 3 and 4 the minute. "18:30" gives "18" and "30". This relies
                    // on the five-character check above.
                    StartHour[0] = startTime1.Substring(0, 2);
                    StartMinute[0] = startTime1.Substring(3, 2);
                    EndHour[0] = endTime1.Substring(0, 2);
                    EndMinute[0] = endTime1.Substring(3, 2);
                    StartHour[1] = startTime2.Substring(0, 2);
                    StartMinute[1] = startTime2.Substring(3, 2);
                    EndHour[1] = endTime2.Substring(0, 2);
                    EndMinute[1] = endTime2.Substring(3, 2);
                    StartHour[2] = startTime3.Substring(0, 2);
                    StartMinute[2] = startTime3.Substring(3, 2);
                    EndHour[2] = endTime3.Substring(0, 2);
                    EndMinute[2] = endTime3.Substring(3, 2);
                    StartHour[3] = startTime4.Substring(0, 2);
                    StartMinute[3] = startTime4.Substring(3, 2);
                    EndHour[3] = endTime4.Substring(0, 2);
                    EndMinute[3] = endTime4.Substring(3, 2);
                    StartHour[4] = startTime5.Substring(0, 2);
                    StartMinute[4] = startTime5.Substring(3, 2);
                    EndHour[4] = endTime5.Substring(0, 2);
                    EndMinute[4] = endTime5.Substring(3, 2);
                    StartHour[5] = startTime6.Substring(0, 2);
                    StartMinute[5] = startTime6.Substring(3, 2);
                    EndHour[5] = endTime6.Substring(0, 2);
                    EndMinute[5] = endTime6.Substring(3, 2);
                    // Fills the structure with the zone number and all six slots.
                    GetTimeZoneValue(ref aTimeZone, Convert.ToInt32(xid), StartHour, StartMinute, EndHour, EndMinute);
                    FKAttendDLL.ConvertStructureToByteArray(aTimeZone, RoomData);
                    // Only a result of 1 counts as success. Success clears the zone selection and
                    // resets the caption, so another zone must be picked before the next edit.
                    if (FKAttendDLL.FK_HS_SetTimeZone(iConnect, RoomData) == 1)
                    {
                        dnflg = 1;
                        btnSaveTimeZone.Tag = null;
                        lbTimeRangeLevel.Text = ut.Language == "th" ? lbTimeRangeLevel.AccessibleDescription.ToString() : lbTimeRangeLevel.AccessibleName.ToString();
                    }
                    // The connection is closed whether or not the send succeeded.
                    FKAttendDLL.FK_DisConnect(iConnect);
                }
                else
                {
                    // This becomes the first line of the final message when the connection fails.
                    msg2 = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องบันทึกเวลา " + machineno + "\n" : "Cannot connect to machine# " + machineno + "\n";
                }
            }
            ut.autoDnFlg = bldnflg;
            pnSave.Visible = false;
            btnEdit.Visible = true;
            btnExit.Visible = true;
            btnZeroTime.Visible = false;

            // Success replaces msg2 entirely. Otherwise the "saved but not sent" text is appended;
            // a failed connect to machine 3, for example, yields "Cannot connect to machine# 3"
            // followed by that text on a new line.
            if (dnflg == 1)
            {
                msg2 = ut.Language == "th" ? "บันทึกข้อมูลการจัดการประตูเข้าฐานข้อมูล และ ส่งค่าไปที่เครื่องบันทึกเวลาเรียบร้อยแล้ว..."
                    : "Finish save time zone to database also send setting to time attendance machine...";
            }
            else
            {
                msg2 = msg2 + (ut.Language == "th" ? "บันทึกข้อมูลการจัดการประตูเข้าฐานข้อมูล แต่ไม่สามารถส่งค่าไปที่เครื่องบันทึกเวลา" 
                    : "Save time zone to database but cannot send it to time attendance machine");
            }

            // The highlighted zone button goes back to its normal colours.
            btnTimeZone.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnTimeZone.ForeColor = System.Drawing.Color.Black;
            btnTimeZone.UseVisualStyleBackColor = true;

            ut.showMsg2(msg2);

            // The boxes are reset to defaults and addedit is cleared, which ends edit mode.
            clearTimeZone();
            txtTime1.Focus();
            addedit = "";
        }

        /// <summary>
        /// Copies the zone number and the six slot strings into the device structure. Array index i
        /// holds slot i + 1, and each text value is turned into an int by FKAttendDLL.GetInt and
        /// then cast to byte, so "07" becomes 7.
        /// </summary>
        private void GetTimeZoneValue(ref TIME_ZONE aTimeZone, int timezoneno, string[] StartHour, string[] StartMinute, string[] EndHour, string[] EndMinute)
        {
            aTimeZone.TimeZoneId = timezoneno;
            for (int i = 0; i < 6; i++)
            {
                aTimeZone.TimeSlots[i].StartHour = (byte)FKAttendDLL.GetInt(StartHour[i]);
                aTimeZone.TimeSlots[i].StartMinute = (byte)FKAttendDLL.GetInt(StartMinute[i]);
                aTimeZone.TimeSlots[i].EndHour = (byte)FKAttendDLL.GetInt(EndHour[i]);
                aTimeZone.TimeSlots[i].EndMinute = (byte)FKAttendDLL.GetInt(EndMinute[i]);
            }
        }

        /// <summary>
        /// Requires a zone for every weekday. It then, for each selected employee row, upserts the
        /// StudentTimeZone row for machineNo and sends the same seven zones to the machine as that
        /// user's week pass time. Failures are collected into one list.
        /// </summary>
        private void btnSaveTimeZoneEmp_Click(object sender, EventArgs e)
        {
            string msg = ut.Language == "th" ? "กรุณาเลือกชุดเวลา..." : "Please select a Time Zone...";
            // Each of the seven combos must have a selection. The first empty one gets focus and
            // the method returns.
            if (cbbSundayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbSundayTz.Focus();
                return;
            }
            if (cbbMondayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbMondayTz.Focus();
                return;
            }
            if (cbbTuedayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbTuedayTz.Focus();
                return;
            }
            if (cbbWensdayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbWensdayTz.Focus();
                return;
            }
            if (cbbThurdayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbThurdayTz.Focus();
                return;
            }
            if (cbbFridayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbFridayTz.Focus();
                return;
            }
            if (cbbSaturdayTz.SelectedIndex == -1)
            {
                ut.showMsg2(msg);
                cbbSaturdayTz.Focus();
                return;
            }
            int dnflg = 0;
            string msg2 = "";
            // Item index plus one is the zone number; for example, "TZ-12" sits at index 11 and is
            // stored as "12".
            string xSundayTz = (cbbSundayTz.SelectedIndex + 1).ToString();
            string xMondayTz = (cbbMondayTz.SelectedIndex + 1).ToString();
            string xTuesdayTz = (cbbTuedayTz.SelectedIndex + 1).ToString();
            string xWenesdayTz = (cbbWensdayTz.SelectedIndex + 1).ToString();
            string xThursdayTz = (cbbThurdayTz.SelectedIndex + 1).ToString();
            string xFridayTz = (cbbFridayTz.SelectedIndex + 1).ToString();
            string xSaturdayTz = (cbbSaturdayTz.SelectedIndex + 1).ToString();
            bool bldnflg = ut.autoDnFlg;
            ut.autoDnFlg = false;

            // Same busy-machine check as the time-zone save. In that case nothing is written to
            // the database for any employee.
            if (ut.machineHandle == Convert.ToInt32(machineNo))
            {
                msg = ut.Language == "th" ? "เครื่องที่ " + machineNo + " มีผู้อื่นติดต่ออยู่ ไม่สามารถส่งข้อมูลไปที่เครื่อง..."
                    : "Machine# " + machineNo + " is used by other so cannot send data to it...";
                ut.showMsg2(msg);
            }
            else
            {
                // lbNote doubles as a progress line while the selected rows are processed.
                lbNote.Visible = true;
                int iUser = 0;
                int xdnflg = 0;
                string xname = "";
                StringBuilder sberr = new StringBuilder();
                sql = "select ip,port,password from machine where machineno=" + machineNo;
                DataTable dtMachine = ut.getTable(sql, 3000, false);
                string xip = dtMachine.Rows[0]["ip"].ToString();
                string xport = dtMachine.Rows[0]["port"].ToString();
                string xpass = dtMachine.Rows[0]["password"].ToString();
                int xEnrollNumber = 0;
                int xIpPort = 1261;
                // Connection is opened once and shared by every selected row.
                int iConnect = FKAttendDLL.FK_ConnectNet(Convert.ToInt32(machineNo), xip, Convert.ToInt32(xport), 5000, xEnrollNumber, Convert.ToInt32(xpass), xIpPort);
                if (iConnect > 0)
                {
                    // Every selected row gets the same seven zones. With no selected rows nothing
                    // is written and dnflg stays 0, so the "saved but not sent" message appears.
                    foreach (DataGridViewRow row in gvEmp.SelectedRows)
                    {
                        // enrollNumber is set here because GetUserWeekPassTimeValue reads the
                        // field rather than a parameter.
                        enrollNumber = row.Cells["enrollnumber"].Value.ToString();
                        xname = row.Cells["studentname"].Value.ToString();
                        lbNote.Text = (ut.Language == "th" ? "กำลังบันทึกชุดเวลาของผู้ใช้เลที่# " : "Set time zone for enroll# ") + enrollNumber;
                        // Lets the progress label repaint between rows.
                        Application.DoEvents();
                        sql = "select top 1 suntimezoneno from studenttimezone where machineno=" + machineNo + " and enrollnumber=" + enrollNumber;
                        // Upsert keyed on (machineNo, enrollnumber): an empty probe result means
                        // insert, otherwise update.
                        if (ut.haveData(sql).Length == 0)
                        {
                            sql = "insert into studenttimezone (enrollnumber,machineno,suntimezoneno,montimezoneno,tuetimezoneno,wedtimezoneno,thutimezoneno,fritimezoneno,sattimezoneno) values (";
                            sql = sql + enrollNumber + "," + machineNo + ",N'" + xSundayTz + "',N'" + xMondayTz + "',N'" + xTuesdayTz + "',N'" + xWenesdayTz + "',N'" + xThursdayTz + "',N'" + xFridayTz + "',N'" + xSaturdayTz + "'";
                            sql = sql + ")";
                        }
                        else
                        {
                            sql = "update studenttimezone set ";
                            sql = sql + "suntimezoneno=N'" + xSundayTz + "',montimezoneno=N'" + xMondayTz + "',tuetimezoneno=N'" + xTuesdayTz + "',wedtimezoneno=N'" + xWenesdayTz + "',thutimezoneno=N'" + xThursdayTz + "',fritimezoneno=N'" + xFridayTz + "',sattimezoneno=N'" + xSaturdayTz + "'";
                            sql = sql + " where enrollnumber=" + enrollNumber + " and machineno=" + machineNo;
                        }
                        ut.Execute(sql, 0);
                        // Buffer that receives the serialized USER_WEEK_PASS_TIME structure.
                        byte[] pWeekPassTime = new byte[16];
                        USER_WEEK_PASS_TIME aUserWeekPassTime = new USER_WEEK_PASS_TIME();
                        aUserWeekPassTime.Init();
                        GetUserWeekPassTimeValue(ref aUserWeekPassTime);
                        FKAttendDLL.ConvertStructureToByteArray(aUserWeekPassTime, pWeekPassTime);
                        iUser = FKAttendDLL.FK_HS_SetUserWeekPassTime(iConnect, pWeekPassTime);
                        // dnflg becomes 1 when at least one row succeeds, and xdnflg when at least
                        // one fails. A mixed batch shows the failure list and then the success
                        // message.
                        if (iUser == 1)
                        {
                            dnflg = 1;
                        }
                        else
                        {
                            xdnflg = 1;
                            // Each failure adds a line with the enroll number, the name and the
                            // device result text.
                            sberr.Append(enrollNumber + " " + xname + " " + FKAttendDLL.ReturnResultPrint(iUser) + "\n");
                        }
                    }
                    // The progress label is hidden and the connection is closed after the last
                    // row.
                    lbNote.Visible = false;
                    FKAttendDLL.FK_DisConnect(iConnect);
                    if (xdnflg == 1)
                    {
                        string xmsg = "";
                        xmsg = (ut.Language == "th" ? "รายการข้อมูลที่ไม่สามารถตั้งชุดเวลาไปที่เครื่องบันทึกเวลา เนื่องจากไม่มีข้อมูลดังกล่าในเครื่องบันทึกเวลา"
                                            : "List of employees that cannot set time zone to time attendance machine cause of no these data in the machine") + "\n" + sberr.ToString();
                        ut.showMsg2(xmsg);
                    }
                    sberr = null;
                }
                else
                {
                    msg2 = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องบันทึกเวลา " + machineNo + "\n" : "Cannot connect to machine# " + machineNo + "\n";
                }
            }
            if (dnflg == 1)
            {
                msg2 = ut.Language == "th" ? "บันทึกชุดเวลาของพนักงานเข้าฐานข้อมูล และ ส่งค่าไปที่เครื่องบันทึกเวลาเรียบร้อยแล้ว..."
                    : "Finish save Employee time zone to database also send setting to time attendance machine...";
            }
            else
            {
                msg2 = msg2 + (ut.Language == "th" ? "บันทึกชุดเวลาของพนักงานเข้าฐานข้อมูล แต่ไม่สามารถส่งค่าไปที่เครื่องบันทึกเวลา" 
                    : "Save Employee time zone to database but cannot send it to time attendance machine");
            }
            ut.autoDnFlg = bldnflg;

            pnSave2.Visible = false;
            btnEdit2.Visible = true;
            btnExit2.Visible = true;
            // Reloads the combos for enrollNumber, which is now the last row processed, and then
            // unlocks the grid and the read button that edit mode had hidden.
            getEmpTimeZone();
            gvEmp.Enabled = true;
            btnRead.Visible = true;
            ut.showMsg2(msg2);
            gvEmp.ClearSelection();
        }

        /// <summary>
        /// Fills the device structure from the field enrollNumber and the seven combos.
        /// WeekPassTime index 0 is Sunday and index 6 is Saturday, and each entry holds
        /// SelectedIndex + 1; index 4 (item "TZ-5"), for example, becomes 5.
        /// </summary>
        private void GetUserWeekPassTimeValue(ref USER_WEEK_PASS_TIME aUserWeekPassTime)
        {
            aUserWeekPassTime.UserId = FKAttendDLL.GetInt(enrollNumber);
            aUserWeekPassTime.WeekPassTime[0] = (byte)FKAttendDLL.GetInt((cbbSundayTz.SelectedIndex + 1).ToString());
            aUserWeekPassTime.WeekPassTime[1] = (byte)FKAttendDLL.GetInt((cbbMondayTz.SelectedIndex + 1).ToString());
            aUserWeekPassTime.WeekPassTime[2] = (byte)FKAttendDLL.GetInt((cbbTuedayTz.SelectedIndex + 1).ToString());
            aUserWeekPassTime.WeekPassTime[3] = (byte)FKAttendDLL.GetInt((cbbWensdayTz.SelectedIndex + 1).ToString());
            aUserWeekPassTime.WeekPassTime[4] = (byte)FKAttendDLL.GetInt((cbbThurdayTz.SelectedIndex + 1).ToString());
            aUserWeekPassTime.WeekPassTime[5] = (byte)FKAttendDLL.GetInt((cbbFridayTz.SelectedIndex + 1).ToString());
            aUserWeekPassTime.WeekPassTime[6] = (byte)FKAttendDLL.GetInt((cbbSaturdayTz.SelectedIndex + 1).ToString());
        }

        /// <summary>
        /// Enters machine time-zone edit mode. This requires at least one machine and a zone
        /// selected through a zone button, and it locks the machine grid so that the machine cannot
        /// change while editing.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gvMachine.Rows.Count <= 0)
            {
                ut.showMsg2(ut.Language == "th" ? "ยังไม่มีข้อมูลเครื่องบันทึกเวลาที่จะตั้งค่าการจัดการประตู" : "No any Time Attendance Machine for Time Zone Setting");
                return;
            }
            if (btnSaveTimeZone.Tag == null)
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกชุดเวลาที่ต้องการแก้ไข ที่ปุ่มด้านล่าง..." 
                    : "Please select a time zone that you want to setting at below button...");
                return;
            }
            addedit = "edit";
            lbTimeRangeLevel.Tag = (ut.Language == "th" ? lbTimeRangeLevel.AccessibleDescription.ToString() : lbTimeRangeLevel.AccessibleName.ToString());
            // Here the caption shows the bare zone number from the Tag, for example "( 5 )".
            lbTimeRangeLevel.Text = lbTimeRangeLevel.Tag.ToString() + " ( " + btnSaveTimeZone.Tag.ToString() + " )";
            lbMachineTimeZone.Tag = (ut.Language == "th" ? lbMachineTimeZone.AccessibleDescription.ToString() : lbMachineTimeZone.AccessibleName.ToString());
            // Rebuilds the machine caption from the row index kept in gvMachine.Tag by
            // gvMachine_RowEnter.
            lbMachineTimeZone.Text = lbMachineTimeZone.Tag.ToString() + " " + gvMachine["machineno", Convert.ToInt32(gvMachine.Tag.ToString())].Value.ToString();
            gvMachine.Enabled = false;
            pnSave.Visible = true;
            btnEdit.Visible = false;
            btnExit.Visible = false;
            btnZeroTime.Visible = true;
            txtTime1.Focus();
        }

        /// <summary>
        /// Enters employee edit mode. It reloads the current employee's zones, shows the save panel
        /// and disables the grid, so the selected rows stay fixed until save or cancel.
        /// </summary>
        private void btnEdit2_Click(object sender, EventArgs e)
        {
            if (gvEmp.Rows.Count <= 0)
            {
                ut.showMsg2(ut.Language == "th" ? "ยังไม่มีข้อมูลพนักงานที่จะตั้งค่าการจัดการประตู" : "No any Employee for Time Zone Setting");
                return;
            }
            getEmpTimeZone();
            btnRead.Visible = false;
            lbNote.Visible = false;
            pnSave2.Visible = true;
            btnExit2.Visible = false;
            btnEdit2.Visible = false;
            gvEmp.Enabled = false;
        }

        /// <summary>
        /// Shows the stored weekday zones of enrollNumber on machineNo in the combos and resets the
        /// read-only range boxes. When no row exists, the combos keep whatever text they already
        /// had.
        /// </summary>
        private void getEmpTimeZone()
        {
            clearTimeZone(1);
            sql = "select * ";
            sql = sql + " from StudentTimeZone where enrollnumber=" + enrollNumber + " and machineno=" + machineNo;
            DataTable dtEmpTz = ut.getTable(sql, 3000,
                false);
            // The prefix follows the current language so that the built text matches an item
            // string; setting Text to an item's string selects that item.
            string emtz = ut.Language == "th" ? "ชุด-" : "TZ-";
            if (dtEmpTz != null && dtEmpTz.Rows.Count > 0)
            {
                cbbSundayTz.Text = emtz + dtEmpTz.Rows[0]["suntimezoneno"].ToString();
                cbbMondayTz.Text = emtz + dtEmpTz.Rows[0]["montimezoneno"].ToString();
                cbbTuedayTz.Text = emtz + dtEmpTz.Rows[0]["tuetimezoneno"].ToString();
                cbbWensdayTz.Text = emtz + dtEmpTz.Rows[0]["wedtimezoneno"].ToString();
                cbbThurdayTz.Text = emtz + dtEmpTz.Rows[0]["thutimezoneno"].ToString();
                cbbFridayTz.Text = emtz + dtEmpTz.Rows[0]["fritimezoneno"].ToString();
                cbbSaturdayTz.Text = emtz + dtEmpTz.Rows[0]["sattimezoneno"].ToString();
                cbbSundayTz.Focus();
            }
        }

        /// <summary>
        /// BeginInvoke defers the select-all until focus handling has finished. The text after the
        /// first seven characters ("txtTime") is the box number; "txtTime10", for example, gives
        /// "10", which btnZeroTime_Click uses as its starting box.
        /// </summary>
        private void txtTime11_Enter(object sender, EventArgs e)
        {
            BeginInvoke((Action)(() => ut.SetMaskedTextBoxSelectAll((MaskedTextBox)sender)));
            btnZeroTime.Tag = ((MaskedTextBox)sender).Name.ToString().Substring(7);
        }

        /// <summary>
        /// With 0 (the default) it resets the editable machine boxes; with any other value it
        /// resets the read-only employee boxes. Each slot becomes 00:00 to 23:59.
        /// </summary>
        private void clearTimeZone(int xwhere = 0)
        {
            if (xwhere == 0)
            {
                txtTime1.Text = "00:00";
                txtTime2.Text = "23:59";
                txtTime3.Text = "00:00";
                txtTime4.Text = "23:59";
                txtTime5.Text = "00:00";
                txtTime6.Text = "23:59";
                txtTime7.Text = "00:00";
                txtTime8.Text = "23:59";
                txtTime9.Text = "00:00";
                txtTime10.Text = "23:59";
                txtTime11.Text = "00:00";
                txtTime12.Text = "23:59";
            }
            else
            {
                txtTimeEmp1.Text = "00:00";
                txtTimeEmp2.Text = "23:59";
                txtTimeEmp3.Text = "00:00";
                txtTimeEmp4.Text = "23:59";
                txtTimeEmp5.Text = "00:00";
                txtTimeEmp6.Text = "23:59";
                txtTimeEmp7.Text = "00:00";
                txtTimeEmp8.Text = "23:59";
                txtTimeEmp9.Text = "00:00";
                txtTimeEmp10.Text = "23:59";
                txtTimeEmp11.Text = "00:00";
                txtTimeEmp12.Text = "23:59";
            }
        }

        /// <summary>
        /// Leaves machine edit mode without saving. It re-enables the grid, clears the zone
        /// selection and its highlight, and restores the default boxes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnZeroTime.Visible = false;
            pnSave.Visible = false;
            btnEdit.Visible = true;
            btnExit.Visible = true;
            gvMachine.Enabled = true;
            gvMachine.Focus();
            btnSaveTimeZone.Tag = null;
            btnTimeZone.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnTimeZone.ForeColor = System.Drawing.Color.Black;
            btnTimeZone.UseVisualStyleBackColor = true;
            lbTimeRangeLevel.Text = ut.Language == "th" ? lbTimeRangeLevel.AccessibleDescription.ToString() : lbTimeRangeLevel.AccessibleName.ToString();
            clearTimeZone();
            addedit = "";
        }

        /// <summary>
        /// Leaves employee edit mode and reloads the stored zones, which discards combo changes
        /// that were not saved.
        /// </summary>
        private void btnCancel2_Click(object sender, EventArgs e)
        {
            btnRead.Visible = true;
            pnSave2.Visible = false;
            btnEdit2.Visible = true;
            btnExit2.Visible = true;
            gvEmp.Enabled = true;
            getEmpTimeZone();
        }

        /// <summary>
        /// A mouse click also selects the whole mask, so typing overwrites the time.
        /// </summary>
        private void txtTime11_MouseClick(object sender, MouseEventArgs e)
        {
            BeginInvoke((Action)(() => ut.SetMaskedTextBoxSelectAll((MaskedTextBox)sender)));
            ((MaskedTextBox)sender).Focus();
        }

        /// <summary>
        /// Blanks the text of all seven day combos before another employee's zones are loaded.
        /// </summary>
        private void clearEmpTimeZone()
        {
            cbbSundayTz.Text = "";
            cbbMondayTz.Text = "";
            cbbTuedayTz.Text = "";
            cbbWensdayTz.Text = "";
            cbbThurdayTz.Text = "";
            cbbFridayTz.Text = "";
            cbbSaturdayTz.Text = "";
        }

        /// <summary>
        /// Runs when an employee row is entered. It clears the combos and range boxes, sets
        /// enrollNumber from the row and loads that employee's stored zones for machineNo.
        /// </summary>
        private void gvEmp_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            clearEmpTimeZone();
            clearTimeZone(1);
            lbEmpTimeRangeLevel.Text = ut.Language == "th" ? lbEmpTimeRangeLevel.AccessibleDescription.ToString() : lbEmpTimeRangeLevel.AccessibleName.ToString();
            // Caption without a name, used while the grid has no rows; it is replaced below once a
            // row is available.
            lbEmpTomeZone.Text = (ut.Language == "th" ? lbEmpTomeZone.AccessibleDescription.ToString() : lbEmpTomeZone.AccessibleName.ToString())
                + (ut.Language == "th" ? " สำหรับเครื่องบันทึกเวลาเครื่องที่ " : " of Time Attendance Machine# ") + machineNo;
            lbNote.Visible = false;
            if (gvEmp.DataSource != null && gvEmp.Rows.Count > 0)
            {
                lbEmpTomeZone.Text = (ut.Language == "th" ? lbEmpTomeZone.AccessibleDescription.ToString() : lbEmpTomeZone.AccessibleName.ToString())
                    + " [ " + gvEmp["studentname", e.RowIndex].Value.ToString() + " ]"
                    + (ut.Language == "th" ? " สำหรับเครื่องบันทึกเวลาเครื่องที่ " : " of Time Attendance Machine# ") + machineNo;

                sql = "select * ";
                sql = sql + " from StudentTimeZone where enrollnumber=" + gvEmp["enrollnumber", e.RowIndex].Value.ToString()
                    + " and machineno=" + machineNo;
                // enrollNumber is updated here so that edit, save and read act on this row.
                enrollNumber = gvEmp["enrollnumber", e.RowIndex].Value.ToString();
                DataTable dtEmpTz = ut.getTable(sql, 3000,
                    false);
                string emtz = ut.Language == "th" ? "ชุด-" : "TZ-";
                if (dtEmpTz != null && dtEmpTz.Rows.Count > 0)
                {
                    cbbSundayTz.Text = emtz + dtEmpTz.Rows[0]["suntimezoneno"].ToString();
                    cbbMondayTz.Text = emtz + dtEmpTz.Rows[0]["montimezoneno"].ToString();
                    cbbTuedayTz.Text = emtz + dtEmpTz.Rows[0]["tuetimezoneno"].ToString();
                    cbbWensdayTz.Text = emtz + dtEmpTz.Rows[0]["wedtimezoneno"].ToString();
                    cbbThurdayTz.Text = emtz + dtEmpTz.Rows[0]["thutimezoneno"].ToString();
                    cbbFridayTz.Text = emtz + dtEmpTz.Rows[0]["fritimezoneno"].ToString();
                    cbbSaturdayTz.Text = emtz + dtEmpTz.Rows[0]["sattimezoneno"].ToString();
                    // Focusing Saturday and then Sunday makes cbbSundayTz raise a fresh Enter even
                    // if it already had focus; that handler loads Sunday's ranges into the
                    // read-only boxes.
                    cbbSaturdayTz.Focus();
                    cbbSundayTz.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the items of all seven combos in the current language just before a list opens,
        /// then restores each saved SelectedIndex. Because every combo receives the same 255 items
        /// in the same order, each index points at the same zone as before, and -1 stays
        /// unselected.
        /// </summary>
        private void cbbSundayTz_DropDown(object sender, EventArgs e)
        {
            string value = "";
            int sundayTz = cbbSundayTz.SelectedIndex;
            int mondayTz = cbbMondayTz.SelectedIndex;
            int tuedayTz = cbbTuedayTz.SelectedIndex;
            int wensdayTz = cbbWensdayTz.SelectedIndex;
            int thurdayTz = cbbThurdayTz.SelectedIndex;
            int fridayTz = cbbFridayTz.SelectedIndex;
            int saturdayTz = cbbSaturdayTz.SelectedIndex;
            cbbSundayTz.Items.Clear();
            cbbMondayTz.Items.Clear();
            cbbTuedayTz.Items.Clear();
            cbbWensdayTz.Items.Clear();
            cbbThurdayTz.Items.Clear();
            cbbFridayTz.Items.Clear();
            cbbSaturdayTz.Items.Clear();
            for (int i = 1; i <= 255; i++)
            {
                value = (ut.Language == "th" ? "ชุด-" : "TZ-") + i.ToString();
                cbbSundayTz.Items.Add(value);
                cbbMondayTz.Items.Add(value);
                cbbTuedayTz.Items.Add(value);
                cbbWensdayTz.Items.Add(value);
                cbbThurdayTz.Items.Add(value);
                cbbFridayTz.Items.Add(value);
                cbbSaturdayTz.Items.Add(value);
            }
            cbbSundayTz.SelectedIndex = sundayTz;
            cbbMondayTz.SelectedIndex = mondayTz;
            cbbTuedayTz.SelectedIndex = tuedayTz;
            cbbWensdayTz.SelectedIndex = wensdayTz;
            cbbThurdayTz.SelectedIndex = thurdayTz;
            cbbFridayTz.SelectedIndex = fridayTz;
            cbbSaturdayTz.SelectedIndex = saturdayTz;
        }

        /// <summary>
        /// Shared by all seven combos. It shows, in the read-only employee boxes, the slots of the
        /// zone at the sender's SelectedIndex + 1 on machineNo, so index 4 loads zone "5". With no
        /// stored row the defaults stay.
        /// </summary>
        private void cbbSaturdayTz_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearTimeZone(1);
            sql = "select";
            sql = sql + " starttime1,endtime1,";
            sql = sql + " starttime2,endtime2,";
            sql = sql + " starttime3,endtime3,";
            sql = sql + " starttime4,endtime4,";
            sql = sql + " starttime5,endtime5,";
            sql = sql + " starttime6,endtime6";
            sql = sql + " from timezone";
            sql = sql + " where timezoneno=N'" + (((ComboBox)sender).SelectedIndex + 1).ToString() + "'";
            sql = sql + " and machineno=" + machineNo;
            DataTable dtTimeZone = ut.getTable(sql, 3000,
                false);
            if (dtTimeZone != null && dtTimeZone.Rows.Count > 0)
            {
                txtTimeEmp1.Text = dtTimeZone.Rows[0]["starttime1"].ToString();
                txtTimeEmp2.Text = dtTimeZone.Rows[0]["endtime1"].ToString();

                txtTimeEmp3.Text = dtTimeZone.Rows[0]["starttime2"].ToString();
                txtTimeEmp4.Text = dtTimeZone.Rows[0]["endtime2"].ToString();

                txtTimeEmp5.Text = dtTimeZone.Rows[0]["starttime3"].ToString();
                txtTimeEmp6.Text = dtTimeZone.Rows[0]["endtime3"].ToString();

                txtTimeEmp7.Text = dtTimeZone.Rows[0]["starttime4"].ToString();
                txtTimeEmp8.Text = dtTimeZone.Rows[0]["endtime4"].ToString();

                txtTimeEmp9.Text = dtTimeZone.Rows[0]["starttime5"].ToString();
                txtTimeEmp10.Text = dtTimeZone.Rows[0]["endtime5"].ToString();

                txtTimeEmp11.Text = dtTimeZone.Rows[0]["starttime6"].ToString();
                txtTimeEmp12.Text = dtTimeZone.Rows[0]["endtime6"].ToString();

                dtTimeZone.Dispose();

            }
            dtTimeZone = null;
            lbEmpTimeRangeLevel.Text = (ut.Language == "th" ? lbEmpTimeRangeLevel.AccessibleDescription.ToString() : lbEmpTimeRangeLevel.AccessibleName.ToString())
                    + " [ " + (ut.Language == "th" ? "ชุด-" : "TZ-") + (((ComboBox)sender).SelectedIndex + 1).ToString() + " ]";
        }

        /// <summary>
        /// F12 sets the focused box to 00:00 and moves on with a Tab.
        /// </summary>
        private void txtTime1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                ((MaskedTextBox)sender).Text = "00:00";
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Only in edit mode: it sets every box from the last entered box number up to 12 to 00:00.
        /// With focus last in txtTime7, boxes 7 to 12, which are slots 4 to 6, become 00:00.
        /// Without a recorded box it starts at 1.
        /// </summary>
        private void btnZeroTime_Click(object sender, EventArgs e)
        {
            if (addedit.Length > 0)
            {
                string mtname = "";
                int xtid = 1;
                if (btnZeroTime.Tag != null)
                {
                    xtid = Convert.ToInt32(btnZeroTime.Tag.ToString());
                }
                for (int i = xtid; i <= 12; i++)
                {
                    // The search in splitContainer3.Panel2 is recursive, because the boxes sit
                    // inside panel2. A name that is not found is skipped by the empty catch.
                    mtname = "txtTime" + i.ToString();
                    try
                    {
                        ((MaskedTextBox)splitContainer3.Panel2.Controls.Find(mtname, true).FirstOrDefault()).Text = "00:00";
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Also wired to pnDay.Enter, which is why the sender is checked. It reads the zone number
        /// after the first '-' in the combo text ("TZ-12" gives "12"), loads that zone's slots for
        /// machineNo into the read-only boxes and updates the caption.
        /// </summary>
        private void cbbSundayTz_Enter(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                string sid = ((ComboBox)sender).Text;
                sid = sid.Substring(sid.IndexOf("-") + 1).Replace("'", "''");
                clearTimeZone(1);
                sql = "select";
                sql = sql + " starttime1,endtime1,";
                sql = sql + " starttime2,endtime2,";
                sql = sql + " starttime3,endtime3,";
                sql = sql + " starttime4,endtime4,";
                sql = sql + " starttime5,endtime5,";
                sql = sql + " starttime6,endtime6";
                sql = sql + " from timezone";
                sql = sql + " where timezoneno=N'" + sid + "'";
                sql = sql + " and machineno=" + machineNo;
                DataTable dtTimeZone = ut.getTable(sql, 3000,
                    false);
                if (dtTimeZone != null && dtTimeZone.Rows.Count > 0)
                {
                    txtTimeEmp1.Text = dtTimeZone.Rows[0]["starttime1"].ToString();
                    txtTimeEmp2.Text = dtTimeZone.Rows[0]["endtime1"].ToString();

                    txtTimeEmp3.Text = dtTimeZone.Rows[0]["starttime2"].ToString();
                    txtTimeEmp4.Text = dtTimeZone.Rows[0]["endtime2"].ToString();

                    txtTimeEmp5.Text = dtTimeZone.Rows[0]["starttime3"].ToString();
                    txtTimeEmp6.Text = dtTimeZone.Rows[0]["endtime3"].ToString();

                    txtTimeEmp7.Text = dtTimeZone.Rows[0]["starttime4"].ToString();
                    txtTimeEmp8.Text = dtTimeZone.Rows[0]["endtime4"].ToString();

                    txtTimeEmp9.Text = dtTimeZone.Rows[0]["starttime5"].ToString();
                    txtTimeEmp10.Text = dtTimeZone.Rows[0]["endtime5"].ToString();

                    txtTimeEmp11.Text = dtTimeZone.Rows[0]["starttime6"].ToString();
                    txtTimeEmp12.Text = dtTimeZone.Rows[0]["endtime6"].ToString();

                    dtTimeZone.Dispose();

                }
                dtTimeZone = null;
                // The caption uses SelectedIndex + 1, while the query above uses the number parsed
                // from the text.
                lbEmpTimeRangeLevel.Text = (ut.Language == "th" ? lbEmpTimeRangeLevel.AccessibleDescription.ToString() : lbEmpTimeRangeLevel.AccessibleName.ToString())
                    + " [ " + (ut.Language == "th" ? "ชุด-" : "TZ-") + (((ComboBox)sender).SelectedIndex + 1).ToString() + " ]";
            }
        }

        /// <summary>
        /// Same lookup as cbbSundayTz_Enter, but triggered by a mouse click. The combo takes focus
        /// only when its list is not open.
        /// </summary>
        private void cbbSundayTz_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is ComboBox)
            {
                string sid = ((ComboBox)sender).Text;
                sid = sid.Substring(sid.IndexOf("-") + 1).Replace("'", "''");
                clearTimeZone(1);
                sql = "select";
                sql = sql + " starttime1,endtime1,";
                sql = sql + " starttime2,endtime2,";
                sql = sql + " starttime3,endtime3,";
                sql = sql + " starttime4,endtime4,";
                sql = sql + " starttime5,endtime5,";
                sql = sql + " starttime6,endtime6";
                sql = sql + " from timezone";
                sql = sql + " where timezoneno=N'" + sid + "'";
                sql = sql + " and machineno=" + machineNo;
                DataTable dtTimeZone = ut.getTable(sql, 3000,
                    false);
                if (dtTimeZone != null && dtTimeZone.Rows.Count > 0)
                {
                    txtTimeEmp1.Text = dtTimeZone.Rows[0]["starttime1"].ToString();
                    txtTimeEmp2.Text = dtTimeZone.Rows[0]["endtime1"].ToString();

                    txtTimeEmp3.Text = dtTimeZone.Rows[0]["starttime2"].ToString();
                    txtTimeEmp4.Text = dtTimeZone.Rows[0]["endtime2"].ToString();

                    txtTimeEmp5.Text = dtTimeZone.Rows[0]["starttime3"].ToString();
                    txtTimeEmp6.Text = dtTimeZone.Rows[0]["endtime3"].ToString();

                    txtTimeEmp7.Text = dtTimeZone.Rows[0]["starttime4"].ToString();
                    txtTimeEmp8.Text = dtTimeZone.Rows[0]["endtime4"].ToString();

                    txtTimeEmp9.Text = dtTimeZone.Rows[0]["starttime5"].ToString();
                    txtTimeEmp10.Text = dtTimeZone.Rows[0]["endtime5"].ToString();

                    txtTimeEmp11.Text = dtTimeZone.Rows[0]["starttime6"].ToString();
                    txtTimeEmp12.Text = dtTimeZone.Rows[0]["endtime6"].ToString();

                    dtTimeZone.Dispose();

                }
                dtTimeZone = null;
                lbEmpTimeRangeLevel.Text = (ut.Language == "th" ? lbEmpTimeRangeLevel.AccessibleDescription.ToString() : lbEmpTimeRangeLevel.AccessibleName.ToString())
                    + " [ " + (ut.Language == "th" ? "ชุด-" : "TZ-") + (((ComboBox)sender).SelectedIndex + 1).ToString() + " ]";

                if (!((ComboBox)sender).DroppedDown)
                    ((ComboBox)sender).Focus();
            }
        }

        /// <summary>
        /// Asks the machine for the week pass time of enrollNumber and, on success, shows the
        /// returned zones in the seven combos. On failure it shows a "no data" message or a
        /// connection message.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            lbNote.Visible = true;
            lbNote.Text = ut.Language == "th" ? lbNote.AccessibleDescription.ToString() : lbNote.AccessibleName.ToString();
            byte[] pWeekPassTime = new byte[16];
            USER_WEEK_PASS_TIME aUserWeekPassTime = new USER_WEEK_PASS_TIME();
            aUserWeekPassTime.Init();
            // The user id goes into the structure and is serialized into the buffer before the get
            // call, so the request carries the enroll number.
            aUserWeekPassTime.UserId = FKAttendDLL.GetInt(enrollNumber);
            sql = "select ip,port,password from machine where machineno=" + machineNo;
            DataTable dtMachine = ut.getTable(sql, 3000, false);
            // This path checks that the machine row exists before reading its connection details.
            if (dtMachine == null || dtMachine.Rows.Count == 0)
            {
                ut.showMsg2(ut.Language == "th" ? "ไม่มีข้อมูลเครื่องบันทึกเวลา..." : "No any time attendance machine...");
            }
            else
            {
                string xip = dtMachine.Rows[0]["ip"].ToString();
                string xport = dtMachine.Rows[0]["port"].ToString();
                string xpass = dtMachine.Rows[0]["password"].ToString();

                int xEnrollNumber = 0;
                int xIpPort = 1261;
                int iConnect = FKAttendDLL.FK_ConnectNet(Convert.ToInt32(machineNo), xip, Convert.ToInt32(xport), 5000, xEnrollNumber, Convert.ToInt32(xpass), xIpPort);
                if (iConnect > 0)
                {
                    int iResult;
                    FKAttendDLL.ConvertStructureToByteArray(aUserWeekPassTime, pWeekPassTime);
                    // A result of 1 means the buffer now holds the device's answer, and it is
                    // deserialized back into the structure.
                    iResult = FKAttendDLL.FK_HS_GetUserWeekPassTime(iConnect, pWeekPassTime);
                    if (iResult == 1)
                    {
                        string emtz = ut.Language == "th" ? "ชุด-" : "TZ-";
                        aUserWeekPassTime = (USER_WEEK_PASS_TIME)FKAttendDLL.ConvertByteArrayToStructure(pWeekPassTime, typeof(USER_WEEK_PASS_TIME));
                        lbNote.Text = (ut.Language == "th" ? lbNote.AccessibleDescription.ToString() + "ของผู้ใช้# " : lbNote.AccessibleName.ToString() + " of enroll# ") + Convert.ToString(aUserWeekPassTime.UserId);
                        // Each byte from the device becomes the combo text "TZ-n" or "ชุด-n",
                        // which selects the matching item.
                        cbbSundayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[0]);
                        cbbMondayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[1]);
                        cbbTuedayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[2]);
                        cbbWensdayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[3]);
                        cbbThurdayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[4]);
                        cbbFridayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[5]);
                        cbbSaturdayTz.Text = emtz + Convert.ToString(aUserWeekPassTime.WeekPassTime[6]);
                    }
                    else
                    {
                        lbNote.Visible = false;
                        ut.showMsg2((ut.Language == "th" ? "ไม่มีข้อมูลของพนักงานเลขที่# " : "No data for enroll# ") + enrollNumber
                            + (ut.Language == "th" ? " ในเครื่องบันทึกเวลา" : " in the time attendance machine ")
                            + (ut.Language == "th" ? " เครื่องที่# " : "#") + machineNo);
                    }
                    // The connection is closed on both outcomes of the get call.
                    FKAttendDLL.FK_DisConnect(iConnect);
                }
                else
                {
                    ut.showMsg2(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องบันทึกเวลา " + machineNo + "\n" : "Cannot connect to machine# " + machineNo);
                }
            }
        }
    }
}
