// Stand-in for the WebCam_Capture webcam component (part of the project's stubs/).
// Instead of grabbing camera frames it raises ImageCaptured on a UI-thread timer with a plain
// generated 320x240 grey frame showing the frame number.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WebCam_Capture
{
    public delegate void WebCamEventHandler(object source, WebcamEventArgs e);

    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }
        public ulong FrameNumber { get; set; }
    }

    public class WebCamCapture : Component
    {
        private readonly Timer timer = new Timer();
        private ulong frame;

        public WebCamCapture()
        {
            timer.Tick += OnTick;
        }

        public int TimeToCapture_milliseconds { get; set; } = 100;

        public event WebCamEventHandler ImageCaptured;

        public void Start(ulong frameNumber)
        {
            frame = frameNumber;
            timer.Interval = Math.Max(1, TimeToCapture_milliseconds);
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnTick(object sender, EventArgs e)
        {
            var image = new Bitmap(320, 240);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.Gray);
                g.DrawString("Stand-in camera, frame " + frame, SystemFonts.DefaultFont, Brushes.White, 10, 10);
            }
            WebCamEventHandler handler = ImageCaptured;
            if (handler != null)
            {
                handler(this, new WebcamEventArgs { WebCamImage = image, FrameNumber = frame });
            }
            frame++;
        }
    }
}
