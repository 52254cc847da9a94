// Stand-in for the USB camera (a device): a frame is the picture in the image file named by the
// environment variable WEBCAM_IMAGE, or a blank 320x240 frame when it is unset.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Webcam
{
    public static class UsbCamera
    {
        /// <summary>One frame from camera camId, as JPEG bytes.</summary>
        public static byte[] GrabFrame(string camId)
        {
            string file = Environment.GetEnvironmentVariable("WEBCAM_IMAGE");
            using (Image frame = string.IsNullOrEmpty(file) ? new Bitmap(320, 240) : Image.FromFile(file))
            using (MemoryStream ms = new MemoryStream())
            {
                frame.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
