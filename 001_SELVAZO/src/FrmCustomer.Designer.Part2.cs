using System.Windows.Forms;
using System.Drawing;
namespace SELVAZO
{
    partial class FrmCustomer
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomer));

            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(188, 21);
            this.cmbAccount.TabIndex = 0;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(36, 132);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(85, 13);
            label6.TabIndex = 90;
            label6.Text = "Branch Address:";
            // richtxtBankaddress
            // 
            this.richtxtBankaddress.Location = new System.Drawing.Point(181, 127);
            this.richtxtBankaddress.Name = "richtxtBankaddress";
            this.richtxtBankaddress.Size = new System.Drawing.Size(188, 27);
            this.richtxtBankaddress.TabIndex = 5;
            this.richtxtBankaddress.Text = "";
            // 
            // btnDeleteBank
            // 
            this.btnDeleteBank.Location = new System.Drawing.Point(343, 181);
            this.btnDeleteBank.Name = "btnDeleteBank";
            this.btnDeleteBank.Size = new System.Drawing.Size(28, 22);
            this.btnDeleteBank.TabIndex = 8;
            this.btnDeleteBank.Text = "-";
            this.btnDeleteBank.UseVisualStyleBackColor = true;
            this.btnDeleteBank.Click += new System.EventHandler(this.btnDeleteBank_Click);
            // txtBankNEFT
            // 
            this.txtBankNEFT.Location = new System.Drawing.Point(181, 104);
            this.txtBankNEFT.Name = "txtBankNEFT";
            this.txtBankNEFT.Size = new System.Drawing.Size(188, 20);
            this.txtBankNEFT.TabIndex = 4;
            // 
            // btnBankAddUpdate
            // 
            this.btnBankAddUpdate.Location = new System.Drawing.Point(311, 181);
            this.btnBankAddUpdate.Name = "btnBankAddUpdate";
            this.btnBankAddUpdate.Size = new System.Drawing.Size(28, 22);
            this.btnBankAddUpdate.TabIndex = 7;
            this.btnBankAddUpdate.Text = "+/-";
            this.btnBankAddUpdate.UseVisualStyleBackColor = true;
            this.btnBankAddUpdate.Click += new System.EventHandler(this.btnBankAddUpdate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 87;
            this.label1.Text = "NEFT:";
            // 
            // txtBankname
            // 
            this.txtBankname.Location = new System.Drawing.Point(181, 81);
            this.txtBankname.Name = "txtBankname";
            this.txtBankname.Size = new System.Drawing.Size(188, 20);
            this.txtBankname.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 85;
            this.label4.Text = "Bank Name :";
            // 
            // txtBankACHolderName
            // 
            this.txtBankACHolderName.Location = new System.Drawing.Point(181, 58);
            this.txtBankACHolderName.Name = "txtBankACHolderName";
            this.txtBankACHolderName.Size = new System.Drawing.Size(188, 20);
            this.txtBankACHolderName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(36, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 13);
            this.label5.TabIndex = 83;
            this.label5.Text = "A/C Holder Name :";
            // grpCustomerType
            // 
            this.grpCustomerType.Controls.Add(this.chkeCommerce);
            this.grpCustomerType.Controls.Add(this.chkOther);
            this.grpCustomerType.Controls.Add(this.chkstudent);
            this.grpCustomerType.Controls.Add(this.chkVendor);
            this.grpCustomerType.Controls.Add(this.chkPatient);
            this.grpCustomerType.Controls.Add(this.chkDoctor);
            this.grpCustomerType.Controls.Add(this.chkAdministrator);
            this.grpCustomerType.Controls.Add(this.chkstaff);
            this.grpCustomerType.Location = new System.Drawing.Point(314, 293);
            this.grpCustomerType.Name = "grpCustomerType";
            this.grpCustomerType.Size = new System.Drawing.Size(315, 56);
            this.grpCustomerType.TabIndex = 3;
            this.grpCustomerType.TabStop = false;
            this.grpCustomerType.Text = "Attribute";
            // 
            // chkeCommerce
            // 
            this.chkeCommerce.AutoSize = true;
            this.chkeCommerce.Location = new System.Drawing.Point(159, 11);
            this.chkeCommerce.Name = "chkeCommerce";
            this.chkeCommerce.Size = new System.Drawing.Size(82, 17);
            this.chkeCommerce.TabIndex = 3;
            this.chkeCommerce.Text = "eCommerce";
            this.chkeCommerce.UseVisualStyleBackColor = true;
            // 
            // chkOther
            // 
            this.chkOther.AutoSize = true;
            this.chkOther.Checked = true;
            this.chkOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOther.Location = new System.Drawing.Point(246, 29);
            this.chkOther.Name = "chkOther";
            this.chkOther.Size = new System.Drawing.Size(52, 17);
            this.chkOther.TabIndex = 0;
            this.chkOther.Text = "Other";
            this.chkOther.UseVisualStyleBackColor = true;
            // 
            // chkstudent
            // 
            this.chkstudent.AutoSize = true;
            this.chkstudent.Location = new System.Drawing.Point(159, 32);
            this.chkstudent.Name = "chkstudent";
            this.chkstudent.Size = new System.Drawing.Size(63, 17);
            this.chkstudent.TabIndex = 7;
            this.chkstudent.Text = "Student";
            this.chkstudent.UseVisualStyleBackColor = true;
            // 
            // chkVendor
            // 
            this.chkVendor.AutoSize = true;
            this.chkVendor.Location = new System.Drawing.Point(79, 11);
            this.chkVendor.Name = "chkVendor";
            this.chkVendor.Size = new System.Drawing.Size(60, 17);
            this.chkVendor.TabIndex = 2;
            this.chkVendor.Text = "Vendor";
            this.chkVendor.UseVisualStyleBackColor = true;
            // 
            // chkPatient
            // 
            this.chkPatient.AutoSize = true;
            this.chkPatient.Location = new System.Drawing.Point(246, 11);
            this.chkPatient.Name = "chkPatient";
            this.chkPatient.Size = new System.Drawing.Size(59, 17);
            this.chkPatient.TabIndex = 4;
            this.chkPatient.Text = "Patient";
            this.chkPatient.UseVisualStyleBackColor = true;
            // 
            // chkDoctor
            // 
            this.chkDoctor.AutoSize = true;
            this.chkDoctor.Location = new System.Drawing.Point(79, 29);
            this.chkDoctor.Name = "chkDoctor";
            this.chkDoctor.Size = new System.Drawing.Size(58, 17);
            this.chkDoctor.TabIndex = 6;
            this.chkDoctor.Text = "Doctor";
            this.chkDoctor.UseVisualStyleBackColor = true;
            // 
            // chkAdministrator
            // 
            this.chkAdministrator.AutoSize = true;
            this.chkAdministrator.Location = new System.Drawing.Point(9, 11);
            this.chkAdministrator.Name = "chkAdministrator";
            this.chkAdministrator.Size = new System.Drawing.Size(55, 17);
            this.chkAdministrator.TabIndex = 1;
            this.chkAdministrator.Text = "Admin";
            this.chkAdministrator.UseVisualStyleBackColor = true;
            // 
            // chkstaff
            // 
            this.chkstaff.AutoSize = true;
            this.chkstaff.Location = new System.Drawing.Point(9, 30);
            this.chkstaff.Name = "chkstaff";
            this.chkstaff.Size = new System.Drawing.Size(48, 17);
            this.chkstaff.TabIndex = 5;
            this.chkstaff.Text = "Staff";
            this.chkstaff.UseVisualStyleBackColor = true;
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.lablcharacterleft);
            this.grpAddress.Controls.Add(this.richTxtAddress);
            this.grpAddress.Controls.Add(this.txtPermantCountry);
            this.grpAddress.Controls.Add(this.lblPermantCountry);
            this.grpAddress.Controls.Add(this.txtPermantArea);
            this.grpAddress.Controls.Add(this.lblPermantArea);
            this.grpAddress.Controls.Add(this.txtPermantPinCode);
            this.grpAddress.Controls.Add(this.lblPinCode1);
            this.grpAddress.Controls.Add(this.lblAddressLine1);
            this.grpAddress.Location = new System.Drawing.Point(314, 3);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(315, 133);
            this.grpAddress.TabIndex = 1;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            // 
            // lablcharacterleft
            // 
            this.lablcharacterleft.AutoSize = true;
            this.lablcharacterleft.Location = new System.Drawing.Point(101, 49);
            this.lablcharacterleft.Name = "lablcharacterleft";
            this.lablcharacterleft.Size = new System.Drawing.Size(163, 13);
            this.lablcharacterleft.TabIndex = 72;
            this.lablcharacterleft.Text = "Maximum character allowed is 30";
            // 
            // richTxtAddress
            // 
            this.richTxtAddress.Location = new System.Drawing.Point(96, 10);
            this.richTxtAddress.Name = "richTxtAddress";
            this.richTxtAddress.Size = new System.Drawing.Size(217, 39);
            this.richTxtAddress.TabIndex = 0;
            this.richTxtAddress.Text = "";
            this.richTxtAddress.TextChanged += new System.EventHandler(this.richTxtAddress_TextChanged);
            // txtPermantCountry
            // 
            this.txtPermantCountry.Location = new System.Drawing.Point(96, 108);
            this.txtPermantCountry.Name = "txtPermantCountry";
            this.txtPermantCountry.Size = new System.Drawing.Size(217, 20);
            this.txtPermantCountry.TabIndex = 3;
            // lblPermantCountry
            // 
            this.lblPermantCountry.AutoSize = true;
            this.lblPermantCountry.Location = new System.Drawing.Point(6, 112);
            this.lblPermantCountry.Name = "lblPermantCountry";
            this.lblPermantCountry.Size = new System.Drawing.Size(49, 13);
            this.lblPermantCountry.TabIndex = 71;
            this.lblPermantCountry.Text = "Country :";
            // txtPermantArea
            // 
            this.txtPermantArea.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtPermantArea.Location = new System.Drawing.Point(96, 86);
            this.txtPermantArea.Name = "txtPermantArea";
            this.txtPermantArea.Size = new System.Drawing.Size(217, 20);
            this.txtPermantArea.TabIndex = 2;
            // lblPermantArea
            // 
            this.lblPermantArea.AutoSize = true;
            this.lblPermantArea.Location = new System.Drawing.Point(6, 90);
            this.lblPermantArea.Name = "lblPermantArea";
            this.lblPermantArea.Size = new System.Drawing.Size(35, 13);
            this.lblPermantArea.TabIndex = 69;
            this.lblPermantArea.Text = "Area :";
            // txtPermantPinCode
            // 
            this.txtPermantPinCode.Location = new System.Drawing.Point(96, 64);
            this.txtPermantPinCode.Name = "txtPermantPinCode";
            this.txtPermantPinCode.Size = new System.Drawing.Size(217, 20);
            this.txtPermantPinCode.TabIndex = 1;
            // lblPinCode1
            // 
            this.lblPinCode1.AutoSize = true;
            this.lblPinCode1.Location = new System.Drawing.Point(6, 68);
            this.lblPinCode1.Name = "lblPinCode1";
            this.lblPinCode1.Size = new System.Drawing.Size(76, 13);
            this.lblPinCode1.TabIndex = 67;
            this.lblPinCode1.Text = "Pin/Zip Code :";
            // lblAddressLine1
            // 
            this.lblAddressLine1.AutoSize = true;
            this.lblAddressLine1.Location = new System.Drawing.Point(6, 21);
            this.lblAddressLine1.Name = "lblAddressLine1";
            this.lblAddressLine1.Size = new System.Drawing.Size(45, 13);
            this.lblAddressLine1.TabIndex = 62;
            this.lblAddressLine1.Text = "Address";
            //
            // grpCustomer
            //
            this.grpCustomer.Controls.Add(this.txtAge);
            this.grpCustomer.Controls.Add(this.label76);
            this.grpCustomer.Controls.Add(this.txtQualification);
            this.grpCustomer.Controls.Add(this.txtESI);
            this.grpCustomer.Controls.Add(this.label62);
            this.grpCustomer.Controls.Add(this.txtPF);
            this.grpCustomer.Controls.Add(this.label35);
            this.grpCustomer.Controls.Add(this.btnSalary);
            this.grpCustomer.Controls.Add(this.btnImage);
            this.grpCustomer.Controls.Add(this.label122);
            this.grpCustomer.Controls.Add(this.txtShop);
            this.grpCustomer.Controls.Add(this.label123);
            this.grpCustomer.Controls.Add(this.txtGIN);
            this.grpCustomer.Controls.Add(this.label72);
            this.grpCustomer.Controls.Add(this.label121);
            this.grpCustomer.Controls.Add(this.txtCustomerRewardPoint);
            this.grpCustomer.Controls.Add(this.txtGSTN);
            this.grpCustomer.Controls.Add(this.txtCompanyDetail);
            this.grpCustomer.Controls.Add(this.label69);
            this.grpCustomer.Controls.Add(this.txtClass);
            this.grpCustomer.Controls.Add(this.label64);
            this.grpCustomer.Controls.Add(this.txtGrade);
            this.grpCustomer.Controls.Add(this.label63);
            this.grpCustomer.Controls.Add(this.txtDesignation);
            this.grpCustomer.Controls.Add(this.label61);
            this.grpCustomer.Controls.Add(this.label25);
            this.grpCustomer.Controls.Add(this.txtdoctorRegistration);
            this.grpCustomer.Controls.Add(this.label23);
            this.grpCustomer.Controls.Add(this.label24);
            this.grpCustomer.Controls.Add(this.dateTimePicker1);
            this.grpCustomer.Controls.Add(this.txtCustPhone);
            this.grpCustomer.Controls.Add(this.lblCustName);
            this.grpCustomer.Controls.Add(this.txtUID);
            this.grpCustomer.Controls.Add(this.lblCustDOB);
            this.grpCustomer.Controls.Add(this.label3);
            this.grpCustomer.Controls.Add(this.txtPan);
            this.grpCustomer.Controls.Add(this.txtCustName);
            this.grpCustomer.Controls.Add(this.lblFax);
            this.grpCustomer.Controls.Add(this.radioFemale);
            this.grpCustomer.Controls.Add(this.txtEmail);
            this.grpCustomer.Controls.Add(this.radioMale);
            this.grpCustomer.Controls.Add(this.lblEmail);
            this.grpCustomer.Controls.Add(this.lblPhone);
            this.grpCustomer.Controls.Add(this.txtMobile);
            this.grpCustomer.Controls.Add(this.lblGender);
            this.grpCustomer.Controls.Add(this.lblMobile);
            this.grpCustomer.Location = new System.Drawing.Point(12, 2);
            this.grpCustomer.Name = "grpCustomer";
            this.grpCustomer.Size = new System.Drawing.Size(287, 486);
            this.grpCustomer.TabIndex = 0;
            this.grpCustomer.TabStop = false;
            this.grpCustomer.Text = "Customer detail";
            // 
            // txtAge
            // 
            this.txtAge.Location = new System.Drawing.Point(227, 53);
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new System.Drawing.Size(47, 20);
            this.txtAge.TabIndex = 136;
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(188, 57);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(26, 13);
            this.label76.TabIndex = 135;
            this.label76.Text = "Age";
            // 
            // txtQualification
            // 
            this.txtQualification.Location = new System.Drawing.Point(106, 270);
            this.txtQualification.Name = "txtQualification";
            this.txtQualification.Size = new System.Drawing.Size(168, 50);
            this.txtQualification.TabIndex = 134;
            this.txtQualification.Text = "";
            // 
            // txtESI
            // 
            this.txtESI.Location = new System.Drawing.Point(106, 412);
            this.txtESI.Name = "txtESI";
            this.txtESI.Size = new System.Drawing.Size(168, 20);
            this.txtESI.TabIndex = 19;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(7, 416);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(70, 13);
            this.label62.TabIndex = 133;
            this.label62.Text = "ESI Number :";
            // 
            // txtPF
            // 
            this.txtPF.Location = new System.Drawing.Point(106, 389);
            this.txtPF.Name = "txtPF";
            this.txtPF.Size = new System.Drawing.Size(168, 20);
            this.txtPF.TabIndex = 18;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 393);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(66, 13);
            this.label35.TabIndex = 131;
            this.label35.Text = "PF Number :";
            // 
            // btnSalary
            // 
            this.btnSalary.AutoSize = true;
            this.btnSalary.Location = new System.Drawing.Point(193, 458);
            this.btnSalary.Name = "btnSalary";
            this.btnSalary.Size = new System.Drawing.Size(82, 23);
            this.btnSalary.TabIndex = 22;
            this.btnSalary.Text = "Salary";
            this.btnSalary.UseVisualStyleBackColor = true;
            this.btnSalary.Click += new System.EventHandler(this.btnSalary_Click);
            // 
            // btnImage
            // 
            this.btnImage.AutoSize = true;
            this.btnImage.Location = new System.Drawing.Point(104, 458);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(82, 23);
            this.btnImage.TabIndex = 21;
            this.btnImage.Text = "Image";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(7, 252);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(78, 13);
            this.label122.TabIndex = 128;
            this.label122.Text = "Shop Reg No :";
            // 
            // txtShop
            // 
            this.txtShop.Location = new System.Drawing.Point(106, 248);
            this.txtShop.Name = "txtShop";
            this.txtShop.Size = new System.Drawing.Size(168, 20);
            this.txtShop.TabIndex = 12;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(7, 230);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(82, 13);
            this.label123.TabIndex = 126;
            this.label123.Text = "GIN/FRN/CIN :";
            // 
            // txtGIN
            // 
            this.txtGIN.Location = new System.Drawing.Point(106, 226);
            this.txtGIN.Name = "txtGIN";
            this.txtGIN.Size = new System.Drawing.Size(168, 20);
            this.txtGIN.TabIndex = 11;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(7, 439);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(77, 13);
            this.label72.TabIndex = 120;
            this.label72.Text = "Reward Point :";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(7, 208);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(43, 13);
            this.label121.TabIndex = 124;
            this.label121.Text = "GSTN :";
            // 
            // txtCustomerRewardPoint
            // 
            this.txtCustomerRewardPoint.Enabled = false;
            this.txtCustomerRewardPoint.Location = new System.Drawing.Point(106, 435);
            this.txtCustomerRewardPoint.Name = "txtCustomerRewardPoint";
            this.txtCustomerRewardPoint.Size = new System.Drawing.Size(168, 20);
            this.txtCustomerRewardPoint.TabIndex = 20;
            // 
            // txtGSTN
            // 
            this.txtGSTN.Location = new System.Drawing.Point(106, 204);
            this.txtGSTN.Name = "txtGSTN";
            this.txtGSTN.Size = new System.Drawing.Size(168, 20);
            this.txtGSTN.TabIndex = 10;
            // 
            // txtCompanyDetail
            // 
            this.txtCompanyDetail.Location = new System.Drawing.Point(106, 31);
            this.txtCompanyDetail.Name = "txtCompanyDetail";
            this.txtCompanyDetail.Size = new System.Drawing.Size(168, 20);
            this.txtCompanyDetail.TabIndex = 1;
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(7, 35);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(57, 13);
            this.label69.TabIndex = 2;
            this.label69.Text = "Company :";
            // 
            // txtClass
            // 
            this.txtClass.Location = new System.Drawing.Point(106, 366);
            this.txtClass.Name = "txtClass";
            this.txtClass.Size = new System.Drawing.Size(168, 20);
            this.txtClass.TabIndex = 17;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(7, 370);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(38, 13);
            this.label64.TabIndex = 117;
            this.label64.Text = "Class :";
            // 
            // txtGrade
            // 
            this.txtGrade.Location = new System.Drawing.Point(241, 344);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new System.Drawing.Size(33, 20);
            this.txtGrade.TabIndex = 19;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(202, 348);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(36, 13);
            this.label63.TabIndex = 18;
            this.label63.Text = "Grade";
            // 
            // txtDesignation
            // 
            this.txtDesignation.Location = new System.Drawing.Point(106, 344);
            this.txtDesignation.Name = "txtDesignation";
            this.txtDesignation.Size = new System.Drawing.Size(96, 20);
            this.txtDesignation.TabIndex = 16;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(7, 348);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(69, 13);
            this.label61.TabIndex = 111;
            this.label61.Text = "Designation :";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 186);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 13);
            this.label25.TabIndex = 66;
            this.label25.Text = "UID :";
            // 
            // txtdoctorRegistration
            // 
            this.txtdoctorRegistration.Location = new System.Drawing.Point(106, 322);
            this.txtdoctorRegistration.Name = "txtdoctorRegistration";
            this.txtdoctorRegistration.Size = new System.Drawing.Size(168, 20);
            this.txtdoctorRegistration.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 326);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 13);
            this.label23.TabIndex = 62;
            this.label23.Text = "Doctor Reg No :";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 296);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 13);
            this.label24.TabIndex = 60;
            this.label24.Text = "Qualification1 :";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(106, 53);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(80, 20);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // txtCustPhone
            // 
            this.txtCustPhone.Location = new System.Drawing.Point(106, 94);
            this.txtCustPhone.Name = "txtCustPhone";
            this.txtCustPhone.Size = new System.Drawing.Size(168, 20);
            this.txtCustPhone.TabIndex = 5;
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Location = new System.Drawing.Point(7, 13);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(41, 13);
            this.lblCustName.TabIndex = 0;
            this.lblCustName.Text = "Name :";
            // 
            // txtUID
            // 
            this.txtUID.Location = new System.Drawing.Point(106, 182);
            this.txtUID.Name = "txtUID";
            this.txtUID.Size = new System.Drawing.Size(168, 20);
            this.txtUID.TabIndex = 9;
            // 
            // lblCustDOB
            // 
            this.lblCustDOB.AutoSize = true;
            this.lblCustDOB.Location = new System.Drawing.Point(7, 57);
            this.lblCustDOB.Name = "lblCustDOB";
            this.lblCustDOB.Size = new System.Drawing.Size(36, 13);
            this.lblCustDOB.TabIndex = 32;
            this.lblCustDOB.Text = "DOB :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Qualification :";
            // 
            // txtPan
            // 
            this.txtPan.Location = new System.Drawing.Point(106, 160);
            this.txtPan.Name = "txtPan";
            this.txtPan.Size = new System.Drawing.Size(168, 20);
            this.txtPan.TabIndex = 8;
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(106, 9);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(168, 20);
            this.txtCustName.TabIndex = 0;
            this.txtCustName.TextChanged += new System.EventHandler(this.txtCustName_TextChanged);
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(7, 164);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(35, 13);
            this.lblFax.TabIndex = 54;
            this.lblFax.Text = "PAN :";
            // radioFemale
            // 
            this.radioFemale.AutoSize = true;
            this.radioFemale.Location = new System.Drawing.Point(177, 75);
            this.radioFemale.Name = "radioFemale";
            this.radioFemale.Size = new System.Drawing.Size(59, 17);
            this.radioFemale.TabIndex = 4;
            this.radioFemale.Text = "Female";
            this.radioFemale.UseVisualStyleBackColor = true;
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(106, 138);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(168, 20);
            this.txtEmail.TabIndex = 7;
            // radioMale
            // 
            this.radioMale.AutoSize = true;
            this.radioMale.Location = new System.Drawing.Point(106, 75);
            this.radioMale.Name = "radioMale";
            this.radioMale.Size = new System.Drawing.Size(48, 17);
            this.radioMale.TabIndex = 3;
            this.radioMale.Text = "Male";
            this.radioMale.UseVisualStyleBackColor = true;
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(7, 142);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 13);
            this.lblEmail.TabIndex = 52;
            this.lblEmail.Text = "Email :";
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(7, 98);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(44, 13);
            this.lblPhone.TabIndex = 42;
            this.lblPhone.Text = "Phone :";
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(106, 116);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(168, 20);
            this.txtMobile.TabIndex = 6;
            // lblGender
            // 
            this.lblGender.AutoSize = true;
            this.lblGender.Location = new System.Drawing.Point(7, 77);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(42, 13);
            this.lblGender.TabIndex = 47;
            this.lblGender.Text = "Gender";
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(7, 120);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(44, 13);
            this.lblMobile.TabIndex = 50;
            this.lblMobile.Text = "Mobile :";
            // 
            // grdCustomer
            // 
            this.grdCustomer.AllowDrop = true;
            this.grdCustomer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.grdCustomer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdCustomer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCustomer.Location = new System.Drawing.Point(11, 492);
            this.grdCustomer.MultiSelect = false;
            this.grdCustomer.Name = "grdCustomer";
            this.grdCustomer.RowHeadersVisible = false;
            this.grdCustomer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCustomer.Size = new System.Drawing.Size(1052, 139);
            this.grdCustomer.TabIndex = 9;
            this.grdCustomer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCustomer_CellClick);
            this.grdCustomer.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCustomer_RowLeave);
            // btnAddUpdateCustomer
            // 
            this.btnAddUpdateCustomer.AutoSize = true;
            this.btnAddUpdateCustomer.Location = new System.Drawing.Point(958, 466);
            this.btnAddUpdateCustomer.Name = "btnAddUpdateCustomer";
            this.btnAddUpdateCustomer.Size = new System.Drawing.Size(28, 23);
            this.btnAddUpdateCustomer.TabIndex = 7;
            this.btnAddUpdateCustomer.Text = "+";
            this.btnAddUpdateCustomer.UseVisualStyleBackColor = true;
            this.btnAddUpdateCustomer.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // btnDeleteCustomer
            // 
            this.btnDeleteCustomer.AutoSize = true;
            this.btnDeleteCustomer.Location = new System.Drawing.Point(988, 466);
            this.btnDeleteCustomer.Name = "btnDeleteCustomer";
            this.btnDeleteCustomer.Size = new System.Drawing.Size(28, 23);
            this.btnDeleteCustomer.TabIndex = 8;
            this.btnDeleteCustomer.Text = "-";
            this.btnDeleteCustomer.UseVisualStyleBackColor = true;
            this.btnDeleteCustomer.Click += new System.EventHandler(this.btnDeleteCustomer_Click);
            // tabTransaction
            // 
            this.tabTransaction.BackColor = System.Drawing.Color.SeaGreen;
            this.tabTransaction.Controls.Add(this.tabdebitcredit);
            this.tabTransaction.Controls.Add(this.grpCustomerTranscation);
            this.tabTransaction.Location = new System.Drawing.Point(4, 22);
            this.tabTransaction.Name = "tabTransaction";
            this.tabTransaction.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransaction.Size = new System.Drawing.Size(1076, 636);
            this.tabTransaction.TabIndex = 1;
            this.tabTransaction.Text = "Transaction";
            //
            // tabdebitcredit
            //
            this.tabdebitcredit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tabdebitcredit.Controls.Add(this.tabPageSalesPurchase);
            this.tabdebitcredit.Controls.Add(this.tabSalesPurchaseReturn);
            this.tabdebitcredit.Location = new System.Drawing.Point(4, 196);
            this.tabdebitcredit.Name = "tabdebitcredit";
            this.tabdebitcredit.SelectedIndex = 0;
            this.tabdebitcredit.Size = new System.Drawing.Size(1069, 446);
            this.tabdebitcredit.TabIndex = 1;
            // tabPageSalesPurchase
            // 
            this.tabPageSalesPurchase.BackColor = System.Drawing.Color.SeaGreen;
            this.tabPageSalesPurchase.Controls.Add(this.label156);
            this.tabPageSalesPurchase.Controls.Add(this.cmbPrinter);
            this.tabPageSalesPurchase.Controls.Add(this.cmbSlipType);
            this.tabPageSalesPurchase.Controls.Add(this.btnSaveandprint);
            this.tabPageSalesPurchase.Controls.Add(this.tlinkcontact);
            this.tabPageSalesPurchase.Controls.Add(this.tlinkTutorial);
            this.tabPageSalesPurchase.Controls.Add(this.tlinkLabelRelease);
            this.tabPageSalesPurchase.Controls.Add(this.label77);
            this.tabPageSalesPurchase.Controls.Add(this.lblModifyDate);
            this.tabPageSalesPurchase.Controls.Add(this.dtNewDate);
            this.tabPageSalesPurchase.Controls.Add(this.comboSalMonth);
            this.tabPageSalesPurchase.Controls.Add(this.txtPreviouspending);
            this.tabPageSalesPurchase.Controls.Add(this.label11);
            this.tabPageSalesPurchase.Controls.Add(this.lblpreviouspending);
            this.tabPageSalesPurchase.Controls.Add(this.txtLatefee);
            this.tabPageSalesPurchase.Controls.Add(this.txtTxnAdditionalNote);
            this.tabPageSalesPurchase.Controls.Add(this.lblLatefee);
            this.tabPageSalesPurchase.Controls.Add(this.txtSettlement);
            this.tabPageSalesPurchase.Controls.Add(this.lblSettlement);
            this.tabPageSalesPurchase.Controls.Add(this.txtPendingAmt);
            this.tabPageSalesPurchase.Controls.Add(this.lblPendingamount);
            this.tabPageSalesPurchase.Controls.Add(this.txtPartialPayment);
            this.tabPageSalesPurchase.Controls.Add(this.lblPartialPayment);
            this.tabPageSalesPurchase.Controls.Add(this.panelTransaction);
            this.tabPageSalesPurchase.Controls.Add(this.txtQuantity);
            this.tabPageSalesPurchase.Controls.Add(this.panel1);
            this.tabPageSalesPurchase.Controls.Add(this.txtTaxTotal);
            this.tabPageSalesPurchase.Controls.Add(this.chkcancel);
            this.tabPageSalesPurchase.Controls.Add(this.chkTax2);
            this.tabPageSalesPurchase.Controls.Add(this.chkTax1);
            this.tabPageSalesPurchase.Controls.Add(this.chkOverrideTaxes);
            this.tabPageSalesPurchase.Controls.Add(this.pictureBox1);
            this.tabPageSalesPurchase.Controls.Add(this.chkPaymentpending);
            this.tabPageSalesPurchase.Controls.Add(this.txtScanner);
            this.tabPageSalesPurchase.Controls.Add(this.txtAmount);
            this.tabPageSalesPurchase.Controls.Add(this.txtTxnRefNo);
            this.tabPageSalesPurchase.Controls.Add(this.btnAutoGenerate);
            this.tabPageSalesPurchase.Controls.Add(this.btnAddServiceItems);
            this.tabPageSalesPurchase.Controls.Add(this.lblOffering);
            this.tabPageSalesPurchase.Controls.Add(this.lblAmountTax);
            this.tabPageSalesPurchase.Controls.Add(this.lstTxnDetail);
            this.tabPageSalesPurchase.Controls.Add(this.btnRemovelab);
            this.tabPageSalesPurchase.Controls.Add(this.btnSave);
            this.tabPageSalesPurchase.Controls.Add(this.label15);
            this.tabPageSalesPurchase.Controls.Add(this.cmbTxnDepartment);
            this.tabPageSalesPurchase.Controls.Add(this.label9);
            this.tabPageSalesPurchase.Controls.Add(this.cmbTxnPaymentMethod);
            this.tabPageSalesPurchase.Controls.Add(this.label8);
            this.tabPageSalesPurchase.Location = new System.Drawing.Point(4, 22);
            this.tabPageSalesPurchase.Name = "tabPageSalesPurchase";
            this.tabPageSalesPurchase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSalesPurchase.Size = new System.Drawing.Size(1061, 420);
            this.tabPageSalesPurchase.TabIndex = 1;
            this.tabPageSalesPurchase.Text = "Sales/Purchase";
            // label156
            // 
            this.label156.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(399, 299);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(120, 13);
            this.label156.TabIndex = 207;
            this.label156.Text = "Ctrl + P = Save && Print   ";
            // cmbPrinter
            // 
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Items.AddRange(new object[] {
            "Slip",
            "GST Slip",
            "Prescription"});
            this.cmbPrinter.Location = new System.Drawing.Point(613, 394);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(193, 21);
            this.cmbPrinter.TabIndex = 206;
            this.cmbPrinter.Text = "Select Printer";
            // 
            // cmbSlipType
            // 
            this.cmbSlipType.FormattingEnabled = true;
            this.cmbSlipType.Items.AddRange(new object[] {
            "Slip",
            "GST Slip",
            "Prescription"});
            this.cmbSlipType.Location = new System.Drawing.Point(811, 393);
            this.cmbSlipType.Name = "cmbSlipType";
            this.cmbSlipType.Size = new System.Drawing.Size(73, 21);
            this.cmbSlipType.TabIndex = 205;
            this.cmbSlipType.Text = "Slip";
            // 
            // btnSaveandprint
            // 
            this.btnSaveandprint.Location = new System.Drawing.Point(976, 393);
            this.btnSaveandprint.Name = "btnSaveandprint";
            this.btnSaveandprint.Size = new System.Drawing.Size(73, 21);
            this.btnSaveandprint.TabIndex = 204;
            this.btnSaveandprint.Text = "Save && Print";
            this.btnSaveandprint.UseVisualStyleBackColor = true;
            this.btnSaveandprint.Click += new System.EventHandler(this.btnSaveandprint_Click);
            // tlinkcontact
            // 
            this.tlinkcontact.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tlinkcontact.AutoSize = true;
            this.tlinkcontact.Location = new System.Drawing.Point(998, 280);
            this.tlinkcontact.Name = "tlinkcontact";
            this.tlinkcontact.Size = new System.Drawing.Size(44, 13);
            this.tlinkcontact.TabIndex = 203;
            this.tlinkcontact.TabStop = true;
            this.tlinkcontact.Text = "Contact";
            this.tlinkcontact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clinkLabelcontact_LinkClicked);
            // tlinkTutorial
            // 
            this.tlinkTutorial.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tlinkTutorial.AutoSize = true;
            this.tlinkTutorial.Location = new System.Drawing.Point(940, 280);
            this.tlinkTutorial.Name = "tlinkTutorial";
            this.tlinkTutorial.Size = new System.Drawing.Size(42, 13);
            this.tlinkTutorial.TabIndex = 202;
            this.tlinkTutorial.TabStop = true;
            this.tlinkTutorial.Text = "Tutorial";
            this.tlinkTutorial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clinkLabelTutorial_LinkClicked);
            // tlinkLabelRelease
            // 
            this.tlinkLabelRelease.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tlinkLabelRelease.AutoSize = true;
            this.tlinkLabelRelease.Location = new System.Drawing.Point(846, 280);
            this.tlinkLabelRelease.Name = "tlinkLabelRelease";
            this.tlinkLabelRelease.Size = new System.Drawing.Size(78, 13);
            this.tlinkLabelRelease.TabIndex = 201;
            this.tlinkLabelRelease.TabStop = true;
            this.tlinkLabelRelease.Text = "Latest Release";
            this.tlinkLabelRelease.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clinkLableRelease_LinkClicked);
            // label77
            // 
            this.label77.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(399, 280);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(441, 13);
            this.label77.TabIndex = 200;
            this.label77.Text = "Ctrl + N = Add new transcation    Ctrl + F = Search transcation    Ctrl + S = S" +
                "ave transaction  ";
            this.label77.Click += new System.EventHandler(this.label77_Click);
            // lblModifyDate
            // 
            this.lblModifyDate.AutoSize = true;
            this.lblModifyDate.Enabled = false;
            this.lblModifyDate.Location = new System.Drawing.Point(717, 373);
            this.lblModifyDate.Name = "lblModifyDate";
            this.lblModifyDate.Size = new System.Drawing.Size(64, 13);
            this.lblModifyDate.TabIndex = 199;
            this.lblModifyDate.Text = "Modify Date";
            // dtNewDate
            // 
            this.dtNewDate.CustomFormat = "dd/MM/yyyy hh:mm:ss";
            this.dtNewDate.Enabled = false;
            this.dtNewDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNewDate.Location = new System.Drawing.Point(811, 369);
            this.dtNewDate.Name = "dtNewDate";
            this.dtNewDate.Size = new System.Drawing.Size(73, 20);
            this.dtNewDate.TabIndex = 198;
            // comboSalMonth
            // 
            this.comboSalMonth.FormattingEnabled = true;
            this.comboSalMonth.Location = new System.Drawing.Point(333, 8);
            this.comboSalMonth.Name = "comboSalMonth";
            this.comboSalMonth.Size = new System.Drawing.Size(64, 21);
            this.comboSalMonth.TabIndex = 197;
            this.comboSalMonth.Visible = false;
            // txtPreviouspending
            // 
            this.txtPreviouspending.Enabled = false;
            this.txtPreviouspending.Location = new System.Drawing.Point(811, 323);
            this.txtPreviouspending.Name = "txtPreviouspending";
            this.txtPreviouspending.Size = new System.Drawing.Size(73, 20);
            this.txtPreviouspending.TabIndex = 9;
            this.txtPreviouspending.TextChanged += new System.EventHandler(this.txtLatefee_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Additional  Note";
            // lblpreviouspending
            // 
            this.lblpreviouspending.AutoSize = true;
            this.lblpreviouspending.Location = new System.Drawing.Point(717, 327);
            this.lblpreviouspending.Name = "lblpreviouspending";
            this.lblpreviouspending.Size = new System.Drawing.Size(89, 13);
            this.lblpreviouspending.TabIndex = 196;
            this.lblpreviouspending.Text = "Previous pending";
            // txtLatefee
            // 
            this.txtLatefee.Location = new System.Drawing.Point(976, 300);
            this.txtLatefee.Name = "txtLatefee";
            this.txtLatefee.Size = new System.Drawing.Size(73, 20);
            this.txtLatefee.TabIndex = 11;
            this.txtLatefee.TextChanged += new System.EventHandler(this.txtLatefee_TextChanged);
            // 
            // txtTxnAdditionalNote
            // 
            this.txtTxnAdditionalNote.Location = new System.Drawing.Point(105, 126);
            this.txtTxnAdditionalNote.Name = "txtTxnAdditionalNote";
            this.txtTxnAdditionalNote.Size = new System.Drawing.Size(221, 41);
            this.txtTxnAdditionalNote.TabIndex = 10;
            this.txtTxnAdditionalNote.Text = "";
            // lblLatefee
            // 
            this.lblLatefee.AutoSize = true;
            this.lblLatefee.Location = new System.Drawing.Point(886, 304);
            this.lblLatefee.Name = "lblLatefee";
            this.lblLatefee.Size = new System.Drawing.Size(49, 13);
            this.lblLatefee.TabIndex = 194;
            this.lblLatefee.Text = "Late Fee";
            // txtSettlement
            // 
            this.txtSettlement.Location = new System.Drawing.Point(811, 345);
            this.txtSettlement.Name = "txtSettlement";
            this.txtSettlement.Size = new System.Drawing.Size(73, 20);
            this.txtSettlement.TabIndex = 10;
            this.txtSettlement.TextChanged += new System.EventHandler(this.txtLatefee_TextChanged);
            // lblSettlement
            // 
            this.lblSettlement.AutoSize = true;
            this.lblSettlement.Location = new System.Drawing.Point(717, 349);
            this.lblSettlement.Name = "lblSettlement";
            this.lblSettlement.Size = new System.Drawing.Size(77, 13);
            this.lblSettlement.TabIndex = 192;
            this.lblSettlement.Text = "Settlement(+/-)";
            // txtPendingAmt
            // 
            this.txtPendingAmt.Enabled = false;
            this.txtPendingAmt.Location = new System.Drawing.Point(976, 323);
            this.txtPendingAmt.Name = "txtPendingAmt";
            this.txtPendingAmt.Size = new System.Drawing.Size(73, 20);
            this.txtPendingAmt.TabIndex = 12;
            // lblPendingamount
            // 
            this.lblPendingamount.AutoSize = true;
            this.lblPendingamount.Enabled = false;
            this.lblPendingamount.Location = new System.Drawing.Point(886, 327);
            this.lblPendingamount.Name = "lblPendingamount";
            this.lblPendingamount.Size = new System.Drawing.Size(85, 13);
            this.lblPendingamount.TabIndex = 190;
            this.lblPendingamount.Text = "Pending Amount";
            // txtPartialPayment
            // 
            this.txtPartialPayment.Location = new System.Drawing.Point(976, 346);
            this.txtPartialPayment.Name = "txtPartialPayment";
            this.txtPartialPayment.Size = new System.Drawing.Size(73, 20);
            this.txtPartialPayment.TabIndex = 13;
            this.txtPartialPayment.TextChanged += new System.EventHandler(this.txtPartialPayment_TextChanged);
            // lblPartialPayment
            // 
            this.lblPartialPayment.AutoSize = true;
            this.lblPartialPayment.Location = new System.Drawing.Point(886, 350);
            this.lblPartialPayment.Name = "lblPartialPayment";
            this.lblPartialPayment.Size = new System.Drawing.Size(80, 13);
            this.lblPartialPayment.TabIndex = 188;
            this.lblPartialPayment.Text = "Partial Payment";
            // panelTransaction
            // 
            this.panelTransaction.Controls.Add(this.rbsaleExpenses);
            this.panelTransaction.Controls.Add(this.rbSaleIncome);
            this.panelTransaction.Controls.Add(this.chkTaxInclusive);
            this.panelTransaction.Controls.Add(this.txt_discount);
            this.panelTransaction.Controls.Add(this.btnSearchEcomm);
            this.panelTransaction.Controls.Add(this.label53);
            this.panelTransaction.Controls.Add(this.label70);
            this.panelTransaction.Controls.Add(this.label125);
            this.panelTransaction.Controls.Add(this.cmbInvoiceType);
            this.panelTransaction.Controls.Add(this.label48);
            this.panelTransaction.Controls.Add(this.label126);
            this.panelTransaction.Controls.Add(this.label38);
            this.panelTransaction.Controls.Add(this.label127);
            this.panelTransaction.Controls.Add(this.txtSale_Comm);
            this.panelTransaction.Controls.Add(this.cmbSaletype);
            this.panelTransaction.Controls.Add(this.cmbEComGSTN);
            this.panelTransaction.Controls.Add(this.chkReverseCharge);
            this.panelTransaction.Controls.Add(this.label129);
            this.panelTransaction.Controls.Add(this.cmbPlaceOfsell);
            this.panelTransaction.Controls.Add(this.cmbBusinessType);
            this.panelTransaction.Controls.Add(this.label130);
            this.panelTransaction.Location = new System.Drawing.Point(5, 169);
            this.panelTransaction.Name = "panelTransaction";
            this.panelTransaction.Size = new System.Drawing.Size(380, 176);
            this.panelTransaction.TabIndex = 5;
            // rbsaleExpenses
            // 
            this.rbsaleExpenses.AutoSize = true;
            this.rbsaleExpenses.Location = new System.Drawing.Point(254, 107);
            this.rbsaleExpenses.Name = "rbsaleExpenses";
            this.rbsaleExpenses.Size = new System.Drawing.Size(71, 17);
            this.rbsaleExpenses.TabIndex = 8;
            this.rbsaleExpenses.TabStop = true;
            this.rbsaleExpenses.Text = "Expenses";
            this.rbsaleExpenses.UseVisualStyleBackColor = true;
            // rbSaleIncome
            // 
            this.rbSaleIncome.AutoSize = true;
            this.rbSaleIncome.Location = new System.Drawing.Point(190, 107);
            this.rbSaleIncome.Name = "rbSaleIncome";
            this.rbSaleIncome.Size = new System.Drawing.Size(60, 17);
            this.rbSaleIncome.TabIndex = 7;
            this.rbSaleIncome.TabStop = true;
            this.rbSaleIncome.Text = "Income";
            this.rbSaleIncome.UseVisualStyleBackColor = true;
            // chkTaxInclusive
            // 
            this.chkTaxInclusive.AutoSize = true;
            this.chkTaxInclusive.Checked = true;
            this.chkTaxInclusive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTaxInclusive.Location = new System.Drawing.Point(217, 155);
            this.chkTaxInclusive.Name = "chkTaxInclusive";
            this.chkTaxInclusive.Size = new System.Drawing.Size(89, 17);
            this.chkTaxInclusive.TabIndex = 12;
            this.chkTaxInclusive.Text = "Tax Inclusive";
            this.chkTaxInclusive.UseVisualStyleBackColor = true;
            this.chkTaxInclusive.CheckedChanged += new System.EventHandler(this.chkTaxInclusive_CheckedChanged);
            // txt_discount
            // 
            this.txt_discount.Location = new System.Drawing.Point(100, 129);
            this.txt_discount.Name = "txt_discount";
            this.txt_discount.Size = new System.Drawing.Size(221, 20);
            this.txt_discount.TabIndex = 9;
            // btnSearchEcomm
            // 
            this.btnSearchEcomm.Enabled = false;
            this.btnSearchEcomm.Location = new System.Drawing.Point(325, 79);
            this.btnSearchEcomm.Name = "btnSearchEcomm";
            this.btnSearchEcomm.Size = new System.Drawing.Size(55, 21);
            this.btnSearchEcomm.TabIndex = 5;
            this.btnSearchEcomm.Text = "Search";
            this.btnSearchEcomm.UseVisualStyleBackColor = true;
            this.btnSearchEcomm.Click += new System.EventHandler(this.btnSearchEcomm_Click);
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(324, 133);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(15, 13);
            this.label53.TabIndex = 184;
            this.label53.Text = "%";
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(1, 132);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(49, 13);
            this.label70.TabIndex = 182;
            this.label70.Text = "Discount";
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(1, 33);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(69, 13);
            this.label125.TabIndex = 95;
            this.label125.Text = "Invoice Type";
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.Items.AddRange(new object[] {
            "Regular",
            "Proforma"});
            this.cmbInvoiceType.Location = new System.Drawing.Point(100, 29);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new System.Drawing.Size(221, 21);
            this.cmbInvoiceType.TabIndex = 1;
            this.cmbInvoiceType.Text = "Regular";
            this.cmbInvoiceType.SelectedIndexChanged += new System.EventHandler(this.cmbInvoiceType_SelectedIndexChanged);
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(172, 109);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(15, 13);
            this.label48.TabIndex = 5;
            this.label48.Text = "%";
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(1, 7);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(29, 13);
            this.label126.TabIndex = 97;
            this.label126.Text = "POS";
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(0, 109);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(86, 13);
            this.label38.TabIndex = 179;
            this.label38.Text = "Sale Commission";
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(184, 58);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(55, 13);
            this.label127.TabIndex = 10;
            this.label127.Text = "Sale Type";
            // txtSale_Comm
            // 
            this.txtSale_Comm.Location = new System.Drawing.Point(100, 105);
            this.txtSale_Comm.Name = "txtSale_Comm";
            this.txtSale_Comm.Size = new System.Drawing.Size(65, 20);
            this.txtSale_Comm.TabIndex = 6;
            // cmbSaletype
            // 
            this.cmbSaletype.FormattingEnabled = true;
            this.cmbSaletype.Items.AddRange(new object[] {
            "OE",
            "E"});
            this.cmbSaletype.Location = new System.Drawing.Point(244, 54);
            this.cmbSaletype.Name = "cmbSaletype";
            this.cmbSaletype.Size = new System.Drawing.Size(77, 21);
            this.cmbSaletype.TabIndex = 3;
            this.cmbSaletype.Text = "OE";
            this.cmbSaletype.SelectedIndexChanged += new System.EventHandler(this.cmbSaletype_SelectedIndexChanged);
            // cmbEComGSTN
            // 
            this.cmbEComGSTN.Enabled = false;
            this.cmbEComGSTN.FormattingEnabled = true;
            this.cmbEComGSTN.Items.AddRange(new object[] {
            "1234",
            "2345"});
            this.cmbEComGSTN.Location = new System.Drawing.Point(100, 79);
            this.cmbEComGSTN.Name = "cmbEComGSTN";
            this.cmbEComGSTN.Size = new System.Drawing.Size(221, 21);
            this.cmbEComGSTN.TabIndex = 4;
            // chkReverseCharge
            // 
            this.chkReverseCharge.AutoSize = true;
            this.chkReverseCharge.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkReverseCharge.Enabled = false;
            this.chkReverseCharge.Location = new System.Drawing.Point(100, 154);
            this.chkReverseCharge.Name = "chkReverseCharge";
            this.chkReverseCharge.Size = new System.Drawing.Size(103, 17);
            this.chkReverseCharge.TabIndex = 11;
            this.chkReverseCharge.Text = "Reverse Charge";
            this.chkReverseCharge.UseVisualStyleBackColor = true;
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(1, 83);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(63, 13);
            this.label129.TabIndex = 102;
            this.label129.Text = "eCommerce";
            // cmbPlaceOfsell
            // 
            this.cmbPlaceOfsell.FormattingEnabled = true;
            this.cmbPlaceOfsell.Location = new System.Drawing.Point(100, 4);
            this.cmbPlaceOfsell.Name = "cmbPlaceOfsell";
            this.cmbPlaceOfsell.Size = new System.Drawing.Size(221, 21);
            this.cmbPlaceOfsell.TabIndex = 0;
            // cmbBusinessType
            // 
            this.cmbBusinessType.FormattingEnabled = true;
            this.cmbBusinessType.Items.AddRange(new object[] {
            "B2C Small",
            "B2C Large",
            "B2B Suplies"});
            this.cmbBusinessType.Location = new System.Drawing.Point(100, 54);
            this.cmbBusinessType.Name = "cmbBusinessType";
            this.cmbBusinessType.Size = new System.Drawing.Size(82, 21);
            this.cmbBusinessType.TabIndex = 2;
            this.cmbBusinessType.Text = "B2C Small";
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(1, 58);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(76, 13);
            this.label130.TabIndex = 104;
            this.label130.Text = "Business Type";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Enabled = false;
            this.txtQuantity.Location = new System.Drawing.Point(328, 56);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(22, 20);
            this.txtQuantity.TabIndex = 114;
            // panel1
            // 
            this.panel1.Controls.Add(this.rbSalay);
            this.panel1.Controls.Add(this.rbPurchase);
            this.panel1.Controls.Add(this.rbSales);
            this.panel1.Location = new System.Drawing.Point(105, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(221, 23);
            this.panel1.TabIndex = 1;
            // rbSalay
            // 
            this.rbSalay.AutoSize = true;
            this.rbSalay.Location = new System.Drawing.Point(155, 2);
            this.rbSalay.Name = "rbSalay";
            this.rbSalay.Size = new System.Drawing.Size(54, 17);
            this.rbSalay.TabIndex = 2;
            this.rbSalay.TabStop = true;
            this.rbSalay.Text = "Salary";
            this.rbSalay.UseVisualStyleBackColor = true;
            this.rbSalay.CheckedChanged += new System.EventHandler(this.rbSalay_CheckedChanged);
            // rbPurchase
            // 
            this.rbPurchase.AutoSize = true;
            this.rbPurchase.Location = new System.Drawing.Point(79, 2);
            this.rbPurchase.Name = "rbPurchase";
            this.rbPurchase.Size = new System.Drawing.Size(70, 17);
            this.rbPurchase.TabIndex = 1;
            this.rbPurchase.TabStop = true;
            this.rbPurchase.Text = "Purchase";
            this.rbPurchase.UseVisualStyleBackColor = true;
            this.rbPurchase.CheckedChanged += new System.EventHandler(this.rbPurchase_CheckedChanged);
            // rbSales
            // 
            this.rbSales.AutoSize = true;
            this.rbSales.Checked = true;
            this.rbSales.Location = new System.Drawing.Point(10, 2);
            this.rbSales.Name = "rbSales";
            this.rbSales.Size = new System.Drawing.Size(51, 17);
            this.rbSales.TabIndex = 0;
            this.rbSales.TabStop = true;
            this.rbSales.Text = "Sales";
            this.rbSales.UseVisualStyleBackColor = true;
            this.rbSales.CheckedChanged += new System.EventHandler(this.rbPurchase_CheckedChanged);
            // txtTaxTotal
            // 
            this.txtTaxTotal.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtTaxTotal.Enabled = false;
            this.txtTaxTotal.Location = new System.Drawing.Point(549, 344);
            this.txtTaxTotal.Name = "txtTaxTotal";
            this.txtTaxTotal.Size = new System.Drawing.Size(63, 20);
            this.txtTaxTotal.TabIndex = 107;
            this.txtTaxTotal.Visible = false;
            // chkcancel
            // 
            this.chkcancel.AutoSize = true;
            this.chkcancel.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkcancel.Location = new System.Drawing.Point(223, 344);
            this.chkcancel.Name = "chkcancel";
            this.chkcancel.Size = new System.Drawing.Size(118, 17);
            this.chkcancel.TabIndex = 7;
            this.chkcancel.Text = "Cancel Transaction";
            this.chkcancel.UseVisualStyleBackColor = true;
            // chkTax2
            // 
            this.chkTax2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.chkTax2.AutoSize = true;
            this.chkTax2.Location = new System.Drawing.Point(559, 333);
            this.chkTax2.Name = "chkTax2";
            this.chkTax2.Size = new System.Drawing.Size(50, 17);
            this.chkTax2.TabIndex = 92;
            this.chkTax2.Text = "Tax2";
            this.chkTax2.UseVisualStyleBackColor = true;
            // chkTax1
            // 
            this.chkTax1.AutoSize = true;
            this.chkTax1.Location = new System.Drawing.Point(461, 331);
            this.chkTax1.Name = "chkTax1";
            this.chkTax1.Size = new System.Drawing.Size(50, 17);
            this.chkTax1.TabIndex = 90;
            this.chkTax1.Text = "Tax1";
            this.chkTax1.UseVisualStyleBackColor = true;
            // chkOverrideTaxes
            // 
            this.chkOverrideTaxes.AutoSize = true;
            this.chkOverrideTaxes.Location = new System.Drawing.Point(437, 310);
            this.chkOverrideTaxes.Name = "chkOverrideTaxes";
            this.chkOverrideTaxes.Size = new System.Drawing.Size(172, 17);
            this.chkOverrideTaxes.TabIndex = 89;
            this.chkOverrideTaxes.Text = "Override Taxes with one below";
            this.chkOverrideTaxes.UseVisualStyleBackColor = true;
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(res.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(401, 318);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(309, 73);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 88;
            this.pictureBox1.TabStop = false;
            // chkPaymentpending
            // 
            this.chkPaymentpending.AutoSize = true;
            this.chkPaymentpending.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPaymentpending.Location = new System.Drawing.Point(106, 344);
            this.chkPaymentpending.Name = "chkPaymentpending";
            this.chkPaymentpending.Size = new System.Drawing.Size(115, 17);
            this.chkPaymentpending.TabIndex = 6;
            this.chkPaymentpending.Text = "Payment Pending?";
            this.chkPaymentpending.UseVisualStyleBackColor = true;
            this.chkPaymentpending.CheckedChanged += new System.EventHandler(this.chkPaymentpending_CheckedChanged);
            // txtScanner
            // 
            this.txtScanner.Enabled = false;
            this.txtScanner.Location = new System.Drawing.Point(105, 56);
            this.txtScanner.Name = "txtScanner";
            this.txtScanner.Size = new System.Drawing.Size(221, 20);
            this.txtScanner.TabIndex = 1;
            this.txtScanner.TextChanged += new System.EventHandler(this.txtScanner_TextChanged);
            this.txtScanner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanner_KeyDown);
            // 
            // txtAmount
            // 
            this.txtAmount.Enabled = false;
            this.txtAmount.Location = new System.Drawing.Point(811, 300);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(73, 20);
            this.txtAmount.TabIndex = 8;
            // 
            // txtTxnRefNo
            // 
            this.txtTxnRefNo.Location = new System.Drawing.Point(105, 104);
            this.txtTxnRefNo.Name = "txtTxnRefNo";
            this.txtTxnRefNo.Size = new System.Drawing.Size(221, 20);
            this.txtTxnRefNo.TabIndex = 3;
            // btnAutoGenerate
            // 
            this.btnAutoGenerate.Location = new System.Drawing.Point(331, 104);
            this.btnAutoGenerate.Name = "btnAutoGenerate";
            this.btnAutoGenerate.Size = new System.Drawing.Size(47, 21);
            this.btnAutoGenerate.TabIndex = 4;
            this.btnAutoGenerate.Text = "Auto ";
            this.btnAutoGenerate.UseVisualStyleBackColor = true;
            this.btnAutoGenerate.Click += new System.EventHandler(this.btnAutoGenerate_Click);
            // btnAddServiceItems
            // 
            this.btnAddServiceItems.Enabled = false;
            this.btnAddServiceItems.Location = new System.Drawing.Point(352, 56);
            this.btnAddServiceItems.Name = "btnAddServiceItems";
            this.btnAddServiceItems.Size = new System.Drawing.Size(22, 20);
            this.btnAddServiceItems.TabIndex = 2;
            this.btnAddServiceItems.Text = "+";
            this.btnAddServiceItems.UseVisualStyleBackColor = true;
            this.btnAddServiceItems.Click += new System.EventHandler(this.btnAddServiceItems_Click);
            // lblOffering
            // 
            this.lblOffering.AutoSize = true;
            this.lblOffering.Location = new System.Drawing.Point(5, 59);
            this.lblOffering.Name = "lblOffering";
            this.lblOffering.Size = new System.Drawing.Size(49, 13);
            this.lblOffering.TabIndex = 63;
            this.lblOffering.Text = "Offerings";
            // lblAmountTax
            // 
            this.lblAmountTax.AutoSize = true;
            this.lblAmountTax.Location = new System.Drawing.Point(717, 304);
            this.lblAmountTax.Name = "lblAmountTax";
            this.lblAmountTax.Size = new System.Drawing.Size(88, 13);
            this.lblAmountTax.TabIndex = 54;
            this.lblAmountTax.Text = "Amount (Inc Tax)";
            // lstTxnDetail
            // 
            this.lstTxnDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lstTxnDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTxnDetail.FormattingEnabled = true;
            this.lstTxnDetail.ItemHeight = 15;
            this.lstTxnDetail.Location = new System.Drawing.Point(401, 32);
            this.lstTxnDetail.Name = "lstTxnDetail";
            this.lstTxnDetail.Size = new System.Drawing.Size(657, 244);
            this.lstTxnDetail.TabIndex = 50;
            this.lstTxnDetail.Click += new System.EventHandler(this.lstTxnDetail_Click);
            this.lstTxnDetail.Enter += new System.EventHandler(this.lstTxnDetail_Enter);
            this.lstTxnDetail.MouseHover += new System.EventHandler(this.lstTxnDetail_MouseHover);
            // btnRemovelab
            // 
            this.btnRemovelab.Enabled = false;
            this.btnRemovelab.Location = new System.Drawing.Point(376, 56);
            this.btnRemovelab.Name = "btnRemovelab";
            this.btnRemovelab.Size = new System.Drawing.Size(22, 20);
            this.btnRemovelab.TabIndex = 3;
            this.btnRemovelab.Text = "-";
            this.btnRemovelab.UseVisualStyleBackColor = true;
            this.btnRemovelab.Click += new System.EventHandler(this.btnRemovelab_Click);
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(976, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 21);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Department";
            // cmbTxnDepartment
            // 
            this.cmbTxnDepartment.Enabled = false;
            this.cmbTxnDepartment.FormattingEnabled = true;
            this.cmbTxnDepartment.Items.AddRange(new object[] {
            "OPD(Outdoor patient department)",
            "IDP(Indor Patient Department)",
            "Lab Charges",
            "Stock Purchase",
            ""});
            this.cmbTxnDepartment.Location = new System.Drawing.Point(105, 32);
            this.cmbTxnDepartment.Name = "cmbTxnDepartment";
            this.cmbTxnDepartment.Size = new System.Drawing.Size(221, 21);
            this.cmbTxnDepartment.TabIndex = 0;
            this.cmbTxnDepartment.SelectedIndexChanged += new System.EventHandler(this.cmbTxnDepartment_SelectedIndexChanged);
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Payment Ref";
            // cmbTxnPaymentMethod
            // 
            this.cmbTxnPaymentMethod.FormattingEnabled = true;
            this.cmbTxnPaymentMethod.Items.AddRange(new object[] {
            "Electronic",
            "Cash",
            "CHQ"});
            this.cmbTxnPaymentMethod.Location = new System.Drawing.Point(105, 80);
            this.cmbTxnPaymentMethod.Name = "cmbTxnPaymentMethod";
            this.cmbTxnPaymentMethod.Size = new System.Drawing.Size(221, 21);
            this.cmbTxnPaymentMethod.TabIndex = 2;
            this.cmbTxnPaymentMethod.Text = "Cash ";
            this.cmbTxnPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.cmbTxnPaymentMethod_SelectedIndexChanged);
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Payment Mode";
            //
            // tabSalesPurchaseReturn
            //
            this.tabSalesPurchaseReturn.BackColor = System.Drawing.Color.SeaGreen;
            this.tabSalesPurchaseReturn.Controls.Add(this.label153);
            this.tabSalesPurchaseReturn.Controls.Add(this.txtForTransaction);
        }

        #endregion
    }
}
