/*
 * Refreshes today's attendance snapshot per department. It first rewrites each department's total
 * and present counts in the database, then reads them back with the absent count, present
 * percentage and five per-type leave counts. That one table is shown both as a grid and as one
 * tile per department. getData does all of this and runs on load, on the refresh button, on F5 and
 * on every timer tick. The timer starts only after the first load and is stopped when the form
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TorveLix
{
    // สถิติการบันทึกเวลา = Department monitor: today's head count per department. Level.fullqty/comeqty are brought up to
    // date by FrmMain's head-count rule (updateStudentQty/UpdateComeQty: fullqty = active employees of the department,
    // comeqty = its employees with a scan today), and shown with the absent count and today's leaves per type as
    // Util.sendMail reports them. Mono's Chart does not draw, so each department's "มา [n] / ขาด [n]" doughnut of
    // sendMail is a tile with a progress bar here.
    public partial class FrmDeptMonitor : Form
    {
        Util ut;
        string sql = "";
        public FrmDeptMonitor(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void FrmDeptMonitor_Load(object sender, EventArgs e)
        {
            ut.changeLange(this);
            getData();
            timer1.Enabled = true;
        }

        private void getData()
        {
            // The invariant culture keeps the year and separators independent of the current
            // culture, so this string can be compared with the first ten characters of
            // datetimescan and with leavedate below.
            string vD = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            // This update must run before the select, because the select filters on and divides by
            // the stored fullqty and comeqty. comeqty does not test active, so it can be larger
            // than fullqty.
            sql = "update level set fullqty = (select count(a.enrollnumber) from student a where a.active = 1 and a.levelcode = level.levelcode)";
            sql += ",comeqty = (select count(a.levelcode) from student a where a.levelcode = level.levelcode and a.enrollnumber in";
            sql += " (select distinct enrollnumber from transcantime where substring(datetimescan, 1, 10) = '" + vD + "'))";
            ut.Execute(sql);
            //
            sql = "select levelname as department, levelcode, fullqty, comeqty, convert(decimal(12,2), comeqty * 100.0 / fullqty) as comepc, fullqty - comeqty as absent";
            // Each pair adds one correlated subquery: the first value is the result column's alias
            // and the second is the leavecode it counts for the department today.
            string[,] leaves = { { "personalleave", "ลก" }, { "sick", "ลป" }, { "vocation", "ลพ" }, { "maternity", "ลค" }, { "ordination", "ลบ" } };
            for (int i = 0; i < leaves.GetLength(0); i++)
            {
                sql += ",(select count(*) from TranLeave a left outer join student b on a.studentcode=b.studentcode where a.leavedate = '" + vD;
                sql += "' and a.leavecode=N'" + leaves[i, 1] + "' and b.levelcode=level.levelcode) as " + leaves[i, 0];
            }
            // Keeping only fullqty > 0 stops comeqty * 100.0 / fullqty from dividing by zero. For
            // example, 7 present of 8 gives comepc 87.50.
            sql += " from level where fullqty > 0 order by levelname";
            DataTable dt = ut.getTable(sql);
            int full = 0, come = 0;
            // Tiles are disposed from the last index down, because disposing a tile removes it
            // from flowDept.Controls and shifts the later indexes. The bold Font made in addTile
            // is read first and disposed after its tile.
            for (int i = flowDept.Controls.Count - 1; i >= 0; i--)
            {
                Control tile = flowDept.Controls[i];
                Font bold = tile.Controls[0].Font; // the department name's own font (addTile)
                tile.Dispose();
                bold.Dispose();
            }
            flowDept.Controls.Clear();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The summary totals add up only the rows returned, so departments with no
                    // active employees are not counted.
                    full += Convert.ToInt32(row["fullqty"]);
                    come += Convert.ToInt32(row["comeqty"]);
                    addTile(row);
                }
            }
            // A null table is still bound, which empties the grid.
            gv.DataSource = dt;
            if (dt != null)
            {
                gv.Columns["levelcode"].Visible = false;
                // Each entry maps a column to "Thai:English" text. The Tag keeps both languages,
                // and the header takes part 0 when Language is "th" and part 1 otherwise.
                string[,] cols = { { "department", "แผนก:Department" }, { "fullqty", "จำนวน:Total" }, { "comeqty", "เข้างาน:Present" },
                    { "comepc", "%เข้างาน:Present %" }, { "absent", "ขาด:Absent" }, { "personalleave", "ลากิจ:Personal leave" },
                    { "sick", "ลาป่วย:Sick leave" }, { "vocation", "พักร้อน:Vacation" }, { "maternity", "ลาคลอด:Maternity leave" },
                    { "ordination", "ลาบวช:Ordination leave" } };
                for (int i = 0; i < cols.GetLength(0); i++)
                {
                    gv.Columns[cols[i, 0]].Tag = cols[i, 1];
                    gv.Columns[cols[i, 0]].HeaderText = cols[i, 1].Split(':')[ut.Language == "th" ? 0 : 1];
                    // Index 0 is the department name; every later column is numeric and is
                    // right-aligned.
                    if (i > 0) gv.Columns[cols[i, 0]].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            lbSummary.Text = (ut.Language == "th" ? "รายงาน ณ วันที่ " : "As at ") + DateTime.Now.ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture)
                + (ut.Language == "th" ? "   ทั้งหมด " : "   Total ") + full + (ut.Language == "th" ? "   มา " : "   Present ") + come
                + (ut.Language == "th" ? "   ขาด " : "   Absent ") + (full - come);
        }

        // one department: its name, a bar of those present out of all, and the labels of sendMail's doughnut
        private void addTile(DataRow row)
        {
            Panel p = new Panel();
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Size = new Size(230, 92);
            p.BackColor = Color.White;
            Label name = new Label();
            name.Text = row["department"].ToString();
            name.Font = new Font(this.Font, FontStyle.Bold);
            name.SetBounds(4, 4, 220, 18);
            ProgressBar bar = new ProgressBar();
            // Maximum is at least 1 because of the fullqty > 0 filter. Value is capped at Maximum,
            // since comeqty can exceed fullqty and a ProgressBar rejects a Value above its
            // Maximum.
            bar.Maximum = Convert.ToInt32(row["fullqty"]);
            bar.Value = Math.Min(bar.Maximum, Convert.ToInt32(row["comeqty"]));
            bar.SetBounds(4, 26, 220, 18);
            Label figures = new Label();
            figures.Text = (ut.Language == "th" ? "มา [" : "Present [") + row["comeqty"] + "]  " + (ut.Language == "th" ? "ขาด [" : "Absent [") + row["absent"] + "]  " + row["comepc"] + "%";
            figures.ForeColor = Color.DarkGreen;
            figures.SetBounds(4, 48, 220, 18);
            Label leave = new Label();
            string[,] names = { { "personalleave", "ลากิจ", "Personal" }, { "sick", "ลาป่วย", "Sick" }, { "vocation", "พักร้อน", "Vacation" },
                { "maternity", "ลาคลอด", "Maternity" }, { "ordination", "ลาบวช", "Ordination" } };
            for (int i = 0; i < names.GetLength(0); i++)
            {
                // Only leave types with a count above zero are listed, so the label stays empty on
                // a day with no leave.
                if (Convert.ToInt32(row[names[i, 0]]) > 0)
                {
                    leave.Text += names[i, ut.Language == "th" ? 1 : 2] + " [" + row[names[i, 0]] + "] ";
                }
            }
            leave.ForeColor = Color.DarkRed;
            leave.SetBounds(4, 68, 220, 18);
            p.Controls.AddRange(new Control[] { name, bar, figures, leave });
            flowDept.Controls.Add(p);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            getData();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            getData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmDeptMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Turning the timer off here stops a tick from running getData while the form is
            // closing.
            timer1.Enabled = false;
        }

        private void FrmDeptMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier keys, so only a bare Esc or F5 matches; Shift+F5, for
            // example, does nothing.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyData == Keys.F5)
            {
                getData();
            }
        }
    }
}
