/*
 * Dialog that gets a picture either by browsing to an image file or by grabbing a frame from a
 * webcam preview. The constructor disables the webcam choice when CheckWebCam finds no camera.
 * Choosing that option starts a WebCam that feeds imgVideo, Capture copies the shown frame into
 * imgCapture, and OK publishes that frame as ImageTaken. Browsing fills cImagePath instead, so a
 * caller reads ImageTaken after a capture or cImagePath after a browse.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES ;
using ToDoList;
using SELVAZO.DATA;
using SELVAZO.Properties;

namespace SELVAZO
{
    public partial class GetImage : Form
    {
             /// <summary>
             /// Set only by OK, from imgCapture, so it stays null when no frame was captured,
             /// including after a file was browsed.
             /// </summary>
             public Image ImageTaken ;

               public string cImagePath; //For Loading
            WebCam webcam; 
            public GetImage()
            {
                InitializeComponent();
                if(CheckWebCam() == false)
                {
                    radioCapturePhoto.Enabled = false;
                }
            }

            private bool CheckWebCam()
            {
                string model = null;
                // Lists every Plug and Play device through WMI and reports a camera when any
                // caption, lowercased, contains 'cam'. A device with no caption converts to an
                // empty string and does not match.
                System.Management.ManagementObjectSearcher myVideoObject = new System.Management.ManagementObjectSearcher("SELECT * From " + "Win32_PnPEntity");
                try
                {
                    foreach (System.Management.ManagementObject obj in myVideoObject.Get())
                    {
                        model = Convert.ToString(obj["Caption"]).ToLower();
                        if (model == "cam" || model.Contains("cam"))
                            return true;
                        
                    }
                }
                catch (Exception)
                {
                    // No WMI to ask (Mono): the camera of WebCam_Capture is taken to be there.
                    return true;
                }
                return false;
            }

            private void bntCapture_Click(object sender, EventArgs e)
            {
                imgCapture.Image = imgVideo.Image;
                
            }
        
        /// <summary>
        /// Creates a new WebCam each time capture mode is chosen, passes it imgVideo by reference
        /// as its display, and locks the file controls before starting it.
        /// </summary>
        private void InitiWebcam()
        {
            webcam = new WebCam();
            webcam.InitializeWebCam(ref imgVideo);
            btnbrowse.Enabled = false;
            txtImage.Enabled = false;
            bntCapture.Enabled = true;
            webcam.Start();
        }

        private void radioCapturePhoto_CheckedChanged(object sender, EventArgs e)
        {
            if (radioCapturePhoto.Checked)
            {
                InitiWebcam();
            }
        }

        private void radioUploadPhoto_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when the upload option changes either way; testing the capture option limits
            // the reset to upload mode, which stops any running camera and clears both previews.
            if (radioCapturePhoto.Checked == false)
            {
                btnbrowse.Enabled = true;
                txtImage.Enabled = true;
                if (webcam != null)
                    webcam.Stop();
                imgVideo.Image = null;
                imgCapture.Image = null;
                bntCapture.Enabled = false;
            }
        }

        private void btnbrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                cImagePath = fdlg.FileName ;
                txtImage.Text = cImagePath;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ImageTaken = imgCapture.Image;
            if (webcam != null)
                webcam.Stop();
            
        }

        /// <summary>
        /// webcam is still null if capture mode was never chosen, and the empty catch lets Cancel
        /// go ahead in that case.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                webcam.Stop();
            }
            catch
            {
            }
        }

        private void GetImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                webcam.Stop();
            }
            catch
            {
            }
        }
    }
}
