namespace SELVAZO.CORE
{
    partial class UserControl1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstBoxCompany = new System.Windows.Forms.ListBox();
            this.btnSearchCompany = new System.Windows.Forms.Button();
            this.txtSearchCompany = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lstBoxCompany
            // 
            this.lstBoxCompany.FormattingEnabled = true;
            this.lstBoxCompany.Location = new System.Drawing.Point(15, 57);
            this.lstBoxCompany.Name = "lstBoxCompany";
            this.lstBoxCompany.Size = new System.Drawing.Size(278, 82);
            this.lstBoxCompany.TabIndex = 8;
            // 
            // btnSearchCompany
            // 
            this.btnSearchCompany.Location = new System.Drawing.Point(195, 13);
            this.btnSearchCompany.Name = "btnSearchCompany";
            this.btnSearchCompany.Size = new System.Drawing.Size(97, 23);
            this.btnSearchCompany.TabIndex = 7;
            this.btnSearchCompany.Text = "Search Company";
            this.btnSearchCompany.UseVisualStyleBackColor = true;
            // 
            // txtSearchCompany
            // 
            this.txtSearchCompany.Location = new System.Drawing.Point(15, 15);
            this.txtSearchCompany.Name = "txtSearchCompany";
            this.txtSearchCompany.Size = new System.Drawing.Size(174, 20);
            this.txtSearchCompany.TabIndex = 6;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.lstBoxCompany);
            this.Controls.Add(this.btnSearchCompany);
            this.Controls.Add(this.txtSearchCompany);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(313, 177);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListBox lstBoxCompany;
        private System.Windows.Forms.Button btnSearchCompany;
        private System.Windows.Forms.TextBox txtSearchCompany;
    }
}
