using System.Windows.Forms;
using WebCam_Capture;

namespace NorveNex.GuiControls
{
    /// <summary>
    /// Shows the camera's pictures in a PictureBox once started.
    /// </summary>
    public class WebCam
    {
        private WebCamCapture webcam;
        private PictureBox frameImage;

        public void InitializeWebCam(ref PictureBox imageControl)
        {
            webcam = new WebCamCapture();
            webcam.ImageCaptured += new WebCamEventHandler(webcam_ImageCaptured);
            frameImage = imageControl;
        }

        private void webcam_ImageCaptured(object source, WebcamEventArgs e)
        {
            frameImage.Image = e.WebCamImage;
        }

        public void Start()
        {
            webcam.TimeToCapture_milliseconds = 30;
            webcam.Start(0);
        }

        public void Stop()
        {
            webcam.Stop();
        }
    }
}
