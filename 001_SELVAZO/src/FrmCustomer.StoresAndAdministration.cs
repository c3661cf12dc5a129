/*
 * Handles the store, administration, tax-list, balance-sheet and lookup controls of the customer
 * form, reading and writing through the form's service fields such as _StoreServices,
 * _customerServices, _globalSettingsServices and _balancesheetServices. Most handlers read control
 * values, validate them, call a service, then rebind or reset the controls so they match what was
 * saved. Several handlers depend on form state set up elsewhere, including _StoreGUID,
 * _Superceded, _Initial, _Operator, _PowerCustomer, _globalSettings and _BalanceSheet. Adding a
 * store writes a chain of records in a fixed order: store, then customer, then settings, then
 * balance sheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        #region Services
        #region Utils

        private void btnServicesearchCustomer_Click(object sender, EventArgs e)
        {
            // CursorWait is disposed when the using block ends, so the wait cursor is cleared on
            // every exit, including the early returns below.
            using (new CursorWait(this, true, true))
            {
                if (cmbDeptSedulDebit.SelectedValue == null)
                {
                    return;
                }
                // The text typed into the service combo is the search term, so the combo acts as
                // both the input box and the result list.
                var _name = cmbServicesDebitCreditCustomer.Text;

                Department _department = _departmentServices.GetDepartment(cmbDeptSedulDebit.SelectedValue.ToString());

                if (_department == null) { return; }

                // Results are filtered by name, by the selected department's Guid and by the
                // current store, and come back keyed by Id for BindCombobox.
                Dictionary<int, string> d = _adminservice.GetOnlyAllServiceByName(_name, _department.DepartmentGuid.ToString(), this._StoreGUID, _Superceded);
                BindCombobox(ref cmbServicesDebitCreditCustomer, d, false);

                // Rebinding does not reliably raise the change event, so the handler is called
                // directly to keep dependent controls in step with the new list.
                cmbServicesDebitCreditCustomer_SelectedIndexChanged(sender, e);
            }
        }

        private void cmbServicesVarientDebitCreditCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CheckComboxValue must pass before SelectedValue is dereferenced on the next line.
            if (GeneralHelper.CheckComboxValue(cmbServicesVarientDebitCreditCustomer, true, false))
            {
                string varientGuid = cmbServicesVarientDebitCreditCustomer.SelectedValue.ToString();
                var variant = _varientServices.GetServicesVarient(varientGuid, this._StoreGUID, _Superceded);
                if (variant != null)
                {
                    // Fills the amount box with the variant's MRP as a default that the user can
                    // still edit.
                    txtDebitCreditAmount.Text = variant.MRP.ToString();
                }
            }
        }
        #endregion
        #endregion

        #region Settings

        private void btnDeleteCompanyLogo_Click(object sender, EventArgs e)
        {
            // Clears the logo in memory and on screen, then persists the change through Insert on
            // the settings service.
            _globalSettings.Logo = null;
            PicCompanylogo.Image = null;
            txtCompany_logo.Text = "";
            _globalSettingsServices.Insert(_globalSettings);
            // Reloads the settings after saving so that _globalSettings matches what was stored
            // rather than the locally edited copy.
            _globalSettings = _globalSettingsServices.GetSettings(this._StoreGUID);
            PicCompanylogo.Invalidate();
        }
        /// <summary>
        /// Fills the store combo for administrator operators only; for anyone else the combo is
        /// left as it was.
        /// </summary>
        private void LoadStore()
        {
            if (_Operator != null && _Operator.IsAdministrator)
            {
                // The combo is unbound and disabled while the list is rebuilt, and it is enabled
                // again only once it has items.
                cmbStore.DataSource = null;
                cmbStore.Enabled = false;
                Dictionary<int, string> stores = _StoreServices.GetStores(false).ToDictionary(c => c.Id, c => c.Name);
                if (stores == null)
                {
                    stores = new Dictionary<int, string>();
                    // The key -1 marks the "None" entry; the update and delete handlers reject it
                    // because they accept only ids above zero.
                    stores.Add(-1, "None");
                }
                else
                {
                    stores.Add(-1, "None");
                }

                // After the "None" entry is added the dictionary holds at least one item, so this
                // branch runs every time the method gets this far.
                if (stores.Count > 0)
                {
                    cmbStore.Enabled = true;
                    cmbStore.DataSource = new BindingSource(stores, null);
                    cmbStore.DisplayMember = "Value";
                    cmbStore.ValueMember = "Key";
                    // Setting the selection can raise cmbStore_SelectedIndexChanged, which calls
                    // LoadStoreModule; setting Text afterwards makes "None" the visible entry.
                    cmbStore.SelectedIndex = 0;
                    cmbStore.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    cmbStore.AutoCompleteSource = AutoCompleteSource.ListItems;
                    cmbStore.Text = "None";
                }
            }
        }

        /// <summary>
        /// Creates a new store in this order: validate the name and the chosen customer, check the
        /// name is unique, require that customer to be an administrator, insert the store, move the
        /// customer to it, copy the settings, then add a balance sheet.
        /// </summary>
        private void btnStoreAdd_Click(object sender, EventArgs e)
        {
            bool isValid = true;
            string newStoreName = txtStoreName.Text;
            if (string.IsNullOrEmpty(newStoreName))
            {
                isValid = false;
            }
            // lblCustomerGUID is filled by an earlier customer search, so this fails until one of
            // the search buttons has been used.
            if (string.IsNullOrEmpty(this.lblCustomerGUID.Text))
            {
                MessageBox.Show("Customer can't be empty");
                return;
            }

            if (!isValid)
            {
                MessageBox.Show("Store name can not be empty");
                return;
            }

            if (_StoreServices.StorNameExist(newStoreName, this._StoreGUID, this._Superceded))
            {
                MessageBox.Show("Store with same name already exist.");
            }
            else
            {
                // The chosen customer becomes the new store's own administrator (StorePowerAdmin),
                // while the current power customer is recorded as PowerAdmin.
                Customer config = _customerServices.GetCustomerBasic(this.lblCustomerGUID.Text.ToString(),_Initial);
                if (config == null || !config.IsAdministrator)
                {
                    MessageBox.Show("Store admin do not exist OR might be customer do not have administrator right.");
                    return;
                }

                Store store = new Store();
                store.Name = newStoreName;
                store.StorePowerAdmin = config.CustomerGuid;
                store.PowerAdmin = _PowerCustomer.CustomerGuid;
                Guid storeGuid = Guid.Empty;
                // storeGuid is passed by ref and receives the Guid of the new store, which is then
                // used by every following step.
                if (_StoreServices.InsertStore(store, ref storeGuid, false))
                {
                    // Reassigns the administrator customer to the new store and saves the customer
                    // with that change.
                    config.StoreGuid = storeGuid;
                    if (_customerServices.Insert(config, false))
                    {
                        // Builds the new store's settings from the current store's settings,
                        // changing only StoreGuid.
                        GlobalSettings storesettings = new GlobalSettings(this._globalSettings);
                        storesettings.StoreGuid = config.StoreGuid;
                        _globalSettingsServices.Insert(storesettings);                      

                        MessageBox.Show("Save Success");
                        this.LoadStore();
                    }
                    else
                    {
                        MessageBox.Show("Unable to Save. Make sure email ID is not registered before.");
                    }
                    // This block runs whenever the store insert succeeds, whatever the result of
                    // the customer save, and gives the new store a balance sheet for the current
                    // financial year.
                    Balancesheet _Balancesheet = new Balancesheet();
                    _Balancesheet.StoreGuid = storeGuid;
                    _Balancesheet.FinanicialYear = this._BalanceSheet.FinanicialYear;
                    _balancesheetServices.Insert(_Balancesheet, false);
                }
            }
        }

        private void cmbStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadStoreModule(false);
        }

        private void btnStoreUpdate_Click(object sender, EventArgs e)
        {
            // The "None" entry and an empty selection are both rejected before any parsing is
            // done.
            if (cmbStore.SelectedValue == null || cmbStore.Text.ToLower() == "none")
            {
                MessageBox.Show("Nothing to update");
                return;
            }
            if (cmbStore.SelectedValue != null)
            {
                string selectedStorid = cmbStore.SelectedValue.ToString();
                int value = 0;
                // The combo value is the store Id, so only positive integers are accepted; the -1
                // "None" key fails this test.
                if (int.TryParse(selectedStorid, out value) && value > 0)
                {
                    bool isValid = true;
                    string newStoreName = txtStoreName.Text;
                    if (string.IsNullOrEmpty(newStoreName))
                    {
                        isValid = false;
                    }

                    if (!isValid)
                    {
                        MessageBox.Show("Store Name can not be empty");
                        return;
                    }

                    Store store = _StoreServices.GetStore(value.ToString());
                    if (store == null)
                    {
                        MessageBox.Show("Unable to retrive Store");
                        return;
                    }

                    // The uniqueness check is skipped when the name has not changed apart from
                    // case or surrounding spaces; for example, "Main " renamed to "main" is saved
                    // without a duplicate lookup.
                    if ((store.Name.ToLower().Trim() != newStoreName.ToLower().Trim()) && _StoreServices.StorNameExist(newStoreName, this._StoreGUID, this._Superceded))
                    {
                        MessageBox.Show("Store with same name already exist.");
                        return;
                    }

                    store.Name = newStoreName;
                    Guid c = Guid.Empty;
                    // The same InsertStore call used for adding is called here with its flag set
                    // to false, this time on an existing Store object.
                    if (_StoreServices.InsertStore(store, ref c, false))
                    {
                        // Renaming the store this session is running under exits the application,
                        // so that the new name is picked up on the next start.
                        if (store.StoreGuid == this._StoreGUID)
                        {
                            MessageBox.Show("Update Success and will require to restart application");
                            Application.Exit();
                        }
                        else
                        {
                            MessageBox.Show("Update Success");
                            this.LoadStore();
                        }
                    }
                }
            }
        }

        private void btnStoreDelete_Click(object sender, EventArgs e)
        {
            if (cmbStore.SelectedValue == null || cmbStore.Text.ToLower() == "none")
            {
                MessageBox.Show("Nothing to delete");
                return;
            }
            if (cmbStore.SelectedValue != null)
            {
                string selectedStorid = cmbStore.SelectedValue.ToString();
                int value = 0;
                if (int.TryParse(selectedStorid, out value) && value > 0)
                {
                    Store store = _StoreServices.GetStore(value.ToString());
                    if (store == null)
                    {
                        MessageBox.Show("Unable to retrive Store");
                        return;
                    }

                    // The current store and any other store go through the same two confirmations;
                    // they differ only in what follows a successful call.
                    if (_StoreGUID == store.StoreGuid)
                    {
                        if (MessageBox.Show("Are you sure to delete current store?", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("Think again before you delete current store. Are you sure to delete?", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Guid c = Guid.Empty;
                                // InsertStore is called with its flag set to true on the delete
                                // path; if the store is the current one, the application then
                                // exits because its store is gone.
                                if (_StoreServices.InsertStore(store, ref c, true))
                                {
                                    Application.Exit();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Are you sure to delete current store?", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (MessageBox.Show("Think again before you delete current store. Are you sure to delete?", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Guid c = Guid.Empty;
                                if (_StoreServices.InsertStore(store, ref c, true))
                                {
                                    MessageBox.Show("Delete Success");
                                    // After a store is deleted, the department list is reloaded
                                    // rather than the store list.
                                    LoadDepartment();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Administration
        private void btnSearchUserId_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAdminStoreP.Text))
            {
                MessageBox.Show("Please enter name");
                return;
            }
            Guid powercustomerGUID = Guid.Empty;
            // A power administrator searches with the empty Guid, while any other operator passes
            // the power customer's Guid to CustomerSearch.
            if (!_Operator.IsPowerAdministrator)
            {
                powercustomerGUID = _PowerCustomer.CustomerGuid;
            }
            // CustomerSearch writes the chosen customer's Guid into lblCustomerGUID, which the
            // store-add and password handlers read.
            CustomerSearch(this.btnSearchUserId, this.txtAdminStoreP, this.lblCustomerGUID, true, powercustomerGUID.ToString());
        }

        private void btnSavePassword_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.lblCustomerGUID.Text))
            {
                MessageBox.Show("Customer can't be empty");
                return;
            }
            // The new password is saved only when both boxes match exactly, including case.
            if (this.txtPassword.Text == this.txtConfermPassword.Text)
            {
                Customer config = _customerServices.GetCustomerBasic(this.lblCustomerGUID.Text.ToString(),_Initial);
                // Only the hash from CustomerServices.HashPassword is stored; the text in the
                // password box is never saved.
                config.Password = CustomerServices.HashPassword(this.txtConfermPassword.Text);
                if (_customerServices.Insert(config, false))
                {
                    MessageBox.Show("Save Sucessfully");
                    // On success the search box is unlocked and every field is cleared,
                    // lblCustomerGUID included, so a new search is needed before the next change.
                    this.txtAdminStoreP.Enabled = true;
                    this.txtAdminStoreP.Text = null;
                    this.txtPassword.Text = "";
                    this.txtConfermPassword.Text = "";
                    this.lblCustomerGUID.Text = "";
                }
                else
                {
                    MessageBox.Show("Save faile. Make sure email is not registered before.");
                }
            }
            else
            {
                MessageBox.Show("Password doesn't match");
            }
        }
        #endregion

        #region Report
      
        private void btnDischargeForm_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the form's services, settings, transaction and store context
                // through its constructor; any exception while it is built or shown produces the
                // same message.
                DischargeSummery _disch = new DischargeSummery(this._customerServices, this._customerDocServices, this._generalTemplateServices, this._globalSettings, this._trasaction,this._Initial, this._StoreGUID, this._Superceded);
                _disch.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Couldn't open. Make sure latest internet explorer is installed on your machine.");
            }
        }
        #endregion
     
        #region Disparency

        // Mono's GetItemText throws on no item where .NET gives "", hence the "" for no selection.
        private void lstTxnDetail_Enter(object sender, EventArgs e)
        {
            lstTxnDetail.GetItemText(lstTxnDetail.SelectedItem ?? "");
        }

        private void lstTxnDetail_Click(object sender, EventArgs e)
        {
            lstTxnDetail.GetItemText(lstTxnDetail.SelectedItem ?? "");
        }
        #endregion

        #region mouse events

        private void btnImage_Click(object sender, EventArgs e)
        {
            GetImage _GetImg = new GetImage();
            // The image path and flag are copied only when the dialog returns OK, so cancelling
            // keeps the earlier image.
            if (_GetImg.ShowDialog() == DialogResult.OK)
            {
                cImagePath = _GetImg.cImagePath;
                ImageTaken = _GetImg.ImageTaken;
            }
        }
        #endregion

        #region AdministartionStoreSetting
        private void btnTaxOptionalAdd_Click(object sender, EventArgs e)
        {
            if (cmbTaxOptional.SelectedValue == null || cmbTaxOptional.Text.ToLower() == "none")
            {
                MessageBox.Show("Select proper tax from dropdown");
                return;
            }
            // The limit is checked before the list exists; with six entries already present, a
            // seventh is refused.
            if (dicTaxes != null && dicTaxes.Count >= 6)
            {
                MessageBox.Show("Maximum of 6 taxes allowed.");
                return;
            }
            if (cmbTaxOptional.SelectedValue != null)
            {
                if (dicTaxes == null)
                {
                    // dicTaxes is created on first use, so it stays null until a tax has been
                    // added at least once.
                    dicTaxes = new Dictionary<Guid, string>();
                }
                string selectedValue = cmbTaxOptional.SelectedValue.ToString();
                Tax tax = _taxServices.GetTax(selectedValue);
                // A tax that is already listed is skipped without any message.
                if (!dicTaxes.ContainsKey(tax.TaxGuid))
                {
                    // Each entry is shown as "Name->TypeName->Percent", keyed by the tax Guid.
                    dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());

                    if (dicTaxes.Count > 0)
                    {
                        // A new BindingSource is created on every change so that the list box
                        // shows the current contents of the dictionary.
                        listTaxOptional.DataSource = new BindingSource(dicTaxes, null);
                        listTaxOptional.DisplayMember = "Value";
                        listTaxOptional.ValueMember = "Key";
                    }
                    else
                    {
                        this.listTaxOptional.DataSource = null;
                    }
                }
            }
        }

        private void btnTaxOptionalRemove_Click(object sender, EventArgs e)
        {
            if (listTaxOptional.SelectedValue == null)
            {
                MessageBox.Show("No item selected to remove from list");
                return;
            }
            // The cast holds because the list is bound with ValueMember "Key" over a
            // Dictionary<Guid, string>.
            Guid selectedvalue = (Guid)listTaxOptional.SelectedValue;
            if (dicTaxes.ContainsKey(selectedvalue))
            {
                dicTaxes.Remove(selectedvalue);

                if (dicTaxes.Count > 0)
                {
                    listTaxOptional.DataSource = new BindingSource(dicTaxes, null);
                    listTaxOptional.DisplayMember = "Value";
                    listTaxOptional.ValueMember = "Key";
                }
                else
                {
                    // When the last entry is removed the list is unbound, because binding an empty
                    // dictionary would leave no valid selection.
                    this.listTaxOptional.DataSource = null;
                }

            }
        }


        private void btnClosefinancialyear_Click(object sender, EventArgs e)
        {
            // Confirming only unlocks the change button and the two date pickers; the year is
            // changed from those controls.
            if (MessageBox.Show("Are you sure?", "Warning", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                btnChange.Enabled = true;
                dateTimePicker2.Enabled = true;
                dateTimePicker3.Enabled = true;
            }
        }

        /// <summary>
        /// Widens the drop-down to fit the widest item text in the combo's font; for example, a
        /// measured width of 123.7 becomes 123 because the value is truncated.
        /// </summary>
        private void cmblistdept_DropDown(object sender, EventArgs e)
        {
            ComboBox box = ((ComboBox)sender);
            Graphics _graph = box.CreateGraphics();
            float fWidth = 0;
            for (int i = 0; i < box.Items.Count; i++)
            {
                SizeF _tempSize = _graph.MeasureString(
                    box.Items[i].ToString(), box.Font);
                if (_tempSize.Width > fWidth)
                {
                    fWidth = _tempSize.Width;
                }
            }
            // With no items, or only items that measure zero width, the current drop-down width is
            // kept.
            if (fWidth > 0)
            {
                box.DropDownWidth = (int)fWidth;
            }
        }
        #endregion

        #region Varient
        private void btnSerachAdmin_Click(object sender, EventArgs e)
        {
            // Unlike the other search, this one always passes an empty string as the
            // power-customer filter.
            CustomerSearch(this.btnSerachAdmin, this.txtAdminStore, this.lblCustomerGUID, true, "");
        }
        #endregion
        #region e-Com
        private void cmbSaletype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The e-commerce GSTN combo and its search button are disabled only for the exact text
            // "OE", and are enabled for any other sale type.
            if (cmbSaletype.Text == "OE")
            {
                cmbEComGSTN.Enabled = false;
                btnSearchEcomm.Enabled = false;
            }
            else
            {
                cmbEComGSTN.Enabled = true;
                btnSearchEcomm.Enabled = true;
            }           
        }
        #endregion

        private void fnUpdateBS()
        {
            using (new CursorWait(this, true, true))
            {
                // The asset figures are updated before the balance-sheet fields are redrawn, all
                // under one wait cursor.
                this.UpdateAsset();
                this.UpdateBT();
            }
        }

        private void btnUpdateBt_Click(object sender, EventArgs e)
        {
            fnUpdateBS();
        }
        private void UpdateBT()
        {
            // Fetches the balance sheet again for the current store and financial year, and
            // replaces the cached _BalanceSheet so that later code sees the same record.
            this._BalanceSheet = this._balancesheetServices.GetBalancesheet(this._StoreGUID, this._Superceded, this.CurrentFinancialYear);
            Balancesheet balancesheet = this._BalanceSheet;
            labllastedit.Visible = true;
            // The revert button is disabled first and turned back on only when the record has a
            // LastModified value, so a missing sheet leaves it disabled.
            this.btnRevertLastModification.Enabled = false;
            if (balancesheet == null)
            {
                // When no sheet is found the figure boxes keep their earlier text, while the label
                // has already been made visible above.
                return;
            }
            if (!string.IsNullOrEmpty(balancesheet.LastModified))
            {
                this.btnRevertLastModification.Enabled = true;
            }


            // A figure shows "N/A" only when it is exactly zero, and negative values are still
            // shown; for example, Cash of -250 shows its rounded value, while Cash of 0 shows
            // "N/A".
            this.txtCashBT.Text = Math.Abs(balancesheet.Cash) > 0 ? GeneralHelper.Round(balancesheet.Cash).ToString() : "N/A";
            this.txtCashInBankBT.Text = Math.Abs(balancesheet.BankBalance) > 0 ? GeneralHelper.Round(balancesheet.BankBalance).ToString() : "N/A";
            this.txtCHQ.Text = Math.Abs(balancesheet.CHQAmount) > 0 ? GeneralHelper.Round(balancesheet.CHQAmount).ToString() : "N/A";
            this.txtFixedAssetBT.Text = Math.Abs(balancesheet.FixedAsset) > 0 ? GeneralHelper.Round(balancesheet.FixedAsset).ToString() : "N/A";
            this.txtCapitalBT.Text = Math.Abs(balancesheet.Capital) > 0 ? GeneralHelper.Round(balancesheet.Capital).ToString() : "N/A";
            this.txtCurrentAssetBT.Text = Math.Abs(balancesheet.CurrentAsset) > 0 ? GeneralHelper.Round(balancesheet.CurrentAsset).ToString() : "N/A";
            this.txtExpensesBT.Text = Math.Abs(balancesheet.Expenses) > 0 ? GeneralHelper.Round(balancesheet.Expenses).ToString() : "N/A";
            this.txtLiabalitiesBT.Text = Math.Abs(balancesheet.Libalities) > 0 ? GeneralHelper.Round(balancesheet.Libalities).ToString() : "N/A";
            this.txtReceivableBT.Text = Math.Abs(balancesheet.Receivables) > 0 ? GeneralHelper.Round(balancesheet.Receivables).ToString() : "N/A";
            this.txtTaxLiablitiesSale.Text = Math.Abs(balancesheet.TLS) > 0 ? GeneralHelper.Round(balancesheet.TLS).ToString() : "N/A";
            this.txtSaleexpenses.Text = Math.Abs(balancesheet.SaleExpenses) > 0 ? GeneralHelper.Round(balancesheet.SaleExpenses).ToString() : "N/A";
            this.txtSalecommisionIncome.Text = Math.Abs(balancesheet.IncomeFromComm) > 0 ? GeneralHelper.Round(balancesheet.IncomeFromComm).ToString() : "N/A";
            this.txtBTLateFee.Text = Math.Abs(balancesheet.LateFee) > 0 ? GeneralHelper.Round(balancesheet.LateFee).ToString() : "N/A";
            this.txtBTSettlement.Text = Math.Abs(balancesheet.Settlement) > 0 ? GeneralHelper.Round(balancesheet.Settlement).ToString() : "N/A";
            this.txtTaxLiablitiesPurch.Text = Math.Abs(balancesheet.TLP) > 0 ? GeneralHelper.Round(balancesheet.TLP).ToString() : "N/A";
            this.txtTaxLiablitiesRS.Text = Math.Abs(balancesheet.TLRS) > 0 ? GeneralHelper.Round(balancesheet.TLRS).ToString() : "N/A";

            if (!string.IsNullOrEmpty(this._BalanceSheet.LastEditedby))
            {
                string lastedit = "Last edited by " + this._BalanceSheet.LastEditedby;
                labllastedit.Text = lastedit.ToUpper();
            }
            else
            {
                labllastedit.Text = "";
            }

            var currency = GeneralHelper.Currency(_globalSettings.CultureName).ToUpper();
            // The retained earnings shown come from Var1 and are followed by the upper-cased
            // currency code for the store's culture.
            this.lblProfit.Text = "RETAINED EARNING = (" + this._BalanceSheet.Var1.ToString() + currency + ")";
        }
        #region Purchase
        #region Manufacturer
        private void LoadManufc()
        {
            Dictionary<int, string> combomanufacturer = _ManufacturerServices.GetManufacturers(this._StoreGUID, this._Superceded).ToDictionary(c => c.Id, c => c.ManufacturerName);
            BindCombobox(ref cmbManufacturerVarient, combomanufacturer, false);
        }

        private void cmbManufacturerVarient_KeyDown(object sender, KeyEventArgs e)
        {
            // The manufacturer list is fetched again and rebound on every key press in the combo.
            LoadManufc();
        }
        #endregion
        #endregion
        #region HSN

        private void cmbHSNNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tooltip = "";
            foreach (HSNTax record in _ListOfHSNTax)
            {
                // The typed HSN number is matched without regard to case or surrounding spaces,
                // and the first matching record is used.
                if (record.HSNNO.ToLower().Trim().Equals(this.cmbHSNNo.Text.ToString().ToLower().Trim()))
                {
                    // The cess part is added only when the cess percentage is above zero; for
                    // example, rate 5 with cess 0 gives "HSNNO-1001, Rate@5, " followed by the
                    // description, while cess 2 gives "HSNNO-1001, Rate@5, Cess@2, " followed by
                    // the description.
                    string cess = record.HSNCessPercent > 0 ? (", Cess@" + record.HSNCessPercent.ToString() + ", ") : ", ";
                    tooltip = "HSNNO-" + record.HSNNO + ", Rate@" + record.HSNPercent.ToString() + cess;
                    tooltip += record.HSNDescription;
                    break;
                }
            }

            // When nothing matches, the tooltip is set to the empty string, which clears any
            // earlier text.
            toolTip1.SetToolTip(cmbHSNNo, tooltip);
        }
        #endregion
    }
}
