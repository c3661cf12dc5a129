/*
 * Lets the user edit and delete manufacturers, show a store's name, switch a transaction between
 * sale and purchase, add, find, update and remove offerings, and look up an offering's variants.
 * Every handler reads the form's controls, calls a service object (_ManufacturerServices,
 * _StoreServices, _adminservice, _departmentServices, _varientServices), then sets control text
 * and enabled states. The offering search stores the chosen record's GUID in OffringSearchGuid,
 * and the update and remove handlers act only while that field is not Guid.Empty. Two search
 * buttons act as toggles: while their text reads "Search" they look records up, and after a pick
 * they read "Clear" and reset the panel on the next click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        #region MANUFACTURER

        /// <summary>
        /// Fills txtManufacturerName from the manufacturer whose id is selected in
        /// cmbListManufacturer. For a selected value of "7", TryParse gives 7 and the name comes
        /// from GetManufacturer("7"). A value of 0 or less, or one that does not parse, leaves the
        /// box empty.
        /// </summary>
        private void LoadManufacturerModule(bool bSave = false)
        {
            // The box is cleared first, so a null selection, an unparsable key or a lookup that
            // returns null all leave it blank instead of showing the previous manufacturer.
            txtManufacturerName.Text = "";
            if (cmbListManufacturer.SelectedValue != null)
            {
                String key = cmbListManufacturer.SelectedValue.ToString();
                int iKey = 0;
                if (int.TryParse(key, out iKey))
                {
                    if (iKey > 0)
                    {
                        // The raw SelectedValue string is passed here rather than iKey; both name
                        // the same id because the string has just parsed.
                        Manufacturer man = _ManufacturerServices.GetManufacturer(cmbListManufacturer.SelectedValue.ToString());
                        if (man != null)
                        {
                            txtManufacturerName.Text = man.ManufacturerName;
                        }
                    }
                    else
                    {
                        txtManufacturerName.Text = "";
                    }
                }
            }
        }
        #endregion

        #region STORE

        /// <summary>
        /// Unlike the manufacturer version, this does not clear txtStoreName first. A null
        /// selection, an unparsable key or a null store leaves the previous name showing, and only
        /// a parsed key of 0 or less blanks it.
        /// </summary>
        private void LoadStoreModule(bool bSave = false)
        {
            if (cmbStore.SelectedValue != null)
            {
                String key = cmbStore.SelectedValue.ToString();
                int iKey = 0;
                if (int.TryParse(key, out iKey))
                {
                    if (iKey > 0)
                    {
                        Store sto = _StoreServices.GetStore(cmbStore.SelectedValue.ToString());
                        if (sto != null)
                        {
                            txtStoreName.Text = sto.Name;
                        }
                    }
                    else
                    {
                        txtStoreName.Text = "";
                    }
                }
            }
        }
        #endregion

        #region MANUFACTURER

        private void cmbListManufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change reloads the name box, so an edited name is discarded once the
            // selection moves.
            LoadManufacturerModule();
        }

        /// <summary>
        /// The update validates the selection and the new name, fetches the manufacturer again,
        /// checks for a duplicate name, then saves with Insert(man, false) and reloads the list
        /// through LoadMannufacture.
        /// </summary>
        private void btnUpdateManufacturer_Click(object sender, EventArgs e)
        {
            // The text test catches the "None" placeholder entry in any letter case, which can
            // have a non-null SelectedValue.
            if (cmbListManufacturer.SelectedValue == null || cmbListManufacturer.Text.ToLower() == "none")
            {
                MessageBox.Show("No manufacture has been selected");
                return;
            }
            if (cmbListManufacturer.SelectedValue != null)
            {
                String key = cmbListManufacturer.SelectedValue.ToString();
                int iKey = 0;
                // A key that does not parse, or is 0 or less, ends the handler with no message.
                if (int.TryParse(key, out iKey))
                {
                    if (iKey > 0)
                    {
                        bool bValid = true;

                        String strManufacManufactureName = txtManufacturerName.Text;
                        // Only null or empty text is rejected here.
                        if (string.IsNullOrEmpty(strManufacManufactureName))
                        {
                            bValid = false;
                        }
                        if (!bValid)
                        {
                            MessageBox.Show("Manufacturer Name can not be empty");
                            return;
                        }

                        Manufacturer man = _ManufacturerServices.GetManufacturer(iKey.ToString());

                        if (man == null)
                        {
                            MessageBox.Show("Unable to retrive Manufacturer");
                            return;
                        }

                        // The duplicate lookup runs only when the name really changes after
                        // lowercasing and trimming, so the record never matches itself. For a
                        // stored "Acme " and a typed "acme", the compared forms are equal and the
                        // case change saves at once. Typing "Beta" calls ManufNameExist for this
                        // store and _Superceded scope, and a hit stops the save.
                        if (((man.ManufacturerName.ToLower().Trim() != strManufacManufactureName.ToLower().Trim())) && (_ManufacturerServices.ManufNameExist(strManufacManufactureName, _StoreGUID, _Superceded)))
                        {
                            MessageBox.Show("Manufacturer with same name already exist.");
                            return;
                        }

                        // Only the name is changed on the fetched object, and every other field is
                        // saved as loaded.
                        man.ManufacturerName = strManufacManufactureName;

                        // When Insert returns false the user sees no message and the list is not
                        // reloaded.
                        if (_ManufacturerServices.Insert(man, false))
                        {
                            MessageBox.Show("Update Success");
                            LoadMannufacture();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The delete uses the same guards as the update and asks for no confirmation before
        /// removing the selected manufacturer.
        /// </summary>
        private void btnDeleteManufacturer_Click(object sender, EventArgs e)
        {
            if (cmbListManufacturer.SelectedValue == null || cmbListManufacturer.Text.ToLower() == "none")
            {
                MessageBox.Show("No manufacture has been selected");
                return;
            }
            if (cmbListManufacturer.SelectedValue != null)
            {
                String key = cmbListManufacturer.SelectedValue.ToString();
                int iKey = 0;
                if (int.TryParse(key, out iKey))
                {
                    if (iKey > 0)
                    {
                        Manufacturer man = _ManufacturerServices.GetManufacturer(iKey.ToString());

                        if (man == null)
                        {
                            MessageBox.Show("Unable to retrive Manufacturer");
                            return;
                        }

                        // This is the same Insert call as the update, with the second argument
                        // true, and success reports "Delete Success".
                        if (_ManufacturerServices.Insert(man, true))
                        {
                            MessageBox.Show("Delete Success");
                            LoadMannufacture();
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Switches the form's controls between purchase and sale. If items are listed and no
        /// transaction is being edited, the user must confirm: Yes clears the form with ClearText,
        /// and No returns before any control is changed.
        /// </summary>
        private void EnableonChangingSalePurchase()
        {
            // While an existing transaction is being edited (bEditTransaction), the switch goes
            // ahead without a prompt and keeps the listed items.
            if ((lstTxnDetail.Items.Count > 0) && (!bEditTransaction))
            {
                if (MessageBox.Show("Sale and purchase can't be mixed in transaction. Swaping will clear items. Would you like to proceed?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ClearText();
                }
                else
                {
                    return;
                }
            }

            // Purchase enables reverse charge and the department combo and disables quantity,
            // commission and discount. Sale does the reverse and also unchecks reverse charge.
            if (rbPurchase.Checked)
            {
                chkReverseCharge.Enabled = true;
                cmbTxnDepartment.Enabled = true;

                // Index 2 here and index 0 below depend on the order of cmbBusinessType's items.
                cmbBusinessType.SelectedIndex = 2;
                txtQuantity.Enabled = false;
                txtSale_Comm.Enabled = false;
                txt_discount.Enabled = false;
            }
            else
            {

                chkReverseCharge.Checked = false;
                chkReverseCharge.Enabled = false;
                cmbTxnDepartment.Enabled = false;

                cmbBusinessType.SelectedIndex = 0;
                txtQuantity.Enabled = true;
                txtSale_Comm.Enabled = true;
                txt_discount.Enabled = true;
            }
        }

        /// <summary>
        /// CheckedChanged fires both when rbPurchase becomes checked and when it is unchecked, so
        /// the mode switch runs on either change.
        /// </summary>
        private void rbPurchase_CheckedChanged(object sender, EventArgs e)
        {

            EnableonChangingSalePurchase();
            // comboSalMonth shows only while neither rbSales nor rbPurchase is checked.
            if ((rbSales.Checked) || (rbPurchase.Checked))
            {
                comboSalMonth.Visible = false;
            }
            else
            {
                comboSalMonth.Visible = true;
            }

            // The mode switch also unchecks reverse charge for sales, but it skips that when the
            // user answers No. This line still clears the box in that case.
            if (rbSales.Checked)
            {
                chkReverseCharge.Checked = false;
            }

        }

        #region SERVICES
        /// <summary>
        /// Adds an offering after checking its name and department, mapping the category text to
        /// eServiceCategory and looking for a duplicate.
        /// </summary>
        private void btnServiceAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtServiceName.Text))
            {
                MessageBox.Show("Offering name can not be empty");
                return;
            }

            if (cmbServiceDept.SelectedValue == null || cmbServiceDept.Text == "None")
            {
                MessageBox.Show("Select department");
                return;
            }

            // If the helper rejects the department value, the handler ends with no message.
            if (GeneralHelper.CheckComboxValue(cmbServiceDept.SelectedValue, true) && (!string.IsNullOrEmpty(txtServiceName.Text)))
            {
                Service ser = new Service();
                ser.StoreGuid = _StoreGUID;
                Department dep = _departmentServices.GetDepartment(cmbServiceDept.SelectedValue.ToString());
                ser.ServiceName = txtServiceName.Text;
                // If neither type radio button is checked, eServiceId keeps whatever value the new
                // Service object starts with.
                if (rbServiceProduct.Checked)
                {
                    ser.eServiceId = eServiceType.PRODUCT;
                }

                if (rbServiceService.Checked)
                {
                    ser.eServiceId = eServiceType.SERVICE;
                }

                ser.DepartmentGuid = dep.DepartmentGuid;
                // The text is lowercased and trimmed, so "Fixed Asset " matches "fixed asset". Any
                // other text stops the add before the duplicate lookup.
                if (cmbServiceType.Text.ToLower().Trim() == "current asset")
                {
                    ser.eServiceCategoryId = eServiceCategory.ASSETS_CURRENT;
                }

                else if (cmbServiceType.Text.ToLower().Trim() == "fixed asset")
                {
                    ser.eServiceCategoryId = eServiceCategory.ASSETS_FIXED;
                }

                else if (cmbServiceType.Text.ToLower().Trim() == "income")
                {
                    ser.eServiceCategoryId = eServiceCategory.INCOME;
                }

                else if (cmbServiceType.Text.ToLower().Trim() == "expenses")
                {
                    ser.eServiceCategoryId = eServiceCategory.EXPENSES;
                }
                else
                {
                    MessageBox.Show("Category do not exist.");
                    return;
                }

                // A duplicate must match all of name, type, department and category, so the same
                // name may exist under another department or category.
                if (_adminservice.GetService(ser.ServiceName,ser.eServiceId, dep.DepartmentGuid, ser.eServiceCategoryId) != null)
                {
                    MessageBox.Show("Service Already exist.");
                    return;
                }

                if (_adminservice.Insert(ser, false))
                {
                    MessageBox.Show("Service Added succesfully.");
                    // Only the name is cleared after a successful add, and department, type and
                    // category stay set for the next entry.
                    txtServiceName.Text = "";
                }

            }
        }
        /// <summary>
        /// Toggles on the button text. "Search" looks offerings up by name and loads the chosen one
        /// for update or removal, and any other text resets the panel. The empty-text check runs
        /// before the toggle, so the Clear branch relies on txtOfferingExist still holding the name
        /// written after a pick.
        /// </summary>
        private void btnSearchService_Click(object sender, EventArgs e)
        {
            // Cleared at the start, so a cancelled dialog or a failed lookup leaves update and
            // remove with nothing to act on.
            OffringSearchGuid = Guid.Empty;
            String strServName = txtOfferingExist.Text;
            if (string.IsNullOrEmpty(strServName))
            {
                MessageBox.Show("Search text can't be empty");
                return;
            }

            if (btnSearchService.Text.ToLower().Trim() == "search")
            {
                Dictionary<Guid, String> serD = _adminservice.GetServiceByNameOnlyDict(strServName, _StoreGUID, _Superceded);
                if (serD.Count > 0)
                {
                    ProductSearchResult frm = new ProductSearchResult(serD);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        String sGuid = frm.PrdGuid().ToString();
                        Service s = _adminservice.GetService(sGuid, _StoreGUID, _Superceded);
                        if (s == null)
                            return;

                        // OffringSearchGuid is the only link the update and remove handlers have
                        // to the chosen record.
                        OffringSearchGuid = s.ServiceGuid;

                        txtServiceName.Text = s.ServiceName;

                        Department d = _departmentServices.GetDepartment(s.DepartmentGuid.ToString());

                        // The department is chosen by setting the combo's Text, so it works only
                        // when the combo lists that department name.
                        cmbServiceDept.Text = d.DepartmentName;

                        if (s.eServiceId == eServiceType.PRODUCT)
                        {
                            rbServiceProduct.Checked = true;
                        }
                        else
                        {
                            rbServiceService.Checked = true;
                        }

                        // Shows the category as the combo's own item text, which the update reads back.
                        int category = (int)s.eServiceCategoryId;
                        cmbServiceType.Text = category < 4 ? new[] { "Current Asset", "Fixed Asset", "Expenses", "Income" }[category] : s.eServiceCategoryId.ToString();
                        // While a record is loaded, Add is disabled, the search box is locked and
                        // the button turns into Clear.
                        btnServiceAdd.Enabled = false;
                        btnServiceRemove.Enabled = true;
                        btnServiceUpdate.Enabled = true;

                        txtOfferingExist.Text = s.ServiceName;
                        txtOfferingExist.Enabled = false;
                        btnSearchService.Text = "Clear";
                    }
                }
                else
                {
                    // With no matches, the variant panel is also reset and txtOffering in the
                    // variant section is emptied; txtOfferingExist keeps the search text.
                    MessageBox.Show("No offreings found in database");
                    SetVarientToNull(false);
                    txtOffering.Text = "";
                }
            }
            else
            {
                // Restores the add state and empties OffringSearchGuid so update and remove do
                // nothing until the next search.
                btnServiceAdd.Enabled = true;
                btnServiceRemove.Enabled = false;
                btnServiceUpdate.Enabled = false;
                txtServiceName.Text = "";
                txtOfferingExist.Text = "";
                txtOfferingExist.Enabled = true;
                btnSearchService.Text = "Search";
                OffringSearchGuid = Guid.Empty;
            }
        }

        /// <summary>
        /// Removes the loaded offering after two confirmations, deleting each of its variants
        /// through _varientServices before deleting the service.
        /// </summary>
        private void btnServiceRemove_Click(object sender, EventArgs e)
        {
            if (OffringSearchGuid != Guid.Empty)
            {
                String sGuid = OffringSearchGuid.ToString();
                Service s = _adminservice.GetService(sGuid, _StoreGUID, _Superceded);
                if (MessageBox.Show("Are you sure? This will also delete all related variant. You can't get information back after delete.", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure to delete?", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        foreach (var vs in s.ServiceVarients.Reverse())
                        {
                            _varientServices.Delete(vs);
                        }
                        if (_adminservice.Delete(s))
                        {
                            // The search handler is called on success. Its button reads Clear
                            // after a pick, so the call takes the reset branch and empties the
                            // panel.
                            MessageBox.Show("Service and it's variant deleted");
                            //clear box
                            btnSearchService_Click(sender, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-fetches the loaded offering, warns if its name changes, maps the category, checks for
        /// a clash with another record, saves, then copies the category and type onto its variants
        /// and saves again.
        /// </summary>
        private void btnServiceUpdate_Click(object sender, EventArgs e)
        {
            if (OffringSearchGuid != Guid.Empty)
            {
                String sGuid = OffringSearchGuid.ToString();
                Service s = _adminservice.GetService(sGuid, _StoreGUID, _Superceded);

                if (s == null)
                    return;

                if (s.ServiceName.ToLower().Trim() != txtServiceName.Text.ToLower().Trim())
                {
                    if (MessageBox.Show("Changing offering name is not recommended as it's name has been used to create the unique variant. You can delete and create the new offering, and it's variants. Would you like to continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Unlike the add path, category text that matches none of the three names becomes
                // EXPENSES here instead of stopping.
                eServiceCategory serCat = eServiceCategory.EXPENSES;
                if (cmbServiceType.Text.ToLower().Trim() == "current asset")
                {
                    serCat = eServiceCategory.ASSETS_CURRENT;
                }

                else if (cmbServiceType.Text.ToLower().Trim() == "fixed asset")
                {
                    serCat = eServiceCategory.ASSETS_FIXED;
                }

                else if (cmbServiceType.Text.ToLower().Trim() == "income")
                {
                    serCat = eServiceCategory.INCOME;
                }
                else
                {
                    serCat = eServiceCategory.EXPENSES;
                }

                Department dep = _departmentServices.GetDepartment(cmbServiceDept.SelectedValue.ToString());

                // A match only blocks the save when its GUID differs from the loaded one. For
                // example, saving an offering under its own current name finds that same record
                // and is allowed.
                Service sAlradyExist = _adminservice.GetService(txtServiceName.Text, eServiceType.SERVICE, dep.DepartmentGuid, serCat);
                if (sAlradyExist != null)
                {
                    if (sAlradyExist.ServiceGuid.ToString().ToLower().Trim() != sGuid.ToLower().Trim())
                    {
                        MessageBox.Show("Service Already exist.");
                        return;
                    }
                }


                s.ServiceName = txtServiceName.Text;
                if (rbServiceProduct.Checked)
                {
                    s.eServiceId = eServiceType.PRODUCT;
                }

                if (rbServiceService.Checked)
                {
                    s.eServiceId = eServiceType.SERVICE;
                }

                s.DepartmentGuid = dep.DepartmentGuid;
                s.eServiceCategoryId = serCat;

                // The service is saved before its variants are touched, so an exception in the
                // variant step is caught while the first save stands.
                if (_adminservice.Insert(s, false))
                {
                    try
                    {
                        foreach (var vs in s.ServiceVarients.Reverse())
                        {
                            vs.eServiceCategoryId = s.eServiceCategoryId;
                            vs.eServiceId = s.eServiceId;
                        }
                        // The result of this second Insert is ignored, and only an exception
                        // reaches the catch.
                        _adminservice.Insert(s, false);
                        MessageBox.Show("Service and attached variants updated succesfully.");
                    }
                    catch
                    {
                        MessageBox.Show("Service updated but failed to update attached variants. You can report this issue to Software support");
                    }
                    // The panel is reset only when the first Insert returns true; otherwise the
                    // record stays loaded.
                    btnServiceAdd.Enabled = true;
                    btnServiceRemove.Enabled = false;
                    btnServiceUpdate.Enabled = false;
                    txtServiceName.Text = "";
                    txtOfferingExist.Text = "";
                    txtOfferingExist.Enabled = true;
                    btnSearchService.Text = "Search";
                    OffringSearchGuid = Guid.Empty;
                }

            }
        }

        #endregion

        #region SERVICE VARIENTS

        /// <summary>
        /// Binds a dictionary to a combo with Key as the value and Value as the shown text, after
        /// adding a -1 "None" entry to the dictionary passed in. Dictionary.Add throws
        /// ArgumentException if that dictionary already holds key -1. When null is passed, "None"
        /// is the only entry and so index 0.
        /// </summary>
        void BindServiceSerachVarient(ComboBox cb, Dictionary<int, string> dic)
        {
            if (dic == null)
            {
                dic = new Dictionary<int, string>();
                dic.Add(-1, "None");
            }
            else
            {
                dic.Add(-1, "None");
            }

            BindingSource bs = new BindingSource(dic, null);
            cb.DataSource = bs;
            cb.DisplayMember = "Value";
            cb.ValueMember = "Key";
            cb.SelectedIndex = 0;
            cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cb.AutoCompleteSource = AutoCompleteSource.ListItems;
            // Refreshes the bound list after DataSource, members and autocomplete are set, and the
            // selection is then set to index 0 again.
            bs.ResetBindings(false);

            cb.SelectedIndex = 0;
            cb.Update();
        }

        /// <summary>
        /// Looks offerings up by the typed name within the department chosen in combodeptServVrnt,
        /// shows a picker and loads the chosen one through LoadVarient. Empty search text is not
        /// rejected here.
        /// </summary>
        private void ServiceSearch()
        {
            if (combodeptServVrnt.SelectedValue == null)
            {
                return;
            }

            lblVarientGUid.Text = "";
            lblofferingguid.Text = "";
            String strServName = txtOffering.Text;
            Dictionary<Guid, String> dic = null;
            // The wait cursor covers only the department fetch and the name lookup, and returning
            // early from inside the using block still disposes it.
            using (new CursorWait(this))
            {
                Department dep = _departmentServices.GetDepartment(combodeptServVrnt.SelectedValue.ToString());
                if (dep == null)
                {
                    return;
                }

                dic = _adminservice.GetServiceByNameDictionary(strServName, dep.DepartmentGuid.ToString(), _StoreGUID,_Superceded);
            }
            // A null result is treated as no matches.
            if (dic == null)
                dic = new Dictionary<Guid, String>();

            if (dic.Count > 0)
            {
                ProductSearchResult frm = new ProductSearchResult(dic);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadVarient(frm.PrdGuid(), frm.PrdName());
                }
            }
            else
            {
                MessageBox.Show("No offreings found in database");
                SetVarientToNull(false);
                txtOffering.Text = "";
            }
        }

        /// <summary>
        /// Resets or unlocks the variant panel. The liability box is always unchecked and disabled.
        /// false also disables both groups and clears the HSN combos and GUID labels, and both
        /// paths end by calling LoadManufc.
        /// </summary>
        private void SetVarientToNull(bool enabled = false)
        {
            chkLiability.Enabled = false;
            chkLiability.Checked = false;
            if (enabled)
            {
                GeneralHelper.EDControl(grpVarientProduct, true);
                GeneralHelper.EDControl(grpVarientServices, true);
            }
            else
            {
                GeneralHelper.EDControl(grpVarientProduct, false, true);
                GeneralHelper.EDControl(grpVarientServices, false, true);
                cmbHSNNo.Text = "None";
                cmbHSNPurchase.Text = "None";
                lblVarientGUid.Text = "";
                lblofferingguid.Text = "";
            }
            LoadManufc();
        }

        /// <summary>
        /// Toggles on the button text like the offering search: "Search" runs ServiceSearch, and
        /// any other text empties the panel and disables add, update and delete.
        /// </summary>
        private void btnServiceVarientSearch_Click(object sender, EventArgs e)
        {
            linkLabelSupp.Visible = false;

            if (btnServiceVarientSearch.Text.ToLower() == "search")
            {
                ServiceSearch();
            }
            else
            {
                txtOffering.Text = "";
                SetVarientToNull(false);
                txtOffering.Enabled = true;
                btnServiceVarientSearch.Text = "Search";
                btnServiceVarientAdd.Enabled = false;
                btnServiceVarientUpdate.Enabled = false;
                btnServiceVarientDelete.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Loads the offering with ProductId. If it has variants, the user picks one in
        /// MatchingItems and it is shown for editing. If none is picked, the form is set up to add
        /// a new variant, with only the group that fits the offering's type enabled.
        /// </summary>
        private void LoadVarient(Guid ProductId, String name)
        {
            lblVarientGUid.Visible = false;
            Service ser = _adminservice.GetService(ProductId.ToString(), _StoreGUID, _Superceded);
            if (ser == null)
            {
                SetVarientToNull(false);
                return;
            }
            else
            {
                SetVarientToNull(true);
                txtOffering.Text = name;
                lblofferingguid.Text = ProductId.ToString();

                bool picked = false;
                if (ser.ServiceVarients.Count > 0)
                {
                    IList<ServiceVarient> serv = ser.ServiceVarients.ToList();
                    // The dialog gets a list copy of the variants, and matching_itm is set back to
                    // null once the dialog is done.
                    matching_itm = new MatchingItems(ref serv,ref _customerServices);
                    if (matching_itm.ShowDialog() == DialogResult.OK)
                    {
                        // A returned ProductID of 0 or less means nothing was picked: the form is
                        // set up for a new variant of the offering, as when it has none.
                        if (matching_itm.ProductID() > 0)
                        {
                            picked = true;
                            // If the variant lookup returns null, the method returns with picked
                            // still true, so the new-variant setup below does not run.
                            using (new CursorWait(this))
                            {
                                ServiceVarient ss = _varientServices.GetServicesVarient(matching_itm.ProductID().ToString(), _StoreGUID, _Superceded);
                                btnServiceVarientAdd.Enabled = true;
                                btnServiceVarientUpdate.Enabled = true;
                                btnServiceVarientDelete.Enabled = true;
                                if (ss == null)
                                {
                                    matching_itm = null;
                                    return;
                                }
                                _NewServiceVarient = ss;

                                // Supplier labels are shown only for a variant with a supplier
                                // GUID, and nothing in this branch hides them otherwise.
                                if (_NewServiceVarient.SupplierGuid != Guid.Empty)
                                {
                                    lblSupplierLabel.Visible = true;
                                    lblSupplierInfo.Visible = true;
                                    lblSupplierGuid.Visible = true;
                                }
                                lblVarientGUid.Visible = true;
                                SetValueVarient(_NewServiceVarient);
                            }
                        }
                    }
                    matching_itm = null;
                }
                // Reached when the offering has no variants, the dialog is cancelled or its
                // ProductID is 0 or less.
                if (!picked)
                {
                    SetValueVarient(null, true);
                    // Name and GUID are written again after SetValueVarient(null, true) runs.
                    txtOffering.Text = name;
                    lblofferingguid.Text = ProductId.ToString();
                    btnServiceVarientSearch.Text = "Clear";
                    txtOffering.Enabled = false;
                    lblSupplierLabel.Visible = false;
                    lblSupplierInfo.Visible = false;
                    lblSupplierGuid.Visible = false;

                    btnServiceVarientAdd.Enabled = true;
                    btnServiceVarientUpdate.Enabled = false;
                    btnServiceVarientDelete.Enabled = false;
                    // If the type is neither PRODUCT nor SERVICE, both groups keep the states set
                    // by SetVarientToNull(true) above.
                    if (ser.eServiceId == eServiceType.PRODUCT)
                    {
                        grpVarientProduct.Enabled = true;
                        grpVarientServices.Enabled = false;
                    }
                    if (ser.eServiceId == eServiceType.SERVICE)
                    {
                        grpVarientProduct.Enabled = false;
                        grpVarientServices.Enabled = true;
                    }
                    // The supplier link is offered when lblSupplierGuid's text is empty.
                    if (string.IsNullOrEmpty(lblSupplierGuid.Text))
                    {
                        linkLabelSupp.Visible = true;
                        lblSupplierGuid.Visible = false;
                    }
                }
            }
        }
    }
}
