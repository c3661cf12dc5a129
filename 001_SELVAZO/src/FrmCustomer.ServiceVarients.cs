/*
 * Loads a service variant into the customer form's variant editor, saves new or edited variants,
 * deletes them, lets the user pick a service provider, and recomputes the balance sheet's asset
 * totals. SetValueVarient moves data from a ServiceVarient into the controls. SaveVarient reads
 * the controls back into the shared _NewServiceVarient field, builds a comparison key to detect
 * duplicates, and persists the variant through its parent service. Several labels
 * (lblProviderGuid, lblSupplierGuid, lblVarientGUid, lblofferingguid) hold the selected record
 * guids as text, and the save and delete paths read them back. ProviderSearch fills
 * lblProviderGuid, which SaveVarient needs for service-type offerings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using SELVAZO.DATA;
using System.Linq;
using System.Reflection.Emit;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {

        /// <summary>
        /// With bclear true, servv is ignored, so callers pass null; both variant groups are
        /// disabled and the method returns early. Otherwise it fills the tax list, the HSN combos
        /// and the supplier labels, then the product or the service group depending on
        /// servv.eServiceId. It finishes by enabling Update and Delete and disabling Add, so a
        /// loaded variant can only be updated or deleted until the editor is reset.
        /// </summary>
        private void SetValueVarient(ServiceVarient servv, bool bclear = false)
        {
            if (bclear)
            {
                grpVarientProduct.Enabled = false;
                grpVarientServices.Enabled = false;

                // The full reset runs only while ClearFieldOfProduct is true. When it is false,
                // every value stays on screen and only the two groups are disabled. SaveVarient
                // sets this flag from chkClear, and this method never resets it to false.
                if (ClearFieldOfProduct)
                {
                    chkLiability.Enabled = false;
                    chkLiability.Checked = false;
                    // Replacing the object means the next add starts with no components.
                    // SaveVarient carries over unsaved components (Id 0) from this object, so a
                    // stale variant here would leak its components into the next one.
                    _NewServiceVarient = new ServiceVarient();
                    textServiceVarientMRP.Text = string.Empty;
                    TxtServiceVarientCost.Text = string.Empty;
                    txtAssociateProvider.Text = "";
                    txtAssociateProvider.Enabled = true;
                    lblProviderGuid.Text = "";
                    lblProviderGuid.Visible = false;
                    btnSearchProvider.Text = "Search";
                    listComponent.DataSource = null;
                    txtMPP.Text = string.Empty;
                    txtProductVarientBarCode.Text = string.Empty;
                    txtProductVarientDiscount.Text = string.Empty;
                    grpService_txtStock.Text = string.Empty;
                    TxtServiceVarientLot.Text = string.Empty;
                    TxtServiceVarientAttribute.Text = string.Empty;
                    grpService_dateTimeExpiryDate.Text = string.Empty;
                    picproduct.Image = null;
                    txtBuyN.Text = string.Empty;
                    txtGetN.Text = string.Empty;
                    txtColor.Text = "";
                    txtSize.Text = "";
                    // dicTaxes is null until the first variant is loaded, so it is only cleared
                    // when it exists.
                    if (dicTaxes != null)
                    {
                        dicTaxes.Clear();
                    }
                    listTaxOptional.DataSource = null;

                    txtSP.Text = "";
                    cmbManufacturerVarient.Text = "None";
                    cmbHSNNo.Text = "None";
                    cmbHSNPurchase.Text = "None";
                    lblSupplierInfo.Text = "";
                    lblSupplierGuid.Text = "";
                    lblVarientGUid.Text = "";
                    lblofferingguid.Text = "";
                    // After a reset the levy-tax option defaults to checked.
                    chkLevyTax.Checked = true;
                }


                return;
            }

            // "Clear" on this button marks that a variant is loaded. Locking txtOffering keeps the
            // offering fixed while its variant is edited.
            btnServiceVarientSearch.Text = "Clear";
            txtOffering.Enabled = false;
            // The checkbox reads the shared _NewServiceVarient field, not servv.
            chkLevyTax.Checked = _NewServiceVarient.LewyTaxOnByNGetN;
            if (dicTaxes == null)
            {
                dicTaxes = new Dictionary<Guid, string>();
            }
            // The dictionary is rebuilt on each load. Sales slots Tax1–Tax4 are added first, then
            // purchase slots Tax1P–Tax4P. Slots holding Guid.Empty are skipped.
            dicTaxes.Clear();
            if (servv.Tax1 != Guid.Empty)
            {
                // Each entry is keyed by the tax guid and shown as Name->Type->Percent. For
                // example, a tax named X of type T at 5 percent appears as "X->T->5".
                // Dictionary.Add throws if the same tax guid sits in two slots.
                Tax tax = _taxServices.GetTax(servv.Tax1.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (servv.Tax2 != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax2.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (servv.Tax3 != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax3.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (servv.Tax4 != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax4.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }

            if (servv.Tax1P != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax1P.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (servv.Tax2P != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax2P.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (servv.Tax3P != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax3P.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (servv.Tax4P != Guid.Empty)
            {
                Tax tax = _taxServices.GetTax(servv.Tax4P.ToString());
                dicTaxes.Add(tax.TaxGuid, tax.Name + "->" + tax.TypeName.ToString() + "->" + tax.Percent.ToString());
            }
            if (dicTaxes.Count > 0)
            {
                // A BindingSource over the dictionary lists its KeyValuePairs. Value is displayed
                // and Key is the value member, so SelectedValue yields the tax Guid. An empty
                // dictionary instead sets DataSource to null, which empties the list.
                BindingSource source = new BindingSource(this.dicTaxes, null);
                listTaxOptional.DataSource = source;
                listTaxOptional.DisplayMember = "Value";
                listTaxOptional.ValueMember = "Key";
            }
            else
            {
                listTaxOptional.DataSource = null;
            }

            // FindStringExact returns -1 when the variant's HSN is not among the items. The combo
            // then falls back to the "None" item, and setting SelectedIndex to -1 would leave no
            // item selected if "None" is also missing.
            var nIndex = cmbHSNNo.FindStringExact(servv.HSN);
            if (nIndex >= 0)
            {
                cmbHSNNo.SelectedIndex = nIndex;
                cmbHSNNo.Text = servv.HSN;
            }
            else
            {
                nIndex = cmbHSNNo.FindStringExact("None");
                cmbHSNNo.SelectedIndex = nIndex;
            }

            // The purchase HSN follows the same lookup-then-"None" fallback as the sales HSN
            // above.
            nIndex = cmbHSNPurchase.FindStringExact(servv.PurchaseHSN);
            if (nIndex >= 0)
            {
                cmbHSNPurchase.SelectedIndex = nIndex;
                cmbHSNPurchase.Text = servv.PurchaseHSN;
            }
            else
            {
                nIndex = cmbHSNPurchase.FindStringExact("None");
                cmbHSNPurchase.SelectedIndex = nIndex;
            }

            lblVarientGUid.Visible = true;
            // The guid is stored uppercase in this label. btnServiceVarientDelete_Click later
            // passes the label text to the variant lookup.
            lblVarientGUid.Text = servv.ServiceVarientGuid.ToString().ToUpper();
            // The two discount checkboxes are always set as complements of the single
            // DiscountByseller flag.
            chkDiscountbySeller.Checked = servv.DiscountByseller;
            chkDiscountbyManufacturer.Checked = !servv.DiscountByseller;
            // The supplier labels are written only when a supplier is set. With Guid.Empty they
            // keep whatever text they already hold.
            if (servv.SupplierGuid != Guid.Empty)
            {
                Customer customer = _customerServices.GetCustomerBasic(servv.SupplierGuid.ToString(), _Initial);
                lblSupplierInfo.Text = customer.CompanyName.ToUpper();
                lblSupplierGuid.Text = customer.CustomerGuid.ToString().ToUpper();

            }
            if (servv.eServiceId == eServiceType.Product)
            {
                grpVarientProduct.Enabled = true;
                
                // The manufacturer list is fetched for this variant's ManufacturerGuid and bound
                // through BindCombobox.
                Dictionary<int, string> d = _ManufacturerServices.GetManufactureGuid(servv.ManufacturerGuid, _StoreGUID, false);
                BindCombobox(ref cmbManufacturerVarient, d, false);
                textServiceVarientMRP.Text = servv.MRP.ToString();
                txtMPP.Text = servv.MPP.ToString();
                txtSP.Text = servv.SP.ToString();
                txtProductVarientBarCode.Text = servv.BarCode.ToString();
                txtProductVarientDiscount.Text = servv.Discount.ToString();
                // The "F" format gives fixed-point text with the culture's default decimal digits.
                // Under a two-digit culture, a quantity of 5 shows as "5.00".
                grpService_txtStock.Text = servv.Quantity.ToString("F");
                TxtServiceVarientLot.Text = servv.Lot.ToString();
                TxtServiceVarientAttribute.Text = servv.Attribute.ToString();
                grpService_dateTimeExpiryDate.Value = servv.ExpiaryDate.Date;
                txtBuyN.Text = servv.BuyN.ToString();
                txtGetN.Text = servv.GetN.ToString();
                txtColor.Text = servv.Color;
                txtSize.Text = servv.Size;
                itemtypeUnit.Text = servv.QuantityDesc;
                // Image conversion errors are swallowed. On failure, or when the variant has no
                // image bytes, picproduct keeps its previous picture, because this branch never
                // clears it.
                try
                {
                    if (servv.ProductImage != null && servv.ProductImage.Length > 0)
                    {
                        picproduct.Image = GeneralHelper.byteArrayToImage(servv.ProductImage);
                    }
                }
                catch
                {

                }

            }
            else
            {
                grpVarientServices.Enabled = true;
                // For service variants, SupplierGuid holds the provider, and SaveVarient writes
                // the provider guid there. The provider is shown locked, and the button reads
                // "Clear" so that the next ProviderSearch click releases it.
                Customer customerp = _customerServices.GetCustomerBasic(servv.SupplierGuid.ToString(), _Initial);
                btnSearchProvider.Text = "Clear";
                txtAssociateProvider.Text = customerp.Name;
                txtAssociateProvider.Enabled = false;
                lblProviderGuid.Visible = true;
                lblProviderGuid.Text = customerp.CustomerGuid.ToString().ToUpper();
                // For a service, the single cost box shows MRP. SaveVarient writes that one cost
                // into MRP, MPP and SP alike.
                TxtServiceVarientCost.Text = servv.MRP.ToString();
                // Unlike the product branch, the service branch passes these values through
                // GeneralHelper.MakeStringEmpty before display.
                txtMPP.Text = GeneralHelper.MakeStringEmpty(servv.MPP.ToString());
                txtProductVarientBarCode.Text = GeneralHelper.MakeStringEmpty(servv.BarCode.ToString());
                txtProductVarientDiscount.Text = GeneralHelper.MakeStringEmpty(servv.Discount.ToString());
                grpService_txtStock.Text = GeneralHelper.MakeStringEmpty(servv.Quantity.ToString());
                TxtServiceVarientLot.Text = GeneralHelper.MakeStringEmpty(servv.Lot.ToString());
                TxtServiceVarientAttribute.Text = GeneralHelper.MakeStringEmpty(servv.Attribute.ToString());
                txtBuyN.Text = GeneralHelper.MakeStringEmpty(servv.BuyN.ToString());
                txtGetN.Text = GeneralHelper.MakeStringEmpty(servv.GetN.ToString());
                Dictionary<SeviceComponent, string> d = new Dictionary<SeviceComponent, string>();

                // Components are listed in reverse collection order. Each is keyed by the
                // component object and shown as "name > cost", trimmed and lowercased, so a
                // component "Consult" costing 200 shows as "consult > 200".
                foreach (SeviceComponent comp in Enumerable.Reverse(servv.SeviceComponents))
                {
                    string name = comp.ComponentName + " > " + comp.ComponentCost;
                    d.Add(comp, name.Trim().ToLower());

                }

                if (d.Count > 0)
                {
                    var source = new BindingSource(d, null);
                    listComponent.DataSource = source;
                    listComponent.DisplayMember = "Value";
                    listComponent.ValueMember = "Key";

                }
                else
                {
                    listComponent.DataSource = null;
                }
            }

            // Var1 holds the liability flag as the text "true" or "false", written by SaveVarient.
            // When Var1 is not "true", the checkbox keeps whatever state EnableLiability gives it.
            EnableLiability();
            if (servv.Var1 == "true")
            {
                chkLiability.Checked = true;
                chkLiability.Enabled = true;
            }
            btnServiceVarientAdd.Enabled = false;
            btnServiceVarientUpdate.Enabled = true;
            btnServiceVarientDelete.Enabled = true;
        }
        #region serviceVarient

        /// <summary>
        /// Recomputes the asset totals from every variant of the store. Good items add Quantity
        /// times MPP to current assets. NonGood items add Quantity times the largest of MPP, AP and
        /// DP to fixed assets. For example, a NonGood variant with quantity 2, MPP 100, AP 120 and
        /// DP 90 adds 240. Other categories add nothing. The result is written through
        /// _balancesheetServices.Insert.
        /// </summary>
        private void UpdateAsset()
        {
            decimal nCurrentAssets = 0;
            decimal nFixedAssets = 0;
            var sers = _varientServices.GetServicesVarients(_StoreGUID, _Superceded);
            foreach (ServiceVarient v in sers)
            {
                if (v.eServiceCategoryId == eServiceCategory.Good)
                {
                    nCurrentAssets = nCurrentAssets + (v.Quantity * v.MPP);
                }
                if (v.eServiceCategoryId == eServiceCategory.NonGood)
                {
                    nFixedAssets = nFixedAssets + (v.Quantity * Math.Max(v.MPP, Math.Max(v.AP, v.DP)));
                }

            }

            _BalanceSheet.FixedAsset = nFixedAssets;
            _BalanceSheet.CurrentAsset = nCurrentAssets;
            decimal nOpeningAdjustment = 0;
            decimal.TryParse(_BalanceSheet.Var2, out nOpeningAdjustment);
            // Capital is total assets (fixed, bank, current, cash, cheque amount, receivables)
            // minus liabilities, TLP, TLRS, TLS and sale expenses. Both asset totals set above
            // feed in here, so they must be assigned first.
            _BalanceSheet.Capital = _BalanceSheet.FixedAsset + _BalanceSheet.BankBalance + _BalanceSheet.CurrentAsset + _BalanceSheet.Cash + _BalanceSheet.CHQAmount + _BalanceSheet.Receivables - _BalanceSheet.Libalities - _BalanceSheet.TLP - _BalanceSheet.TLRS - _BalanceSheet.TLS - _BalanceSheet.SaleExpenses;
            _balancesheetServices.Insert(_BalanceSheet, false);
           
        }
        private void btnServiceVarientAdd_Click(object sender, EventArgs e)
        { 
            // Add saves a new variant. The Update button calls the same method with true.
            SaveVarient(false);
        }

        /// <summary>
        /// Returns an empty string for Guid.Empty and the guid text otherwise. The result is
        /// appended to the tax part of the variant's comparison key.
        /// </summary>
        private string TaxId(Guid gId)
        {
            if (gId == Guid.Empty)
            {
                return "";
            }
            return gId.ToString();

        }
        /// <summary>
        /// With bUpdate false, it builds a fresh variant. With true, it edits _NewServiceVarient in
        /// place. Validation failures return after showing a message, and fields already written to
        /// _NewServiceVarient stay in memory. Name holds a display name, while NameToCompare holds
        /// the identity key used to reject duplicates.
        /// </summary>
        private void SaveVarient(bool bUpdate)
        {
            Customer sp = null;
            // The department comes from the combo's SelectedValue, and its guid becomes part of
            // the comparison key. The saved DepartmentGuid, however, is taken from the offering
            // further down.
            Department dp = _departmentServices.GetDepartment(combodeptServVrnt.SelectedValue.ToString());
            // The provider is read from the guid text that ProviderSearch or SetValueVarient
            // placed in the label. Service offerings cannot be saved without it.
            if (!string.IsNullOrEmpty(lblProviderGuid.Text))
            {
                sp = _customerServices.GetCustomerBasic(lblProviderGuid.Text, _Initial);
                string name = sp.Name;
                var guid = sp.CustomerGuid.ToString();
            }

            Customer supp = null;
            if (!string.IsNullOrEmpty(lblSupplierGuid.Text))
            {
                supp = _customerServices.GetCustomerBasic(lblSupplierGuid.Text, _Initial);
            }

            // The warning appears only when adding a variant that has a supplier. Answering No
            // returns before _NewServiceVarient is touched.
            if (!bUpdate && !string.IsNullOrEmpty(lblSupplierGuid.Text))
            {
                DialogResult result = MessageBox.Show("Vendor/supplier once assigned to product can't be changed as it is used to create the unique variant. You can always delete and create the new product variant and assign this to different vendor. Would you like to continue?", "Warning", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return;
                }
            }
            // The new object is created before quantity is parsed, because the parse writes into
            // it; the components added for it (not yet saved) go with it.
            if (!bUpdate)
            {
                var components = _NewServiceVarient.SeviceComponents.Where(c => c.Id == 0).ToList();
                _NewServiceVarient = new ServiceVarient();
                components.ForEach(_NewServiceVarient.SeviceComponents.Add);
            }
            // The new object was already created above, so returning here still leaves
            // _NewServiceVarient replaced.
            if (string.IsNullOrEmpty(txtOffering.Text))
            {
                MessageBox.Show("Select offering(product Or Services) before adding Variant");
                return;
            }
            // The offering is looked up by the guid in lblofferingguid, and a null result gets the
            // same message as an empty offering box.
            var service = _adminservice.GetService(lblofferingguid.Text, _StoreGUID, _Superceded);


            if (service == null)
            {
                MessageBox.Show("Select offering(product Or Services) before adding Variant");
                return;
            }
            // For "pcs" or "box" (compared case-insensitively), the quantity must be whole. For
            // example, 3.5 % 1 is 0.5, so 3.5 is rejected. Unparsable text leaves Quantity
            // unchanged here, whereas the else branch stores 0 on a failed parse.
            if (itemtypeUnit.Text.ToLower() == "pcs" || itemtypeUnit.Text.ToLower() == "box")
            {
                decimal nQty = 0;
                if (decimal.TryParse(grpService_txtStock.Text, out nQty))
                {
                    if (nQty % 1 != 0)
                    {
                        MessageBox.Show("Enter integer value for Box and Pcs");
                        return;
                    }
                    _NewServiceVarient.Quantity = nQty;
                }
            }
            else
            {
                decimal nQty = 0;
                decimal.TryParse(grpService_txtStock.Text, out nQty);
                _NewServiceVarient.Quantity = nQty;
            }

            // There are up to four sales and four purchase tax slots. Each slot is filled from
            // dicTaxes in its enumeration order, according to each tax's OnSale flag.
            Guid nTax1 = Guid.Empty;
            Guid nTax2 = Guid.Empty;
            Guid nTax3 = Guid.Empty;
            Guid nTax4 = Guid.Empty;

            Guid nTax1P = Guid.Empty;
            Guid nTax2P = Guid.Empty;
            Guid nTax3P = Guid.Empty;
            Guid nTax4P = Guid.Empty;
            string nTax = "";
            if (dicTaxes != null)
            {
                int nSales = 0;
                int nPurchase = 0;
                foreach (KeyValuePair<Guid, string> kp in dicTaxes)
                {
                    Tax tax = _taxServices.GetTax(kp.Key.ToString());
                    // A sales tax takes the next free sales slot and a purchase tax the next free
                    // purchase slot. The fifth and later taxes of a kind are counted but neither
                    // stored nor added to nTax. For example, sales taxes A and B plus purchase tax
                    // C give nTax1=A, nTax2=B and nTax1P=C.
                    if (tax.OnSale)
                    {
                        if (nSales == 0)
                        {
                            nTax1 = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }

                        if (nSales == 1)
                        {
                            nTax2 = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }

                        if (nSales == 2)
                        {
                            nTax3 = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }

                        if (nSales == 3)
                        {
                            nTax4 = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }
                        nSales = nSales + 1;
                    }
                    else
                    {

                        if (nPurchase == 0)
                        {
                            nTax1P = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }

                        if (nPurchase == 1)
                        {
                            nTax2P = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }

                        if (nPurchase == 2)
                        {
                            nTax3P = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }

                        if (nPurchase == 3)
                        {
                            nTax4P = tax.TaxGuid; nTax += TaxId(tax.TaxGuid);
                        }
                        nPurchase = nPurchase + 1;
                    }

                }
            }
            // Appending the unit and department guid means that changing either one changes the
            // comparison key.
            nTax = nTax + itemtypeUnit.Text + dp.DepartmentGuid.ToString();
            // Dates are compared by day only. An expiry three days ahead gives 3 and marks the
            // variant as expiring, while two days ahead gives 2 and does not. The flag is only
            // ever set to true here, so in update mode a true value already on the object stays
            // true.
            TimeSpan nValidity = grpService_dateTimeExpiryDate.Value.Date - DateTime.Now.Date;
            if (nValidity.Days > 2)
            {
                _NewServiceVarient.IsExpiaryProduct = true;
            }
            

            _NewServiceVarient.ExpiaryDate = grpService_dateTimeExpiryDate.Value;

            string simpleName = string.Empty;
            string nameToCompare = string.Empty;
            // A service variant's key joins the service name, provider guid text, rounded cost and
            // the tax, unit and department string. The display name uses the provider's name
            // instead of the guid.
            if (service.eServiceId == eServiceType.Service)
            {
                if (sp == null)
                {
                    MessageBox.Show(" Service is not associated with anyone");
                    return;

                }

                decimal nCost = 0;
                if (!GeneralHelper.ValidateDecimal(this.TxtServiceVarientCost, ref nCost, false))
                {
                    return;
                }

                simpleName = service.ServiceName + " - " + this.txtAssociateProvider.Text;
                nameToCompare = service.ServiceName + " - " + this.lblProviderGuid.Text + GeneralHelper.Round(nCost).ToString() + nTax;

                Guid gId = Guid.Empty;
                Guid.TryParse(lblProviderGuid.Text, out gId);
                // An unparsable label leaves gId as Guid.Empty. The provider is stored as the
                // variant's SupplierGuid, which SetValueVarient reads back for services.
                _NewServiceVarient.SupplierGuid = gId;
                _NewServiceVarient.TrackInventory = false;
                // The chained assignment sets all three fields to an empty string, since services
                // carry no barcode, lot or attribute.
                _NewServiceVarient.BarCode = _NewServiceVarient.Lot = _NewServiceVarient.Attribute = "";
            }
            else
            {
                // Products keep stock; services (above) do not.
                _NewServiceVarient.TrackInventory = true;
                _NewServiceVarient.BarCode = this.txtProductVarientBarCode.Text;
                // ManufacturerGuid changes only when a combo value is selected and the lookup
                // finds a manufacturer. Otherwise the variant keeps its previous manufacturer.
                if (cmbManufacturerVarient.SelectedValue != null)
                {
                    Manufacturer manufacturer = _ManufacturerServices.GetManufacturer(cmbManufacturerVarient.SelectedValue.ToString());
                    if (manufacturer != null)
                    {
                        _NewServiceVarient.ManufacturerGuid = manufacturer.ManufacturerGuid;
                        var manufname = manufacturer.ManufacturerName;

                    }
                }

                string barcode = string.IsNullOrEmpty(this.txtProductVarientBarCode.Text) ? "" : this.txtProductVarientBarCode.Text;
                string lot = string.IsNullOrEmpty(this.TxtServiceVarientLot.Text) ? "" : this.TxtServiceVarientLot.Text;
                string att = string.IsNullOrEmpty(this.TxtServiceVarientAttribute.Text) ? "" : this.TxtServiceVarientAttribute.Text;
                string size = string.IsNullOrEmpty(txtSize.Text) ? "" : txtSize.Text;
                string color = string.IsNullOrEmpty(txtColor.Text) ? "" : txtColor.Text;
                // The day, month and year numbers are joined without padding or separators, so day
                // 5 of month 1 yields "51" followed by the year digits.
                string exp = (_NewServiceVarient.ExpiaryDate.Day.ToString() + _NewServiceVarient.ExpiaryDate.Month.ToString() + _NewServiceVarient.ExpiaryDate.Year.ToString());

                string nSuppGuid = "";
                string nSuppName = "";
                if (supp != null)
                {
                    nSuppGuid = supp.CustomerGuid.ToString();
                    nSuppName = supp.Name;
                }

                // The display name uses the supplier's name. The comparison key uses the supplier
                // guid and adds the expiry string only for expiring products, plus both HSN texts
                // and the tax, unit and department string. Any of these changing therefore
                // produces a different variant identity.
                simpleName = GeneralHelper.VarientName(service.ServiceName, barcode, size, color, lot, att, nSuppName, "", "", "");
                nameToCompare = GeneralHelper.VarientName(service.ServiceName, barcode, size, color, lot, att, nSuppGuid, _NewServiceVarient.IsExpiaryProduct ? exp : "", cmbHSNNo.Text + cmbHSNPurchase.Text, nTax);

            }
            // Adding always checks for an existing variant with the same key. Updating checks only
            // when the key differs from the stored NameToCompare, so an edit that keeps the
            // identity skips the lookup. The message box offers only OK, so any duplicate found
            // ends the save.
            if (!bUpdate)
            {
                if (_varientServices.GetServiceVarientsIfExist(nameToCompare, service.eServiceId, _StoreGUID, _Superceded) != null)
                {
                    string nMessage = "variant already exist. Change either #Lot or SKU/ISBN/BARCODE/Size/Color or attribute.To update this press +/- button";
                    if (service.eServiceId == eServiceType.Service)
                    {
                        nMessage = "variant already exist. Change associated provider to add as a new variant.To update this press +/- button";
                    }
                    if (MessageBox.Show(nMessage.ToUpper(), "Error", MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (_NewServiceVarient.NameToCompare != nameToCompare)
            {
                if (_varientServices.GetServiceVarientsIfExist(nameToCompare, service.eServiceId, _StoreGUID, _Superceded) != null)
                {
                    string nMessage = "variant already exist. Change either #Lot or SKU/ISBN/BARCODE/Size/Color/Tax or attribute.To update this press +/- button";
                    if (service.eServiceId == eServiceType.Service)
                    {
                        nMessage = "variant already exist. Change associated provider to add as a new variant.To update this press +/- button";
                    }

                    if (MessageBox.Show(nMessage.ToUpper(), "Error", MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // The liability state is stored as the text "true" or "false", which SetValueVarient
            // compares against "true".
            _NewServiceVarient.Var1 = chkLiability.Checked ? "true" : "false";
            // SimpleName receives the bare service name, while the simpleName local (with provider
            // or attributes) goes into Name below.
            _NewServiceVarient.SimpleName = service.ServiceName;
            _NewServiceVarient.eServiceId = service.eServiceId;
            

            _NewServiceVarient.eServiceCategoryId = service.eServiceCategoryId;
            decimal nMRP;
            nMRP = 0;
            // The service cost is validated again and copied to MRP, MPP and SP.
            // RequirePrescription follows the provider's IsDoctor flag, and ProviderGuid is set to
            // the store's own customer record rather than the chosen provider.
            if (service.eServiceId == eServiceType.Service)
            {

                if (!GeneralHelper.ValidateDecimal(this.TxtServiceVarientCost, ref nMRP, false))
                {
                    return;
                }

                _NewServiceVarient.MRP = nMRP;
                _NewServiceVarient.MPP = nMRP;
                _NewServiceVarient.SP = nMRP;

                _NewServiceVarient.HSN = cmbHSNNo.Text;
                _NewServiceVarient.PurchaseHSN = cmbHSNPurchase.Text;
                
                _NewServiceVarient.Name = simpleName;
                _NewServiceVarient.NameToCompare = nameToCompare;
                _NewServiceVarient.RequirePrescription = sp.IsDoctor;
                _NewServiceVarient.ProviderGuid = _StorePowerCustomer.CustomerGuid;
            }

            // For products, MRP, MPP and discount must pass ValidateDecimal. SP is parsed
            // leniently, so bad text stores 0.
            if (service.eServiceId == eServiceType.Product)
            {
               if (supp != null)
                {
                    _NewServiceVarient.SupplierGuid = supp.CustomerGuid;
                }

                _NewServiceVarient.Name = simpleName;
                _NewServiceVarient.NameToCompare = nameToCompare;
                _NewServiceVarient.Size = txtSize.Text;
              
                _NewServiceVarient.Color = txtColor.Text;
                _NewServiceVarient.QuantityDesc = itemtypeUnit.Text;
                _NewServiceVarient.DiscountByseller = chkDiscountbySeller.Checked ? true : false;
                if (!GeneralHelper.ValidateDecimal(this.textServiceVarientMRP, ref nMRP, true))
                {
                    return;
                }
                _NewServiceVarient.MRP = nMRP;

                nMRP = 0;
                if (!GeneralHelper.ValidateDecimal(this.txtMPP, ref nMRP, false))
                {
                    return;
                }
                _NewServiceVarient.MPP = nMRP;

                nMRP = 0;
                if (!GeneralHelper.ValidateDecimal(this.txtProductVarientDiscount, ref nMRP, false))
                {
                    return;
                }
                _NewServiceVarient.Discount = nMRP;

                nMRP = 0;
                decimal.TryParse(txtSP.Text, out nMRP);
                _NewServiceVarient.SP = nMRP;
                nMRP = 0;

                _NewServiceVarient.QuantityDesc = itemtypeUnit.Text;
                // int.TryParse writes 0 when parsing fails, so an empty Buy(N) box stores 0 rather
                // than the initial 1.
                int nBuyN = 1;
                int.TryParse(txtBuyN.Text, out nBuyN);
                _NewServiceVarient.BuyN = nBuyN;

                int nGetN = 0;
                int.TryParse(txtGetN.Text, out nGetN);
                _NewServiceVarient.GetN = nGetN;

                // A positive Get(N) is accepted only for pcs or box units. Any other unit with an
                // offer is rejected here, after the earlier fields have already been written to
                // the in-memory variant.
                if (itemtypeUnit.Text.ToLower() != "pcs" && itemtypeUnit.Text.ToLower() != "box")
                {
                    if (nGetN > 0)
                    {
                        MessageBox.Show("Buy(N) & Get(N) is applicable for Box and Pcs");
                        return;
                    }
                }

                _NewServiceVarient.Lot = TxtServiceVarientLot.Text;
                _NewServiceVarient.Attribute = TxtServiceVarientAttribute.Text;
                _NewServiceVarient.eServiceId = service.eServiceId;
                _NewServiceVarient.HSN = cmbHSNNo.Text;
                _NewServiceVarient.PurchaseHSN = cmbHSNPurchase.Text;
                _NewServiceVarient.ProviderGuid = _StorePowerCustomer.CustomerGuid;
                // An image file path takes priority over a captured image. A failed file load
                // shows a message but the save continues. With neither source present,
                // ProductImage keeps its previous bytes.
                if (!string.IsNullOrEmpty(cImagePathproduct))
                {
                    try
                    {
                        Image a = Image.FromFile(cImagePathproduct);
                        _NewServiceVarient.ProductImage = GeneralHelper.imageToByteArray(a);
                    }
                    catch
                    {
                        MessageBox.Show("failed to save image");
                    }
                }
                else if (ImageTakenproduct != null)
                {
                    _NewServiceVarient.ProductImage = GeneralHelper.imageToByteArray(ImageTakenproduct);
                }
                try
                {
                    if (_NewServiceVarient.ProductImage != null && _NewServiceVarient.ProductImage.Length > 0)
                    {
                        picproduct.Image = GeneralHelper.byteArrayToImage(_NewServiceVarient.ProductImage);
                    }


                }
                catch
                {
                }
                // Both image sources are cleared after use, so the next save does not attach the
                // same image again.
                cImagePathproduct = "";
                ImageTakenproduct = null;
            }

            // All eight tax slots are written, and slots left Guid.Empty clear any tax the variant
            // held before.
            _NewServiceVarient.LewyTaxOnByNGetN = chkLevyTax.Checked;
            _NewServiceVarient.Tax1 = nTax1;
            _NewServiceVarient.Tax2 = nTax2;
            _NewServiceVarient.Tax3 = nTax3;
            _NewServiceVarient.Tax4 = nTax4;

            _NewServiceVarient.Tax1P = nTax1P;
            _NewServiceVarient.Tax2P = nTax2P;
            _NewServiceVarient.Tax3P = nTax3P;
            _NewServiceVarient.Tax4P = nTax4P;

            try
            {
                _NewServiceVarient.StoreGuid = this._StoreGUID;
                // The saved DepartmentGuid follows the offering, not combodeptServVrnt.
                _NewServiceVarient.DepartmentGuid = service.DepartmentGuid;
                if (!bUpdate)
                {
                    // A new variant gets a fresh guid, today's date and its parent service guid.
                    // It is then added to the service's collection, and the whole service goes
                    // through _adminservice.Insert.
                    _NewServiceVarient.ServiceVarientGuid = Guid.NewGuid();
                    _NewServiceVarient.DateCreated = DateTime.Now.Date;
                    _NewServiceVarient.ServiceGuid = service.ServiceGuid;
                    service.ServiceVarients.Add(_NewServiceVarient);
                    if (_adminservice.Insert(service, false))
                    {
                        System.Windows.Forms.MessageBox.Show("variant Saved");
                        txtOffering.Text = "";
                        if (chkClear.Checked)
                        {
                            ClearFieldOfProduct = true;
                        }
                        SetValueVarient(null, true);
                        btnServiceVarientSearch.Text = "Search";
                        txtOffering.Enabled = true;
                        linkLabelSupp.Visible = false;
                        lblSupplierGuid.Visible = true;
                    }
                    else
                    {
                        // After a failed add, both service objects are recreated on the same
                        // _dbContext, passed by ref. A successful update does the same further
                        // down.
                        System.Windows.Forms.MessageBox.Show("Operation failed."); _adminservice = new AdminServices(ref _dbContext);
                        _varientServices = new ServiceVarientServices(ref _dbContext);
                    }

                }
                else if (_adminservice.Insert(service, false))
                {

                    System.Windows.Forms.MessageBox.Show("variant updated");
                    txtOffering.Text = "";
                    if (chkClear.Checked)
                    {
                        ClearFieldOfProduct = true;
                    }
                    // The reset clears every field only when chkClear was checked. Otherwise it
                    // just disables the groups and returns.
                    SetValueVarient(null, true);
                    _adminservice = new AdminServices(ref _dbContext);
                    _varientServices = new ServiceVarientServices(ref _dbContext);
                    btnServiceVarientSearch.Text = "Search";
                    txtOffering.Enabled = true;

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Operation failed.");
                }
            }
            catch
            {
                // Any exception during the save is reduced to this single message.
                System.Windows.Forms.MessageBox.Show("Unable to save variant. Try again");

            }
        }

        private void btnServiceVarientUpdate_Click(object sender, EventArgs e)
        {
            SaveVarient(true);
        }

        /// <summary>
        /// Deleting needs a selected offering and a loaded variant guid in lblVarientGUid. With an
        /// empty label the click does nothing. The user must confirm twice, then the variant is
        /// fetched by that guid and passed to Delete. On success the editor is reset under the same
        /// ClearFieldOfProduct rule as after saving.
        /// </summary>
        private void btnServiceVarientDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOffering.Text))
            {
                System.Windows.Forms.MessageBox.Show("Select offering(product Or Services) before deleting Variant");
                return;
            }
            if (!string.IsNullOrEmpty(lblVarientGUid.Text))
            {
                if (MessageBox.Show("Are you sure to delete this variant? You can't get information back after delete.", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?", "warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ServiceVarient v = _varientServices.GetServicesVarient(lblVarientGUid.Text, _StoreGUID, _Superceded);
                        if (_varientServices.Delete(v))
                        {
                            System.Windows.Forms.MessageBox.Show("Variet deleted");
                            SetValueVarient(null, true);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Operation failed.");
                        }
                    }
                }
            }



        }


        /// <summary>
        /// The button toggles between two states. In the "Clear" state it releases the chosen
        /// provider and re-enables typing. In the "Search" state it lists staff of the selected
        /// department whose names match the typed text, then lets the user pick one. The selected
        /// guid lands uppercase in lblProviderGuid, which SaveVarient reads.
        /// </summary>
        private void ProviderSearch()
        {
            if (btnSearchProvider.Text == "Clear")
            {
                btnSearchProvider.Text = "Search";
                txtAssociateProvider.Text = "";
                txtAssociateProvider.Enabled = true;
                lblProviderGuid.Visible = false;
                lblProviderGuid.Text = "";
                return;
            }
            IList<Customer> customers = null;

            if (combodeptServVrnt.SelectedValue == null)
            {
                return;
            }
            string name = this.txtAssociateProvider.Text;
            using (CursorWait c = new CursorWait(this, true))
            {
                // SelectedValue is unboxed as a Guid, so the combo's value member must hold Guid
                // values. CursorWait wraps only the lookup.
                customers = _customerServices.GetStaffOfDepartment(this._StoreGUID, (System.Guid)this.combodeptServVrnt.SelectedValue, _Superceded, _Initial, name);
            }


            // An empty result shows a message but does not return, so the filter dialog still
            // opens with that list.
            if (customers == null || customers.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No customer found");

            }
            customerfilter frm = new customerfilter(customers);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result with a positive id loads the customer. The customer is then
                // fetched by id and shown locked, with the button switched to "Clear".
                if (frm.CustomerUID() > 0)
                {
                    int nMasterId = frm.CustomerUID();
                    frm.Close();
                    using (CursorWait c = new CursorWait(this, true))
                    {
                        Customer customer = _customerServices.GetCustomerByID(nMasterId);
                        btnSearchProvider.Text = "Clear";
                        txtAssociateProvider.Text = customer.Name;
                        txtAssociateProvider.Enabled = false;
                        lblProviderGuid.Visible = true;
                        lblProviderGuid.Text = customer.CustomerGuid.ToString().ToUpper();
                    }
                }

            }




        }

        #endregion



    }
}
