// Stand-in for WebCam_Capture.WebCamCapture (a camera device, not served): a camera whose frames
// are generated images, delivered on a timer like a real capture component.
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WebCam_Capture
{
    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }
        public ulong FrameNumber { get; set; }
    }

    public delegate void WebCamEventHandler(object source, WebcamEventArgs e);

    public class WebCamCapture : Component
    {
        private readonly Timer _timer = new Timer();
        private ulong _frame;

        public event WebCamEventHandler ImageCaptured;

        public int TimeToCapture_milliseconds { get; set; } = 100;
        public int CaptureWidth { get; set; } = 320;
        public int CaptureHeight { get; set; } = 240;

        public WebCamCapture()
        {
            _timer.Tick += (s, e) => ImageCaptured?.Invoke(this, new WebcamEventArgs { WebCamImage = Frame(), FrameNumber = _frame++ });
        }

        public void Start(ulong frameNumber)
        {
            _frame = frameNumber;
            _timer.Interval = Math.Max(1, TimeToCapture_milliseconds);
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        /// <summary>A test picture: a moving bar and the frame number.</summary>
        private Image Frame()
        {
            var bmp = new Bitmap(CaptureWidth, CaptureHeight);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.SteelBlue);
                int x = (int)(_frame * 8 % (ulong)CaptureWidth);
                g.FillRectangle(Brushes.Orange, x, 0, 20, CaptureHeight);
                g.DrawString("CAMERA " + _frame, SystemFonts.DefaultFont, Brushes.White, 10, 10);
            }
            return bmp;
        }
    }
}
