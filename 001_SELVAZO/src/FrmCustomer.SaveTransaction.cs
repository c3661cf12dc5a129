/*
 * Copies the form's inputs into the transaction held in _trasaction and saves it through
 * _TransactionServices, then refreshes the grid, shows a message and prints when asked. A
 * non-empty TransactionGuid selects the edit path: a cancel toggle, then a payment-status change
 * or partial payment, each saved separately and followed by a balance-sheet update unless the
 * document is proforma, with a plain save if neither step saved. Otherwise the new-transaction
 * path works out the pending amount, warns on small interstate tax groups, needs an amount and a
 * payment reference, checks stock for sales, then saves and updates the balance sheet. The fields
 * _PartialAmt, _LateFee, _Settlement, _PreviousPending and _PendingStatusChanged carry values
 * between calls and are reset after successful saves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        /// <summary>
        /// Returns true only when the transaction was written. bPrint also calls PrintDoc and
        /// suppresses the success message.
        /// </summary>
        private bool SaveTransaction(bool bPrint = false)
        {
            // With nothing loaded the method returns at once and changes no field.
            if (_trasaction == null)
            {
                return false;
            }
            _trasaction.AdditionalNote = txtTxnAdditionalNote.Text;

            _trasaction.SalaryMonth = comboSalMonth.SelectedValue.ToString();

            decimal decAmount = 0;
            // Amount is overwritten only when the text parses, so unparsable text keeps the
            // previous amount.
            if (decimal.TryParse(txtAmount.Text, out decAmount))
                _trasaction.Amount = decAmount;

            // The Salary radio forces a non-sales Salary type. Otherwise the type comes from the
            // combo text, and IsSales is only set later, on the new-transaction path.
            if (rbSalay.Checked)
            {
                _trasaction.eBusinessType = eBusinessType.Salary;
                _trasaction.IsSales = false;
            }
            else
            {
                _trasaction.eBusinessType = GeneralHelper.BusinessType(cmbBusinessType.Text);
            }

            // _PartialAmt is rebuilt from the text box on every call. decPartialPayment keeps the
            // typed value because _PartialAmt can be zeroed or replaced further down.
            _PartialAmt = 0;
            decimal decPartialPayment = 0;
            if (decimal.TryParse(txtPartialPayment.Text, out decPartialPayment))
            {
                _PartialAmt = decPartialPayment;
            }
            // Every return below sits inside this using block, so the CursorWait object is
            // disposed on each exit.
            using (new CursorWait(this, true, true))
            {
                _trasaction.SaleType = cmbSaletype.Text;

                
                // A non-empty Guid marks a transaction that is already stored, so the edit path
                // runs.
                if (_trasaction.TransactionGuid != Guid.Empty)
                {
                    // Only the Month properties are compared. A picked date in a different month
                    // number rejects the whole save before anything is written.
                    if (_trasaction.DateCreated.Month != dtNewDate.Value.Month)
                    {
                        MessageBox.Show("Date can be adjusted in same month.");
                        return false;
                    }

                    // bUpdateBalanceSheet records whether the cancel or payment step already
                    // saved. If neither did, the block at the end of this path performs a plain
                    // save.
                    bool bUpdateBalanceSheet = false;
                    bool bMasterCancelUpdate = false;
                    if (_trasaction.Cancel != chkcancel.Checked)
                    {

                        // A non-empty DCInvoiceNo on the stored copy means a debit/credit note
                        // exists, and cancelling is then refused.
                        Transaction refTransaction = _TransactionServices.GetTransactionIncludingDebitCredit(_trasaction.InvoiceNo.ToString(), _StoreGUID, _Superceded);
                        if (refTransaction != null && !string.IsNullOrEmpty(refTransaction.DCInvoiceNo))
                        {
                            MessageBox.Show(" This order can't be cancelled as debit/credit note has already been issued");
                            return false;
                        }
                        // The prompt comes before the cancel flag and date are set, so pressing
                        // Cancel returns with _trasaction unchanged.
                        if (MessageBox.Show("Are you sure? You can think adding debit or credit note instead. Press OK to cancel this item else Press Cancel to issue debit/credit note.", "Warning", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return false;
                        }
                        // Written as the operator name, " On ", then day/month/year with no zero
                        // padding.
                        _trasaction.LastEditedby = _Operator.Name + " On " + System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year;
                        _trasaction.Cancel = chkcancel.Checked;

                        if (_trasaction.Cancel)
                        {
                            // DateCanceled is set only when cancelling. Un-cancelling leaves the
                            // earlier value in place.
                            _trasaction.DateCanceled = DateTime.Now.Date;
                        }
                        _trasaction.DateCreated = dtNewDate.Value;
                        bMasterCancelUpdate = false;
                        // The bool result gates the balance-sheet work. The ref flag set by Insert
                        // is handed to UpdateBalanceSheet as its master flag.
                        bUpdateBalanceSheet = _TransactionServices.Insert(_trasaction, ref bMasterCancelUpdate);
                        if (bUpdateBalanceSheet)
                        {
                            // Proforma documents are saved but never posted to the balance sheet.
                            if (!Isproforma())
                            {
                                TransactionHelper.UpdateBalanceSheet(ref _PowerCustomer, ref _trasaction, ref _BalanceSheet, ref _adminservice, ref _varientServices, _gstr1Services,
                            _globalSettings, bMasterCancelUpdate, _StoreGUID, _Superceded, _PendingStatusChanged, _PartialAmt);
                                _balancesheetServices.Insert(_BalanceSheet, _Superceded);
                            }

                            // Zeroing here stops a partial payment from triggering the payment
                            // block below on its own after a cancel save.
                            _PartialAmt = 0;
                        }
                    }
               
                    // The flag is passed to UpdateBalanceSheet. It stays true until a successful
                    // payment save, a successful new save, or the out-of-stock exit resets it.
                    if (_trasaction.PaymentPending != chkPaymentpending.Checked)
                    {
                        _PendingStatusChanged = true;
                    }

                    // This block runs on a status toggle or on any positive partial payment while
                    // the transaction is still pending.
                    if (_trasaction.PaymentPending != chkPaymentpending.Checked || _PartialAmt > 0)
                    {
                        // Cancelled transactions skip payment updates entirely.
                        if (!_trasaction.Cancel)
                        {
                            // The check runs before PendingAmount and PaymentPending change, so a
                            // refused change leaves the in-memory object as it was.
                            Transaction refTransaction = _TransactionServices.GetTransactionIncludingDebitCredit(_trasaction.InvoiceNo.ToString(), _StoreGUID, _Superceded);
                            // Only a change to pending is blocked when a note exists. Marking the
                            // transaction paid is still allowed.
                            if (refTransaction != null && !string.IsNullOrEmpty(refTransaction.DCInvoiceNo) && chkPaymentpending.Checked)
                            {
                                MessageBox.Show("Payment status of this order can't be updated as debit/credit note has already been issued. You can cancel assiciated debit/credit note to change the payment status.");
                                return false;
                            }

                            if (chkPaymentpending.Checked)
                            {
                                // If an amount is already pending, the part payment is subtracted,
                                // so 500 pending minus 200 leaves 300. If nothing is pending, the
                                // full debt is rebuilt: Amount 1000 + Latefee 50 + Settlement 0 +
                                // PreviousPending 100 − 200 = 950.
                                _trasaction.PendingAmount = _trasaction.PendingAmount > 0 ? _trasaction.PendingAmount - _PartialAmt : _trasaction.Amount + _trasaction.Latefee + _trasaction.Settlement + _trasaction.PreviousPending - decPartialPayment;
                            }
                            else
                            {
                                // Paying off moves only what is still pending: a part paid
                                // earlier is already in cash.
                                _PartialAmt = _trasaction.PendingAmount;
                                _trasaction.PendingAmount = 0;
                            }
                   
                            _trasaction.LastEditedby = _Operator.Name + " On " + System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year;
                            _trasaction.PaymentPending = chkPaymentpending.Checked;

                            // A paid transaction gets today's date. A pending one gets
                            // default(DateTime), which is DateTime.MinValue.
                            if (!_trasaction.PaymentPending)
                            {
                                _trasaction.DatePaymentReceived = DateTime.Now.Date;
                            }
                            else
                            {
                                _trasaction.DatePaymentReceived = new DateTime();
                            }
                        

                            if (!_trasaction.PaymentPending)
                            {
                                // These are substring tests run in order, so a later match
                                // overrides an earlier one. Text containing both "cash" and "chq"
                                // ends as Cheque, and text matching none leaves PaymentMethod
                                // unchanged.
                                if (cmbTxnPaymentMethod.Text.ToLower().Contains("cash"))
                                {
                                    _trasaction.PaymentMethod = (int)ePaymentMethod.Cash;
                                }
                                if (cmbTxnPaymentMethod.Text.ToLower().Contains("electronic"))
                                {
                                    _trasaction.PaymentMethod = (int)ePaymentMethod.Electronic;
                                }
                                if (cmbTxnPaymentMethod.Text.ToLower().Contains("chq"))
                                {
                                    _trasaction.PaymentMethod = (int)ePaymentMethod.Cheque;
                                }
                            }
                            _trasaction.DateCreated = dtNewDate.Value;
                            bool bMasterPaymentUpdate = false;
                            // This save uses its own ref flag, so the balance-sheet update below
                            // gets the flag from this save and not from the cancel save.
                            bUpdateBalanceSheet = _TransactionServices.Insert(_trasaction, ref bMasterPaymentUpdate);
                            if (bUpdateBalanceSheet)
                            {
                                if (!Isproforma())
                                {
                                    TransactionHelper.UpdateBalanceSheet(ref _PowerCustomer, ref _trasaction, ref _BalanceSheet, ref _adminservice, ref _varientServices, _gstr1Services,
                                  _globalSettings, bMasterPaymentUpdate, _StoreGUID, _Superceded, _PendingStatusChanged, _PartialAmt);
                                    _balancesheetServices.Insert(_BalanceSheet, _Superceded);
                                }

                                // After a successful payment save, the carried-over amounts return
                                // to zero so they cannot leak into the next transaction.
                                if (EmpSalary != null)
                                {
                                    EmpSalary.Clear();
                                }

                                _PreviousPending = 0;
                                _LateFee = 0;
                                _Settlement = 0;
                                _PartialAmt = 0;
                                _PendingStatusChanged = false;
                            }
                        }
                    }
                    // This fallback covers the cases where no cancel or payment save happened,
                    // such as a change only to note, amount, type or date, or an earlier Insert
                    // that returned false.
                    if (!bUpdateBalanceSheet)
                    {
                        _trasaction.DateCreated = dtNewDate.Value;
                      
                        {
                            bool retVal = false;
                            bUpdateBalanceSheet = _TransactionServices.Insert(_trasaction, ref retVal);
                            if (!bUpdateBalanceSheet)
                            {
                                MessageBox.Show("failed to save saved Transaction. Try to save again");
                                return false;
                            }
                        }
                    }
                    // On this path printing happens before the grid refresh, and the success
                    // message is shown only when not printing.
                    if (bPrint)
                    {
                        PrintDoc();
                    }
                    UpdateTransactionDataGridView(false, false, true);
                    if (!bPrint)
                    {
                        MessageBox.Show("Transaction updated successfully");
                    }
                    RowPreviousIndexOfTran = 0;
                    return true;
                }
                else
                {
                    // A new pending transaction takes its debt from the form-level fields, for
                    // example Amount 1000 + _LateFee 50 + _Settlement 0 + _PreviousPending 100 −
                    // partial 200 = 950. Those fields are copied onto the transaction just below.
                    if (chkPaymentpending.Checked)
                    {
                        _trasaction.PendingAmount = _trasaction.Amount + _LateFee + _Settlement + _PreviousPending - decPartialPayment;

                    }
                    else
                    {
                        _trasaction.PendingAmount = 0;
                    }

                    _trasaction.Latefee = _LateFee;
                    _trasaction.Settlement = _Settlement;
                    _trasaction.PreviousPending = _PreviousPending;

                    _trasaction.LatefeePercent = txtLatefee.Text;
                    _trasaction.PaymentPending = chkPaymentpending.Checked;

                    // Only Interstate transactions fill this map. It is keyed by tax rate and sums
                    // each item's TP. Two 18-rate items with TP 100000 and 200000 give one entry
                    // of 300000, so no prompt. For other business types the map stays empty and no
                    // warning appears.
                    Dictionary<Decimal, Decimal> SortByTax = new Dictionary<decimal, decimal>();
                    foreach (OrderItems item in _trasaction.OrderItems)
                    {
                        if (_trasaction.eBusinessType == eBusinessType.Interstate)
                        {
                            if (!SortByTax.ContainsKey(item.Tax))
                            {
                                SortByTax[item.Tax] = item.TP;
                            }
                            else
                            {
                                SortByTax[item.Tax] = SortByTax[item.Tax] + item.TP;
                            }
                        }
                    }
                    foreach (KeyValuePair<Decimal, Decimal> json in SortByTax)
                    {
                        // Each tax group below 250001 asks separately. Cancel returns false, but
                        // the pending, late-fee and settlement values set above stay on
                        // _trasaction.
                        if (json.Value < 250001)
                        {
                            if (MessageBox.Show("Some of item's cummulative invoice value sorted based on tax rate is less than 250000 specified for B2CL. Would you like to proceed?", "Warning", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                return false;
                        }

                    }

                    _trasaction.CustomerGuid = _Customer.CustomerGuid;

                    _trasaction.OperatorGuid = _Operator.CustomerGuid;
                    _trasaction.GSTN = _Customer.GSTN;
                    decimal decAmt = 0;

                    // A new transaction is saved only when the amount parses and a payment
                    // reference is present. Otherwise the user is told and the entry is kept.
                    if (decimal.TryParse(txtAmount.Text, out decAmt) && !string.IsNullOrEmpty(txtTxnRefNo.Text))
                    {
                        // Sale type "oe", compared case-insensitively, clears eComGSTN. For any
                        // other type, eComGSTN is looked up from the selected customer, and it is
                        // left untouched when nothing is selected.
                        if (cmbSaletype.Text.ToLower() != "oe")
                        {
                            if (cmbEComGSTN.SelectedValue != null)
                            {
                                Customer gstrCustomer = _customerServices.GetCustomerBasic(cmbEComGSTN.SelectedValue.ToString(), _Initial);
                                if (gstrCustomer != null)
                                {
                                    _trasaction.eComGSTN = gstrCustomer.GSTN;
                                }
                                else
                                {
                                    _trasaction.eComGSTN = "";
                                }
                            }
                        }
                        else
                        {
                            _trasaction.eComGSTN = "";
                        }
                        _trasaction.ReverseCharges = chkReverseCharge.Checked;
                        _trasaction.eInvoiceType = cmbInvoiceType.Text;

                        _trasaction.POS = cmbPlaceOfsell.Text;

                        if (cmbTxnPaymentMethod.Text.ToLower().Contains("cash"))
                        {
                            _trasaction.PaymentMethod = (int)ePaymentMethod.Cash;
                        }
                        if (cmbTxnPaymentMethod.Text.ToLower().Contains("electronic"))
                        {
                            _trasaction.PaymentMethod = (int)ePaymentMethod.Electronic;
                        }
                        if (cmbTxnPaymentMethod.Text.ToLower().Contains("chq"))
                        {
                            _trasaction.PaymentMethod = (int)ePaymentMethod.Cheque;
                        }
                        // A number is generated only when none exists, so saving again keeps the
                        // same invoice number.
                        if (string.IsNullOrEmpty(_trasaction.InvoiceNo))
                        {
                            _trasaction.InvoiceNo = GeneralHelper.InvoiceNo(_globalSettings.Initial);
                        }
                        _trasaction.PaymentRef = txtTxnRefNo.Text;
                        _trasaction.AdditionalNote = txtTxnAdditionalNote.Text.ToString();
                        _trasaction.PaymentPending = chkPaymentpending.Checked;
                        // IsSales and IsDebit both follow the Sales radio button.
                        _trasaction.IsSales = rbSales.Checked ? true : false;

                        _trasaction.IsDebit = rbSales.Checked ? true : false;

                        _trasaction.CustomerGuid = _Customer.CustomerGuid;
                        _trasaction.CusName = _Customer.Name;
                        _trasaction.StoreGuid = _StoreGUID;
                        // PushInGSTR starts false and becomes true only for non-proforma sales or
                        // reverse-charge transactions.
                        _trasaction.PushInGSTR = false;

                        List<string> outOfStockItems = new List<string>();

                        bool bStockAvailable = true;

                        // For proforma documents the stock check is skipped, and bStockAvailable
                        // stays true.
                        if (!Isproforma())
                        {
                            if (_trasaction.IsSales)
                            {
                                // IsStockAvailable fills outOfStockItems by reference. The message
                                // below uses that list to name the items.
                                bStockAvailable = TransactionHelper.IsStockAvailable(_varientServices, _trasaction, _StoreGUID, _Superceded,
                                    ref outOfStockItems);
                            }
                   
                            if (_trasaction.IsSales || _trasaction.ReverseCharges)
                            {
                                //Debit/Credit can only be handled if original sales invoice is pushed in GSTR1
                                _trasaction.PushInGSTR = true;
                            }
                        }

                        if (bStockAvailable)
                        {

                            bool bUpdateBalanceSheet = false;
                            // The ref flag filled by Insert is forwarded as the master flag to
                            // UpdateBalanceSheet.
                            if (_TransactionServices.Insert(_trasaction, ref bUpdateBalanceSheet))
                            {
                                if (!Isproforma())
                                {
                                    TransactionHelper.UpdateBalanceSheet(ref _PowerCustomer, ref _trasaction, ref _BalanceSheet, ref _adminservice, ref _varientServices, _gstr1Services,
                            _globalSettings, bUpdateBalanceSheet, _StoreGUID, _Superceded, _PendingStatusChanged, _PartialAmt);
                                    _balancesheetServices.Insert(_BalanceSheet, _Superceded);
                                }

                                UpdateTransactionDataGridView(false, false, true);
                                RowPreviousIndexOfTran = 0;
                                if (!bPrint)
                                {
                                    MessageBox.Show("Transaction saved successfully");
                                }

                                if (EmpSalary != null)
                                {
                                    EmpSalary.Clear();
                                }

                                // These resets match the payment path, so the next transaction
                                // starts without carried-over fees or pending amounts.
                                _PreviousPending = 0;
                                _LateFee = 0;
                                _Settlement = 0;
                                _PartialAmt = 0;
                                _PendingStatusChanged = false;

                                // On this path printing comes after the grid refresh and the reset
                                // fields, unlike the edit path.
                                if (bPrint)
                                {
                                    PrintDoc();
                                }

                                return true;
                            }
                            else
                            {
                                MessageBox.Show("failed to save saved Transaction. Try to save again");
                                return false;
                            }
                        }
                        else
                        {
                            // Each out-of-stock item name goes on its own line. There is no return
                            // here, so control falls to the final lines.
                            String message = "failed to save saved Transaction as some items are out of stock" + Environment.NewLine;

                            foreach (String itemName in outOfStockItems)
                            {
                                message = message + itemName + Environment.NewLine;
                            }

                            MessageBox.Show(message);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Enter the amount and a payment reference (or press Auto Generate), then save again");
                        return false;
                    }
                }
            }
            // Only the out-of-stock case reaches this point. It drops the unsaved transaction and
            // the pending-change flag, then reports failure.
            _PendingStatusChanged = false;
            _trasaction = null;
            return false;
        }

    }
}
