namespace SELVAZO
{
    partial class FrmSalary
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
            this.grpservice_txtVPF = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.grpService_txtEPF = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.grpService_TaxAtSource = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.grpService_ProfessionalTax = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.grptxtServiceSpecial = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.grpService_Medical = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.grpService_Conveyance = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.grpService_txtDearnessAllowance = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.grpService_txtRentAllowance = new System.Windows.Forms.TextBox();
            this.lblrentallowance = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBasic = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSal_Other = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtESI = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // grpservice_txtVPF
            // 
            this.grpservice_txtVPF.Location = new System.Drawing.Point(214, 124);
            this.grpservice_txtVPF.Name = "grpservice_txtVPF";
            this.grpservice_txtVPF.Size = new System.Drawing.Size(41, 20);
            this.grpservice_txtVPF.TabIndex = 167;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(141, 128);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(27, 13);
            this.label47.TabIndex = 166;
            this.label47.Text = "VPF";
            // 
            // grpService_txtEPF
            // 
            this.grpService_txtEPF.Location = new System.Drawing.Point(214, 150);
            this.grpService_txtEPF.Name = "grpService_txtEPF";
            this.grpService_txtEPF.Size = new System.Drawing.Size(41, 20);
            this.grpService_txtEPF.TabIndex = 165;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(141, 154);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(27, 13);
            this.label21.TabIndex = 164;
            this.label21.Text = "EPF";
            // 
            // grpService_TaxAtSource
            // 
            this.grpService_TaxAtSource.Location = new System.Drawing.Point(95, 98);
            this.grpService_TaxAtSource.Name = "grpService_TaxAtSource";
            this.grpService_TaxAtSource.Size = new System.Drawing.Size(41, 20);
            this.grpService_TaxAtSource.TabIndex = 163;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(5, 102);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(74, 13);
            this.label42.TabIndex = 162;
            this.label42.Text = "Tax at Source";
            // 
            // grpService_ProfessionalTax
            // 
            this.grpService_ProfessionalTax.Location = new System.Drawing.Point(96, 124);
            this.grpService_ProfessionalTax.Name = "grpService_ProfessionalTax";
            this.grpService_ProfessionalTax.Size = new System.Drawing.Size(41, 20);
            this.grpService_ProfessionalTax.TabIndex = 161;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(5, 128);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(85, 13);
            this.label45.TabIndex = 160;
            this.label45.Text = "Professional Tax";
            // 
            // grptxtServiceSpecial
            // 
            this.grptxtServiceSpecial.Location = new System.Drawing.Point(214, 98);
            this.grptxtServiceSpecial.Name = "grptxtServiceSpecial";
            this.grptxtServiceSpecial.Size = new System.Drawing.Size(41, 20);
            this.grptxtServiceSpecial.TabIndex = 159;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(140, 102);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 13);
            this.label46.TabIndex = 158;
            this.label46.Text = "Sepecial";
            // 
            // grpService_Medical
            // 
            this.grpService_Medical.Location = new System.Drawing.Point(214, 46);
            this.grpService_Medical.Name = "grpService_Medical";
            this.grpService_Medical.Size = new System.Drawing.Size(41, 20);
            this.grpService_Medical.TabIndex = 157;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(142, 50);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(44, 13);
            this.label43.TabIndex = 156;
            this.label43.Text = "Medical";
            // 
            // grpService_Conveyance
            // 
            this.grpService_Conveyance.Location = new System.Drawing.Point(96, 150);
            this.grpService_Conveyance.Name = "grpService_Conveyance";
            this.grpService_Conveyance.Size = new System.Drawing.Size(41, 20);
            this.grpService_Conveyance.TabIndex = 155;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(5, 154);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(67, 13);
            this.label44.TabIndex = 154;
            this.label44.Text = "Conveyance";
            // 
            // grpService_txtDearnessAllowance
            // 
            this.grpService_txtDearnessAllowance.Location = new System.Drawing.Point(214, 72);
            this.grpService_txtDearnessAllowance.Name = "grpService_txtDearnessAllowance";
            this.grpService_txtDearnessAllowance.Size = new System.Drawing.Size(41, 20);
            this.grpService_txtDearnessAllowance.TabIndex = 153;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(141, 76);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(52, 13);
            this.label41.TabIndex = 152;
            this.label41.Text = "Dearness";
            // 
            // grpService_txtRentAllowance
            // 
            this.grpService_txtRentAllowance.Location = new System.Drawing.Point(95, 72);
            this.grpService_txtRentAllowance.Name = "grpService_txtRentAllowance";
            this.grpService_txtRentAllowance.Size = new System.Drawing.Size(41, 20);
            this.grpService_txtRentAllowance.TabIndex = 151;
            // 
            // lblrentallowance
            // 
            this.lblrentallowance.AutoSize = true;
            this.lblrentallowance.Location = new System.Drawing.Point(5, 76);
            this.lblrentallowance.Name = "lblrentallowance";
            this.lblrentallowance.Size = new System.Drawing.Size(30, 13);
            this.lblrentallowance.TabIndex = 150;
            this.lblrentallowance.Text = "Rent";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(172, 211);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(54, 23);
            this.btnOK.TabIndex = 168;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 211);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 169;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtBasic
            // 
            this.txtBasic.Location = new System.Drawing.Point(95, 46);
            this.txtBasic.Name = "txtBasic";
            this.txtBasic.Size = new System.Drawing.Size(41, 20);
            this.txtBasic.TabIndex = 171;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 170;
            this.label1.Text = "Basic";
            // 
            // txtSal_Other
            // 
            this.txtSal_Other.Location = new System.Drawing.Point(214, 177);
            this.txtSal_Other.Name = "txtSal_Other";
            this.txtSal_Other.Size = new System.Drawing.Size(41, 20);
            this.txtSal_Other.TabIndex = 175;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(141, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 174;
            this.label2.Text = "Other";
            // 
            // txtESI
            // 
            this.txtESI.Location = new System.Drawing.Point(96, 177);
            this.txtESI.Name = "txtESI";
            this.txtESI.Size = new System.Drawing.Size(41, 20);
            this.txtESI.TabIndex = 173;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 172;
            this.label3.Text = "ESI";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(53, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(202, 13);
            this.label4.TabIndex = 176;
            this.label4.Text = "(Deduction should be Prefixed with - sign)";
            // 
            // FrmSalary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(292, 238);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSal_Other);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtESI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBasic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpservice_txtVPF);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.grpService_txtEPF);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.grpService_TaxAtSource);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.grpService_ProfessionalTax);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.grptxtServiceSpecial);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.grpService_Medical);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.grpService_Conveyance);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.grpService_txtDearnessAllowance);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.grpService_txtRentAllowance);
            this.Controls.Add(this.lblrentallowance);
            this.Name = "FrmSalary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Salary description";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSalary_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox grpservice_txtVPF;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox grpService_txtEPF;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox grpService_TaxAtSource;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox grpService_ProfessionalTax;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox grptxtServiceSpecial;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox grpService_Medical;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox grpService_Conveyance;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox grpService_txtDearnessAllowance;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox grpService_txtRentAllowance;
        private System.Windows.Forms.Label lblrentallowance;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtBasic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSal_Other;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtESI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
