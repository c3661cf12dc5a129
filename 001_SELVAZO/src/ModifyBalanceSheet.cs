/*
 * A modal editor for one balance sheet, either a live Balancesheet or a BalancesheetBackup, whose
 * text boxes are filled in the constructor and re-parsed by SetValue after edits. SetValue copies
 * each typed amount into a public decimal field, then subtracts liabilities, taxes, equity,
 * retained earning and sale expenses from an asset total and writes any difference to the suspense
 * box in red. The bInitilaize flag keeps SetValue from calculating until every box is filled. A
 * parse failure sets bDataOK false and DialogResult to None, and the FormClosing handler refuses
 * to close while DialogResult is None, so OK cannot dismiss the dialog over a bad number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public partial class ModifyBalanceSheet : Form
    {
        // Cash In Hand
        public decimal Cash;
        /// <summary>
        /// These fields receive parsed box values in SetValue. The constructor zeroes Cash,
        /// BankBalance, Libalities, CHQ, Expenses, SaleExpenses, Receivables, the three tax fields
        /// and RetainedEarning, and an empty box later leaves its field as it was rather than
        /// resetting it.
        /// </summary>
        public decimal BankBalance;
        public decimal CHQ;
        public decimal Libalities;
        public decimal IncomeFromComm;
        public decimal Expenses;
        public decimal SaleExpenses;
        public decimal Receivables;
        public decimal TLS;
        public decimal TLP;
        public decimal TLRS;
        /// <summary>
        /// Settlement and Latefee, like IncomeFromComm and Expenses, are parsed like the others but
        /// take no part in the suspense calculation.
        /// </summary>
        public decimal Settlement;
        public decimal Latefee;
        /// <summary>
        /// Asset total minus liabilities and equity, unrounded, as last computed by SetValue.
        /// </summary>
        public decimal Suspenseaccount;

        /// <summary>
        /// False after the most recent SetValue met a non-empty box that did not parse; btnok_Click
        /// checks it before accepting.
        /// </summary>
        public bool bDataOK = false;

        public decimal RetainedEarning;

        /// <summary>
        /// Set from the nbsheet argument; it only changes the title and hides the settlement and
        /// late fee boxes.
        /// </summary>
        bool _nbsheet = false;
        /// <summary>
        /// True while the constructor fills the boxes. Each fill raises TextChanged, and this flag
        /// keeps SetValue from computing on a half-filled form.
        /// </summary>
        bool bInitilaize = true;

        /// <summary>
        /// Set only on the path without a backup, so SetValue uses its null check to pick which
        /// stored sheet supplies fixed asset, current asset and owner equity.
        /// </summary>
        Balancesheet _balancesheet;

        BalancesheetBackup _balancesheetback;

       
        /// <summary>
        /// A non-null backup takes priority over the sheet: its values fill the boxes, Var3
        /// supplies owner equity as text, and the last-modified label is left empty.
        /// </summary>
        public ModifyBalanceSheet(ref Balancesheet _BSheet, ref BalancesheetBackup _BSheetBack, bool nbsheet = false)
        {
            InitializeComponent();
            if (_BSheetBack ==null)
            {
              
                this._balancesheet = _BSheet;
                this.txtCashBT.Text = _BSheet.Cash.ToString();
                bDataOK = true;
                this.txtCashInBankBT.Text = _BSheet.BankBalance.ToString();
                this.txtCheck.Text = _BSheet.CHQAmount.ToString();
                this.txtLiabalitiesBT.Text = _BSheet.Libalities.ToString();
                this.txtReceivableBT.Text = _BSheet.Receivables.ToString();
                this.txtExpensesBT.Text = _BSheet.Expenses.ToString();
                this.txtSaleexpenses.Text = _BSheet.SaleExpenses.ToString();
                this.txtTaxLiablities.Text = _BSheet.TLS.ToString();
                this.txtBTLateFee.Text = _BSheet.LateFee.ToString();
                this.txtBTSettlement.Text = _BSheet.Settlement.ToString();
                this.txtRS.Text = _BSheet.TLRS.ToString();
                this.txtPurchase.Text = _BSheet.TLP.ToString();
                this.txtFixedAsset.Text = _BSheet.FixedAsset.ToString();
                this.txtCurrentAsset.Text = _BSheet.CurrentAsset.ToString();
                this.txtIncomeFromComm.Text = _BSheet.IncomeFromComm.ToString();
                // Var1 carries the retained earning as text and is shown as stored, without
                // formatting.
                this.txtRetainedEarning.Text = _BSheet.Var1;

                this._nbsheet = nbsheet;

                Cash = 0;
                BankBalance = 0;
                Libalities = 0;
                CHQ = 0;
                Expenses = 0;
                SaleExpenses = 0;
                Receivables = 0;
                TLS = 0;
                TLP = 0;
                TLRS = 0;
                RetainedEarning = 0;

                // For a new-year opening sheet the title changes and the settlement and late fee
                // boxes are hidden; their labels stay.
                if (_nbsheet)
                {
                    this.Text = "Opening balance for new financial year";

                    this.txtBTLateFee.Visible = false;
                    this.txtBTSettlement.Visible = false;
                }

                // An empty or null LastModified clears the designer placeholder text; otherwise it
                // is shown upper-cased.
                if (string.IsNullOrEmpty(_BSheet.LastModified) == false)
                {
                    this.lblLastModifiedOn.Text = _BSheet.LastModified.ToUpper();   
                }
                else
                {
                        this.lblLastModifiedOn.Text = "";
                }
                // Cleared only after every amount box is filled, so the per-box TextChanged events
                // above did no calculation.
                bInitilaize = false;

                // The stored suspense (Var2) is shown first; txtsuspense has no TextChanged
                // handler, so this write does not trigger a recalculation.
                this.txtsuspense.Text = this._balancesheet.Var2;
                decimal dsuspense = 0;
                decimal.TryParse(this.txtsuspense.Text, out dsuspense);

                // A nonzero stored suspense is shown in red and left read-only; text that does not
                // parse counts as zero here.
                if (Math.Abs(dsuspense) > 0)
                {
                    txtsuspense.ReadOnly = false;
                    txtsuspense.ForeColor = Color.Red;
                    txtsuspense.ReadOnly = true;
                }
               
                // This write comes after bInitilaize is false, so when it changes the box text its
                // TextChanged runs SetValue and the suspense box is replaced by the freshly
                // computed difference.
                this.txtOwnerEquity.Text=this._balancesheet.CustomerEquity.ToString();
            }
            else
            {
                this._balancesheetback = _BSheetBack;
                
                this.txtCashBT.Text = _balancesheetback.Cash.ToString();
                bDataOK = true;
                this.txtCashInBankBT.Text = _balancesheetback.BankBalance.ToString();
                this.txtCheck.Text = _balancesheetback.CHQAmount.ToString();
                this.txtLiabalitiesBT.Text = _balancesheetback.Libalities.ToString();
                this.txtReceivableBT.Text = _balancesheetback.Receivables.ToString();
                this.txtExpensesBT.Text = _balancesheetback.Expenses.ToString();
                this.txtSaleexpenses.Text = _balancesheetback.SaleExpenses.ToString();
                this.txtTaxLiablities.Text = _balancesheetback.TLS.ToString();
                this.txtBTLateFee.Text = _balancesheetback.LateFee.ToString();
                this.txtBTSettlement.Text = _balancesheetback.Settlement.ToString();
                this.txtRS.Text = _balancesheetback.TLRS.ToString();
                this.txtPurchase.Text = _balancesheetback.TLP.ToString();
                this.txtFixedAsset.Text = _balancesheetback.FixedAsset.ToString();
                this.txtCurrentAsset.Text = _balancesheetback.CurrentAsset.ToString();
                this.txtIncomeFromComm.Text = _balancesheetback.IncomeFromComm.ToString();
                this.txtRetainedEarning.Text = _balancesheetback.Var1;

                this._nbsheet = nbsheet;

                Cash = 0;
                BankBalance = 0;
                Libalities = 0;
                CHQ = 0;
                Expenses = 0;
                SaleExpenses = 0;
                Receivables = 0;
                TLS = 0;
                TLP = 0;
                TLRS = 0;
                RetainedEarning = 0;

                if (_nbsheet)
                {
                    this.Text = "Post opening balance for new financial year";

                    this.txtBTLateFee.Visible = false;
                    this.txtBTSettlement.Visible = false;
                }

                // A backup carries no last-modified text on this path, so the placeholder is
                // cleared.
                this.lblLastModifiedOn.Text = "";
                
                bInitilaize = false;

                this.txtsuspense.Text = this._balancesheetback.Var2;
                decimal dsuspense = 0;
                decimal.TryParse(this.txtsuspense.Text, out dsuspense);

                if (Math.Abs(dsuspense) > 0)
                {
                    txtsuspense.ReadOnly = false;
                    txtsuspense.ForeColor = Color.Red;
                    txtsuspense.ReadOnly = true;
                }

                // As on the other path, a changed owner equity text runs SetValue and recomputes
                // the suspense; if Var3 is empty the text does not change and the stored suspense
                // stays on screen.
                this.txtOwnerEquity.Text = this._balancesheetback.Var3;
            }
        }
   
        /// <summary>
        /// The OK button's DialogResult is OK, so resetting it to None keeps the form open. On good
        /// data SetValue runs once more and may itself reset DialogResult to None on a parse
        /// failure.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
           

            if (bDataOK == false)
            {
                DialogResult = DialogResult.None;
                MessageBox.Show("Entered number is not in correct format");
            }
            else
            {
                SetValue();
                txtsuspense.ReadOnly = true;

            }
    
        }

        /// <summary>
        /// Cancels any close attempt while DialogResult is None, which is how a failed parse in
        /// SetValue or btnok_Click keeps the dialog open.
        /// </summary>
        private void ModifyBalanceSheet_FormClosing(object sender, FormClosingEventArgs e)
        {
           if (this.DialogResult == DialogResult.None)
              e.Cancel = true;
        }

        /// <summary>
        /// Starts by blanking the suspense box, making it black and editable, so a balanced sheet
        /// ends with an empty box; txtRS_TextChanged locks it again afterwards.
        /// </summary>
        private void SetValue()
        {
            this.txtsuspense.Text = string.Empty;
            txtsuspense.ForeColor = Color.Black;
            txtsuspense.ReadOnly = false;
            if (bInitilaize == false)
            {
                      
                // Reset before parsing so that correcting the bad box clears an earlier failure.
                bDataOK = true;

                decimal outValues;


                // Every box follows the same rule: parsed text updates its field, empty text keeps
                // the old field value, and any other text shows a message, sets bDataOK false and
                // returns, leaving later boxes unparsed and the suspense box empty.
                if (decimal.TryParse(this.txtCashBT.Text, out outValues))
                {

                    this.Cash = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtCashBT.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtIncomeFromComm.Text, out outValues))
                {

                    this.IncomeFromComm = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtIncomeFromComm.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtCheck.Text, out outValues))
                {

                    this.CHQ = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtCheck.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtCashInBankBT.Text, out outValues))
                {

                    this.BankBalance = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtCashInBankBT.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtLiabalitiesBT.Text, out outValues))
                {

                    this.Libalities = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtLiabalitiesBT.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtReceivableBT.Text, out outValues))
                {

                    this.Receivables = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtReceivableBT.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtExpensesBT.Text, out outValues))
                {

                    this.Expenses = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtExpensesBT.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtSaleexpenses.Text, out outValues))
                {

                    this.SaleExpenses = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtSaleexpenses.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtTaxLiablities.Text, out outValues))
                {

                    this.TLS = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtTaxLiablities.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtPurchase.Text, out outValues))
                {

                    this.TLP = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtPurchase.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtRS.Text, out outValues))
                {

                    this.TLRS = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtRS.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }




                if (decimal.TryParse(this.txtBTSettlement.Text, out outValues))
                {

                    this.Settlement = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtBTSettlement.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                if (decimal.TryParse(this.txtBTLateFee.Text, out outValues))
                {

                    this.Latefee = outValues;

                }
                else if (string.IsNullOrEmpty(this.txtBTLateFee.Text) == false)
                {
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Entered number is not in correct format");
                    bDataOK = false;

                    return;

                }


                // Retained earning follows the same rule, written as a nested check.
                if (string.IsNullOrEmpty(txtRetainedEarning.Text) == false)
                {
                    if (decimal.TryParse(this.txtRetainedEarning.Text, out outValues))
                    {
                        RetainedEarning = outValues;
                    }
                    else
                    {
                        DialogResult = DialogResult.None;
                        MessageBox.Show("Entered number is not in correct format");
                        bDataOK = false;

                        return;
                    }

                }


                decimal fixedAsset, currentAsset, ownerEquity = 0;
                if (_balancesheet != null)
                {
                    fixedAsset = _balancesheet.FixedAsset;
                    currentAsset = _balancesheet.CurrentAsset;
                    ownerEquity = _balancesheet.CustomerEquity;
                }
                else
                {
                    fixedAsset = _balancesheetback.FixedAsset;
                    currentAsset = _balancesheetback.CurrentAsset;
                    // A Var3 that does not parse gives zero owner equity, since TryParse sets its
                    // output to zero on failure.
                    decimal.TryParse(_balancesheetback.Var3, out ownerEquity);
                }

                // Fixed asset, current asset and owner equity come from the stored sheet; sale
                // expenses are the typed ones that the callers save. decLibality holds the asset
                // total.
                decimal decLibality = fixedAsset + currentAsset + this.BankBalance + this.Cash + this.CHQ + this.Receivables;

                decimal othequity = this.Libalities + this.TLP + this.TLRS + this.TLS + ownerEquity + this.RetainedEarning + this.SaleExpenses;

                // Worked example: fixed 1000, current 200, bank 500, cash 300, CHQ and receivables
                // 0 give 2000; liabilities 800, purchase tax 100, sale tax 50, owner equity 1000
                // and the rest 0 give 1950, so Suspenseaccount is 50 and assets exceed
                // liabilities.
                this.Suspenseaccount = decLibality - othequity;

                double tempBalLevel = 0.001;

                // Differences of 0.001 or less leave the box empty. A difference of 0.004 passes
                // this test but rounds to 0.00, which parses back as zero below, so it is written
                // but not turned red.
                if (Math.Abs(this.Suspenseaccount) > (decimal)tempBalLevel)
                {
                    this.txtsuspense.Text = Math.Round(this.Suspenseaccount, 2).ToString();
                }

                decimal dsuspense = 0;
                decimal.TryParse(this.txtsuspense.Text, out dsuspense);

                if (Math.Abs(dsuspense) > 0)
                {
                    txtsuspense.ForeColor = Color.Red;
                    txtsuspense.ReadOnly = true;
                }
               
            }

       
        }

        /// <summary>
        /// Shared TextChanged handler for the amount boxes: each change recomputes the suspense and
        /// then locks the box that SetValue unlocked.
        /// </summary>
        private void txtRS_TextChanged(object sender, EventArgs e)
        {
           
          SetValue();
          txtsuspense.ReadOnly = true;


        }

        /// <summary>
        /// Cancel closes through the button's DialogResult of Cancel, which FormClosing lets
        /// through, so nothing is done here.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            
        }
    }
}
