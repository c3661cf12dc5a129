namespace SELVAZO
{
    partial class ModifyBalanceSheet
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTaxLiablities = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSaleexpenses = new System.Windows.Forms.TextBox();
            this.lblSaleexpenses = new System.Windows.Forms.Label();
            this.txtReceivableBT = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.txtCashInBankBT = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtLiabalitiesBT = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtCashBT = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.txtExpensesBT = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtBTLateFee = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.txtBTSettlement = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.txtCheck = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPurchase = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCurrentAsset = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFixedAsset = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIncomeFromComm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblLastModifiedOn = new System.Windows.Forms.Label();
            this.txtsuspense = new System.Windows.Forms.TextBox();
            this.lblsuspense = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRetainedEarning = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtOwnerEquity = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTaxLiablities
            // 
            this.txtTaxLiablities.Location = new System.Drawing.Point(451, 47);
            this.txtTaxLiablities.Name = "txtTaxLiablities";
            this.txtTaxLiablities.Size = new System.Drawing.Size(128, 20);
            this.txtTaxLiablities.TabIndex = 216;
            this.txtTaxLiablities.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(282, 51);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 13);
            this.label14.TabIndex = 215;
            this.label14.Text = "Tax Liabalities(Sale) :";
            // 
            // txtSaleexpenses
            // 
            this.txtSaleexpenses.Location = new System.Drawing.Point(451, 118);
            this.txtSaleexpenses.Name = "txtSaleexpenses";
            this.txtSaleexpenses.Size = new System.Drawing.Size(128, 20);
            this.txtSaleexpenses.TabIndex = 214;
            this.txtSaleexpenses.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // lblSaleexpenses
            // 
            this.lblSaleexpenses.AutoSize = true;
            this.lblSaleexpenses.Location = new System.Drawing.Point(16, 166);
            this.lblSaleexpenses.Name = "lblSaleexpenses";
            this.lblSaleexpenses.Size = new System.Drawing.Size(95, 26);
            this.lblSaleexpenses.TabIndex = 213;
            this.lblSaleexpenses.Text = "Income(From \r\nSale Commission) :";
            // 
            // txtReceivableBT
            // 
            this.txtReceivableBT.Location = new System.Drawing.Point(123, 95);
            this.txtReceivableBT.Name = "txtReceivableBT";
            this.txtReceivableBT.Size = new System.Drawing.Size(128, 20);
            this.txtReceivableBT.TabIndex = 212;
            this.txtReceivableBT.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(16, 99);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(64, 13);
            this.label93.TabIndex = 211;
            this.label93.Text = "Receivable:";
            // 
            // txtCashInBankBT
            // 
            this.txtCashInBankBT.Location = new System.Drawing.Point(123, 47);
            this.txtCashInBankBT.Name = "txtCashInBankBT";
            this.txtCashInBankBT.Size = new System.Drawing.Size(128, 20);
            this.txtCashInBankBT.TabIndex = 210;
            this.txtCashInBankBT.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(16, 51);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(77, 13);
            this.label47.TabIndex = 209;
            this.label47.Text = "Cash In Bank :";
            // 
            // txtLiabalitiesBT
            // 
            this.txtLiabalitiesBT.Location = new System.Drawing.Point(451, 23);
            this.txtLiabalitiesBT.Name = "txtLiabalitiesBT";
            this.txtLiabalitiesBT.Size = new System.Drawing.Size(128, 20);
            this.txtLiabalitiesBT.TabIndex = 208;
            this.txtLiabalitiesBT.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(282, 27);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(59, 13);
            this.label46.TabIndex = 207;
            this.label46.Text = "Liabalities :";
            // 
            // txtCashBT
            // 
            this.txtCashBT.Location = new System.Drawing.Point(123, 23);
            this.txtCashBT.Name = "txtCashBT";
            this.txtCashBT.Size = new System.Drawing.Size(128, 20);
            this.txtCashBT.TabIndex = 206;
            this.txtCashBT.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(16, 27);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(37, 13);
            this.label44.TabIndex = 205;
            this.label44.Text = "Cash :";
            // 
            // btncancel
            // 
            this.btncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btncancel.Location = new System.Drawing.Point(554, 408);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(52, 23);
            this.btncancel.TabIndex = 218;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnok
            // 
            this.btnok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnok.Location = new System.Drawing.Point(496, 408);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(52, 23);
            this.btnok.TabIndex = 217;
            this.btnok.Text = "OK";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // txtExpensesBT
            // 
            this.txtExpensesBT.Enabled = false;
            this.txtExpensesBT.Location = new System.Drawing.Point(435, 16);
            this.txtExpensesBT.Name = "txtExpensesBT";
            this.txtExpensesBT.Size = new System.Drawing.Size(123, 20);
            this.txtExpensesBT.TabIndex = 220;
            this.txtExpensesBT.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(266, 20);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(59, 13);
            this.label45.TabIndex = 219;
            this.label45.Text = "Expenses :";
            // 
            // txtBTLateFee
            // 
            this.txtBTLateFee.Enabled = false;
            this.txtBTLateFee.Location = new System.Drawing.Point(107, 41);
            this.txtBTLateFee.Name = "txtBTLateFee";
            this.txtBTLateFee.Size = new System.Drawing.Size(128, 20);
            this.txtBTLateFee.TabIndex = 224;
            this.txtBTLateFee.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Enabled = false;
            this.label128.Location = new System.Drawing.Point(6, 45);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(55, 13);
            this.label128.TabIndex = 223;
            this.label128.Text = "Late Fee :";
            // 
            // txtBTSettlement
            // 
            this.txtBTSettlement.Enabled = false;
            this.txtBTSettlement.Location = new System.Drawing.Point(107, 16);
            this.txtBTSettlement.Name = "txtBTSettlement";
            this.txtBTSettlement.Size = new System.Drawing.Size(128, 20);
            this.txtBTSettlement.TabIndex = 222;
            this.txtBTSettlement.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Enabled = false;
            this.label106.Location = new System.Drawing.Point(6, 20);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(63, 13);
            this.label106.TabIndex = 221;
            this.label106.Text = "Settlement :";
            // 
            // txtCheck
            // 
            this.txtCheck.Location = new System.Drawing.Point(123, 71);
            this.txtCheck.Name = "txtCheck";
            this.txtCheck.Size = new System.Drawing.Size(128, 20);
            this.txtCheck.TabIndex = 226;
            this.txtCheck.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 225;
            this.label1.Text = "CHQ Amount:";
            // 
            // txtPurchase
            // 
            this.txtPurchase.Location = new System.Drawing.Point(451, 71);
            this.txtPurchase.Name = "txtPurchase";
            this.txtPurchase.Size = new System.Drawing.Size(128, 20);
            this.txtPurchase.TabIndex = 228;
            this.txtPurchase.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(282, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 13);
            this.label2.TabIndex = 227;
            this.label2.Text = "Tax Liabalities(Purchase) :";
            // 
            // txtRS
            // 
            this.txtRS.Location = new System.Drawing.Point(451, 94);
            this.txtRS.Name = "txtRS";
            this.txtRS.Size = new System.Drawing.Size(128, 20);
            this.txtRS.TabIndex = 230;
            this.txtRS.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(282, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 13);
            this.label3.TabIndex = 229;
            this.label3.Text = "Tax Liabalities(Reverse Charge) :";
            // 
            // txtCurrentAsset
            // 
            this.txtCurrentAsset.Enabled = false;
            this.txtCurrentAsset.Location = new System.Drawing.Point(123, 120);
            this.txtCurrentAsset.Name = "txtCurrentAsset";
            this.txtCurrentAsset.Size = new System.Drawing.Size(128, 20);
            this.txtCurrentAsset.TabIndex = 234;
            this.txtCurrentAsset.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(16, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 233;
            this.label4.Text = "Current Asset :";
            // 
            // txtFixedAsset
            // 
            this.txtFixedAsset.Enabled = false;
            this.txtFixedAsset.Location = new System.Drawing.Point(123, 144);
            this.txtFixedAsset.Name = "txtFixedAsset";
            this.txtFixedAsset.Size = new System.Drawing.Size(128, 20);
            this.txtFixedAsset.TabIndex = 232;
            this.txtFixedAsset.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(16, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 231;
            this.label5.Text = "Fixed Asset :";
            // 
            // txtIncomeFromComm
            // 
            this.txtIncomeFromComm.Location = new System.Drawing.Point(123, 169);
            this.txtIncomeFromComm.Name = "txtIncomeFromComm";
            this.txtIncomeFromComm.Size = new System.Drawing.Size(128, 20);
            this.txtIncomeFromComm.TabIndex = 236;
            this.txtIncomeFromComm.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 235;
            this.label6.Text = "Sale Expenses :";
            // 
            // lblLastModifiedOn
            // 
            this.lblLastModifiedOn.AutoSize = true;
            this.lblLastModifiedOn.Location = new System.Drawing.Point(224, 6);
            this.lblLastModifiedOn.Name = "lblLastModifiedOn";
            this.lblLastModifiedOn.Size = new System.Drawing.Size(62, 13);
            this.lblLastModifiedOn.TabIndex = 237;
            this.lblLastModifiedOn.Text = "lastmodified";
            // 
            // txtsuspense
            // 
            this.txtsuspense.Location = new System.Drawing.Point(451, 190);
            this.txtsuspense.Name = "txtsuspense";
            this.txtsuspense.Size = new System.Drawing.Size(128, 20);
            this.txtsuspense.TabIndex = 239;
            // 
            // lblsuspense
            // 
            this.lblsuspense.AutoSize = true;
            this.lblsuspense.Enabled = false;
            this.lblsuspense.Location = new System.Drawing.Point(282, 194);
            this.lblsuspense.Name = "lblsuspense";
            this.lblsuspense.Size = new System.Drawing.Size(77, 13);
            this.lblsuspense.TabIndex = 238;
            this.lblsuspense.Text = "Suspense a/c:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 296);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(357, 13);
            this.label7.TabIndex = 240;
            this.label7.Text = "Note:- 1. Negative suspense a/c indicate that asset is less than the liability";
            // 
            // txtRetainedEarning
            // 
            this.txtRetainedEarning.Location = new System.Drawing.Point(451, 142);
            this.txtRetainedEarning.Name = "txtRetainedEarning";
            this.txtRetainedEarning.Size = new System.Drawing.Size(128, 20);
            this.txtRetainedEarning.TabIndex = 242;
            this.txtRetainedEarning.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(282, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(94, 13);
            this.label8.TabIndex = 241;
            this.label8.Text = "Retained earning :";
            // 
            // txtOwnerEquity
            // 
            this.txtOwnerEquity.Enabled = false;
            this.txtOwnerEquity.Location = new System.Drawing.Point(451, 166);
            this.txtOwnerEquity.Name = "txtOwnerEquity";
            this.txtOwnerEquity.Size = new System.Drawing.Size(128, 20);
            this.txtOwnerEquity.TabIndex = 244;
            this.txtOwnerEquity.TextChanged += new System.EventHandler(this.txtRS_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Enabled = false;
            this.label9.Location = new System.Drawing.Point(282, 171);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 243;
            this.label9.Text = "Owner\'s Equity:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBTSettlement);
            this.groupBox1.Controls.Add(this.label106);
            this.groupBox1.Controls.Add(this.label128);
            this.groupBox1.Controls.Add(this.txtBTLateFee);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.txtExpensesBT);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(16, 218);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(563, 73);
            this.groupBox1.TabIndex = 245;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General Info";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(40, 313);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(463, 13);
            this.label10.TabIndex = 246;
            this.label10.Text = "2. If not liable to pay tax on purchases then reduce purchase tax and add that in" +
    " retained earning";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(40, 330);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(459, 13);
            this.label11.TabIndex = 247;
            this.label11.Text = "3. If opening balance sheet for new financial year then make sure to change tax" +
    " liabilities to zero";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(40, 347);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(271, 13);
            this.label12.TabIndex = 248;
            this.label12.Text = "4. After paying liabilities, make sure to ajust asset as well";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(40, 364);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(454, 13);
            this.label13.TabIndex = 249;
            this.label13.Text = "5. Asset and liability should always be equal else it will add differences into" +
    " a suspense account";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(40, 379);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(554, 26);
            this.label15.TabIndex = 250;
            this.label15.Text = "6. Business like eCommerce operator whose main source of income is commission sho" +
    "uld consider Income from sale \r\n    commission as primary income and adjust the " +
    "balance sheet accordingly";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(40, 409);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(337, 13);
            this.label16.TabIndex = 251;
            this.label16.Text = "7. Sale expenses are expeses to achieve sale and is liability to be paid";
            // 
            // ModifyBalanceSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SeaGreen;
            this.ClientSize = new System.Drawing.Size(612, 435);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtOwnerEquity);
            this.Controls.Add(this.txtSaleexpenses);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtRetainedEarning);
            this.Controls.Add(this.txtsuspense);
            this.Controls.Add(this.lblsuspense);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblLastModifiedOn);
            this.Controls.Add(this.txtIncomeFromComm);
            this.Controls.Add(this.txtCurrentAsset);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFixedAsset);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtRS);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPurchase);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCheck);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.txtTaxLiablities);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lblSaleexpenses);
            this.Controls.Add(this.txtReceivableBT);
            this.Controls.Add(this.label93);
            this.Controls.Add(this.txtCashInBankBT);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.txtLiabalitiesBT);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.txtCashBT);
            this.Controls.Add(this.label44);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ModifyBalanceSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Balance Sheet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModifyBalanceSheet_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtTaxLiablities;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSaleexpenses;
        private System.Windows.Forms.Label lblSaleexpenses;
        private System.Windows.Forms.TextBox txtReceivableBT;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox txtCashInBankBT;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtLiabalitiesBT;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtCashBT;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.TextBox txtExpensesBT;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtBTLateFee;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox txtBTSettlement;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox txtCheck;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPurchase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCurrentAsset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFixedAsset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtIncomeFromComm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblLastModifiedOn;
        private System.Windows.Forms.TextBox txtsuspense;
        private System.Windows.Forms.Label lblsuspense;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRetainedEarning;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtOwnerEquity;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
    }
}
