/*
 * Sets the position, size, text and event handlers of the settings controls, then resumes layout
 * and ends picture and grid initialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;
using System.Data.SqlTypes;
namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        /// <summary>
        /// The controls must already be constructed, because each assignment here dereferences
        /// them.
        /// </summary>
        private void InitializeComponentPart5() {

            this.groupBox15.Text = "Partner Equity";
            // 
            // btnRemovepartner
            // 
            this.btnRemovepartner.Location = new System.Drawing.Point(288, 57);
            this.btnRemovepartner.Name = "btnRemovepartner";
            this.btnRemovepartner.Size = new System.Drawing.Size(24, 21);
            this.btnRemovepartner.TabIndex = 212;
            this.btnRemovepartner.Text = "-";
            this.btnRemovepartner.UseVisualStyleBackColor = true;
            this.btnRemovepartner.Click += new System.EventHandler(this.btnRemovepartner_Click);
            // 
            // labelPartner
            // 
            this.labelPartner.AutoSize = true;
            this.labelPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPartner.Location = new System.Drawing.Point(24, 41);
            this.labelPartner.Name = "labelPartner";
            this.labelPartner.Size = new System.Drawing.Size(41, 13);
            this.labelPartner.TabIndex = 211;
            this.labelPartner.Text = "Partner";
            // 
            // txtPartner
            // 
            this.txtPartner.Location = new System.Drawing.Point(122, 19);
            this.txtPartner.Name = "txtPartner";
            this.txtPartner.Size = new System.Drawing.Size(135, 20);
            this.txtPartner.TabIndex = 210;
            this.txtPartner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPartner_KeyDown);
            // 
            // partnerEquitySave
            // 
            this.partnerEquitySave.Location = new System.Drawing.Point(260, 57);
            this.partnerEquitySave.Name = "partnerEquitySave";
            this.partnerEquitySave.Size = new System.Drawing.Size(24, 21);
            this.partnerEquitySave.TabIndex = 209;
            this.partnerEquitySave.Text = "+";
            this.partnerEquitySave.UseVisualStyleBackColor = true;
            this.partnerEquitySave.Click += new System.EventHandler(this.partnerEquitySave_Click);
            // 
            // textpartnerequity
            // 
            this.textpartnerequity.Location = new System.Drawing.Point(122, 57);
            this.textpartnerequity.Name = "textpartnerequity";
            this.textpartnerequity.Size = new System.Drawing.Size(135, 20);
            this.textpartnerequity.TabIndex = 206;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(24, 61);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(73, 13);
            this.label92.TabIndex = 205;
            this.label92.Text = "Partner Equity";
            // 
            // btnPartnersearch
            // 
            this.btnPartnersearch.Location = new System.Drawing.Point(262, 19);
            this.btnPartnersearch.Name = "btnPartnersearch";
            this.btnPartnersearch.Size = new System.Drawing.Size(50, 21);
            this.btnPartnersearch.TabIndex = 204;
            this.btnPartnersearch.Text = "Search";
            this.btnPartnersearch.UseVisualStyleBackColor = true;
            this.btnPartnersearch.Click += new System.EventHandler(this.btnPartnersearch_Click);
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(24, 21);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(41, 13);
            this.label148.TabIndex = 149;
            this.label148.Text = "Partner";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.chkRemoveSelvazo);
            this.groupBox14.Controls.Add(this.rbLinear);
            this.groupBox14.Controls.Add(this.rbQrCode);
            this.groupBox14.Controls.Add(this.txtInitial);
            this.groupBox14.Controls.Add(this.label103);
            this.groupBox14.Location = new System.Drawing.Point(784, 164);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(279, 66);
            this.groupBox14.TabIndex = 184;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Invoice Settings";
            // 
            // chkRemoveSelvazo
            // 
            this.chkRemoveSelvazo.AutoSize = true;
            this.chkRemoveSelvazo.Location = new System.Drawing.Point(49, 43);
            this.chkRemoveSelvazo.Name = "chkRemoveSelvazo";
            this.chkRemoveSelvazo.Size = new System.Drawing.Size(129, 17);
            this.chkRemoveSelvazo.TabIndex = 197;
            this.chkRemoveSelvazo.Text = "Remove SELVAZO Text";
            this.chkRemoveSelvazo.UseVisualStyleBackColor = true;
            this.chkRemoveSelvazo.CheckedChanged += new System.EventHandler(this.chkRemoveSelvazo_CheckedChanged);
            // 
            // rbLinear
            // 
            this.rbLinear.AutoSize = true;
            this.rbLinear.Location = new System.Drawing.Point(98, 15);
            this.rbLinear.Name = "rbLinear";
            this.rbLinear.Size = new System.Drawing.Size(82, 17);
            this.rbLinear.TabIndex = 196;
            this.rbLinear.TabStop = true;
            this.rbLinear.Text = "Linear Code";
            this.rbLinear.UseVisualStyleBackColor = true;
            this.rbLinear.CheckedChanged += new System.EventHandler(this.rbQrCode_CheckedChanged);
            // 
            // rbQrCode
            // 
            this.rbQrCode.AutoSize = true;
            this.rbQrCode.Location = new System.Drawing.Point(203, 15);
            this.rbQrCode.Name = "rbQrCode";
            this.rbQrCode.Size = new System.Drawing.Size(66, 17);
            this.rbQrCode.TabIndex = 195;
            this.rbQrCode.TabStop = true;
            this.rbQrCode.Text = "QRCode";
            this.rbQrCode.UseVisualStyleBackColor = true;
            this.rbQrCode.CheckedChanged += new System.EventHandler(this.rbQrCode_CheckedChanged);
            // 
            // txtInitial
            // 
            this.txtInitial.Location = new System.Drawing.Point(49, 13);
            this.txtInitial.Name = "txtInitial";
            this.txtInitial.Size = new System.Drawing.Size(43, 20);
            this.txtInitial.TabIndex = 194;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(11, 17);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(31, 13);
            this.label103.TabIndex = 193;
            this.label103.Text = "Initial";
            // 
            // grpUtility
            // 
            this.grpUtility.Controls.Add(this.button10);
            this.grpUtility.Controls.Add(this.button11);
            this.grpUtility.Controls.Add(this.button9);
            this.grpUtility.Controls.Add(this.button8);
            this.grpUtility.Controls.Add(this.btnUtilityPrintConcentForm);
            this.grpUtility.Location = new System.Drawing.Point(15, 435);
            this.grpUtility.Name = "grpUtility";
            this.grpUtility.Size = new System.Drawing.Size(702, 66);
            this.grpUtility.TabIndex = 183;
            this.grpUtility.TabStop = false;
            this.grpUtility.Text = "Utility";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(247, 14);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(177, 23);
            this.button10.TabIndex = 78;
            this.button10.Text = "Joining Letter";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(481, 14);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(177, 23);
            this.button11.TabIndex = 77;
            this.button11.Text = "Reliving Letter";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(13, 37);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(177, 23);
            this.button9.TabIndex = 76;
            this.button9.Text = "NOC";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(247, 37);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(177, 23);
            this.button8.TabIndex = 75;
            this.button8.Text = "Company Template";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnUtilityPrintConcentForm
            // 
            this.btnUtilityPrintConcentForm.Location = new System.Drawing.Point(13, 14);
            this.btnUtilityPrintConcentForm.Name = "btnUtilityPrintConcentForm";
            this.btnUtilityPrintConcentForm.Size = new System.Drawing.Size(177, 23);
            this.btnUtilityPrintConcentForm.TabIndex = 74;
            this.btnUtilityPrintConcentForm.Text = "Concent form";
            this.btnUtilityPrintConcentForm.UseVisualStyleBackColor = true;
            this.btnUtilityPrintConcentForm.Click += new System.EventHandler(this.btnUtilityPrintConcentForm_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 610);
            this.splitter1.TabIndex = 182;
            this.splitter1.TabStop = false;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.txtAdminStoreP);
            this.groupBox21.Controls.Add(this.btnSavePassword);
            this.groupBox21.Controls.Add(this.txtConfermPassword);
            this.groupBox21.Controls.Add(this.label115);
            this.groupBox21.Controls.Add(this.txtPassword);
            this.groupBox21.Controls.Add(this.label116);
            this.groupBox21.Controls.Add(this.btnSearchUserId);
            this.groupBox21.Controls.Add(this.label114);
            this.groupBox21.Location = new System.Drawing.Point(720, 234);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(343, 98);
            this.groupBox21.TabIndex = 181;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Set Password";
            // 
            // txtAdminStoreP
            // 
            this.txtAdminStoreP.Location = new System.Drawing.Point(123, 16);
            this.txtAdminStoreP.Name = "txtAdminStoreP";
            this.txtAdminStoreP.Size = new System.Drawing.Size(135, 20);
            this.txtAdminStoreP.TabIndex = 209;
            this.txtAdminStoreP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAdminStoreP_KeyDown);
            // 
            // btnSavePassword
            // 
            this.btnSavePassword.Location = new System.Drawing.Point(263, 67);
            this.btnSavePassword.Name = "btnSavePassword";
            this.btnSavePassword.Size = new System.Drawing.Size(50, 21);
            this.btnSavePassword.TabIndex = 208;
            this.btnSavePassword.Text = "Save";
            this.btnSavePassword.UseVisualStyleBackColor = true;
            this.btnSavePassword.Click += new System.EventHandler(this.btnSavePassword_Click);
            // 
            // txtConfermPassword
            // 
            this.txtConfermPassword.Location = new System.Drawing.Point(123, 67);
            this.txtConfermPassword.Name = "txtConfermPassword";
            this.txtConfermPassword.Size = new System.Drawing.Size(135, 20);
            this.txtConfermPassword.TabIndex = 207;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(22, 71);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(68, 13);
            this.label115.TabIndex = 206;
            this.label115.Text = "Retype Pwd ";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(123, 42);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(135, 20);
            this.txtPassword.TabIndex = 205;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(22, 46);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(28, 13);
            this.label116.TabIndex = 204;
            this.label116.Text = "Pwd";
            // 
            // btnSearchUserId
            // 
            this.btnSearchUserId.Location = new System.Drawing.Point(263, 18);
            this.btnSearchUserId.Name = "btnSearchUserId";
            this.btnSearchUserId.Size = new System.Drawing.Size(50, 21);
            this.btnSearchUserId.TabIndex = 203;
            this.btnSearchUserId.Text = "Search";
            this.btnSearchUserId.UseVisualStyleBackColor = true;
            this.btnSearchUserId.Click += new System.EventHandler(this.btnSearchUserId_Click);
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(22, 22);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(36, 13);
            this.label114.TabIndex = 201;
            this.label114.Text = "Admin";
            // 
            // grpCreateStore
            // 
            this.grpCreateStore.Controls.Add(this.txtAdminStore);
            this.grpCreateStore.Controls.Add(this.btnSerachAdmin);
            this.grpCreateStore.Controls.Add(this.label104);
            this.grpCreateStore.Controls.Add(this.btnStoreDelete);
            this.grpCreateStore.Controls.Add(this.btnStoreUpdate);
            this.grpCreateStore.Controls.Add(this.btnStoreAdd);
            this.grpCreateStore.Controls.Add(this.label107);
            this.grpCreateStore.Controls.Add(this.cmbStore);
            this.grpCreateStore.Controls.Add(this.label19);
            this.grpCreateStore.Controls.Add(this.txtStoreName);
            this.grpCreateStore.Location = new System.Drawing.Point(415, 235);
            this.grpCreateStore.Name = "grpCreateStore";
            this.grpCreateStore.Size = new System.Drawing.Size(297, 96);
            this.grpCreateStore.TabIndex = 180;
            this.grpCreateStore.TabStop = false;
            this.grpCreateStore.Text = "Store";
            // 
            // txtAdminStore
            // 
            this.txtAdminStore.Location = new System.Drawing.Point(51, 62);
            this.txtAdminStore.Name = "txtAdminStore";
            this.txtAdminStore.Size = new System.Drawing.Size(161, 20);
            this.txtAdminStore.TabIndex = 207;
            this.txtAdminStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAdminStore_KeyDown);
            // 
            // btnSerachAdmin
            // 
            this.btnSerachAdmin.Location = new System.Drawing.Point(214, 62);
            this.btnSerachAdmin.Name = "btnSerachAdmin";
            this.btnSerachAdmin.Size = new System.Drawing.Size(50, 21);
            this.btnSerachAdmin.TabIndex = 206;
            this.btnSerachAdmin.Text = "Search";
            this.btnSerachAdmin.UseVisualStyleBackColor = true;
            this.btnSerachAdmin.Click += new System.EventHandler(this.btnSerachAdmin_Click);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(4, 66);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(36, 13);
            this.label104.TabIndex = 204;
            this.label104.Text = "Admin";
            // 
            // btnStoreDelete
            // 
            this.btnStoreDelete.Location = new System.Drawing.Point(265, 62);
            this.btnStoreDelete.Name = "btnStoreDelete";
            this.btnStoreDelete.Size = new System.Drawing.Size(29, 21);
            this.btnStoreDelete.TabIndex = 203;
            this.btnStoreDelete.Text = "-";
            this.btnStoreDelete.UseVisualStyleBackColor = true;
            this.btnStoreDelete.Click += new System.EventHandler(this.btnStoreDelete_Click);
            // 
            // btnStoreUpdate
            // 
            this.btnStoreUpdate.Location = new System.Drawing.Point(265, 39);
            this.btnStoreUpdate.Name = "btnStoreUpdate";
            this.btnStoreUpdate.Size = new System.Drawing.Size(29, 21);
            this.btnStoreUpdate.TabIndex = 202;
            this.btnStoreUpdate.Text = "+/-";
            this.btnStoreUpdate.UseVisualStyleBackColor = true;
            this.btnStoreUpdate.Click += new System.EventHandler(this.btnStoreUpdate_Click);
            // 
            // btnStoreAdd
            // 
            this.btnStoreAdd.Location = new System.Drawing.Point(265, 16);
            this.btnStoreAdd.Name = "btnStoreAdd";
            this.btnStoreAdd.Size = new System.Drawing.Size(29, 21);
            this.btnStoreAdd.TabIndex = 201;
            this.btnStoreAdd.Text = "+";
            this.btnStoreAdd.UseVisualStyleBackColor = true;
            this.btnStoreAdd.Click += new System.EventHandler(this.btnStoreAdd_Click);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(4, 20);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(32, 13);
            this.label107.TabIndex = 200;
            this.label107.Text = "Store";
            // 
            // cmbStore
            // 
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.Location = new System.Drawing.Point(51, 16);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Size = new System.Drawing.Size(161, 21);
            this.cmbStore.TabIndex = 199;
            this.cmbStore.SelectedIndexChanged += new System.EventHandler(this.cmbStore_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(4, 43);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 13);
            this.label19.TabIndex = 194;
            this.label19.Text = "Name";
            // 
            // txtStoreName
            // 
            this.txtStoreName.Location = new System.Drawing.Point(51, 39);
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.Size = new System.Drawing.Size(161, 20);
            this.txtStoreName.TabIndex = 177;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.txtwatermark);
            this.groupBox19.Controls.Add(this.radioImageWatermark);
            this.groupBox19.Controls.Add(this.radioTextWatermark);
            this.groupBox19.Location = new System.Drawing.Point(784, 15);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(279, 77);
            this.groupBox19.TabIndex = 179;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Watermark Setting";
            // 
            // txtwatermark
            // 
            this.txtwatermark.Location = new System.Drawing.Point(32, 49);
            this.txtwatermark.Name = "txtwatermark";
            this.txtwatermark.Size = new System.Drawing.Size(150, 20);
            this.txtwatermark.TabIndex = 177;
            // 
            // radioImageWatermark
            // 
            this.radioImageWatermark.AutoSize = true;
            this.radioImageWatermark.Checked = true;
            this.radioImageWatermark.Location = new System.Drawing.Point(9, 14);
            this.radioImageWatermark.Name = "radioImageWatermark";
            this.radioImageWatermark.Size = new System.Drawing.Size(109, 17);
            this.radioImageWatermark.TabIndex = 176;
            this.radioImageWatermark.TabStop = true;
            this.radioImageWatermark.Text = "Image Watermark";
            this.radioImageWatermark.UseVisualStyleBackColor = true;
            // 
            // radioTextWatermark
            // 
            this.radioTextWatermark.AutoSize = true;
            this.radioTextWatermark.Location = new System.Drawing.Point(9, 31);
            this.radioTextWatermark.Name = "radioTextWatermark";
            this.radioTextWatermark.Size = new System.Drawing.Size(101, 17);
            this.radioTextWatermark.TabIndex = 1;
            this.radioTextWatermark.Text = "Watermark Text";
            this.radioTextWatermark.UseVisualStyleBackColor = true;
            // 
            // btnAddSetting
            // 
            this.btnAddSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddSetting.Location = new System.Drawing.Point(961, 578);
            this.btnAddSetting.Name = "btnAddSetting";
            this.btnAddSetting.Size = new System.Drawing.Size(89, 21);
            this.btnAddSetting.TabIndex = 172;
            this.btnAddSetting.Text = "Save Settings";
            this.btnAddSetting.UseVisualStyleBackColor = true;
            this.btnAddSetting.Click += new System.EventHandler(this.btnAddSetting_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.txtFontPrescription);
            this.groupBox18.Controls.Add(this.label154);
            this.groupBox18.Controls.Add(this.txtFont);
            this.groupBox18.Controls.Add(this.label139);
            this.groupBox18.Controls.Add(this.radioA6);
            this.groupBox18.Controls.Add(this.radioA4);
            this.groupBox18.Controls.Add(this.radioPOS);
            this.groupBox18.Location = new System.Drawing.Point(784, 93);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(279, 69);
            this.groupBox18.TabIndex = 178;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Printer Setting";
            // 
            // txtFontPrescription
            // 
            this.txtFontPrescription.Location = new System.Drawing.Point(216, 36);
            this.txtFontPrescription.Name = "txtFontPrescription";
            this.txtFontPrescription.Size = new System.Drawing.Size(35, 20);
            this.txtFontPrescription.TabIndex = 180;
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(93, 39);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(112, 13);
            this.label154.TabIndex = 179;
            this.label154.Text = "Font Size(Prescription)";
            // 
            // txtFont
            // 
            this.txtFont.Location = new System.Drawing.Point(216, 13);
            this.txtFont.Name = "txtFont";
            this.txtFont.Size = new System.Drawing.Size(35, 20);
            this.txtFont.TabIndex = 178;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(93, 17);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(92, 13);
            this.label139.TabIndex = 177;
            this.label139.Text = "Font Size(Invoice)";
            // 
            // radioA6
            // 
            this.radioA6.AutoSize = true;
            this.radioA6.Location = new System.Drawing.Point(8, 49);
            this.radioA6.Name = "radioA6";
            this.radioA6.Size = new System.Drawing.Size(64, 17);
            this.radioA6.TabIndex = 176;
            this.radioA6.Text = "A6 Size ";
            this.radioA6.UseVisualStyleBackColor = true;
            this.radioA6.CheckedChanged += new System.EventHandler(this.radioA6_CheckedChanged);
            // 
            // radioA4
            // 
            this.radioA4.AutoSize = true;
            this.radioA4.Checked = true;
            this.radioA4.Location = new System.Drawing.Point(9, 15);
            this.radioA4.Name = "radioA4";
            this.radioA4.Size = new System.Drawing.Size(64, 17);
            this.radioA4.TabIndex = 1;
            this.radioA4.TabStop = true;
            this.radioA4.Text = "A4 Size ";
            this.radioA4.UseVisualStyleBackColor = true;
            this.radioA4.CheckedChanged += new System.EventHandler(this.radioA6_CheckedChanged);
            // 
            // radioPOS
            // 
            this.radioPOS.AutoSize = true;
            this.radioPOS.Location = new System.Drawing.Point(9, 32);
            this.radioPOS.Name = "radioPOS";
            this.radioPOS.Size = new System.Drawing.Size(66, 17);
            this.radioPOS.TabIndex = 0;
            this.radioPOS.Text = "POS(A7)";
            this.radioPOS.UseVisualStyleBackColor = true;
            this.radioPOS.CheckedChanged += new System.EventHandler(this.radioA6_CheckedChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox13.Controls.Add(this.btnClosefinancialyear);
            this.groupBox13.Controls.Add(this.txtCurrentFinancialYear);
            this.groupBox13.Controls.Add(this.label94);
            this.groupBox13.Controls.Add(this.btnChange);
            this.groupBox13.Controls.Add(this.label91);
            this.groupBox13.Controls.Add(this.dateTimePicker3);
            this.groupBox13.Controls.Add(this.label50);
            this.groupBox13.Controls.Add(this.dateTimePicker2);
            this.groupBox13.Location = new System.Drawing.Point(415, 338);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(297, 93);
            this.groupBox13.TabIndex = 177;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Opening and Closing a Financial Year";
            // 
            // btnClosefinancialyear
            // 
            this.btnClosefinancialyear.Location = new System.Drawing.Point(237, 16);
            this.btnClosefinancialyear.Name = "btnClosefinancialyear";
            this.btnClosefinancialyear.Size = new System.Drawing.Size(52, 22);
            this.btnClosefinancialyear.TabIndex = 195;
            this.btnClosefinancialyear.Text = "Close";
            this.btnClosefinancialyear.UseVisualStyleBackColor = true;
            this.btnClosefinancialyear.Click += new System.EventHandler(this.btnClosefinancialyear_Click);
            // 
            // txtCurrentFinancialYear
            // 
            this.txtCurrentFinancialYear.Enabled = false;
            this.txtCurrentFinancialYear.Location = new System.Drawing.Point(139, 15);
            this.txtCurrentFinancialYear.Name = "txtCurrentFinancialYear";
            this.txtCurrentFinancialYear.Size = new System.Drawing.Size(91, 20);
            this.txtCurrentFinancialYear.TabIndex = 194;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(11, 19);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(107, 13);
            this.label94.TabIndex = 193;
            this.label94.Text = "Active Financial Year";
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(237, 61);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(52, 22);
            this.btnChange.TabIndex = 192;
            this.btnChange.Text = "Open";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(91, 66);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(20, 13);
            this.label91.TabIndex = 152;
            this.label91.Text = "To";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker3.Enabled = false;
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new System.Drawing.Point(139, 62);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(91, 20);
            this.dateTimePicker3.TabIndex = 151;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(91, 40);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(30, 13);
            this.label50.TabIndex = 150;
            this.label50.Text = "From";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd/MM/yyyy";
            this.dateTimePicker2.Enabled = false;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(139, 39);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(91, 20);
            this.dateTimePicker2.TabIndex = 60;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button12);
            this.groupBox12.Controls.Add(this.btnDest);
            this.groupBox12.Controls.Add(this.txtFilePathBackupDest);
            this.groupBox12.Controls.Add(this.btnOrigin);
            this.groupBox12.Controls.Add(this.txtFilePathBackupOrigin);
            this.groupBox12.Location = new System.Drawing.Point(14, 512);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(703, 40);
            this.groupBox12.TabIndex = 176;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Backup";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(654, 14);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(46, 22);
            this.button12.TabIndex = 193;
            this.button12.Text = "Clear";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click_1);
            // 
            // btnDest
            // 
            this.btnDest.Location = new System.Drawing.Point(536, 14);
            this.btnDest.Name = "btnDest";
            this.btnDest.Size = new System.Drawing.Size(115, 22);
            this.btnDest.TabIndex = 172;
            this.btnDest.Text = "Browse Destination...";
            this.btnDest.UseVisualStyleBackColor = true;
            this.btnDest.Click += new System.EventHandler(this.btnDest_Click);
            // 
            // txtFilePathBackupDest
            // 
            this.txtFilePathBackupDest.Enabled = false;
            this.txtFilePathBackupDest.Location = new System.Drawing.Point(329, 15);
            this.txtFilePathBackupDest.Name = "txtFilePathBackupDest";
            this.txtFilePathBackupDest.Size = new System.Drawing.Size(204, 20);
            this.txtFilePathBackupDest.TabIndex = 171;
            // 
            // btnOrigin
            // 
            this.btnOrigin.Location = new System.Drawing.Point(215, 14);
            this.btnOrigin.Name = "btnOrigin";
            this.btnOrigin.Size = new System.Drawing.Size(111, 22);
            this.btnOrigin.TabIndex = 170;
            this.btnOrigin.Text = "Browse Source...";
            this.btnOrigin.UseVisualStyleBackColor = true;
            this.btnOrigin.Click += new System.EventHandler(this.btnOrigin_Click);
            // 
            // txtFilePathBackupOrigin
            // 
            this.txtFilePathBackupOrigin.Enabled = false;
            this.txtFilePathBackupOrigin.Location = new System.Drawing.Point(8, 15);
            this.txtFilePathBackupOrigin.Name = "txtFilePathBackupOrigin";
            this.txtFilePathBackupOrigin.Size = new System.Drawing.Size(204, 20);
            this.txtFilePathBackupOrigin.TabIndex = 169;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.chkdelservices);
            this.groupBox11.Controls.Add(this.chkDelproduct);
            this.groupBox11.Controls.Add(this.button4);
            this.groupBox11.Location = new System.Drawing.Point(14, 73);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(197, 58);
            this.groupBox11.TabIndex = 175;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Cleaner";
            // 
            // chkdelservices
            // 
            this.chkdelservices.AutoSize = true;
            this.chkdelservices.Location = new System.Drawing.Point(111, 38);
            this.chkdelservices.Name = "chkdelservices";
            this.chkdelservices.Size = new System.Drawing.Size(67, 17);
            this.chkdelservices.TabIndex = 173;
            this.chkdelservices.Text = "Services";
            this.chkdelservices.UseVisualStyleBackColor = true;
            // 
            // chkDelproduct
            // 
            this.chkDelproduct.AutoSize = true;
            this.chkDelproduct.Checked = true;
            this.chkDelproduct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelproduct.Location = new System.Drawing.Point(15, 38);
            this.chkDelproduct.Name = "chkDelproduct";
            this.chkDelproduct.Size = new System.Drawing.Size(63, 17);
            this.chkDelproduct.TabIndex = 172;
            this.chkDelproduct.Text = "Product";
            this.chkDelproduct.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(11, 15);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(182, 22);
            this.button4.TabIndex = 171;
            this.button4.Text = "Clean variant of zero stock";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label155);
            this.groupBox3.Controls.Add(this.btnSendtestemail);
            this.groupBox3.Controls.Add(this.linklabelgmail);
            this.groupBox3.Controls.Add(this.groupBox10);
            this.groupBox3.Controls.Add(this.Advance);
            this.groupBox3.Location = new System.Drawing.Point(220, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(558, 217);
            this.groupBox3.TabIndex = 174;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Email Setting";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(163, 184);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(371, 13);
            this.label155.TabIndex = 184;
            this.label155.Text = "Use gmail Id && password to send email else configure other mail as per choice";
            // 
            // btnSendtestemail
            // 
            this.btnSendtestemail.Location = new System.Drawing.Point(15, 185);
            this.btnSendtestemail.Name = "btnSendtestemail";
            this.btnSendtestemail.Size = new System.Drawing.Size(132, 22);
            this.btnSendtestemail.TabIndex = 183;
            this.btnSendtestemail.Text = "Send Test Email";
            this.btnSendtestemail.UseVisualStyleBackColor = true;
            this.btnSendtestemail.Click += new System.EventHandler(this.button13_Click);
            // 
            // linklabelgmail
            // 
            this.linklabelgmail.AutoSize = true;
            this.linklabelgmail.Location = new System.Drawing.Point(163, 200);
            this.linklabelgmail.Name = "linklabelgmail";
            this.linklabelgmail.Size = new System.Drawing.Size(252, 13);
            this.linklabelgmail.TabIndex = 182;
            this.linklabelgmail.TabStop = true;
            this.linklabelgmail.Text = "Follow Gmail Instruction and allow less secure Apps ";
            this.linklabelgmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabelgmail_LinkClicked);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtMail_Subject);
            this.groupBox10.Controls.Add(this.label87);
            this.groupBox10.Controls.Add(this.txtDisplay_Name);
            this.groupBox10.Controls.Add(this.label78);
            this.groupBox10.Controls.Add(this.txtSmtp_Port);
            this.groupBox10.Controls.Add(this.label79);
            this.groupBox10.Controls.Add(this.txtSmtp_Password);
            this.groupBox10.Controls.Add(this.label80);
            this.groupBox10.Controls.Add(this.txtSmtp_UserID);
            this.groupBox10.Controls.Add(this.label81);
            this.groupBox10.Controls.Add(this.txtSmtp_Client);
            this.groupBox10.Controls.Add(this.label82);
            this.groupBox10.Location = new System.Drawing.Point(15, 14);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(261, 165);
            this.groupBox10.TabIndex = 181;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "General";
            // 
            // txtMail_Subject
            // 
            this.txtMail_Subject.Location = new System.Drawing.Point(111, 139);
            this.txtMail_Subject.Name = "txtMail_Subject";
            this.txtMail_Subject.Size = new System.Drawing.Size(142, 20);
            this.txtMail_Subject.TabIndex = 189;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(12, 142);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(71, 13);
            this.label87.TabIndex = 188;
            this.label87.Text = "Mail Subject :";
            // 
            // txtDisplay_Name
            // 
            this.txtDisplay_Name.Location = new System.Drawing.Point(111, 114);
            this.txtDisplay_Name.Name = "txtDisplay_Name";
            this.txtDisplay_Name.Size = new System.Drawing.Size(142, 20);
            this.txtDisplay_Name.TabIndex = 179;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(12, 117);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(78, 13);
            this.label78.TabIndex = 178;
            this.label78.Text = "Display Name :";
            // 
            // txtSmtp_Port
            // 
            this.txtSmtp_Port.Location = new System.Drawing.Point(111, 90);
            this.txtSmtp_Port.Name = "txtSmtp_Port";
            this.txtSmtp_Port.Size = new System.Drawing.Size(142, 20);
            this.txtSmtp_Port.TabIndex = 177;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(12, 94);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(59, 13);
            this.label79.TabIndex = 176;
            this.label79.Text = "Smtp Port :";
            // 
            // txtSmtp_Password
            // 
            this.txtSmtp_Password.Location = new System.Drawing.Point(111, 65);
            this.txtSmtp_Password.Name = "txtSmtp_Password";
            this.txtSmtp_Password.Size = new System.Drawing.Size(142, 20);
            this.txtSmtp_Password.TabIndex = 175;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(12, 71);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(86, 13);
            this.label80.TabIndex = 174;
            this.label80.Text = "Smtp Password :";
            // 
            // txtSmtp_UserID
            // 
            this.txtSmtp_UserID.Location = new System.Drawing.Point(111, 40);
            this.txtSmtp_UserID.Name = "txtSmtp_UserID";
            this.txtSmtp_UserID.Size = new System.Drawing.Size(142, 20);
            this.txtSmtp_UserID.TabIndex = 173;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(12, 44);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(76, 13);
            this.label81.TabIndex = 172;
            this.label81.Text = "Smtp User ID :";
            // 
            // txtSmtp_Client
            // 
            this.txtSmtp_Client.Location = new System.Drawing.Point(111, 15);
            this.txtSmtp_Client.Name = "txtSmtp_Client";
            this.txtSmtp_Client.Size = new System.Drawing.Size(142, 20);
            this.txtSmtp_Client.TabIndex = 171;
            this.toolTip1.SetToolTip(this.txtSmtp_Client, "Your full e-mail address ex. account@mail.example");
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(12, 18);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(66, 13);
            this.label82.TabIndex = 170;
            this.label82.Text = "Smtp Client :";
            // 
            // Advance
            // 
            this.Advance.Controls.Add(this.RichDKIM_Selector);
            this.Advance.Controls.Add(this.richDKIM_PrivateKey);
            this.Advance.Controls.Add(this.label86);
            this.Advance.Controls.Add(this.label85);
            this.Advance.Controls.Add(this.txtDomain_Name);
            this.Advance.Controls.Add(this.label84);
            this.Advance.Controls.Add(this.txtTime_Interval);
            this.Advance.Controls.Add(this.label83);
            this.Advance.Location = new System.Drawing.Point(282, 14);
            this.Advance.Name = "Advance";
            this.Advance.Size = new System.Drawing.Size(265, 165);
            this.Advance.TabIndex = 180;
            this.Advance.TabStop = false;
            this.Advance.Text = "Advance";
            // 
            // RichDKIM_Selector
            // 
            this.RichDKIM_Selector.Location = new System.Drawing.Point(109, 110);
            this.RichDKIM_Selector.Name = "RichDKIM_Selector";
            this.RichDKIM_Selector.Size = new System.Drawing.Size(152, 45);
            this.RichDKIM_Selector.TabIndex = 188;
            this.RichDKIM_Selector.Text = "";
            // 
            // richDKIM_PrivateKey
            // 
            this.richDKIM_PrivateKey.Location = new System.Drawing.Point(110, 62);
            this.richDKIM_PrivateKey.Name = "richDKIM_PrivateKey";
            this.richDKIM_PrivateKey.Size = new System.Drawing.Size(152, 45);
            this.richDKIM_PrivateKey.TabIndex = 187;
            this.richDKIM_PrivateKey.Text = "";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(7, 129);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(82, 13);
            this.label86.TabIndex = 186;
            this.label86.Text = "DKIM Selector :";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(7, 67);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(94, 13);
            this.label85.TabIndex = 184;
            this.label85.Text = "DKIM PrivateKey :";
            // 
            // txtDomain_Name
            // 
            this.txtDomain_Name.Location = new System.Drawing.Point(110, 38);
            this.txtDomain_Name.Name = "txtDomain_Name";
            this.txtDomain_Name.Size = new System.Drawing.Size(152, 20);
            this.txtDomain_Name.TabIndex = 183;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(7, 42);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(80, 13);
            this.label84.TabIndex = 182;
            this.label84.Text = "Domain Name :";
            // 
            // txtTime_Interval
            // 
            this.txtTime_Interval.Location = new System.Drawing.Point(110, 15);
            this.txtTime_Interval.Name = "txtTime_Interval";
            this.txtTime_Interval.Size = new System.Drawing.Size(152, 20);
            this.txtTime_Interval.TabIndex = 181;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(7, 18);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(74, 13);
            this.label83.TabIndex = 180;
            this.label83.Text = "Time Interval :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label75);
            this.groupBox2.Controls.Add(this.label74);
            this.groupBox2.Controls.Add(this.txtCIN);
            this.groupBox2.Controls.Add(this.txtCompany_Address);
            this.groupBox2.Controls.Add(this.label90);
            this.groupBox2.Controls.Add(this.btnDeleteCompanyLogo);
            this.groupBox2.Controls.Add(this.label110);
            this.groupBox2.Controls.Add(this.txtLogoHeight);
            this.groupBox2.Controls.Add(this.label111);
            this.groupBox2.Controls.Add(this.label108);
            this.groupBox2.Controls.Add(this.txtlogowidth);
            this.groupBox2.Controls.Add(this.label109);
            this.groupBox2.Controls.Add(this.PicCompanylogo);
            this.groupBox2.Controls.Add(this.txtCompany_logo);
            this.groupBox2.Controls.Add(this.button7);
            this.groupBox2.Controls.Add(this.label73);
            this.groupBox2.Location = new System.Drawing.Point(13, 235);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(395, 197);
            this.groupBox2.TabIndex = 151;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Company Details(Invoice Header)";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(296, 177);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(58, 13);
            this.label75.TabIndex = 187;
            this.label75.Text = "(For footer)";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(10, 175);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(67, 13);
            this.label74.TabIndex = 186;
            this.label74.Text = "CIN/Reg No";
            // 
            // txtCIN
            // 
            this.txtCIN.Location = new System.Drawing.Point(88, 172);
            this.txtCIN.Name = "txtCIN";
            this.txtCIN.Size = new System.Drawing.Size(202, 20);
            this.txtCIN.TabIndex = 185;
            // 
            // txtCompany_Address
            // 
            this.txtCompany_Address.Location = new System.Drawing.Point(88, 23);
            this.txtCompany_Address.Name = "txtCompany_Address";
            this.txtCompany_Address.Size = new System.Drawing.Size(298, 60);
            this.txtCompany_Address.TabIndex = 184;
            this.txtCompany_Address.Text = "";
            this.txtCompany_Address.MouseHover += new System.EventHandler(this.txtCompany_Address_MouseHover);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(105, 180);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(0, 13);
            this.label90.TabIndex = 183;
            // 
            // btnDeleteCompanyLogo
            // 
            this.btnDeleteCompanyLogo.Location = new System.Drawing.Point(296, 118);
            this.btnDeleteCompanyLogo.Name = "btnDeleteCompanyLogo";
            this.btnDeleteCompanyLogo.Size = new System.Drawing.Size(90, 22);
            this.btnDeleteCompanyLogo.TabIndex = 180;
            this.btnDeleteCompanyLogo.Text = "Remove Logo";
            this.btnDeleteCompanyLogo.UseVisualStyleBackColor = true;
            this.btnDeleteCompanyLogo.Click += new System.EventHandler(this.btnDeleteCompanyLogo_Click);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(187, 148);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(23, 13);
            this.label110.TabIndex = 177;
            this.label110.Text = "mm";
            // 
            // txtLogoHeight
            // 
            this.txtLogoHeight.Location = new System.Drawing.Point(133, 144);
            this.txtLogoHeight.Name = "txtLogoHeight";
            this.txtLogoHeight.Size = new System.Drawing.Size(54, 20);
            this.txtLogoHeight.TabIndex = 179;
            this.txtLogoHeight.Text = "40";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(187, 122);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(23, 13);
            this.label111.TabIndex = 176;
            this.label111.Text = "mm";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(88, 147);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(38, 13);
            this.label108.TabIndex = 178;
            this.label108.Text = "Height";
            // 
            // txtlogowidth
            // 
            this.txtlogowidth.Location = new System.Drawing.Point(133, 119);
            this.txtlogowidth.Name = "txtlogowidth";
            this.txtlogowidth.Size = new System.Drawing.Size(54, 20);
            this.txtlogowidth.TabIndex = 177;
            this.txtlogowidth.Text = "40";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(88, 122);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(35, 13);
            this.label109.TabIndex = 176;
            this.label109.Text = "Width";
            // 
            // PicCompanylogo
            // 
            this.PicCompanylogo.Location = new System.Drawing.Point(215, 121);
            this.PicCompanylogo.Name = "PicCompanylogo";
            this.PicCompanylogo.Size = new System.Drawing.Size(75, 45);
            this.PicCompanylogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicCompanylogo.TabIndex = 175;
            this.PicCompanylogo.TabStop = false;
            // 
            // txtCompany_logo
            // 
            this.txtCompany_logo.Location = new System.Drawing.Point(88, 89);
            this.txtCompany_logo.Name = "txtCompany_logo";
            this.txtCompany_logo.Size = new System.Drawing.Size(202, 20);
            this.txtCompany_logo.TabIndex = 171;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(296, 89);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(90, 22);
            this.button7.TabIndex = 170;
            this.button7.Text = "Browse Logo";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(8, 46);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(66, 13);
            this.label73.TabIndex = 162;
            this.label73.Text = "Header Text";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lblcurrencyMessage);
            this.groupBox8.Controls.Add(this.cmbCurrency);
            this.groupBox8.Controls.Add(this.lblCurrency);
            this.groupBox8.Location = new System.Drawing.Point(14, 14);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(197, 57);
            this.groupBox8.TabIndex = 150;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Currency";
            // 
            // lblcurrencyMessage
            // 
            this.lblcurrencyMessage.AutoSize = true;
            this.lblcurrencyMessage.Location = new System.Drawing.Point(25, 41);
            this.lblcurrencyMessage.Name = "lblcurrencyMessage";
            this.lblcurrencyMessage.Size = new System.Drawing.Size(49, 13);
            this.lblcurrencyMessage.TabIndex = 150;
            this.lblcurrencyMessage.Text = "Currency";
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new System.Drawing.Point(76, 19);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(118, 21);
            this.cmbCurrency.TabIndex = 148;
            this.cmbCurrency.SelectedIndexChanged += new System.EventHandler(this.cmbCurrency_SelectedIndexChanged);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(9, 24);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(49, 13);
            this.lblCurrency.TabIndex = 149;
            this.lblCurrency.Text = "Currency";
            // 
            // timer1
            // 
            this.timer1.Interval = 600000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 50000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // FrmCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(1084, 662);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label2);
            this.Name = "FrmCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customers";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCustomer_FormClosed);
            this.Click += new System.EventHandler(this.FrmCustomer_Click);
            this.tabControl1.ResumeLayout(false);
            this.tabCustomer.ResumeLayout(false);
            this.tabCustomer.PerformLayout();
            this.grpSheduledDebit.ResumeLayout(false);
            this.grpSheduledDebit.PerformLayout();
            this.grpdocument.ResumeLayout(false);
            this.grpdocument.PerformLayout();
            this.grpcustomerdept.ResumeLayout(false);
            this.grpcustomerdept.PerformLayout();
            this.grpBankdetail.ResumeLayout(false);
            this.grpBankdetail.PerformLayout();
            this.grpCustomerType.ResumeLayout(false);
            this.grpCustomerType.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.grpCustomer.ResumeLayout(false);
            this.grpCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomer)).EndInit();
            this.tabTransaction.ResumeLayout(false);
            this.tabdebitcredit.ResumeLayout(false);
            this.tabPageSalesPurchase.ResumeLayout(false);
            this.tabPageSalesPurchase.PerformLayout();
            this.panelTransaction.ResumeLayout(false);
            this.panelTransaction.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabSalesPurchaseReturn.ResumeLayout(false);
            this.tabSalesPurchaseReturn.PerformLayout();
            this.grpUpdateQuantity.ResumeLayout(false);
            this.grpUpdateQuantity.PerformLayout();
            this.grpCustomerTranscation.ResumeLayout(false);
            this.grpCustomerTranscation.PerformLayout();
            this.grpSearchTransaction.ResumeLayout(false);
            this.grpSearchTransaction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_trans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewCustomerTransaction)).EndInit();
            this.tabPageAdmin.ResumeLayout(false);
            this.tabAdmin.ResumeLayout(false);
            this.TabPageServices.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpServiceInfo.ResumeLayout(false);
            this.grpServiceInfo.PerformLayout();
            this.grpVarientServices.ResumeLayout(false);
            this.grpVarientServices.PerformLayout();
            this.grpVarientProduct.ResumeLayout(false);
            this.grpVarientProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picproduct)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.grpTax.ResumeLayout(false);
            this.grpTax.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TabPageBalanceSheet.ResumeLayout(false);
            this.TabPageBalanceSheet.PerformLayout();
            this.btnUpdateBS.ResumeLayout(false);
            this.btnUpdateBS.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewBalanceSheet)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.grpWeighingMachine.ResumeLayout(false);
            this.grpWeighingMachine.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.grpUtility.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.grpCreateStore.ResumeLayout(false);
            this.grpCreateStore.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.Advance.ResumeLayout(false);
            this.Advance.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCompanylogo)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
