// Stand-in for the AxImage ActiveX control (AxAXIMAGELib, AxImage.ocx) that shows a log's photo; the OCX can't be had
// here. Only the members src/ calls: SetJpgImage shows the JPEG it is given (a byte array, or one in a VariantWrapper).
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxAXIMAGELib
{
    public class AxAxImage : PictureBox
    {
        public AxAxImage()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        // The OCX's saved properties; the stand-in has none and takes the empty state (null).
        public AxHost.State OcxState { get; set; }

        // True when the bytes are a picture and it is shown.
        public bool SetJpgImage(ref object jpg)
        {
            byte[] b = (jpg is VariantWrapper ? ((VariantWrapper)jpg).WrappedObject : jpg) as byte[];
            if (b == null || b.Length == 0) return false;
            try
            {
                Image = Image.FromStream(new MemoryStream(b));
            }
            catch (System.ArgumentException)
            {
                return false;
            }
            return true;
        }
    }
}
