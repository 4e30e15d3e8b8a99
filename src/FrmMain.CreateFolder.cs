/*
 * Makes sure the image folder exists on disk by resolving its path through ut.localFolder from a
 * fixed C: drive path and creating the directory when it is missing.
 */
using System.IO;
using System.Windows.Forms;

namespace TorveLix
{
    public partial class FrmMain : Form
    {
        void CreateFolder()
        {
                string ImagesFolder ;
                {
                    foreach (DriveInfo dv in DriveInfo.GetDrives())
                    {
                            if (Directory.Exists(dv.Name))
                            {
                           
                            }
                           
                    }
                   
                   ImagesFolder= ut.localFolder("C:\\TALVOVEX_IMAGE");
                    //Create Folder
                    if (Directory.Exists(ImagesFolder) == false)
                    {
                        // CreateDirectory also creates any missing parent directories of the
                        // resolved path.
                        Directory.CreateDirectory(ImagesFolder);
                    }
                }
        }
    }
}
