using System;
using stdole;
using System.Drawing;
using System.Windows.Forms;

namespace TTOutlookAddin
{
    
    // Helper for converting images to semi-proper IPictureDisp for use with Outlook 2007 ribbons
    public sealed class ConvertImage : System.Windows.Forms.AxHost {
	
	/// <summary>
	/// Private so no control is ever created; the class only exists to reach AxHost's protected
	/// static picture converter.
	/// </summary>
	private ConvertImage()
            : base(null)
        {
        }

        public static IPictureDisp Convert(System.Drawing.Image image)
        {
            return (IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }
}
