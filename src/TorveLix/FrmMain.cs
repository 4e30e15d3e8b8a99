/*
 * Main window of the attendance program, which embeds one child form at a time inside the
 * right-hand panel of splitContainer3 and opens it from menu items, toolbar buttons or
 * double-clicked tree nodes. Every child form and dialog receives the shared Util instance `ut`,
 * which also carries the language flag and the date-selection results (selecteDate,
 * repScanTimeType, dateFrom, dateTo, timeFrom, timeTo) between dialogs and reports. The report
 * entries loop over FrmSelectDate: depending on the chosen type they either embed a FrmShowReport
 * through showForm and stop, or show a modal FrmReport and reopen the date dialog. The loop ends
 * when the dialog leaves selecteDate false. A splash window runs on its own thread while the
 * constructor builds the controls. A monitor grid lists the machines from the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Sql;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Shared with every child form and dialog opened here. Those forms report back through its
        /// fields, which the report loops read after each dialog closes.
        /// </summary>
        public Util ut = new Util();
        private FaceReg face = new FaceReg();

        /// <summary>
        /// Win32 BlockInput: true blocks keyboard and mouse input to applications until it is
        /// called again with false. The return value is ignored by both wrappers below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "BlockInput")]
        static extern bool BlockInput([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] bool block);

        /// <summary>
        /// Blocks keyboard input as well as the mouse. Every call must be matched by ThawMouse, or
        /// input stays blocked.
        /// </summary>
        public static void FreezeMouse()
        {
            BlockInput(true);
        }

        /// <summary>
        /// Releases the block set by FreezeMouse. It has no effect if input is not blocked.
        /// </summary>
        public static void ThawMouse()
        {
            BlockInput(false);
        }

        private string exedt;
        bool ckesql = false;
        /// <summary>
        /// Scratch SQL text, overwritten by each method that builds a query (UpdateRecordtostudent,
        /// machineMonitor) before it is passed to ut.
        /// </summary>
        private string sql;
        private int otherView = 0;
        private bool runTHR = false;
        private bool runTHR2 = false;
        private Thread THR = null;
        private Thread THR2 = null;
        private bool firstDisplay = true;
        /// <summary>
        /// Holds the form most recently embedded by showForm. It is set even though the previous
        /// form may have been kept.
        /// </summary>
        private Form activeForm = null;
        private string devicetype = "";
        private TorveLix.Properties.Settings ppt = new TorveLix.Properties.Settings();
        Font xfont = new Font("Tahoma", 8);
        /// <summary>
        /// Suffix text ("success" in Thai) held as a field.
        /// </summary>
        private string fflg = " -> สำเร็จ";

        private Label lbSeries;
        private string stamptime;
        private string strenrollno = "0";
        private uint nenrollno = 0;
        private int verify = 0;
        private int inout = 0;

        private int xlimit = 0;
        /// <summary>
        /// DateTime.MinValue marks "no date yet" until a real value is assigned.
        /// </summary>
        DateTime vDate = DateTime.MinValue;
        string strDateTime = "";
        private static CountdownEvent countdown = null;
        private const bool resolveNames = true;
        private int ar = 0;
        private int additem = 0;
        private int noadditem = 0;
        string strspace = "         ";
        string vd = "";
        string addlist = "";
        string addlist2 = "";
        string lateNote = "";
        /// <summary>
        /// A BindingList raises list-changed events, so a grid bound to it refreshes when log
        /// entries are added or removed.
        /// </summary>
        BindingList<GLogInfo> glogs_ = new BindingList<GLogInfo>();
        CIF712 face712 = new CIF712();
        Camera718 face718 = new Camera718();
        string ip712 = "";

        private System.ComponentModel.IContainer components = null;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStrip toolStrip1;
        private ToolStripButton btnMachine;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuData;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuSchool;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MenuClass;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem MenuStudent;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem MenuTrans;
        private ToolStripMenuItem MenuReport;
        private ToolStripMenuItem MenuOthers;
        private ToolStripMenuItem MenuExit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuLogout;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MenuClose;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton btnSetTime;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton btnSetDb;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton btnStudent;
        private SplitContainer splitContainer4;
        private TreeView tv;
        private Panel pn;
        private LinkLabel lbLink;
        private Label lbCopyRight;
        private Label lbAddress1;
        private Label lbSchoolName;
        private ToolStripMenuItem MenuMachine;
        private ToolStripSeparator toolStripSeparator14;
        private Label lbAddress2;
        private ToolStripButton menuOut;
        private ToolStripMenuItem menuHoliday;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem menuAutoDnTime;
        private ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.Timer timerAutoLoad;
        private Label lbCurDate;
        private System.Windows.Forms.Timer timer1;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem menuViewErrorLog;
        private ToolStripSeparator toolStripSeparator18;
        private Panel pnOtherView;
        private Button btnClose;
        private Button btnDelLog;
        private DataGridView gv;
        private System.Windows.Forms.Timer timerAutoLoad2;
        private ToolStripMenuItem menuRawScanData;
        private ToolStripSeparator toolStripSeparator19;
        private Panel pnPassword;
        private Button btnEscape;
        private Label lbFunction;
        private Button btnOk;
        private Label label24;
        private TextBox txtAskPassword;
        private Label lbOtherViewCaption;
        private ToolStripButton menuSetUser;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem menuRepInOut;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem menuTranLeave;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem menuEditTime;
        private ToolStripSeparator toolStripSeparator25;
        private Label lbUser;
        private ToolStripMenuItem menuLeave;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem menuRepStatic;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem menuReUse;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem menuShift;
        private ToolStripSeparator toolStripSeparator29;
        private ImageList imageList1;
        private NotifyIcon notifyIcon1;
        private Label lbServerName;
        private ToolStripMenuItem menuStudentShift;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem menuNewDatabase;
        private ToolStripSeparator toolStripSeparator31;
        private Panel pnChangeDate;
        private Button btnSearch;
        private DateTimePicker dtp;
        private Label label23;
        private ToolStripMenuItem menuExport;
        private RadioButton rdbScan;
        private RadioButton rdbNoScan;
        private SplitContainer splitContainer5;
        private ToolStripMenuItem menuFromPT;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripMenuItem menuBackup;
        private ToolStripMenuItem menuRestore;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripButton menuDatFromUSB;
        private ToolStripSeparator toolStripSeparator34;
        private Label lbMonitor;
        private DataGridView gvMonitor;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label lbClose;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripButton MenuAbout;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem MenuBranch;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripMenuItem MenuTimeZone;
        private ToolStripButton btnTimeZone;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem MenuQuery;
        private System.Windows.Forms.Timer timer2;
        private ToolStripMenuItem menuRepShift;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripMenuItem menuDeptMonitor;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem MenuImportUP;
        private ToolStripButton menuPayroll;
        private Label status;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripButton wiegand;
        private ToolStripButton camaraicon;
        private ToolStripButton facetab;
        private ToolStripSeparator toolStripSeparator46;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private ToolStripButton facetem;
        private ToolStripButton btnFace718;
        private ToolStripSeparator toolStripSeparator12;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorker2;
        private Label label1;
        private Button button1;
        private BackgroundWorker backgroundWorker3;

        /// <summary>
        /// The splash runs on a second thread with its own message loop, so it stays painted while
        /// InitializeComponent occupies the UI thread.
        /// </summary>
        public FrmMain()
        {
            Thread s = new Thread(Splash);
            s.Start();
            // Gives the splash thread a second to create and show its window before the slow
            // control construction starts.
            Thread.Sleep(1000);
            InitializeComponent();
            // Hands the splash thread to FrmScatch.Stop once all controls exist, so the splash
            // lasts only for construction.
            FrmScatch.Stop(s);
        }
        /// <summary>
        /// Image field held on the form.
        /// </summary>
        Image image;
        private void MenuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Application.Run creates a message loop on the calling thread and returns only when the
        /// FrmScatch window closes, so this thread lives as long as the splash.
        /// </summary>
        private void Splash()
        {
            Application.Run(new FrmScatch(ut));
        }

        /// <summary>
        /// Passes the two auto-load timers by reference, so the school form works on the same timer
        /// fields this form owns.
        /// </summary>
        private void MenuSchool_Click(object sender, EventArgs e)
        {
            FrmSchool frm = new FrmSchool(ut, ref timerAutoLoad, ref timerAutoLoad2);
            showForm((Form)frm);
        }

        private void MenuBranch_Click(object sender, EventArgs e)
        {
            FrmBranch frm = new FrmBranch(ut);
            showForm((Form)frm);
        }

        private void MenuClass_Click(object sender, EventArgs e)
        {
            FrmLevel frm = new FrmLevel(ut);
            showForm((Form)frm);
        }

        private void menuShift_Click(object sender, EventArgs e)
        {
            FrmShift frm = new FrmShift(ut);
            showForm((Form)frm);
        }

        private void MenuStudent_Click(object sender, EventArgs e)
        {
            FrmStudent frm = new FrmStudent(ut);
            showForm((Form)frm, true);
        }

        /// <summary>
        /// Marks one toolbar button as selected. A null argument resets every button to the normal
        /// colors. A non-null argument must be a ToolStripButton, since it is cast without a check.
        /// </summary>
        private void highlightButton(object xobj)
        {
            if (xobj != null)
            {
                foreach (var item in toolStrip1.Items)
                {
                    // Separators and other non-button items on the toolbar are skipped.
                    if ((item as ToolStripButton) == null) continue;
                    var xb = (item as ToolStripButton);
                    // Buttons are matched by Name, not by reference. Every other button is reset,
                    // so at most one name appears highlighted.
                    if (((ToolStripButton)xobj).Name == xb.Name)
                    {
                        xb.BackColor = Color.CadetBlue;
                        xb.ForeColor = Color.Black;
                    }
                    else
                    {
                        xb.BackColor = SystemColors.ControlLightLight;
                        xb.ForeColor = Color.Black;

                    }
                }
            }
            else
            {
                foreach (var item in toolStrip1.Items)
                {
                    if ((item as ToolStripButton) == null) continue;
                    var xb = (item as ToolStripButton);
                    xb.BackColor = SystemColors.ControlLightLight;
                    xb.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Unlike MenuStudent_Click, the toolbar path calls closeMonitor before embedding the
        /// student form.
        /// </summary>
        private void btnStudent_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmStudent frm = new FrmStudent(ut);
            showForm((Form)frm, true);
        }

        private void menuHoliday_Click(object sender, EventArgs e)
        {
            FrmHoliday frm = new FrmHoliday(ut);
            showForm((Form)frm, true);
        }

        private void MenuMachine_Click(object sender, EventArgs e)
        {
            FrmMachine frm = new FrmMachine(ut);
            showForm(frm, true);
        }

        private void btnSetTime_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmSendSms frm = new FrmSendSms(ut);
            showForm(frm, true);
        }

        /// <summary>
        /// Calls closeMonitor first, then reuses the menu handler, so both paths embed the same
        /// form.
        /// </summary>
        private void btnMachine_Click(object sender, EventArgs e)
        {
            closeMonitor();
            MenuMachine_Click(sender, e);
        }

        /// <summary>
        /// Database settings open as a modal dialog rather than embedded. A form shown with
        /// ShowDialog is not disposed when it closes, hence the explicit Dispose.
        /// </summary>
        private void btnSetDb_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmSetDb frm = new FrmSetDb(ut);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void menuAutoDnTime_Click(object sender, EventArgs e)
        {
            FrmAutoDnTime frm = new FrmAutoDnTime(ut);
            showForm((Form)frm);
        }

        private void menuLeave_Click(object sender, EventArgs e)
        {
            FrmLeave frm = new FrmLeave(ut);
            showForm((Form)frm);
        }

        private void menuSetUser_Click(object sender, EventArgs e)
        {
            closeMonitor();
            FrmUser frm = new FrmUser(ut);
            showForm((Form)frm);
        }

        private void menuTranLeave_Click(object sender, EventArgs e)
        {
            FrmTranLeave frm = new FrmTranLeave(ut);
            showForm((Form)frm, true);
        }
        private void menuEditTime_Click(object sender, EventArgs e)
        {
            recordToStudent();  //เพิ่มเติม ปรับปรุง และ สแกนใหม่

            FrmEditStudenTime frm = new FrmEditStudenTime(ut);
            showForm((Form)frm, true);
        }

        /// <summary>
        /// Loops the date dialog until a report is embedded or the dialog is cancelled. Types 0 to
        /// 3 embed FrmShowReport and end the loop. Type 4 does nothing, so the dialog simply
        /// reopens. Any other type shows the splash, calls recordToStudent and then a modal
        /// FrmReport, after which the dialog opens again. For example, type 5 shows the report, and
        /// after it is closed the date dialog reappears until the user cancels.
        /// </summary>
        private void menuRepInOut_Click(object sender, EventArgs e)
        {
            bool hh = true;
            do
            {
                FrmSelectDate frm2 = new FrmSelectDate(ut);
                frm2.Tag = "รายงานการบันทึกเวลาเข้า-ออก";
                frm2.ShowDialog();
                frm2.Dispose();
                // The flag is read from ut after the dialog closes. False means no selection, and
                // it ends the loop through the else branch.
                if (ut.selecteDate )
                {
                    if (ut.repScanTimeType == 0 || ut.repScanTimeType == 2 || ut.repScanTimeType == 1 || ut.repScanTimeType == 3)
                    {
                        FrmShowReport frmx2 = new FrmShowReport(ut);
                        frmx2.Tag = frm2.Tag;
                        frmx2.dtform = ut.dateFrom;
                        frmx2.dtend = ut.dateTo;
                        frmx2.tform = ut.timeFrom;
                        frmx2.tend = ut.timeTo;
                        // Gchkreport 0 selects the in/out variant of FrmShowReport. The statistics
                        // report passes 1.
                        frmx2.Gchkreport = 0;
                        showForm(frmx2);
                        hh = false;
                    }
                    else
                    {
                        if (ut.repScanTimeType == 4)
                        {
                        } else
                        {
                            // Lets pending messages, such as the repaint after the date dialog
                            // closed, run before the UI thread blocks in recordToStudent under the
                            // splash.
                            Application.DoEvents();
                            Thread s = new Thread(Splash);
                            s.Start();
                            Thread.Sleep(1000);
                            recordToStudent();

                            FrmScatch.Stop(s);
                            FrmReport frmx = new FrmReport(ut);
                            frmx.Tag = frm2.Tag;
                            // Cleared before the modal report, so a true value is not carried into
                            // the next pass unless the date dialog sets it again.
                            ut.selecteDate = false;
                            frmx.ShowDialog();
                            frmx.Dispose();
                        }
                    }
                }
                else
                {
                    hh = false;
                    break;
                }
            } while (hh);


        }
        /// <summary>
        /// Sets recordtostudent back to 0 for every scan whose calendar date lies within
        /// ut.dateFrom to ut.dateTo. convert(date, ...) drops the time part and BETWEEN is
        /// inclusive, so a scan at 23:59 on the dateTo day still matches. The dates are inserted as
        /// text, so their string form must be one SQL Server can read as a date.
        /// </summary>
        private void UpdateRecordtostudent()
        {
            sql = "update Transcantime set recordtostudent=0 ";
            sql = sql + " where  (convert(date,datetimescan) between  '" + ut.dateFrom + "' and '" + ut.dateTo + "' )";
            ut.Execute(sql, 0);
        }
        /// <summary>
        /// Same dialog loop as the in/out report, but only types 0 and 1 embed FrmShowReport (with
        /// Gchkreport 1) and end the loop. Any other accepted type leaves hh true, so the date
        /// dialog reopens until a handled type is chosen or the dialog is cancelled.
        /// </summary>
        private void menuRepStatic_Click(object sender, EventArgs e)
        {
            bool hh = true;
            do
            {
                FrmSelectDate frm2 = new FrmSelectDate(ut);
                frm2.Tag = "รายงานสถิติการ ขาด ลา มาสาย (จำนวนครั้ง)";
                frm2.ShowDialog();
                frm2.Dispose();
                if (ut.selecteDate )
                {
                    if (ut.repScanTimeType == 0 || ut.repScanTimeType == 1)
                    {
                        FrmShowReport frmx = new FrmShowReport(ut);
                        frmx.Tag = frm2.Tag;
                        frmx.dtform = ut.dateFrom;
                        frmx.dtend = ut.dateTo;
                        frmx.Gchkreport = 1;

                        showForm(frmx);
                        hh = false;
                    }
                }
                else
                {
                    hh = false;
                    break;

                }
            } while (hh);
        }
        /// <summary>
        /// Replaces the form embedded in splitContainer3.Panel2 with f. Only the first Form child
        /// found is examined.
        /// </summary>
        private void showForm(Form f, bool fullwidth = false)
        {
            lbSchoolName.Visible = false;
            lbAddress1.Visible = false;
            lbAddress2.Visible = false;
            lbUser.Visible = false;
            // Lets the label hiding repaint before the slower close-and-embed work runs.
            Application.DoEvents();
            foreach (Control item in splitContainer3.Panel2.Controls)
            {
                if (item is Form)
                {
                    // Once any form is embedded, the panel's background image is dropped so it
                    // does not show around or behind the child.
                    if (splitContainer3.Panel2.BackgroundImage != null) splitContainer3.Panel2.BackgroundImage = null;
                    if (((Form)item).ActiveControl != null)
                    {
                        // The focused control, as ut.GetFocusedControl returns it, is taken as the
                        // sign of pending edits. Any other focused control type closes the old
                        // form without confirmation.
                        if ((ut.GetFocusedControl() as TextBox) != null ||
                            (ut.GetFocusedControl() as MaskedTextBox) != null ||
                            (ut.GetFocusedControl() as CheckBox) != null ||
                            (ut.GetFocusedControl() as RadioButton) != null)
                        {
                            // Reopening the same kind of form while editing leaves the existing
                            // instance in place instead of asking.
                            if (f.Name.ToString() != ((Form)item).Name.ToString())
                            {
                                if (ut.confirm(ut.Language=="th"?"มีงานที่คุณยังไม่ได้บันทึกข้อมูล... \n" +
                                                                 "คุณต้องการปิดหน้าต่างการทำงานของข้อมูลดังกล่าว หรือไม่ ?" :
                                                                 "You have something unsave in the previous process...\n" +
                                                                 "You do want to close the unsave data form?","")) 
                                {
                                    ((Form)item).Close();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            ((Form)item).Close();
                        }

                    }
                    else
                    {
                        ((Form)item).Close();
                    }

                    // Stops after the first Form child, so the panel is expected to hold at most
                    // one embedded form.
                    break;
                }
            }
            activeForm = f;

            Font xFont = new Font("Tahoma", 8);
            this.Font = xFont;
            f.Font = xFont;
            // A Form can only be added to another control's Controls collection when TopLevel is
            // false. Adding a top-level form throws an ArgumentException.
            this.IsMdiContainer = true;
            f.TopLevel = false;

            f.Dock = DockStyle.Fill; //new form fill the parent form
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.WindowsDefaultLocation;
            f.WindowState = FormWindowState.Normal; 
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.Visible = true;
            splitContainer3.Panel2.Controls.Add(f);
            f.BringToFront(); // above the home screen's labels and tiles, which a mouse move shows again
            // Puts keyboard focus inside the new child, so the next showForm call judges pending
            // edits by this form's focused control.
            f.Focus();

            lbSchoolName.Visible = false;
            lbAddress1.Visible = false;
            lbAddress2.Visible = false;
            lbUser.Visible = false;
        }

        /// <summary>
        /// The node's Tag string selects the action. A node without a Tag becomes "0" and falls to
        /// the default case, which does nothing. Tags 1 to 9, 99 and 21 to 23 embed a form, 31 to
        /// 33 run report loops, and 41 to 49 reuse the menu handlers.
        /// </summary>
        private void tv_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            string xtag = "0";
            if (e.Node.Tag != null) xtag = e.Node.Tag.ToString();
            switch (xtag)
            {
                // Unlike the other form entries, the school form is embedded without the
                // full-width argument.
                case "1":
                    FrmSchool frm = new FrmSchool(ut, ref timerAutoLoad, ref timerAutoLoad2);
                    showForm((Form)frm);
                    break;
                case "2":
                    FrmLevel frm2 = new FrmLevel(ut);
                    showForm((Form)frm2,true);
                    break;
                case "3":
                    FrmShift frm3 = new FrmShift(ut);
                    showForm((Form)frm3,true);
                    break;
                case "4":
                    FrmStudent frm4 = new FrmStudent(ut);
                    showForm((Form)frm4,true);
                    break;
                case "5":
                    FrmHoliday frm5 = new FrmHoliday(ut);
                    showForm((Form)frm5,true);
                    break;
                case "6":
                    FrmLeave frm6 = new FrmLeave(ut);
                    showForm((Form)frm6,true);
                    break;
                case "7":
                    FrmMachine frm7 = new FrmMachine(ut);
                    showForm((Form)frm7,true);
                    break;
                case "8":
                    FrmAutoDnTime frm8 = new FrmAutoDnTime(ut);
                    showForm((Form)frm8,true);
                    break;
                case "9":
                    FrmBranch frm9 = new FrmBranch(ut);
                    showForm((Form)frm9,true);
                    break;
                case "99":
                    FrmLevelstudent frm10 = new FrmLevelstudent(ut);
                    showForm((Form)frm10,true);
                    break;
                case "21":
                    FrmTranLeave frm11 = new FrmTranLeave(ut);
                    showForm((Form)frm11,true);
                    break;
                case "22":
                    FrmEditStudenTime frm12 = new FrmEditStudenTime(ut);
                    showForm((Form)frm12,true);
                    break;
                case "23":
                    FrmStudentShift frm13 = new FrmStudentShift(ut);
                    showForm((Form)frm13,true);
                    break;
                // Same loop as menuRepInOut, except recordToStudent runs at the start of every
                // pass, and FrmShowReport receives only the dates, not the times or Gchkreport.
                case "31":
                    bool ntrue = true;
                    do
                    {
                        recordToStudent();  //เพิ่มเติม ปรับปรุง และ สแกนใหม่

                        FrmSelectDate frm21 = new FrmSelectDate(ut);
                        frm21.Tag = "รายงานการบันทึกเวลาเข้า-ออก";
                        frm21.ShowDialog();
                        frm21.Dispose();
                        if (ut.selecteDate )
                        {
                            if (ut.repScanTimeType == 0 || ut.repScanTimeType == 2 || ut.repScanTimeType == 1 || ut.repScanTimeType == 3)
                            {
                                FrmShowReport frmx = new FrmShowReport(ut);
                                frmx.Tag = frm21.Tag;
                                frmx.dtform = ut.dateFrom;
                                frmx.dtend = ut.dateTo;
                                showForm(frmx);
                                ntrue = false;
                            }
                            else
                            {
                                // Type 4 takes neither branch, so ntrue stays true and the date
                                // dialog reopens.
                                if (ut.repScanTimeType == 4)
                                {
                                }
                                else
                                {
                                    Application.DoEvents();
                                    Thread s = new Thread(Splash);
                                    s.Start();
                                    Thread.Sleep(1000);
                                    recordToStudent();  //เพิ่มเติม ปรับปรุง และ สแกนใหม่

                                    FrmScatch.Stop(s);
                                    FrmReport frmx = new FrmReport(ut);
                                    frmx.Tag = frm21.Tag;
                                    ut.selecteDate = false;
                                    frmx.ShowDialog();
                                    frmx.Dispose();

                                }
                            }
                        }
                        else
                        {
                            ntrue = false;
                        }
                    } while (ntrue);

                    break;
                // Same flow as menuRepStatic, with recordToStudent called before every date
                // dialog. Types other than 0 and 1 reopen the dialog.
                case "32":

                    bool ntruex = true;
                    do
                    {
                        recordToStudent();  //เพิ่มเติม ปรับปรุง และ สแกนใหม่

                        FrmSelectDate frm4x = new FrmSelectDate(ut);
                        frm4x.Tag = "รายงานสถิติการ ขาด ลา มาสาย (จำนวนครั้ง)";
                        frm4x.ShowDialog();
                        frm4x.Dispose();
                        if (ut.selecteDate)
                        {
                            if (ut.repScanTimeType == 0 || ut.repScanTimeType == 1)
                            {
                                FrmShowReport frmx = new FrmShowReport(ut);
                                frmx.Tag = "รายงานสถิติการ ขาด ลา มาสาย (จำนวนครั้ง)";
                                frmx.dtform = ut.dateFrom;
                                frmx.dtend = ut.dateTo;
                                frmx.Gchkreport = 1;
                                
                                showForm(frmx);
                                ntruex = false;
                            }
                        }
                        else
                        {
                            ntruex = false;
                        }
                    } while (ntruex);
                    break;
                // Every accepted selection opens the shift report modally, whatever the report
                // type. The loop ends only when the date dialog leaves selecteDate false.
                case "33":
                    bool ntruex2 = true;
                    do
                    {
                        recordToStudent();  //เพิ่มเติม ปรับปรุง และ สแกนใหม่

                        FrmSelectDate frm2x = new FrmSelectDate(ut);
                        frm2x.Tag = "รายงานการบันทึกเวลาตามกะ";
                        frm2x.ShowDialog();
                        frm2x.Dispose();
                        if (ut.selecteDate )
                        {
                            FrmReport frmx = new FrmReport(ut);
                            frmx.Tag = frm2x.Tag;
                            // Cleared before the modal report, so only the next dialog's result
                            // can keep the loop showing reports.
                            ut.selecteDate = false;
                            frmx.ShowDialog();
                            frmx.Dispose();
                        }
                        else
                        {
                            ntruex2 = false;
                        }
                    } while (ntruex2);
                    break;
                // The menu handlers take plain EventArgs, so some entries pass a new empty
                // instance instead of the tree event arguments.
                case "41":
                    menuViewErrorLog_Click(sender, new EventArgs());
                    break;
                case "42":
                    MenuTimeZone_Click(sender, e);
                    break;
                case "43":
                    menuRawScanData_Click(sender, new EventArgs());
                    break;
                case "44":
                    menuDeptMonitor_Click(sender, new EventArgs());
                    break;
                case "45":
                    menuReUse_Click(sender, e);
                    break;
                case "46":
                    menuNewDatabase_Click(sender, e);
                    break;
                case "47":
                    menuFromPT_Click(sender, e);
                    break;
                case "48":
                    menuBackup_Click(sender, e);
                    break;
                case "49":
                    menuRestore_Click(sender, e);
                    break;
                default:
                    break;


            }
        }

        /// <summary>
        /// Fills the monitor grid with every machine ordered by number. A constant 'Disconn.'
        /// column supplies the initial status text. A null table hides the grid and its label. Any
        /// exception is swallowed, which leaves the grid with the null DataSource set at the start,
        /// or with whatever was applied before the failure.
        /// </summary>
        private void machineMonitor()
        {
            try
            {
                gvMonitor.DataSource = null;
                sql = "select machineno,machinename,modelcode,'Disconn.' as status from machine order by machineno";
                DataTable dtm = ut.getTable(sql, 3000, false, false);
                if (dtm != null)
                {
                    // MachineQty and MachineQty2 both start at the row count.
                    ut.MachineQty = dtm.Rows.Count;
                    ut.MachineQty2 = ut.MachineQty;
                    // Clears ReadOnly on every column, so cells such as the status text can be
                    // written into the bound table later.
                    foreach (DataColumn dc in dtm.Columns)
                    {
                        dc.ReadOnly = false;
                    }
                    gvMonitor.DataSource = dtm;
                    gvMonitor.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Columns are addressed by position, so the select list must stay in the order
                    // machineno, machinename, modelcode, status.
                    gvMonitor.Columns[0].HeaderText = ut.Language == "th" ? "เครื่อง" : "Mac#";
                    // The Tag keeps the Thai and English captions in one string, separated by a
                    // colon, next to the header chosen for the current language.
                    gvMonitor.Columns[0].Tag = "เครื่อง:Mac#";
                    gvMonitor.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMonitor.Columns[0].Width = 45;

                    gvMonitor.Columns[1].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Name";
                    gvMonitor.Columns[1].Tag = "ชื่อเครื่อง:Name";
                    gvMonitor.Columns[1].Width = 75;

                    gvMonitor.Columns[2].HeaderText = ut.Language == "th" ? "รุ่น" : "Model";
                    gvMonitor.Columns[2].Tag = "รุ่น:Model";
                    gvMonitor.Columns[2].Width = 70;

                    gvMonitor.Columns[3].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                    gvMonitor.Columns[3].Tag = "สถานะ:Status";
                    gvMonitor.Columns[3].Width = 70;
                    gvMonitor.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    lbMonitor.Visible = true;
                    gvMonitor.Visible = true;
                }
                else
                {
                    lbMonitor.Visible = false;
                    gvMonitor.Visible = false;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Stacks the two picture boxes in splitContainer5.Panel2. Each box is half the panel
        /// height minus 3 px, with a 3 px gap between them, and half the width, centered
        /// horizontally. For example, for a 200 x 120 panel: height 97, width 60, Left (120 - 60) /
        /// 2 = 30, and the second box's Top is the first's Top plus 100.
        /// </summary>
        private void calEmpPicSize()
        {
            int hh = (splitContainer5.Panel2.Height / 2) - 3;
            int xw = (splitContainer5.Panel2.Width / 2);
            pictureBox1.Height = hh;
            pictureBox2.Height = hh;
            pictureBox2.Top = pictureBox1.Top + hh + 3;
            pictureBox1.Width = xw;
            pictureBox2.Width = xw;
            pictureBox1.Left = (splitContainer5.Panel2.Width - pictureBox1.Width) / 2;
            pictureBox2.Left = pictureBox1.Left;
        }

        /// <summary>
        /// Flips ut.Language. Any value other than "th" becomes "th". The button text names the
        /// language to switch to, "Eng" while Thai is active. The icon is read into memory first,
        /// because Image.FromFile would keep the file locked for the image's lifetime. sender must
        /// be a ToolStripButton.
        /// </summary>
        private void changeLang2(object sender , EventArgs e)
        {
            ut.Language = ut.Language == "th" ? "en" : "th";
            ((ToolStripButton)sender).Image = ut.Language == "en" ? Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Application.StartupPath + "\\icon\\Menu013.png"))) : Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Application.StartupPath + "\\icon\\Menu013.png")));
            ((ToolStripButton)sender).Text = ut.Language == "th" ? "Eng" : "Thai";
            ((Button)(Controls.Find("lbLang", true).FirstOrDefault())).BackgroundImage = ((ToolStripButton)sender).Image;
            // Runs after the flag flips, so ut.changeLange relabels this form for the new
            // language. The next line requires a button named lbLang and a toolStrip1 item named
            // menuPrintInPerson somewhere in the form, since missing controls give null and throw.
            ut.changeLange(this);
            ((ToolStrip)(Controls.Find("toolStrip1", true).FirstOrDefault())).Items.Find("menuPrintInPerson", true).FirstOrDefault().Text = ut.Language == "th" ? "พิมพ์ฉุกเฉิน" : "Emergency";
            // Refreshes the student view and the tree after the language change.
            showStudent();
            hideTree();
        }


    }
}
