/*
 * Creates a new, uniquely named database for each call by driving the new-database form the way a
 * user would, then points a Util at it with an SQL login. Server and password come from the
 * environment, falling back to defaults. After the connection string is built, Upgrade brings the
 * schema up to what the main window's start-up adds, so tests run without that window. Test
 * classes call NewDatabase from their field initialisers.
 */
using System;
using System.Windows.Forms;

namespace TorveLix.Tests
{
    // The SQL Server stand-in that tests/run starts (its address and sa password come from the environment it sets).
    public static class Db
    {
        public static readonly string Server = Environment.GetEnvironmentVariable("TORVELIX_SQL_HOST") ?? "127.0.0.1";
        public static readonly string Password = Environment.GetEnvironmentVariable("TORVELIX_SQL_PASSWORD") ?? "";

        // Creates a new empty database through FrmNewDB's save button, as a user does, and returns a Util joined to it
        // as FrmMain_Load joins it from schcare.ini (SQL login).
        public static Util NewDatabase()
        {
            Ui.CloseLeftovers();
            // The name is "t" followed by the first 12 hex digits of a GUID, 13 characters in all,
            // so each call gets a database of its own.
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Util ut = new Util();
            using (FrmNewDB f = new FrmNewDB(ut))
            {
                f.Show();
                Ui.Get<TextBox>(f, "txtServerName").Text = Server;
                Ui.Get<CheckBox>(f, "cbRemote").Checked = true;
                Ui.Get<TextBox>(f, "txtPws").Text = Password;
                Ui.Get<TextBox>(f, "txtDatabaseName").Text = name;
                Ui.Answer(() => Ui.Click(f, "btnSave_Click"));
            }
            ut.svname = Server;
            ut.dbname = name;
            ut.usr = "sa";
            ut.paword = Password;
            ut.Authen = "1";
            // The connection string is built from the four fields just set, so they have to be
            // assigned before this line.
            ut.strCon = string.Format("server={0};database={1};uid={2};password={3}", ut.svname, ut.dbname, ut.usr, ut.paword);
            // Upgrade runs its statements through ut, so it has to come after strCon is set.
            Upgrade(ut);
            return ut;
        }

        // The columns FrmMain_Load adds at start-up (src/FrmMain.Load.cs), added the same way so that a
        // test needs no main window (tests/MainWindowTests.cs runs FrmMain's own start-up).
        private static void Upgrade(Util ut)
        {
            // Each entry reads "table,column,type". Split(',') keeps only the text up to the next
            // comma as the type, so a type containing a comma could not be listed here.
            string[] add =
            {
                "student,levelcode2,nvarchar(50)", "school,smsonlyfirstlastlfg,int default 1",
                "school,monwork,int default 1", "school,tuework,int default 1", "school,wedwork,int default 1",
                "school,thuwork,int default 1", "school,friwork,int default 1", "school,cutminute,int default 0",
                "school,sendemail,nvarchar(250) default ''", "school,sendemailpassword,nvarchar(250) default ''",
                "school,recvemail,nvarchar(250) default ''", "school,lastsendmail,nvarchar(25) default ''",
                "school,smtpserver,nvarchar(250) default ''", "Transcantime,flgEditTime,int DEFAULT 0",
                "Shift,flgShift,int DEFAULT 0", "Shift,breaktime,nvarchar(10) DEFAULT 0", "student,pic,nvarchar(MAX)",
                "Transcantime,pic,nvarchar(MAX)", "school,chkrestart,int DEFAULT 0", "ExportFormat,timeformat,nvarchar(50)",
                "ExportFormat,ScantimeType,int DEFAULT 0", "ExportFormat,symbol1,nvarchar(50)",
                "ExportFormat,usesymbolflg1,int DEFAULT 0", "ExportFormat,fixcol_oneflg,int DEFAULT 0"
            };
            foreach (string a in add)
            {
                string[] p = a.Split(',');
                // The COL_LENGTH check skips columns that already exist, so running the upgrade
                // twice adds nothing.
                ut.Execute("if COL_LENGTH('" + p[0] + "','" + p[1] + "') is null begin alter table " + p[0] + " add " + p[1] + " " + p[2] + "; end;", 0);
            }
            string times = "";
            // This builds "time21 nvarchar(50) ,time22 nvarchar(50) ..." up to time40, 20 columns,
            // with a comma before every one except the first.
            for (int i = 21; i <= 40; i++) times += (i > 21 ? "," : "") + "time" + i + " nvarchar(50) ";
            // Only time21 is tested, so if it exists none of the 20 columns is added.
            ut.Execute("if COL_LENGTH('studenttime','time21') is null begin alter table studenttime add " + times + "end;", 0);
            ut.Execute("IF NOT EXISTS (SELECT * FROM sys.tables WHERE name = N'SetExportFormat' AND type = 'U') BEGIN CREATE TABLE [dbo].[SetExportFormat] ("
                + "[Id] [int] IDENTITY(1,1) NOT NULL, [idcol] [nvarchar](50) NULL, [colname] [nvarchar](50) NULL, [colwidth] [int] NULL, [colformat] [nvarchar](50) NULL,"
                + " [colchkflg] [int] NULL, [colrdflg] [int] NULL, [coltxtsysbol] [nvarchar](50) NULL, [colqty] [int] NULL, [coltypeflg] [int] NULL ) end", 0);
        }
    }
}
