using System.Windows.Forms;
using WebCam_Capture;

namespace ToDoList
{
    /// <summary>
    /// Shows the frames of the camera in a picture box.
    /// </summary>
    public class WebCam
    {
        private WebCamCapture _webcam;
        private PictureBox _frameImage;
        /// <summary>
        /// Used as the capture interval in milliseconds: 30 means one frame every 30 ms, not 30
        /// frames.
        /// </summary>
        private const int FrameNumber = 30;

        /// <summary>
        /// Must run before Start or Stop, which use _webcam.
        /// </summary>
        public void InitializeWebCam(ref PictureBox ImageControl)
        {
            _webcam = new WebCamCapture();
            _webcam.TimeToCapture_milliseconds = FrameNumber;
            _webcam.ImageCaptured += webcam_ImageCaptured;
            _frameImage = ImageControl;
        }

        private void webcam_ImageCaptured(object source, WebcamEventArgs e)
        {
            // Each captured frame replaces the image in the picture box.
            _frameImage.Image = e.WebCamImage;
        }

        public void Start()
        {
            _webcam.TimeToCapture_milliseconds = FrameNumber;
            _webcam.Start(0);
        }

        public void Stop()
        {
            _webcam.Stop();
        }
    }
}
