/*
 * Drives the start-up and safety forms on a fresh database per test by setting control values and
 * calling their click handlers by name through Ui, then checks the database rows, the form's Tag
 * and the message texts raised. Click joins what Ui.Answer returns for one handler into a single
 * string, so one Contains can search all of it, and an empty result marks a silent success. The
 * answers are passed on in the order given, and Pass1234 answers the password prompt that restore
 * and reset open. The settings test puts the real ini file back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorveLix;
using Xunit;

namespace TorveLix.Tests
{
    // Database settings, login, backup/restore and reset data, each through its form's own buttons on a new database.
    public class StartAndSafetyTests
    {
        /// <summary>
        /// Answer for the password prompt form: types the password into its box and presses its OK
        /// handler, so the handler that opened the prompt can go on.
        /// </summary>
        private static readonly Action<Form> Pass1234 = f => { Ui.Get<TextBox>(f, "txtAskPassword").Text = "1234"; Ui.Click(f, "btnOk_Click"); };

        private static string Click(Form f, string handler, params object[] answers)
        {
            // String.Join over no messages gives "", which the tests assert wherever a handler
            // must finish without showing anything.
            return string.Join("|", Ui.Answer(() => Ui.Click(f, handler), answers));
        }

        private static int Count(Util ut, string table)
        {
            // Reads the single count(*) value through haveData and converts it, so an empty table
            // gives 0. The table name is concatenated straight into the query.
            return Convert.ToInt32(ut.haveData("select count(*) from " + table));
        }

        [Fact]
        public void SettingsAreSavedAndReadBackByTheStartUp()
        {
            // NewDatabase gives a database of its own, and its dbname is what the settings form
            // must list and then accept.
            Util db = Db.NewDatabase();
            string ini = Application.StartupPath + "\\schcare.ini";
            // Keeps the existing ini text, or null when there is none, so the finally block can
            // either restore it exactly or delete the file this test wrote.
            string before = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                Util ut = new Util();
                using (FrmSetDb f = new FrmSetDb(ut))
                {
                    f.Show();
                    Ui.Get<ComboBox>(f, "cbServer").Text = Db.Server;
                    Ui.Get<TextBox>(f, "txtUser").Text = "sa";
                    Ui.Get<TextBox>(f, "txtPassword").Text = Db.Password;
                    // Listing databases uses the server, user and password typed just above, so
                    // those must be set before this click.
                    Click(f, "btnListDb_Click");
                    Assert.Contains(db.dbname, Ui.Get<ComboBox>(f, "cbDatabase").Items.Cast<object>().Select(o => o.ToString()));

                    // Two refusals come first: no database chosen, then master, which the form
                    // rejects with a message. Tag is left at "out" after the failed save.
                    Ui.Get<ComboBox>(f, "cbDatabase").Text = "";
                    Assert.Contains("กรุณาเลือกฐานข้อมูล", Click(f, "btnSave_Click"));
                    Ui.Get<ComboBox>(f, "cbDatabase").Text = "master";
                    Assert.Contains("ไม่ใช่ข้อมูลที่จะใช้กับระบบ", Click(f, "btnSave_Click"));
                    Assert.Equal("out", f.Tag.ToString());

                    Ui.Get<ComboBox>(f, "cbDatabase").Text = db.dbname;
                    // Saving the new database raises no message, sets Tag to "ok" and writes the
                    // ini file that is read back below.
                    Assert.Equal("", Click(f, "btnSave_Click"));
                    Assert.Equal("ok", f.Tag.ToString());
                }

                // As FrmMain_Load reads it (src/FrmMain.Load.cs:170-198).
                string[] dbget = File.ReadAllText(ini).Split('$');
                // The file holds six fields split by '$': server, database, user and password,
                // then -1 and 1, which go into SystemKey and Authen.
                Assert.Equal(new[] { Db.Server, db.dbname, "sa", Db.Password, "-1", "1" }, dbget);
                Util next = new Util { svname = dbget[0], dbname = dbget[1], usr = dbget[2], paword = dbget[3], SystemKey = dbget[4], Authen = dbget[5] };
                // The connection string is rebuilt by hand from the file's fields and must equal
                // the one the form left in ut, so the file alone is enough to reconnect.
                next.strCon = string.Format("server={0};database={1};uid={2};password={3}", next.svname, next.dbname, next.usr, next.paword);
                Assert.Equal(next.strCon, ut.strCon);
                // Checks that the rebuilt connection reaches the chosen database: the batch yields
                // "1" only when dbo.student exists there.
                Assert.Equal("1", next.haveData("declare @ok nvarchar(5) = '0'; IF OBJECT_ID('dbo.student', 'U') IS NOT NULL set @ok = '1'; select @ok"));
            }
            finally
            {
                // Runs even when an assertion failed, so later runs are not left pointing at this
                // test's database.
                if (before == null) File.Delete(ini); else File.WriteAllText(ini, before);
            }
        }

        [Fact]
        public void LoginChecksTheUsersPassword()
        {
            Util ut = Db.NewDatabase();
            // One user whose password is Pw1. The login matches case, because the same text typed
            // as pw1 is refused below.
            ut.Execute("insert into users (usercode,username,usertype,userusertype,password) values (N'u1',N'Somchai',N'0',N'1',N'Pw1')");
            using (FrmLogin f = new FrmLogin(ut))
            {
                f.Show();
                // OK with no user code is refused with a message before the password matters.
                Assert.Contains("กรุณาป้อนรหัสผู้ใช้", Click(f, "btnOk_Click"));
                Ui.Get<TextBox>(f, "txtUserCode").Text = "u1";
                Ui.Get<TextBox>(f, "txtPassword").Text = "pw1";
                Assert.Contains("ไม่ถูกต้อง", Click(f, "btnOk_Click"));
                // After a failed login usertype reads -1. An exit below leaves -2, so the two
                // outcomes can be told apart.
                Assert.Equal(-1, ut.usertype);

                Ui.Get<TextBox>(f, "txtPassword").Text = "Pw1";
                Assert.Equal("", Click(f, "btnOk_Click"));
                Assert.Equal("ok", f.Tag.ToString());
                // A good login copies the row into ut. usertype and userusertype come back as the
                // ints 0 and 1 from the text values inserted.
                Assert.Equal(new object[] { "u1", "Somchai", 0, 1 }, new object[] { ut.userCode, ut.userName, ut.usertype, ut.userusertype });
            }
            using (FrmLogin f = new FrmLogin(ut))
            {
                f.Show();
                // Exit instead of OK: Tag does not become "ok" and usertype is set to -2.
                Ui.Click(f, "btnExit_Click");
                Assert.NotEqual("ok", f.Tag.ToString());
                Assert.Equal(-2, ut.usertype);
            }
        }

        [Fact]
        public void RestoreBringsBackTheBackedUpRows()
        {
            Util ut = Db.NewDatabase();
            ut.Execute("insert into level (levelcode,levelname) values (N'L1',N'Office')");
            // A random eight-character suffix keeps repeated or parallel runs from sharing a
            // backup folder.
            string dir = Path.Combine(Path.GetTempPath(), "i4bk" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            // As btnFolder_Click builds it from the chosen folder.
            string file = dir + "\\TALVOVEXTime4.bak";
            try
            {
                using (FrmBackup f = new FrmBackup(ut))
                {
                    // Tag picks the mode: "B" here for backup, "R" below for restore.
                    f.Tag = "B";
                    f.Show();
                    // The first OK is pressed with the folder box as the form opened. The OK
                    // button is still visible afterwards, so the form is still waiting for a path.
                    Click(f, "btnOK_Click");
                    Assert.True(Ui.Get<Button>(f, "btnOK").Visible);
                    Ui.Get<TextBox>(f, "txtFolder").Text = file;
                    Click(f, "btnOK_Click");
                }
                // Deleting the row after the backup means the level can only come back through the
                // restore.
                ut.Execute("delete from level");
                Assert.Equal("", ut.haveData("select levelname from level"));

                using (FrmBackup f = new FrmBackup(ut))
                {
                    f.Tag = "R";
                    f.Show();
                    Ui.Get<TextBox>(f, "txtFolder").Text = file;
                    // The restore asks for a password, which Pass1234 supplies.
                    Click(f, "btnOK_Click", Pass1234);
                }
                // The restore ends with Application.Exit(), which leaves a quit message for the next modal loop of this process.
                Application.DoEvents();
                Assert.Equal("Office", ut.haveData("select levelname from level where levelcode=N'L1'"));
            }
            finally
            {
                // Removes the folder and the backup file in it whether or not the restore worked.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ResetEmptiesTheTransactionsAndKeepsTheMasterData()
        {
            Util ut = Db.NewDatabase();
            // One row in each transaction table, plus the level and student rows they refer to, so
            // the reset can be seen to empty the first group and keep the second.
            ut.Execute("insert into level (levelcode,levelname,fullqty,comeqty) values (N'L1',N'Office',1,1)");
            ut.Execute("insert into student (studentcode,studentname,enrollnumber,levelcode,active) values (N'S1',N'Somchai',1,N'L1',1)");
            ut.Execute("insert into transcantime (enrollnumber,machineno,verifymode,datetimescan) values (1,1,1,N'2024-01-02 08:00:00')");
            ut.Execute("insert into studenttime (enrollnumber,tdate,time01) values (1,N'2024-01-02',N'08:00')");
            ut.Execute("insert into tranleave (studentcode,leavedate,leavecode) values (N'S1',N'2024-01-03',N'ลป')");
            ut.Execute("insert into studentshift (enrollnumber,tdate,shiftcode) values (1,N'2024-01-02',N'01')");
            ut.Execute("insert into autoloaderr (machineno,errmsg) values (1,N'timeout')");
            string[] trans = { "transcantime", "studenttime", "tranleave", "studentshift", "autoloaderr" };

            using (FrmResetData f = new FrmResetData(ut))
            {
                f.Show();
                // The first run answers the prompt by pressing OK with the password box left as it
                // is. The check below shows that nothing was reset and every table keeps its row.
                Click(f, "btnOK_Click", (Action<Form>)(p => Ui.Click(p, "btnOk_Click")));
            }
            foreach (string t in trans) Assert.Equal(1, Count(ut, t));

            using (FrmResetData f = new FrmResetData(ut))
            {
                f.Show();
                // The second run gives the right password, then answers Yes to the two
                // confirmations that follow, in that order.
                Click(f, "btnOK_Click", Pass1234, DialogResult.Yes, DialogResult.Yes);
            }
            foreach (string t in trans) Assert.Equal(0, Count(ut, t));
            // The single scan is found again in transcantimebk after transcantime is emptied.
            Assert.Equal(1, Count(ut, "transcantimebk"));
            Assert.Equal("Somchai", ut.haveData("select studentname from student where enrollnumber=1"));
            // The student row stays, but the level's comeqty goes from 1 to 0.
            Assert.Equal("0", ut.haveData("select comeqty from level where levelcode=N'L1'"));
        }
    }
}
