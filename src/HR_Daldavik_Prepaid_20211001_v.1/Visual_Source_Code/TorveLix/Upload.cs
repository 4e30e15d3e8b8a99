using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data.SqlClient;

namespace TorveLix {
    public partial class Upload : Form
    {
        private Util ut;
        private byte[] mbytPhotoImage;
        private FaceReg face = new FaceReg();
        private string suggMsg = "";

        private int okok1 = 1;
        private int okok2 = 0;
        string sql = "";
        string addedit = "";
        string oldcode = "";
        string oldname = "";
        string oldip = "";
        int fingerflg = 0;
        int cardflg = 0;
        int faceflg = 0;
        bool autoDnflg = false;
        int nhMc = 0;

        public Upload(Util u)
        {
            InitializeComponent();
            ut = u;
        }

        private void Upload_Load(object sender, EventArgs e)
        {
            pnselectm.Visible = false;
            getdatauser(); // ใส่ข้อมูลรายคน

        }




        #region Func

        private void getdatauser()
        {
            DataTable dt = new DataTable();
            try
            {
                sql = "select location from ckelocation"; // ที่อยู่รูป
                DataTable dtll = new DataTable();
                dtll = ut.getTable(sql, 3000, false, false);
                string locationll;
                locationll = dtll.Rows[0][0].ToString();

                sql = "SELECT enrollnumber,studentname,l.levelname    FROM Student s join Level l on s.levelcode = l.levelcode ";
                if (txtSearch2.Text.Length > 0)
                {
                    string keyword = txtSearch2.Text.Replace("'", "''");
                    sql = sql + " where (enrollnumber like N'%" + keyword + "%' ";
                    sql = sql + " or studentname like N'%" + keyword + "%' ";
                    sql = sql + " or l.levelname like N'%" + keyword + "%')";
                }
                sql += " order by s.enrollnumber";

                DataTable dt2 = new DataTable();
                dt2 = ut.getTable(sql, 3000, false, false);

                gv2.DataSource = dt2; // อันนี้อันแรก แล้วใช้อันนี้แสดง
                if (gv2.Rows.Count > 0) // หากมีข้อมูล
                {

                    if (gv2.ColumnCount <= 4) // เพิ่ม column รูป
                    {

                        Img = new DataGridViewImageColumn(); // ใช้กับ column แบบรูป
                        Img.Name = "im";
                        gv2.Columns.Insert(gv2.Columns.Count, Img);
                        gv2.Columns["im"].HeaderText = ut.Language == "th" ? "ภาพ" : "Photo";
                        gv2.Columns["im"].Tag = "ภาพ:Photo";
                        gv2.Columns["im"].Width = 60;

                        DataGridViewCheckBoxColumn chkCell = new DataGridViewCheckBoxColumn();
                        chkCell.ValueType = typeof(bool);
                        chkCell.Name = "delflg";
                        chkCell.HeaderText = "delflg";
                        gv2.Columns.Add(chkCell);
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
                    gv2.Columns["levelname"].Width = 200;

               

                    gv2.DefaultCellStyle.Font = new Font("Tahoma", 10);

                    gv2.Columns["delflg"].HeaderText = ut.Language == "th" ? "เลือก" : "select here";
                    gv2.Columns["delflg"].Tag = "เลือก:select here";
                    gv2.Columns["delflg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    gv2.Columns["delflg"].Width = 50;

                    int i = 0;
                    string uid = "0";
                    gv2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    foreach (DataGridViewRow r in gv2.Rows)
                    {
                        uid = r.Cells["enrollnumber"].Value.ToString();
                        string xpath = locationll + "\\" + uid + ".jpg";

                        FileStream fs = new FileStream(xpath, FileMode.Open);
                        System.Drawing.Image returnImage = System.Drawing.Image.FromStream(fs);
                        fs.Close();

                        Img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        gv2.Rows[i]
                                  .Cells["im"].Value = returnImage;
                        i++;
                    }


               
                }
            }
            catch (Exception)
            {
            }
        }




        #endregion

        private void gvMachine_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
            {
                gvMachine["delflg", e.RowIndex].Value = gvMachine["delflg", e.RowIndex].Value.ToString() == "True" ? 0 : 1;

            }
        }

        private void gvMachine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            if (gvMachine.Columns[e.ColumnIndex].Name == "delflg")
            {
                gvMachine["constatus", e.RowIndex].Style.ForeColor = gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect" ? Color.Green : Color.Black;
            }
            if (gvMachine["constatus", e.RowIndex].Value.ToString() == "Connect")
            {
                gvMachine["constatus", e.RowIndex].Style.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);

            }
        }

        private void ckeall_CheckedChanged(object sender, EventArgs e)
        {
            if (ckeall.Checked)
            {
                for (int i = 0; i < gvMachine.Rows.Count; i++)
                {
                    gvMachine.Rows[i].Cells["delflg"].Value = "True";
                }
            }
            else
            {
                for (int i = 0; i < gvMachine.Rows.Count; i++)
                {
                    gvMachine.Rows[i].Cells["delflg"].Value = "false";
                }
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            pnselectm.Visible = true;
        }

        private void gv2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {  //เพิ่มความสูงแถวใน gridview

            gv2.Rows[e.RowIndex].Height = 100;
        }
    }
}
