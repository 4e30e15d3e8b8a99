/*
 * Edits one pay period of transpay rows in a grid and writes them all back at once. getData builds
 * its select from cols, joining each employee to the row for period(), so changing the date or
 * pressing cancel reloads and drops unsaved edits. btnSave walks the same cols array, checks and
 * formats each cell by its kind, and sends a single batch that inserts rows without an id and
 * updates the rest before reloading. Because both walk cols, a column added there must exist in
 * transpay with a type that fits its kind.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TorveLix
{
    // Payroll sheet: one transpay row an employee (empcode = Student.studentcode) and pay period (caldatecode 'yyyy-MM').
    // The sheet lists the active employees with their row of the chosen month; a row not kept yet starts from
    // Student.salary as salwage. The amounts are typed in and kept as they are: the code states no pay rule, so nothing
    // is computed (salcal and totincome are left alone); the selected salary is shown in Thai words (Util.thaiBaht).
    public partial class FrmPayroll : Form
    {
        Util ut;
        string sql = "";
        // the transpay columns the sheet keeps: name, "ไทย:English", kind (n = number, t = text, b = yes/no)
        static readonly string[,] cols = {
            { "salwage", "เงินเดือน/ค่าจ้าง:Salary/Wage", "n" }, { "workday", "วันทำงาน:Work days", "n" },
            { "hourot1", "ชม.โอที 1 เท่า:OT 1x hours", "t" }, { "ot1amt", "โอที 1 เท่า:OT 1x", "n" },
            { "hourot15", "ชม.โอที 1.5 เท่า:OT 1.5x hours", "t" }, { "ot15amt", "โอที 1.5 เท่า:OT 1.5x", "n" },
            { "hourot2", "ชม.โอที 2 เท่า:OT 2x hours", "t" }, { "ot2amt", "โอที 2 เท่า:OT 2x", "n" },
            { "hourot3", "ชม.โอที 3 เท่า:OT 3x hours", "t" }, { "ot3amt", "โอที 3 เท่า:OT 3x", "n" },
            { "bonus", "โบนัส:Bonus", "n" }, { "diligence", "เบี้ยขยัน:Diligence", "n" }, { "commission", "ค่าคอมมิชชั่น:Commission", "n" },
            { "posivalue", "ค่าตำแหน่ง:Position", "n" }, { "professionalfee", "ค่าวิชาชีพ:Professional fee", "n" },
            { "allowance", "เบี้ยเลี้ยง:Allowance", "n" }, { "food", "ค่าอาหาร:Food", "n" }, { "fuel", "ค่าน้ำมัน:Fuel", "n" },
            { "otherincome", "รายได้อื่น:Other income", "n" }, { "otherincomedesc", "รายละเอียดรายได้อื่น:Other income detail", "t" },
            { "othercompincome", "รายได้อื่นจากบริษัท:Other company income", "n" },
            { "minuslate", "หักมาสาย:Late", "n" }, { "minusleave", "หักลา:Leave", "n" }, { "minusinsure", "หักประกันสังคม:Social security", "n" },
            { "minustax", "หักภาษี:Tax", "n" }, { "minusother", "หักอื่น ๆ:Other deduction", "n" }, { "minusborrow", "หักเงินยืม:Loan", "n" },
            { "minusotherdesc", "รายละเอียดรายการหัก:Deduction detail", "t" }, { "caltaxflg", "คำนวณภาษี:Tax", "b" },
            { "deduceincome", "ลดหย่อนส่วนตัว:Personal allowance", "n" }, { "deducewifeincome", "ลดหย่อนคู่สมรส:Spouse allowance", "n" },
            { "deducesonqty", "จำนวนบุตร:Children", "n" }, { "deducesonexpense", "ลดหย่อนบุตร:Child allowance", "n" },
            { "socialinsurepc", "% ประกันสังคม:Social security %", "n" } };

        public FrmPayroll(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private string period()
        {
            // Invariant culture keeps the Gregorian four-digit year and the dash, so the key
            // matches caldatecode whatever the user's culture; a Thai culture would otherwise give
            // the Buddhist year.
            return dtPeriod.Value.ToString("yyyy-MM", CultureInfo.InvariantCulture);
        }

        private void FrmPayroll_Load(object sender, EventArgs e)
        {
            dtPeriod.Value = DateTime.Today;
            getData();
            //
            ut.changeLange(this);
        }

        private void getData()
        {
            // id becomes text, with '' for employees who have no row this period; btnSave reads
            // that as an insert.
            sql = "select row_number() over (order by a.studentcode) as item, isnull(convert(nvarchar(20),b.id),'') as id, a.studentcode, isnull(a.studentname,'') as studentname";
            // Each kind gets its own default when the transpay row is missing: text gets '',
            // yes/no gets 0 as a bit, and numbers get 0.
            for (int i = 0; i < cols.GetLength(0); i++)
            {
                string c = cols[i, 0];
                // salwage is kept as text. A row not kept yet shows the employee's salary
                // converted to text, or "0" when there is none.
                if (c == "salwage") sql += ", isnull(b.salwage, convert(nvarchar(50), isnull(a.salary,0))) as salwage";
                else if (cols[i, 2] == "t") sql += ", isnull(b." + c + ",'') as " + c;
                else if (cols[i, 2] == "b") sql += ", convert(bit, isnull(b." + c + ",0)) as " + c;
                else sql += ", isnull(b." + c + ",0) as " + c;
            }
            // The period sits in the join rather than the where, so employees without a row this
            // period still appear with defaults.
            sql += " from student a left outer join transpay b on b.empcode = a.studentcode and b.caldatecode = N'" + period() + "'";
            // Employees without a code are left out. An inactive employee still shows when a row
            // for this period already exists.
            sql += " where isnull(a.studentcode,'') != '' and (a.active = 1 or b.id is not null)";
            sql += " order by a.studentcode";
            DataTable dt = ut.getTable(sql);
            // Cleared on each load; gv_CurrentCellChanged fills it once a cell is selected.
            lbBaht.Text = "";
            gv.DataSource = dt;
            if (dt != null)
            {
                // id stays in the table for btnSave but is hidden from view.
                gv.Columns["id"].Visible = false;
                gv.Columns["item"].Tag = "ลำดับ:Item";
                gv.Columns["studentcode"].Tag = "รหัสพนักงาน:Emp.Code";
                gv.Columns["studentname"].Tag = "ชื่อพนักงาน:Emp.Name";
                // The item, code and name columns stay in view while scrolling and can't be
                // edited.
                gv.Columns["item"].Frozen = true;
                gv.Columns["studentcode"].Frozen = true;
                gv.Columns["studentname"].Frozen = true;
                gv.Columns["item"].ReadOnly = true;
                gv.Columns["studentcode"].ReadOnly = true;
                gv.Columns["studentname"].ReadOnly = true;
                for (int i = 0; i < cols.GetLength(0); i++)
                {
                    gv.Columns[cols[i, 0]].Tag = cols[i, 1];
                    if (cols[i, 2] == "n") gv.Columns[cols[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                foreach (DataGridViewColumn c in gv.Columns)
                {
                    // Each Tag is "Thai:English"; index 0 is taken when the language is "th",
                    // index 1 otherwise.
                    if (c.Tag != null) c.HeaderText = c.Tag.ToString().Split(':')[ut.Language == "th" ? 0 : 1];
                }
            }
        }

        private void dtPeriod_ValueChanged(object sender, EventArgs e)
        {
            getData();
        }

        private void gv_CurrentCellChanged(object sender, EventArgs e)
        {
            // The column check covers a grid with no source, where salwage doesn't exist.
            if (gv.CurrentRow != null && gv.Columns.Contains("salwage"))
            {
                lbBaht.Text = gv.CurrentRow.Cells["studentname"].Value + " : " + ut.thaiBaht(gv.CurrentRow.Cells["salwage"].Value.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being typed into, so its value reaches the table before it is
            // read.
            gv.EndEdit();
            DataTable dt = gv.DataSource as DataTable;
            if (dt == null) return;
            sql = "";
            // Every row is written, changed or not. All statements go into one string run by a
            // single Execute.
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                string names = "", values = "", set = "";
                for (int i = 0; i < cols.GetLength(0); i++)
                {
                    string c = cols[i, 0];
                    string v = Convert.ToString(dt.Rows[r][c], CultureInfo.InvariantCulture).Trim();
                    if (cols[i, 2] == "n")
                    {
                        decimal d;
                        // NumberStyles.Number accepts a sign, thousands separators and decimals in
                        // invariant form, so "15,000.50" becomes 15000.50 and is written that way.
                        // An empty or non-numeric cell stops the whole save before anything is
                        // sent.
                        if (!decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                        {
                            ut.showMsg((ut.Language == "th" ? "กรุณาป้อนตัวเลข : " : "Please input a number : ") + dt.Rows[r]["studentname"] + " / " + gv.Columns[c].HeaderText);
                            gv.CurrentCell = gv.Rows[r].Cells[c];
                            gv.Focus();
                            return;
                        }
                        v = d.ToString(CultureInfo.InvariantCulture);
                        // salwage is checked as a number but stored as text, so it is quoted after
                        // the check.
                        if (c == "salwage") v = "N'" + v + "'";
                    }
                    else if (cols[i, 2] == "b")
                    {
                        // A checked cell converts to "True", giving 1; anything else gives 0.
                        v = v.ToLower() == "true" ? "1" : "0";
                    }
                    else
                    {
                        // Apostrophes are doubled inside the N'...' literal.
                        v = "N'" + v.Replace("'", "''") + "'";
                    }
                    names += "," + c;
                    values += "," + v;
                    set += "," + c + "=" + v;
                }
                string id = dt.Rows[r]["id"].ToString();
                if (id.Length == 0)
                {
                    // A new row gets the period, the employee code and active = 1 ahead of the
                    // cols values.
                    sql += "insert into transpay (caldatecode,empcode,active" + names + ") values (N'" + period() + "',N'" + dt.Rows[r]["studentcode"].ToString().Replace("'", "''") + "',1" + values + ");";
                }
                else
                {
                    // set starts with a comma, which Substring(1) drops.
                    sql += "update transpay set " + set.Substring(1) + " where id=" + id + ";";
                }
            }
            if (ut.Execute(sql, 0))
            {
                // Reloading picks up the ids of inserted rows, so the next save updates them
                // instead of inserting again.
                getData();
            }
        }

        // a number column given text: say so instead of the grid's own error box
        private void gv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ut.showMsg((ut.Language == "th" ? "กรุณาป้อนตัวเลข : " : "Please input a number : ") + gv.Columns[e.ColumnIndex].HeaderText);
            e.Cancel = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reloads the period, throwing away edits made since the last load or save.
            getData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPayroll_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 saves. Esc closes only when no cell is in edit mode, so pressing it while typing
            // in a cell doesn't close the form.
            if (e.KeyData == Keys.F9)
            {
                btnSave_Click(sender, e);
            }
            else if (e.KeyData == Keys.Escape && !gv.IsCurrentCellInEditMode)
            {
                Close();
            }
        }
    }
}
