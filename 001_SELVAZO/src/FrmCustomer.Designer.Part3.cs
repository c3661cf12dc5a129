/*
 * Lays out the debit/credit-note tab, the customer-transaction group and the offerings/inventory
 * admin pages, wiring their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Xml.Serialization;
using System.Management;
using System.Resources;
using System.Windows.Forms;
using SELVAZO.CORE;


namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {

        /// <summary>
        /// Each control field used here must already be constructed, since every one is
        /// dereferenced directly.
        /// </summary>
        void InitializeComponentPart3()
        {
            this.tabSalesPurchaseReturn.Controls.Add(this.chkDCcancel);
            this.tabSalesPurchaseReturn.Controls.Add(this.cmbTaxcomponent);
            this.tabSalesPurchaseReturn.Controls.Add(this.txtCess);
            this.tabSalesPurchaseReturn.Controls.Add(this.label60);
            this.tabSalesPurchaseReturn.Controls.Add(this.lblTaxcomponent);
            this.tabSalesPurchaseReturn.Controls.Add(this.txtModifiedamount);
            this.tabSalesPurchaseReturn.Controls.Add(this.chkPaymentpendingDC);
            this.tabSalesPurchaseReturn.Controls.Add(this.rbDebitNote);
            this.tabSalesPurchaseReturn.Controls.Add(this.label133);
            this.tabSalesPurchaseReturn.Controls.Add(this.cmbTxnPaymentMethodDC);
            this.tabSalesPurchaseReturn.Controls.Add(this.richTextBoxNoteDebitCredit);
            this.tabSalesPurchaseReturn.Controls.Add(this.rbCreditNote);
            this.tabSalesPurchaseReturn.Controls.Add(this.label132);

            this.tabSalesPurchaseReturn.Controls.Add(this.label138);
            this.tabSalesPurchaseReturn.Controls.Add(this.label134);

            this.tabSalesPurchaseReturn.Controls.Add(this.rbSalesReturn);
            this.tabSalesPurchaseReturn.Controls.Add(this.comboBox1);
            this.tabSalesPurchaseReturn.Controls.Add(this.btndebitcreditsave);
            this.tabSalesPurchaseReturn.Controls.Add(this.label71);
            this.tabSalesPurchaseReturn.Controls.Add(this.rbPurchaseReturn);
            this.tabSalesPurchaseReturn.Controls.Add(this.cmbOrderitemsDebitCredit);
            this.tabSalesPurchaseReturn.Controls.Add(this.grpUpdateQuantity);
            this.tabSalesPurchaseReturn.Controls.Add(this.btnSearchTransactionforNotes);
            this.tabSalesPurchaseReturn.Controls.Add(this.label135);


            this.tabSalesPurchaseReturn.Location = new System.Drawing.Point(4, 22);
            this.tabSalesPurchaseReturn.Name = "tabSalesPurchaseReturn";
            this.tabSalesPurchaseReturn.Size = new System.Drawing.Size(1061, 420);
            this.tabSalesPurchaseReturn.TabIndex = 2;
            this.tabSalesPurchaseReturn.Text = "Debit/Credit Notes";
            //
            // label153
            //
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.Location = new System.Drawing.Point(480, 71);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(467, 75);
            this.label153.TabIndex = 190;
            this.label153.Text = "Two way Debit/Credit note can be populated\r\n\r\n1. Search transcation(Upper Grid) " +
    "-> Click on edit-> Double click on transaction GUID\r\n\r\n2.Type transaction Id(Left " +
    "side) -> Click search";
            //
            // txtForTransaction
            //
            this.txtForTransaction.Location = new System.Drawing.Point(120, 60);
            this.txtForTransaction.Name = "txtForTransaction";
            this.txtForTransaction.Size = new System.Drawing.Size(252, 20);
            this.txtForTransaction.TabIndex = 4;
            //
            // chkDCcancel
            //
            this.chkDCcancel.AutoSize = true;
            this.chkDCcancel.Location = new System.Drawing.Point(250, 357);
            this.chkDCcancel.Name = "chkDCcancel";
            this.chkDCcancel.Size = new System.Drawing.Size(59, 17);
            this.chkDCcancel.TabIndex = 14;
            this.chkDCcancel.Text = "Cancel";
            this.chkDCcancel.UseVisualStyleBackColor = true;
            //
            // cmbTaxcomponent
            //
            this.cmbTaxcomponent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTaxcomponent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTaxcomponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxcomponent.FormattingEnabled = true;
            this.cmbTaxcomponent.Location = new System.Drawing.Point(120, 229);
            this.cmbTaxcomponent.Name = "cmbTaxcomponent";
            this.cmbTaxcomponent.Size = new System.Drawing.Size(251, 21);
            this.cmbTaxcomponent.TabIndex = 9;
            //
            // txtCess
            //
            this.txtCess.Location = new System.Drawing.Point(120, 204);
            this.txtCess.Name = "txtCess";
            this.txtCess.Size = new System.Drawing.Size(252, 20);
            this.txtCess.TabIndex = 8;
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(25, 197);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(30, 13);
            this.label60.TabIndex = 189;
            this.label60.Text = "Cess";
            //
            // lblTaxcomponent
            //
            this.lblTaxcomponent.AutoSize = true;
            this.lblTaxcomponent.Location = new System.Drawing.Point(25, 232);
            this.lblTaxcomponent.Name = "lblTaxcomponent";
            this.lblTaxcomponent.Size = new System.Drawing.Size(51, 13);
            this.lblTaxcomponent.TabIndex = 187;
            this.lblTaxcomponent.Text = "Tax Rate";
            //
            // txtModifiedamount
            //
            this.txtModifiedamount.Location = new System.Drawing.Point(120, 180);
            this.txtModifiedamount.Name = "txtModifiedamount";
            this.txtModifiedamount.Size = new System.Drawing.Size(252, 20);
            this.txtModifiedamount.TabIndex = 7;
            //
            // chkPaymentpendingDC
            //
            this.chkPaymentpendingDC.AutoSize = true;
            this.chkPaymentpendingDC.Location = new System.Drawing.Point(120, 357);
            this.chkPaymentpendingDC.Name = "chkPaymentpendingDC";
            this.chkPaymentpendingDC.Size = new System.Drawing.Size(125, 17);
            this.chkPaymentpendingDC.TabIndex = 13; 
            this.chkPaymentpendingDC.Text = "Payment is Pending?";
            this.chkPaymentpendingDC.UseVisualStyleBackColor = true;
            //
            // rbDebitNote
            //
            this.rbDebitNote.AutoSize = true;
            this.rbDebitNote.Checked = true;
            this.rbDebitNote.Location = new System.Drawing.Point(120, 22);
            this.rbDebitNote.Name = "rbDebitNote";
            this.rbDebitNote.Size = new System.Drawing.Size(76, 17);
            this.rbDebitNote.TabIndex = 0;
            this.rbDebitNote.TabStop = true;
            this.rbDebitNote.Text = "Debit Note";
            this.rbDebitNote.UseVisualStyleBackColor = true;
            this.rbDebitNote.MouseHover += new System.EventHandler(this.rbDebitNote_MouseHover);
            //
            // label133
            //
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(25, 290);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(82, 13);
            this.label133.TabIndex = 174;
            this.label133.Text = "Additional  Note";
            //
            // cmbTxnPaymentMethodDC
            //
            this.cmbTxnPaymentMethodDC.FormattingEnabled = true;
            this.cmbTxnPaymentMethodDC.Items.AddRange(new object[] {
            "Electronic",
            "Cash",
            "CHQ"});
            this.cmbTxnPaymentMethodDC.Location = new System.Drawing.Point(120, 325);
            this.cmbTxnPaymentMethodDC.Name = "cmbTxnPaymentMethodDC";
            this.cmbTxnPaymentMethodDC.Size = new System.Drawing.Size(252, 21);
            this.cmbTxnPaymentMethodDC.TabIndex = 12;
            this.cmbTxnPaymentMethodDC.Text = "Cash ";
            this.cmbTxnPaymentMethodDC.SelectedIndexChanged += new System.EventHandler(this.cmbTxnPaymentMethodDC_SelectedIndexChanged);
            //
            // richTextBoxNoteDebitCredit
            //
            this.richTextBoxNoteDebitCredit.Location = new System.Drawing.Point(120, 280);
            this.richTextBoxNoteDebitCredit.Name = "richTextBoxNoteDebitCredit";
            this.richTextBoxNoteDebitCredit.Size = new System.Drawing.Size(252, 41);
            this.richTextBoxNoteDebitCredit.TabIndex = 11;
            this.richTextBoxNoteDebitCredit.Text = "";
            //
            // rbCreditNote
            //
            this.rbCreditNote.AutoSize = true;
            this.rbCreditNote.Location = new System.Drawing.Point(120, 41);
            this.rbCreditNote.Name = "rbCreditNote";
            this.rbCreditNote.Size = new System.Drawing.Size(78, 17);
            this.rbCreditNote.TabIndex = 2;
            this.rbCreditNote.Text = "Credit Note";
            this.rbCreditNote.UseVisualStyleBackColor = true;
            this.rbCreditNote.MouseHover += new System.EventHandler(this.rbCreditNote_MouseHover);
            //
            // label132
            //
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(25, 258);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(44, 13);
            this.label132.TabIndex = 173;
            this.label132.Text = "Reason";
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(25, 328);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(78, 13);
            this.label138.TabIndex = 185;
            this.label138.Text = "Payment Mode";
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(25, 183);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(43, 13);
            this.label134.TabIndex = 178;
            this.label134.Text = "Amount";
            //
            // rbSalesReturn
            //
            this.rbSalesReturn.AutoSize = true;
            this.rbSalesReturn.Location = new System.Drawing.Point(247, 41);
            this.rbSalesReturn.Name = "rbSalesReturn";
            this.rbSalesReturn.Size = new System.Drawing.Size(86, 17);
            this.rbSalesReturn.TabIndex = 3;
            this.rbSalesReturn.Text = "Sales Return";
            this.rbSalesReturn.UseVisualStyleBackColor = true;
            this.rbSalesReturn.CheckedChanged += new System.EventHandler(this.rbDebitNote_CheckedChanged);
            //
            // comboBox1
            //
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "01-Sales Return",
            "02-Post Sale Discount",
            "03-Deficiency in services",
            "04-Correction in Invoice",
            "05-Change in POS",
            "06-Finalization of Provisional assessment",
            "07-Others"});
            this.comboBox1.Location = new System.Drawing.Point(120, 254);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(252, 21);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.Text = "Sales Return";
            //
            // btndebitcreditsave
            //
            this.btndebitcreditsave.Location = new System.Drawing.Point(322, 355);
            this.btndebitcreditsave.Name = "btndebitcreditsave";
            this.btndebitcreditsave.Size = new System.Drawing.Size(49, 21);
            this.btndebitcreditsave.TabIndex = 15;
            this.btndebitcreditsave.Text = "Save";
            this.btndebitcreditsave.UseVisualStyleBackColor = true;
            this.btndebitcreditsave.Click += new System.EventHandler(this.btndebitcreditsave_Click);
            //
            // label71
            //
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(25, 64);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(81, 13);
            this.label71.TabIndex = 171;
            this.label71.Text = "For Transaction";
            //
            // rbPurchaseReturn
            //
            this.rbPurchaseReturn.AutoSize = true;
            this.rbPurchaseReturn.Location = new System.Drawing.Point(247, 22);
            this.rbPurchaseReturn.Name = "rbPurchaseReturn";
            this.rbPurchaseReturn.Size = new System.Drawing.Size(102, 17);
            this.rbPurchaseReturn.TabIndex = 1;
            this.rbPurchaseReturn.Text = "Purchase Reurn";
            this.rbPurchaseReturn.UseVisualStyleBackColor = true;
            this.rbPurchaseReturn.CheckedChanged += new System.EventHandler(this.rbDebitNote_CheckedChanged);
            //
            // cmbOrderitemsDebitCredit
            //
            this.cmbOrderitemsDebitCredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbOrderitemsDebitCredit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOrderitemsDebitCredit.FormattingEnabled = true;
            this.cmbOrderitemsDebitCredit.Location = new System.Drawing.Point(120, 85);
            this.cmbOrderitemsDebitCredit.Name = "cmbOrderitemsDebitCredit";
            this.cmbOrderitemsDebitCredit.Size = new System.Drawing.Size(252, 21);
            this.cmbOrderitemsDebitCredit.TabIndex = 5;
            this.cmbOrderitemsDebitCredit.SelectedIndexChanged += new System.EventHandler(this.cmbOrderitemsDebitCredit_SelectedIndexChanged);
            //
            // grpUpdateQuantity
            //
            this.grpUpdateQuantity.Controls.Add(this.btnUpdateQty);
            this.grpUpdateQuantity.Controls.Add(this.lblDesc);
            this.grpUpdateQuantity.Controls.Add(this.lblSimlpleName);
            this.grpUpdateQuantity.Controls.Add(this.txtQuantityUpdate);
            this.grpUpdateQuantity.Controls.Add(this.label136);
            this.grpUpdateQuantity.Controls.Add(this.label137);
            this.grpUpdateQuantity.Location = new System.Drawing.Point(120, 107);
            this.grpUpdateQuantity.Name = "grpUpdateQuantity";
            this.grpUpdateQuantity.Size = new System.Drawing.Size(252, 66);
            this.grpUpdateQuantity.TabIndex = 6;
            this.grpUpdateQuantity.TabStop = false;
            this.grpUpdateQuantity.Text = "Update order quantity";
            //
            // btnUpdateQty
            //
            this.btnUpdateQty.Location = new System.Drawing.Point(189, 38);
            this.btnUpdateQty.Name = "btnUpdateQty";
            this.btnUpdateQty.Size = new System.Drawing.Size(60, 21);
            this.btnUpdateQty.TabIndex = 1;
            this.btnUpdateQty.Text = "Update";
            this.btnUpdateQty.UseVisualStyleBackColor = true;
            this.btnUpdateQty.Click += new System.EventHandler(this.btnUpdateQty_Click);
            //
            // lblDesc
            //
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(151, 42);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(35, 13);
            this.lblDesc.TabIndex = 183;
            this.lblDesc.Text = "Name";
            //
            // lblSimlpleName
            //
            this.lblSimlpleName.AutoSize = true;
            this.lblSimlpleName.Location = new System.Drawing.Point(61, 16);
            this.lblSimlpleName.Name = "lblSimlpleName";
            this.lblSimlpleName.Size = new System.Drawing.Size(35, 13);
            this.lblSimlpleName.TabIndex = 182;
            this.lblSimlpleName.Text = "Name";
            //
            // txtQuantityUpdate
            //
            this.txtQuantityUpdate.Location = new System.Drawing.Point(64, 38);
            this.txtQuantityUpdate.Name = "txtQuantityUpdate";
            this.txtQuantityUpdate.Size = new System.Drawing.Size(87, 20);
            this.txtQuantityUpdate.TabIndex = 0;
            //
            // label136
            //
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(11, 16);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(35, 13);
            this.label136.TabIndex = 180;
            this.label136.Text = "Name";
            //
            // label137
            //
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(11, 42);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(46, 13);
            this.label137.TabIndex = 179;
            this.label137.Text = "Quantity";
            //
            // btnSearchTransactionforNotes
            //
            this.btnSearchTransactionforNotes.Location = new System.Drawing.Point(375, 61);
            this.btnSearchTransactionforNotes.Name = "btnSearchTransactionforNotes";
            this.btnSearchTransactionforNotes.Size = new System.Drawing.Size(49, 21);
            this.btnSearchTransactionforNotes.TabIndex = 169;
            this.btnSearchTransactionforNotes.Text = "Search";
            this.btnSearchTransactionforNotes.UseVisualStyleBackColor = true;
            this.btnSearchTransactionforNotes.Click += new System.EventHandler(this.btnSearchTransactionforNotes_Click);
            //
            // label135
            //
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(25, 88);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(61, 13);
            this.label135.TabIndex = 181;
            this.label135.Text = "Order Items";
            //
            // grpCustomerTranscation
            //
            this.grpCustomerTranscation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCustomerTranscation.Controls.Add(this.btnDischargeForm);
            this.grpCustomerTranscation.Controls.Add(this.btnGSTSlip);
            this.grpCustomerTranscation.Controls.Add(this.lblTransactionId);
            this.grpCustomerTranscation.Controls.Add(this.btnEmail);
            this.grpCustomerTranscation.Controls.Add(this.grpSearchTransaction);
            this.grpCustomerTranscation.Controls.Add(this.btnNewTransaction);
            this.grpCustomerTranscation.Controls.Add(this.Pic_trans);
            this.grpCustomerTranscation.Controls.Add(this.lblCustomId);
            this.grpCustomerTranscation.Controls.Add(this.btnPrintDoctorPrescription);
            this.grpCustomerTranscation.Controls.Add(this.lblCustID);
            this.grpCustomerTranscation.Controls.Add(this.grdViewCustomerTransaction);
            this.grpCustomerTranscation.Controls.Add(this.btnSearch);
            this.grpCustomerTranscation.Controls.Add(this.cmbCustomerSearchAttribute);
            this.grpCustomerTranscation.Controls.Add(this.txtCustId);
            this.grpCustomerTranscation.Controls.Add(this.btnPrintInvoice);
            this.grpCustomerTranscation.Location = new System.Drawing.Point(3, 0);
            this.grpCustomerTranscation.Name = "grpCustomerTranscation";
            this.grpCustomerTranscation.Size = new System.Drawing.Size(1069, 194);
            this.grpCustomerTranscation.TabIndex = 0;
            this.grpCustomerTranscation.TabStop = false;
            this.grpCustomerTranscation.Text = "Customer Transcation";
            this.grpCustomerTranscation.MouseHover += new System.EventHandler(this.grpCustomerTranscation_MouseHover);
            // 
            // btnDischargeForm
            // 
            this.btnDischargeForm.Location = new System.Drawing.Point(833, 23);
            this.btnDischargeForm.Name = "btnDischargeForm";
            this.btnDischargeForm.Size = new System.Drawing.Size(227, 23);
            this.btnDischargeForm.TabIndex = 204;
            this.btnDischargeForm.Text = "Write Prescription/Discharge Summary";
            this.btnDischargeForm.UseVisualStyleBackColor = true;
            this.btnDischargeForm.Click += new System.EventHandler(this.btnDischargeForm_Click);
            // 
            // btnGSTSlip
            // 
            this.btnGSTSlip.Location = new System.Drawing.Point(617, 23);
            this.btnGSTSlip.Name = "btnGSTSlip";
            this.btnGSTSlip.Size = new System.Drawing.Size(81, 23);
            this.btnGSTSlip.TabIndex = 64;
            this.btnGSTSlip.Text = "Print GST Slip";
            this.btnGSTSlip.UseVisualStyleBackColor = true;
            this.btnGSTSlip.Click += new System.EventHandler(this.btnGSTSlip_Click);
            // 
            // lblTransactionId
            // 
            this.lblTransactionId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransactionId.AutoSize = true;
            this.lblTransactionId.Location = new System.Drawing.Point(550, 48);
            this.lblTransactionId.Name = "lblTransactionId";
            this.lblTransactionId.Size = new System.Drawing.Size(77, 13);
            this.lblTransactionId.TabIndex = 63;
            this.lblTransactionId.Text = "Transaction ID";
            this.lblTransactionId.Click += new System.EventHandler(this.lblTransactionId_Click);
            this.lblTransactionId.DoubleClick += new System.EventHandler(this.lblTransactionId_DoubleClick);
            this.lblTransactionId.MouseLeave += new System.EventHandler(this.lblTransactionId_MouseLeave);
            this.lblTransactionId.MouseHover += new System.EventHandler(this.lblTransactionId_MouseHover);
            // 
            // btnEmail
            // 
            this.btnEmail.Location = new System.Drawing.Point(470, 23);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(81, 23);
            this.btnEmail.TabIndex = 4;
            this.btnEmail.Text = "Email Invoice";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // grpSearchTransaction
            // 
            this.grpSearchTransaction.Controls.Add(this.chkSuperceded);
            this.grpSearchTransaction.Controls.Add(this.chkAllTransaction);
            this.grpSearchTransaction.Controls.Add(this.btnSearchTransaction);
            this.grpSearchTransaction.Controls.Add(this.dateTo);
            this.grpSearchTransaction.Controls.Add(this.label49);
            this.grpSearchTransaction.Controls.Add(this.label18);
            this.grpSearchTransaction.Controls.Add(this.datefrom);
            this.grpSearchTransaction.Location = new System.Drawing.Point(8, 59);
            this.grpSearchTransaction.Name = "grpSearchTransaction";
            this.grpSearchTransaction.Size = new System.Drawing.Size(128, 122);
            this.grpSearchTransaction.TabIndex = 61;
            this.grpSearchTransaction.TabStop = false;
            this.grpSearchTransaction.Text = "Search Transaction";
            this.grpSearchTransaction.MouseHover += new System.EventHandler(this.grpCustomerTranscation_MouseHover);
            // 
            // chkSuperceded
            // 
            this.chkSuperceded.AutoSize = true;
            this.chkSuperceded.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSuperceded.Location = new System.Drawing.Point(32, 29);
            this.chkSuperceded.Name = "chkSuperceded";
            this.chkSuperceded.Size = new System.Drawing.Size(84, 17);
            this.chkSuperceded.TabIndex = 63;
            this.chkSuperceded.Text = "Superceded";
            this.chkSuperceded.UseVisualStyleBackColor = true;
            // 
            // chkAllTransaction
            // 
            this.chkAllTransaction.AutoSize = true;
            this.chkAllTransaction.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllTransaction.Checked = true;
            this.chkAllTransaction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllTransaction.Location = new System.Drawing.Point(20, 12);
            this.chkAllTransaction.Name = "chkAllTransaction";
            this.chkAllTransaction.Size = new System.Drawing.Size(96, 17);
            this.chkAllTransaction.TabIndex = 0;
            this.chkAllTransaction.Text = "All Transaction";
            this.chkAllTransaction.UseVisualStyleBackColor = true;
            this.chkAllTransaction.CheckedChanged += new System.EventHandler(this.chkAllTransaction_CheckedChanged);
            // 
            // btnSearchTransaction
            // 
            this.btnSearchTransaction.Location = new System.Drawing.Point(49, 95);
            this.btnSearchTransaction.Name = "btnSearchTransaction";
            this.btnSearchTransaction.Size = new System.Drawing.Size(66, 23);
            this.btnSearchTransaction.TabIndex = 3;
            this.btnSearchTransaction.Text = "Search";
            this.btnSearchTransaction.UseVisualStyleBackColor = true;
            this.btnSearchTransaction.Click += new System.EventHandler(this.btnSearchTransaction_Click);
            // 
            // dateTo
            // 
            this.dateTo.CustomFormat = "dd/MM/yyyy hh:mm:ss";
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTo.Location = new System.Drawing.Point(36, 71);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(80, 20);
            this.dateTo.TabIndex = 2;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(7, 67);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(20, 13);
            this.label49.TabIndex = 62;
            this.label49.Text = "To";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(30, 13);
            this.label18.TabIndex = 61;
            this.label18.Text = "From";
            // 
            // datefrom
            // 
            this.datefrom.CustomFormat = "dd/MM/yyyy hh:mm:ss";
            this.datefrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datefrom.Location = new System.Drawing.Point(36, 48);
            this.datefrom.Name = "datefrom";
            this.datefrom.Size = new System.Drawing.Size(80, 20);
            this.datefrom.TabIndex = 1;
            // 
            // btnNewTransaction
            // 
            this.btnNewTransaction.Location = new System.Drawing.Point(386, 23);
            this.btnNewTransaction.Name = "btnNewTransaction";
            this.btnNewTransaction.Size = new System.Drawing.Size(81, 23);
            this.btnNewTransaction.TabIndex = 3;
            this.btnNewTransaction.Text = "+ Transaction";
            this.btnNewTransaction.UseVisualStyleBackColor = true;
            this.btnNewTransaction.Click += new System.EventHandler(this.btnNewTransaction_Click);
            // 
            // Pic_trans
            // 
            this.Pic_trans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Pic_trans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Pic_trans.Location = new System.Drawing.Point(966, 76);
            this.Pic_trans.Name = "Pic_trans";
            this.Pic_trans.Size = new System.Drawing.Size(95, 95);
            this.Pic_trans.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pic_trans.TabIndex = 8;
            this.Pic_trans.TabStop = false;
            // 
            // lblCustomId
            // 
            this.lblCustomId.AutoSize = true;
            this.lblCustomId.Location = new System.Drawing.Point(381, 26);
            this.lblCustomId.Name = "lblCustomId";
            this.lblCustomId.Size = new System.Drawing.Size(0, 13);
            this.lblCustomId.TabIndex = 7;
            // 
            // btnPrintDoctorPrescription
            // 
            this.btnPrintDoctorPrescription.Location = new System.Drawing.Point(701, 23);
            this.btnPrintDoctorPrescription.Name = "btnPrintDoctorPrescription";
            this.btnPrintDoctorPrescription.Size = new System.Drawing.Size(129, 23);
            this.btnPrintDoctorPrescription.TabIndex = 6;
            this.btnPrintDoctorPrescription.Text = "Print Doctor Prescription";
            this.btnPrintDoctorPrescription.UseVisualStyleBackColor = true;
            this.btnPrintDoctorPrescription.Click += new System.EventHandler(this.BtnPdfDoctorPrescription_Click);
            // 
            // lblCustID
            // 
            this.lblCustID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustID.AutoSize = true;
            this.lblCustID.Location = new System.Drawing.Point(553, 7);
            this.lblCustID.Name = "lblCustID";
            this.lblCustID.Size = new System.Drawing.Size(161, 13);
            this.lblCustID.TabIndex = 5;
            this.lblCustID.Text = "Your Customer ID is : BOK12345";
            // 
            // grdViewCustomerTransaction
            // 
            this.grdViewCustomerTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdViewCustomerTransaction.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdViewCustomerTransaction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdViewCustomerTransaction.Location = new System.Drawing.Point(140, 64);
            this.grdViewCustomerTransaction.Name = "grdViewCustomerTransaction";
            this.grdViewCustomerTransaction.Size = new System.Drawing.Size(822, 119);
            this.grdViewCustomerTransaction.TabIndex = 7;
            this.grdViewCustomerTransaction.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdViewCustomerTransaction_CellClick);
            this.grdViewCustomerTransaction.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdViewCustomerTransaction_RowLeave);
            this.grdViewCustomerTransaction.MouseHover += new System.EventHandler(this.grdViewCustomerTransaction_MouseHover);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(307, 23);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbCustomerSearchAttribute
            // 
            this.cmbCustomerSearchAttribute.FormattingEnabled = true;
            this.cmbCustomerSearchAttribute.Items.AddRange(new object[] {
            "Customer",
            "Transaction"});
            this.cmbCustomerSearchAttribute.Location = new System.Drawing.Point(5, 24);
            this.cmbCustomerSearchAttribute.Name = "cmbCustomerSearchAttribute";
            this.cmbCustomerSearchAttribute.Size = new System.Drawing.Size(138, 21);
            this.cmbCustomerSearchAttribute.TabIndex = 0;
            // 
            // txtCustId
            // 
            this.txtCustId.Location = new System.Drawing.Point(146, 24);
            this.txtCustId.Name = "txtCustId";
            this.txtCustId.Size = new System.Drawing.Size(158, 20);
            this.txtCustId.TabIndex = 1;
            this.txtCustId.TextChanged += new System.EventHandler(this.txtCustId_TextChanged);
            // 
            // btnPrintInvoice
            // 
            this.btnPrintInvoice.Location = new System.Drawing.Point(554, 23);
            this.btnPrintInvoice.Name = "btnPrintInvoice";
            this.btnPrintInvoice.Size = new System.Drawing.Size(60, 23);
            this.btnPrintInvoice.TabIndex = 5;
            this.btnPrintInvoice.Text = "Print Slip";
            this.btnPrintInvoice.UseVisualStyleBackColor = true;
            this.btnPrintInvoice.Click += new System.EventHandler(this.btnPrintInvoice_Click);
            // 
            // tabPageAdmin
            // 
            this.tabPageAdmin.AutoScroll = true;
            this.tabPageAdmin.BackColor = System.Drawing.Color.SeaGreen;
            this.tabPageAdmin.Controls.Add(this.tabAdmin);
            this.tabPageAdmin.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdmin.Name = "tabPageAdmin";
            this.tabPageAdmin.Size = new System.Drawing.Size(1076, 636);
            this.tabPageAdmin.TabIndex = 2;
            this.tabPageAdmin.Text = "Administration";
            // 
            // tabAdmin
            // 
            this.tabAdmin.Controls.Add(this.TabPageServices);
            this.tabAdmin.Controls.Add(this.TabPageBalanceSheet);
            this.tabAdmin.Controls.Add(this.tabPageSettings);
            this.tabAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAdmin.Location = new System.Drawing.Point(0, 0);
            this.tabAdmin.Name = "tabAdmin";
            this.tabAdmin.SelectedIndex = 0;
            this.tabAdmin.Size = new System.Drawing.Size(1076, 636);
            this.tabAdmin.TabIndex = 0;
            this.tabAdmin.SelectedIndexChanged += new System.EventHandler(this.tabAdmin_SelectedIndexChanged);
            // 
            // TabPageServices
            // 
            this.TabPageServices.BackColor = System.Drawing.Color.SeaGreen;
            this.TabPageServices.Controls.Add(this.groupBox5);
            this.TabPageServices.Controls.Add(this.grpServiceInfo);
            this.TabPageServices.Controls.Add(this.groupBox6);
            this.TabPageServices.Controls.Add(this.grpTax);
            this.TabPageServices.Controls.Add(this.groupBox1);
            this.TabPageServices.Location = new System.Drawing.Point(4, 22);
            this.TabPageServices.Name = "TabPageServices";
            this.TabPageServices.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageServices.Size = new System.Drawing.Size(1068, 610);
            this.TabPageServices.TabIndex = 0;
            this.TabPageServices.Text = "Offerings/Inventory";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtOfferingExist);
            this.groupBox5.Controls.Add(this.label118);
            this.groupBox5.Controls.Add(this.btnSearchService);
            this.groupBox5.Controls.Add(this.btnServiceUpdate);
            this.groupBox5.Controls.Add(this.btnServiceRemove);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.btnServiceAdd);
            this.groupBox5.Controls.Add(this.rbServiceProduct);
            this.groupBox5.Controls.Add(this.txtServiceName);
            this.groupBox5.Controls.Add(this.cmbServiceType);
            this.groupBox5.Controls.Add(this.cmbServiceDept);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.rbServiceService);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Location = new System.Drawing.Point(17, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(696, 78);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Offerings/Inventory";
            // 
            // txtOfferingExist
            // 
            this.txtOfferingExist.Location = new System.Drawing.Point(92, 13);
            this.txtOfferingExist.Name = "txtOfferingExist";
            this.txtOfferingExist.Size = new System.Drawing.Size(160, 20);
            this.txtOfferingExist.TabIndex = 169;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(6, 17);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(80, 13);
            this.label118.TabIndex = 168;
            this.label118.Text = "Offerings Exist?";
            // 
            // btnSearchService
            // 
            this.btnSearchService.Location = new System.Drawing.Point(256, 13);
            this.btnSearchService.Name = "btnSearchService";
            this.btnSearchService.Size = new System.Drawing.Size(49, 21);
            this.btnSearchService.TabIndex = 2;
            this.btnSearchService.Text = "Search";
            this.btnSearchService.UseVisualStyleBackColor = true;
            this.btnSearchService.Click += new System.EventHandler(this.btnSearchService_Click);
            // 
            // btnServiceUpdate
            // 
            this.btnServiceUpdate.Location = new System.Drawing.Point(628, 53);
            this.btnServiceUpdate.Name = "btnServiceUpdate";
            this.btnServiceUpdate.Size = new System.Drawing.Size(29, 21);
            this.btnServiceUpdate.TabIndex = 9;
            this.btnServiceUpdate.Text = "+/-";
            this.btnServiceUpdate.UseVisualStyleBackColor = true;
            this.btnServiceUpdate.Click += new System.EventHandler(this.btnServiceUpdate_Click);
            // 
            // btnServiceRemove
            // 
            this.btnServiceRemove.Location = new System.Drawing.Point(628, 32);
            this.btnServiceRemove.Name = "btnServiceRemove";
            this.btnServiceRemove.Size = new System.Drawing.Size(29, 21);
            this.btnServiceRemove.TabIndex = 8;
            this.btnServiceRemove.Text = "-";
            this.btnServiceRemove.UseVisualStyleBackColor = true;
            this.btnServiceRemove.Click += new System.EventHandler(this.btnServiceRemove_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(311, 48);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(49, 13);
            this.label36.TabIndex = 142;
            this.label36.Text = "Category";
            // 
            // btnServiceAdd
            // 
            this.btnServiceAdd.Location = new System.Drawing.Point(628, 11);
            this.btnServiceAdd.Name = "btnServiceAdd";
            this.btnServiceAdd.Size = new System.Drawing.Size(29, 21);
            this.btnServiceAdd.TabIndex = 7;
            this.btnServiceAdd.Text = "+";
            this.btnServiceAdd.UseVisualStyleBackColor = true;
            this.btnServiceAdd.Click += new System.EventHandler(this.btnServiceAdd_Click);
            // 
            // rbServiceProduct
            // 
            this.rbServiceProduct.AutoSize = true;
            this.rbServiceProduct.Checked = true;
            this.rbServiceProduct.Location = new System.Drawing.Point(555, 15);
            this.rbServiceProduct.Name = "rbServiceProduct";
            this.rbServiceProduct.Size = new System.Drawing.Size(62, 17);
            this.rbServiceProduct.TabIndex = 5;
            this.rbServiceProduct.TabStop = true;
            this.rbServiceProduct.Text = "Product";
            this.rbServiceProduct.UseVisualStyleBackColor = true;
            // 
            // txtServiceName
            // 
            this.txtServiceName.Location = new System.Drawing.Point(367, 13);
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(171, 20);
            this.txtServiceName.TabIndex = 3;
            // 
            // cmbServiceType
            // 
            this.cmbServiceType.AutoCompleteCustomSource.AddRange(new string[] {
            "Current Asset",
            "Fixed Asset",
            "Expenses"});
            this.cmbServiceType.FormattingEnabled = true;
            this.cmbServiceType.Location = new System.Drawing.Point(367, 44);
            this.cmbServiceType.Name = "cmbServiceType";
            this.cmbServiceType.Size = new System.Drawing.Size(171, 21);
            this.cmbServiceType.TabIndex = 4;
            this.cmbServiceType.Text = "Income";
            this.cmbServiceType.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            // 
            // cmbServiceDept
            // 
            this.cmbServiceDept.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbServiceDept.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbServiceDept.FormattingEnabled = true;
            this.cmbServiceDept.Location = new System.Drawing.Point(92, 44);
            this.cmbServiceDept.Name = "cmbServiceDept";
            this.cmbServiceDept.Size = new System.Drawing.Size(160, 21);
            this.cmbServiceDept.TabIndex = 0;
            this.cmbServiceDept.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(311, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Name";
            // 
            // rbServiceService
            // 
            this.rbServiceService.AutoSize = true;
            this.rbServiceService.Location = new System.Drawing.Point(555, 46);
            this.rbServiceService.Name = "rbServiceService";
            this.rbServiceService.Size = new System.Drawing.Size(66, 17);
            this.rbServiceService.TabIndex = 6;
            this.rbServiceService.Text = "Services";
            this.rbServiceService.UseVisualStyleBackColor = true;
            this.rbServiceService.CheckedChanged += new System.EventHandler(this.rbServiceService_CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 48);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 13);
            this.label30.TabIndex = 5;
            this.label30.Text = "Department ";
            // 
            // grpServiceInfo
            // 
            this.grpServiceInfo.Controls.Add(this.lblofferingguid);
            this.grpServiceInfo.Controls.Add(this.txtOffering);
            this.grpServiceInfo.Controls.Add(this.label152);
            this.grpServiceInfo.Controls.Add(this.linkLabel2);
            this.grpServiceInfo.Controls.Add(this.chkLiability);
            this.grpServiceInfo.Controls.Add(this.label147);
            this.grpServiceInfo.Controls.Add(this.cmbHSNPurchase);
            this.grpServiceInfo.Controls.Add(this.label21);
            this.grpServiceInfo.Controls.Add(this.btnExportInventory);
            this.grpServiceInfo.Controls.Add(this.chkClear);
            this.grpServiceInfo.Controls.Add(this.btnImportFromCSV);
            this.grpServiceInfo.Controls.Add(this.cmbHSNNo);
            this.grpServiceInfo.Controls.Add(this.listTaxOptional);
            this.grpServiceInfo.Controls.Add(this.btnTaxOptionalRemove);
            this.grpServiceInfo.Controls.Add(this.btnTaxOptionalAdd);
            this.grpServiceInfo.Controls.Add(this.label119);
            this.grpServiceInfo.Controls.Add(this.cmbTaxOptional);
            this.grpServiceInfo.Controls.Add(this.label112);
            this.grpServiceInfo.Controls.Add(this.combodeptServVrnt);
            this.grpServiceInfo.Controls.Add(this.lblVarientGUid);
            this.grpServiceInfo.Controls.Add(this.label68);
            this.grpServiceInfo.Controls.Add(this.grpVarientServices);
            this.grpServiceInfo.Controls.Add(this.btnServiceVarientUpdate);
            this.grpServiceInfo.Controls.Add(this.btnServiceVarientSearch);
            this.grpServiceInfo.Controls.Add(this.btnServiceVarientDelete);
            this.grpServiceInfo.Controls.Add(this.btnServiceVarientAdd);
            this.grpServiceInfo.Controls.Add(this.grpVarientProduct);
            this.grpServiceInfo.Controls.Add(this.lblHSNNo);
            this.grpServiceInfo.Location = new System.Drawing.Point(17, 92);
            this.grpServiceInfo.Name = "grpServiceInfo";
            this.grpServiceInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpServiceInfo.Size = new System.Drawing.Size(696, 498);
            this.grpServiceInfo.TabIndex = 1;
            this.grpServiceInfo.TabStop = false;
            this.grpServiceInfo.Text = "++Variant";
            // 
            // lblofferingguid
            // 
            this.lblofferingguid.AutoSize = true;
            this.lblofferingguid.Location = new System.Drawing.Point(199, 64);
            this.lblofferingguid.Name = "lblofferingguid";
            this.lblofferingguid.Size = new System.Drawing.Size(62, 13);
            this.lblofferingguid.TabIndex = 202;
            this.lblofferingguid.Text = "offeringguid";
            this.lblofferingguid.Visible = false;
            // 
            // txtOffering
            // 
            this.txtOffering.Location = new System.Drawing.Point(85, 40);
            this.txtOffering.Name = "txtOffering";
            this.txtOffering.Size = new System.Drawing.Size(198, 20);
            this.txtOffering.TabIndex = 201;
            this.txtOffering.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOffering_KeyDown);
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(87, 95);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(133, 13);
            this.label152.TabIndex = 200;
            this.label152.Text = "(Start application after edit)";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(86, 79);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(141, 13);
            this.linkLabel2.TabIndex = 199;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Click to edit HSN/SAC code";
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // chkLiability
            // 
            this.chkLiability.AutoSize = true;
            this.chkLiability.Location = new System.Drawing.Point(621, 37);
            this.chkLiability.Margin = new System.Windows.Forms.Padding(2);
            this.chkLiability.Name = "chkLiability";
            this.chkLiability.Size = new System.Drawing.Size(66, 17);
            this.chkLiability.TabIndex = 198;
            this.chkLiability.Text = "Liability?";
            this.chkLiability.UseVisualStyleBackColor = true;
            this.chkLiability.Visible = false;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(18, 78);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(0, 13);
            this.label147.TabIndex = 197;
            // 
            // cmbHSNPurchase
            // 
            this.cmbHSNPurchase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbHSNPurchase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSNPurchase.FormattingEnabled = true;
            this.cmbHSNPurchase.Location = new System.Drawing.Point(467, 34);
            this.cmbHSNPurchase.Name = "cmbHSNPurchase";
            this.cmbHSNPurchase.Size = new System.Drawing.Size(151, 21);
            this.cmbHSNPurchase.TabIndex = 6;
            this.cmbHSNPurchase.SelectedIndexChanged += new System.EventHandler(this.cmbHSNPurchase_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(347, 38);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(107, 13);
            this.label21.TabIndex = 195;
            this.label21.Text = "HSN/SAC(Purchase)";
            // 
            // btnExportInventory
            // 
            this.btnExportInventory.Location = new System.Drawing.Point(456, 473);
            this.btnExportInventory.Name = "btnExportInventory";
            this.btnExportInventory.Size = new System.Drawing.Size(71, 21);
            this.btnExportInventory.TabIndex = 13;
            this.btnExportInventory.Text = "Export";
            this.btnExportInventory.UseVisualStyleBackColor = true;
            this.btnExportInventory.Click += new System.EventHandler(this.btnExportInventory_Click);
            // 
            // chkClear
            // 
            this.chkClear.AutoSize = true;
            this.chkClear.Checked = true;
            this.chkClear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClear.Location = new System.Drawing.Point(9, 474);
            this.chkClear.Name = "chkClear";
            this.chkClear.Size = new System.Drawing.Size(183, 17);
            this.chkClear.TabIndex = 179;
            this.chkClear.Text = "Clear data after insert and update";
            this.chkClear.UseVisualStyleBackColor = true;
            this.chkClear.Visible = false;
            // 
            // btnImportFromCSV
            // 
            this.btnImportFromCSV.Location = new System.Drawing.Point(528, 473);
            this.btnImportFromCSV.Name = "btnImportFromCSV";
            this.btnImportFromCSV.Size = new System.Drawing.Size(71, 21);
            this.btnImportFromCSV.TabIndex = 14;
            this.btnImportFromCSV.Text = "Import";
            this.btnImportFromCSV.UseVisualStyleBackColor = true;
            this.btnImportFromCSV.Click += new System.EventHandler(this.button16_Click);
            // 
            // cmbHSNNo
            // 
            this.cmbHSNNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbHSNNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSNNo.FormattingEnabled = true;
            this.cmbHSNNo.Location = new System.Drawing.Point(467, 11);
            this.cmbHSNNo.Name = "cmbHSNNo";
            this.cmbHSNNo.Size = new System.Drawing.Size(151, 21);
            this.cmbHSNNo.TabIndex = 5;
            this.cmbHSNNo.SelectedIndexChanged += new System.EventHandler(this.cmbHSNNo_SelectedIndexChanged);
            // 
            // listTaxOptional
            // 
            this.listTaxOptional.FormattingEnabled = true;
            this.listTaxOptional.Location = new System.Drawing.Point(467, 80);
            this.listTaxOptional.Name = "listTaxOptional";
            this.listTaxOptional.Size = new System.Drawing.Size(211, 43);
            this.listTaxOptional.TabIndex = 10;
            // 
            // btnTaxOptionalRemove
            // 
            this.btnTaxOptionalRemove.Location = new System.Drawing.Point(649, 57);
            this.btnTaxOptionalRemove.Name = "btnTaxOptionalRemove";
            this.btnTaxOptionalRemove.Size = new System.Drawing.Size(29, 21);
            this.btnTaxOptionalRemove.TabIndex = 9;
            this.btnTaxOptionalRemove.Text = "-";
            this.btnTaxOptionalRemove.UseVisualStyleBackColor = true;
            this.btnTaxOptionalRemove.Click += new System.EventHandler(this.btnTaxOptionalRemove_Click);
            // 
            // btnTaxOptionalAdd
            // 
            this.btnTaxOptionalAdd.Location = new System.Drawing.Point(620, 57);
            this.btnTaxOptionalAdd.Name = "btnTaxOptionalAdd";
            this.btnTaxOptionalAdd.Size = new System.Drawing.Size(29, 21);
            this.btnTaxOptionalAdd.TabIndex = 8;
            this.btnTaxOptionalAdd.Text = "+";
            this.btnTaxOptionalAdd.UseVisualStyleBackColor = true;
            this.btnTaxOptionalAdd.Click += new System.EventHandler(this.btnTaxOptionalAdd_Click);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(347, 61);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(81, 13);
            this.label119.TabIndex = 175;
            this.label119.Text = "Taxes(Optional)";
            // 
            // cmbTaxOptional
            // 
            this.cmbTaxOptional.AutoCompleteCustomSource.AddRange(new string[] {
            "Current Asset",
            "Fixed Asset",
            "Expenses"});
            this.cmbTaxOptional.FormattingEnabled = true;
            this.cmbTaxOptional.Location = new System.Drawing.Point(467, 57);
            this.cmbTaxOptional.Name = "cmbTaxOptional";
            this.cmbTaxOptional.Size = new System.Drawing.Size(151, 21);
            this.cmbTaxOptional.TabIndex = 7;
            this.cmbTaxOptional.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(15, 18);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(62, 13);
            this.label112.TabIndex = 173;
            this.label112.Text = "Department";
            // 
            // combodeptServVrnt
            // 
            this.combodeptServVrnt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.combodeptServVrnt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.combodeptServVrnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combodeptServVrnt.FormattingEnabled = true;
            this.combodeptServVrnt.Location = new System.Drawing.Point(85, 14);
            this.combodeptServVrnt.Name = "combodeptServVrnt";
            this.combodeptServVrnt.Size = new System.Drawing.Size(198, 21);
            this.combodeptServVrnt.TabIndex = 0;
            this.combodeptServVrnt.DropDown += new System.EventHandler(this.cmblistdept_DropDown);
            this.combodeptServVrnt.SelectedIndexChanged += new System.EventHandler(this.combodeptServVrnt_SelectedIndexChanged);
            // 
            // lblVarientGUid
            // 
            this.lblVarientGUid.AutoSize = true;
            this.lblVarientGUid.Location = new System.Drawing.Point(83, 64);
            this.lblVarientGUid.Name = "lblVarientGUid";
            this.lblVarientGUid.Size = new System.Drawing.Size(40, 13);
            this.lblVarientGUid.TabIndex = 3;
            this.lblVarientGUid.Text = "Variant";
            this.lblVarientGUid.Visible = false;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(15, 44);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(49, 13);
            this.label68.TabIndex = 167;
            this.label68.Text = "Offerings";
            // 
            // grpVarientServices
            // 
            this.grpVarientServices.Controls.Add(this.lblProviderGuid);
            this.grpVarientServices.Controls.Add(this.txtAssociateProvider);
            this.grpVarientServices.Controls.Add(this.btnRemoveComponenet);
            this.grpVarientServices.Controls.Add(this.listComponent);
            this.grpVarientServices.Controls.Add(this.btnAddComponent);
            this.grpVarientServices.Controls.Add(this.btnSearchProvider);
            this.grpVarientServices.Controls.Add(this.label10);
            this.grpVarientServices.Controls.Add(this.TxtServiceVarientCost);
            this.grpVarientServices.Controls.Add(this.lblCost);
            this.grpVarientServices.Location = new System.Drawing.Point(11, 345);
            this.grpVarientServices.Name = "grpVarientServices";
            this.grpVarientServices.Size = new System.Drawing.Size(676, 118);
            this.grpVarientServices.TabIndex = 12;
            this.grpVarientServices.TabStop = false;
            this.grpVarientServices.Text = "Services";
            // 
            // lblProviderGuid
            // 
            this.lblProviderGuid.AutoSize = true;
            this.lblProviderGuid.Location = new System.Drawing.Point(121, 102);
            this.lblProviderGuid.Name = "lblProviderGuid";
            this.lblProviderGuid.Size = new System.Drawing.Size(41, 13);
            this.lblProviderGuid.TabIndex = 203;
            this.lblProviderGuid.Text = "";
            this.lblProviderGuid.Visible = false;
            // 
            // txtAssociateProvider
            // 
            this.txtAssociateProvider.Location = new System.Drawing.Point(124, 11);
            this.txtAssociateProvider.Name = "txtAssociateProvider";
            this.txtAssociateProvider.Size = new System.Drawing.Size(312, 20);
            this.txtAssociateProvider.TabIndex = 0;
            this.txtAssociateProvider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAssociateProvider_KeyDown);
            // 
            // btnRemoveComponenet
            // 
            this.btnRemoveComponenet.Location = new System.Drawing.Point(442, 77);
            this.btnRemoveComponenet.Name = "btnRemoveComponenet";
            this.btnRemoveComponenet.Size = new System.Drawing.Size(82, 21);
            this.btnRemoveComponenet.TabIndex = 5;
            this.btnRemoveComponenet.Text = "- Component";
            this.btnRemoveComponenet.UseVisualStyleBackColor = true;
            this.btnRemoveComponenet.Click += new System.EventHandler(this.btnRemoveComponenet_Click);
            // 
            // listComponent
            // 
            this.listComponent.FormattingEnabled = true;
            this.listComponent.Location = new System.Drawing.Point(124, 57);
            this.listComponent.Name = "listComponent";
            this.listComponent.Size = new System.Drawing.Size(312, 43);
            this.listComponent.TabIndex = 3;
            // 
            // btnAddComponent
            // 
            this.btnAddComponent.Location = new System.Drawing.Point(442, 55);
            this.btnAddComponent.Name = "btnAddComponent";
            this.btnAddComponent.Size = new System.Drawing.Size(82, 21);
            this.btnAddComponent.TabIndex = 4;
            this.btnAddComponent.Text = "+ Component";
            this.btnAddComponent.UseVisualStyleBackColor = true;
            this.btnAddComponent.Click += new System.EventHandler(this.btnAddComponent_Click);
            // 
            // btnSearchProvider
            // 
            this.btnSearchProvider.Location = new System.Drawing.Point(442, 11);
            this.btnSearchProvider.Name = "btnSearchProvider";
            this.btnSearchProvider.Size = new System.Drawing.Size(82, 21);
            this.btnSearchProvider.TabIndex = 1;
            this.btnSearchProvider.Text = "Search";
            this.btnSearchProvider.UseVisualStyleBackColor = true;
            this.btnSearchProvider.Click += new System.EventHandler(this.btnSearchProvider_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(46, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 144;
            this.label10.Text = "Associate to";
            // 
            // TxtServiceVarientCost
            // 
            this.TxtServiceVarientCost.Location = new System.Drawing.Point(124, 34);
            this.TxtServiceVarientCost.Name = "TxtServiceVarientCost";
            this.TxtServiceVarientCost.Size = new System.Drawing.Size(312, 20);
            this.TxtServiceVarientCost.TabIndex = 2;
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(50, 34);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(28, 13);
            this.lblCost.TabIndex = 9;
            this.lblCost.Text = "Cost";
            // 
            // btnServiceVarientUpdate
            // 
            this.btnServiceVarientUpdate.Location = new System.Drawing.Point(629, 473);
            this.btnServiceVarientUpdate.Name = "btnServiceVarientUpdate";
            this.btnServiceVarientUpdate.Size = new System.Drawing.Size(29, 21);
            this.btnServiceVarientUpdate.TabIndex = 16;
            this.btnServiceVarientUpdate.Text = "+/-";
            this.btnServiceVarientUpdate.UseVisualStyleBackColor = true;
            this.btnServiceVarientUpdate.Click += new System.EventHandler(this.btnServiceVarientUpdate_Click);
            // 
            // btnServiceVarientSearch
            // 
            this.btnServiceVarientSearch.Location = new System.Drawing.Point(285, 41);
            this.btnServiceVarientSearch.Name = "btnServiceVarientSearch";
            this.btnServiceVarientSearch.Size = new System.Drawing.Size(51, 21);
            this.btnServiceVarientSearch.TabIndex = 2;
            this.btnServiceVarientSearch.Text = "Search";
            this.btnServiceVarientSearch.UseVisualStyleBackColor = true;
            this.btnServiceVarientSearch.Click += new System.EventHandler(this.btnServiceVarientSearch_Click);
            // 
            // btnServiceVarientDelete
            // 
            this.btnServiceVarientDelete.Location = new System.Drawing.Point(659, 473);
            this.btnServiceVarientDelete.Name = "btnServiceVarientDelete";
            this.btnServiceVarientDelete.Size = new System.Drawing.Size(29, 21);
            this.btnServiceVarientDelete.TabIndex = 17;
            this.btnServiceVarientDelete.Text = "-";
            this.btnServiceVarientDelete.UseVisualStyleBackColor = true;
            this.btnServiceVarientDelete.Click += new System.EventHandler(this.btnServiceVarientDelete_Click);
            // 
            // btnServiceVarientAdd
            // 
            this.btnServiceVarientAdd.Location = new System.Drawing.Point(600, 473);
            this.btnServiceVarientAdd.Name = "btnServiceVarientAdd";
            this.btnServiceVarientAdd.Size = new System.Drawing.Size(29, 21);
            this.btnServiceVarientAdd.TabIndex = 15;
            this.btnServiceVarientAdd.Text = "+";
            this.btnServiceVarientAdd.UseVisualStyleBackColor = true;
            this.btnServiceVarientAdd.Click += new System.EventHandler(this.btnServiceVarientAdd_Click);
            // 
            // grpVarientProduct
            // 
            this.grpVarientProduct.Controls.Add(this.linkLabelSupp);
            this.grpVarientProduct.Controls.Add(this.chkLevyTax);
            this.grpVarientProduct.Controls.Add(this.btnProdImage);
            this.grpVarientProduct.Controls.Add(this.lblSupplierGuid);
            this.grpVarientProduct.Controls.Add(this.lblSupplierInfo);
            this.grpVarientProduct.Controls.Add(this.label141);
            this.grpVarientProduct.Controls.Add(this.txtColor);
            this.grpVarientProduct.Controls.Add(this.label140);
            this.grpVarientProduct.Controls.Add(this.txtSize);
            this.grpVarientProduct.Controls.Add(this.txtSP);
            this.grpVarientProduct.Controls.Add(this.label16);
            this.grpVarientProduct.Controls.Add(this.itemtypeUnit);
            this.grpVarientProduct.Controls.Add(this.lblSupplierLabel);
            this.grpVarientProduct.Controls.Add(this.cmbManufacturerVarient);
            this.grpVarientProduct.Controls.Add(this.label102);
            this.grpVarientProduct.Controls.Add(this.label120);
            this.grpVarientProduct.Controls.Add(this.txtGetN);
            this.grpVarientProduct.Controls.Add(this.txtBuyN);
            this.grpVarientProduct.Controls.Add(this.label117);
            this.grpVarientProduct.Controls.Add(this.label95);
            this.grpVarientProduct.Controls.Add(this.chkDiscountbyManufacturer);
            this.grpVarientProduct.Controls.Add(this.chkDiscountbySeller);
            this.grpVarientProduct.Controls.Add(this.picproduct);
            this.grpVarientProduct.Controls.Add(this.label39);
            this.grpVarientProduct.Controls.Add(this.TxtServiceVarientAttribute);
            this.grpVarientProduct.Controls.Add(this.label13);
            this.grpVarientProduct.Controls.Add(this.TxtServiceVarientLot);
            this.grpVarientProduct.Controls.Add(this.textServiceVarientMRP);
            this.grpVarientProduct.Controls.Add(this.txtMPP);
            this.grpVarientProduct.Controls.Add(this.label34);
            this.grpVarientProduct.Controls.Add(this.grpService_dateTimeExpiryDate);
            this.grpVarientProduct.Controls.Add(this.grpService_txtStock);
            this.grpVarientProduct.Controls.Add(this.label37);
            this.grpVarientProduct.Controls.Add(this.lblServiceCost);
            this.grpVarientProduct.Controls.Add(this.label22);
            this.grpVarientProduct.Controls.Add(this.label40);
            this.grpVarientProduct.Controls.Add(this.txtProductVarientDiscount);
            this.grpVarientProduct.Controls.Add(this.txtProductVarientBarCode);
            this.grpVarientProduct.Controls.Add(this.label52);
            this.grpVarientProduct.Location = new System.Drawing.Point(11, 131);
            this.grpVarientProduct.Name = "grpVarientProduct";
            this.grpVarientProduct.Size = new System.Drawing.Size(676, 207);
            this.grpVarientProduct.TabIndex = 11;
            this.grpVarientProduct.TabStop = false;
            this.grpVarientProduct.Text = "Product";
            // 
            // linkLabelSupp
            // 
            this.linkLabelSupp.AutoSize = true;
            this.linkLabelSupp.Location = new System.Drawing.Point(369, 183);
            this.linkLabelSupp.Name = "linkLabelSupp";
            this.linkLabelSupp.Size = new System.Drawing.Size(85, 13);
            this.linkLabelSupp.TabIndex = 200;
            this.linkLabelSupp.TabStop = true;
            this.linkLabelSupp.Text = "[Assign Supplier)";
            this.linkLabelSupp.Visible = false;
            this.linkLabelSupp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // chkLevyTax
            // 
            this.chkLevyTax.AutoSize = true;
            this.chkLevyTax.Checked = true;
            this.chkLevyTax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLevyTax.Location = new System.Drawing.Point(537, 20);
            this.chkLevyTax.Name = "chkLevyTax";
            this.chkLevyTax.Size = new System.Drawing.Size(70, 17);
            this.chkLevyTax.TabIndex = 13;
            this.chkLevyTax.Text = "Levy Tax";
            this.chkLevyTax.UseVisualStyleBackColor = true;
            // 
            // btnProdImage
            // 
            this.btnProdImage.Location = new System.Drawing.Point(537, 40);
            this.btnProdImage.Name = "btnProdImage";
            this.btnProdImage.Size = new System.Drawing.Size(75, 21);
            this.btnProdImage.TabIndex = 15;
            this.btnProdImage.Text = "Image";
            this.btnProdImage.UseVisualStyleBackColor = true;
            this.btnProdImage.Click += new System.EventHandler(this.btnProdImage_Click);
            // 
            // lblSupplierGuid
            // 
            this.lblSupplierGuid.AutoSize = true;
            this.lblSupplierGuid.Location = new System.Drawing.Point(369, 184);
            this.lblSupplierGuid.Name = "lblSupplierGuid";
            this.lblSupplierGuid.Size = new System.Drawing.Size(41, 13);
            this.lblSupplierGuid.TabIndex = 21;
            this.lblSupplierGuid.Text = "label14";
            this.lblSupplierGuid.Visible = false;
            // 
            // lblSupplierInfo
            // 
            this.lblSupplierInfo.AutoSize = true;
            this.lblSupplierInfo.Location = new System.Drawing.Point(369, 160);
            this.lblSupplierInfo.Name = "lblSupplierInfo";
            this.lblSupplierInfo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSupplierInfo.Size = new System.Drawing.Size(71, 13);
            this.lblSupplierInfo.TabIndex = 20;
            this.lblSupplierInfo.Text = "Suppliername";
            this.lblSupplierInfo.Visible = false;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(277, 115);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(31, 13);
            this.label141.TabIndex = 199;
            this.label141.Text = "Color";
            // 
            // txtColor
            // 
            this.txtColor.Location = new System.Drawing.Point(369, 111);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(149, 20);
            this.txtColor.TabIndex = 18;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(277, 92);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(27, 13);
            this.label140.TabIndex = 197;
            this.label140.Text = "Size";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(369, 88);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(149, 20);
            this.txtSize.TabIndex = 17;
            // 
            // txtSP
            // 
            this.txtSP.Location = new System.Drawing.Point(109, 66);
            this.txtSP.Name = "txtSP";
            this.txtSP.Size = new System.Drawing.Size(155, 20);
            this.txtSP.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 13);
            this.label16.TabIndex = 195;
            this.label16.Text = "SP";
            // 
            // itemtypeUnit
            // 
            this.itemtypeUnit.AutoCompleteCustomSource.AddRange(new string[] {
            "Current Asset",
            "Fixed Asset",
            "Expenses"});
            this.itemtypeUnit.FormattingEnabled = true;
            this.itemtypeUnit.Items.AddRange(new object[] {
            "Pcs",
            "Kg",
            "m",
            "gm",
            "ton",
            "box"});
            this.itemtypeUnit.Location = new System.Drawing.Point(222, 88);
            this.itemtypeUnit.Name = "itemtypeUnit";
            this.itemtypeUnit.Size = new System.Drawing.Size(42, 21);
            this.itemtypeUnit.TabIndex = 4;
            this.itemtypeUnit.Text = "Pcs";
            // 
            // lblSupplierLabel
            // 
            this.lblSupplierLabel.AutoSize = true;
            this.lblSupplierLabel.Location = new System.Drawing.Point(277, 160);
            this.lblSupplierLabel.Name = "lblSupplierLabel";
            this.lblSupplierLabel.Size = new System.Drawing.Size(45, 13);
            this.lblSupplierLabel.TabIndex = 190;
            this.lblSupplierLabel.Text = "Supplier";
            this.lblSupplierLabel.Visible = false;
            // 
            // cmbManufacturerVarient
            // 
            this.cmbManufacturerVarient.FormattingEnabled = true;
            this.cmbManufacturerVarient.Location = new System.Drawing.Point(369, 41);
            this.cmbManufacturerVarient.Name = "cmbManufacturerVarient";
            this.cmbManufacturerVarient.Size = new System.Drawing.Size(149, 21);
            this.cmbManufacturerVarient.TabIndex = 14;
            this.cmbManufacturerVarient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbManufacturerVarient_KeyDown);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(277, 45);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(70, 13);
            this.label102.TabIndex = 186;
            this.label102.Text = "Manufacturer";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(438, 22);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(13, 13);
            this.label120.TabIndex = 11;
            this.label120.Text = "&&";
            // 
            // txtGetN
            // 
            this.txtGetN.Location = new System.Drawing.Point(456, 18);
            this.txtGetN.Name = "txtGetN";
            this.txtGetN.Size = new System.Drawing.Size(62, 20);
            this.txtGetN.TabIndex = 12;
            // 
            // txtBuyN
            // 
            this.txtBuyN.Location = new System.Drawing.Point(369, 18);
            this.txtBuyN.Name = "txtBuyN";
            this.txtBuyN.Size = new System.Drawing.Size(62, 20);
            this.txtBuyN.TabIndex = 10;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(277, 22);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(78, 13);
            this.label117.TabIndex = 182;
            this.label117.Text = "Buy(n) && Get(n)";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(7, 186);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(63, 13);
            this.label95.TabIndex = 181;
            this.label95.Text = "Discount by";
            // 
            // chkDiscountbyManufacturer
            // 
            this.chkDiscountbyManufacturer.AutoSize = true;
            this.chkDiscountbyManufacturer.Location = new System.Drawing.Point(174, 184);
            this.chkDiscountbyManufacturer.Name = "chkDiscountbyManufacturer";
            this.chkDiscountbyManufacturer.Size = new System.Drawing.Size(88, 17);
            this.chkDiscountbyManufacturer.TabIndex = 9;
            this.chkDiscountbyManufacturer.Text = "Manufacturer";
            this.chkDiscountbyManufacturer.UseVisualStyleBackColor = true;
            // 
            // chkDiscountbySeller
            // 
            this.chkDiscountbySeller.AutoSize = true;
            this.chkDiscountbySeller.Checked = true;
        }
    }
}
