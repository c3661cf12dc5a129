namespace SELVAZO
{
    partial class GetImage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bntCapture = new System.Windows.Forms.Button();
            this.btnbrowse = new System.Windows.Forms.Button();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.imgVideo = new System.Windows.Forms.PictureBox();
            this.imgCapture = new System.Windows.Forms.PictureBox();
            this.radioCapturePhoto = new System.Windows.Forms.RadioButton();
            this.radioUploadPhoto = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture)).BeginInit();
            this.SuspendLayout();
            // 
            // bntCapture
            // 
            this.bntCapture.Location = new System.Drawing.Point(85, 53);
            this.bntCapture.Name = "bntCapture";
            this.bntCapture.Size = new System.Drawing.Size(58, 23);
            this.bntCapture.TabIndex = 132;
            this.bntCapture.Text = "Capture";
            this.bntCapture.UseVisualStyleBackColor = true;
            this.bntCapture.Click += new System.EventHandler(this.bntCapture_Click);
            // 
            // btnbrowse
            // 
            this.btnbrowse.Location = new System.Drawing.Point(85, 24);
            this.btnbrowse.Name = "btnbrowse";
            this.btnbrowse.Size = new System.Drawing.Size(58, 22);
            this.btnbrowse.TabIndex = 126;
            this.btnbrowse.Text = "Browse";
            this.btnbrowse.UseVisualStyleBackColor = true;
            this.btnbrowse.Click += new System.EventHandler(this.btnbrowse_Click);
            // 
            // txtImage
            // 
            this.txtImage.Location = new System.Drawing.Point(167, 24);
            this.txtImage.Name = "txtImage";
            this.txtImage.Size = new System.Drawing.Size(202, 20);
            this.txtImage.TabIndex = 127;
            // 
            // imgVideo
            // 
            this.imgVideo.BackColor = System.Drawing.Color.Transparent;
            this.imgVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgVideo.Location = new System.Drawing.Point(165, 54);
            this.imgVideo.Name = "imgVideo";
            this.imgVideo.Size = new System.Drawing.Size(99, 82);
            this.imgVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgVideo.TabIndex = 130;
            this.imgVideo.TabStop = false;
            // 
            // imgCapture
            // 
            this.imgCapture.BackColor = System.Drawing.Color.Transparent;
            this.imgCapture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgCapture.Location = new System.Drawing.Point(270, 54);
            this.imgCapture.Name = "imgCapture";
            this.imgCapture.Size = new System.Drawing.Size(99, 82);
            this.imgCapture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCapture.TabIndex = 131;
            this.imgCapture.TabStop = false;
            // 
            // radioCapturePhoto
            // 
            this.radioCapturePhoto.AutoSize = true;
            this.radioCapturePhoto.Image = global::SELVAZO.Properties.Resources.webcam;
            this.radioCapturePhoto.Location = new System.Drawing.Point(25, 51);
            this.radioCapturePhoto.Name = "radioCapturePhoto";
            this.radioCapturePhoto.Size = new System.Drawing.Size(44, 30);
            this.radioCapturePhoto.TabIndex = 129;
            this.radioCapturePhoto.UseVisualStyleBackColor = true;
            this.radioCapturePhoto.CheckedChanged += new System.EventHandler(this.radioCapturePhoto_CheckedChanged);
            // 
            // radioUploadPhoto
            // 
            this.radioUploadPhoto.AutoSize = true;
            this.radioUploadPhoto.Checked = true;
            this.radioUploadPhoto.Image = global::SELVAZO.Properties.Resources.gallary;
            this.radioUploadPhoto.Location = new System.Drawing.Point(25, 19);
            this.radioUploadPhoto.Name = "radioUploadPhoto";
            this.radioUploadPhoto.Size = new System.Drawing.Size(44, 30);
            this.radioUploadPhoto.TabIndex = 128;
            this.radioUploadPhoto.TabStop = true;
            this.radioUploadPhoto.UseVisualStyleBackColor = true;
            this.radioUploadPhoto.CheckedChanged += new System.EventHandler(this.radioUploadPhoto_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.SeaGreen;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(85, 83);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(58, 23);
            this.button1.TabIndex = 133;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(85, 113);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(58, 23);
            this.button2.TabIndex = 134;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // GetImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(385, 152);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bntCapture);
            this.Controls.Add(this.imgVideo);
            this.Controls.Add(this.imgCapture);
            this.Controls.Add(this.btnbrowse);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.radioCapturePhoto);
            this.Controls.Add(this.radioUploadPhoto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Capture Image";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GetImage_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.imgVideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCapture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button bntCapture;
        private System.Windows.Forms.PictureBox imgVideo;
        private System.Windows.Forms.PictureBox imgCapture;
        private System.Windows.Forms.Button btnbrowse;
        private System.Windows.Forms.TextBox txtImage;
        private System.Windows.Forms.RadioButton radioCapturePhoto;
        private System.Windows.Forms.RadioButton radioUploadPhoto;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
