/*
 * Converts pictures stored as base64 text in the Student and Transcantime tables into JPEG files
 * on disk, then rewrites each row's pic column to hold the saved file's path. A second routine
 * moves stored Transcantime paths under the folder in ut.empPictPath, keeping each path's last two
 * segments. Both routines go through the shared ut helper for queries and updates, and read the
 * base folder from ut.empPictPath.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows;
using RestSharp;
using RestSharp.Authenticators;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        private void convertBase64_To_JPG()
        {
            /*Convert picture to jpg*/
            string sql = "  select st.pic,st.enrollnumber from Student st where pic is not null and pic != '' ";
            DataTable data = ut.QueryDataTable(sql);
            string path = "";
            if (data.Rows.Count > 0)
            {
                string employeePictureBasePath = "";
                // An empty configured path falls back to a fixed folder on drive C.
                if (ut.empPictPath == string.Empty)
                {
                    employeePictureBasePath = "C:\\TALVOVEX_IMAGE";
                }
                else
                {
                    employeePictureBasePath = ut.empPictPath;
                }

                for (int j = 0; j < data.Rows.Count; j++)
                {
                    string enrollNum = data.Rows[j][1].ToString();

                    // A value that already contains ".jpg", or that names an existing file, is
                    // treated as converted, so only the remaining values are decoded.
                    if (!data.Rows[j][0].ToString().Contains(".jpg"))
                    {
                        if (!System.IO.File.Exists(data.Rows[j][0].ToString()))
                        {
                            // FromBase64String throws on text that is not valid base64; nothing
                            // here catches it, so one bad row ends the whole method.
                            byte[] byteBuffer = Convert.FromBase64String(data.Rows[j][0].ToString());
                            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(byteBuffer, 0, byteBuffer.Length))
                            {
                                System.Drawing.Image image = System.Drawing.Image.FromStream(memoryStream, true);
                                // Each student's file is named after their enrollment number, so
                                // enrollment 42 under base folder B becomes B\42.jpg.
                                path = employeePictureBasePath + "\\" + enrollNum + ".jpg";
                                image.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
                                // Single quotes are doubled to fit inside the SQL string literal;
                                // once written, the path contains ".jpg", so this row is skipped
                                // on later runs.
                                string update = " update Student set pic= '" + path.Replace("'", "''") + "' where enrollnumber ='" + enrollNum.Replace("'", "''") + "'";
                                ut.Execute(update);
                            }
                        }
                    }
                }
            }

            path = "";

            /*Convert picture to jpg*/
            sql = "  select top 1000 t.pic,t.datetimescan,t.id from Transcantime t where t.pic is not null and t.pic != '' and t.pic not like '%.jpg%' ";
            DataTable dataTransCantime = ut.QueryDataTable(sql);
            if (dataTransCantime.Rows.Count > 0)
            {
                string transcantimePictureBasePath = "";
                if (ut.empPictPath == string.Empty)
                {
                    transcantimePictureBasePath = "C:\\TALVOVEX_IMAGE";
                }
                else
                {
                    transcantimePictureBasePath = ut.empPictPath;
                }

                for (int j = 0; j < dataTransCantime.Rows.Count; j++)
                {
                    // Scans are grouped into one subfolder per day, named with two-digit day and
                    // month then a four-digit year, joined by dashes.
                    string dayPicturePath = transcantimePictureBasePath + "\\" + Convert.ToDateTime(dataTransCantime.Rows[j][1]).ToString("dd-MM-yyyy");
                    if (!Directory.Exists(dayPicturePath))
                    {
                        // CreateDirectory also creates any missing parent folders, including the
                        // base folder.
                        Directory.CreateDirectory(dayPicturePath);
                    }

                    string idTranCantime = dataTransCantime.Rows[j][2].ToString();

                    if (!dataTransCantime.Rows[j][0].ToString().Contains(".jpg"))
                    {
                        if (!System.IO.File.Exists(dataTransCantime.Rows[j][0].ToString()))
                        {
                            byte[] byteBuffer = Convert.FromBase64String(dataTransCantime.Rows[j][0].ToString());
                            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(byteBuffer, 0, byteBuffer.Length))
                            {
                                System.Drawing.Image image = System.Drawing.Image.FromStream(memoryStream, true);
                                // Scan pictures are named by the row id, inside that day's folder.
                                path = dayPicturePath + "\\" + idTranCantime + ".jpg";
                                image.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
                                string update = " update Transcantime set pic= '" + path.Replace("'", "''") + "' where id ='" + idTranCantime.Replace("'", "''") + "'";
                                ut.Execute(update);
                            }
                        }
                    }
                }
            }
        }
        private void update_Path_image()
        {
            // Rows whose path does not already include the current base folder are selected; a
            // null base folder becomes an empty pattern that matches every non-null pic.
            string sql = " select pic,id from Transcantime where pic not like '%" + (ut.empPictPath ?? "").Replace("'", "''") + "%' ";
            DataTable dataTable = new DataTable();
            dataTable = ut.getTable(sql);
            string newpath = "";
            if (dataTable != null)
            {
                for(int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // For a stored path such as X\old\day\17.jpg, the last two segments are day
                    // and 17.jpg, giving base\day\17.jpg.
                    string[] patharray = dataTable.Rows[i][0].ToString().Split('\\');
                    string id = dataTable.Rows[i][1].ToString();
                    // Values without a backslash, such as text not yet converted, are left
                    // unchanged.
                    if (patharray.Length < 2)
                    {
                        continue;
                    }
                    string day = patharray[patharray.Length -2 ];
                    string filename = patharray[patharray.Length - 1];
                    string pathCustom = ut.empPictPath;
                    newpath = pathCustom + "\\" + day + "\\" + filename;
                    string updatesql = " update Transcantime set pic ='" + newpath.Replace("'", "''") + "' where id = '" + id.Replace("'", "''") + "' " ;
                    ut.Execute(updatesql);
                }
            }
        }

        /// <summary>
        /// Releases the designer-created components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
