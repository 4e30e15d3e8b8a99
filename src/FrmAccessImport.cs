/*
 * Reads a .mdb database and copies its shifts, holidays, departments, machines and employee
 * details into the current database, in that order. All of the work runs in the import button
 * handler on the UI thread. A label shows progress for each stage. The handler stops early if no
 * student row exists or the chosen file is missing. Shift, holiday, department and machine rows
 * are inserted only when their key is not already present. Employee data is only applied as
 * updates to student rows that already exist with a matching enrollnumber.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace TorveLix
{
    public partial class FrmAccessImport : System.Windows.Forms.Form
    {
        private Util ut;
        /// <summary>
        /// Shared query text; every step overwrites it before passing it to ut, so its value is
        /// only meaningful right after it is built.
        /// </summary>
        string sql = "";
        /// <summary>
        /// The Util passed in is used by Load and by every step of the import, so it must not be
        /// null.
        /// </summary>
        public FrmAccessImport(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Setting both cultures on this thread before the import runs matters later:
        /// Convert.ToDateTime in the shift step and the DataRow ToString calls in the date steps
        /// format and parse by this culture.
        /// </summary>
        private void FrmAccessImport_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = ut.CT;
            Thread.CurrentThread.CurrentUICulture = ut.CT;
            ut.changeLange(this);
            txtFile.Focus();
        }


        private void btxExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only a confirmed dialog changes the path; a cancelled one leaves whatever was typed in
        /// the box.
        /// </summary>
        private void btnOpenDlg_Click(object sender, EventArgs e)
        {
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = openFileDlg.FileName;
            }
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so O'Neil
        /// becomes O''Neil; null becomes an empty string rather than throwing.
        /// </summary>
        private string sq(string v)
        {
            return v == null ? "" : v.Replace("'", "''");
        }

        private void btnImport_Click(object sender, EventArgs e)
        {

            // An empty result from this probe is treated as "no student rows". Later steps attach
            // departments and employee details to existing students by enrollnumber, so without
            // students nothing useful could be imported.
            sql = "select top 1 isnull(enrollnumber,'') as studentcode from student";
            string dd = ut.haveData(sql);
            if (dd.Length == 0)
            {
                string s = "คุณควรดึงข้อมูลผู้ใช้จากเครื่องบันทึกเวลา เข้ามาในระบบ TALVOVEX Time 4.0 ก่อน\nเพื่อระบบจะได้ทำการแทนค่าต่าง ๆ ในฐานข้อมูล จากข้อมูลของ Premium Time";
                if (ut.Language != "th") s = "You should donwload registered user from Time Attendance Machine first.\nCause of TALVOVEX Time 4.0 will not import any data from Premium Time if no any detial of registered user.";
                ut.showMsg2(s, "");
                return;
            }

            string fnm = txtFile.Text;
            // Checked before the connection string is built, so a mistyped path returns focus to
            // the box instead of failing inside a read.
            if (!File.Exists(fnm))
            {
                ut.showMsg2(ut.Language == "th" ? "ไม่พบข้อมูล Access ตามที่ระบุไว้..." : "Access file is not Found...", "");
                txtFile.Focus();
                return;
            }

            DataTable dt = null;

            int rn = 0;
            int rp = 0;

            string aa = "";

            // The file path is inserted into the connection string as typed.
            string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
               "Data Source=" + fnm + ";" +
               "Jet OLEDB:Database Password = YOUR_DB_PASSWORD; ";

            // Stored on ut.strConAc before any of the getTableAc reads below.
            ut.strConAc = ConnectionString;


            //---------------- กะ -----------------
            aa = ut.Language == "th" ? "กะ" : "Shift";
            lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa;
            // The loops block the UI thread; DoEvents lets the status label repaint between rows,
            // and also processes any other queued input while the import runs.
            Application.DoEvents();
            sql = "select schclassid,schname,starttime,endtime from schclass";
            dt = ut.getTableAc(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                string schclassid = "", schname = "", starttime = "", endtime = "";
                rn = dt.Rows.Count; rp = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    rp++;
                    lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa + " " + rp.ToString() + "/" + rn.ToString();
                    Application.DoEvents();

                    schclassid = dr["schclassid"].ToString().Trim();
                    schname = dr["schname"].ToString();
                    // The source value is converted to text and parsed back using the thread
                    // culture set in Load, then reduced to 24-hour hours and minutes.
                    starttime = Convert.ToDateTime(dr["starttime"].ToString()).ToString("HH:mm");
                    endtime = Convert.ToDateTime(dr["endtime"].ToString()).ToString("HH:mm");

                    // Codes shorter than three characters are zero-padded, so "7" becomes "007";
                    // longer codes are left as they are.
                    schclassid = schclassid.PadLeft(3, '0');
                    string[] chk = starttime.Split(':');
                    // Re-pads each part so the value keeps the two-digit "HH:mm" shape whenever it
                    // has at least two colon-separated parts.
                    if (chk != null && chk.Length >= 2) starttime = chk[0].PadLeft(2, '0') + ":" + chk[1].PadLeft(2, '0');
                    chk = endtime.Split(':');
                    if (chk != null && chk.Length >= 2) endtime = chk[0].PadLeft(2, '0') + ":" + chk[1].PadLeft(2, '0');

                    sql = "select shiftcode from shift where shiftcode=N'" + sq(schclassid) + "'";
                    // Existing shift codes are skipped entirely; their names and times are not
                    // updated from the source.
                    if (ut.haveData(sql).Length == 0)
                    {
                        sql = "insert into shift (shiftcode,shiftname,starttime,endtime) values (";
                        sql += "N'" + sq(schclassid) + "',N'" + sq(schname) + "','" + starttime + "','" + endtime + "'";
                        sql += ")";
                        ut.Execute(sql, 0);
                    }
                }
            }

            //---------------- Holiday -----------------
            aa = ut.Language == "th" ? "วันหยุด" : "Holidays";
            lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa;
            Application.DoEvents();
            sql = "select starttime,holidayname from holidays";
            dt = ut.getTableAc(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                string holdate = "", holidayname = "", ds = "";
                rn = dt.Rows.Count; rp = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    rp++;
                    lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa + " " + rp.ToString() + "/" + rn.ToString();
                    Application.DoEvents();

                    ds = dr["starttime"].ToString().Trim();
                    // Reads fixed positions of the text: characters 0-1, 3-4 and 6-9. A
                    // "dd/MM/yyyy ..." text therefore becomes "yyyy-MM-dd". Text shorter than ten
                    // characters makes Substring throw.
                    holdate = ds.Substring(6, 4) + "-" + ds.Substring(3, 2) + "-" + ds.Substring(0, 2);
                    holidayname = dr["holidayname"].ToString();

                    sql = "select holdate from holiday where holdate = '" + sq(holdate) + "'";
                    // A holiday already present on that date is kept, whatever its reason text.
                    if (ut.haveData(sql).Length == 0)
                    {
                        sql = "insert into holiday (holdate,holreason) values (";
                        sql += "'" + sq(holdate) + "',N'" + sq(holidayname) + "'";
                        sql += ")";
                        ut.Execute(sql, 0);
                    }
                }
            }

            //---------------- Department -----------------
            aa = ut.Language == "th" ? "แผนก" : "Department";
            lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa;
            Application.DoEvents();
            sql = "select deptid,deptname from departments";
            dt = ut.getTableAc(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                string deptid = "", deptid2 = "", deptname = "";
                rn = dt.Rows.Count; rp = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    rp++;
                    lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa + " " + rp.ToString() + "/" + rn.ToString();
                    Application.DoEvents();

                    // The raw id is kept for the numeric lookup in userinfo, while the padded copy
                    // becomes the level code, so id "5" is looked up as 5 but stored as "005".
                    deptid = dr["deptid"].ToString().Trim();
                    deptid2 = dr["deptid"].ToString().Trim();
                    deptid2 = deptid2.PadLeft(3, '0');
                    deptname = dr["deptname"].ToString();

                    sql = "select levelcode from level where levelcode = N'" + sq(deptid2) + "'";
                    if (ut.haveData(sql).Length == 0)
                    {
                        sql = "insert into level (levelcode,levelname,linetokenaccess) values (";
                        sql += "N'" + sq(deptid2) + "',N'" + sq(deptname) + "',''";
                        sql += ")";
                        ut.Execute(sql, 0);

                        // Students are reassigned only when the level was newly inserted in this
                        // run; a department whose level already existed changes no student.
                        long deptno;
                        DataTable dt1 = null;
                        // A non-numeric department id leaves dt1 null, so no student update is
                        // issued for it.
                        if (long.TryParse(deptid, out deptno))
                        {
                            sql = "select badgenumber from userinfo where defaultdeptid = " + deptno.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            dt1 = ut.getTableAc(sql);
                        }
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            int rn1 = dt1.Rows.Count;
                            string[] chk = new string[rn1];
                            for (int i = 0; i < rn1; i++)
                            {
                                chk[i] = sq(dt1.Rows[i][0].ToString());
                            }
                            // Each badge number is escaped and quoted, then joined into one IN
                            // list. This sets the new level on every student whose enrollnumber
                            // matches a user with that default department.
                            sql = "update student set levelcode = N'" + sq(deptid2) + "' where enrollnumber in ('" + string.Join("','", chk) + "')";
                            ut.Execute(sql, 0);
                        }
                        if (dt1 != null) dt1.Dispose();
                    }
                }
            }

            //---------------- Machine -----------------
            aa = ut.Language == "th" ? "เครื่องบันทึกเวลา" : "Time Attendance Machine";
            lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa;
            Application.DoEvents();
            sql = "select machinenumber,machinealias,ip,port,producttype,commpassword from machine";
            dt = ut.getTableAc(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                string machinenumber = "", machinealias = "", ip = "", port = "", producttype = "", commpassword = "";
                rn = dt.Rows.Count; rp = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    rp++;
                    lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa + " " + rp.ToString() + "/" + rn.ToString();
                    Application.DoEvents();

                    machinenumber = dr["machinenumber"].ToString().Trim();
                    machinealias = dr["machinealias"].ToString();
                    ip = dr["ip"].ToString();
                    port = dr["port"].ToString();
                    producttype = dr["producttype"].ToString();
                    commpassword = dr["commpassword"].ToString();
                    // An empty communication password is stored as "0".
                    if (commpassword.Length == 0) commpassword = "0";

                    sql = "select top 1 modelcode from MachineModel";
                    // The NOT EXISTS condition makes this return the highest modelcode only when
                    // the source product type is unknown. A known type therefore keeps its value,
                    // an unknown one is swapped for the last model code, and an empty MachineModel
                    // table leaves the source value unchanged.
                    sql += " where not exists(select modelcode from MachineModel where modelcode = N'" + sq(producttype) + "')";
                    sql += " order by modelcode desc";
                    string aa1 = ut.haveData(sql);
                    if (aa1.Length > 0) producttype = aa1;

                    sql = "select machineno from machine where machineno = N'" + sq(machinenumber) + "'";
                    // Machines are matched by number only; an existing machine keeps its stored
                    // name, address and model.
                    if (ut.haveData(sql).Length == 0)
                    {
                        sql = "insert into machine (machineno,machinename,ip,port,modelcode,password,snno) values (";
                        sql += "N'" + sq(machinenumber) + "',N'" + sq(machinealias) + "',N'" + sq(ip) + "',N'" + sq(port) + "',N'" + sq(producttype) + "',N'" + sq(commpassword) + "',''";
                        sql += ")";
                        ut.Execute(sql, 0);
                    }
                }
            }

            //---------------- Employee -----------------
            aa = ut.Language == "th" ? "ขัอมูลพนักงาน" : "Employees";
            lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa;
            Application.DoEvents();
            sql = "select badgenumber as en,ssn as sc,name as sn,birthday as bd,hiredday as sd,";
            // Street and city are combined into one column in the source query, which then fills
            // address1.
            sql += "street+' '+city as adr1,zip as adr2,state as pv,fphone as mb,cardno as cn";
            sql += " from userinfo";
            dt = ut.getTableAc(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                string badgenumber = "", ssn = "", name = "", birthday = "", hiredday = "", street = "", zip = "", state = "", fphone = "", cardno = "";
                rn = dt.Rows.Count; rp = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    rp++;
                    lbStatus.Text = "" + (ut.Language == "th" ? "กำลังนำเข้าข้อมูล " : "Importing for ") + aa + " " + rp.ToString() + "/" + rn.ToString();
                    Application.DoEvents();

                    badgenumber = dr["en"].ToString().Trim();
                    ssn = dr["sc"].ToString().Trim();
                    name = dr["sn"].ToString().Trim();
                    birthday = dr["bd"].ToString().Trim();
                    // A blank birthday gets the fixed value in the else branch. A non-blank one is
                    // reordered by position as in the holiday step, so it must also be at least
                    // ten characters long.
                    if (birthday.Length > 0)
                    {
                        birthday = birthday.Substring(6, 4) + "-" + birthday.Substring(3, 2) + "-" + birthday.Substring(0, 2);
                    }
                    else
                    {
                        birthday = "1753-01-01";
                    }
                    hiredday = dr["sd"].ToString().Trim();
                    if (hiredday.Length > 0)
                    {
                        hiredday = hiredday.Substring(6, 4) + "-" + hiredday.Substring(3, 2) + "-" + hiredday.Substring(0, 2);
                    }
                    else
                    {
                        hiredday = "1753-01-01";
                    }
                    street = dr["adr1"].ToString().Trim();
                    zip = dr["adr2"].ToString().Trim();
                    state = dr["pv"].ToString().Trim();
                    fphone = dr["mb"].ToString().Trim();
                    cardno = dr["cn"].ToString().Trim();

                    // Only an update is issued. A badge number with no matching enrollnumber
                    // changes nothing, and a matching student has studentcode, name, dates,
                    // address, mobile and card number overwritten with the source values.
                    sql = "update student set studentcode=N'" + sq(ssn) + "',studentname=N'" + sq(name) + "',birthdate=N'" + sq(birthday) + "',studentdate=N'" + sq(hiredday) + "',";
                    sql += "address1=N'" + sq(street) + "',address2=N'" + sq(zip) + "',province=N'" + sq(state) + "',mobile=N'" + sq(fphone) + "',cardno=N'" + sq(cardno) + "'";
                    sql += " where enrollnumber = '" + sq(badgenumber) + "'";
                    ut.Execute(sql, 0);
                }
            }

            // The completion message appears once all five stages have run, then the form closes.
            ut.showMsg2(ut.Language == "th" ? "นำเข้าข้อมูลสำเร็จ..." : "Importing completed...", "");
            lbCaption.Text = "";
            this.Close();

        }

        private void FrmAccessImport_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. The designer sets KeyPreview, so the form receives this key
            // even while a child control has focus.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }


    }
}
