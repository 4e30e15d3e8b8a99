/*
 * Keeps the database list of time-attendance machines whose series is 'facetab' and works with a
 * connected device through two paths: the FaceReg wrapper when face.cameraC is 0, otherwise the
 * FKAttendDLL calls on a shared static handle. The left grid `gv` lists machines; choosing a row
 * fills the edit fields and the old* snapshot that save and delete rely on, and the addedit string
 * ('', 'add' or 'edit') switches both the panels and what the keyboard shortcuts do. Connecting
 * shows the tab panel, where device users can be listed, filtered, added, edited and deleted, and
 * where database employees can be ticked and sent to ticked machines. Every SQL statement is built
 * in the shared `sql` field and run through Util, whose getTable result is treated as null when no
 * row matched. While a device is connected, Util's auto-download timers are switched off, and they
 * are set back from the flag saved at load when the form disconnects or closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.IO;

namespace TorveLix {
    public partial class Frmcameratab : Form {
        /// <summary>
        /// Shared helper passed in by the constructor; database access, language, messages, the
        /// connected flag and the machine handle all go through it.
        /// </summary>
        Util ut;
        /// <summary>
        /// Face device wrapper; its cameraC value picks the FaceReg path (0) or the FKAttendDLL
        /// path (any other value) in connect and in the user inquiry.
        /// </summary>
        FaceReg face = new FaceReg();
        string suggMsg = "";

        /// <summary>
        /// Gate for the keyboard shortcuts: for users whose usertype is not -1 they only work when
        /// both values are equal, which happens only if load set okok2 to 1 because the facetab
        /// machine query gave back no table.
        /// </summary>
        int okok1 = 1,
            okok2 = 0;
        /// <summary>
        /// One SQL text buffer reused by every method, so each statement must be built and run
        /// before another method overwrites it.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Edit mode: '' when browsing, 'add' or 'edit' while the edit panel is open; it drives
        /// save, key handling and the Enter-to-Tab behaviour.
        /// </summary>
        string addedit = "";
        /// <summary>
        /// Values of the machine row last entered in `gv`; save compares against them to detect
        /// changes and duplicates, and delete and update target oldcode.
        /// </summary>
        string oldcode = "",
            oldname = "",
            oldip = "";
        /// <summary>
        /// Capability flags of the current model read from machinemodel; the download skips finger,
        /// card or face records whose flag is 0.
        /// </summary>
        int fingerflg = 0,
            cardflg = 0,
            faceflg = 0;
        byte[] mbytPhotoImage;
        /// <summary>
        /// Util's auto-download flag as it was at load, written back when the form disconnects or
        /// closes.
        /// </summary>
        bool autoDnflg = false;
        /// <summary>
        /// Device handle kept from a successful FK_ConnectNet so later calls can restore the shared
        /// static handle to it.
        /// </summary>
        int nhMc = 0;
        /// <summary>
        /// Path of the picture last chosen in the file dialog.
        /// </summary>
        string part = "";
        /// <summary>
        /// Image column added once to the device-user grid; `Img` below plays the same part for the
        /// employee grid.
        /// </summary>
        DataGridViewImageColumn gvImg;
        DataGridViewImageColumn Img;
        /// <summary>
        /// True while the add-user panel is in add mode; it stops row entry in dataGridView1 from
        /// copying the selected user into the fields.
        /// </summary>
        bool add = false;
        /// <summary>
        /// Working table, replaced by getdataG, getdatauser and Upload_Click each time they run.
        /// </summary>
        DataTable table = new DataTable();
        /// <summary>
        /// con counts employees ticked in gv2 when the machine panel opened; conreal counts
        /// successful device connections during an upload, shown against con as "conreal / con".
        /// </summary>
        int conreal, con;
        /// <summary>
        /// The form needs a Util before use, since load reads settings and queries the database
        /// through it at once.
        /// </summary>
        public Frmcameratab(Util u) {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals and turns null into an empty string, e.g.
        /// O'Neil becomes O''Neil.
        /// </summary>
        private string sqlStr(string v) {
            return v == null ? "" : v.Replace("'", "''");
        }

        /// <summary>
        /// Builds the input string in reverse by walking from the last character to the first, e.g.
        /// "abc" gives "cba"; an empty string gives "".
        /// </summary>
        private string fromRight(string xs) {
            string x = "";
            for (int m = xs.Length - 1; m >= 0; m--) {
                x += xs.Substring(m, 1);
            }
            return x;
        }

        /// <summary>
        /// Prepares the database and the screen: it makes sure the facetab model row and the
        /// doorflg column exist, fills the model list and machine grid, then puts the form in
        /// browse mode.
        /// </summary>
        private void FrmMachine_Load(object sender, EventArgs e) {
            // When no 'facetab' model row is found (null table), one is inserted with only faceflg
            // set, so the model list below has at least that entry.
            sql = "select modelcode ";
            sql += "from MachineModel where modelcode = 'facetab'";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt == null) {
                sql = "insert into MachineModel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,";
                sql += "series) values (";
                sql += "'facetab',0,0,1,0,'50000',";
                sql += "'facetab'";
                sql += ")";
                ut.Execute(sql,0);
            }
            // Saved before any connect turns auto download off, so disconnect and closing can put
            // the user's setting back.
            autoDnflg = ut.autoDnFlg;
            Properties.Settings p = new Properties.Settings();
            string appkey = p.appkey.ToString();
            addedit = "";
            lbStatus.Text = "ไม่ได้เชื่อมต่อ";
            lbCaption.Text = "ข้อมูลเครื่องบันทึกเวลา";
            gv.Width = 625;
            // Centres the function bar over the fixed-width grid, e.g. (625 - 502) / 2 = 61 pixels
            // from the left.
            pnFunction.Left = (gv.Width - pnFunction.Width) / 2;
            pnSave.Left = ((pnEdit.Width - pnSave.Width) / 2) + pnEdit.Left;

            // Adds the doorflg column only when COL_LENGTH reports it missing, so running this on
            // every load is harmless.
            sql = "if COL_LENGTH('machinemodel','doorflg') is null ";
            sql += "begin ";
            sql += "alter table machinemodel add doorflg int default 0; ";
            sql += "end; ";
            ut.Execute(sql,0);
            // If the cif69s model row exists with faceflg "0", the model table is regenerated; an
            // empty result means the row is absent and nothing is done.
            sql = "select faceflg from machinemodel where lower(modelcode)=N'cif69s'";
            string _faceflg = ut.haveData(sql);
            if (_faceflg.Length > 0 && _faceflg == "0") {
                ut.genMachineModel();
            }
            // Only models of series 'facetab' are offered, with modelcode as both the shown text
            // and the value.
            sql = "select modelcode from machinemodel  where series = 'facetab' ";
            sql += "order by modelcode";
            cbbModel.DataSource = ut.getTable(sql, 3000, false, false);
            cbbModel.BeginUpdate();
            cbbModel.DisplayMember = "modelcode";
            cbbModel.ValueMember = "modelcode";
            cbbModel.EndUpdate();
            // This query only serves to see whether any facetab machine exists; a null result sets
            // okok2 at the end of load.
            sql = "select machineno,convert(varchar(50),machineno) +' '+ isnull(machinename,'')+' -> Series '+modelcode as machinename,isnull(snno,'') as snno ";
            sql += "from machine where series = 'facetab' ";
            sql += " order by machineno";
            DataTable dtc = ut.getTable(sql, 3000, false, false);
            enableTxt(0);
            clearTxt();
            getData("");
            tabAdd.SelectedIndex = 2;
            pnDataInsert.Visible = false;
            gv.Select();
            ut.changeLange(this);
            splitContainer1.SplitterDistance = gv.Width+5;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            // With okok1 fixed at 1, okok2 = 1 opens the keyboard shortcuts for all users; with
            // facetab machines present they stay limited to usertype -1.
            if (dtc == null) {
                okok2 = 1;
            }
        }

        /// <summary>
        /// 0 gives browse mode: fields read-only, function bar shown, device tabs hidden, grid
        /// usable. Any other value gives edit mode: fields editable, save bar shown, grid locked so
        /// the row cannot change while editing.
        /// </summary>
        private void enableTxt(int en = 0) {
            if (en == 0) //Disable all TextBox
            {
               
                txtCode.ReadOnly = true;
                txtName.ReadOnly = true;
                txtIP.ReadOnly = true;
                txtPort.ReadOnly = true;
                cbbModel.Enabled = false;
                pnFunction.Visible = true;
                pnTab.Visible = false;
                gv.Enabled = true;
            } else {
                txtCode.ReadOnly = false;
                txtName.ReadOnly = false;
                txtIP.ReadOnly = false;
                txtPort.ReadOnly = false;
                cbbModel.Enabled = true;
                pnFunction.Visible = false;
                pnSave.Visible = true;
                gv.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the machine fields and every result of earlier device inquiries and downloads,
        /// including the checked list and both log lists.
        /// </summary>
        private void clearTxt() {
            txtCode.Text = "";
            txtName.Text = "";
            txtIP.Text = "";
            cbbModel.Text = "";
            lbStatus.Text = "";
            txtSeachDownLoad.Text = "";
            clb.Items.Clear();
            lBox.Items.Clear();
            lBoxError.Items.Clear();
            btnSelAll.Visible = false;
            btnUnSelAll.Visible = false;
            pnDataInsert.Visible = false;
        }
        /// <summary>
        /// Reloads the facetab machines into `gv` and, when `oc` is given, selects the row whose
        /// machineno matches it, e.g. after a save or cancel.
        /// </summary>
        private void getData(string oc = "") {
            sql = "select row_number() over "+
                "(order by a.machineno) as item,"+
                "a.machineno,"+
                "a.machinename,"+
                "a.modelcode,"+
                "a.ip,"+
                "isnull(a.port,'') as port,"+
                "case isnull(b.faceflg, 0) when 0 then convert(bit,0) else convert(bit,1) end as readface,"+
                "isnull(dnsflg,0) as dnsflg,a.password " +
                "from machine a left outer join machinemodel b on a.modelcode=b.modelcode where a.series is not null " +
	            "and  a.series = 'facetab' "+
                " order by a.machineno";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            gv.DataSource = dt;
            gvFormat();
            // The search stops at the first matching row; setting CurrentCell raises RowEnter,
            // which fills the edit fields for that row.
            if (oc.Length > 0 && dt!=null) {
                int j = gv.Rows.Count;
                for (int i = 0; i < j; i++) {
                    if (gv["machineno", i].Value.ToString() == oc) {
                        gv.Rows[i].Selected = true;
                        gv.CurrentCell = gv.Rows[i].Cells["machineno"];
                        break;
                    }
                }
            }
            gv.Focus();
            gv.Select();
            // The grid keeps its own binding to the table, so only this local reference is
            // released here.
            if (dt != null) dt.Dispose();
            dt = null;
        }
        /// <summary>
        /// Sets headers, Tag text (Thai:English, used by language switching) and widths; it does
        /// this only when rows exist, because the named columns are missing when the data source is
        /// null.
        /// </summary>
        private void gvFormat() {
            int j = gv.Rows.Count;
            // Util's machine count is refreshed only when it is already non-zero; save sets it to
            // 0 after an edit, so that count is not updated by this method afterwards.
            if (ut.MachineQty2 != 0 ) {
                ut.MachineQty2 = j;
            }
            if (j > 0) {
                gv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gv.Columns["item"].HeaderText = ut.Language == "th" ? "ลำดับ" : "Item";
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["item"].Width = 45;
                gv.Columns["item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["machineno"].HeaderText = ut.Language == "th" ? "เครื่องที่" : "Machine";
                gv.Columns["machineno"].Tag = "เครื่องที่:Machine";
                gv.Columns["machineno"].Width = 50;
                gv.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                gv.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Mac.Name";
                gv.Columns["machinename"].Tag = "ชื่อเครื่อง:Mac.Name";
                gv.Columns["machinename"].Width = 90;

                gv.Columns["modelcode"].HeaderText = ut.Language == "th" ? "รุ่น" : "Model";
                gv.Columns["modelcode"].Tag = "รุ่น:Model";
                gv.Columns["modelcode"].Width = 70;

                gv.Columns["ip"].HeaderText = "IP Address";
                gv.Columns["ip"].Width = 90;
            }
        }

        /// <summary>
        /// Opens add mode with a proposed machine number and the default port 5005.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            clearTxt();
            addedit = "add";
            lbCaption.Text = ut.Language == "th" ? "กำลังเพิ่มข้อมูล" : "Adding...";
            enableTxt(1);
            // The proposal is the count of all machines of every series plus one, e.g. 3 rows give
            // "4"; save still rejects the number if it is already taken.
            sql = "select COUNT(machineno) from machine";
            DataTable d = ut.getTable(sql, 3000, false, false);
            int n = Convert.ToInt32(d.Rows[0][0]);
            n++;
            txtCode.Text = n.ToString();
            txtPort.Text = "5005";
            txtIP.Text = "";
            txtCode.Focus();
        }

        /// <summary>
        /// Edit needs at least one row, since the fields and oldcode come from the selected row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            if (gv.Rows.Count > 0) {
                addedit = "edit";
                lbCaption.Text = ut.Language == "th" ? "กำลังแก้ไขข้อมูล" : "Editing...";
                enableTxt(1);
                txtCode.Focus();
            }
        }

        /// <summary>
        /// Deletes the machine with number oldcode, the row last entered, after the user confirms,
        /// then reloads the grid.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e) {
            if (gv.Rows.Count > 0) {
                if (ut.confirm((ut.Language == "th" ? "คุณต้องการลบข้อมูลหรือไม่ [ " : "Do you want to delete? [ ") + txtName.Text  + " ]", "")) {
                    sql = "delete from machine where machineno=N'" + sqlStr(oldcode) + "'";
                    ut.Execute(sql,0);
                    getData();
                }
            }
        }

        /// <summary>
        /// Clears the enrolment buffer and disconnects a connected device before closing;
        /// FormClosing then runs its own cleanup too.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            if (ut.MachineConected) {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }
           
            Close();
        }

        /// <summary>
        /// Leaves add or edit mode: disconnects if connected, resets the fields, returns to browse
        /// mode and reselects oldcode, which save sets to the new number first.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            menuDisConnect_Click(sender, e);
            clearTxt();
            addedit = "";
            lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines";
            enableTxt(0);
            getData(oldcode);
        }

        /// <summary>
        /// Checks the fields in order (number, name, model, IP, numeric number and port), then
        /// looks for duplicates and runs the insert or update; the first failed check shows a
        /// message and focuses that field.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            string code = txtCode.Text;
            string name = txtName.Text;
            string ip = txtIP.Text;
            string port = txtPort.Text;
            string model = cbbModel.Text;
            string type = "0";
            string dnsf = "0";
            string msg = "";
            bool flg = false;
            TextBox t = null;
            bool oc = false;
            // Only the first empty field is reported, so fixing one and saving again shows the
            // next.
            if (code.Length == 0) {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนเลขที่เครื่องก่อนบันทึกข้อมูล" : "Please specify the machine number", "");
                txtCode.Focus();
            } else if (name.Length == 0) {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อเครื่องก่อนบันทึกข้อมูล" : "Please specify the name", "");
                txtName.Focus();
            } else if (model.Length == 0) {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกรุ่นของเครื่องบันทึกเวลา" : "Please specify the model", "");
                cbbModel.Focus();
            } else if (ip.Length == 0) {
                ut.showMsg2(ut.Language == "th" ? "กรุณาป้อน IP Address ก่อนบันทึกข้อมูล" : "Please specify the Port Value before Save...", "");
                txtIP.Focus();
            } else if (oc) {
                txtIP.Focus();
            } else {
                // Number and port must parse as Int32, e.g. "12a" or an empty port throws here and
                // the save stops.
                int n;
                try {
                      n = Convert.ToInt32(code);
                    } catch {
                      ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่าเลขที่เครื่อง ให้ถูกต้อง... ก่อนบันทึกข้อมูล" : "The machine number is not corrected...\nChange the machine number value in the Time Attendance Machine, Please", "");
                      txtCode.Focus();
                      return;
                     }
                // txtPort is hidden by the designer and keeps 5005 unless code sets it, so this
                // check mostly guards values loaded from a row.
                try {
                    n = Convert.ToInt32(port);
                } catch {
                    ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนค่า Port ให้ถูกต้อง... ก่อนบันทึกข้อมูล" : "Input a correct Port Value, Please", "");
                    txtPort.Focus();
                    return;
                }
                // The duplicate check is done by machine number; a non-null table means a row with
                // that number exists.
                sql = "select top 1 machineno,machinename from machine where machineno=N'" + sqlStr(code) + "'";
                if (addedit == "edit") {
                    sql = "select top 1 machineno from machine where machineno=N'" + sqlStr(code) + "'";
                }
                DataTable dt = ut.getTable(sql, 3000, false, false);
                // In add mode both a taken number and a taken IP block the insert, and the number
                // is checked first.
                if (addedit == "add") {
                    if (dt != null) {
                        flg = true;
                        msg = ut.Language == "th" ? "ข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...";
                        t = txtCode;
                    } else {
                        // The IP check covers machines of all series, not only facetab.
                        sql = "select top 1 machineno from machine where ip=N'" + sqlStr(ip) + "'";
                        dt = null;
                        dt = ut.getTable(sql, 3000, false, false);
                        if (dt != null) {
                            flg = true;
                            msg = ut.Language == "th" ? "ข้อมูล IP ซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address..., Please Change to an new value";
                            t = txtIP;
                        } else {
                            // New rows get series 'facetab', an empty snno (filled in when a
                            // device later connects), autodownloadtype and dnsflg 0, and the
                            // password from txtpass.
                            sql = "insert into machine (machineno,machinename,ip,port,modelcode,";
                            sql += "autodownloadtype,snno,dnsflg,series,password) values (";
                            sql += code + ",N'" + sqlStr(name) + "'," +
                                "N'" + sqlStr(ip) + "'," +
                            "N'" + sqlStr(port) + "'," +
                            "N'" + sqlStr(model) + "'," +
                            type + "," +
                            "N''," + // snno
                            dnsf + ", 'facetab','" + sqlStr(txtpass.Text) + "'" + ")";
                        }
                    }
                } else {
                    // In edit mode a match on the number counts as a duplicate only when the
                    // number was changed, so saving the same row under its own number passes.
                    if (dt != null && oldcode != code) {
                        flg = true;
                        msg = ut.Language == "th" ? "เลขที่เครื่องซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate machine Number...";
                        t = txtCode;
                    }
                    // Name and IP are checked against other rows only when they differ from the
                    // values loaded on row entry, and only while no earlier check has failed.
                    if (!flg && oldname != name) {
                        sql = "select top 1 machinename from machine where machinename=N'" + sqlStr(name) + "'";
                        dt = ut.getTable(sql, 3000, false, false);
                        if (dt != null) {
                            flg = true;
                            msg = ut.Language == "th" ? "ชื่อข้อมูลซ้ำ...กรุณาป้อนข้อมูลใหม่" : "Duplicate Data...";
                            t = txtName;
                        }
                    }
                    if (!flg && oldip != ip) {
                        sql = "select top 1 machinename from machine where ip=N'" + sqlStr(ip) + "'";
                        dt = ut.getTable(sql, 3000, false, false);
                        if (dt != null) {
                            flg = true;
                            msg = ut.Language == "th" ? "ข้อมูล IP Address ซ้ำ... กรุณาป้อนข้อมูลใหม่" : "Duplicate IP Address...";
                            t = txtIP;
                        }
                    }
                    // The update is always built but runs only when no duplicate flag was set; the
                    // WHERE uses oldcode, so the machine number itself can be changed.
                    sql = "update machine set machineno=N'" + sqlStr(code) + "',machinename=N'" + sqlStr(name) + "',ip=N'" + sqlStr(ip) + "',port=N'" + sqlStr(port) + "',";
                    sql += "modelcode=N'" + sqlStr(model) + "',autodownloadtype=" + type + ",dnsflg=" + dnsf;
                    sql += ",password = '" + sqlStr(txtpass.Text) + "' where machineno=N'" + sqlStr(oldcode) + "'";
                    // Setting the count to 0 stops gvFormat from writing the row count into
                    // MachineQty2 afterwards.
                    ut.MachineQty2 = 0;
                }
                // t is set on every branch that sets flg, so focusing it is always possible here.
                if (flg) {
                    ut.showMsg2(msg, "");
                    t.Focus();
                } else {
                    // After a successful write, oldcode takes the saved number so the cancel path
                    // reloads the grid and reselects this machine.
                    if (ut.Execute(sql,0)) {
                        oldcode = code;
                        btnCancel_Click(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Picks an image file for a known lower-case model code and shows it from the icon folder
        /// under the start-up path; unknown codes leave the picture empty.
        /// </summary>
        void machineImg(PictureBox mp, string model = "") {
            string img = "";
            mp.Image = null;
            if (model == "ci100s") {
                img = "100S.JPG";
            } else if (model == "ci690s") {
                img = "690S.png";
            } else if (model == "ci680s") {
                img = "Ci680S.png";
            } else if (model == "cmif63") {
                img = "F63.png";
            } else if (model == "cmif65s") {
                img = "F65S.jpg";
            } else if (model == "cmi681s") {
                img = "681S.jpg";
            } else if (model == "cif69s") {
                img = "CiF69S.jpg";
            } else if (model == "cms f-208") {
                img = "Cms-f-208.jpg";
            }
            // ImageLocation loads the file by path; the image was already cleared at the top, so
            // the else branch changes nothing.
            if (img.Length>0) {
                mp.ImageLocation = Application.StartupPath+"\\icon\\" + img;
            } else {
                mp.Image = null;
            }
             return ;
        }

        /// <summary>
        /// Copies the entered row into the edit fields and stores the old* snapshot that save,
        /// delete and connect read.
        /// </summary>
        private void gv_RowEnter(object sender, DataGridViewCellEventArgs e) {
            string s = "";
            string ftype = "0";
            string dnsf = "0";
            // Clearing first also empties the downloaded user list and logs, so moving to another
            // machine drops results from the previous one.
            clearTxt();
            if (gv.Rows.Count > 0) {
                if (e.RowIndex >= 0) {
                    // Cells are read with ToString, so a null cell here would throw; the query
                    // returns port through isnull, so port is never null.
                    oldcode = gv["machineno", e.RowIndex].Value.ToString();
                    txtCode.Text = oldcode;
                    oldname = gv["machinename", e.RowIndex].Value.ToString();
                    txtName.Text = oldname;
                    cbbModel.Text = gv["modelcode", e.RowIndex].Value.ToString();
                    s = gv["modelcode", e.RowIndex].Value.ToString().ToLower();
                    txtIP.Text = gv["ip", e.RowIndex].Value.ToString();
                    oldip = txtIP.Text;
                    txtPort.Text = gv["port", e.RowIndex].Value.ToString();
                    txtpass.Text = gv["password", e.RowIndex].Value.ToString();
                    dnsf= gv["dnsflg", e.RowIndex].Value.ToString();
                    sql = "select series from machinemodel where modelcode  = '"+sqlStr(cbbModel.Text)+"' order by modelcode";
                    DataTable dt2 = ut.getTable(sql, 3000, false, false);
                }
            }
        }

        /// <summary>
        /// Uses the form's KeyPreview: while editing, Enter moves to the next field and Esc (27)
        /// cancels; while browsing, Esc closes the form.
        /// </summary>
        private void FrmMachine_KeyPress(object sender, KeyPressEventArgs e) {
            if (addedit.Length > 0) {
                if (e.KeyChar == '\r') {
                    SendKeys.Send("{tab}");
                } else if (e.KeyChar == 27) {
                    btnCancel_Click(sender, e);
                }
            } else {
                if (e.KeyChar == 27) {
                    Close();
                }
            }
        }

        /// <summary>
        /// Function keys: F2 add, F3 edit, F4 delete, F12 model regeneration and Esc close while
        /// browsing; Esc cancel and F9 save while editing.
        /// </summary>
        private void FrmMachine_KeyDown(object sender, KeyEventArgs e) {
            // Returns early for users whose usertype is not -1 unless load opened the gate, e.g.
            // okok2 still 0 means no shortcut runs for them.
            if (ut.usertype != -1) {
                if (okok1 != okok2)
                    return;
            }
            // Escape here and the KeyPress handler may both react to the same press; either way
            // the form ends up closing or leaving edit mode.
            if (addedit == "") {
                if (e.KeyData == Keys.Escape) {
                    if (ut.MachineConected) {
                        Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                        FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                    }
                    Close();
                } else if (e.KeyData == Keys.F2) {
                    btnAdd_Click(sender, e);
                } else if (e.KeyData == Keys.F3) {
                    btnEdit_Click(sender, e);
                } else if (e.KeyData == Keys.F4) {
                    btnDel_Click(sender, e);
                } else if (e.KeyData == Keys.F12) {
                    if (ut.confirm(ut.Language == "th" ? "คุณต้องการให้ระบบสร้างรุ่นของเครื่องบันทึกเวลาใหม่หรือไม่ ?" : "Do you want to allow system regenerate machine model ?", "")) {
                        ut.genMachineModel();
                    }
                }
            } else {
                if (e.KeyData == Keys.Escape) {
                    btnCancel_Click(sender, e);
                } else if (e.KeyData == Keys.F9) {
                    btnSave_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Connects to the machine in the edit fields; the path depends on face.cameraC and both
        /// paths turn Util's auto-download timers off first.
        /// </summary>
        private void menuConnect_Click(object sender, EventArgs e) {
            // When any machine row has the current model, cameraC is set to 0 so the FaceReg path
            // is used; otherwise the value it already has decides.
            sql = "select series from machine where modelcode= '"+sqlStr(cbbModel.Text)+"'";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null && dt.Rows.Count > 0) {
                face.cameraC = 0;
            }
            // FaceReg path: it loads the device users into dataGridView1 before checking the
            // connection, then shows the tab panel only if ConnectFace succeeds.
            if (face.cameraC==0) {
                face.IP = txtIP.Text;
                face.getuser();
                paneladd.Visible = false;
                getdataG();
                // Auto download is paused while this form talks to a device; disconnect and
                // closing restore it from autoDnflg.
                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;
                // ConnectFace takes only the IP text; the port and machine number fields are not
                // used on this path.
                if (face.ConnectFace(txtIP.Text, 0)) {
                    lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                    ut.MachineConected = true;
                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ";
                } else {
                    MessageBox.Show(ut.Language == "th" ? "ไม่สามารถเชื่อมต่อได้" : "Not Connect");
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                }
            } else {
                // FKAttendDLL path: it drops any existing connection, waits about two seconds,
                // then opens a network connection with the number, IP and port from the fields.
                ut.autoDnFlg = false;
                ut.timeAuto1.Enabled = ut.autoDnFlg;
                ut.timeAuto2.Enabled = ut.autoDnFlg;
                if (ut.MachineConected) {
                    Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    FKAttendDLL.FK_DisConnect(ut.machineHandle);

                }
                // The UI thread sleeps for 2000 ms while a second thread runs ut.delay, which is
                // then aborted.
                System.Threading.Thread t = new System.Threading.Thread(ut.delay);
                t.Start();
                System.Threading.Thread.Sleep(2000);
                t.Abort();

                string buffer12 = "";
                long iRet = -1;
                int bps = 0;
                string ipadd = txtIP.Text.Trim();

                int iPortNo;
                // Convert.ToInt32 throws on an empty or non-numeric port, ending the connect
                // attempt with an unhandled exception.
                iPortNo = (Convert.ToInt32(txtPort.Text));

                int nm = 5000;

                int nki = 0;


                string numIndex = txtCode.Text.Trim();
                // The machine number text is turned into an int with FKAttendDLL.GetInt and
                // identifies the device in the connect call.
                int iMachineNumber = (int)FKAttendDLL.GetInt(numIndex);



                int m_protocoltype = 1261;
                
                lbStatus.Text = ut.Language == "th" ? "กำลังเชื่อมต่อ..." : "Connecting...";
                Application.DoEvents();
                // DoEvents above lets the "Connecting..." text paint before this blocking call.
                FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(iMachineNumber, ipadd, iPortNo, nm, nki, bps, m_protocoltype);
                // A positive handle means success; zero or a negative value is passed to
                // ReturnResultPrint as an error code for the message box.
                if (FKAttendDLL.nCommHandleIndex > 0) {
                    nhMc = FKAttendDLL.nCommHandleIndex;
                    // machineHandle holds the machine number rather than the handle, and the
                    // download later uses it as machineno in studentmachine rows.
                    ut.machineHandle = iMachineNumber;

                    buffer12 = "";
                    // The product data read here is stored as the machine's snno only when the
                    // call returns 1.
                    iRet = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, 1, ref buffer12);
                    if (iRet == 1) {
                        ut.Execute("update machine set snno = N'" + sqlStr(buffer12) + "' where machineno = " + iMachineNumber,0);
                    }
                    lbStatus.Text = ut.Language == "th" ? "เชื่อมต่อแล้ว" : "Connected";
                    ut.MachineConected = true;
                    splitContainer1.Tag = splitContainer1.Panel1.Width.ToString();
                    pnTab.Visible = true;
                    getMachineInfo();
                    
                    lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendace Machines ";
                } else {
                    iRet = FKAttendDLL.nCommHandleIndex;
                    lbStatus.Text = ut.Language == "th" ? "ไม่สามารถเชื่อมต่อเครื่องได้" : "Can not Connect";
                    MessageBox.Show(FKAttendDLL.ReturnResultPrint(iRet), "error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
                // Stops the status blink; the inquiry and download handlers turn the timer on
                // again while they work.
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Disconnects only when Util reports a live connection, but always restores the
        /// auto-download timers to the setting saved at load.
        /// </summary>
        private void menuDisConnect_Click(object sender, EventArgs e) {
            if (ut.MachineConected) {
                Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                gv.Visible = true;
                lbStatus.Text = ut.Language == "th" ? "ตัดการเชื่อมต่อแล้ว" : "Disconnected";
                ut.MachineConected = false;
                ut.machineHandle = 0;
                pnTab.Visible = false;
                lbCaption.Text = ut.Language == "th" ? "ข้อมูลเครื่องบันทึกเวลา" : "Time Attendance Machines";
                txtSeachDownLoad.Text = "";
                gv.Focus();
            }
            // Runs even when nothing was connected, so cancel and exit always leave Util's timers
            // as they were before this form changed them.
            ut.autoDnFlg = autoDnflg;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        /// <summary>
        /// Blinks the status label while Util.processing is set and keeps it visible otherwise.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if (ut.processing) {
                lbStatus.Visible = !lbStatus.Visible;
            } else {
                lbStatus.Visible = true;
            }
        }

        /// <summary>
        /// Reads the device clock into setTime and shows only the result text of the call.
        /// </summary>
        private void btnRecvTime_Click(object sender, EventArgs e) {
            int ret = 0;
            DateTime setTime = DateTime.Now;
            ret = FKAttendDLL.FK_GetDeviceTime(FKAttendDLL.nCommHandleIndex, ref setTime);
            lbStatus.Text = FKAttendDLL.ReturnResultPrint(ret);
        }

        /// <summary>
        /// Runs a fixed series of device info and status queries; each failing call writes its
        /// error to the status label, so a later failure replaces an earlier one.
        /// </summary>
        private void getMachineInfo() {
            if (ut.MachineConected) {
                int iRet = 0;
                lbStatus.Text = ut.Language == "th" ? "กำลังทำงาน..." : "Working...";
                Application.DoEvents();
                string serialStr = "";
                iRet = FKAttendDLL.FK_GetProductData(1, 4, ref serialStr);
                int devId = 0;
                iRet = FKAttendDLL.FK_GetDeviceInfo(FKAttendDLL.nCommHandleIndex, 2, ref devId);
                // devId is reused for every query and its values are not used here; only the
                // return codes matter.
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 2, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 9, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 10, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 3, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 8, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 6, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                iRet = FKAttendDLL.FK_GetDeviceStatus(FKAttendDLL.nCommHandleIndex, 4, ref devId);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                }
                // Success is reported only when the last status query returned 1, e.g. an earlier
                // failure followed by a good last call still shows "Read success".
                if (iRet == 1) {
                    lbStatus.Text = ut.Language == "th" ? "อ่านค่าสำเร็จ" : "Read success";
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends power-off; any exception from the call is caught so
        /// the form stays open.
        /// </summary>
        private void menuPowerOff_Click(object sender, EventArgs e) {
            if (ut.confirm(ut.Language == "th" ? "คุณต้องการปิดเครื่องบันทึกเวลาหรือไม่" : "Do yu want to turn off", "")) {
                lbStatus.Text = ut.Language == "th" ? "กำลังปิดเครื่อง" : "Turning off";
                Application.DoEvents();
                try {
                    int iRet = FKAttendDLL.FK_PowerOffDevice(FKAttendDLL.nCommHandleIndex);
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                    Application.DoEvents();
                } catch {
                }
            }
        }

        /// <summary>
        /// Sends power-on through the current shared handle and clears the status afterwards
        /// without checking the result.
        /// </summary>
        private void menuPowerON_Click(object sender, EventArgs e) {
            lbStatus.Text = ut.Language == "th" ? "กำลังเปิดเครื่อง" : "Turning On";
            Application.DoEvents();
            FKAttendDLL.FK_PowerOnAllDevice(FKAttendDLL.nCommHandleIndex);
            lbStatus.Text = "";
        }

        private void bntGetInfo_Click(object sender, EventArgs e) {
            getMachineInfo();
        }

        /// <summary>
        /// Cleanup on close: clears the enrolment buffer, disconnects if connected, waits about two
        /// seconds, and restores the auto-download timers.
        /// </summary>
        private void FrmMachine_FormClosing(object sender, FormClosingEventArgs e) {
            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
            if (ut.MachineConected) {
                FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
            }

            // Same pause as in connect: the UI thread sleeps 2000 ms while a helper thread runs
            // ut.delay and is then aborted.
            System.Threading.Thread t = new System.Threading.Thread(ut.delay);
            t.Start();
            System.Threading.Thread.Sleep(2000);
            t.Abort();
            ut.autoDnFlg = autoDnflg;
            ut.timeAuto1.Enabled = ut.autoDnFlg;
            ut.timeAuto2.Enabled = ut.autoDnFlg;
        }

        /// <summary>
        /// Both mouse handlers only pump pending messages.
        /// </summary>
        private void btnShowPassword_MouseDown(object sender, MouseEventArgs e) {
            Application.DoEvents();
        }

        private void btnShowPassword_MouseUp(object sender, MouseEventArgs e) {
            Application.DoEvents();
        }

        /// <summary>
        /// Rejects every key that is not a digit, backspace included.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !Char.IsDigit(e.KeyChar);
        }

        /// <summary>
        /// Handled the same way as disconnect.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e) {
            menuDisConnect_Click(sender, e);
        }

        /// <summary>
        /// Fills the checked list with the users on the connected device, using FaceReg or
        /// FKAttendDLL depending on face.cameraC.
        /// </summary>
        private void btnGetEnrollinfo_Click(object sender, EventArgs e) {
            txtSeachDownLoad.Text = "";
            pnDataInsert.Visible = false;
            clb.Items.Clear();
            btnSelAll.Visible = false;
            btnUnSelAll.Visible = false;
            int iRet = 0;
            string StringEnrollNumber = "";
            uint iEnrollNumber = 0;

            int iRetryCnt = 0;
            int iPrivilege = 0;
            int iEnabled = 0;
            // FaceReg path: each non-empty user string becomes one numbered line built from fixed
            // positions of its split parts.
            if (face.cameraC == 0) {
                int n = 0;
                face.getuser();
                if (face.getuserall.Length != 0) {
                    lbHeader.Text = ut.Language == "th" ? "    ลำดับ     เลขที่พนง.    ชื่อผู้ใช้    เลข ID ผู้ใช้ในเครื่อง      " : " number   Enroll#    Username    number ID";
                    for (int j = 0; j < face.getuserall.Length; j++) {
                        if (face.getuserall[j] != "") {
                            n++;
                            // Splitting on ':' and '"' gives fixed positions; the line shows parts
                            // 23, 18 and 4, so a string with fewer than 24 parts throws here.
                            string[] years = face.getuserall[j].Split(new char[] { ':', '"' });
                            string name = years[4];
                            string idt = years[23];
                            clb.Items.Add("  " + n + "           " + years[23] + "             " + years[18] + "          " + years[4]);
                            clb.TopIndex = clb.Items.Count - 1;
                            lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                            btnSelAll.Visible = true;
                            btnUnSelAll.Visible = true;
                            ut.processing = true;

                        }
                      
                    }
                } else {
                    MessageBox.Show(ut.Language == "th" ? "ไม่มีข้อมูลผู้ใช้" : "No User");
                }

            } else {
                // FKAttendDLL path: restores the shared handle from nhMc, reads device info, then
                // asks the device to prepare its user list.
                lbHeader.Text = ut.Language == "th" ? "    เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้         ใช้งาน   บัตร#" : "    Enroll#         Data Type       User Type       Acitve    Card#";
                FKAttendDLL.nCommHandleIndex = nhMc;
                getMachineInfo();
                lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing";
                Application.DoEvents();
                // FK_ReadAllUserID must return 1 before the FK_GetAllUserID calls below can walk
                // the list.
                iRet = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                } else {
                    timer1.Enabled = true;
                    ut.processing = true;
                    int iRetC;
                    string tt = "";
                    byte[] Packa = new byte[0];
                    int index = 0;
                    string lh = "       :       ";
                    int dataType = 0;
                    // Reads one user record per call until the call returns anything other than 1.
                    while (true) {

                        // dataType stays 0 here, so the numeric-ID call is always used and its
                        // number is copied into StringEnrollNumber.
                        if (dataType == 1) {
                            iRet = FKAttendDLL.FK_GetAllUserID_StringID(FKAttendDLL.nCommHandleIndex, ref StringEnrollNumber, ref iRetryCnt, ref iPrivilege, ref iEnabled);

                        } else {
                            iRet = FKAttendDLL.FK_GetAllUserID(FKAttendDLL.nCommHandleIndex, ref iEnrollNumber, ref iRetryCnt, ref iPrivilege, ref iEnabled);

                            if (iRet == 1) {
                                StringEnrollNumber = iEnrollNumber.ToString();
                            }
                        }
                        // A return of -7 is turned into 1, so reaching that code counts as a
                        // normal end of the list and the success branch below runs.
                        if (iRet != 1) {
                            if (iRet == -7) {
                                iRet = 1;
                            }
                            break;
                        }

                        // For records with backup number 11 the enrolment data is fetched and its
                        // text after the first 8 characters is kept in tt for the Card# column.
                        if (iRetryCnt == 11) {
                            iRetC = 0;
                            Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                            if (dataType == 1) {
                                iRet = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, StringEnrollNumber, iRetryCnt, ref iPrivilege, ut.mbytCurEnrollData, ref iRetC);
                            } else {
                                iRet = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, iEnrollNumber, iRetryCnt, ref iPrivilege, ut.mbytCurEnrollData, ref iRetC);
                            }
                            // ut.getFpData builds the package from ut.mbytCurEnrollData for that
                            // backup number, so the buffer must be filled by the call just above.
                            Packa = ut.getFpData(iRetryCnt);
                            tt = "";
                            tt = FKAttendDLL.ByteArrayUtf8ToString(Packa);
                            if (tt.Length > 8) {
                                tt = tt.Substring(8).Trim();
                            }
                        }
                        index = index + 1;
                        // Line layout is "number : data type : Admin/User : E/D : card", with ':'
                        // as the field separator the download later splits on; the number is
                        // padded to 5 characters.
                        clb.Items.Add("    " + StringEnrollNumber.PadLeft(5, ' ') + lh + ut.FuncStringFromBackupNumber(iRetryCnt).Trim() + lh + ((iPrivilege == 1) ? "Admin" : "User") + lh + ((iEnabled == 1) ? "E" : "D") + "  : " + tt);
                        clb.TopIndex = clb.Items.Count - 1;
                        Application.DoEvents();
                    }
                    // On success every item is ticked, the list is sorted and reversed, and then
                    // only users not yet active in the student table stay ticked.
                    if (iRet == 1) {
                        lbStatus.Text = "ดึงข้อมูลสำเร็จ";
                        btnSelAll.Visible = true;
                        btnUnSelAll.Visible = true;
                        // These ticks are lost when the items are cleared and re-added below; the
                        // loop at the end sets the final ticks.
                        btnSelAll_Click(sender, e);
                        try {
                            // Sorting happens on the padded text, e.g. "    5" comes before "
                            // 12"; copying from last to first then gives descending order, e.g. a,
                            // b, c becomes c, b, a.
                            clb.Sorted = true;
                            string[] itms = new string[clb.Items.Count];
                            string j = "";
                            int cn = clb.Items.Count;
                            int y = 0;
                            for (int i = cn - 1; i >= 0; i--) {
                                itms[y] = clb.Items[i].ToString();
                                y++;
                            }
                            // Sorted is turned off before re-adding so the reversed order is kept.
                            clb.Sorted = false;
                            clb.Items.Clear();
                            clb.Items.AddRange(itms);
                            y = 0;
                            // The text before the first ':' is the padded number, used directly in
                            // the SQL; users with no active student row get ticked, e.g. a new
                            // enrolment 17 is ticked and a known active one is not.
                            foreach (string s in clb.Items) {
                                j = s.Split(new char[] { ':' })[0];
                                sql = "select enrollnumber from student where enrollnumber=" + j + " and active=1";
                                if (ut.haveData(sql).Length == 0)
                                    clb.SetItemChecked(y, true);
                                y++;
                            }
                        } catch (Exception) {
                        }
                        clb.Select();
                        clb.Focus();
                    } else {
                        lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                    }
                    ut.processing = false;
                }
                Application.DoEvents();
            }
            timer1.Enabled = false;
        }

        private void btnSelAll_Click(object sender, EventArgs e) {
            for (int i = 0; i < clb.Items.Count; i++) {
                clb.SetItemChecked(i, true);
            }
            clb.Select();
            clb.Focus();
        }

        private void btnUnSelAll_Click(object sender, EventArgs e) {
            for (int i = 0; i < clb.Items.Count; i++) {
                clb.SetItemChecked(i, false);
            }
            clb.Select();
        }

        /// <summary>
        /// Copies each ticked user from the device into the student and studentmachine tables and
        /// lists what was inserted; it needs a prior inquiry and at least one ticked line.
        /// </summary>
        private void btnDownloadEnrallinfo_Click(object sender, EventArgs e) {
            txtSeachDownLoad.Text = "";
            lBox.Items.Clear();
            int iRet = 0;
            int nr = clb.Items.Count;
            int nc = 0,
                nc1 = 0,
                nc2 = 0,
                nc3 = 0,
                nc4 = 0;
            int dateType = 1;
            // An empty list means no inquiry has run yet.
            if (nr == 0) { //ยังไม่สอบถามข้อมูลผู้ใช้
                ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First", "");
            } else { //เลือกรายการ
                // nr is reused to count the ticked lines, which is also the "Selected" figure in
                // the summary.
                nr = 0;
                foreach (string s in clb.CheckedItems) {
                    nr++;
                }
                if (nr == 0) { //ยังไม่ได้เลือกรายการ
                    ut.showMsg(ut.Language == "th" ? "คุณยังไม่ได้เลือกรายการที่ต้องการจะดาวน์โหลด" : "Please selecte data that you want from the list", "");
                    return;
                }

                ut.processing = true;
                lbStatus.Text = ut.Language == "th" ? "กำลังดึงข้อมูล..." : "Processing...";
                Application.DoEvents();

                FKAttendDLL.nCommHandleIndex = nhMc;
                // With dateType 0, records are always fetched by numeric enroll number.
                dateType = 0;
                // The model's capability flags decide which record types are skipped below; when
                // the model row is missing, the flags keep their previous values.
                sql = "select isnull(fingerflg,0),isnull(cardflg,0),isnull(faceflg,0) from machinemodel where modelcode=N'" + sqlStr(cbbModel.Text) + "'";
                DataTable dtFlg = ut.getTable(sql, 3000, false, false);
                if (dtFlg != null) {
                    fingerflg = Convert.ToInt32(dtFlg.Rows[0][0]);
                    cardflg = Convert.ToInt32(dtFlg.Rows[0][1]);
                    faceflg = Convert.ToInt32(dtFlg.Rows[0][2]);
                }
                // Resets the device user list before reading records one by one.
                iRet = FKAttendDLL.FK_ReadAllUserID(FKAttendDLL.nCommHandleIndex);
                if (iRet != 1) {
                    lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                } else {
                    timer1.Enabled = true;
                    pnDataInsert.Visible = true;
                    lBox.Items.Clear();
                    lBox.Items.Add("---------------------------------------------------------------------------");
                    if (ut.Language == "th") {
                        lBox.Items.Add("เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้     ใช้งาน");
                    } else {
                        lBox.Items.Add("Enroll#      Data Type     User Type    Active");
                    }
                    lBox.Items.Add("---------------------------------------------------------------------------");

                    string ssn = "";
                    string s = "";
                    uint n = 0;
                    int bn = 0;
                    string s1 = "";
                    int iPrivilege = 0;
                    int iPassWordLen = 0;
                    byte[] Pack;
                    byte[] b2 = new byte[0];
                    string s2 = "";
                    string sp = "";
                    System.Array.Clear(ut.mbytCurEnrollData, 0, ut.mbytCurEnrollData.Length);
                    // Each ticked line is split on ':'; part 0 is the enroll number and part 1 the
                    // data type text.
                    foreach (string itm in clb.CheckedItems) {
                        string[] arr = itm.Split(new char[] { ':' });
                        // Lines from the FaceReg inquiry use a different layout without enough ':'
                        // fields; fewer than 4 parts stops the whole download with the inquiry
                        // message.
                        if (arr.Length < 4) { //ยังไม่สอบถามข้อมูลผู้ใช้
                            pnDataInsert.Visible = false;
                            lBox.Items.Clear();
                            ut.showMsg2(ut.Language == "th" ? "คุณยังไม่ได้สอบถามข้อมูลผู้ใช้จากเครื่องบันทึกเวลา" : "Please inquiery enroll detail from Time Attendance Machine First", "");
                            break;
                        }

                        // A number that does not fit UInt32 throws in the conversion below; the
                        // outer catch shows the error and the next line continues.
                        s = itm.Split(new char[] { ':' })[0].Trim();
                        s1 = itm.Split(new char[] { ':' })[1].Trim();
                        if (s != null) {
                            if (s.Length > 0) {
                                iPrivilege = 0;
                                iPassWordLen = 0;
                                s = s.Trim();
                                try {
                                    n = Convert.ToUInt32(s);
                                    // ut.nBackupNumber turns the data type text back into the
                                    // backup number the device uses.
                                    bn = ut.nBackupNumber(s1);

                                    ssn = "";

                                    // Record types the model does not support are skipped: 0 to 9
                                    // need fingerflg, 11 needs cardflg, 12 needs faceflg; other
                                    // numbers are always processed.
                                    if (bn >= 0 && bn <= 9) {
                                        if (fingerflg == 0) {
                                            continue;
                                        }
                                    } else if (bn == 11) {

                                        if (cardflg == 0) {
                                            continue;
                                        }
                                    } else if (bn == 12) {

                                        if (faceflg == 0) {
                                            continue;
                                        }
                                    }
                                    // A successful fetch fills ut.mbytCurEnrollData and
                                    // iPassWordLen; a failed fetch only shows its error and moves
                                    // on.
                                    if (dateType == 1) {
                                        iRet = FKAttendDLL.FK_GetEnrollData_StringID(FKAttendDLL.nCommHandleIndex, s, bn, ref iPrivilege, ut.mbytCurEnrollData, ref iPassWordLen);
                                    } else {
                                        iRet = FKAttendDLL.FK_GetEnrollData(FKAttendDLL.nCommHandleIndex, n, bn, ref iPrivilege, ut.mbytCurEnrollData, ref iPassWordLen);
                                    }
                                    if (iRet == 1) {
                                        // For backup number 11 the card text is taken after the
                                        // first 8 characters of the package, as in the inquiry.
                                        Pack = ut.getFpData(bn);
                                        s2 = "";
                                        // For other types s2 stays empty, so the student's cardno
                                        // below is set to an empty string.
                                        if (bn == 11) {
                                            s2 = FKAttendDLL.ByteArrayUtf8ToString(Pack);
                                            if (s2.Length > 8) {
                                                s2 = s2.Substring(8).Trim();
                                            }
                                        }
                                        if (ssn.Length == 0) {
                                            ssn = s;
                                        }
                                        // A student row is created with the enroll number as both
                                        // code and number, and the number text as its name; an
                                        // existing row only gets its cardno replaced.
                                        sql = "select enrollnumber from student where enrollnumber=" + n;
                                        if (ut.haveData(sql).Length == 0) {
                                            sql = "insert into student (studentcode,enrollnumber,studentname,cardno) values (";
                                            sql += "N'" + n.ToString() + "'," + n + ",N'" + sqlStr(ssn) + "',N'" + sqlStr(s2) + "'";
                                            sql += ")";
                                            ut.Execute(sql,0);
                                        } else {
                                            sql = "update student set cardno=N'" + sqlStr(s2) + "' where enrollnumber=" + n;
                                            ut.Execute(sql,0);
                                        }

                                        // b2 starts empty so that records without a face photo
                                        // store a zero-length face value.
                                        b2 = new byte[0];
                                        if (bn == 12) { //Face template
                                            sp = "";
                                            int nUserFaceLen = 0;
                                            // Two-call pattern: the first call with an empty
                                            // buffer returns the photo length, the second fills a
                                            // buffer of that size.
                                            iRet = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, n, b2, ref nUserFaceLen);
                                            if (iRet == 1) {

                                                // A returned length of 0 gives an empty array, so an
                                                // empty face value is stored.
                                                b2 = new byte[nUserFaceLen];
                                                iRet = FKAttendDLL.FK_GetEnrollPhoto(FKAttendDLL.nCommHandleIndex, n, b2, ref nUserFaceLen);
                                                if (iRet == 1) {

                                                    object o1 = new VariantWrapper(b2);
                                                    MemoryStream str = new MemoryStream(b2);

                                                    str.Dispose();
                                                }
                                            } else {
                                                lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                                                sp = ut.Language == "th" ? "     โหลดภาพไม่ได้" : "     Load photo fail";
                                            }
                                        }
                                        // The package from getFpData is stored unchanged as the
                                        // fpdata value.
                                        byte[] b1 = (byte[])Pack;
                                        // A row is keyed by device number, enroll number and
                                        // backup number (fingerno), so each record type of a user
                                        // gets its own row.
                                        sql = "select enrollnumber from studentmachine where machineno=" + ut.machineHandle + " and enrollnumber=" + n + " and fingerno=" + bn;
                                        if (ut.haveData(sql).Length == 0) {
                                            sql = "insert into studentmachine (enrollnumber,machineno,fingerno,privilege,password,fpdata";
                                            // The insert includes the face column only when the
                                            // model supports faces; the update always sets face,
                                            // to an empty array for non-photo records.
                                            if (faceflg == 1)
                                                sql += ",face";
                                            sql += ") values (";
                                            sql += n + "," + ut.machineHandle + "," + bn + "," + iPrivilege + "," + iPassWordLen + ",@fpda";
                                            if (faceflg == 1)
                                                sql += ",@face";

                                            sql += ")";
                                        } else {
                                            // The password column receives the length value
                                            // returned by the enrolment fetch.
                                            sql = "update studentmachine set privilege=" + iPrivilege + ",password=" + iPassWordLen;
                                            sql += ",fpdata=@fpda,face=@face";
                                            sql += " where machineno=" + ut.machineHandle + " and enrollnumber=" + n + " and fingerno=" + bn;
                                        }
                                        // Both parameters are always added; the insert without
                                        // @face simply does not use it.
                                        using (SqlCommand cmd = new SqlCommand(sql, ut.Con())) {
                                            cmd.Parameters.AddWithValue("@fpda", b1);
                                            cmd.Parameters.AddWithValue("@face", b2);
                                            try {
                                                cmd.ExecuteNonQuery();
                                                lBox.Items.Add(itm + sp);
                                                lBox.TopIndex = lBox.Items.Count - 1;
                                                nc++;
                                                // Counters are picked by substrings of the line
                                                // text, so one line can raise more than one counter.
                                                if (itm.Contains("Fp")) {
                                                    nc2++;
                                                }
                                                if (itm.Contains("Card")) {
                                                    nc1++;
                                                }
                                                if (itm.Contains("Face")) {
                                                    nc3++;
                                                }
                                                if (itm.Contains("Pass")) {
                                                    nc4++;
                                                }
                                            } catch (Exception ex) {
                                                // A failed write shows the error and SQL, then adds
                                                // the line to the error list; the header is added
                                                // only before the first error.
                                                ut.showMsg(ex.ToString() + "\n" + sql,"");
                                                if (lBoxError.Items.Count == 0) {
                                                    lBoxError.Items.Add("---------------------------------------------------------------------------");
                                                    if (ut.Language == "th") {
                                                        lBoxError.Items.Add("เลขที่พนง.     ประเภทข้อมูล     ประเภทผู้ใช้     ใช้งาน");
                                                        lBoxError.Items.Add("Enroll#      Data Type     User Type    Active");
                                                    }
                                                    lBoxError.Items.Add("---------------------------------------------------------------------------");
                                                }
                                                lBoxError.Items.Add(itm);
                                                lBoxError.TopIndex = lBoxError.Items.Count - 1;
                                            } finally {
                                                // The connection from ut.Con() is closed after every
                                                // record, whether the write worked or not.
                                                cmd.Connection.Close();
                                            }
                                        }
                                    } else {
                                        lbStatus.Text = FKAttendDLL.ReturnResultPrint(iRet);
                                    }
                                    Application.DoEvents();
                                } catch (Exception err) {
                                    ut.showMsg2(err.ToString() + "\n" + s,"");
                                }
                            }
                        }
                    }
                    // Summary line, e.g. "Selected : 5, Inserted : 4, Fp : 2,Pass : 0, Card : 1,
                    // Face : 1".
                    lBox.Items.Add("---------------------------------------------------------------------------");
                    lBox.Items.Add("Selected : " + nr.ToString() + ", Inserted : " + nc.ToString() + ", Fp : " + nc2.ToString() +
                        ",Pass : " + nc4.ToString() + ", Card : " + nc1.ToString() + ", Face : " + nc3.ToString());
                    lBox.Items.Add("---------------------------------------------------------------------------");
                    lbStatus.Text = ut.Language == "th" ? "ดาวน์โหลดสำเร็จ" : "Finished";
                }
                ut.processing = false;

            }
            timer1.Enabled = false;
        }



        /// <summary>
        /// Selects the first list line containing the typed text; with several matches only the
        /// first is selected, and an empty search changes nothing.
        /// </summary>
        private void txtSeachDownLoad_TextChanged(object sender, EventArgs e) {

            string sks = txtSeachDownLoad.Text.ToString().Trim();
            if (sks.Length > 0) {
                if (clb.Items.Count > 0) {
                    int k = 0;
                    foreach (string s in clb.Items) {
                        if (s.Contains(sks)) {
                            clb.SetSelected(k, true);
                            break;
                        }
                        k++;
                    }
                }
            }
        }

        /// <summary>
        /// Machine number and port accept only digits and backspace (8).
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        }

        /// <summary>
        /// Disconnects first, then opens the delete dialog with the machine number in its Tag.
        /// </summary>
        private void btnDelOneUser_Click(object sender, EventArgs e) {
            menuDisConnect_Click(sender, e);
            FrmDelRegister f = new FrmDelRegister(ut);
            f.Tag = txtCode.Text;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Clears the search text and focuses it for a new search.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e) {
            txtSeachDownLoad.Text = "";
            txtSeachDownLoad.Focus();
        }

        private void btnEdit2_Click(object sender, EventArgs e) {
            btnEdit_Click(sender, e);
        }

        /// <summary>
        /// Passes the IP text and port text joined by ':' to the card upload dialog through its
        /// Tag.
        /// </summary>
        private void btnUploadCard_Click(object sender, EventArgs e) {
            FrmUploadCard f = new FrmUploadCard(ut);
            f.Tag = txtIP.Text + ":" + txtPort.Text;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// On Enter, the text is replaced by ut.getCardNumber's result and the caret moved to its
        /// end; numeric values are then searched in the list.
        /// </summary>
        private void txtSeachDownLoad_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                txtSeachDownLoad.Text = ut.getCardNumber(txtSeachDownLoad.Text);
                if (txtSeachDownLoad.TextLength > 0)
                    txtSeachDownLoad.SelectionStart = txtSeachDownLoad.TextLength;
                string sks = txtSeachDownLoad.Text.ToString().Trim();
                // Values above Int32 range are turned into their signed 32-bit form, e.g.
                // 3000000000 becomes 3000000000 - 4294967296 = -1294967296, before searching.
                if (FKAttendDLL.IsNumeric(sks)) {
                    long ic = Convert.ToInt64(sks);
                    if (ic > 2147483647) {
                        ic = (ic - 4294967295 - 1);
                        sks = ic.ToString();
                    }
                    if (sks.Length > 0) {
                        if (clb.Items.Count > 0) {
                            int k = 0;
                            foreach (string s in clb.Items) {
                                if (s.Contains(sks)) {
                                    clb.SetSelected(k, true);
                                    break;
                                }
                                k++;
                            }
                        }
                    }
                }
            }
        }

        private void txttype_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Lets the user choose a picture, keeps its path in `part` and shows it in the user panel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (op.ShowDialog() == DialogResult.OK) {
                part = op.FileName;
                pictureBox1.Image = new Bitmap(part);
            }
        }

        private void button3_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Shows a folder chooser starting at My Computer; the result is not read.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e) {
            FolderBrowserDialog fl = new FolderBrowserDialog();
            fl.RootFolder = Environment.SpecialFolder.MyComputer;
            fl.ShowNewFolderButton = true;
            fl.ShowDialog();
        }


        /// <summary>
        /// Rebuilds dataGridView1 from the users FaceReg reads from the device: ID and name
        /// columns, plus one image column added the first time rows appear.
        /// </summary>
        void getdataG() {
            table = new DataTable();
            int n = 0;
            String ss = "0";
            try {
                face.getuser();
                face.getcountuser("");
                sumuser.Text = Convert.ToDouble(face.getcountuser("")).ToString();
                DataColumn dcID = new DataColumn();
                dcID.ColumnName = "เลขที่ในกล้อง";
                dcID.ReadOnly = true;
                dcID.Unique = false;
                table.Columns.Add(dcID);

                DataColumn dcName = new DataColumn();
                dcName.ColumnName = "ชื่อในกล้อง";
                dcName.AutoIncrement = false;
                dcName.ReadOnly = false;
                dcName.Unique = false;
                table.Columns.Add(dcName);

                DataRow row;
                // Each non-empty user string is split on tab, newline and '"'; parts 47 and 38
                // give the ID and the name.
                for (int i = 0; i < face.getuserall.Length; i++) {
                    if (face.getuserall[i] != "") {
                        // A string with fewer than 48 parts throws; the catch at the end then
                        // leaves the grid as it was at that point.
                        string[] years = face.getuserall[i].Split(new char[] { '\t', '\n', '"' });
                        row = table.NewRow();
                        row["เลขที่ในกล้อง"] = years[47].ToString();
                        row["ชื่อในกล้อง"] = years[38].ToString();
                        table.Rows.Add(row);
                    }
                }
                int f = table.Rows.Count;

                
                dataGridView1.DataSource = table;
                dataGridView1.Columns["เลขที่ในกล้อง"].HeaderText = ut.Language == "th" ? "เลขที่ในกล้อง" : "ID";
                dataGridView1.Columns["เลขที่ในกล้อง"].Tag = "เลขที่ในกล้อง:ID";
                dataGridView1.Columns["เลขที่ในกล้อง"].Width = 150;
                dataGridView1.Columns["ชื่อในกล้อง"].HeaderText = ut.Language == "th" ? "ชื่อในเครื่อง" : "Name";
                dataGridView1.Columns["ชื่อในกล้อง"].Tag = "ชื่อในเครื่อง:Name";
                dataGridView1.Columns["เลขที่ในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns["ชื่อในกล้อง"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

           
                dataGridView1.Columns["ชื่อในกล้อง"].Width = 250;
           

              
                dataGridView1.DefaultCellStyle.Font = new Font("Tahoma", 12F);
             

                // The image column is added only when the grid does not already have three
                // columns, so repeated reloads do not stack image columns.
                if (dataGridView1.Rows.Count > 0) 
                {
                    // With two bound columns the count is 2, so the column is added; after that it
                    // is 3 and the step is skipped.
                    if (dataGridView1.ColumnCount != 3)
                    {
                        gvImg = new DataGridViewImageColumn();
                        gvImg.Name = "รูปภาพ";
                        dataGridView1.Columns.Insert(dataGridView1.Columns.Count, gvImg);
                        dataGridView1.Columns["รูปภาพ"].HeaderText = ut.Language == "th" ? "รูปภาพ" : "Photo";
                        dataGridView1.Columns["รูปภาพ"].Tag = "รูปภาพ:Photo";
                        dataGridView1.Columns["รูปภาพ"].Width = 200;
                        
                        dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    foreach (DataGridViewRow rw in dataGridView1.Rows) {
                        ss = rw.Cells["เลขที่ในกล้อง"].Value.ToString();
                        n++;
                    
                    }
                    
                }
                
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Each new row is 100 pixels high so the image column has room.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            dataGridView1.Rows[e.RowIndex].Height = 100;
        }

        /// <summary>
        /// Outside add mode, entering a row copies its ID and name into the user panel; in add mode
        /// the fields stay blank for new input.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (add == true)
            {

            }
            else{
                if (dataGridView1.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        txtEnrollNumber.Text = dataGridView1["เลขที่ในกล้อง", e.RowIndex].Value.ToString();
                        txtnameuser.Text = dataGridView1["ชื่อในกล้อง", e.RowIndex].Value.ToString();
                    }
                }
            }
            
        }

        /// <summary>
        /// Enters add mode: shows the user panel with empty ID, name and picture.
        /// </summary>
        private void button6_Click(object sender, EventArgs e) {

            try
            {
                add = true;
                paneladd.Visible = true;
                txtnameuser.Text = "";
                txtEnrollNumber.Text = "";
                pictureBox1.Image = null;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears the panel fields but keeps the panel open and the add flag unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {

            txtnameuser.Text = "";
            txtEnrollNumber.Text = "";
            pictureBox1.Image = null;
        }
        /// <summary>
        /// Editing requires a selected user, i.e. a non-empty ID field; the ID field is locked so
        /// only the other details change.
        /// </summary>
        private void btnedi_Click(object sender, EventArgs e) {
            if (txtEnrollNumber.Text == "")
            {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกผู้ใช้" : "Add user Not","");
            }
            else
            {
                paneladd.Visible = true;
                txtEnrollNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Connects to the machine in txtIP, deletes the user in the ID field, then reloads the
        /// list.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e) {
            if (face.ConnectFace(txtIP.Text, 0)) {
                face.DeleteUser(txtEnrollNumber.Text);
                getdataG();
            }
        }

        /// <summary>
        /// Closes the panel, leaves add mode and unlocks the ID field that edit disabled.
        /// </summary>
        private void X_Click(object sender, EventArgs e) {
            paneladd.Visible = false;
            add = false;
            txtEnrollNumber.Enabled = true;
        }

        /// <summary>
        /// Reloads the device users, then filters them by the typed text; an empty text just
        /// reloads all.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e) {
            int n = 0;
            if (textBox1.Text.Length > 0) {
                getdataG();
                DataTable dt = (DataTable)dataGridView1.DataSource;
                DataView dv = new DataView(dt);
                // Quotes are doubled and both columns are matched with LIKE, e.g. "ab" keeps rows
                // whose ID or name contains "ab".
                dv.RowFilter = string.Format("เลขที่ในกล้อง like '%{0}%' or ชื่อในกล้อง like '%{0}%'", textBox1.Text.Replace("'", "''"));
                dataGridView1.DataSource = dv.ToTable();
                foreach (DataGridViewRow rw in dataGridView1.Rows) {
                    string s = rw.Cells["เลขที่ในกล้อง"].Value.ToString();
                    n++;
                }
            } else {
                getdataG();
            }
        }

        /// <summary>
        /// Deletes every user on the connected machine, but only when the password dialog sets the
        /// static FaceReg.ckepass flag.
        /// </summary>
        private void deleteall_Click(object sender, EventArgs e) {
            if (face.ConnectFace(txtIP.Text, 0)) {
                    FrmAskPass askPass = new FrmAskPass();
                    askPass.ShowDialog();
                    // The flag is read from FaceReg after the dialog closes; false shows the
                    // wrong-password message and nothing is deleted.
                    if (FaceReg.ckepass) {
                        face.Deletedall();
                        getdataG();
                        ut.showMsg2(ut.Language == "th" ? "ทำการลบผู้ใช้ทั้งหมดสำเร็จ" : "Delete Success.", "");

                    } else {
                        ut.showMsg2(ut.Language == "th" ? "Password ไม่ถูกต้อง" : "Delete not Success.", "");

                    }
                }
        }

        /// <summary>
        /// Loads employees (number, name, department) into gv2 for upload, filtered by txtSearch2
        /// on any of the three fields, and adds the photo and tick columns.
        /// </summary>
        private void getdatauser() {
            table = new DataTable();
            try {
                sql = "SELECT enrollnumber,studentname,l.levelname    FROM Student s join Level l on s.levelcode = l.levelcode ";
                // The search text is quote-doubled and matched with LIKE '%text%' on number, name
                // and department.
                if (txtSearch2.Text.Length > 0) {
                    sql = sql + " where (enrollnumber like N'%" + sqlStr(txtSearch2.Text) + "%' ";
                    sql = sql + " or studentname like N'%" + sqlStr(txtSearch2.Text) + "%' ";
                    sql = sql + " or l.levelname like N'%" + sqlStr(txtSearch2.Text) + "%')";
                }
                sql += " order by s.enrollnumber";
                DataTable dt = new DataTable();
                dt = ut.getTable(sql, 3000, false, false);
                gv2.DataSource = dt;
                gv2.ReadOnly = false;
                if (gv2.Rows.Count > 0) {
                    // Three bound columns plus the two added ones give five, so a later reload
                    // without removing them skips this step; txtSearch2 removes them first so they
                    // are rebuilt.
                    if (gv2.ColumnCount <= 4) {
                        Img = new DataGridViewImageColumn();
                        Img.Name = "ภาพ";
                        gv2.Columns.Insert(gv2.Columns.Count, Img);
                        DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                        chk.ValueType = typeof(bool);
                        chk.Name = "delflg";
                        chk.HeaderText = "delflg";
                        gv2.Columns.Add(chk);
                    }
                    gv2.Columns["enrollnumber"].HeaderText = ut.Language == "th" ? "เลขที่พนักงาน" : "ID";
                    gv2.Columns["enrollnumber"].Tag = "เลขที่พนักงาน:ID";
                    gv2.Columns["enrollnumber"].Width = 100;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.Columns["studentname"].HeaderText = ut.Language == "th" ? "ชื่อพนักงาน" : "Name";
                    gv2.Columns["studentname"].Tag = "ชื่อพนักงาน:Name";
                    gv2.Columns["studentname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["enrollnumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gv2.Columns["studentname"].Width = 200;
                    gv2.Columns["levelname"].HeaderText = ut.Language == "th" ? "แผนก" : "department";
                    gv2.Columns["levelname"].Tag = "แผนก:department";
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["levelname"].Width = 200;

                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 10F);

                    gv2.Columns["ภาพ"].HeaderText = ut.Language == "th" ? "ภาพ" : "Photo";
                    gv2.Columns["ภาพ"].Tag = "ภาพ:Photo";
                    gv2.Columns["ภาพ"].Width = 60;
                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;
                    int i = 0;
                    string ss = "0";
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    foreach (DataGridViewRow rw in gv2.Rows) {
                        ss = rw.Cells["enrollnumber"].Value.ToString();
                        i++;
                    }
                }
            } catch (Exception) {
            }
        }
       

        /// <summary>
        /// Both handlers set new employee rows to 100 pixels high; only the _1 version is wired to
        /// gv2.
        /// </summary>
        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            gv2.Rows[e.RowIndex].Height = 100;
        }

        /// <summary>
        /// Employees are reloaded whenever tab 1 or 2 is chosen.
        /// </summary>
        private void tabAdd_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabAdd.SelectedIndex == 1 || tabAdd.SelectedIndex == 2)
                getdatauser();
        }

        private void gv2_RowsAdded_1(object sender, DataGridViewRowsAddedEventArgs e) {
            gv2.Rows[e.RowIndex].Height = 100;
        }

        private void gv2_CellContentClick(object sender, DataGridViewCellEventArgs e) {

        }

        private void gv2_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Shows the result area, then, for each ticked machine, connects once per ticked employee
        /// and counts successful connections in labelcon against the total in labelfull.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e) {
            gvse.Visible = true;
            labelse.Visible = true;
            labelfull.Visible = true;
            label9.Visible = true;
            labelcon.Visible = true;
            conreal = 0;
            // con is the employee count taken by btnUpload_Click when the machine panel opened.
            labelfull.Text = Convert.ToInt32(con).ToString();
            if (gvMachine.Rows.Count == 0) {
                return;
            }
            int i = 0;
            // At least one machine must be ticked; a cell whose value cannot be read is skipped by
            // the catch.
            foreach (DataGridViewRow rw in gvMachine.Rows) {
                try {
                    if (rw.Cells["delflg"].Value.ToString().ToLower() == "true") {
                        i = 1;
                        break;
                    }
                } catch (Exception) {
                }
            }
            if (i == 0) {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gvMachine.Focus();
                return;
            }
            i = 0;
            int j = 0;
            int num = 0;
            string id;
            // Each ticked machine starts a new three-column result table and resets its success
            // count.
            foreach (DataGridViewRow rw in gvMachine.Rows) {
                num = num + 1;
                id = rw.Cells["machineno"].Value.ToString();
                if (rw.Cells["delflg"].Value.ToString().ToLower() == "true") {
                
                    // conreal restarts at 0 for every machine, so labelcon shows the count for the
                    // last machine handled.
                    conreal = 0;
                    table = new DataTable();

                    DataColumn idColumn = new DataColumn();
                    idColumn.ColumnName = "เลขที่";
                    table.Columns.Add(idColumn);

                    DataColumn nameColumn = new DataColumn();
                    nameColumn.ColumnName = "ชื่อ";
                    table.Columns.Add(nameColumn);
                    
                    DataColumn statusColumn = new DataColumn();
                    statusColumn.ColumnName = "สถานะ";
                    table.Columns.Add(statusColumn);

                    gvse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    foreach (DataGridViewRow rw2 in gv2.Rows) {
                        j = j + 1;
                        string num2 = rw2.Cells["enrollnumber"].Value.ToString();
                        try {
                            if (rw2.Cells["delflg"].Value.ToString().ToLower() == "true") {
                             
                          
                                    // The connection uses the ip cell of the machine row; a failed
                                    // connect leaves the counter unchanged for that employee.
                                    if (face.ConnectFace(rw.Cells["ip"].Value.ToString(), 0)) {
                                        
                                        gvse.DataSource = table;
                                       
                                        conreal++; labelcon.Text = Convert.ToInt32(conreal).ToString();
                                        gvse.Columns["เลขที่"].HeaderText = ut.Language == "th" ? "เลขที่" : "ID";
                                        gvse.Columns["เลขที่"].Tag = "เลขที่:ID";
                                        gvse.Columns["เลขที่"].Width = 80;
                                        gvse.Columns["เลขที่"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                                        gvse.Columns["ชื่อ"].HeaderText = ut.Language == "th" ? "ชื่อ" : "Name";
                                        gvse.Columns["ชื่อ"].Tag = "ชื่อ:Name";
                                        gvse.Columns["ชื่อ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        gvse.Columns["ชื่อ"].Width = 100;

                                        gvse.Columns["สถานะ"].HeaderText = ut.Language == "th" ? "สถานะ" : "status";
                                        gvse.Columns["สถานะ"].Tag = "สถานะ:status";
                                        gvse.Columns["สถานะ"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        gvse.Columns["สถานะ"].Width = 100;
                                        gvse.DefaultCellStyle.Font = new Font("Tahoma", 8F);

                                    }
                                }
                        } catch (Exception) {
                        }
                    }
                    // Count - 1 leaves out the last row, the new-row placeholder, since gvse
                    // allows adding rows; "สำเร็จ" cells turn green and all others red.
                    for (int m = 0; m < gvse.Rows.Count - 1; m++) {
                        if (gvse.Rows[m].Cells["สถานะ"].Value.ToString() == "สำเร็จ") {
                            gvse.Rows[m].Cells["สถานะ"].Style.BackColor = Color.Green;
                        } else {
                            gvse.Rows[m].Cells["สถานะ"].Style.BackColor = Color.Red;
                        }
                    }
                }
            }
        }

        private void gv2_RowEnter(object sender, DataGridViewCellEventArgs e) {
        }


        /// <summary>
        /// Wired to TextChanged: when checked, each delflg cell is flipped (True gives 0, anything
        /// else 1); when unchecked, each is set to 0.
        /// </summary>
        private void cbAllType_TextChanged(object sender, EventArgs e) {
            if (cbAllType.Checked) {
                for (int i = 0; i < gv2.Rows.Count; i++) {
                    gv2.Rows[i].Cells["delflg"].Value = gv2.Rows[i].Cells["delflg"].Value.ToString() == "True" ? 0 : 1;
                }
            } else {
                for (int i = 0; i < gv2.Rows.Count; i++) {
                    gv2.Rows[i].Cells["delflg"].Value = gv2.Rows[i].Cells["delflg"].Value.ToString() == "false" ? 0 : 0;
                }
            }
        }

        /// <summary>
        /// Ticks or unticks every employee row when the "all" box changes state.
        /// </summary>
        private void cbAllType_CheckStateChanged(object sender, EventArgs e) {
            if (cbAllType.Checked) {
                for (int i = 0; i < gv2.Rows.Count; i++) {
                    gv2.Rows[i].Cells["delflg"].Value = "True";
                }
            } else {
                for (int i = 0; i < gv2.Rows.Count; i++) {
                    gv2.Rows[i].Cells["delflg"].Value = "false";
                }
            }
        }

        /// <summary>
        /// Hides the machine panel and result area and resets both counters and their labels.
        /// </summary>
        private void exit_pn_Click(object sender, EventArgs e) {
            pnselectm.Visible = false;
            gvse.Visible = false;
            labelse.Visible = false;
            labelfull.Visible = false;
            label9.Visible = false;
            labelcon.Visible = false;
            con = 0;
            conreal = 0;
            labelcon.Text = conreal.ToString();
            labelfull.Text = con.ToString();
            gvse.DataSource = null;
        }

        /// <summary>
        /// Counts the ticked employees into con; with none, it shows a message and stops, otherwise
        /// it opens the machine panel and loads the machines.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e) {
            con = 0;
            foreach (DataGridViewRow rw in gv2.Rows) {
                try {
                    if (rw.Cells["delflg"].Value.ToString().ToLower() == "true") {
                        con++;
                    }
                } catch (Exception) {
                }
            }
            // The count feeds labelfull in Upload_Click, e.g. three ticked employees show "0 / 3"
            // before any connection.
            if (con == 0) {
                ut.showMsg2(ut.Language == "th" ? "กรุณาเลือกกล้องอย่างน้อยหนึ่งเครื่องที่ต้องการจะอัพโหลดข้อมูลผู้ใช้" : "Please select at least one Time Attendace Machine you want to Management", "");
                gv.Focus();
                return;
            }
            pnselectm.Visible = true;
            getEmp();
        }

        /// <summary>
        /// Loads machines of series 'camera' into gvMachine with a fixed 'Disconnect' status and an
        /// unticked delflg column for choosing targets.
        /// </summary>
        void getEmp() {
            sql = "select machineno,isnull(machinename,'') as machinename," +
                 "isnull(ip,'') as ip,isnull(port,'') as port," +
            "'Disconnect' as constatus," +
            "convert(bit,'0') as delflg from Machine where series = 'camera' order by machineno";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            if (dt != null) {
                // The computed columns come back read-only, so they are made writable for the tick
                // and status changes.
                dt.Columns["constatus"].ReadOnly = false;
                dt.Columns["delflg"].ReadOnly = false;
            }
            gvMachine.DataSource = dt;
            if (dt != null) {
                if (gvMachine.Rows.Count > 0) {
                    gvMachine.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gvMachine.Columns["machineno"].HeaderText = ut.Language == "th" ? "เลขที่เครื่อง" : "Machine#";
                    gvMachine.Columns["machineno"].Tag = "เลขที่เครื่อง:Machine#";
                    gvMachine.Columns["machineno"].Width = 70;
                    gvMachine.Columns["machineno"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    gvMachine.Columns["machinename"].HeaderText = ut.Language == "th" ? "ชื่อเครื่อง" : "Description";
                    gvMachine.Columns["machinename"].Tag = "ชื่อเครื่อง:Description";
                    gvMachine.Columns["machinename"].Width = 100;

                    gvMachine.Columns["port"].HeaderText = "Port";


                    gvMachine.Columns["ip"].HeaderText = "IP Address";
                    gvMachine.Columns["ip"].Tag = "IP Address:IP Address";
                    gvMachine.Columns["ip"].Width = 110;
                    gvMachine.Columns["ip"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["port"].HeaderText = "Port";
                    gvMachine.Columns["port"].Tag = "Port:Port";
                    gvMachine.Columns["port"].Width = 50;
                    gvMachine.Columns["port"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["constatus"].HeaderText = ut.Language == "th" ? "สถานะ" : "Status";
                    gvMachine.Columns["constatus"].Tag = "สถานะ:Status";
                    gvMachine.Columns["constatus"].Width = 90;
                    gvMachine.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือกเครื่อง" : "select here";
                    gvMachine.Columns["delflg"].Tag = "เลือกเครื่อง:select here";
                    gvMachine.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gvMachine.Columns["delflg"].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Toggles a machine's tick when its delflg cell is clicked: True becomes 0, anything else
        /// 1.
        /// </summary>
        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0) {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg") {
                    gvMachine["delflg", e.RowIndex].Value = (gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1);
                }
            }
        }

        /// <summary>
        /// Shows a 'Connect' status in green and bold; other status values keep their default look.
        /// </summary>
        private void gvMachine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex >= 0)
            {
                if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
                {
                    gvMachine["constatus", e.RowIndex].Style.ForeColor = (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect" ? Color.Green : Color.Black);
                }
                if (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect") {
                    gvMachine["constatus", e.RowIndex].Style.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Ticks or unticks every machine row to match the "all" box.
        /// </summary>
        private void ckeall_CheckedChanged(object sender, EventArgs e) {
            if (ckeall.Checked) {
                for (int i = 0; i < gvMachine.Rows.Count; i++) {
                    gvMachine.Rows[i].Cells["delflg"].Value = "True";

                }
            } else {
                for (int i = 0; i < gvMachine.Rows.Count; i++) {
                    gvMachine.Rows[i].Cells["delflg"].Value = "false";

                }
            }
        }

        /// <summary>
        /// Both branches remove the photo and tick columns before reloading, so getdatauser
        /// rebuilds them on the new data; if they are missing, the catch ignores it.
        /// </summary>
        private void txtSearch2_TextChanged_1(object sender, EventArgs e) {
            if (txtSearch2.Text.Length > 0) {
                try {
                    gv2.Columns.Remove("ภาพ");
                    gv2.Columns.Remove("delflg");
                } catch (Exception) {
                }
                getdatauser();
            } else {
                try {
                    gv2.Columns.Remove("ภาพ");
                    gv2.Columns.Remove("delflg");
                } catch (Exception) {
                }
                getdatauser();
            }
        }

        private void bntDelRecord_Click(object sender, EventArgs e) {
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e) {
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e) {
        }
    }
}
