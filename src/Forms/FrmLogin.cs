/*
 * Checks a typed user code and password against one row of the users table. On a match it copies
 * that row's code, name and both type numbers into the shared Util and closes with Tag "ok". Any
 * close without Tag "ok" makes FormClosing set Util.usertype to -2, which the caller can test
 * after the dialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TorveLix
{
    // User login against Users(usercode, username, usertype, userusertype, password).
    // Tag "ok" on success; cancel (or closing the window) sets ut.usertype = -2.
    public partial class FrmLogin : Form
    {
        Util ut;
        string sql = "";

        public FrmLogin(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            txtPassword.Text = "";
            ut.changeLange(this);
            txtUserCode.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty code stops here before any query is run.
            if (txtUserCode.Text.Trim().Length == 0)
            {
                ut.showMsg(ut.Language == "th" ? "กรุณาป้อนรหัสผู้ใช้" : "Please enter the user code", "");
                txtUserCode.Focus();
                return;
            }

            // The isnull defaults give usertype 0 and userusertype -1, so the Convert.ToInt32
            // calls below always get numbers. A null password reads as "", which matches an empty
            // password box.
            sql = "select usercode,username,isnull(usertype,'0') as usertype,isnull(userusertype,'-1') as userusertype,isnull(password,'') as password";
            // Doubling single quotes keeps a code such as O'Neil inside the N'' literal.
            sql += " from users where usercode = N'" + txtUserCode.Text.Trim().Replace("'", "''") + "'";
            DataTable dt = ut.getTable(sql, 3000, false, false);
            // The code is trimmed but the password is compared exactly, untrimmed and
            // case-sensitive. A null table counts as a wrong login.
            if (dt == null || dt.Rows[0]["password"].ToString() != txtPassword.Text)
            {
                ut.showMsg(ut.Language == "th" ? "รหัสผู้ใช้ หรือ รหัสผ่านไม่ถูกต้อง" : "Wrong user code or password", "");
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }

            DataRow dr = dt.Rows[0];
            ut.userCode = dr["usercode"].ToString();
            ut.userName = dr["username"].ToString();
            ut.usertype = Convert.ToInt32(dr["usertype"].ToString());
            ut.userusertype = Convert.ToInt32(dr["userusertype"].ToString());
            this.Tag = "ok";
            Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            //กรณีที่ return กลับมา = -2 คือ กดยกเลิก
            if (this.Tag.ToString() != "ok")
            {
                // Marks a cancelled login for the caller; a successful login has already set its
                // real usertype.
                ut.usertype = -2;
            }
        }
    }
}
