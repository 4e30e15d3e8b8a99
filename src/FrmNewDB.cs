/*
 * Creates a new SQL Server database from a WinForms dialog and fills it with the application's
 * tables, column defaults and a fixed list of device models. The user types a server name and a
 * database name. The Remote box chooses between a Windows-authenticated connection and a TCP
 * connection as sa with a typed password, and it shows or hides the password row to match.
 * btnSave_Click connects to master, refuses a name already listed in sysdatabases and runs CREATE
 * DATABASE. It then sends the dbStructure script plus the model inserts as one batch, and drops
 * the new database if that batch fails. Focus-enter handlers fill lbSuggest with hints in the
 * language reported by the shared Util.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TorveLix {
    public partial class FrmNewDB : Form {
        private int dbCon=0;
        /// <summary>
        /// Shared helper passed in by the caller. Every message box, the Thai-or-English choice
        /// read from Language, and the startup changeLange call go through it, so it must be
        /// non-null before the form loads.
        /// </summary>
        Util ut;
        /// <summary>
        /// InitializeComponent must run first so the controls exist. The Util is only stored here
        /// and is first used when the Load event fires.
        /// </summary>
        public FrmNewDB(Util u) {
            InitializeComponent();
            ut = u;
        }

        /// <summary>
        /// Runs when the form is first shown. The password row starts hidden because cbRemote
        /// starts unchecked, which is the same state cbRemote_CheckedChanged sets for an unchecked
        /// box.
        /// </summary>
        private void FrmNewDB_Load(object sender, EventArgs e) {
            // Clears the designer placeholder text, so no hint appears until a field gets focus.
            lbSuggest.Text = "";
            lbPassword.Visible = false;
            txtPws.Visible = false;
            txtServerName.Focus();
            ut.changeLange(this);
        }

        /// <summary>
        /// Closes without contacting any server; nothing is created until btnSave is clicked.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Runs the whole create flow on the UI thread: validate the two names, build a connection
        /// string to master, check for a duplicate, create the database, then run the schema and
        /// seed batch. The form closes only when every step succeeds. On any failure it stays open
        /// with focus on the field to correct.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            // Clears any hint left from a focused field, so the status text written later in this
            // method is the only text shown.
            lbSuggest.Text = "";
            // The three values are read once here, and later steps use these copies rather than
            // the text boxes.
            string serverName = txtServerName.Text;
            string dbName = txtDatabaseName.Text;
            string pws = txtPws.Text;
            // Only null or empty is rejected; a name made only of spaces passes this check.
            if (string.IsNullOrEmpty(serverName)) {
                ut.showMsg2(ut.Language=="th"? "กรุณาป้อนชื่อของ SQL เซิฟเวอร์ หรือ IP Address ของ SQL เซิฟเวอร์": "Please input an IP ADDRESS of SQL SERVER or SQL SERVER Name", "");
                txtServerName.Focus();
                return;
            }
            // Applies the same rule to the database name. Each failed check returns before any
            // connection is opened, so no server is contacted with incomplete input.
            if (string.IsNullOrEmpty(dbName)) {
                ut.showMsg2(ut.Language == "th" ? "กรุณาป้อนชื่อฐานข้อมูลที่ต้องการสร้าง" : "Please entere Database Name", "");
                txtDatabaseName.Focus();
                return;
            }
            // Set true only after the schema batch succeeds; it decides whether the form closes at
            // the end.
            bool passtest = false;
            // Remote form: TCP to port 1433 of the typed host, signing in to master as sa with the
            // typed password. For SERVER1 this gives Data Source=tcp:SERVER1,1433;Initial
            // Catalog=master;User ID=sa; followed by the password.
            string connString = "Data Source=tcp:"+ serverName + ",1433;Initial Catalog=master;User ID=sa;Password=" + pws + ";";
            // When Remote is unchecked, the string above is replaced. The server name is used as
            // typed, so a HOST\NAME instance form can be given, and the current Windows account
            // signs in, so txtPws plays no part.
            if(!cbRemote.Checked) {
                connString = "Data Source=" + serverName + ";Initial Catalog=master;Integrated Security=True;";
            }
            // Bracket-quotes the name for use as an identifier in CREATE and DROP, doubling any
            // closing bracket: a]b becomes [a]]b]. dbStructure applies the same escaping to its
            // USE line.
            string quotedName = "[" + dbName.Replace("]", "]]") + "]";
            // The lookup passes the raw, unquoted name as a parameter, because sysdatabases stores
            // names without brackets.
            string strSql = "select * from master.dbo.sysdatabases where name=@name";
            // The using block disposes the connection on every path, including the failure paths
            // that never reach the Close call below.
            using (SqlConnection conn = new SqlConnection(connString)) {
                try {
                    // Opening the connection is the first network step. An unreachable server or a
                    // rejected login throws here and goes to the outer catch.
                    conn.Open();

                    // One command object is reused for the lookup, the CREATE, the schema batch
                    // and the rollback drop; only CommandText changes between them.
                    using (SqlCommand cmd = new SqlCommand(strSql, conn)) {
                        // AddWithValue takes the parameter type from the .NET string, so the name
                        // is sent as nvarchar.
                        cmd.Parameters.AddWithValue("@name", dbName);
                        SqlDataReader rd = cmd.ExecuteReader();
                        // HasRows is enough here, since any matching row means the name is already
                        // taken.
                        bool bfg = rd.HasRows;
                        // The reader must be closed before the same connection can run another
                        // command on the reused cmd.
                        rd.Close();
                        // Removes @name so that the later commands, which have no parameters, run
                        // without it.
                        cmd.Parameters.Clear();
                        // On a duplicate name, the message is shown and the form stays open with
                        // focus on the database name. Nothing is created and passtest stays false.
                        if (bfg) {
                            if (ut.Language == "th") {
                                ut.showMsg2("มีฐานข้อมูลชื่อ " + dbName + " แล้ว (ชื่อฐานข้อมูลซ้ำ)\nกรุณาตั้งชื่อฐานข้อมูลชื่ออื่น", "");
                            }
                            else {
                                ut.showMsg2("Already Exist the name " + dbName+ " of the database (Duplicate Name)\nPlease Enter a new Database Name", "");
                            }
                            txtDatabaseName.Focus();
                        }
                        else {
                            // CREATE DATABASE runs on its own, before the script, because the
                            // script's first statement is a USE of this database and needs it to
                            // exist already.
                            strSql = "create database " + quotedName;
                            cmd.CommandText = strSql;
                            cmd.ExecuteNonQuery();
                            // The status text is set after CREATE returns. DoEvents lets the label
                            // repaint before the long schema batch blocks the UI thread.
                            lbSuggest.Text = ut.Language == "th" ? "กำลังสร้างฐานข้อมูล กรุณารอสักครู่..." : "Createing the Database...";
                            Application.DoEvents();
                            // Its result replaces the CREATE text in strSql. The script starts
                            // with a USE of the new database, so every CREATE TABLE, every ALTER
                            // TABLE and the inserts appended below run inside it rather than in
                            // master.
                            strSql = dbStructure(dbName);

                            // Adds a separator before the seed inserts. The whole string is then
                            // sent as one command, so the USE at its start still applies to the
                            // inserts.
                            strSql = strSql + "; ";
                            // Seed rows for MachineModel, one per model code, with columns in the
                            // order modelcode, fingerflg, cardflg, faceflg, doorflg, qtyrecord,
                            // series. For example, Ci100S gets fingerflg 0, cardflg 1, faceflg 0,
                            // doorflg 1, qtyrecord 160000 and series S. Each insert names every
                            // flag, so these rows do not depend on the table's column defaults.
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci100S', 0, 1, 0, 1, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci690S', 1, 1, 0, 1, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci680S', 1, 1, 0, 1, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci691S', 1, 1, 0, 1, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('Ci691TS', 1, 1, 0, 1, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF69S', 1, 1, 1, 1, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF69TS', 1, 1, 1, 1, 200000,N'S'); ";

                            // Every row from here down has doorflg 0, while the seven rows above
                            // have doorflg 1.
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi681S', 1, 1, 0, 0, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi682S', 1, 1, 0, 0, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi683S', 1, 1, 0, 0, 160000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF63S', 1, 1, 1, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF65S', 1, 1, 1, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF66S', 1, 1, 1, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF68S', 1, 1, 1, 0, 200000,N'S'); ";
                            // Two rows use a series other than S: Camera for this one and H for
                            // the next.
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMQ101', 0, 0, 1, 0, 200000,N'Camera'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('H22', 0, 1, 1, 0, 200000,N'H'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi671S', 1, 1, 0, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMi58S', 1, 1, 1, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CMiF75S', 1, 1, 1, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF76S', 1, 1, 1, 0, 200000,N'S'); ";
                            strSql = strSql + "insert into machinemodel (modelcode,fingerflg,cardflg,faceflg,doorflg,qtyrecord,series) values ('CiF77S', 1, 1, 1, 0, 200000,N'S'); ";


                            // The schema and seed rows go to the server in a single
                            // ExecuteNonQuery call. An error in any of its statements raises an
                            // exception into the catch below.
                            cmd.CommandText = strSql;
                            // Only this batch has its own catch, so a failure here can be undone
                            // by dropping the partly built database.
                            try {
                                cmd.ExecuteNonQuery();
                                Application.DoEvents();
                                ut.showMsg2((ut.Language=="th"?"สร้างฐานข้อมูล ":"The Database ") + dbName + (ut.Language == "th" ? " เสร็จเรียบร้อย" : " is already created"), "");
                                // This is the only place where passtest becomes true.
                                passtest = true;
                            }
                            catch (Exception ex) {
                                // The full exception text, including its stack trace, is shown
                                // ahead of the language-specific failure line.
                                if (ut.Language == "th") {
                                    ut.showMsg2(ex.ToString() + "\n\nสร้างฐานข้อมูลไม่สำร็จ...", "");
                                }
                                else {
                                    ut.showMsg2(ex.ToString() + "\n\nCan not create database...", "");
                                }
                                // The failed batch may have left the session inside the new
                                // database through its USE, and a database cannot be dropped while
                                // that session is using it. The command therefore switches to
                                // master first, then drops the partly built database so the same
                                // name can be tried again.
                                cmd.CommandText = "use master; drop database " + quotedName;
                                cmd.ExecuteNonQuery();
                                // After a rollback, focus returns to the server field.
                                txtServerName.Focus();
                            }
                            // Reached after a success or after the rollback drop completes, and
                            // clears the progress text in both cases.
                            lbSuggest.Text ="";
                        }
                    }
                    // Closes the connection explicitly inside the try; leaving the using block
                    // would also close it.
                    conn.Close();
                }
                catch (Exception) {
                    // Any exception raised inside the outer try ends here, including one from the
                    // duplicate check, CREATE DATABASE or the rollback drop. Each one is reported
                    // with the same server-not-found text, and the exception itself is not shown.
                    ut.showMsg(ut.Language == "th" ? "ไม่พบชื่อ Server... กรุณาป้อนชื่อให้ถูกต้อง\n" : "The SQL Server that you specify is not found...\n", "");
                    txtServerName.Focus();
                    
                }
            }
            // Closing only after the using block means the connection is already disposed when the
            // form goes away.
            if (passtest)
                Close();
        }

        /// <summary>
        /// Receives keys before the focused control because the designer sets KeyPreview. Escape
        /// (27) closes the form, and Enter (13) is turned into a Tab so it moves focus to the next
        /// control.
        /// </summary>
        private void FrmNewDB_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)27) Close();
            if (e.KeyChar == (char)13)
                SendKeys.Send("{Tab}");
        }

        /// <summary>
        /// Each Enter handler replaces lbSuggest with a hint for the field that just gained focus,
        /// in Thai when Language is th and in English otherwise. btnSave_Click clears the hint when
        /// a save starts.
        /// </summary>
        private void txtServerName_Enter(object sender, EventArgs e) {
            if (ut.Language == "th")
                lbSuggest.Text = "ตัวอย่างเช่น 192.168.9.66\\car, TORVONO\\CAR, SERVER1 (เป็นชื่อ sql เซิฟเวอร์ที่จะเก็บข้อมูล)";
            else
                lbSuggest.Text = "Example 192.168.9.66\\car, TORVONO\\CAR, SERVER1 (The name of SQL Server that you want to store the database)";
        }

        /// <summary>
        /// Hint for the database-name field. The name typed there becomes both the sysdatabases
        /// lookup value and the bracketed identifier.
        /// </summary>
        private void txtDatabaseName_Enter(object sender, EventArgs e) {
            if (ut.Language == "th")
                lbSuggest.Text = "ตัวอย่างเช่น hiptime, atdtime, etc (เป็นชื่อฐานข้อมูลที่จะเก็บข้อมูล)";
            else 
                lbSuggest.Text = "For example => hiptime, atdtime,LogTime, etc. (Database Name)";
        }
        /// <summary>
        /// Builds the schema script for a given database name without touching any connection;
        /// btnSave_Click sends it after CREATE DATABASE. The text is one batch with no GO
        /// separators, which SqlCommand would not accept: a USE line, the CREATE TABLE statements,
        /// then ALTER TABLE statements that add column defaults. It must therefore run after the
        /// database exists and be sent as a single command.
        /// </summary>
        internal static string dbStructure(string dbname) {
            // The name is escaped the same way as in btnSave_Click, so the USE target is the
            // database just created. The ALTER TABLE defaults come after all the CREATE TABLE
            // statements because each one refers to a table created earlier in the same text.
            string script = @"USE [" + dbname.Replace("]", "]]") + @"]
CREATE TABLE [dbo].[AutoLoadErr](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[machineno] [int] NULL,
	[errmsg] [nvarchar](max) NULL,
	[errdate] [datetime] NULL,
	[machinename] [nvarchar](max) NULL,
	[errcode] [nvarchar](50) NULL,
 CONSTRAINT [PK_AutoDownLoadErr] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] 

CREATE TABLE [dbo].[AutoLoadTime](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[loadtime] [nvarchar](10) NULL,
 CONSTRAINT [PK_AutoLoadTime] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[Branch](
	[branchid] [int] IDENTITY(1,1) NOT NULL,
	[branchcode] [nvarchar](50) NULL,
	[branchname] [nvarchar](250) NULL,
	[active] [bit] NULL,
 CONSTRAINT [PK_Branch] PRIMARY KEY CLUSTERED 
(
	[branchid] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[Classes](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[classcode] [nvarchar](50) NULL,
	[classname] [nvarchar](250) NULL,
	[levelcode] [nvarchar](50) NULL,
	[active] [bit] NULL
) ON [PRIMARY] 

CREATE TABLE [dbo].[ExportFormat](
	[filetype] [nvarchar](50) NULL,
	[symbol] [nvarchar](50) NULL,
	[qty] [int] NULL,
	[usesymbolflg] [int] NULL,
	[saveflg] [int] NULL,
	[savelocation] [nvarchar](250) NULL,
	[dateformat] [nvarchar](50) NULL,
	[openflg] [int] NULL,
	[rpt1field] [nvarchar](250) NULL,
	[rpt2field] [nvarchar](250) NULL,
	[rpt3field] [nvarchar](250) NULL,
	[rpt4field] [nvarchar](250) NULL,
	[rpt5field] [nvarchar](250) NULL,
	[rpt6field] [nvarchar](250) NULL,
	[rpt7field] [nvarchar](250) NULL,
	[rpt8field] [nvarchar](250) NULL,
	[rpt9field] [nvarchar](250) NULL,
	[rpt10field] [nvarchar](250) NULL,
	[rpt11field] [nvarchar](250) NULL,
	[rpt12field] [nvarchar](250) NULL,
	[rpt13field] [nvarchar](250) NULL,
	[rpt14field] [nvarchar](250) NULL,
	[rpt15field] [nvarchar](250) NULL,
	[eachfieldlenflg] [int] NULL,
	[rptfield1len] [nvarchar](250) NULL,
	[rptfield2len] [nvarchar](250) NULL,
	[rptfield3len] [nvarchar](250) NULL,
	[rptfield4len] [nvarchar](250) NULL,
	[rptfield5len] [nvarchar](250) NULL,
	[rptfield6len] [nvarchar](250) NULL,
	[rptfield7len] [nvarchar](250) NULL,
	[rptfield8len] [nvarchar](250) NULL,
	[rptfield9len] [nvarchar](250) NULL,
	[rptfield10len] [nvarchar](250) NULL,
	[rptfield11len] [nvarchar](250) NULL,
	[rptfield12len] [nvarchar](250) NULL,
	[rptfield13len] [nvarchar](250) NULL,
	[rptfield14len] [nvarchar](250) NULL,
	[rptfield15len] [nvarchar](250) NULL,
    [frontspace] [int] NULL,
    [showsecond] [int] NULL,
    [leftside] [int] NULL,
) ON [PRIMARY]

CREATE TABLE [dbo].[Holiday](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[holdate] [datetime] NULL,
	[holreason] [nvarchar](max) NULL,
 CONSTRAINT [PK_Holiday] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] 

CREATE TABLE [dbo].[Leave](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[leavecode] [nvarchar](50) NULL,
	[leavename] [nvarchar](200) NULL,
 CONSTRAINT [PK_Leave] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 
CREATE TABLE [dbo].[ckenamepc](
	[namepc] [nvarchar](150) NULL,
	[status] [int] NULL,
) ON [PRIMARY] 
CREATE TABLE [dbo].[Level](
	[levelid] [int] IDENTITY(1,1) NOT NULL,
	[levelcode] [nvarchar](50) NULL,
	[levelname] [nvarchar](250) NULL,
	[linetokenaccess] [nvarchar](250) NULL,
	[fullqty] [int] NULL,
	[comeqty] [int] NULL,
	[active] [bit] NULL,
 CONSTRAINT [PK_level] PRIMARY KEY CLUSTERED 
(
	[levelid] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[Machine](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[machineno] [int] NULL,
	[machinename] [nvarchar](100) NULL,
	[ip] [nvarchar](50) NULL,
	[port] [nvarchar](50) NULL,
	[password] [nvarchar](250) NULL,
	[modelcode] [nvarchar](50) NULL,
	[autodownloadtype] [int] NULL,
	[snno] [nvarchar](150) NULL,
    [series] [nvarchar](50) NULL,
    [dnsflg] [int] NULL,
    [inout] [nvarchar](10) NULL,

 CONSTRAINT [PK_Machine] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[MachineModel](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[modelcode] [nvarchar](50) NULL,
	[fingerflg] [int] NULL,
	[cardflg] [int] NULL,
	[faceflg] [int] NULL,
    [doorflg] [int] NULL,
	[qtyrecord] [int] NULL,
    [series] [nvarchar](50) NULL,
 CONSTRAINT [PK_MqachineModel] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[repport](
	[rep01] [nvarchar](150) NULL,
	[rep02] [nvarchar](150) NULL,
	[rep03] [nvarchar](150) NULL,
	[rep04] [nvarchar](150) NULL,
	[rep05] [nvarchar](150) NULL,
	[rep06] [nvarchar](150) NULL,
	[rep07] [nvarchar](150) NULL,
	[rep08] [nvarchar](150) NULL,
	[rep09] [nvarchar](150) NULL,
	[rep10] [nvarchar](150) NULL,
	[rep11] [nvarchar](150) NULL,
	[rep12] [nvarchar](150) NULL
) ON [PRIMARY] 

CREATE TABLE [dbo].[School](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[systemname] [nvarchar](150) NULL,
	[schoolcode] [nvarchar](50) NULL,
	[schoolname] [nvarchar](250) NULL,
	[address1] [nvarchar](250) NULL,
	[address2] [nvarchar](250) NULL,
	[province] [nvarchar](250) NULL,
	[zipcode] [nvarchar](50) NULL,
	[starttime] [nvarchar](50) NULL,
	[endtime] [nvarchar](50) NULL,
	[satwork] [int] NULL,
	[sunwork] [int] NULL,
	[autodownload] [int] NULL,
	[autosendsms] [int] NULL,
	[sendpicflg] [int] NULL,
	[intervalmachine] [int] NULL,
	[smslimittime] [int] NULL,
	[smsprefix] [nvarchar](250) NULL,
	[sendaslevel] [int] NULL,
	[linetokenaccess] [nvarchar](250) NULL,
	[intervaltime] [int] NULL,
	[active] [bit] NULL,
    [usephotosendsms] [int] NULL,
    [emppictpath] [nvarchar](250) NULL,
    [webunique] [nvarchar](max) NULL,
    [smsonlyfirstlastlfg] [int] NULL,
    [cutminute] [int] NULL,
    [sendemail] [nvarchar](250) NULL,
    [sendemailpassword] [nvarchar](250) NULL,
    [recvemail] [nvarchar](250) NULL,
    [lastsendmail] [nvarchar](25) NULL,
    [smtpserver] [nvarchar](250) NULL,
 CONSTRAINT [PK_School] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[Shift](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[shiftcode] [nvarchar](50) NULL,
	[shiftname] [nvarchar](150) NULL,
	[starttime] [nvarchar](50) NULL,
	[endtime] [nvarchar](50) NULL,
	[bst] [nvarchar](50) NULL,
	[bet] [nvarchar](50) NULL,
	[lst] [nvarchar](50) NULL,
	[let] [nvarchar](50) NULL,
	[est] [nvarchar](50) NULL,
	[eet] [nvarchar](50) NULL,
	[botst] [nvarchar](50) NULL,
	[botet] [nvarchar](50) NULL,
	[otst] [nvarchar](50) NULL,
	[otet] [nvarchar](50) NULL,
 CONSTRAINT [PK_Shift] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[Student](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[studentcode] [nvarchar](50) NULL,
	[studentname] [nvarchar](250) NULL,
	[studentnamee] [nvarchar](250) NULL,
	[schoolcode] [nvarchar](50) NULL,
	[levelcode] [nvarchar](50) NULL,
	[enrollnumber] [bigint] NULL,
	[mobilerecvmsg] [nvarchar](250) NULL,
	[cardno] [nvarchar](50) NULL,
	[studentdate] [nvarchar](50) NULL,
	[birthdate] [nvarchar](50) NULL,
	[address1] [nvarchar](250) NULL,
	[address2] [nvarchar](250) NULL,
	[province] [nvarchar](150) NULL,
    [salary] [decimal](12, 2) NULL,
	[mobile] [nvarchar](100) NULL,
	[idcard] [nvarchar](100) NULL,
	[issueby] [nvarchar](100) NULL,
	[passport] [nvarchar](100) NULL,
	[carlicence] [nvarchar](100) NULL,
	[motorlicence] [nvarchar](100) NULL,
	[shiftflg] [int] NULL,
	[shiftcode] [nvarchar](50) NULL,
	[branchcode] [nvarchar](50) NULL,
    [webusercode] [nvarchar](250) NULL,
	[active] [bit] NULL,
	[retiredate] [nvarchar](50) NULL,
 CONSTRAINT [PK_Student] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[StudentMachine](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[enrollnumber] [bigint] NULL,
	[machineno] [int] NULL,
	[fingerno] [int] NULL,
	[privilege] [int] NULL,
	[password] [int] NULL,
	[fpdata] [varbinary](max) NULL,
	[face] [varbinary](max) NULL,
 CONSTRAINT [PK_StudentMachine] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] 

CREATE TABLE [dbo].[StudentShift](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[enrollnumber] [bigint] NULL,
	[tdate] [nvarchar](20) NULL,
	[shiftcode] [nvarchar](50) NULL,
	[adddate] [datetime] NULL,
 CONSTRAINT [PK_StudentShift] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]
  
CREATE TABLE [dbo].[StudentTime](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[enrollnumber] [bigint] NULL,
	[tdate] [nvarchar](20) NULL,
	[time01] [nvarchar](50) NULL,
	[time02] [nvarchar](50) NULL,
	[time03] [nvarchar](50) NULL,
	[time04] [nvarchar](50) NULL,
	[time05] [nvarchar](50) NULL,
	[time06] [nvarchar](50) NULL,
	[time07] [nvarchar](50) NULL,
	[time08] [nvarchar](50) NULL,
	[time09] [nvarchar](50) NULL,
	[time10] [nvarchar](50) NULL,
	[time11] [nvarchar](50) NULL,
	[time12] [nvarchar](50) NULL,
	[time13] [nvarchar](50) NULL,
	[time14] [nvarchar](50) NULL,
	[time15] [nvarchar](50) NULL,
	[time16] [nvarchar](50) NULL,
	[time17] [nvarchar](50) NULL,
	[time18] [nvarchar](50) NULL,
	[time19] [nvarchar](50) NULL,
	[time20] [nvarchar](50) NULL,
	[time21] [nvarchar](50) NULL,
	[time22] [nvarchar](50) NULL,
	[time23] [nvarchar](50) NULL,
	[time24] [nvarchar](50) NULL,
	[time25] [nvarchar](50) NULL,
	[time26] [nvarchar](50) NULL,
	[time27] [nvarchar](50) NULL,
	[time28] [nvarchar](50) NULL,
	[time29] [nvarchar](50) NULL,
	[time30] [nvarchar](50) NULL,
	[time31] [nvarchar](50) NULL,
	[time32] [nvarchar](50) NULL,
	[time33] [nvarchar](50) NULL,
	[time34] [nvarchar](50) NULL,
	[time35] [nvarchar](50) NULL,
	[time36] [nvarchar](50) NULL,
	[time37] [nvarchar](50) NULL,
	[time38] [nvarchar](50) NULL,
	[time39] [nvarchar](50) NULL,
	[time40] [nvarchar](50) NULL,
	[smstimes] [int] NULL,
	[editreason] [nvarchar](250) NULL,
 CONSTRAINT [PK_StudentTime] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[StudentTimeZone](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[enrollnumber] [bigint] NULL,
	[machineno] [int] NULL,
	[suntimezoneno] [nvarchar](50) NULL,
	[montimezoneno] [nvarchar](50) NULL,
	[tuetimezoneno] [nvarchar](50) NULL,
	[wedtimezoneno] [nvarchar](50) NULL,
	[thutimezoneno] [nvarchar](50) NULL,
	[fritimezoneno] [nvarchar](50) NULL,
	[sattimezoneno] [nvarchar](50) NULL,
 CONSTRAINT [PK_StudentTimeZone] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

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

CREATE TABLE [dbo].[TranLeave](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[studentcode] [nvarchar](50) NULL,
	[leavedate] [nvarchar](20) NULL,
	[leavecode] [nvarchar](50) NULL,
	[starttime] [nvarchar](50) NULL,
	[endtime] [nvarchar](50) NULL,
	[reason] [nvarchar](250) NULL,
 CONSTRAINT [PK_TranLeave] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[transpay](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[caldatecode] [nvarchar](50) NULL,
	[empcode] [nvarchar](50) NULL,
	[running] [nvarchar](50) NULL,
	[salwage] [nvarchar](max) NULL,
	[workday] [decimal](12, 2) NULL,
	[bonus] [decimal](12, 2) NULL,
	[hourot1] [nvarchar](50) NULL,
	[hourot15] [nvarchar](50) NULL,
	[hourot2] [nvarchar](50) NULL,
	[hourot3] [nvarchar](50) NULL,
	[ot1amt] [decimal](12, 2) NULL,
	[ot15amt] [decimal](12, 2) NULL,
	[ot2amt] [decimal](12, 2) NULL,
	[ot3amt] [decimal](12, 2) NULL,
	[diligence] [decimal](12, 2) NULL,
	[commission] [decimal](12, 2) NULL,
	[posivalue] [decimal](12, 2) NULL,
	[professionalfee] [decimal](12, 2) NULL,
	[allowance] [decimal](12, 2) NULL,
	[food] [decimal](12, 2) NULL,
	[fuel] [decimal](12, 2) NULL,
	[otherincome] [decimal](12, 2) NULL,
	[otherincomedesc] [nvarchar](150) NULL,
	[othercompincome] [decimal](12, 2) NULL,
	[minuslate] [decimal](12, 2) NULL,
	[minusleave] [decimal](12, 2) NULL,
	[minusinsure] [decimal](12, 2) NULL,
	[minustax] [decimal](12, 2) NULL,
	[minusother] [decimal](12, 2) NULL,
	[minusborrow] [decimal](12, 2) NULL,
	[minusotherdesc] [nvarchar](150) NULL,
	[caldate] [datetime] NULL,
	[caltaxflg] [bit] NULL,
	[salcal] [nvarchar](max) NULL,
	[totincome] [nvarchar](max) NULL,
	[deduceincome] [decimal](12, 2) NULL,
	[deducewifeincome] [decimal](12, 2) NULL,
	[deducesonqty] [int] NULL,
	[deducesonexpense] [decimal](12, 2) NULL,
	[socialinsurepc] [decimal](12, 2) NULL,
	[active] [bit] NULL,
 CONSTRAINT [PK_transpay] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

CREATE TABLE [dbo].[Transcantime](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[enrollnumber] [bigint] NULL,
	[machineno] [int] NULL,
	[verifymode] [int] NULL,
	[verifymodestr] [nvarchar](50) NULL,
	[datetimescan] [nvarchar](50) NULL,
	[adddate] [datetime] NOT NULL,
	[sendsmsflg] [int] NULL,
	[sentsmsdate] [datetime] NULL,
	[sentremark] [nvarchar](250) NULL,
	[recordtostudent] [int] NULL,
	[timetype] [nvarchar](5) NULL,
	[webflg] [int] NULL,

 CONSTRAINT [PK_transcantime] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[useraccesslevel](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[usercode] [nvarchar](50) NULL,
	[levelcode] [nvarchar](50) NULL,
 CONSTRAINT [PK_useraccesslevel] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TranscantimeBK](
	[int] [int] IDENTITY(1,1) NOT NULL,
	[enrollnumber] [bigint] NULL,
	[machineno] [int] NULL,
	[verifymode] [int] NULL,
	[verifymodestr] [nvarchar](50) NULL,
	[datetimescan] [nvarchar](50) NULL,
	[adddate] [datetime] NULL,
	[sendsmsflg] [int] NULL,
	[sentsmsdate] [datetime] NULL,
	[sentremark] [nvarchar](250) NULL,
	[recordtostudent] [int] NULL,
	[timetype] [nvarchar](5) NULL,
	[webflg] [int] NULL,
 CONSTRAINT [PK_TranscantimeBK] PRIMARY KEY CLUSTERED 
(
	[int] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 

CREATE TABLE [dbo].[Users](
	[id] [int] IDENTITY(1,1) NOT NULL,
	[usercode] [nvarchar](50) NULL,
	[username] [nvarchar](250) NULL,
	[usertype] [nvarchar](50) NULL,
    [userusertype] [nvarchar](50) NULL,
	[password] [nvarchar](250) NULL,
 CONSTRAINT [PK_Users] PRIMARY KEY CLUSTERED 
(
	[id] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] 
ALTER TABLE [dbo].[AutoLoadErr] ADD  CONSTRAINT [DF_AutoDownLoadErr_errdate]  DEFAULT (getdate()) FOR [errdate] 
ALTER TABLE [dbo].[AutoLoadTime] ADD  CONSTRAINT [DF_AutoLoadTime_loadtime]  DEFAULT (CONVERT([varchar](5),getdate(),(108))) FOR [loadtime] 
ALTER TABLE [dbo].[Classes] ADD  CONSTRAINT [DF_Classes_active]  DEFAULT ((1)) FOR [active] 
ALTER TABLE [dbo].[Holiday] ADD  CONSTRAINT [DF_Holiday_holdate]  DEFAULT (getdate()) FOR [holdate] 
ALTER TABLE [dbo].[Level] ADD  CONSTRAINT [DF_Level_fullqty]  DEFAULT ((0)) FOR [fullqty]  
ALTER TABLE [dbo].[Level] ADD  CONSTRAINT [DF_Level_comeqty]  DEFAULT ((0)) FOR [comeqty] 
ALTER TABLE [dbo].[Level] ADD  CONSTRAINT [DF_level_active]  DEFAULT ((1)) FOR [active] 
ALTER TABLE [dbo].[Machine] ADD  CONSTRAINT [DF_Machine_machineno]  DEFAULT ((0)) FOR [machineno] 
ALTER TABLE [dbo].[Machine] ADD  CONSTRAINT [DF_Machine_password]  DEFAULT ((0)) FOR [password] 
ALTER TABLE [dbo].[Machine] ADD  CONSTRAINT [DF_Machine_autodownload]  DEFAULT ((1)) FOR [autodownloadtype] 
ALTER TABLE [dbo].[Machine] ADD  CONSTRAINT [DF_Machine_dnsflg]  DEFAULT ((0)) FOR [dnsflg] 
ALTER TABLE [dbo].[MachineModel] ADD  CONSTRAINT [DF_MqachineModel_fingerflg]  DEFAULT ((0)) FOR [fingerflg] 
ALTER TABLE [dbo].[MachineModel] ADD  CONSTRAINT [DF_MqachineModel_cardflg]  DEFAULT ((0)) FOR [cardflg]  
ALTER TABLE [dbo].[MachineModel] ADD  CONSTRAINT [DF_Table_1_face]  DEFAULT ((0)) FOR [faceflg] 
ALTER TABLE [dbo].[MachineModel] ADD  CONSTRAINT [DF_MachineModel_qtyrecord]  DEFAULT ((160000)) FOR [qtyrecord] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_satwork]  DEFAULT ((0)) FOR [satwork] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_sunwork]  DEFAULT ((0)) FOR [sunwork] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_autodownload]  DEFAULT ((0)) FOR [autodownload] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_autosendsms]  DEFAULT ((0)) FOR [autosendsms] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_sendpicflg]  DEFAULT ((0)) FOR [sendpicflg] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_connecttime]  DEFAULT ((10)) FOR [intervalmachine] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_smslimittime]  DEFAULT ((2)) FOR [smslimittime] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_sendaslevel]  DEFAULT ((0)) FOR [sendaslevel] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_cbbIntervaltime]  DEFAULT ((10)) FOR [intervaltime] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_school_active]  DEFAULT ((1)) FOR [active] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_School_cutminute]  DEFAULT ((0)) FOR [cutminute] 
ALTER TABLE [dbo].[School] ADD  CONSTRAINT [DF_Student_sendemail]  DEFAULT (N'') FOR [sendemail] 
ALTER TABLE [dbo].[school] ADD  CONSTRAINT [DF_Student_sendemailpassword]  DEFAULT (N'') FOR [sendemailpassword] 
ALTER TABLE [dbo].[school] ADD  CONSTRAINT [DF_Student_recvemail]  DEFAULT (N'') FOR [recvemail] 
ALTER TABLE [dbo].[school] ADD  CONSTRAINT [DF_Student_lastsendmail]  DEFAULT (N'') FOR [lastsendmail] 
ALTER TABLE [dbo].[school] ADD  CONSTRAINT [DF_Student_smtpserver]  DEFAULT (N'') FOR [smtpserver] 
ALTER TABLE [dbo].[Student] ADD  CONSTRAINT [DF_Student_enrollnumber]  DEFAULT ((0)) FOR [enrollnumber] 
ALTER TABLE [dbo].[Student] ADD  CONSTRAINT [DF_Student_shiftflg]  DEFAULT ((0)) FOR [shiftflg] 
ALTER TABLE [dbo].[Student] ADD  CONSTRAINT [DF_Student_active]  DEFAULT ((1)) FOR [active] 
ALTER TABLE [dbo].[StudentMachine] ADD  CONSTRAINT [DF_Table_1_machineno]  DEFAULT ((0)) FOR [enrollnumber] 
ALTER TABLE [dbo].[StudentMachine] ADD  CONSTRAINT [DF_Table_1_enrollnumber]  DEFAULT ((0)) FOR [machineno] 
ALTER TABLE [dbo].[StudentMachine] ADD  CONSTRAINT [DF_StudentMachine_fingerno]  DEFAULT ((0)) FOR [fingerno] 
ALTER TABLE [dbo].[StudentMachine] ADD  CONSTRAINT [DF_StudentMachine_privilege]  DEFAULT ((0)) FOR [privilege] 
ALTER TABLE [dbo].[StudentMachine] ADD  CONSTRAINT [DF_StudentMachine_password]  DEFAULT ((0)) FOR [password] 
ALTER TABLE [dbo].[StudentShift] ADD  CONSTRAINT [DF_StudentShift_enrollnumber]  DEFAULT ((0)) FOR [enrollnumber] 
ALTER TABLE [dbo].[StudentShift] ADD  CONSTRAINT [DF_StudentShift_adddate]  DEFAULT (getdate()) FOR [adddate] 
ALTER TABLE [dbo].[StudentTime] ADD  CONSTRAINT [DF_StudentTime_enrollnumber]  DEFAULT ((0)) FOR [enrollnumber] 
ALTER TABLE [dbo].[StudentTime] ADD  CONSTRAINT [DF_StudentTime_smstimes]  DEFAULT ((0)) FOR [smstimes] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_transcantime_enrollnumber]  DEFAULT ((0)) FOR [enrollnumber] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_transcantime_machineno]  DEFAULT ((0)) FOR [machineno] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_transcantime_fingerno]  DEFAULT ((0)) FOR [verifymode] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_Transcantime_adddate]  DEFAULT (getdate()) FOR [adddate] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_Transcantime_sendsmsflg_1]  DEFAULT ((0)) FOR [sendsmsflg] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_Transcantime_recordtostudent]  DEFAULT ((0)) FOR [recordtostudent] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_Transcantime_timetype]  DEFAULT (N'IN') FOR [timetype] 
ALTER TABLE [dbo].[Transcantime] ADD  CONSTRAINT [DF_Transcantime_webflg]  DEFAULT ((0)) FOR [webflg] 
ALTER TABLE [dbo].[TranscantimeBK] ADD  CONSTRAINT [DF_TranscantimeBK_recordtostudent]  DEFAULT ((0)) FOR [recordtostudent] 
ALTER TABLE [dbo].[TranscantimeBK] ADD  CONSTRAINT [DF_TranscantimeBK_timetype]  DEFAULT (N'IN') FOR [timetype]  
ALTER TABLE [dbo].[TranscantimeBK] ADD  CONSTRAINT [DF_TranscantimeBK_webflg]  DEFAULT ((0)) FOR [webflg] 
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_salwage]  DEFAULT ((0)) FOR [salwage]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_workday]  DEFAULT ((0)) FOR [workday]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_deduct]  DEFAULT ((0)) FOR [bonus]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_ot1]  DEFAULT (N'') FOR [hourot1]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_hourot15]  DEFAULT (N'') FOR [hourot15]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_hourot2]  DEFAULT (N'') FOR [hourot2]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_hourot3]  DEFAULT (N'') FOR [hourot3]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_ot1amt]  DEFAULT ((0)) FOR [ot1amt]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_ot15amt]  DEFAULT ((0)) FOR [ot15amt]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_ot2amt]  DEFAULT ((0)) FOR [ot2amt]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_ot3amt]  DEFAULT ((0)) FOR [ot3amt]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_commission]  DEFAULT ((0)) FOR [commission]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_posivalue]  DEFAULT ((0)) FOR [posivalue]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_professionalfee]  DEFAULT ((0)) FOR [professionalfee]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_allowance]  DEFAULT ((0)) FOR [allowance]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_food]  DEFAULT ((0)) FOR [food]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_fuel]  DEFAULT ((0)) FOR [fuel]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_otherincome]  DEFAULT ((0)) FOR [otherincome]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_othercompincome]  DEFAULT ((0)) FOR [othercompincome]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_minuslate]  DEFAULT ((0)) FOR [minuslate]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_minusleave]  DEFAULT ((0)) FOR [minusleave]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_minusinsure]  DEFAULT ((0)) FOR [minusinsure]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_minustax]  DEFAULT ((0)) FOR [minustax]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_minusother]  DEFAULT ((0)) FOR [minusother]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_minusborrow]  DEFAULT ((0)) FOR [minusborrow]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_caldate]  DEFAULT (getdate()) FOR [caldate]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_caltax]  DEFAULT ((0)) FOR [caltaxflg]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_deduceincome]  DEFAULT ((0)) FOR [deduceincome]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_deducewifeincome]  DEFAULT ((0)) FOR [deducewifeincome]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_deducesonqty]  DEFAULT ((0)) FOR [deducesonqty]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_deducesonexpense]  DEFAULT ((0)) FOR [deducesonexpense]
ALTER TABLE [dbo].[transpay] ADD  CONSTRAINT [DF_transpay_socialinsurepc]  DEFAULT ((0)) FOR [socialinsurepc]
ALTER TABLE [dbo].[Users] ADD  CONSTRAINT [DF_Users_usertype]  DEFAULT ((0)) FOR [usertype] 
";
            // Returned as built; btnSave_Click appends its seed inserts after it.
            return script;
        }

        /// <summary>
        /// This hint can only appear when the password box can take focus, which needs the Remote
        /// box checked, since the box is hidden otherwise.
        /// </summary>
        private void txtPws_Enter(object sender, EventArgs e) {
            if (ut.Language == "th")
                lbSuggest.Text = "รหัสผ่านของผู้ใช้งาน sa ใน SQL Database Server";
            else
                lbSuggest.Text = "Password of System Administrator for SQL Database Server (sa)";
        }

        /// <summary>
        /// Keeps the password row in step with the connection mode used by btnSave_Click. Checked
        /// means sa login over TCP, so the row appears and takes focus. Unchecked means Windows
        /// sign-in, so the row is hidden and focus moves to the database name. Text already typed
        /// in txtPws stays while the row is hidden but is not used.
        /// </summary>
        private void cbRemote_CheckedChanged(object sender, EventArgs e) {
            if(cbRemote.Checked) {
                lbPassword.Visible = true;
                txtPws.Visible = true;
                txtPws.Focus();
            }
            else {
                lbPassword.Visible = false;
                txtPws.Visible = false;
                txtDatabaseName.Focus();
            }
        }
    }
}
