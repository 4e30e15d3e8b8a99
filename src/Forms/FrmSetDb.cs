/*
 * Lets the user choose a SQL Server, SQL login and database, checks the choice and saves it for
 * the next start. Load snapshots the current connection fields of the shared Util into oldCon and
 * fills the server list. The list button points Util at master with the typed login to read the
 * user databases, then puts the snapshot back. Save points Util at the chosen values, tests the
 * connection and looks for the student table, restoring the snapshot on any failure; only when
 * both pass does it write the settings file and mark Tag "ok". setCon overwrites Util's fields and
 * backCon restores them, so the two must keep the same field order.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TorveLix
{
    // Database connection settings: writes schcare.ini beside the program as FrmMain_Load reads it
    // (server$database$user$password$SystemKey$Authen, SQL login = Authen 1). Tag "out" when the user gives up.
    public partial class FrmSetDb : Form
    {
        Util ut;
        string sql = "";
        string[] oldCon;

        public FrmSetDb(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmSetDb_Load(object sender, EventArgs e)
        {
            // The index order here (server, database, user, password, Authen, connection string)
            // is the one backCon reads back, so both must change together.
            oldCon = new string[] { ut.svname, ut.dbname, ut.usr, ut.paword, ut.Authen, ut.strCon };

            foreach (string sv in ut.ListLocalSqlInstances())
            {
                cbServer.Items.Add(sv);
            }
            cbServer.Text = ut.svname;
            cbDatabase.Text = ut.dbname;
            txtUser.Text = ut.usr;
            txtPassword.Text = ut.paword;

            // The new-database button is offered only when usertype is -1 or 1.
            btnNewDb.Visible = ut.usertype == -1 || ut.usertype == 1;
            ut.changeLange(this);
            cbServer.Focus();
        }

        /// <summary>
        /// Overwrites Util's shared connection fields so that ut.Con and ut.ConMaster use the typed
        /// values. Authen is always set to "1", a SQL login. For example, sv "SRV1" with db
        /// "master" gives server=SRV1;database=master;uid=...;password=....
        /// </summary>
        private void setCon(string sv, string db, string us, string pw)
        {
            ut.svname = sv;
            ut.dbname = db;
            ut.usr = us;
            ut.paword = pw;
            ut.Authen = "1";
            ut.strCon = string.Format("server={0};database={1};uid={2};password={3}", ut.svname, ut.dbname, ut.usr, ut.paword);
        }

        /// <summary>
        /// Puts back exactly what Load captured, so a listing or a failed save leaves Util as it
        /// was before the form opened.
        /// </summary>
        private void backCon()
        {
            ut.svname = oldCon[0];
            ut.dbname = oldCon[1];
            ut.usr = oldCon[2];
            ut.paword = oldCon[3];
            ut.Authen = oldCon[4];
            ut.strCon = oldCon[5];
        }

        /// <summary>
        /// Only the server and the login are required; an empty password is accepted.
        /// </summary>
        private bool chkServer()
        {
            if (cbServer.Text.Trim().Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อของ SQL เซิฟเวอร์ หรือ IP Address ของ SQL เซิฟเวอร์" : "Please input an IP ADDRESS of SQL SERVER or SQL SERVER Name", "");
                cbServer.Focus();
                return false;
            }
            if (txtUser.Text.Trim().Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนชื่อผู้ใช้ของ SQL เซิฟเวอร์" : "Please enter the SQL Server login", "");
                txtUser.Focus();
                return false;
            }
            return true;
        }

        private void btnListDb_Click(object sender, EventArgs e)
        {
            if (!chkServer()) return;

            cbDatabase.Items.Clear();
            // Listing connects to master, since the database the user wants may not be chosen yet.
            setCon(cbServer.Text.Trim(), "master", txtUser.Text.Trim(), txtPassword.Text);
            SqlConnection cn = ut.ConMaster();
            if (cn != null)
            {
                // The four system databases are left out of the list.
                sql = "select name from master.dbo.sysdatabases where name not in ('master','tempdb','model','msdb') order by name";
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    SqlDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        cbDatabase.Items.Add(rd[0].ToString());
                    }
                    rd.Close();
                }
                cn.Close();
                // The drop-down opens by itself only when at least one database was found.
                cbDatabase.DroppedDown = cbDatabase.Items.Count > 0;
            }
            // The old values are restored even when the listing succeeds; only a successful save
            // keeps new values.
            backCon();
        }

        private void btnNewDb_Click(object sender, EventArgs e)
        {
            FrmNewDB nd = new FrmNewDB(ut);
            nd.Location = new Point(300, 180);
            nd.ShowDialog(this);
            nd.Dispose();
            cbDatabase.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!chkServer()) return;
            if (cbDatabase.Text.Trim().Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาเลือกฐานข้อมูล" : "Please choose the database", "");
                cbDatabase.Focus();
                return;
            }

            setCon(cbServer.Text.Trim(), cbDatabase.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text);
            // A null connection is treated as failure, and the old settings come back before the
            // message is shown.
            SqlConnection cn = ut.Con();
            if (cn == null)
            {
                backCon();
                ut.showMsg(ut.Language == "th" ? "ไม่สามารถติดฐานข้อมูลได้...." : "Can not connect to Database", "");
                cbServer.Focus();
                return;
            }
            cn.Close();

            //ตรวจสอบว่าฐานข้อมูลมี table ตามที่โปรแกรมใช้งานหรือไม่
            sql = "declare @ok nvarchar(5) = '0'; ";
            sql += "IF OBJECT_ID('dbo.student', 'U') IS NOT NULL ";
            sql += "set @ok = '1'; ";
            sql += "select @ok";
            // The query returns '1' only when dbo.student exists as a user table, and '0'
            // otherwise. Any other database is refused and the old settings are restored.
            if (ut.haveData(sql) != "1")
            {
                backCon();
                ut.showMsg(ut.Language == "th" ? "ฐานข้อมูลที่เลือกไม่ใช่ข้อมูลที่จะใช้กับระบบ LanroBex4.0 กรุณาเลือกฐานข้อมูลใหม่..." : "Database is not match for LanroBex4.0....", "");
                cbDatabase.Focus();
                return;
            }

            // The '$'-joined order must match what FrmMain_Load splits. SystemKey is carried over
            // from Util unchanged, and the password is written as typed.
            File.WriteAllText(Application.StartupPath.ToString() + "\\schcare.ini",
                ut.svname + "$" + ut.dbname + "$" + ut.usr + "$" + ut.paword + "$" + ut.SystemKey + "$" + ut.Authen);
            // Tag "ok" tells the caller that the settings were saved; closing by Exit or Esc
            // leaves Tag untouched.
            this.Tag = "ok";
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmSetDb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape.
            if (e.KeyChar == (char)27) Close();
        }
    }
}
