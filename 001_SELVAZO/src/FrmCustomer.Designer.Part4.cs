namespace SELVAZO
{
    partial class FrmCustomer
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // chkDiscountbySeller
            // 
            this.chkDiscountbySeller.Location = new System.Drawing.Point(109, 184);
            this.chkDiscountbySeller.Name = "chkDiscountbySeller";
            this.chkDiscountbySeller.Size = new System.Drawing.Size(51, 17);
            this.chkDiscountbySeller.TabIndex = 8;
            this.chkDiscountbySeller.TabStop = true;
            this.chkDiscountbySeller.Text = "Seller";
            this.chkDiscountbySeller.UseVisualStyleBackColor = true;
            this.chkDiscountbySeller.CheckedChanged += new System.EventHandler(this.chkDiscountbySeller_CheckedChanged);
            // 
            // picproduct
            // 
            this.picproduct.Location = new System.Drawing.Point(537, 63);
            this.picproduct.Name = "picproduct";
            this.picproduct.Size = new System.Drawing.Size(89, 80);
            this.picproduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picproduct.TabIndex = 176;
            this.picproduct.TabStop = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(277, 68);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(46, 13);
            this.label39.TabIndex = 144;
            this.label39.Text = "Attribute";
            // 
            // TxtServiceVarientAttribute
            // 
            this.TxtServiceVarientAttribute.Location = new System.Drawing.Point(369, 64);
            this.TxtServiceVarientAttribute.Name = "TxtServiceVarientAttribute";
            this.TxtServiceVarientAttribute.Size = new System.Drawing.Size(149, 20);
            this.TxtServiceVarientAttribute.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 142;
            this.label13.Text = "Lot#";
            // 
            // TxtServiceVarientLot
            // 
            this.TxtServiceVarientLot.Location = new System.Drawing.Point(109, 134);
            this.TxtServiceVarientLot.Name = "TxtServiceVarientLot";
            this.TxtServiceVarientLot.Size = new System.Drawing.Size(155, 20);
            this.TxtServiceVarientLot.TabIndex = 6;
            // 
            // textServiceVarientMRP
            // 
            this.textServiceVarientMRP.Location = new System.Drawing.Point(109, 43);
            this.textServiceVarientMRP.Name = "textServiceVarientMRP";
            this.textServiceVarientMRP.Size = new System.Drawing.Size(155, 20);
            this.textServiceVarientMRP.TabIndex = 1;
            // 
            // txtMPP
            // 
            this.txtMPP.Location = new System.Drawing.Point(109, 20);
            this.txtMPP.Name = "txtMPP";
            this.txtMPP.Size = new System.Drawing.Size(155, 20);
            this.txtMPP.TabIndex = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(277, 138);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(61, 13);
            this.label34.TabIndex = 125;
            this.label34.Text = "Expiry Date";
            // 
            // grpService_dateTimeExpiryDate
            // 
            this.grpService_dateTimeExpiryDate.CustomFormat = "dd/MM/yyyy";
            this.grpService_dateTimeExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.grpService_dateTimeExpiryDate.Location = new System.Drawing.Point(369, 134);
            this.grpService_dateTimeExpiryDate.Name = "grpService_dateTimeExpiryDate";
            this.grpService_dateTimeExpiryDate.Size = new System.Drawing.Size(149, 20);
            this.grpService_dateTimeExpiryDate.TabIndex = 19;
            // 
            // grpService_txtStock
            // 
            this.grpService_txtStock.Location = new System.Drawing.Point(109, 88);
            this.grpService_txtStock.Name = "grpService_txtStock";
            this.grpService_txtStock.Size = new System.Drawing.Size(110, 20);
            this.grpService_txtStock.TabIndex = 3;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 115);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 13);
            this.label37.TabIndex = 126;
            this.label37.Text = "ISBN/SKU/GTIN";
            // 
            // lblServiceCost
            // 
            this.lblServiceCost.AutoSize = true;
            this.lblServiceCost.Location = new System.Drawing.Point(7, 47);
            this.lblServiceCost.Name = "lblServiceCost";
            this.lblServiceCost.Size = new System.Drawing.Size(31, 13);
            this.lblServiceCost.TabIndex = 9;
            this.lblServiceCost.Text = "MRP";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 13);
            this.label22.TabIndex = 122;
            this.label22.Text = "Quantity";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 160);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(87, 13);
            this.label40.TabIndex = 128;
            this.label40.Text = "Sale Discount(%)";
            // 
            // txtProductVarientDiscount
            // 
            this.txtProductVarientDiscount.Location = new System.Drawing.Point(109, 156);
            this.txtProductVarientDiscount.Name = "txtProductVarientDiscount";
            this.txtProductVarientDiscount.Size = new System.Drawing.Size(155, 20);
            this.txtProductVarientDiscount.TabIndex = 7;
            // 
            // txtProductVarientBarCode
            // 
            this.txtProductVarientBarCode.Location = new System.Drawing.Point(109, 111);
            this.txtProductVarientBarCode.Name = "txtProductVarientBarCode";
            this.txtProductVarientBarCode.Size = new System.Drawing.Size(155, 20);
            this.txtProductVarientBarCode.TabIndex = 5;
            this.txtProductVarientBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductVarientBarCode_KeyDown);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(7, 24);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(30, 13);
            this.label52.TabIndex = 141;
            this.label52.Text = "MPP";
            // 
            // lblHSNNo
            // 
            this.lblHSNNo.AutoSize = true;
            this.lblHSNNo.Location = new System.Drawing.Point(347, 15);
            this.lblHSNNo.Name = "lblHSNNo";
            this.lblHSNNo.Size = new System.Drawing.Size(83, 13);
            this.lblHSNNo.TabIndex = 132;
            this.lblHSNNo.Text = "HSN/SAC(Sale)";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.cmbListManufacturer);
            this.groupBox6.Controls.Add(this.btnDeleteManufacturer);
            this.groupBox6.Controls.Add(this.btnUpdateManufacturer);
            this.groupBox6.Controls.Add(this.btnAddManufacturer);
            this.groupBox6.Controls.Add(this.label54);
            this.groupBox6.Controls.Add(this.txtManufacturerName);
            this.groupBox6.Location = new System.Drawing.Point(733, 467);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(312, 120);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Add Manufacturer";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(11, 31);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 13);
            this.label33.TabIndex = 0;
            this.label33.Text = "Manufacturer";
            // 
            // cmbListManufacturer
            // 
            this.cmbListManufacturer.FormattingEnabled = true;
            this.cmbListManufacturer.Location = new System.Drawing.Point(92, 28);
            this.cmbListManufacturer.Name = "cmbListManufacturer";
            this.cmbListManufacturer.Size = new System.Drawing.Size(191, 21);
            this.cmbListManufacturer.TabIndex = 1;
            this.cmbListManufacturer.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            this.cmbListManufacturer.SelectedIndexChanged += new System.EventHandler(this.cmbListManufacturer_SelectedIndexChanged);
            // 
            // btnDeleteManufacturer
            // 
            this.btnDeleteManufacturer.Location = new System.Drawing.Point(255, 81);
            this.btnDeleteManufacturer.Name = "btnDeleteManufacturer";
            this.btnDeleteManufacturer.Size = new System.Drawing.Size(29, 21);
            this.btnDeleteManufacturer.TabIndex = 6;
            this.btnDeleteManufacturer.Text = "-";
            this.btnDeleteManufacturer.UseVisualStyleBackColor = true;
            this.btnDeleteManufacturer.Click += new System.EventHandler(this.btnDeleteManufacturer_Click);
            // 
            // btnUpdateManufacturer
            // 
            this.btnUpdateManufacturer.Location = new System.Drawing.Point(223, 81);
            this.btnUpdateManufacturer.Name = "btnUpdateManufacturer";
            this.btnUpdateManufacturer.Size = new System.Drawing.Size(29, 21);
            this.btnUpdateManufacturer.TabIndex = 5;
            this.btnUpdateManufacturer.Text = "+/-";
            this.btnUpdateManufacturer.UseVisualStyleBackColor = true;
            this.btnUpdateManufacturer.Click += new System.EventHandler(this.btnUpdateManufacturer_Click);
            // 
            // btnAddManufacturer
            // 
            this.btnAddManufacturer.Location = new System.Drawing.Point(192, 81);
            this.btnAddManufacturer.Name = "btnAddManufacturer";
            this.btnAddManufacturer.Size = new System.Drawing.Size(29, 21);
            this.btnAddManufacturer.TabIndex = 4;
            this.btnAddManufacturer.Text = "+";
            this.btnAddManufacturer.UseVisualStyleBackColor = true;
            this.btnAddManufacturer.Click += new System.EventHandler(this.btnAddManufacturer_Click);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(11, 58);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 13);
            this.label54.TabIndex = 2;
            this.label54.Text = "Name";
            // 
            // txtManufacturerName
            // 
            this.txtManufacturerName.Location = new System.Drawing.Point(92, 55);
            this.txtManufacturerName.Name = "txtManufacturerName";
            this.txtManufacturerName.Size = new System.Drawing.Size(191, 20);
            this.txtManufacturerName.TabIndex = 3;
            // 
            // grpTax
            // 
            this.grpTax.Controls.Add(this.label124);
            this.grpTax.Controls.Add(this.txtTaxType);
            this.grpTax.Controls.Add(this.chkTaxDefault);
            this.grpTax.Controls.Add(this.label99);
            this.grpTax.Controls.Add(this.label100);
            this.grpTax.Controls.Add(this.txtCess2Percent);
            this.grpTax.Controls.Add(this.label101);
            this.grpTax.Controls.Add(this.txtCess2);
            this.grpTax.Controls.Add(this.label98);
            this.grpTax.Controls.Add(this.label97);
            this.grpTax.Controls.Add(this.txtCess1Percent);
            this.grpTax.Controls.Add(this.label96);
            this.grpTax.Controls.Add(this.txtCess1);
            this.grpTax.Controls.Add(this.txttaxes);
            this.grpTax.Controls.Add(this.cmbListOfTaxes);
            this.grpTax.Controls.Add(this.btnTaxdelete);
            this.grpTax.Controls.Add(this.btnTaxAdd);
            this.grpTax.Controls.Add(this.richDescriptionTax);
            this.grpTax.Controls.Add(this.rbOnPurchase);
            this.grpTax.Controls.Add(this.rbOnSale);
            this.grpTax.Controls.Add(this.label12);
            this.grpTax.Controls.Add(this.btnTaxUpdate);
            this.grpTax.Controls.Add(this.txtTaxDescription);
            this.grpTax.Controls.Add(this.label32);
            this.grpTax.Controls.Add(this.txt1percent);
            this.grpTax.Controls.Add(this.label29);
            this.grpTax.Controls.Add(this.txtTax1Name);
            this.grpTax.Location = new System.Drawing.Point(733, 162);
            this.grpTax.Name = "grpTax";
            this.grpTax.Size = new System.Drawing.Size(312, 289);
            this.grpTax.TabIndex = 3;
            this.grpTax.TabStop = false;
            this.grpTax.Text = "Add Tax";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(11, 65);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(62, 13);
            this.label124.TabIndex = 184;
            this.label124.Text = "Type Name";
            // 
            // txtTaxType
            // 
            this.txtTaxType.Location = new System.Drawing.Point(89, 62);
            this.txtTaxType.Name = "txtTaxType";
            this.txtTaxType.Size = new System.Drawing.Size(191, 20);
            this.txtTaxType.TabIndex = 2;
            // 
            // chkTaxDefault
            // 
            this.chkTaxDefault.AutoSize = true;
            this.chkTaxDefault.Location = new System.Drawing.Point(88, 233);
            this.chkTaxDefault.Name = "chkTaxDefault";
            this.chkTaxDefault.Size = new System.Drawing.Size(143, 17);
            this.chkTaxDefault.TabIndex = 9;
            this.chkTaxDefault.Text = "Defualt for all transaction";
            this.chkTaxDefault.UseVisualStyleBackColor = true;
            this.chkTaxDefault.Visible = false;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(282, 154);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(15, 13);
            this.label99.TabIndex = 11;
            this.label99.Text = "%";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(222, 154);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(18, 13);
            this.label100.TabIndex = 9;
            this.label100.Text = "@";
            // 
            // txtCess2Percent
            // 
            this.txtCess2Percent.Location = new System.Drawing.Point(241, 150);
            this.txtCess2Percent.Name = "txtCess2Percent";
            this.txtCess2Percent.Size = new System.Drawing.Size(38, 20);
            this.txtCess2Percent.TabIndex = 155;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(42, 154);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(36, 13);
            this.label101.TabIndex = 154;
            this.label101.Text = "Cess2";
            // 
            // txtCess2
            // 
            this.txtCess2.Location = new System.Drawing.Point(88, 150);
            this.txtCess2.Name = "txtCess2";
            this.txtCess2.Size = new System.Drawing.Size(128, 20);
            this.txtCess2.TabIndex = 7;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(281, 131);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(15, 13);
            this.label98.TabIndex = 10;
            this.label98.Text = "%";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(221, 131);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(18, 13);
            this.label97.TabIndex = 8;
            this.label97.Text = "@";
            // 
            // txtCess1Percent
            // 
            this.txtCess1Percent.Location = new System.Drawing.Point(241, 127);
            this.txtCess1Percent.Name = "txtCess1Percent";
            this.txtCess1Percent.Size = new System.Drawing.Size(38, 20);
            this.txtCess1Percent.TabIndex = 150;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(41, 131);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(36, 13);
            this.label96.TabIndex = 149;
            this.label96.Text = "Cess1";
            // 
            // txtCess1
            // 
            this.txtCess1.Location = new System.Drawing.Point(88, 127);
            this.txtCess1.Name = "txtCess1";
            this.txtCess1.Size = new System.Drawing.Size(128, 20);
            this.txtCess1.TabIndex = 6;
            // 
            // txttaxes
            // 
            this.txttaxes.AutoSize = true;
            this.txttaxes.Location = new System.Drawing.Point(11, 21);
            this.txttaxes.Name = "txttaxes";
            this.txttaxes.Size = new System.Drawing.Size(36, 13);
            this.txttaxes.TabIndex = 147;
            this.txttaxes.Text = "Taxes";
            // 
            // cmbListOfTaxes
            // 
            this.cmbListOfTaxes.FormattingEnabled = true;
            this.cmbListOfTaxes.Location = new System.Drawing.Point(88, 16);
            this.cmbListOfTaxes.Name = "cmbListOfTaxes";
            this.cmbListOfTaxes.Size = new System.Drawing.Size(191, 21);
            this.cmbListOfTaxes.TabIndex = 0;
            this.cmbListOfTaxes.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            this.cmbListOfTaxes.SelectedIndexChanged += new System.EventHandler(this.cmbListOfTaxes_SelectedIndexChanged);
            // 
            // btnTaxdelete
            // 
            this.btnTaxdelete.Location = new System.Drawing.Point(255, 254);
            this.btnTaxdelete.Name = "btnTaxdelete";
            this.btnTaxdelete.Size = new System.Drawing.Size(29, 21);
            this.btnTaxdelete.TabIndex = 15;
            this.btnTaxdelete.Text = "-";
            this.btnTaxdelete.UseVisualStyleBackColor = true;
            this.btnTaxdelete.Click += new System.EventHandler(this.btnTaxdelete_Click);
            // 
            // btnTaxAdd
            // 
            this.btnTaxAdd.Location = new System.Drawing.Point(195, 254);
            this.btnTaxAdd.Name = "btnTaxAdd";
            this.btnTaxAdd.Size = new System.Drawing.Size(29, 21);
            this.btnTaxAdd.TabIndex = 14;
            this.btnTaxAdd.Text = "+";
            this.btnTaxAdd.UseVisualStyleBackColor = true;
            this.btnTaxAdd.Click += new System.EventHandler(this.btnTaxAdd_Click);
            // 
            // richDescriptionTax
            // 
            this.richDescriptionTax.Location = new System.Drawing.Point(88, 176);
            this.richDescriptionTax.Name = "richDescriptionTax";
            this.richDescriptionTax.Size = new System.Drawing.Size(191, 51);
            this.richDescriptionTax.TabIndex = 12;
            this.richDescriptionTax.Text = "";
            // 
            // rbOnPurchase
            // 
            this.rbOnPurchase.AutoSize = true;
            this.rbOnPurchase.Location = new System.Drawing.Point(162, 109);
            this.rbOnPurchase.Name = "rbOnPurchase";
            this.rbOnPurchase.Size = new System.Drawing.Size(70, 17);
            this.rbOnPurchase.TabIndex = 5;
            this.rbOnPurchase.Text = "Purchase";
            this.rbOnPurchase.UseVisualStyleBackColor = true;
            // 
            // rbOnSale
            // 
            this.rbOnSale.AutoSize = true;
            this.rbOnSale.Checked = true;
            this.rbOnSale.Location = new System.Drawing.Point(88, 109);
            this.rbOnSale.Name = "rbOnSale";
            this.rbOnSale.Size = new System.Drawing.Size(42, 17);
            this.rbOnSale.TabIndex = 4;
            this.rbOnSale.TabStop = true;
            this.rbOnSale.Text = "Sell";
            this.rbOnSale.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Tax On";
            // 
            // btnTaxUpdate
            // 
            this.btnTaxUpdate.Location = new System.Drawing.Point(225, 254);
            this.btnTaxUpdate.Name = "btnTaxUpdate";
            this.btnTaxUpdate.Size = new System.Drawing.Size(29, 21);
            this.btnTaxUpdate.TabIndex = 15;
            this.btnTaxUpdate.Text = "+/-";
            this.btnTaxUpdate.UseVisualStyleBackColor = true;
            this.btnTaxUpdate.Click += new System.EventHandler(this.btnTaxUpdate_Click);
            // 
            // txtTaxDescription
            // 
            this.txtTaxDescription.AutoSize = true;
            this.txtTaxDescription.Location = new System.Drawing.Point(11, 180);
            this.txtTaxDescription.Name = "txtTaxDescription";
            this.txtTaxDescription.Size = new System.Drawing.Size(60, 13);
            this.txtTaxDescription.TabIndex = 12;
            this.txtTaxDescription.Text = "Description";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 85);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(36, 13);
            this.label32.TabIndex = 10;
            this.label32.Text = "Tax %";
            // 
            // txt1percent
            // 
            this.txt1percent.Location = new System.Drawing.Point(88, 84);
            this.txt1percent.Name = "txt1percent";
            this.txt1percent.Size = new System.Drawing.Size(191, 20);
            this.txt1percent.TabIndex = 3;
            this.txt1percent.TextChanged += new System.EventHandler(this.txt3percent_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(11, 42);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 4;
            this.label29.Text = "Name";
            // 
            // txtTax1Name
            // 
            this.txtTax1Name.Location = new System.Drawing.Point(88, 39);
            this.txtTax1Name.Name = "txtTax1Name";
            this.txtTax1Name.Size = new System.Drawing.Size(191, 20);
            this.txtTax1Name.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.cmblistdept);
            this.groupBox1.Controls.Add(this.btnDeptDelete);
            this.groupBox1.Controls.Add(this.btnDeptUpdate);
            this.groupBox1.Controls.Add(this.txtDeptContact);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.txtDeptHead);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.BtnDeptAdd);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtDeptName);
            this.groupBox1.Location = new System.Drawing.Point(733, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 143);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add Department";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 23);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(62, 13);
            this.label31.TabIndex = 149;
            this.label31.Text = "Department";
            // 
            // cmblistdept
            // 
            this.cmblistdept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmblistdept.FormattingEnabled = true;
            this.cmblistdept.Location = new System.Drawing.Point(89, 19);
            this.cmblistdept.Name = "cmblistdept";
            this.cmblistdept.Size = new System.Drawing.Size(191, 21);
            this.cmblistdept.TabIndex = 0;
            this.cmblistdept.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            this.cmblistdept.SelectedIndexChanged += new System.EventHandler(this.cmblistdept_SelectedIndexChanged);
            // 
            // btnDeptDelete
            // 
            this.btnDeptDelete.Location = new System.Drawing.Point(253, 113);
            this.btnDeptDelete.Name = "btnDeptDelete";
            this.btnDeptDelete.Size = new System.Drawing.Size(29, 21);
            this.btnDeptDelete.TabIndex = 6;
            this.btnDeptDelete.Text = "-";
            this.btnDeptDelete.UseVisualStyleBackColor = true;
            this.btnDeptDelete.Click += new System.EventHandler(this.btnDeptDelete_Click);
            // 
            // btnDeptUpdate
            // 
            this.btnDeptUpdate.Location = new System.Drawing.Point(223, 113);
            this.btnDeptUpdate.Name = "btnDeptUpdate";
            this.btnDeptUpdate.Size = new System.Drawing.Size(29, 21);
            this.btnDeptUpdate.TabIndex = 5;
            this.btnDeptUpdate.Text = "+/-";
            this.btnDeptUpdate.UseVisualStyleBackColor = true;
            this.btnDeptUpdate.Click += new System.EventHandler(this.btnDeptUpdate_Click);
            // 
            // txtDeptContact
            // 
            this.txtDeptContact.Location = new System.Drawing.Point(89, 90);
            this.txtDeptContact.Name = "txtDeptContact";
            this.txtDeptContact.Size = new System.Drawing.Size(191, 20);
            this.txtDeptContact.TabIndex = 3;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 93);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 13);
            this.label28.TabIndex = 7;
            this.label28.Text = "Contact";
            // 
            // txtDeptHead
            // 
            this.txtDeptHead.Location = new System.Drawing.Point(89, 67);
            this.txtDeptHead.Name = "txtDeptHead";
            this.txtDeptHead.Size = new System.Drawing.Size(191, 20);
            this.txtDeptHead.TabIndex = 2;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 70);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(33, 13);
            this.label27.TabIndex = 5;
            this.label27.Text = "Head";
            // 
            // BtnDeptAdd
            // 
            this.BtnDeptAdd.Location = new System.Drawing.Point(193, 113);
            this.BtnDeptAdd.Name = "BtnDeptAdd";
            this.BtnDeptAdd.Size = new System.Drawing.Size(29, 21);
            this.BtnDeptAdd.TabIndex = 4;
            this.BtnDeptAdd.Text = "+";
            this.BtnDeptAdd.UseVisualStyleBackColor = true;
            this.BtnDeptAdd.Click += new System.EventHandler(this.BtnDeptAdd_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = "Name";
            // 
            // txtDeptName
            // 
            this.txtDeptName.Location = new System.Drawing.Point(89, 44);
            this.txtDeptName.Name = "txtDeptName";
            this.txtDeptName.Size = new System.Drawing.Size(191, 20);
            this.txtDeptName.TabIndex = 1;
            // 
            // TabPageBalanceSheet
            // 
            this.TabPageBalanceSheet.BackColor = System.Drawing.Color.SeaGreen;
            this.TabPageBalanceSheet.Controls.Add(this.incomfromsalecommison);
            this.TabPageBalanceSheet.Controls.Add(this.lblexpenses);
            this.TabPageBalanceSheet.Controls.Add(this.lbl_tax);
            this.TabPageBalanceSheet.Controls.Add(this.btnUpdateBS);
            this.TabPageBalanceSheet.Controls.Add(this.lbldebitoutsanding);
            this.TabPageBalanceSheet.Controls.Add(this.lblcreditoutstanding);
            this.TabPageBalanceSheet.Controls.Add(this.lblDebit);
            this.TabPageBalanceSheet.Controls.Add(this.lblCredit);
            this.TabPageBalanceSheet.Controls.Add(this.BtnExportToExcel);
            this.TabPageBalanceSheet.Controls.Add(this.groupBox7);
            this.TabPageBalanceSheet.Location = new System.Drawing.Point(4, 22);
            this.TabPageBalanceSheet.Name = "TabPageBalanceSheet";
            this.TabPageBalanceSheet.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageBalanceSheet.Size = new System.Drawing.Size(1068, 610);
            this.TabPageBalanceSheet.TabIndex = 1;
            this.TabPageBalanceSheet.Text = "Balance Sheet";
            // 
            // incomfromsalecommison
            // 
            this.incomfromsalecommison.AutoSize = true;
            this.incomfromsalecommison.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incomfromsalecommison.ForeColor = System.Drawing.Color.White;
            this.incomfromsalecommison.Location = new System.Drawing.Point(560, 372);
            this.incomfromsalecommison.Name = "incomfromsalecommison";
            this.incomfromsalecommison.Size = new System.Drawing.Size(196, 15);
            this.incomfromsalecommison.TabIndex = 185;
            this.incomfromsalecommison.Text = "Income(from Sale commsion)";
            this.incomfromsalecommison.Visible = false;
            // 
            // lblexpenses
            // 
            this.lblexpenses.AutoSize = true;
            this.lblexpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblexpenses.ForeColor = System.Drawing.Color.White;
            this.lblexpenses.Location = new System.Drawing.Point(405, 401);
            this.lblexpenses.Name = "lblexpenses";
            this.lblexpenses.Size = new System.Drawing.Size(69, 15);
            this.lblexpenses.TabIndex = 184;
            this.lblexpenses.Text = "Expenses";
            this.lblexpenses.Visible = false;
            // 
            // lbl_tax
            // 
            this.lbl_tax.AutoSize = true;
            this.lbl_tax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_tax.ForeColor = System.Drawing.Color.White;
            this.lbl_tax.Location = new System.Drawing.Point(405, 372);
            this.lbl_tax.Name = "lbl_tax";
            this.lbl_tax.Size = new System.Drawing.Size(30, 15);
            this.lbl_tax.TabIndex = 183;
            this.lbl_tax.Text = "Tax";
            this.lbl_tax.Visible = false;
            // 
            // btnUpdateBS
            // 
            this.btnUpdateBS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateBS.Controls.Add(this.lblProfit);
            this.btnUpdateBS.Controls.Add(this.btnMore);
            this.btnUpdateBS.Controls.Add(this.groupBox9);
            this.btnUpdateBS.Controls.Add(this.groupBox4);
            this.btnUpdateBS.Controls.Add(this.labllastedit);
            this.btnUpdateBS.Controls.Add(this.btnRevertLastModification);
            this.btnUpdateBS.Controls.Add(this.btnModifyBalanceSheet);
            this.btnUpdateBS.Controls.Add(this.btnFixedAssetRevaluation);
            this.btnUpdateBS.Controls.Add(this.btnUpdateBt);
            this.btnUpdateBS.Location = new System.Drawing.Point(11, 439);
            this.btnUpdateBS.Name = "btnUpdateBS";
            this.btnUpdateBS.Size = new System.Drawing.Size(1056, 158);
            this.btnUpdateBS.TabIndex = 2;
            this.btnUpdateBS.TabStop = false;
            this.btnUpdateBS.Text = "Balance Sheet Info";
            // 
            // lblProfit
            // 
            this.lblProfit.AutoSize = true;
            this.lblProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfit.ForeColor = System.Drawing.Color.DarkRed;
            this.lblProfit.Location = new System.Drawing.Point(566, 137);
            this.lblProfit.Name = "lblProfit";
            this.lblProfit.Size = new System.Drawing.Size(37, 13);
            this.lblProfit.TabIndex = 227;
            this.lblProfit.Text = "Profit";
            // 
            // btnMore
            // 
            this.btnMore.Location = new System.Drawing.Point(900, 115);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(142, 23);
            this.btnMore.TabIndex = 226;
            this.btnMore.Text = "Export Balance Sheet";
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtTaxLiablitiesRS);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this.txtSalecommisionIncome);
            this.groupBox9.Controls.Add(this.txtTaxLiablitiesSale);
            this.groupBox9.Controls.Add(this.txtBTLateFee);
            this.groupBox9.Controls.Add(this.label128);
            this.groupBox9.Controls.Add(this.label149);
            this.groupBox9.Controls.Add(this.txtBTSettlement);
            this.groupBox9.Controls.Add(this.label143);
            this.groupBox9.Controls.Add(this.label106);
            this.groupBox9.Controls.Add(this.txtTaxLiablitiesPurch);
            this.groupBox9.Controls.Add(this.label144);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.txtExpensesBT);
            this.groupBox9.Controls.Add(this.lblSaleexpenses);
            this.groupBox9.Controls.Add(this.txtSaleexpenses);
            this.groupBox9.Location = new System.Drawing.Point(407, 24);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(483, 111);
            this.groupBox9.TabIndex = 6;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "General Info";
            // 
            // txtTaxLiablitiesRS
            // 
            this.txtTaxLiablitiesRS.Enabled = false;
            this.txtTaxLiablitiesRS.Location = new System.Drawing.Point(385, 84);
            this.txtTaxLiablitiesRS.Name = "txtTaxLiablitiesRS";
            this.txtTaxLiablitiesRS.Size = new System.Drawing.Size(85, 20);
            this.txtTaxLiablitiesRS.TabIndex = 220;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(208, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 13);
            this.label14.TabIndex = 203;
            this.label14.Text = "Tax Liabalities(Sale) :";
            // 
            // txtSalecommisionIncome
            // 
            this.txtSalecommisionIncome.Enabled = false;
            this.txtSalecommisionIncome.Location = new System.Drawing.Point(385, 16);
            this.txtSalecommisionIncome.Name = "txtSalecommisionIncome";
            this.txtSalecommisionIncome.Size = new System.Drawing.Size(85, 20);
            this.txtSalecommisionIncome.TabIndex = 225;
            // 
            // txtTaxLiablitiesSale
            // 
            this.txtTaxLiablitiesSale.Enabled = false;
            this.txtTaxLiablitiesSale.Location = new System.Drawing.Point(385, 39);
            this.txtTaxLiablitiesSale.Name = "txtTaxLiablitiesSale";
            this.txtTaxLiablitiesSale.Size = new System.Drawing.Size(85, 20);
            this.txtTaxLiablitiesSale.TabIndex = 204;
            // 
            // txtBTLateFee
            // 
            this.txtBTLateFee.Enabled = false;
            this.txtBTLateFee.Location = new System.Drawing.Point(113, 85);
            this.txtBTLateFee.Name = "txtBTLateFee";
            this.txtBTLateFee.Size = new System.Drawing.Size(85, 20);
            this.txtBTLateFee.TabIndex = 214;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(10, 89);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(55, 13);
            this.label128.TabIndex = 213;
            this.label128.Text = "Late Fee :";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point(208, 20);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(153, 13);
            this.label149.TabIndex = 224;
            this.label149.Text = "Income(From Sale Commission)";
            // 
            // txtBTSettlement
            // 
            this.txtBTSettlement.Enabled = false;
            this.txtBTSettlement.Location = new System.Drawing.Point(113, 62);
            this.txtBTSettlement.Name = "txtBTSettlement";
            this.txtBTSettlement.Size = new System.Drawing.Size(85, 20);
            this.txtBTSettlement.TabIndex = 212;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(208, 65);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(131, 13);
            this.label143.TabIndex = 217;
            this.label143.Text = "Tax Liabalities(Purchase) :";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(10, 66);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(63, 13);
            this.label106.TabIndex = 211;
            this.label106.Text = "Settlement :";
            // 
            // txtTaxLiablitiesPurch
            // 
            this.txtTaxLiablitiesPurch.Enabled = false;
            this.txtTaxLiablitiesPurch.Location = new System.Drawing.Point(385, 61);
            this.txtTaxLiablitiesPurch.Name = "txtTaxLiablitiesPurch";
            this.txtTaxLiablitiesPurch.Size = new System.Drawing.Size(85, 20);
            this.txtTaxLiablitiesPurch.TabIndex = 218;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(208, 88);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(160, 13);
            this.label144.TabIndex = 219;
            this.label144.Text = "Tax Liabalities(Reverse Charge):";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 20);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(82, 13);
            this.label45.TabIndex = 189;
            this.label45.Text = "Gen Expenses :";
            // 
            // txtExpensesBT
            // 
            this.txtExpensesBT.Enabled = false;
            this.txtExpensesBT.Location = new System.Drawing.Point(113, 16);
            this.txtExpensesBT.Name = "txtExpensesBT";
            this.txtExpensesBT.Size = new System.Drawing.Size(85, 20);
            this.txtExpensesBT.TabIndex = 190;
            // 
            // lblSaleexpenses
            // 
            this.lblSaleexpenses.AutoSize = true;
            this.lblSaleexpenses.Location = new System.Drawing.Point(10, 43);
            this.lblSaleexpenses.Name = "lblSaleexpenses";
            this.lblSaleexpenses.Size = new System.Drawing.Size(83, 13);
            this.lblSaleexpenses.TabIndex = 201;
            this.lblSaleexpenses.Text = "Sale Expenses :";
            // 
            // txtSaleexpenses
            // 
            this.txtSaleexpenses.Enabled = false;
            this.txtSaleexpenses.Location = new System.Drawing.Point(113, 39);
            this.txtSaleexpenses.Name = "txtSaleexpenses";
            this.txtSaleexpenses.Size = new System.Drawing.Size(85, 20);
            this.txtSaleexpenses.TabIndex = 202;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtLiabalitiesBT);
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.txtCashBT);
            this.groupBox4.Controls.Add(this.label43);
            this.groupBox4.Controls.Add(this.txtCHQ);
            this.groupBox4.Controls.Add(this.txtCapitalBT);
            this.groupBox4.Controls.Add(this.label145);
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.txtCurrentAssetBT);
            this.groupBox4.Controls.Add(this.txtFixedAssetBT);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Controls.Add(this.label47);
            this.groupBox4.Controls.Add(this.txtCashInBankBT);
            this.groupBox4.Controls.Add(this.label93);
            this.groupBox4.Controls.Add(this.txtReceivableBT);
            this.groupBox4.Location = new System.Drawing.Point(21, 24);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(378, 111);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Account Info";
            // 
            // txtLiabalitiesBT
            // 
            this.txtLiabalitiesBT.Enabled = false;
            this.txtLiabalitiesBT.Location = new System.Drawing.Point(284, 84);
            this.txtLiabalitiesBT.Name = "txtLiabalitiesBT";
            this.txtLiabalitiesBT.Size = new System.Drawing.Size(85, 20);
            this.txtLiabalitiesBT.TabIndex = 192;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 42);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(37, 13);
            this.label44.TabIndex = 180;
            this.label44.Text = "Cash :";
            // 
            // txtCashBT
            // 
            this.txtCashBT.Enabled = false;
            this.txtCashBT.Location = new System.Drawing.Point(101, 38);
            this.txtCashBT.Name = "txtCashBT";
            this.txtCashBT.Size = new System.Drawing.Size(85, 20);
            this.txtCashBT.TabIndex = 181;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 19);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(45, 13);
            this.label43.TabIndex = 182;
            this.label43.Text = "Capital :";
            // 
            // txtCHQ
            // 
            this.txtCHQ.Enabled = false;
            this.txtCHQ.Location = new System.Drawing.Point(101, 84);
            this.txtCHQ.Name = "txtCHQ";
            this.txtCHQ.Size = new System.Drawing.Size(85, 20);
            this.txtCHQ.TabIndex = 222;
            // 
            // txtCapitalBT
            // 
            this.txtCapitalBT.Enabled = false;
            this.txtCapitalBT.Location = new System.Drawing.Point(101, 15);
            this.txtCapitalBT.Name = "txtCapitalBT";
            this.txtCapitalBT.Size = new System.Drawing.Size(85, 20);
            this.txtCapitalBT.TabIndex = 183;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(6, 88);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(75, 13);
            this.label145.TabIndex = 221;
            this.label145.Text = "CHQ Amount :";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(196, 19);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(76, 13);
            this.label42.TabIndex = 184;
            this.label42.Text = "Current Asset :";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(196, 42);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(67, 13);
            this.label41.TabIndex = 186;
            this.label41.Text = "Fixed Asset :";
            // 
            // txtCurrentAssetBT
            // 
            this.txtCurrentAssetBT.Enabled = false;
            this.txtCurrentAssetBT.Location = new System.Drawing.Point(284, 15);
            this.txtCurrentAssetBT.Name = "txtCurrentAssetBT";
            this.txtCurrentAssetBT.Size = new System.Drawing.Size(85, 20);
            this.txtCurrentAssetBT.TabIndex = 187;
            // 
            // txtFixedAssetBT
            // 
            this.txtFixedAssetBT.Enabled = false;
            this.txtFixedAssetBT.Location = new System.Drawing.Point(284, 38);
            this.txtFixedAssetBT.Name = "txtFixedAssetBT";
            this.txtFixedAssetBT.Size = new System.Drawing.Size(85, 20);
            this.txtFixedAssetBT.TabIndex = 188;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(196, 88);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(59, 13);
            this.label46.TabIndex = 191;
            this.label46.Text = "Liabalities :";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 65);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(77, 13);
            this.label47.TabIndex = 195;
            this.label47.Text = "Cash In Bank :";
            // 
            // txtCashInBankBT
            // 
            this.txtCashInBankBT.Enabled = false;
            this.txtCashInBankBT.Location = new System.Drawing.Point(101, 61);
            this.txtCashInBankBT.Name = "txtCashInBankBT";
            this.txtCashInBankBT.Size = new System.Drawing.Size(85, 20);
            this.txtCashInBankBT.TabIndex = 196;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(196, 65);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(64, 13);
            this.label93.TabIndex = 199;
            this.label93.Text = "Receivable:";
            // 
            // txtReceivableBT
            // 
            this.txtReceivableBT.Enabled = false;
            this.txtReceivableBT.Location = new System.Drawing.Point(284, 61);
            this.txtReceivableBT.Name = "txtReceivableBT";
            this.txtReceivableBT.Size = new System.Drawing.Size(85, 20);
            this.txtReceivableBT.TabIndex = 200;
            // 
            // labllastedit
            // 
            this.labllastedit.AutoSize = true;
            this.labllastedit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labllastedit.ForeColor = System.Drawing.Color.DarkRed;
            this.labllastedit.Location = new System.Drawing.Point(11, 137);
            this.labllastedit.Name = "labllastedit";
            this.labllastedit.Size = new System.Drawing.Size(79, 13);
            this.labllastedit.TabIndex = 210;
            this.labllastedit.Text = "lastedittedby";
            // 
            // btnRevertLastModification
            // 
            this.btnRevertLastModification.Enabled = false;
            this.btnRevertLastModification.Location = new System.Drawing.Point(900, 68);
            this.btnRevertLastModification.Name = "btnRevertLastModification";
            this.btnRevertLastModification.Size = new System.Drawing.Size(142, 22);
            this.btnRevertLastModification.TabIndex = 3;
            this.btnRevertLastModification.Text = "Revert to Last Modification";
            this.btnRevertLastModification.UseVisualStyleBackColor = true;
            this.btnRevertLastModification.Click += new System.EventHandler(this.btnRevertLastModification_Click);
            // 
            // btnModifyBalanceSheet
            // 
            this.btnModifyBalanceSheet.Location = new System.Drawing.Point(900, 45);
            this.btnModifyBalanceSheet.Name = "btnModifyBalanceSheet";
            this.btnModifyBalanceSheet.Size = new System.Drawing.Size(142, 22);
            this.btnModifyBalanceSheet.TabIndex = 2;
            this.btnModifyBalanceSheet.Text = "Modify Balance Sheet";
            this.btnModifyBalanceSheet.UseVisualStyleBackColor = true;
            this.btnModifyBalanceSheet.Click += new System.EventHandler(this.btnModifyBalanceSheet_Click);
            // 
            // btnFixedAssetRevaluation
            // 
            this.btnFixedAssetRevaluation.Location = new System.Drawing.Point(900, 21);
            this.btnFixedAssetRevaluation.Name = "btnFixedAssetRevaluation";
            this.btnFixedAssetRevaluation.Size = new System.Drawing.Size(142, 22);
            this.btnFixedAssetRevaluation.TabIndex = 1;
            this.btnFixedAssetRevaluation.Text = "Fixed Asset Revaluation";
            this.btnFixedAssetRevaluation.UseVisualStyleBackColor = true;
            this.btnFixedAssetRevaluation.Click += new System.EventHandler(this.btnFixedAssetRevaluation_Click);
            // 
            // btnUpdateBt
            // 
            this.btnUpdateBt.Location = new System.Drawing.Point(900, 92);
            this.btnUpdateBt.Name = "btnUpdateBt";
            this.btnUpdateBt.Size = new System.Drawing.Size(142, 22);
            this.btnUpdateBt.TabIndex = 4;
            this.btnUpdateBt.Text = "Update Balance Sheet";
            this.btnUpdateBt.UseVisualStyleBackColor = true;
            this.btnUpdateBt.Click += new System.EventHandler(this.btnUpdateBt_Click);
            // 
            // lbldebitoutsanding
            // 
            this.lbldebitoutsanding.AutoSize = true;
            this.lbldebitoutsanding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldebitoutsanding.ForeColor = System.Drawing.Color.White;
            this.lbldebitoutsanding.Location = new System.Drawing.Point(194, 401);
            this.lbldebitoutsanding.Name = "lbldebitoutsanding";
            this.lbldebitoutsanding.Size = new System.Drawing.Size(82, 15);
            this.lbldebitoutsanding.TabIndex = 72;
            this.lbldebitoutsanding.Text = "outstanding";
            this.lbldebitoutsanding.Visible = false;
            // 
            // lblcreditoutstanding
            // 
            this.lblcreditoutstanding.AutoSize = true;
            this.lblcreditoutstanding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcreditoutstanding.ForeColor = System.Drawing.Color.White;
            this.lblcreditoutstanding.Location = new System.Drawing.Point(194, 372);
            this.lblcreditoutstanding.Name = "lblcreditoutstanding";
            this.lblcreditoutstanding.Size = new System.Drawing.Size(86, 15);
            this.lblcreditoutstanding.TabIndex = 71;
            this.lblcreditoutstanding.Text = "outstanding ";
            this.lblcreditoutstanding.Visible = false;
            // 
            // lblDebit
            // 
            this.lblDebit.AutoSize = true;
            this.lblDebit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebit.ForeColor = System.Drawing.Color.White;
            this.lblDebit.Location = new System.Drawing.Point(11, 401);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(41, 15);
            this.lblDebit.TabIndex = 70;
            this.lblDebit.Text = "Debit";
            this.lblDebit.Visible = false;
            // 
            // lblCredit
            // 
            this.lblCredit.AutoSize = true;
            this.lblCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCredit.ForeColor = System.Drawing.Color.White;
            this.lblCredit.Location = new System.Drawing.Point(11, 372);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(58, 15);
            this.lblCredit.TabIndex = 69;
            this.lblCredit.Text = "Credit :-";
            this.lblCredit.Visible = false;
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExportToExcel.Location = new System.Drawing.Point(918, 375);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new System.Drawing.Size(142, 22);
            this.BtnExportToExcel.TabIndex = 0;
            this.BtnExportToExcel.Text = "Export To Excel";
            this.BtnExportToExcel.UseVisualStyleBackColor = true;
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.chkProforma);
            this.groupBox7.Controls.Add(this.chkIncludeCancel);
            this.groupBox7.Controls.Add(this.cmbsalepurchase);
            this.groupBox7.Controls.Add(this.txtOfCustomerBusiness);
            this.groupBox7.Controls.Add(this.lablBFromCustomer);
            this.groupBox7.Controls.Add(this.cmbBusinessTypeSearch);
            this.groupBox7.Controls.Add(this.label131);
            this.groupBox7.Controls.Add(this.label59);
            this.groupBox7.Controls.Add(this.cmbDept_BSheet);
            this.groupBox7.Controls.Add(this.btnSerachBSheet);
            this.groupBox7.Controls.Add(this.txtCustomerBSheet);
            this.groupBox7.Controls.Add(this.label55);
            this.groupBox7.Controls.Add(this.FYdateTo);
            this.groupBox7.Controls.Add(this.label56);
            this.groupBox7.Controls.Add(this.lblFyear);
            this.groupBox7.Controls.Add(this.label57);
            this.groupBox7.Controls.Add(this.label58);
            this.groupBox7.Controls.Add(this.FYdateFrom);
            this.groupBox7.Controls.Add(this.grdViewBalanceSheet);
            this.groupBox7.Controls.Add(this.cmbFinancialYear);
            this.groupBox7.Location = new System.Drawing.Point(11, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1058, 366);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Balance Sheet";
            // 
            // chkProforma
            // 
            this.chkProforma.AutoSize = true;
            this.chkProforma.Location = new System.Drawing.Point(858, 47);
            this.chkProforma.Name = "chkProforma";
            this.chkProforma.Size = new System.Drawing.Size(68, 17);
            this.chkProforma.TabIndex = 111;
            this.chkProforma.Text = "Proforma";
            this.chkProforma.UseVisualStyleBackColor = true;
            // 
            // chkIncludeCancel
            // 
            this.chkIncludeCancel.AutoSize = true;
            this.chkIncludeCancel.Location = new System.Drawing.Point(775, 47);
            this.chkIncludeCancel.Name = "chkIncludeCancel";
            this.chkIncludeCancel.Size = new System.Drawing.Size(71, 17);
            this.chkIncludeCancel.TabIndex = 110;
            this.chkIncludeCancel.Text = "Canceled";
            this.chkIncludeCancel.UseVisualStyleBackColor = true;
            // 
            // cmbsalepurchase
            // 
            this.cmbsalepurchase.FormattingEnabled = true;
            this.cmbsalepurchase.Items.AddRange(new object[] {
            "All",
            "Sale",
            "Purchase"});
            this.cmbsalepurchase.Location = new System.Drawing.Point(635, 45);
            this.cmbsalepurchase.Name = "cmbsalepurchase";
            this.cmbsalepurchase.Size = new System.Drawing.Size(109, 21);
            this.cmbsalepurchase.TabIndex = 109;
            this.cmbsalepurchase.Text = "All";
            // 
            // txtOfCustomerBusiness
            // 
            this.txtOfCustomerBusiness.Location = new System.Drawing.Point(773, 13);
            this.txtOfCustomerBusiness.Name = "txtOfCustomerBusiness";
            this.txtOfCustomerBusiness.Size = new System.Drawing.Size(223, 20);
            this.txtOfCustomerBusiness.TabIndex = 3;
            // 
            // lablBFromCustomer
            // 
            this.lablBFromCustomer.AutoSize = true;
            this.lablBFromCustomer.Location = new System.Drawing.Point(632, 16);
            this.lablBFromCustomer.Name = "lablBFromCustomer";
            this.lablBFromCustomer.Size = new System.Drawing.Size(125, 13);
            this.lablBFromCustomer.TabIndex = 108;
            this.lablBFromCustomer.Text = "Business from(customer)*";
            // 
            // cmbBusinessTypeSearch
            // 
            this.cmbBusinessTypeSearch.FormattingEnabled = true;
            this.cmbBusinessTypeSearch.Items.AddRange(new object[] {
            "All",
            "GSTR1-B2C Small",
            "GSTR1-B2C Large",
            "GSTR1-B2B Suplies",
            "GSTR1-Debit/Credit Notes"});
            this.cmbBusinessTypeSearch.Location = new System.Drawing.Point(508, 45);
            this.cmbBusinessTypeSearch.Name = "cmbBusinessTypeSearch";
            this.cmbBusinessTypeSearch.Size = new System.Drawing.Size(109, 21);
            this.cmbBusinessTypeSearch.TabIndex = 6;
            this.cmbBusinessTypeSearch.Text = "All";
            this.cmbBusinessTypeSearch.SelectedIndexChanged += new System.EventHandler(this.cmbBusinessTypeSearch_SelectedIndexChanged);
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(370, 49);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(76, 13);
            this.label131.TabIndex = 106;
            this.label131.Text = "Business Type";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 49);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(62, 13);
            this.label59.TabIndex = 70;
            this.label59.Text = "Department";
            // 
            // cmbDept_BSheet
            // 
            this.cmbDept_BSheet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbDept_BSheet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDept_BSheet.FormattingEnabled = true;
            this.cmbDept_BSheet.Location = new System.Drawing.Point(86, 45);
            this.cmbDept_BSheet.Name = "cmbDept_BSheet";
            this.cmbDept_BSheet.Size = new System.Drawing.Size(109, 21);
            this.cmbDept_BSheet.TabIndex = 4;
            // 
            // btnSerachBSheet
            // 
            this.btnSerachBSheet.Location = new System.Drawing.Point(940, 44);
            this.btnSerachBSheet.Name = "btnSerachBSheet";
            this.btnSerachBSheet.Size = new System.Drawing.Size(56, 23);
            this.btnSerachBSheet.TabIndex = 7;
            this.btnSerachBSheet.Text = "Search";
            this.btnSerachBSheet.UseVisualStyleBackColor = true;
            this.btnSerachBSheet.Click += new System.EventHandler(this.btnSerachBSheet_Click);
            // 
            // txtCustomerBSheet
            // 
            this.txtCustomerBSheet.Location = new System.Drawing.Point(508, 12);
            this.txtCustomerBSheet.Name = "txtCustomerBSheet";
            this.txtCustomerBSheet.Size = new System.Drawing.Size(109, 20);
            this.txtCustomerBSheet.TabIndex = 2;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(370, 16);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(121, 13);
            this.label55.TabIndex = 2;
            this.label55.Text = "Business from(Provider)*";
            // 
            // FYdateTo
            // 
            this.FYdateTo.CustomFormat = "dd/MM/yyyy";
            this.FYdateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FYdateTo.Location = new System.Drawing.Point(253, 45);
            this.FYdateTo.Name = "FYdateTo";
            this.FYdateTo.Size = new System.Drawing.Size(109, 20);
            this.FYdateTo.TabIndex = 5;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(204, 49);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(20, 13);
            this.label56.TabIndex = 62;
            this.label56.Text = "To";
            // 
            // lblFyear
            // 
            this.lblFyear.AutoSize = true;
            this.lblFyear.Location = new System.Drawing.Point(8, 16);
            this.lblFyear.Name = "lblFyear";
            this.lblFyear.Size = new System.Drawing.Size(72, 13);
            this.lblFyear.TabIndex = 64;
            this.lblFyear.Text = "Financial year";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(204, 16);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(30, 13);
            this.label57.TabIndex = 61;
            this.label57.Text = "From";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(381, 20);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(0, 13);
            this.label58.TabIndex = 7;
            // 
            // FYdateFrom
            // 
            this.FYdateFrom.CustomFormat = "dd/MM/yyyy";
            this.FYdateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FYdateFrom.Location = new System.Drawing.Point(253, 12);
            this.FYdateFrom.Name = "FYdateFrom";
            this.FYdateFrom.Size = new System.Drawing.Size(109, 20);
            this.FYdateFrom.TabIndex = 1;
            // 
            // grdViewBalanceSheet
            // 
            this.grdViewBalanceSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdViewBalanceSheet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdViewBalanceSheet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdViewBalanceSheet.Location = new System.Drawing.Point(8, 71);
            this.grdViewBalanceSheet.Name = "grdViewBalanceSheet";
            this.grdViewBalanceSheet.Size = new System.Drawing.Size(1046, 285);
            this.grdViewBalanceSheet.TabIndex = 4;
            this.grdViewBalanceSheet.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grdViewBalanceSheet_DataBindingComplete);
            // 
            // cmbFinancialYear
            // 
            this.cmbFinancialYear.FormattingEnabled = true;
            this.cmbFinancialYear.Location = new System.Drawing.Point(86, 12);
            this.cmbFinancialYear.Name = "cmbFinancialYear";
            this.cmbFinancialYear.Size = new System.Drawing.Size(109, 21);
            this.cmbFinancialYear.TabIndex = 0;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.BackColor = System.Drawing.Color.SeaGreen;
            this.tabPageSettings.Controls.Add(this.button6);
            this.tabPageSettings.Controls.Add(this.txtHSNPath);
            this.tabPageSettings.Controls.Add(this.label151);
            this.tabPageSettings.Controls.Add(this.chkdefaultcreden);
            this.tabPageSettings.Controls.Add(this.grpWeighingMachine);
            this.tabPageSettings.Controls.Add(this.groupBox16);
            this.tabPageSettings.Controls.Add(this.lblDatabasePath);
            this.tabPageSettings.Controls.Add(this.pictureBox2);
            this.tabPageSettings.Controls.Add(this.lblCustomerGUID);
            this.tabPageSettings.Controls.Add(this.groupBox15);
            this.tabPageSettings.Controls.Add(this.groupBox14);
            this.tabPageSettings.Controls.Add(this.grpUtility);
            this.tabPageSettings.Controls.Add(this.splitter1);
            this.tabPageSettings.Controls.Add(this.groupBox21);
            this.tabPageSettings.Controls.Add(this.grpCreateStore);
            this.tabPageSettings.Controls.Add(this.groupBox19);
            this.tabPageSettings.Controls.Add(this.btnAddSetting);
            this.tabPageSettings.Controls.Add(this.groupBox18);
            this.tabPageSettings.Controls.Add(this.groupBox13);
            this.tabPageSettings.Controls.Add(this.groupBox12);
            this.tabPageSettings.Controls.Add(this.groupBox11);
            this.tabPageSettings.Controls.Add(this.groupBox3);
            this.tabPageSettings.Controls.Add(this.groupBox2);
            this.tabPageSettings.Controls.Add(this.groupBox8);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Size = new System.Drawing.Size(1068, 610);
            this.tabPageSettings.TabIndex = 2;
            this.tabPageSettings.Text = "Settings";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(273, 573);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(58, 21);
            this.button6.TabIndex = 218;
            this.button6.Text = "Change..";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // txtHSNPath
            // 
            this.txtHSNPath.Location = new System.Drawing.Point(136, 573);
            this.txtHSNPath.Name = "txtHSNPath";
            this.txtHSNPath.Size = new System.Drawing.Size(135, 20);
            this.txtHSNPath.TabIndex = 217;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point(17, 578);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(100, 13);
            this.label151.TabIndex = 216;
            this.label151.Text = "HSN/SAC File Path";
            // 
            // chkdefaultcreden
            // 
            this.chkdefaultcreden.AutoSize = true;
            this.chkdefaultcreden.Location = new System.Drawing.Point(353, 576);
            this.chkdefaultcreden.Name = "chkdefaultcreden";
            this.chkdefaultcreden.Size = new System.Drawing.Size(143, 17);
            this.chkdefaultcreden.TabIndex = 215;
            this.chkdefaultcreden.Text = "Enable default credential";
            this.chkdefaultcreden.UseVisualStyleBackColor = true;
            // 
            // grpWeighingMachine
            // 
            this.grpWeighingMachine.Controls.Add(this.label146);
            this.grpWeighingMachine.Controls.Add(this.cmbWeighingMachine);
            this.grpWeighingMachine.Location = new System.Drawing.Point(15, 184);
            this.grpWeighingMachine.Name = "grpWeighingMachine";
            this.grpWeighingMachine.Size = new System.Drawing.Size(200, 47);
            this.grpWeighingMachine.TabIndex = 214;
            this.grpWeighingMachine.TabStop = false;
            this.grpWeighingMachine.Text = "Weighing Machine";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(3, 21);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(95, 13);
            this.label146.TabIndex = 150;
            this.label146.Text = "Weighing machine";
            // 
            // cmbWeighingMachine
            // 
            this.cmbWeighingMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWeighingMachine.FormattingEnabled = true;
            this.cmbWeighingMachine.Items.AddRange(new object[] {
            "NONE",
            "ESSAE"});
            this.cmbWeighingMachine.Location = new System.Drawing.Point(110, 17);
            this.cmbWeighingMachine.Name = "cmbWeighingMachine";
            this.cmbWeighingMachine.Size = new System.Drawing.Size(86, 21);
            this.cmbWeighingMachine.TabIndex = 149;
            this.cmbWeighingMachine.Text = "NONE";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label88);
            this.groupBox16.Controls.Add(this.cmbChangePOS);
            this.groupBox16.Location = new System.Drawing.Point(13, 135);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(200, 46);
            this.groupBox16.TabIndex = 213;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "POS Location";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(6, 21);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(69, 13);
            this.label88.TabIndex = 150;
            this.label88.Text = "Change POS";
            // 
            // cmbChangePOS
            // 
            this.cmbChangePOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbChangePOS.FormattingEnabled = true;
            this.cmbChangePOS.Location = new System.Drawing.Point(88, 17);
            this.cmbChangePOS.Name = "cmbChangePOS";
            this.cmbChangePOS.Size = new System.Drawing.Size(108, 21);
            this.cmbChangePOS.TabIndex = 149;
            // 
            // lblDatabasePath
            // 
            this.lblDatabasePath.AutoSize = true;
            this.lblDatabasePath.Location = new System.Drawing.Point(350, 501);
            this.lblDatabasePath.Name = "lblDatabasePath";
            this.lblDatabasePath.Size = new System.Drawing.Size(75, 13);
            this.lblDatabasePath.TabIndex = 212;
            this.lblDatabasePath.Text = "DatabasePath";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(720, 448);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(345, 104);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 211;
            this.pictureBox2.TabStop = false;
            // 
            // lblCustomerGUID
            // 
            this.lblCustomerGUID.AutoSize = true;
            this.lblCustomerGUID.Location = new System.Drawing.Point(613, 424);
            this.lblCustomerGUID.Name = "lblCustomerGUID";
            this.lblCustomerGUID.Size = new System.Drawing.Size(41, 13);
            this.lblCustomerGUID.TabIndex = 210;
            this.lblCustomerGUID.Text = "label14";
            this.lblCustomerGUID.Visible = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.btnRemovepartner);
            this.groupBox15.Controls.Add(this.labelPartner);
            this.groupBox15.Controls.Add(this.txtPartner);
            this.groupBox15.Controls.Add(this.partnerEquitySave);
            this.groupBox15.Controls.Add(this.textpartnerequity);
            this.groupBox15.Controls.Add(this.label92);
            this.groupBox15.Controls.Add(this.btnPartnersearch);
            this.groupBox15.Controls.Add(this.label148);
            this.groupBox15.Location = new System.Drawing.Point(720, 337);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(343, 93);
            this.groupBox15.TabIndex = 185;
            this.groupBox15.TabStop = false;
        }
    }
}
