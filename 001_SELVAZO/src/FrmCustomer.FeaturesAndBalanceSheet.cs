/*
 * Sets up the customer form's settings-driven state, handles closing one financial year's balance
 * sheet and opening the next, and builds the balance-sheet grid data and document printing.
 * InitFeature loads the store settings, HSN tax list, places of supply and the current-year
 * balance sheet into form fields that the other methods read. btnChange_Click stores the closing
 * sheet, inserts the new year's sheet and then saves the new year bounds in the settings, in that
 * order. GetTransactionForBalanceSheet picks a column layout from the search combo and fills it
 * through LoadGSTR or LoadAllTransactions, whose row values must follow that column order.
 * PrintDoc generates a file on the UI thread and prints it on a separate thread.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using System.Xml.Serialization;
using System.Globalization;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        #region FeatureUpdate

        /// <summary>
        /// Runs in a fixed order: settings must be loaded first because the financial year, balance
        /// sheet, currency, HSN path and place of supply all read from _globalSettings. If no
        /// settings exist for the store, it returns after the optional year and store loading, so
        /// nothing below runs, including the email-button check.
        /// </summary>
        private void InitFeature()
        {
            // Only power customers, or power customers of the store, get the financial-year and
            // store lists, and later the place-of-supply combos.
            if (IsOperatorPowerCustomer() || IsOperatorPowerCustomerOfStore())
            {
                LoadFinancialYear();
                LoadStore();
            }

            _globalSettings = _globalSettingsServices.GetSettings(_StoreGUID);
            if (_globalSettings == null)
            {
                return;
            }
            _Initial = _globalSettings.Initial;
            CurrentFinancialYear = CORE.GeneralHelper.GetFinancialYear(_globalSettings.FinancialYearStartMMDD, _globalSettings.FinancialYearEndMMDD);

            // Looks up the balance sheet for the year just computed; a null result decides below
            // whether btnUpdateBS is enabled.
            _BalanceSheet = _balancesheetServices.GetBalancesheet(_StoreGUID, _Superceded, CurrentFinancialYear);
            // en-IN is the default currency and is replaced by the settings' culture on the next
            // lines.
            _CurrencySymbol = GeneralHelper.Currency("en-IN");

            if (_globalSettings != null)
            {
                _CurrencySymbol = GeneralHelper.Currency(_globalSettings.CultureName);
            }
            // Var4 selects the folder that HSN.CSV is read from; the place-of-supply list is read
            // from POS.CSV afterwards.
            var _var4 = _globalSettings.Var4;
            string hsnpath = SELVAZO.CORE.GeneralHelper.HSNPath(_var4);
            _ListOfHSNTax = GeneralHelper.ReadHSN("HSN.CSV", hsnpath);

            _POS = GeneralHelper.POS("POS.CSV");
            SetCurrentFinancialYear();
            LoadDepartment();
            LoadMannufacture(false);
            LoadTax(cmbListOfTaxes);
            LoadTax(cmbTaxOptional);
            EnableTaxes();
            IsIGSTApplicable = false;
            UpdateBT();
            if (IsOperatorPowerCustomer() || IsOperatorPowerCustomerOfStore())
            {
                BindPos();
            }
            PopulateServiceType();
            lblSupplierInfo.Text = "";
            lblSupplierGuid.Text = "";
            lblVarientGUid.Text = "";

            EComOperator();

            // Keys by HSNGuid, so two HSN rows with the same guid make ToDictionary throw and stop
            // the rest of the setup.
            var dictHSN = _ListOfHSNTax.ToDictionary(c => c.HSNGuid, c => c.HSNNO);

            BindComboboxNone(ref this.cmbHSNNo, dictHSN, false);
            BindComboboxNone(ref this.cmbHSNPurchase, dictHSN, false);

            // Collects each distinct HSN percentage in first-seen order, for example rates 5, 12,
            // 5, 18 give 5, 12, 18, which fill cmbTaxcomponent as strings.
            _differentTaxRate = new List<decimal>();
            foreach (HSNTax hsn in _ListOfHSNTax)
            {
                if (!_differentTaxRate.Contains(hsn.HSNPercent))
                {
                    _differentTaxRate.Add(hsn.HSNPercent);
                }
            }

            ClearTransactionGroupBox(false);
            BindCombobox(ref cmbTaxcomponent, _differentTaxRate.ConvertAll(r => r.ToString()), false);
            // A closed sheet unlocks the year-change button and its two date pickers and locks the
            // close-year button, so the year can only be rolled forward from a closed sheet.
            if (_BalanceSheet != null)
            {
                btnUpdateBS.Enabled = true;
                if (_BalanceSheet.Closed)
                {
                    btnChange.Enabled = true;
                    dateTimePicker2.Enabled = true;
                    dateTimePicker3.Enabled = true;
                    btnClosefinancialyear.Enabled = false;
                }
            }
            else
            {
                btnUpdateBS.Enabled = false;
            }

            LoadMonth();

            try
            {
                // Builds 1 April of the current financial year, for example 2024 gives 01/04/2024;
                // if the text does not parse in the dd/MM/yyyy form the catch leaves FYdateFrom at
                // its previous value.
                DateTime FloorDate = DateTime.ParseExact("01/04/" + CurrentFinancialYear, "dd/MM/yyyy", null);
                FYdateFrom.Value = FloorDate;

            }
            catch
            {
            }

            BindCombobox(ref cmbAccount, new Dictionary<Guid, string>(), false);

            // Starts at A6 and checks A4 last, so A4 takes priority over POS if both radios report
            // checked.
            PrinterIndex = "A6";
            if (radioPOS.Checked)
            {
                PrinterIndex = "POS";
            }

            if (radioA4.Checked)
            {
                PrinterIndex = "A4";
            }

            // Both email buttons stay disabled when the mail settings check fails.
            if (!MailSettingOK())
            {
                btnEmail.Enabled = false;
                btnSendtestemail.Enabled = false;
            }
        }

        /// <summary>
        /// Fills both place-of-supply combos from the POS list and selects the entry that equals
        /// the store location; with no match the combos keep whatever selection binding gave them.
        /// </summary>
        private void BindPos()
        {
            BindCombobox(ref cmbPlaceOfsell, _POS, false);
            BindCombobox(ref cmbChangePOS, _POS, false);
            foreach (var pos in _POS)
            {
                if (pos == _globalSettings.storeLocation)
                {
                    cmbPlaceOfsell.Text = pos;
                    cmbChangePOS.Text = pos;
                }
            }
        }

        /// <summary>
        /// InvariantInfo.MonthNames has thirteen entries with an empty last one, so the filter
        /// leaves twelve names and the index is the month minus one, for example March selects
        /// index 2.
        /// </summary>
        private void LoadMonth()
        {
            var months = DateTimeFormatInfo.InvariantInfo.MonthNames;
            months = months.Where(x => !string.IsNullOrEmpty(x)).ToArray();
            comboSalMonth.DataSource = months;
            comboSalMonth.SelectedIndex = DateTime.Now.Month - 1;
        }

        private void SetCurrentFinancialYear()
        {
            txtCurrentFinancialYear.Text = _globalSettings.CFY.ToString();
        }

        /// <summary>
        /// Closes the current financial year and opens the next one from the dates in
        /// dateTimePicker2 and dateTimePicker3. Nothing happens unless those dates pass
        /// ValidateFinancialYear.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (GeneralHelper.ValidateFinancialYear(dateTimePicker2.Value, dateTimePicker3.Value))
            {
                // Without a sheet for the current year it falls back to the previous year's sheet;
                // if that is also missing the close is abandoned before anything is written.
                if (_BalanceSheet == null)
                {
                    using (new CursorWait(this, appStarting: true))
                    {
                        _BalanceSheet = _balancesheetServices.GetBalancesheet(_StoreGUID, _Superceded, CurrentFinancialYear - 1);
                        if (_BalanceSheet == null)
                        {
                            MessageBox.Show("Something went wrong while closing balance sheet. Do it manually or contact support team");
                            return;
                        }
                    }
                }

                BalancesheetBackup balancesheetbackup = null;

                // The dialog receives the closing sheet by reference and its edited values are
                // read back only on OK; the new-year sheet is built from the closing sheet by the
                // Balancesheet constructor before the dialog opens.
                var modifybalance = new ModifyBalanceSheet(ref _BalanceSheet, ref balancesheetbackup, false);
                var _balancesheet = new Balancesheet(_BalanceSheet);
                if (modifybalance.ShowDialog() == DialogResult.OK)
                {
                    _balancesheet.Cash = modifybalance.Cash;
                    _balancesheet.BankBalance = modifybalance.BankBalance;
                    _balancesheet.CHQAmount = modifybalance.CHQ;
                    _balancesheet.Libalities = modifybalance.Libalities;
                    _balancesheet.Expenses = modifybalance.Expenses;
                    _balancesheet.SaleExpenses = modifybalance.SaleExpenses;
                    _balancesheet.Receivables = modifybalance.Receivables;
                    _balancesheet.TLS = modifybalance.TLS;
                    _balancesheet.TLP = modifybalance.TLP;
                    _balancesheet.TLRS = modifybalance.TLRS;
                    // Retained earnings and the suspense account have no typed fields and are
                    // stored as text in Var1 and Var2.
                    _balancesheet.Var1 = modifybalance.RetainedEarning.ToString();
                    _balancesheet.Var2 = modifybalance.Suspenseaccount.ToString();
                    // Current and fixed assets and the owner's equity come from the closing sheet,
                    // not from the dialog, so they carry into the next year unchanged.
                    _balancesheet.CurrentAsset = _BalanceSheet.CurrentAsset;
                    _balancesheet.FixedAsset = _BalanceSheet.FixedAsset;
                    _balancesheet.CustomerEquity = _BalanceSheet.CustomerEquity;

                }
                // The new year number comes from the pickers whether or not the dialog returned
                // OK, and it replaces CurrentFinancialYear before either insert is attempted.
                var endDate = dateTimePicker3.Value.ToString("MMdd");
                var startDate = dateTimePicker2.Value.ToString("MMdd");
                CurrentFinancialYear = GeneralHelper.GetFinancialYear(startDate, endDate);
                _balancesheet.FinanicialYear = CurrentFinancialYear;
                _balancesheet.StoreGuid = _StoreGUID;
                using (new CursorWait(this, appStarting: true))
                {
                    // The old sheet is marked closed and stored before the new-year sheet is
                    // inserted; a failure at either step clears _BalanceSheet and returns without
                    // touching the settings.
                    _BalanceSheet.Closed = true;
                    if (!_balancesheetServices.Insert(_BalanceSheet, false))
                    {
                        _BalanceSheet = null;
                        MessageBox.Show("Something went wrong while closing balance sheet. Do it manually or contact support team");
                        return;
                    }

                    if (!_balancesheetServices.Insert(_balancesheet, false))
                    {
                        MessageBox.Show("Something went wrong while closing balance sheet. Do it manually or contact support team");
                        _BalanceSheet = null;
                        return;
                    }


                    // Reloads the stored sheet for the new year and then saves the new start and
                    // end MMdd values and CFY, rereading the settings so the text box shows the
                    // saved year.
                    _BalanceSheet = _balancesheetServices.GetBalancesheet(_StoreGUID, _Superceded, CurrentFinancialYear);
                    _globalSettings.FinancialYearStartMMDD = dateTimePicker2.Value.ToString("MMdd");
                    _globalSettings.FinancialYearEndMMDD = dateTimePicker3.Value.ToString("MMdd");
                    _globalSettings.CFY = CurrentFinancialYear;
                    _globalSettingsServices.Insert(_globalSettings);
                    _globalSettings = _globalSettingsServices.GetSettings(_StoreGUID);
                    SetCurrentFinancialYear();
                    // Reverses the enabled state set in InitFeature for a closed sheet: closing is
                    // allowed again and the year-change controls are locked.
                    btnClosefinancialyear.Enabled = true;
                    btnChange.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    dateTimePicker3.Enabled = false;
                    if (_BalanceSheet != null)
                    {
                        btnUpdateBS.Enabled = true;
                    }
                }
            }
        }

        private void btnSerachBSheet_Click(object sender, EventArgs e)
        {
            // The business-type and sale/purchase indexes are saved in fields before the grid is
            // refreshed under a wait cursor.
            selectedIndexOfBusinessSearch = cmbBusinessTypeSearch.SelectedIndex;
            selectedIndexOfSaleOrPurchase = cmbsalepurchase.SelectedIndex;
            using (new CursorWait(this, appStarting: true))
            {
                UpdateGridViewBalanceSheet(false);
            }
        }

        /// <summary>
        /// Returns false as soon as any order item has a different department than dept, or a
        /// provider whose customer record differs from Provider; a null dept or Provider skips that
        /// test, and a transaction with no items passes.
        /// </summary>
        private bool FilterOK(Transaction trn, Department dept, Customer Provider)
        {
            foreach (var item in trn.OrderItems)
            {
                if (dept != null && item.DepartmentGuid != dept.DepartmentGuid)
                {
                    return false;
                }
                if (item.ProviderGuid != Guid.Empty)
                {
                    // Fetches the provider's customer record once for each item that has a
                    // provider guid, so long orders cause one lookup per item.
                    Customer Provider1 = _customerServices.GetCustomerBasic(item.ProviderGuid.ToString(), _Initial);
                    if (Provider != null && Provider1 != null && Provider.CustomerGuid != Provider1.CustomerGuid)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Chooses the columns by substring match on the business-type combo text; any text that
        /// matches none of the four GSTR names gets the general transaction layout. The columns in
        /// each branch must be in the same order as the values its loader passes to Rows.Add,
        /// because rows are added by position.
        /// </summary>
        private DataTable GetTransactionForBalanceSheet(bool bInit = false)
        {
            using (new CursorWait(this, appStarting: true))
            {
                var dt = new DataTable();
                string searchStatue = cmbBusinessTypeSearch.Text.Trim();
                if (searchStatue.Contains("Debit/Credit Notes"))
                {
                    dt.Columns.Add("GSTIN/UIN of Recipient", typeof(string));
                    dt.Columns.Add("Invoice/Advance Receipt Number", typeof(string));
                    dt.Columns.Add("Invoice/Advance Receipt date", typeof(DateTime));
                    dt.Columns.Add("Note/Refund Voucher Number", typeof(string));
                    dt.Columns.Add("Note/Refund Voucher date", typeof(DateTime));
                    dt.Columns.Add("Document Type", typeof(string));
                    dt.Columns.Add("Reason For Issuing document", typeof(string));
                    dt.Columns.Add("Place Of Supply", typeof(string));
                    dt.Columns.Add("Note/Refund Voucher Value", typeof(string));
                    dt.Columns.Add("Rate", typeof(string));
                    dt.Columns.Add("Taxable Value", typeof(string));
                    dt.Columns.Add("Cess Amount", typeof(string));
                    dt.Columns.Add("Pre GST", typeof(string));
                    LoadGSTR(ref dt, eBusinessType.CDResidual);
                }
                else if (searchStatue.Contains("B2C Small"))
                {
                    dt.Columns.Add("Type", typeof(string));
                    dt.Columns.Add("Place Of Supply", typeof(string));
                    dt.Columns.Add("Taxable Value", typeof(string));
                    dt.Columns.Add("Rate", typeof(string));
                    dt.Columns.Add("Cess Amount", typeof(string));
                    dt.Columns.Add("E-Commerce GSTIN", typeof(string));

                    LoadGSTR(ref dt, eBusinessType.B2C_Small);
                }

                else if (searchStatue.Contains("B2C Large"))
                {
                    dt.Columns.Add("Invoice Number", typeof(string));
                    dt.Columns.Add("Invoice date", typeof(DateTime));
                    dt.Columns.Add("Invoice Value", typeof(string));
                    dt.Columns.Add("Place Of Supply", typeof(string));
                    dt.Columns.Add("Rate", typeof(string));
                    dt.Columns.Add("Taxable Value", typeof(string));
                    dt.Columns.Add("Cess Amount", typeof(string));
                    dt.Columns.Add("E-Commerce GSTIN", typeof(string));
                    LoadGSTR(ref dt, eBusinessType.B2C_Large);
                }
                else if (searchStatue.Contains("B2B Suplies"))
                {
                    dt.Columns.Add("GSTIN/UIN of Recipient", typeof(string));
                    dt.Columns.Add("Invoice Number", typeof(string));
                    dt.Columns.Add("Invoice date", typeof(DateTime));
                    dt.Columns.Add("Invoice Value", typeof(string));
                    dt.Columns.Add("Place Of Supply", typeof(string));
                    dt.Columns.Add("Reverse Charge", typeof(string));
                    dt.Columns.Add("Invoice Type", typeof(string));
                    dt.Columns.Add("E-Commerce GSTIN", typeof(string));
                    dt.Columns.Add("Rate", typeof(string));
                    dt.Columns.Add("Taxable Value", typeof(string));
                    dt.Columns.Add("Cess Amount", typeof(string));
                    LoadGSTR(ref dt, eBusinessType.B2B_Regular);
                }
                else
                {
                    dt.Columns.Add("Invoice Number", typeof(string));
                    dt.Columns.Add("Type", typeof(string));
                    dt.Columns.Add("Invoice date", typeof(DateTime));
                    dt.Columns.Add("Invoice Value", typeof(string));
                    dt.Columns.Add("Tax Amount", typeof(string));
                    dt.Columns.Add("Income(From Commission)", typeof(string));
                    dt.Columns.Add("Sale Expenses", typeof(string));
                    dt.Columns.Add("Invoice Type", typeof(string));
                    dt.Columns.Add("Debit", typeof(bool));
                    dt.Columns.Add("Cancel", typeof(bool));
                    dt.Columns.Add("Payment Received?", typeof(bool));
                    dt.Columns.Add("Payment method", typeof(string));
                    LoadAllTransactions(ref dt);
                }

                return dt;
            }
        }

        /// <summary>
        /// Fetches GSTR entries for the FYdateFrom to FYdateTo range and adds one row per entry in
        /// the column order set for that business type.
        /// </summary>
        private void LoadGSTR(ref DataTable dt, eBusinessType eBusinesType)
        {

            var gstrs = _gstr1Services.GetGSTRS(FYdateFrom.Value, FYdateTo.Value, eBusinesType, false);

            foreach (var gstr in gstrs)
            {
                if (eBusinesType == eBusinessType.B2B_Regular)
                {
                    // Reverse charge is written as Y when the flag is true and N otherwise.
                    string x = "N";

                    if (gstr.bReverseCharge == true)
                    {
                        x = "Y";
                    }
                    else
                    {
                        x = "N";
                    }

                    dt.Rows.Add(gstr.GSTIN, gstr.InvoiceNO, gstr.InvoiceDate, gstr.InvoiceValue, gstr.POS, x, gstr.InvoiceType,
                                        gstr.eGSTIN, gstr.Tax, gstr.TaxableValue, gstr.Cess);
                }
                if (eBusinesType == eBusinessType.B2C_Small)
                {
                    dt.Rows.Add(gstr.SaleType, gstr.POS, gstr.TaxableValue, gstr.Tax, gstr.Cess, gstr.eGSTIN);
                }

                if (eBusinesType == eBusinessType.B2C_Large)
                {
                    dt.Rows.Add(gstr.InvoiceNO, gstr.InvoiceDate, gstr.InvoiceValue, gstr.POS, gstr.Tax, gstr.TaxableValue, gstr.Cess, gstr.eGSTIN);
                }

                if (eBusinesType == eBusinessType.CDResidual)
                {
                    // The note type defaults to R and becomes D for a debit note or C for a credit
                    // note; the last value fills the Pre GST column with N for every row.
                    string _type = "R";
                    if (gstr.eNoteType == eNoteType.DebitNote)
                    {
                        _type = "D";     //debit note
                    }

                    if (gstr.eNoteType == eNoteType.CreditNote)
                    {
                        _type = "C";     //credit note
                    }

                    dt.Rows.Add(gstr.GSTIN, gstr.InvoiceNO, gstr.InvoiceDate, gstr.DCInvoiceNo, gstr.DCInvoiceDate, _type,
                                            gstr.ROI, gstr.POS, gstr.InvoiceValue, gstr.Tax, gstr.TaxableValue, gstr.Cess, "N");
                }
            }
        }

        /// <summary>
        /// Fills the general transaction grid and the summary labels. The labels are hidden first
        /// and shown again only when at least one row is added.
        /// </summary>
        private void LoadAllTransactions(ref DataTable dt)
        {
            lblDebit.Visible = false;
            lblCredit.Visible = false;
            lbldebitoutsanding.Visible = false;
            lblcreditoutstanding.Visible = false;
            incomfromsalecommison.Visible = false;
            lblexpenses.Visible = false;
            lbl_tax.Visible = false;
            Department dept = null;
            if (cmbDept_BSheet.SelectedValue != null)
            {
                string dept_text = cmbDept_BSheet.SelectedValue.ToString();
                dept = _departmentServices.GetDepartment(dept_text.ToString());
            }
            // Both text boxes hold customer keys: the first is only used to filter through
            // FilterOK, and the second also narrows the service query by provider guid.
            var customerGuid = txtCustomerBSheet.Text;
            var CustomerGuid = _customerServices.GetCustomerBasic(customerGuid, _Initial);

            var providerGuid = txtOfCustomerBusiness.Text;
            var Provider = !string.IsNullOrEmpty(providerGuid) ? _customerServices.GetCustomerBasic(providerGuid, _Initial) : null;

            // Since && binds tighter than ||, it returns when a provider key was typed but not
            // found, or when a customer key was typed but not found, leaving the table with
            // columns and no rows.
            if (!string.IsNullOrEmpty(providerGuid) && Provider == null || (!string.IsNullOrEmpty(customerGuid) && CustomerGuid == null))
            {
                return;
            }
            var pGuid = Provider == null ? "" : Provider.CustomerGuid.ToString();
            IList<Transaction> list = null;
            // With an empty financial-year combo no query runs and the method returns; a numeric
            // entry filters by that year, any other text by the FYdateFrom to FYdateTo range.
            if (!string.IsNullOrEmpty(cmbFinancialYear.Text))
            {
                int fy = 0;
                if (int.TryParse(cmbFinancialYear.Text, out fy))
                {
                    list = _TransactionServices.GetFiletrTransactionsAll(fy, pGuid, _StoreGUID, chkIncludeCancel.Checked, chkProforma.Checked, _Superceded, cmbsalepurchase.Text);
                }
                else
                {
                    list = _TransactionServices.GetFiletrTransactionsAll(FYdateFrom.Value, FYdateTo.Value, pGuid, _StoreGUID, chkIncludeCancel.Checked, chkProforma.Checked, _Superceded, cmbsalepurchase.Text);
                }
            }

            if (list == null)
                return;

            decimal SaleAmount = 0;
            decimal SaleOutstanding = 0;
            decimal PurchaseAmount = 0;
            decimal PurchaseOutstanding = 0;
            decimal totalTISC = 0;
            decimal totalTE = 0;
            decimal totalTTAX = 0;
            foreach (var trn in list)
            {

                // Item commission, expenses and tax are summed per transaction for its row and
                // also added to the grand totals shown in the labels.
                decimal TISC = 0;
                decimal TE = 0;
                decimal TTA = 0;
                if (FilterOK(trn, dept, CustomerGuid))
                {
                    foreach (var item in trn.OrderItems)
                    {
                        TISC += item.TISC;
                        TE += item.TE;
                        TTA += item.TTA;
                    }

                    totalTISC += TISC;
                    totalTE += TE;
                    totalTTAX += TTA;

                    // Debit transactions count as sales and credit ones as purchases, each split
                    // by PaymentPending; for example a paid debit of 100 and a pending debit of 50
                    // give Debit 100 and Debit Outstanding 50.
                    if (trn.IsDebit)
                    {
                        if (trn.PaymentPending)
                        {
                            SaleOutstanding += trn.Amount;
                        }
                        else
                        {
                            SaleAmount += trn.Amount;
                        }
                    }
                    else
                    {
                        if (trn.PaymentPending)
                        {
                            PurchaseOutstanding += trn.Amount;
                        }
                        else
                        {
                            PurchaseAmount += trn.Amount;
                        }
                    }

                    // The type is Sale or Purchase from IsSales, unless a debit/credit note
                    // invoice number is present, which makes it a Debit/Credit Note.
                    string _transactionType = string.IsNullOrEmpty(trn.DCInvoiceNo) ? "Sale" : "Debit/Credit Note";
                    if (trn.IsSales)
                    {
                        _transactionType = string.IsNullOrEmpty(trn.DCInvoiceNo) ? "Sale" : "Debit/Credit Note";
                    }
                    else
                    {
                        _transactionType = string.IsNullOrEmpty(trn.DCInvoiceNo) ? "Purchase" : "Debit/Credit Note";
                    }
                    ePaymentMethod paymentmethod = (ePaymentMethod)trn.PaymentMethod;
                    // Zero sums are shown as N/A, and the Payment Received column holds the
                    // negation of PaymentPending.
                    dt.Rows.Add(
                          trn.InvoiceNo,
                          _transactionType,
                          trn.DateCreated, trn.Amount,
                          TTA > 0 ? TTA + "" : "N/A",
                          TISC > 0 ? TISC + "" : "N/A",
                          TE > 0 ? TE + "" : "N/A",
                          trn.eInvoiceType.ToString(),
                          trn.IsDebit,
                          trn.Cancel,
                          !trn.PaymentPending,
                          paymentmethod.ToString());


                }
            }
            if (dt.Rows.Count > 0)
            {
                lblDebit.Visible = true;
                lblCredit.Visible = true;
                lbldebitoutsanding.Visible = true;
                lblcreditoutstanding.Visible = true;
                incomfromsalecommison.Visible = true;
                lblexpenses.Visible = true;
                lbl_tax.Visible = true;
                // Each label shows its total with the currency symbol, or N/A when the total is
                // zero or negative.
                lblDebit.Text = "Debit :- " + (SaleAmount > 0 ? SaleAmount + " " + _CurrencySymbol + "" : "N/A");
                lblCredit.Text = "Credit :- " + (PurchaseAmount > 0 ? PurchaseAmount + " " + _CurrencySymbol + "" : "N/A");
                lbldebitoutsanding.Text = "Debit Outstanding :- " + (SaleOutstanding > 0 ? SaleOutstanding + " " + _CurrencySymbol + "" : "N/A");
                lblcreditoutstanding.Text = "Credit Outstanding :- " + (PurchaseOutstanding > 0 ? PurchaseOutstanding + " " + _CurrencySymbol + "" : "N/A");
                incomfromsalecommison.Text = "Income(From sale commission) :- " + (totalTISC > 0 ? totalTISC + " " + _CurrencySymbol + "" : "N/A");
                lblexpenses.Text = "Sale Expenses :- " + (totalTE > 0 ? totalTE + " " + _CurrencySymbol + "" : "N/A");
                lbl_tax.Text = "Total Tax:- " + (totalTTAX > 0 ? totalTTAX + " " + _CurrencySymbol + "" : "N/A");
            }
            else
            {
                lblDebit.Visible = false;
                lblCredit.Visible = false;
                lbldebitoutsanding.Visible = false;
                lblcreditoutstanding.Visible = false;
                incomfromsalecommison.Visible = false;
                lblexpenses.Visible = false;
                lbl_tax.Visible = false;
            }

        }
        #endregion

        #region Printing

        private void btnExportBt_Click(object sender, EventArgs e)
        {
            var services = _adminservice.GetServices(_StoreGUID, _Superceded);
            decimal produtccost = 0;
            foreach (var service in services)
            {
                if (service.eServiceCategoryId == eServiceCategory.Open)
                {
                    foreach (var item in service.ServiceVarients)
                    {

                        if (item.eServiceId == eServiceType.Prescription)
                        {
                            produtccost += item.MPP * item.Quantity;
                        }
                        else
                        {
                            produtccost += item.MRP;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the file at cPath on the named printer when a path is set; an empty path does
        /// nothing and any exception from printing is caught here, inside the worker thread.
        /// </summary>
        private void PrintFileInThread(string cPath, string printerName)
        {
            try
            {
                if (!string.IsNullOrEmpty(cPath))
                {
                    pdfPrint.pdfTest(cPath, printerName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Picks the generator by the lowercased slip-type text; if it matches none of slip, gst
        /// slip or prescription, the path stays empty and the worker prints nothing.
        /// </summary>
        private void PrintDoc()
        {
            try
            {
                string Filepath = "";
                if (cmbSlipType.Text.ToLower() == "slip")
                {
                    Filepath = Invoice(ref _trasaction, ref _customerServices, ref _globalSettings, startProcess: false);
                }
                if (cmbSlipType.Text.ToLower() == "gst slip")
                {
                    Filepath = InvoiceGST(ref _trasaction, ref _customerServices, ref _globalSettings, startProcess: false);
                }
                if (cmbSlipType.Text.ToLower() == "prescription")
                {
                    Filepath = PrintPrescription(false);
                }



                // The printer name is read from the combo on the UI thread and handed to the
                // worker, because WinForms controls should only be accessed from the thread that
                // owns them.
                string printerName = cmbPrinter.Text;
                // A new Thread is a foreground thread by default, so a print still running keeps
                // the process alive until it finishes.
                Thread Thread = new Thread(() =>
                {
                    PrintFileInThread(Filepath, printerName);
                });
                Thread.Start();
            }
            catch
            {

            }
        }
        #endregion
    }

}
