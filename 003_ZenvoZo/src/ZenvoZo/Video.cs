using System;
using System.IO;
using surveillanceC;

namespace ZenvoZo
{
    /// <summary>
    /// The camera side of a video call in one chat window.
    /// </summary>
    internal class Video
    {
        /// <summary>True while a Video holds the camera.</summary>
        public static bool used = false;
        private MWindow window;
        private Camira cam;

        public Video(MWindow window)
        {
            this.window = window;
        }

        /// <summary>
        /// Takes the camera stored beside the program, or a new one that is stored there.
        /// </summary>
        public void OpenPreviewWindow()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.dat");
            if (File.Exists(file))
            {
                cam = (Camira)FileManager.DeSerialize(file);
            }
            else
            {
                cam = new Camira();
                FileManager.Serialize(cam, file);
            }
            used = true;
        }

        /// <summary>
        /// Shows one captured frame in the window's own picture and sends it to the partner.
        /// </summary>
        public void SendVideoFrame()
        {
            window.SetFrame(window.pictureBox1, cam.CaptureFrame());
            window.SendFrame(window.getframe());
        }

        public void ClosePreviewWindow()
        {
            cam = null;
            used = false;
        }
    }
}
