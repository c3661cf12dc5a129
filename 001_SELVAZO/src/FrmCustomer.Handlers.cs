/*
 * Handles sign-in, transaction entry, debit and credit notes, customers, offerings, the balance
 * sheet, settings and letters for the main window. Sign-in runs once the window is shown and sets
 * the operator, store and settings that most other handlers read; the tab control is enabled only
 * after it succeeds. A transaction is built up in _trasaction: EnterNewTransaction creates it,
 * AddItems and the remove button change its lines, and ShowItems recomputes the totals.
 * EditTransaction loads a saved transaction with bEditTransaction set, which the other handlers
 * check before they change any items. Notes, partner equity and manual balance-sheet changes all
 * write _BalanceSheet back through _balancesheetServices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    /// <summary>
    /// The parts of the main window that the other parts call or wire and no part held: the
    /// sign-in, the transaction list and entry, notes, and the handlers of the designer parts.
    /// </summary>
    public partial class FrmCustomer : Form
    {
        #region Sign-in

        /// <summary>
        /// Sign-in waits until the window is shown, so that ShowDialog(this) has a visible main
        /// window as its owner.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A cancelled sign-in returns false and leaves the tabs as they are; while the tabs
            // are disabled, FrmCustomer_Click offers sign-in again.
            SignIn();
        }

        /// <summary>
        /// Asks who is working (on the first run: creates the store and its administrator), then
        /// loads the store, opens the tabs and starts the scheduler.
        /// </summary>
        private bool SignIn()
        {
            var dialog = new SignIn(_customerServices, _StoreServices, _globalSettingsServices, _balancesheetServices);
            // Only an OK result counts; any other way of closing the dialog leaves every field of
            // the window unchanged.
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return false;
            // The store comes from the operator's own StoreGuid and not from a choice in the
            // dialog, so an operator always works in that one store.
            _Operator = dialog.Operator;
            _StoreGUID = _Operator.StoreGuid;
            _Store = _StoreServices.GetStore(_StoreGUID.ToString());
            _PowerCustomer = _customerServices.GetPowerCustomer();
            // The store's own admin falls back to the program-wide power customer when there is no
            // store record or its StorePowerAdmin can't be loaded; IsOperatorPowerCustomerOfStore
            // compares the operator with this value.
            _StorePowerCustomer = _Store == null ? _PowerCustomer : _customerServices.GetCustomer(_Store.StorePowerAdmin.ToString(), "") ?? _PowerCustomer;
            // Features and settings are rebuilt only when none are loaded yet or they belong to
            // another store, so signing in again to the same store after a lock keeps what the
            // window already shows.
            if (_globalSettings == null || _globalSettings.StoreGuid != _StoreGUID)
            {
                InitFeature();
                // The Settings page shows the store signed in, even when it is open already.
                InitializeSettings();
            }
            // Enabling the tabs unlocks the window after timer1_Tick or Ctrl+O has disabled it.
            tabControl1.Enabled = true;
            // The scheduler is built only on the first successful sign-in, from that store's guid
            // and tax list; later sign-ins keep the existing instance.
            if (_sheduler == null)
            {
                _sheduler = new Sheduler(_ListOfHSNTax, _StoreGUID, _Superceded);
                _sheduler.InitTimer();
            }
            return true;
        }

        /// <summary>A click on the locked window signs in again; not one that reaches it under an open dialog.</summary>
        private void FrmCustomer_Click(object sender, EventArgs e)
        {
            // The check returns at once while the tabs are enabled. Application.OpenForms also
            // lists dialogs, so a modal one that is open means the click came from behind it.
            if (!tabControl1.Enabled && !Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                SignIn();
        }

        private void FrmCustomer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The scheduler exists only after a successful sign-in, so a window closed before that
            // has nothing to dispose.
            if (_sheduler != null)
                _sheduler.Dispose();
        }

        /// <summary>Locks the tabs when nobody has touched the machine for the settings' minutes.</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Time_Interval is stored as text; an empty, non-numeric, zero or negative value turns
            // the idle lock off.
            int minutes;
            if (_globalSettings == null || !int.TryParse(_globalSettings.Time_Interval, out minutes) || minutes <= 0)
                return;
            try
            {
                // The idle time is compared in milliseconds: 5 minutes becomes 5 * 60000 = 300000,
                // and the u suffix makes the product unsigned.
                if (GetIdleTime() >= minutes * 60000u)
                    tabControl1.Enabled = false;
            }
            catch (Exception)
            {
                // User32's idle time is not there (not Windows): Ctrl+O still locks.
            }
        }

        /// <summary>
        /// Returns false rather than throwing while nobody is signed in or the power customer is
        /// not loaded.
        /// </summary>
        private bool IsOperatorPowerCustomer()
        {
            return _Operator != null && _PowerCustomer != null && _Operator.CustomerGuid == _PowerCustomer.CustomerGuid;
        }

        /// <summary>
        /// Unlike IsOperatorPowerCustomer, this compares the operator with the store's admin.
        /// SignIn sets that admin to the program-wide power customer when the store has none of its
        /// own.
        /// </summary>
        private bool IsOperatorPowerCustomerOfStore()
        {
            return _Operator != null && _StorePowerCustomer != null && _Operator.CustomerGuid == _StorePowerCustomer.CustomerGuid;
        }

        #endregion

        #region Loading lists

        /// <summary>Rebinds every department list of the window after a department changes.</summary>
        private void LoadDepartment()
        {
            // The customer tab's department list is bound through BindDepartment; the other lists
            // are filled from the single query below.
            BindDepartment(ref cmbCustomerDepartment);
            // The departments are keyed by DepartmentGuid, so two departments with the same name
            // still appear as separate entries.
            Dictionary<Guid, string> departments = _departmentServices.GetDepartments(_StoreGUID, _Superceded).ToDictionary(c => c.DepartmentGuid, c => c.DepartmentName);
            foreach (ComboBox combo in new[] { cmblistdept, cmbDeptSedulDebit, cmbServiceDept, cmbTxnDepartment, combodeptServVrnt, cmbDept_BSheet })
            {
                // A foreach variable can't be passed by ref, so it is copied into cb. Each combo
                // also gets its own new Dictionary, so whatever BindComboboxNone does to the one
                // it receives doesn't reach the others.
                ComboBox cb = combo;
                BindComboboxNone(ref cb, new Dictionary<Guid, string>(departments), false);
            }
        }

        private void LoadMannufacture(bool bSave = false)
        {
            // Manufacturers are keyed by their integer Id. The list combo is bound first, then the
            // other manufacturer views are refreshed, passing on whether this call follows a save.
            Dictionary<int, string> manufacturers = _ManufacturerServices.GetManufacturers(_StoreGUID, _Superceded).ToDictionary(c => c.Id, c => c.ManufacturerName);
            BindCombobox(ref cmbListManufacturer, manufacturers, false);
            LoadManufc();
            LoadManufacturerModule(bSave);
        }

        private void PopulateServiceType()
        {
            // Running the radio handler again with an empty event rebuilds the service-type
            // choices from the radio buttons as they now stand.
            rbServiceService_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>The e-commerce operators a sale can go through, for their GSTN.</summary>
        private void EComOperator()
        {
            // The dictionary is kept in _eCommerceVendor, so btnSearchEcomm_Click can test its
            // count after a copy of it is bound.
            _eCommerceVendor = _customerServices.GetEcommerceVendorDict(_StoreGUID, _Superceded);
            BindComboboxNone(ref cmbEComGSTN, new Dictionary<Guid, string>(_eCommerceVendor), false);
        }

        /// <summary>A liability can be recorded only against a fixed asset.</summary>
        private void EnableLiability()
        {
            // With no variant being edited, the box is disabled.
            chkLiability.Enabled = _NewServiceVarient != null && _NewServiceVarient.eServiceCategoryId == eServiceCategory.Fixed_Asset;
        }

        #endregion

        #region Transactions

        private bool Isproforma()
        {
            // The text is trimmed and lower-cased first, so " Proforma " also matches.
            return cmbInvoiceType.Text.Trim().ToLower() == "proforma";
        }

        /// <summary>New entries go to an open balance sheet of the current financial year.</summary>
        private bool BsFyMsg()
        {
            // A missing sheet and a closed sheet get the same message; callers stop when this
            // returns false.
            if (_BalanceSheet == null || _BalanceSheet.Closed)
            {
                MessageBox.Show("The balance sheet of the current financial year is not open. Open the financial year in Settings first.");
                return false;
            }
            return true;
        }

        /// <summary>Empties the items and amounts of the transaction being entered; a saved one keeps its items.</summary>
        private void ClearText()
        {
            // Items are dropped only from a new, unsaved transaction. A transaction opened by
            // EditTransaction, or one that has a TransactionGuid, keeps its list, and only the
            // display is emptied.
            if (_trasaction != null && !bEditTransaction && _trasaction.TransactionGuid == Guid.Empty)
                _trasaction.OrderItems.Clear();
            // EmpSalary can be null here, because EditTransaction sets it to null before loading a
            // salary transaction.
            EmpSalary?.Clear();
            lstTxnDetail.DataSource = null;
            _price = 0;
            _TaxTotal = 0;
            foreach (TextBox box in new[] { txtScanner, txtQuantity, txtAmount, txtTaxTotal, txtPendingAmt, txtPartialPayment, txtPreviouspending, txtLatefee, txtSettlement })
                box.Text = "";
            // _BarCode is emptied together with the scanner box, so AddItems has nothing to look
            // up until a new code arrives.
            _BarCode = "";
        }

        private void EnterNewTransaction()
        {
            // A transaction needs a searched customer. An empty guid means no customer is loaded
            // from a search.
            if (_Customer == null || _Customer.CustomerGuid == Guid.Empty)
            {
                MessageBox.Show("Search the customer first");
                return;
            }
            // The new transaction has no TransactionGuid yet. AddItems and ClearText treat
            // Guid.Empty together with bEditTransaction false as "being entered".
            bEditTransaction = false;
            _trasaction = new Transaction
            {
                StoreGuid = _StoreGUID,
                CustomerGuid = _Customer.CustomerGuid,
                CusName = _Customer.Name,
                OperatorGuid = _Operator.CustomerGuid,
                OperatorName = _Operator.Name,
                IsSales = rbSales.Checked,
                bTaxInclusive = chkTaxInclusive.Checked
            };
            // The previous transaction's entries are cleared. Cancel can't be ticked on an unsaved
            // transaction; EditTransaction enables it for a saved one.
            ClearTransactionGroupBox(true);
            ClearText();
            chkcancel.Checked = false;
            chkcancel.Enabled = false;
            chkPaymentpending.Checked = false;
            dtNewDate.Value = DateTime.Now;
            lblTransactionId.Text = "";
            // The place of sale is preset to the store's own location only when that location is
            // one of the places in _POS; otherwise the combo keeps its text. An empty place, or
            // one equal to the store's location, means no IGST in AddItems.
            if (_POS != null && _POS.Contains(_globalSettings.storeLocation))
                cmbPlaceOfsell.Text = _globalSettings.storeLocation;
            txtScanner.Focus();
        }

        private void btnNewTransaction_Click(object sender, EventArgs e)
        {
            // New transactions are refused while the year's balance sheet is missing or closed.
            if (BsFyMsg())
                EnterNewTransaction();
        }

        /// <summary>
        /// Adds the offering whose barcode, id or guid is in _BarCode, in the quantity typed (1
        /// when empty), taxed as TransactionHelper does, to the transaction being entered.
        /// </summary>
        private void AddItems()
        {
            // Items can be added only to the transaction that EnterNewTransaction created. No
            // transaction, an edited one, or a saved one with a TransactionGuid is refused.
            if (_trasaction == null || bEditTransaction || _trasaction.TransactionGuid != Guid.Empty)
            {
                MessageBox.Show("Start a new transaction first");
                return;
            }
            // _BarCode holds the scanner text or, when it comes from the search dialog, a variant
            // guid. The service looks it up with the store and the superseded flag.
            ServiceVarient sv = _varientServices.GetServicesVarient(_BarCode, _StoreGUID, _Superceded);
            if (sv == null)
            {
                MessageBox.Show("No item found for " + _BarCode);
                return;
            }
            // Whether the variant's category can be sold or bought here is checked before any
            // quantity is read.
            if (!AvailableTransaction(sv.eServiceCategoryId, rbSales.Checked))
            {
                MessageBox.Show(sv.Name + " can't be " + (rbSales.Checked ? "sold" : "bought") + " here");
                return;
            }
            // An empty quantity means 1. "2.5" gives 2.5; "0", "-1" and "abc" are refused, the
            // last one because TryParse fails.
            decimal quantity = 1;
            if (!string.IsNullOrEmpty(txtQuantity.Text.Trim()) && (!decimal.TryParse(txtQuantity.Text.Trim(), out quantity) || quantity <= 0))
            {
                MessageBox.Show("Quantity must be a number above 0");
                return;
            }
            // Commission and discount are 0 when their boxes are empty or hold no number, because
            // TryParse leaves 0 in those cases and no message is shown.
            decimal commission = 0, discount = 0;
            decimal.TryParse(txtSale_Comm.Text, out commission);
            decimal.TryParse(txt_discount.Text, out discount);
            // The sale/purchase and tax-inclusive flags are copied again, because the radio
            // buttons and the check box may have changed since EnterNewTransaction.
            _trasaction.IsSales = rbSales.Checked;
            _trasaction.bTaxInclusive = chkTaxInclusive.Checked;
            // IGST applies when a place of sale is chosen and it differs from the store's
            // location; an empty place counts as local. The result is kept in IsIGSTApplicable,
            // which chkTaxInclusive_CheckedChanged reuses.
            IsIGSTApplicable = !string.IsNullOrEmpty(cmbPlaceOfsell.Text) && cmbPlaceOfsell.Text != _globalSettings.storeLocation;
            // GetOrderItem builds the line from the variant, the sale flag, the commission, the
            // sale-income choice and the discount; the quantity is set on the line afterwards.
            OrderItems item = _customerServices.GetOrderItem(rbSales.Checked, sv, commission, rbSaleIncome.Checked, discount);
            item.Quantity = quantity;
            // A purchase is booked to the transaction's active department when one is chosen.
            if (rbPurchase.Checked && ActiveDepartment != null)
                item.DepartmentGuid = ActiveDepartment.DepartmentGuid;
            // The line is taxed after its quantity is set, so TaxOnOrderItem sees the final
            // quantity.
            TransactionHelper.TaxOnOrderItem(IsIGSTApplicable, ref _ListOfHSNTax, ref _trasaction, ref sv, ref item, ref _taxServices);
            // The line is added only after it has been taxed; ShowItems then sums TP and TTA over
            // every line.
            _trasaction.OrderItems.Add(item);
            ShowItems();
        }

        /// <summary>Lists the items entered and shows their total and tax.</summary>
        private void ShowItems()
        {
            // The total is the sum of the lines' TP and the tax is the sum of their TTA. For
            // example, lines of 100 and 50.5 with tax of 18 and 9.09 give a total of 150.5 and a
            // tax of 27.09.
            _price = _trasaction.OrderItems.Sum(i => i.TP);
            _TaxTotal = _trasaction.OrderItems.Sum(i => i.TTA);
            // The items are keyed by OrderItemGuid, so removing an item finds exactly that line
            // even when two lines show the same text.
            var items = _trasaction.OrderItems.ToDictionary(i => i.OrderItemGuid, i => (i.ServiceName + " x " + i.Quantity + " " + i.QuantityDesc + " = " + i.TP).ToUpper());
            // An empty list is unbound instead of being given a BindingSource over an empty
            // dictionary.
            lstTxnDetail.DataSource = items.Count > 0 ? new BindingSource(items, null) : null;
            lstTxnDetail.DisplayMember = "Value";
            lstTxnDetail.ValueMember = "Key";
            // Only the amount stored on the transaction is rounded; _price keeps the exact sum.
            _trasaction.Amount = GeneralHelper.Round(_price);
            txtAmount.Text = _trasaction.Amount.ToString();
            txtTaxTotal.Text = GeneralHelper.Round(_TaxTotal).ToString();
            // A pending payment starts as the whole amount; when the box is unticked, the pending
            // field is empty.
            txtPendingAmt.Text = chkPaymentpending.Checked ? txtAmount.Text : "";
            // Remove is offered only while there is a line to remove.
            btnRemovelab.Enabled = items.Count > 0;
        }

        private void btnAddServiceItems_Click(object sender, EventArgs e)
        {
            // The salary mode uses its own list, EmpSalary, and skips the transaction checks
            // below.
            if (rbSalay.Checked)
            {
                AddEmpSalary();
                return;
            }
            if (_trasaction == null || bEditTransaction || _trasaction.TransactionGuid != Guid.Empty)
            {
                MessageBox.Show("Start a new transaction first");
                return;
            }
            string name = txtScanner.Text.Trim().ToLower();
            // The match ignores case: a name that contains the text, or a barcode equal to it,
            // matches. An empty text therefore matches every named variant.
            var found = _varientServices.GetServicesVarients(_StoreGUID, _Superceded).Where(v => (v.Name ?? "").ToLower().Contains(name) || (v.BarCode ?? "").ToLower() == name)
                .ToDictionary(v => v.ServiceVarientGuid, v => v.Name + "  MRP " + v.MRP + "  Stock " + v.Quantity);
            if (found.Count == 0)
            {
                MessageBox.Show("No offerings found in database");
                return;
            }
            // The dialog returns the chosen variant's guid. That guid goes into _BarCode, which
            // AddItems looks up in the same way as a scanned code.
            var pick = new ProductSearchResult(found);
            if (pick.ShowDialog() == DialogResult.OK && pick.PrdGuid() != Guid.Empty)
            {
                _BarCode = pick.PrdGuid().ToString();
                AddItems();
                // The boxes are cleared only after a pick; a cancelled dialog leaves the search
                // text for another try.
                txtScanner.Clear();
                txtQuantity.Text = "";
            }
        }

        private void btnRemovelab_Click(object sender, EventArgs e)
        {
            // Lines of an edited transaction can't be removed, and nothing happens without a
            // selected line.
            if (lstTxnDetail.SelectedValue == null || _trasaction == null || bEditTransaction)
            {
                MessageBox.Show("No item has been selected to remove");
                return;
            }
            Guid key = (Guid)lstTxnDetail.SelectedValue;
            // Salary lines are listed from EmpSalary, whose key is matched against
            // ServiceVarientGuid and not OrderItemGuid.
            if (rbSalay.Checked)
            {
                OrderItems line = _trasaction.OrderItems.FirstOrDefault(i => i.ServiceVarientGuid == key);
                EmpSalary.Remove(key);
                if (line != null)
                {
                    _trasaction.OrderItems.Remove(line);
                    // Here the total is reduced by the line's TP instead of being summed again,
                    // and the pending amount is set equal to the new total.
                    _price -= line.TP;
                }
                lstTxnDetail.DataSource = EmpSalary.Count > 0 ? new BindingSource(EmpSalary, null) : null;
                txtAmount.Text = _price.ToString();
                txtPendingAmt.Text = txtAmount.Text;
                return;
            }
            // The key comes from the list that ShowItems bound from these same lines.
            _trasaction.OrderItems.Remove(_trasaction.OrderItems.First(i => i.OrderItemGuid == key));
            ShowItems();
        }

        private void txtScanner_TextChanged(object sender, EventArgs e)
        {
            // Every change to the scanner box, including a scanner's keystrokes, keeps _BarCode in
            // step with the box.
            _BarCode = txtScanner.Text.Trim();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves without printing; the Save and print button passes true instead.
            SaveTransaction(false);
        }

        private void btnSaveandprint_Click(object sender, EventArgs e)
        {
            SaveTransaction(true);
        }

        private void chkPaymentpending_CheckedChanged(object sender, EventArgs e)
        {
            // A partial payment can be typed only while payment is pending. For an edited
            // transaction, the pending field keeps the amount that was saved.
            txtPartialPayment.Enabled = chkPaymentpending.Checked;
            if (!bEditTransaction)
                txtPendingAmt.Text = chkPaymentpending.Checked ? txtAmount.Text : "";
        }

        private void txtPartialPayment_TextChanged(object sender, EventArgs e)
        {
            // A partial payment recalculates the pending amount through the late-fee handler.
            txtLatefee_TextChanged(sender, e);
        }

        /// <summary>Prices the items again, tax included in the price or added to it.</summary>
        private void chkTaxInclusive_CheckedChanged(object sender, EventArgs e)
        {
            // Only the transaction being entered is repriced; an edited one keeps its saved
            // prices.
            if (_trasaction == null || bEditTransaction)
                return;
            _trasaction.bTaxInclusive = chkTaxInclusive.Checked;
            // ToList iterates over a copy of the list. Each line's variant is looked up again by
            // its guid before it is taxed; a line whose variant is no longer found keeps its old
            // figures.
            foreach (OrderItems line in _trasaction.OrderItems.ToList())
            {
                OrderItems item = line;
                ServiceVarient sv = _varientServices.GetServicesVarient(item.ServiceVarientGuid.ToString(), _StoreGUID, _Superceded);
                if (sv != null)
                    TransactionHelper.TaxOnOrderItem(IsIGSTApplicable, ref _ListOfHSNTax, ref _trasaction, ref sv, ref item, ref _taxServices);
            }
            ShowItems();
        }

        private void cmbInvoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a transaction is being edited, picking another invoice type doesn't change it.
            if (_trasaction != null && !bEditTransaction)
                _trasaction.eInvoiceType = cmbInvoiceType.Text;
        }

        private void cmbTxnDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When CheckComboxValue rejects the selection, there is no active department, and
            // AddItems gives purchases no department.
            ActiveDepartment = GeneralHelper.CheckComboxValue(cmbTxnDepartment, true) ? _departmentServices.GetDepartment(cmbTxnDepartment.SelectedValue.ToString()) : null;
        }

        private void rbSalay_CheckedChanged(object sender, EventArgs e)
        {
            // Salary first goes through the purchase mode's handler; then the department combo is
            // enabled.
            rbPurchase_CheckedChanged(sender, e);
            if (rbSalay.Checked)
                cmbTxnDepartment.Enabled = true;
        }

        private void btnSearchEcomm_Click(object sender, EventArgs e)
        {
            // The operators are reloaded on each click, so a customer that was just added as an
            // e-commerce operator appears.
            EComOperator();
            if (_eCommerceVendor.Count == 0)
                MessageBox.Show("No e-commerce operator found. Add a customer of type e-commerce first.");
        }

        /// <summary>
        /// The transactions of the customer searched (bCustomer), of the dates chosen
        /// (bDateRange) or of the whole store, newest first.
        /// </summary>
        private DataTable GetTransaction(bool bDateRange, bool bCustomer, bool bSuperseded = false)
        {
            // The columns are created first, so an empty result still binds a grid that has its
            // headers.
            var dt = new DataTable();
            dt.Columns.Add("Guid", typeof(string));
            dt.Columns.Add("Invoice No", typeof(string));
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Customer", typeof(string));
            dt.Columns.Add("Amount", typeof(decimal));
            dt.Columns.Add("Pending", typeof(bool));
            dt.Columns.Add("Cancel", typeof(bool));
            // Before sign-in there is no store, and the empty table is returned.
            if (_StoreGUID == Guid.Empty)
                return dt;
            // When bCustomer is set, the customer search is used even if bDateRange is also set;
            // with neither flag, every transaction of the store is listed. dateTo is moved to the
            // next midnight so that its whole day is included: day 1 to day 3 becomes day 1 00:00
            // up to day 4 00:00.
            IList<Transaction> list;
            if (bCustomer)
                list = _Customer == null || _Customer.CustomerGuid == Guid.Empty ? new List<Transaction>() : _TransactionServices.GetCustomerTransactions(_Customer.CustomerGuid, _StoreGUID, bSuperseded);
            else if (bDateRange)
                list = _TransactionServices.GetFiletrTransactions(datefrom.Value.Date, dateTo.Value.Date.AddDays(1), _StoreGUID, bSuperseded);
            else
                list = _TransactionServices.GetCustomerTransactions(_StoreGUID, bSuperseded);
            // A note shows its own DCInvoiceNo; every other transaction shows InvoiceNo. Guids are
            // upper-cased, the same form that lblTransactionId shows.
            foreach (Transaction t in list)
                dt.Rows.Add(t.TransactionGuid.ToString().ToUpper(), string.IsNullOrEmpty(t.DCInvoiceNo) ? t.InvoiceNo : t.DCInvoiceNo, t.DateCreated, t.CusName, t.Amount, t.PaymentPending, t.Cancel);
            return dt;
        }

        private void UpdateTransactionDataGridView(bool bDateRange, bool bSuperseded, bool bCustomer)
        {
            grdViewCustomerTransaction.AutoGenerateColumns = true;
            grdViewCustomerTransaction.DataSource = GetTransaction(bDateRange, bCustomer, bSuperseded);
            // When the grid has an Edit column, it is moved to the last position and every row's
            // cell is labelled Edit.
            if (grdViewCustomerTransaction.Columns.Contains("Edit"))
            {
                grdViewCustomerTransaction.Columns["Edit"].DisplayIndex = grdViewCustomerTransaction.Columns.Count - 1;
                foreach (DataGridViewRow row in grdViewCustomerTransaction.Rows)
                    row.Cells["Edit"].Value = "Edit";
            }
        }

        private void SerachAllTransactions()
        {
            // With All ticked, the date range is ignored; the customer filter is not used from
            // here.
            UpdateTransactionDataGridView(!chkAllTransaction.Checked, chkSuperceded.Checked, false);
        }

        private void chkAllTransaction_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are enabled only while they filter.
            datefrom.Enabled = !chkAllTransaction.Checked;
            dateTo.Enabled = !chkAllTransaction.Checked;
        }

        /// <summary>Selecting a row makes it the transaction to print or mail; "Edit" opens it.</summary>
        private void grdViewCustomerTransaction_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (RowIndex -1) are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= grdViewCustomerTransaction.Rows.Count)
                return;
            string guid = Convert.ToString(grdViewCustomerTransaction.Rows[e.RowIndex].Cells["Guid"].Value);
            // The transaction is read with the grid's superseded setting, so a row from the
            // superseded list can also be opened.
            Transaction trn = _TransactionServices.GetTransaction(guid, chkSuperceded.Checked);
            if (trn == null)
                return;
            // Selecting a row replaces the transaction being entered. The print, slip,
            // prescription, discharge and mail buttons then act on the selected one.
            _trasaction = trn;
            lblTransactionId.Text = guid;
            btnPrintInvoice.Enabled = true;
            btnGSTSlip.Enabled = true;
            btnPrintDoctorPrescription.Enabled = true;
            btnDischargeForm.Enabled = true;
            // Mail is offered only when the mail settings pass MailSettingOK.
            btnEmail.Enabled = MailSettingOK();
            // Only a click in the Edit column opens the transaction for editing; any other cell
            // just selects it.
            if (grdViewCustomerTransaction.Columns[e.ColumnIndex].Name == "Edit")
                EditTransaction(guid);
        }

        private void grdViewCustomerTransaction_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            RowPreviousIndexOfTran = e.RowIndex;
        }

        /// <summary>
        /// Opens a saved transaction (by guid or invoice number) in the entry panel: its payment,
        /// cancellation, date and note can be changed, its items can't.
        /// </summary>
        private void EditTransaction(string idOrInvoice)
        {
            // The trimmed text is tried first through GetTransaction.
            Transaction trn = _TransactionServices.GetTransaction(idOrInvoice.Trim(), _Superceded);
            if (trn == null)
            {
                // If that finds nothing, every transaction of the store is scanned for a matching
                // invoice number, ignoring case. The loop doesn't stop at the first match, so the
                // last matching row is the one used.
                foreach (DataRow row in GetTransaction(false, false).Rows)
                    if (string.Equals(row["Invoice No"].ToString(), idOrInvoice.Trim(), StringComparison.OrdinalIgnoreCase))
                        trn = _TransactionServices.GetTransaction(row["Guid"].ToString(), _Superceded);
            }
            if (trn == null)
            {
                MessageBox.Show("Transaction not found");
                return;
            }
            _trasaction = trn;
            // The other handlers check bEditTransaction before they change this transaction's
            // items.
            bEditTransaction = true;
            // The customer is reloaded from the transaction; if it isn't found, the customer
            // already searched stays loaded.
            _Customer = _customerServices.GetCustomer(trn.CustomerGuid.ToString(), _Initial) ?? _Customer;
            ClearTransactionGroupBox(true);
            // Salary wins over the sale flag: a salary transaction ticks only rbSalay, whatever
            // IsSales holds.
            rbSalay.Checked = trn.eBusinessType == eBusinessType.Salary;
            rbSales.Checked = trn.IsSales && !rbSalay.Checked;
            rbPurchase.Checked = !trn.IsSales && !rbSalay.Checked;
            if (rbSalay.Checked)
            {
                // EmpSalary is cleared so that LoadSalaryTranscation builds the list from this
                // transaction.
                EmpSalary = null;
                LoadSalaryTranscation(trn);
            }
            else
            {
                var items = trn.OrderItems.ToDictionary(i => i.OrderItemGuid, i => (i.ServiceName + " x " + i.Quantity + " " + i.QuantityDesc + " = " + i.TP).ToUpper());
                lstTxnDetail.DataSource = items.Count > 0 ? new BindingSource(items, null) : null;
                lstTxnDetail.DisplayMember = "Value";
                lstTxnDetail.ValueMember = "Key";
            }
            // The stored amount is shown as it was saved; the tax is recomputed from the lines'
            // TTA and rounded.
            txtAmount.Text = trn.Amount.ToString();
            txtTaxTotal.Text = GeneralHelper.Round(trn.OrderItems.Sum(i => i.TTA)).ToString();
            // Cash and Cheque map to their own labels; any other code shows "Electronic".
            cmbTxnPaymentMethod.Text = trn.PaymentMethod == (int)ePaymentMethod.Cash ? "Cash" : trn.PaymentMethod == (int)ePaymentMethod.Cheque ? "CHQ" : "Electronic";
            // _OldPendingValue keeps the pending amount as it was saved, before any change made
            // here.
            _OldPendingValue = trn.PendingAmount;
            chkPaymentpending.Checked = trn.PaymentPending;
            txtPendingAmt.Text = trn.PaymentPending ? trn.PendingAmount.ToString() : "";
            chkcancel.Checked = trn.Cancel;
            // A cancelled transaction is shown ticked with the box disabled, so it can't be
            // un-cancelled here.
            chkcancel.Enabled = !trn.Cancel;
            chkTaxInclusive.Checked = trn.bTaxInclusive;
            cmbInvoiceType.Text = trn.eInvoiceType;
            cmbPlaceOfsell.Text = trn.POS;
            txtTxnRefNo.Text = trn.PaymentRef;
            txtTxnAdditionalNote.Text = trn.AdditionalNote;
            dtNewDate.Value = trn.DateCreated;
            lblTransactionId.Text = trn.TransactionGuid.ToString().ToUpper();
            // Locking the scanner, quantity, add/remove buttons, type radios and tax mode is what
            // keeps the items of the saved transaction fixed.
            foreach (Control locked in new Control[] { txtScanner, txtQuantity, btnAddServiceItems, btnRemovelab, rbSales, rbPurchase, rbSalay, chkTaxInclusive })
                locked.Enabled = false;
            btnPrintInvoice.Enabled = true;
            btnGSTSlip.Enabled = true;
            btnEmail.Enabled = MailSettingOK();
        }

        private void btnGSTSlip_Click(object sender, EventArgs e)
        {
            // The slip is made for _trasaction, which is the transaction last selected, edited or
            // saved as a note.
            InvoiceGST(ref _trasaction, ref _customerServices, ref _globalSettings);
        }

        /// <summary>The doctor's prescription of the transaction as a PDF; its path.</summary>
        private string PrintPrescription(bool startProcess = true)
        {
            // Without a transaction, an empty path is returned; a caller that passes startProcess
            // false gets "" in that case.
            if (_trasaction == null)
            {
                MessageBox.Show("Select a transaction first");
                return "";
            }
            // A new guid in the file name gives each prescription its own file in the temp folder.
            string path = Path.GetTempPath() + $"Prescription_{Guid.NewGuid()}.pdf";
            // The PDF is built in memory and written in one go, so if PrintDoctorPrescription
            // throws, no file is written.
            using (var stream = new MemoryStream())
            {
                new PdfService(_globalSettings).PrintDoctorPrescription(stream, _trasaction, _customerServices);
                File.WriteAllBytes(path, stream.ToArray());
            }
            // With startProcess false, the path is only returned and nothing is opened.
            if (startProcess)
                OpenOrSay(path, "The prescription is saved as " + path);
            return path;
        }

        private void BtnPdfDoctorPrescription_Click(object sender, EventArgs e)
        {
            PrintPrescription(true);
        }

        #endregion

        #region Debit and credit notes

        /// <summary>Finds the sale or purchase a note is for and lists its items.</summary>
        private void btnSearchTransactionforNotes_Click(object sender, EventArgs e)
        {
            // The trimmed text goes to GetTransactionExcludingDebitCredit; when nothing is found,
            // the item list is unbound.
            _DebitCreditTransaction = _TransactionServices.GetTransactionExcludingDebitCredit(txtForTransaction.Text.Trim(), _StoreGUID, _Superceded);
            if (_DebitCreditTransaction == null)
            {
                MessageBox.Show("Transaction not found");
                cmbOrderitemsDebitCredit.DataSource = null;
                return;
            }
            // The lines are keyed by OrderItemGuid, which SelectedNoteItem reads back.
            var items = _DebitCreditTransaction.OrderItems.ToDictionary(i => i.OrderItemGuid, i => i.ServiceName + " x " + i.Quantity + " = " + i.TP);
            cmbOrderitemsDebitCredit.DataSource = items.Count > 0 ? new BindingSource(items, null) : null;
            cmbOrderitemsDebitCredit.DisplayMember = "Value";
            cmbOrderitemsDebitCredit.ValueMember = "Key";
            // A sale allows only a sales return or a credit note, and a purchase only a purchase
            // return or a debit note; the plain note of that side is preselected.
            rbSalesReturn.Enabled = rbCreditNote.Enabled = _DebitCreditTransaction.IsSales;
            rbPurchaseReturn.Enabled = rbDebitNote.Enabled = !_DebitCreditTransaction.IsSales;
            if (_DebitCreditTransaction.IsSales) rbCreditNote.Checked = true; else rbDebitNote.Checked = true;
        }

        private OrderItems SelectedNoteItem()
        {
            // SelectedValue is not a Guid while nothing is bound or selected, so the is-check
            // comes before the cast.
            if (_DebitCreditTransaction == null || !(cmbOrderitemsDebitCredit.SelectedValue is Guid))
                return null;
            return _DebitCreditTransaction.OrderItems.FirstOrDefault(i => i.OrderItemGuid == (Guid)cmbOrderitemsDebitCredit.SelectedValue);
        }

        private void cmbOrderitemsDebitCredit_SelectedIndexChanged(object sender, EventArgs e)
        {
            OrderItems item = SelectedNoteItem();
            // With no item, the labels and the quantity box are emptied.
            lblSimlpleName.Text = item == null ? "" : item.ServiceName;
            lblDesc.Text = item == null ? "" : item.Quantity + " " + item.QuantityDesc;
            txtQuantityUpdate.Text = item == null ? "" : item.Quantity.ToString();
        }

        /// <summary>Returns of goods change quantities; other notes change an amount.</summary>
        private void rbDebitNote_CheckedChanged(object sender, EventArgs e)
        {
            // Either return radio counts as a return; the amount, tax rate and cess boxes are used
            // only by plain notes.
            bool isReturn = rbSalesReturn.Checked || rbPurchaseReturn.Checked;
            grpUpdateQuantity.Enabled = isReturn;
            txtModifiedamount.Enabled = !isReturn;
            cmbTaxcomponent.Enabled = !isReturn;
            txtCess.Enabled = !isReturn;
        }

        /// <summary>Sets how many of the selected item are returned by the note.</summary>
        private void btnUpdateQty_Click(object sender, EventArgs e)
        {
            OrderItems item = SelectedNoteItem();
            decimal returned;
            // The accepted range is above 0 up to the line's quantity: for 5 sold, 1 to 5 (or 2.5)
            // is accepted, while 0 and 6 are refused.
            if (item == null || !decimal.TryParse(txtQuantityUpdate.Text, out returned) || returned <= 0 || returned > item.Quantity)
            {
                MessageBox.Show("Enter a quantity between 0 and the quantity sold or bought");
                return;
            }
            // The returned quantity is kept in the line's Var1 as text; the save reads every line
            // that has Var1 set.
            item.Var1 = returned.ToString();
            lblDesc.Text = "Return " + returned + " of " + item.Quantity + " " + item.QuantityDesc;
        }

        private void cmbTxnPaymentMethodDC_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the note against the transaction found: a return of the quantities set, or a
        /// change of amount at the chosen tax rate, and books it in the balance sheet.
        /// </summary>
        private void btndebitcreditsave_Click(object sender, EventArgs e)
        {
            // A note needs the transaction found by the search and an open balance sheet.
            if (_DebitCreditTransaction == null)
            {
                MessageBox.Show("Search the transaction first");
                return;
            }
            if (!BsFyMsg())
                return;
            // The note is built from the found transaction by the Transaction constructor, then
            // given its own DCInvoiceNo from the store's initial, with the late fee, settlement
            // and previous pending set to zero.
            var note = new Transaction(_DebitCreditTransaction, false)
            {
                DCInvoiceNo = GeneralHelper.InvoiceNo(_globalSettings.Initial),
                DCDateCreated = DateTime.Now,
                ROI = comboBox1.Text,
                AdditionalNoteOfDebitCredit = richTextBoxNoteDebitCredit.Text,
                PaymentPending = chkPaymentpendingDC.Checked,
                Cancel = false,
                PreviousPending = 0,
                Latefee = 0,
                Settlement = 0,
                OperatorGuid = _Operator.CustomerGuid,
                OperatorName = _Operator.Name
            };
            // Text that contains "chq" means cheque and "electronic" means electronic; anything
            // else means cash.
            note.PaymentMethod = cmbTxnPaymentMethodDC.Text.ToLower().Contains("chq") ? (int)ePaymentMethod.Cheque : cmbTxnPaymentMethodDC.Text.ToLower().Contains("electronic") ? (int)ePaymentMethod.Electronic : (int)ePaymentMethod.Cash;
            if (rbSalesReturn.Checked || rbPurchaseReturn.Checked)
            {
                // Returns use the P note types: a sales return is CreditP and a purchase return is
                // DebitP.
                note.eNoteType = rbSalesReturn.Checked ? eNoteType.CreditP : eNoteType.DebitP;
                // Only lines given a quantity through btnUpdateQty_Click, that is lines with Var1
                // set, go into the note.
                foreach (OrderItems sold in _DebitCreditTransaction.OrderItems.Where(i => !string.IsNullOrEmpty(i.Var1)))
                {
                    // Each returned line is a copy of the sold line with a new guid, the returned
                    // quantity and Var1 emptied.
                    OrderItems item = new OrderItems(sold) { OrderItemGuid = Guid.NewGuid(), Quantity = decimal.Parse(sold.Var1), Var1 = "" };
                    ServiceVarient sv = _varientServices.GetServicesVarient(item.ServiceVarientGuid.ToString(), _StoreGUID, _Superceded);
                    // IGST follows the note's POS, decided the same way AddItems decides it; a
                    // line whose variant is no longer found keeps its copied figures.
                    if (sv != null)
                        TransactionHelper.TaxOnOrderItem(!string.IsNullOrEmpty(note.POS) && note.POS != _globalSettings.storeLocation, ref _ListOfHSNTax, ref note, ref sv, ref item, ref _taxServices);
                    note.OrderItems.Add(item);
                }
                // A return with no quantity set saves nothing.
                if (note.OrderItems.Count == 0)
                {
                    MessageBox.Show("Set the quantity returned of at least one item");
                    return;
                }
                // The note's amount is the rounded sum of the returned lines' TP.
                note.Amount = GeneralHelper.Round(note.OrderItems.Sum(i => i.TP));
            }
            else
            {
                decimal amount, rate = 0, cess = 0;
                // A plain note needs an amount above 0; the tax rate and cess are 0 when empty or
                // not numbers.
                if (!decimal.TryParse(txtModifiedamount.Text, out amount) || amount <= 0)
                {
                    MessageBox.Show("Enter the amount of the note");
                    return;
                }
                decimal.TryParse(cmbTaxcomponent.Text, out rate);
                decimal.TryParse(txtCess.Text, out cess);
                note.eNoteType = rbCreditNote.Checked ? eNoteType.Credit : eNoteType.Debit;
                // The amount includes tax, so the taxable part is taken back out: 118 at rate 18
                // and cess 0 gives 118*100/118 = 100, with tax 18; with cess 2 it gives
                // 118*100/120, about 98.33, before rounding.
                decimal taxable = GeneralHelper.Round(amount * 100 / (100 + rate + cess));
                // The note is a single line of quantity 1. Its TP is the amount, UP and TTV are
                // the taxable part, and TTA and TTTP are the difference. A note on a sale is
                // income; a note on a purchase is an expense.
                var line = new OrderItems
                {
                    OrderItemGuid = Guid.NewGuid(),
                    DateCreated = DateTime.Now.Date,
                    StoreGuid = _StoreGUID,
                    ServiceName = comboBox1.Text,
                    ServiceSKUOrBarCode = "NOTE",
                    Quantity = 1,
                    UP = taxable,
                    TP = amount,
                    TTA = amount - taxable,
                    TTTP = amount - taxable,
                    TTV = taxable,
                    Percent1 = rate,
                    GSTCess = GeneralHelper.Round(taxable * cess / 100),
                    eServiceCategoryId = _DebitCreditTransaction.IsSales ? eServiceCategory.Income : eServiceCategory.Expenses
                };
                note.OrderItems.Add(line);
                note.Amount = amount;
            }
            // A pending note is owed in full; otherwise nothing is pending.
            note.PendingAmount = note.PaymentPending ? note.Amount : 0;
            bool inserted = false;
            // InsertDebitCreditNote reports through inserted, which is passed on to
            // UpdateBalanceSheet. If the save fails, the method returns before the balance sheet
            // is touched.
            if (!_TransactionServices.InsertDebitCreditNote(note, ref inserted))
            {
                MessageBox.Show("Failed to save the note. Try again");
                return;
            }
            // The balance sheet is updated in memory first and then stored.
            TransactionHelper.UpdateBalanceSheet(ref _PowerCustomer, ref note, ref _BalanceSheet, ref _adminservice, ref _varientServices, _gstr1Services, _globalSettings, inserted, _StoreGUID, _Superceded, false, 0M);
            _balancesheetServices.Insert(_BalanceSheet, _Superceded);
            // Var1 is emptied on the found transaction's lines, so the same returned quantities
            // aren't used again by the next note.
            foreach (OrderItems sold in _DebitCreditTransaction.OrderItems)
                sold.Var1 = "";
            // The saved note becomes the current transaction, so printing and the GST slip act on
            // it.
            _trasaction = note;
            MessageBox.Show("Note " + note.DCInvoiceNo + " saved");
        }

        #endregion

        #region Customers

        private void btnCustomerSearch_Click(object sender, EventArgs e)
        {
            // A new search starts from an empty customer and no image, so nothing of the last
            // customer carries over.
            _CustomerEdit = new Customer();
            cImagePath = "";
            ImageTaken = null;
            UpdateDataGridView(true);
            // A single hit is selected as if its row had been clicked; several hits wait for the
            // user to choose.
            if (grdCustomer.Rows.Count == 1)
                grdCustomer_CellClick(grdCustomer, new DataGridViewCellEventArgs(0, 0));
            else if (grdCustomer.Rows.Count == 0)
                MessageBox.Show("No customer found");
        }

        /// <summary>Selecting a customer of the grid fills the form with it.</summary>
        private void grdCustomer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= grdCustomer.Rows.Count)
                return;
            // The first cell holds the value passed to GetCustomer together with _Initial.
            Customer customer = _customerServices.GetCustomer(Convert.ToString(grdCustomer.Rows[e.RowIndex].Cells[0].Value), _Initial);
            if (customer == null)
                return;
            _CustomerEdit = customer;
            SetCustomerDetail(_CustomerEdit);
            // The bank, scheduled-debit and document parts are enabled only once a saved customer
            // is selected.
            grpBankdetail.Enabled = true;
            grpSheduledDebit.Enabled = true;
            grpdocument.Enabled = true;
            btnBankAddUpdate.Enabled = true;
            btnDeleteBank.Enabled = true;
        }

        private void grdCustomer_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            RowPreviousIndexOfCust = e.RowIndex;
        }

        /// <summary>A customer is superseded, not removed: the transactions keep their customer.</summary>
        private void btnDeleteCustomer_Click(object sender, EventArgs e)
        {
            // Only a customer loaded with a guid can be deleted.
            if (_CustomerEdit == null || _CustomerEdit.CustomerGuid == Guid.Empty)
            {
                MessageBox.Show("There is no customer to delete");
                return;
            }
            // The signed-in operator can't delete their own record.
            if (_Operator != null && _CustomerEdit.CustomerGuid == _Operator.CustomerGuid)
            {
                MessageBox.Show("You can't delete yourself");
                return;
            }
            if (MessageBox.Show("Delete " + _CustomerEdit.Name + "?", "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Insert with true supersedes the record. The form and the grid are reset only when it
            // succeeds.
            if (_customerServices.Insert(_CustomerEdit, true))
            {
                MessageBox.Show("Customer deleted");
                SetCustomerDetail(null, true);
                UpdateDataGridView(false);
            }
        }

        /// <summary>The salary parts of a staff member, kept with the customer.</summary>
        private void btnSalary_Click(object sender, EventArgs e)
        {
            // Salary applies only to a saved record that is marked as staff.
            if (_CustomerEdit == null || _CustomerEdit.CustomerGuid == Guid.Empty || !_CustomerEdit.IsStaff)
            {
                MessageBox.Show("Select a saved staff member first");
                return;
            }
            // FrmSalary edits _CustomerEdit through the ref; the record is saved only when the
            // dialog returns OK.
            var salary = new FrmSalary(ref _CustomerEdit);
            if (salary.ShowDialog() == DialogResult.OK)
            {
                if (_customerServices.Insert(_CustomerEdit, false))
                    MessageBox.Show("Salary saved");
                else
                    MessageBox.Show("Failed to save the salary");
            }
        }

        private void txtCustName_TextChanged(object sender, EventArgs e)
        {
        }

        private void richTxtAddress_TextChanged(object sender, EventArgs e)
        {
            // 35 is the address length counted against; past it the count goes negative, so 40
            // characters shows -5.
            lablcharacterleft.Text = "Characters left: " + (35 - richTxtAddress.Text.Length);
        }

        private void lblCustomerUniqueID_Click(object sender, EventArgs e)
        {
        }

        /// <summary>A new search text means the customer has to be searched again.</summary>
        private void txtCustId_TextChanged(object sender, EventArgs e)
        {
            btnNewTransaction.Enabled = false;
        }

        private void clinkLabelcontact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the default mail program; if it can't start, the contact address is shown
            // instead.
            OpenOrSay("mailto:support@helpdesk.example", "Contact support at support@helpdesk.example");
        }

        private void clinkLabelTutorial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The tutorial is looked for in the program's folder; a missing file or no viewer
            // shows the message instead.
            OpenOrSay(Path.Combine(GeneralHelper.AppPath(), "Help.pdf"), "The tutorial (Help.pdf) is not installed beside the program");
        }

        private void clinkLableRelease_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("This is release " + Application.ProductVersion);
        }

        private void linklabelgmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("For Gmail, turn on two-step verification in the Google account, make an app password and enter it here as the mail password (SMTP smtp.gmail.com, port 587).");
        }

        private static void OpenOrSay(string target, string message)
        {
            try
            {
                // Process.Start opens a file or URI with its default program. Any exception, such
                // as a missing file or no handler for the target, becomes the message.
                Process.Start(target);
            }
            catch (Exception)
            {
                MessageBox.Show(message);
            }
        }

        #endregion

        #region Offerings

        private void txtOffering_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches only while the button reads Search; once it reads Clear, an offering
            // is chosen and Enter does nothing.
            if (e.KeyCode == Keys.Enter && btnServiceVarientSearch.Text.ToLower() == "search")
                ServiceSearch();
        }

        /// <summary>Enter in the barcode box opens the variant that has this barcode, with its own offering.</summary>
        private void txtProductVarientBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys and an empty box do nothing.
            if (e.KeyCode != Keys.Enter || string.IsNullOrEmpty(txtProductVarientBarCode.Text.Trim()))
                return;
            ServiceVarient sv = _varientServices.GetServicesVarient(txtProductVarientBarCode.Text.Trim(), _StoreGUID, _Superceded);
            // A code that finds no variant, or finds the one already open, changes nothing.
            // Another variant replaces the form's one, with its offering locked and the search
            // button switched to Clear.
            if (sv != null && sv.ServiceVarientGuid != _NewServiceVarient.ServiceVarientGuid)
            {
                Service owner = _adminservice.GetService(sv.ServiceGuid.ToString(), _StoreGUID, _Superceded);
                txtOffering.Text = owner == null ? "" : owner.ServiceName;
                lblofferingguid.Text = sv.ServiceGuid.ToString();
                txtOffering.Enabled = false;
                btnServiceVarientSearch.Text = "Clear";
                combodeptServVrnt.SelectedValue = sv.DepartmentGuid;
                // The supplier labels belong to the previous variant, so both are emptied.
                lblSupplierGuid.Text = lblSupplierInfo.Text = "";
                _NewServiceVarient = sv;
                SetValueVarient(sv);
            }
        }

        private void txtAssociateProvider_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same provider search as its button.
            if (e.KeyCode == Keys.Enter)
                ProviderSearch();
        }

        /// <summary>The provider belongs to the department, so another department clears it.</summary>
        private void combodeptServVrnt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button's text is its state: Clear means a provider is chosen, and calling
            // ProviderSearch in that state clears it.
            if (btnSearchProvider.Text == "Clear")
                ProviderSearch();
        }

        private void btnProdImage_Click(object sender, EventArgs e)
        {
            GetImage image = new GetImage();
            if (image.ShowDialog() == DialogResult.OK)
            {
                cImagePathproduct = image.cImagePath;
                ImageTakenproduct = image.ImageTaken;
                // A captured image is used before a file path; with neither, the picture is
                // emptied.
                picproduct.Image = ImageTakenproduct ?? (string.IsNullOrEmpty(cImagePathproduct) ? null : System.Drawing.Image.FromFile(cImagePathproduct));
            }
        }

        /// <summary>Picks the vendor who supplies the variant; saved with the variant.</summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no vendors, the picker isn't shown at all.
            var vendors = _customerServices.GetAllVendor(_StoreGUID, _Superceded);
            if (vendors.Count == 0)
            {
                MessageBox.Show("No vendor found. Add a customer of type vendor first.");
                return;
            }
            var pick = new ProductSearchResult(vendors);
            if (pick.ShowDialog() == DialogResult.OK && pick.PrdGuid() != Guid.Empty)
            {
                // The supplier is set on the variant held in _NewServiceVarient and then shown;
                // the link gives way to the labels.
                _NewServiceVarient.SupplierGuid = pick.PrdGuid();
                lblSupplierInfo.Text = pick.PrdName();
                lblSupplierGuid.Text = pick.PrdGuid().ToString().ToUpper();
                lblSupplierLabel.Visible = lblSupplierInfo.Visible = lblSupplierGuid.Visible = true;
                linkLabelSupp.Visible = false;
            }
        }

        private void cmbHSNPurchase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // HSN numbers are matched ignoring case and surrounding spaces; a missing HSN list or
            // no match empties the tooltip.
            HSNTax record = (_ListOfHSNTax ?? new List<HSNTax>()).FirstOrDefault(r => r.HSNNO.Trim().ToLower() == cmbHSNPurchase.Text.Trim().ToLower());
            toolTip1.SetToolTip(cmbHSNPurchase, record == null ? "" : "HSNNO-" + record.HSNNO + ", Rate@" + record.HSNPercent + ", " + record.HSNDescription);
        }

        /// <summary>Opens the HSN/SAC list the program reads, to edit it.</summary>
        private void linkLabel2_Click(object sender, EventArgs e)
        {
            // The file is in the folder that HSNPath builds from the setting Var4, and the message
            // asks for a restart after editing it.
            string path = Path.Combine(GeneralHelper.HSNPath(_globalSettings.Var4), "HSN.CSV");
            OpenOrSay(path, "Edit " + path + " (HSN,percent,cess,description a line) and start the program again");
        }

        private void txt3percent_TextChanged(object sender, EventArgs e)
        {
            decimal percent;
            // The description is built from tax 1's name and percent: a name of "GST" with 18
            // gives "GST @ 18%", and text that isn't a number empties it.
            txtTaxDescription.Text = decimal.TryParse(txt1percent.Text, out percent) ? txtTax1Name.Text + " @ " + percent + "%" : "";
        }

        /// <summary>Puts variants of the kinds ticked with no stock left out of the lists (superseded, not removed).</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // A variant is picked when its stock is 0 or below and the box for its type is ticked:
            // chkDelproduct for products and chkdelservices for services. Other types are left
            // out.
            var empty = _varientServices.GetServicesVarients(_StoreGUID, _Superceded).Where(v => v.Quantity <= 0
                && (v.eServiceId == eServiceType.Product ? chkDelproduct.Checked : v.eServiceId == eServiceType.Services && chkdelservices.Checked)).ToList();
            if (empty.Count == 0)
            {
                MessageBox.Show("No variant of zero stock");
                return;
            }
            // The count is confirmed before anything is changed.
            if (MessageBox.Show(empty.Count + " variants of zero stock will be removed. Proceed?", "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Insert with true supersedes each variant.
            foreach (ServiceVarient v in empty)
                _varientServices.Insert(v, true);
            MessageBox.Show(empty.Count + " variants removed");
        }

        #endregion

        #region Balance sheet

        private void UpdateGridViewBalanceSheet(bool bInit)
        {
            // Mono sizes each column as it binds it, before the rows have its cells: the sizing
            // waits until the binding is done.
            DataGridViewAutoSizeColumnsMode sizing = grdViewBalanceSheet.AutoSizeColumnsMode;
            // Column sizing is turned off while DataSource is set and restored afterwards, so the
            // columns are sized once over the bound rows.
            grdViewBalanceSheet.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grdViewBalanceSheet.DataSource = GetTransactionForBalanceSheet(bInit);
            grdViewBalanceSheet.AutoSizeColumnsMode = sizing;
        }

        private void cmbBusinessTypeSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Export is enabled once a type has been picked.
            BtnExportToExcel.Enabled = true;
        }

        /// <summary>
        /// The DateMonth key under which the backup taken before a manual modification is stored
        /// for each store and year.
        /// </summary>
        private const string LastModification = "LastModification";

        /// <summary>
        /// Sets the figures by hand. The sheet as it was is kept as a backup to revert to, and
        /// the changes are kept apart in the Adjust figures.
        /// </summary>
        private void btnModifyBalanceSheet_Click(object sender, EventArgs e)
        {
            if (_BalanceSheet == null)
            {
                MessageBox.Show("There is no balance sheet for this financial year");
                return;
            }
            BalancesheetBackup none = null;
            // ModifyBalanceSheet gets no backup here. Its results come back in its own properties,
            // and the sheet changes below only on OK with bDataOK.
            var modify = new ModifyBalanceSheet(ref _BalanceSheet, ref none);
            if (modify.ShowDialog() != DialogResult.OK || !modify.bDataOK)
                return;
            // The year's existing backup is reused when there is one and its fields are
            // overwritten, so it holds the figures from just before this modification; a revert
            // goes back one step.
            BalancesheetBackup backup = _balancesheetServicesbk.GetBalancesheet(_StoreGUID, _Superceded, _BalanceSheet.FinanicialYear, LastModification) ?? new BalancesheetBackup();
            // The backup is stored before the sheet changes, so the figures to revert to are saved
            // first.
            backup.StoreGuid = _StoreGUID;
            backup.FinanicialYear = _BalanceSheet.FinanicialYear;
            backup.DateMonth = LastModification;
            backup.Cash = _BalanceSheet.Cash;
            backup.BankBalance = _BalanceSheet.BankBalance;
            backup.CHQAmount = _BalanceSheet.CHQAmount;
            backup.Libalities = _BalanceSheet.Libalities;
            backup.Receivables = _BalanceSheet.Receivables;
            backup.Expenses = _BalanceSheet.Expenses;
            backup.SaleExpenses = _BalanceSheet.SaleExpenses;
            backup.IncomeFromComm = _BalanceSheet.IncomeFromComm;
            backup.TLS = _BalanceSheet.TLS;
            backup.TLP = _BalanceSheet.TLP;
            backup.TLRS = _BalanceSheet.TLRS;
            backup.Settlement = _BalanceSheet.Settlement;
            backup.LateFee = _BalanceSheet.LateFee;
            backup.FixedAsset = _BalanceSheet.FixedAsset;
            backup.CurrentAsset = _BalanceSheet.CurrentAsset;
            backup.Capital = _BalanceSheet.Capital;
            backup.Var1 = _BalanceSheet.Var1;
            backup.Var2 = _BalanceSheet.Var2;
            _balancesheetServicesbk.Insert(backup, _Superceded);

            // Each Adjust figure collects the manual changes: Cash 1000 set to 1200 adds 200 to
            // AdjustCash, and a later change from 1200 to 1100 adds -100, leaving 100.
            _BalanceSheet.AdjustCash += modify.Cash - _BalanceSheet.Cash;
            _BalanceSheet.AdjustBankBalance += modify.BankBalance - _BalanceSheet.BankBalance;
            _BalanceSheet.AdjustCHQAmount += modify.CHQ - _BalanceSheet.CHQAmount;
            _BalanceSheet.AdjustLibalities += modify.Libalities - _BalanceSheet.Libalities;
            _BalanceSheet.AdjustReceivables += modify.Receivables - _BalanceSheet.Receivables;
            _BalanceSheet.AdjustExpenses += modify.Expenses - _BalanceSheet.Expenses;
            _BalanceSheet.AdjustSaleExpenses += modify.SaleExpenses - _BalanceSheet.SaleExpenses;
            _BalanceSheet.AdjsutIncomeFromComm += modify.IncomeFromComm - _BalanceSheet.IncomeFromComm;
            _BalanceSheet.AdjustTLS += modify.TLS - _BalanceSheet.TLS;
            _BalanceSheet.AdjustTLP += modify.TLP - _BalanceSheet.TLP;
            _BalanceSheet.AdjustTLRS += modify.TLRS - _BalanceSheet.TLRS;
            // The new figures replace the old ones only after the differences are taken, because
            // the differences read the old values.
            _BalanceSheet.Cash = modify.Cash;
            _BalanceSheet.BankBalance = modify.BankBalance;
            _BalanceSheet.CHQAmount = modify.CHQ;
            _BalanceSheet.Libalities = modify.Libalities;
            _BalanceSheet.Receivables = modify.Receivables;
            _BalanceSheet.Expenses = modify.Expenses;
            _BalanceSheet.SaleExpenses = modify.SaleExpenses;
            _BalanceSheet.IncomeFromComm = modify.IncomeFromComm;
            _BalanceSheet.TLS = modify.TLS;
            _BalanceSheet.TLP = modify.TLP;
            _BalanceSheet.TLRS = modify.TLRS;
            // Retained earnings and the suspense account are kept as text in Var1 and Var2.
            _BalanceSheet.Var1 = modify.RetainedEarning.ToString();
            _BalanceSheet.Var2 = modify.Suspenseaccount.ToString();
            _BalanceSheet.DateAdjusted = DateTime.Now;
            _BalanceSheet.LastModified = "Modified by " + _Operator.Name + " on " + DateTime.Now.ToShortDateString();
            _BalanceSheet.LastEditedby = _Operator.Name + " On " + DateTime.Now.ToShortDateString();
            // The sheet is stored first; UpdateBT then refreshes what the tab shows.
            _balancesheetServices.Insert(_BalanceSheet, _Superceded);
            UpdateBT();
        }

        /// <summary>Puts back the figures the sheet had before its last modification.</summary>
        private void btnRevertLastModification_Click(object sender, EventArgs e)
        {
            // No sheet, or no backup for its year, means there is nothing to revert.
            BalancesheetBackup backup = _BalanceSheet == null ? null : _balancesheetServicesbk.GetBalancesheet(_StoreGUID, _Superceded, _BalanceSheet.FinanicialYear, LastModification);
            if (backup == null)
            {
                MessageBox.Show("There is no modification to revert");
                return;
            }
            if (MessageBox.Show("Revert to the figures before the last modification?", "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The adjustment made by the last change is taken back out: Cash 1200 with a backup of
            // 1000 takes 200 off AdjustCash.
            _BalanceSheet.AdjustCash -= _BalanceSheet.Cash - backup.Cash;
            _BalanceSheet.AdjustBankBalance -= _BalanceSheet.BankBalance - backup.BankBalance;
            _BalanceSheet.AdjustCHQAmount -= _BalanceSheet.CHQAmount - backup.CHQAmount;
            _BalanceSheet.AdjustLibalities -= _BalanceSheet.Libalities - backup.Libalities;
            _BalanceSheet.AdjustReceivables -= _BalanceSheet.Receivables - backup.Receivables;
            _BalanceSheet.AdjustExpenses -= _BalanceSheet.Expenses - backup.Expenses;
            _BalanceSheet.AdjustSaleExpenses -= _BalanceSheet.SaleExpenses - backup.SaleExpenses;
            _BalanceSheet.AdjsutIncomeFromComm -= _BalanceSheet.IncomeFromComm - backup.IncomeFromComm;
            _BalanceSheet.AdjustTLS -= _BalanceSheet.TLS - backup.TLS;
            _BalanceSheet.AdjustTLP -= _BalanceSheet.TLP - backup.TLP;
            _BalanceSheet.AdjustTLRS -= _BalanceSheet.TLRS - backup.TLRS;
            // The figures are restored only after the adjustments are undone, because those read
            // the current values.
            _BalanceSheet.Cash = backup.Cash;
            _BalanceSheet.BankBalance = backup.BankBalance;
            _BalanceSheet.CHQAmount = backup.CHQAmount;
            _BalanceSheet.Libalities = backup.Libalities;
            _BalanceSheet.Receivables = backup.Receivables;
            _BalanceSheet.Expenses = backup.Expenses;
            _BalanceSheet.SaleExpenses = backup.SaleExpenses;
            _BalanceSheet.IncomeFromComm = backup.IncomeFromComm;
            _BalanceSheet.TLS = backup.TLS;
            _BalanceSheet.TLP = backup.TLP;
            _BalanceSheet.TLRS = backup.TLRS;
            _BalanceSheet.Var1 = backup.Var1;
            _BalanceSheet.Var2 = backup.Var2;
            _BalanceSheet.LastModified = "";
            _BalanceSheet.LastEditedby = _Operator.Name + " On " + DateTime.Now.ToShortDateString();
            _balancesheetServices.Insert(_BalanceSheet, _Superceded);
            // The backup is stored again with true, the flag the customer delete passes to
            // supersede a record.
            _balancesheetServicesbk.Insert(backup, true);
            UpdateBT();
        }

        /// <summary>Values the fixed assets again from their variants' prices (MPP, AP, DP).</summary>
        private void btnFixedAssetRevaluation_Click(object sender, EventArgs e)
        {
            if (_BalanceSheet == null)
            {
                MessageBox.Show("There is no balance sheet for this financial year");
                return;
            }
            // The old figure is read before UpdateAsset, so the message can show both values.
            decimal before = _BalanceSheet.FixedAsset;
            UpdateAsset();
            UpdateBT();
            MessageBox.Show("Fixed assets revalued from " + before + " to " + _BalanceSheet.FixedAsset);
        }

        /// <summary>The balance sheet between the dates chosen, as a spreadsheet.</summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            if (_BalanceSheet == null)
            {
                MessageBox.Show("There is no balance sheet for this financial year");
                return;
            }
            // The spreadsheet covers the dates picked in FYdateFrom and FYdateTo.
            IncomeAsOn(FYdateFrom.Value, FYdateTo.Value, true);
        }

        /// <summary>The GSTR1 sheet of the type searched, or the year's balance sheet.</summary>
        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            string type = cmbBusinessTypeSearch.Text;
            // The combo text is tested by substring in this order; any other text exports the
            // year's balance sheet, and nothing happens when there is none.
            if (type.Contains("B2C Small"))
                B2CSFormat();
            else if (type.Contains("B2C Large"))
                B2CLFormat();
            else if (type.Contains("Debit/Credit Notes"))
                CNDRFormat();
            else if (_BalanceSheet != null)
            {
                // Excel is started visibly through its interop library, and BSforFYXLS fills the
                // sheet named after the financial year.
                var excel = new Microsoft.Office.Interop.Excel.Application { Visible = true };
                Microsoft.Office.Interop.Excel.Worksheet sheet = excel.Workbooks.Add().Worksheets["Sheet1"];
                sheet.Name = "Balance sheet " + _BalanceSheet.FinanicialYear;
                BSforFYXLS(sheet);
            }
        }

        #endregion

        #region Settings

        private void radioA6_CheckedChanged(object sender, EventArgs e)
        {
            // A4 wins over POS; with neither ticked, the format is A6.
            PrinterIndex = radioA4.Checked ? "A4" : radioPOS.Checked ? "POS" : "A6";
        }

        private void rbQrCode_CheckedChanged(object sender, EventArgs e)
        {
            // Before sign-in there are no settings, so the tick is not stored.
            if (_globalSettings != null)
                _globalSettings.IsQrCode = rbQrCode.Checked;
        }

        private void chkRemoveSelvazo_CheckedChanged(object sender, EventArgs e)
        {
            if (_globalSettings != null)
                _globalSettings.RemoveSelvazoLogo = chkRemoveSelvazo.Checked;
        }

        /// <summary>
        /// Mails a test message with a small attachment to the store's own address now, through
        /// the queue the scheduler sends from.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (!MailSettingOK())
            {
                MessageBox.Show("Mail has not been configured to send mail. Do this settings");
                return;
            }
            // The guid in "N" form makes each attachment's name unique in the temp folder.
            string attachment = Path.Combine(Path.GetTempPath(), "SELVAZO test mail " + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(attachment, "Test mail of " + _globalSettings.Company_Name + " sent on " + DateTime.Now);
            // From and To are both the SMTP user, so no other address is needed. The company name
            // is HTML-encoded because the body is HTML, so a name with & or < can't break it.
            var mail = new QueuedEmail
            {
                From = _globalSettings.Smtp_UserID,
                FromName = _globalSettings.Display_Name,
                To = _globalSettings.Smtp_UserID,
                ToName = _globalSettings.Display_Name,
                Subject = "Test mail",
                Body = "<p>Mail settings of " + System.Net.WebUtility.HtmlEncode(_globalSettings.Company_Name) + " work.</p>",
                AttachmentFilePath = attachment,
                AttachmentFileName = Path.GetFileName(attachment),
                QueuedEmailStoreGuid = _StoreGUID
            };
            // The mail goes into the queue first, and SendMail is then called at once with a wait
            // cursor shown, instead of waiting.
            _queuedEmailService.Insert(mail);
            using (new CursorWait(this, true, true))
                TransactionHelper.SendMail(ref _queuedEmailService, ref _globalSettingsServices, _StoreGUID);
            // SendSuccesfull is read from this same object after SendMail returns.
            MessageBox.Show(mail.SendSuccesfull ? "Test mail sent to " + mail.To : "Test mail could not be sent. Check the mail settings");
        }

        private void button12_Click_1(object sender, EventArgs e)
        {
            txtFilePathBackupOrigin.Text = "";
            txtFilePathBackupDest.Text = "";
        }

        /// <summary>
        /// Points the program at another database: the connection string is saved in the
        /// program's settings and every service connects again.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Opens the program's own configuration file, not the user's, to read and write the
            // SelvazoDb connection string.
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            var entry = config.ConnectionStrings.ConnectionStrings["SelvazoDb"];
            var box = new TextBox { Text = entry == null ? "" : entry.ConnectionString, Dock = DockStyle.Top };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // A small dialog is built in code: the box shows the current string, and OK is both
            // the accept button and the OK result.
            var ask = new Form { Text = "Database connection", Width = 560, Height = 110, AcceptButton = ok, StartPosition = FormStartPosition.CenterParent };
            ask.Controls.Add(box);
            ask.Controls.Add(ok);
            // Cancelling, or leaving the string empty, changes nothing.
            if (ask.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(box.Text.Trim()))
                return;
            // A missing entry is added with the Npgsql provider name; an existing entry keeps its
            // provider.
            if (entry == null)
                config.ConnectionStrings.ConnectionStrings.Add(new System.Configuration.ConnectionStringSettings("SelvazoDb", box.Text.Trim(), "Npgsql"));
            else
                entry.ConnectionString = box.Text.Trim();
            // Only the modified sections are written; RefreshSection then makes
            // ConfigurationManager read them again.
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
            // If the reloaded string differs from the one typed, the new one isn't in effect yet,
            // and the services are left as they are.
            if (System.Configuration.ConfigurationManager.ConnectionStrings["SelvazoDb"].ConnectionString != box.Text.Trim())
            {
                // Mono does not reload the settings of a running program.
                MessageBox.Show("Database setting saved. Start the program again to connect to it.");
                return;
            }
            // The services reconnect first; then the window is locked and the settings are
            // dropped. SignIn's store check finds no settings and reloads the features and
            // settings from the new database.
            InitServices();
            lblDatabasePath.Text = FormatDataBasePath(_dbContext._Path);
            tabControl1.Enabled = false;
            _globalSettings = null;
            SignIn();
        }

        private void txtCompany_Address_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(txtCompany_Address, "Printed as the address in the invoice header");
        }

        private void txtAdminStore_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the admin search button.
            if (e.KeyCode == Keys.Enter)
                btnSerachAdmin_Click(sender, e);
        }

        private void txtAdminStoreP_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the user-id button.
            if (e.KeyCode == Keys.Enter)
                btnSearchUserId_Click(sender, e);
        }

        private void btnPartnersearch_Click(object sender, EventArgs e)
        {
            // CustomerSearch leaves the found customer's id in labelPartner; an empty label means
            // none was found, and _partner is set to null.
            CustomerSearch(btnPartnersearch, txtPartner, labelPartner, false);
            _partner = string.IsNullOrEmpty(labelPartner.Text) ? null : _customerServices.GetCustomerBasic(labelPartner.Text, _Initial);
        }

        private void txtPartner_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the partner search.
            if (e.KeyCode == Keys.Enter)
                btnPartnersearch_Click(sender, e);
        }

        /// <summary>Money a partner brings in: owner's equity and cash both grow.</summary>
        private void partnerEquitySave_Click(object sender, EventArgs e)
        {
            PartnerEquity(1);
        }

        /// <summary>Money a partner takes out: owner's equity and cash both shrink.</summary>
        private void btnRemovepartner_Click(object sender, EventArgs e)
        {
            PartnerEquity(-1);
        }

        private void PartnerEquity(int sign)
        {
            decimal amount;
            // A partner and a balance sheet are both needed; either one missing gives the same
            // message.
            if (_partner == null || _BalanceSheet == null)
            {
                MessageBox.Show("Search the partner first");
                return;
            }
            // The amount must be a number above 0; the sign alone decides whether it is added or
            // taken out.
            if (!decimal.TryParse(textpartnerequity.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Enter the amount");
                return;
            }
            // sign is 1 or -1: bringing in 500 adds 500 to both equity and cash, and taking out
            // 500 subtracts 500 from both.
            _BalanceSheet.CustomerEquity += sign * amount;
            _BalanceSheet.Cash += sign * amount;
            _BalanceSheet.LastEditedby = _Operator.Name + " On " + DateTime.Now.ToShortDateString() + " (equity of " + _partner.Name + ")";
            _balancesheetServices.Insert(_BalanceSheet, _Superceded);
            textpartnerequity.Text = "";
            UpdateBT();
            // The box is emptied and the tab refreshed before the new equity is reported.
            MessageBox.Show("Owner's equity is now " + _BalanceSheet.CustomerEquity);
        }

        #endregion

        #region Utility letters

        private void button8_Click(object sender, EventArgs e)
        {
            // Each kind of letter passes its own fixed template guid; the title is used only when
            // that template is created for the first time.
            UtilityLetter("COMPANY TEMPLATE", "6e7f4a52-0c1d-4b3e-9f10-5a0b1c2d3e01");
        }

        private void btnUtilityPrintConcentForm_Click(object sender, EventArgs e)
        {
            UtilityLetter("CONSENT FORM", "6e7f4a52-0c1d-4b3e-9f10-5a0b1c2d3e02");
        }

        private void button10_Click(object sender, EventArgs e)
        {
            UtilityLetter("JOINING LETTER", "6e7f4a52-0c1d-4b3e-9f10-5a0b1c2d3e03");
        }

        private void button9_Click(object sender, EventArgs e)
        {
            UtilityLetter("NO OBJECTION CERTIFICATE", "6e7f4a52-0c1d-4b3e-9f10-5a0b1c2d3e04");
        }

        private void button11_Click(object sender, EventArgs e)
        {
            UtilityLetter("RELIEVING LETTER", "6e7f4a52-0c1d-4b3e-9f10-5a0b1c2d3e05");
        }

        /// <summary>
        /// Writes a letter for the customer selected on the Customer tab from its template (one
        /// kept per kind of letter; the first use stores a plain one to edit) and opens the PDF.
        /// </summary>
        private string UtilityLetter(string title, string templateGuid, bool startProcess = true)
        {
            // The letter is addressed to _CustomerEdit, the customer selected on the Customer tab.
            if (_CustomerEdit == null || _CustomerEdit.CustomerGuid == Guid.Empty)
            {
                MessageBox.Show("Select the person on the Customer tab first");
                return "";
            }
            // The template is looked up by its guid. On first use a plain one with bracketed
            // placeholders is created and stored, so later letters use it, including any edits
            // made to it.
            GeneratlTemplate template = _generalTemplateServices.GetTemplates(templateGuid);
            if (template == null)
            {
                template = new GeneratlTemplate
                {
                    GeneratlTemplateGuid = Guid.Parse(templateGuid),
                    StartInformation = title,
                    format = "<p>This is to certify that [NAME], [DESIGNATION], is known to [COMPANY].</p>",
                    Disclaimer = "For [COMPANY]"
                };
                _generalTemplateServices.Insert(template);
            }
            // Each letter gets its own temp file.
            string path = Path.GetTempPath() + $"Letter_{Guid.NewGuid()}.pdf";
            // The letter is written straight to the file, and the using block closes the file
            // before it is opened.
            using (var stream = new FileStream(path, FileMode.Create))
                new PdfService(_globalSettings).PrintLetter(stream, template, _CustomerEdit);
            if (startProcess)
                OpenOrSay(path, "The letter is saved as " + path);
            return path;
        }

        #endregion

        #region Hints

        private void grpCustomerTranscation_MouseHover(object sender, EventArgs e)
        {
            // The sender is used, so this handler serves any control it is wired to.
            toolTip1.SetToolTip((Control)sender, "Search a customer by e-mail, UID, PAN or name, or a transaction by its invoice number");
        }

        private void grdViewCustomerTransaction_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(grdViewCustomerTransaction, "Click a row to print or mail it, Edit to change its payment");
        }

        private void lblTransactionId_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblTransactionId, "Double click to write a debit/credit note for it");
        }

        private void lblTransactionId_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tip at once when the pointer leaves.
            toolTip1.Hide(lblTransactionId);
        }

        /// <summary>Double-clicking the selected transaction's id starts a debit/credit note for it.</summary>
        private void lblTransactionId_DoubleClick(object sender, EventArgs e)
        {
            // Nothing happens until a selected or edited transaction has filled the label.
            if (string.IsNullOrEmpty(lblTransactionId.Text))
                return;
            // The guid goes into the note search box, and the search runs as if its button had
            // been clicked.
            txtForTransaction.Text = lblTransactionId.Text;
            btnSearchTransactionforNotes_Click(sender, e);
        }

        private void lblTransactionId_Click(object sender, EventArgs e)
        {
        }

        private void label77_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
