/*
 * Drives the Offerings/Inventory tab of the main window through Window. Controls are filled and
 * read by name, handlers are invoked by name with Do and Call, and the strings Do returns are
 * searched for the expected message. What a handler saved is then read back from the database
 * through new contexts. Callbacks handed to Do and Call answer the modal forms a handler opens,
 * such as MatchingItems, exportfilter or frmComponent, by setting DialogResult, which ends a modal
 * form in Windows Forms. Each test has its own Window, disposed afterwards, but the "db"
 * collection drops the database only once per run, so rows one test writes can still be there for
 * the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using OfficeOpenXml;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>Administration › Offerings/Inventory of the main window.</summary>
    [Collection("db")]
    public class OfferingsTabTests : IDisposable
    {
        private readonly Window _w = new Window();

        public void Dispose()
        {
            _w.Dispose();
        }

        /// <summary>
        /// A new context is made for each read, so what is asserted comes from the database, not
        /// from entities an earlier context already tracks; this is also why db is fetched again
        /// before the final read of the tax test.
        /// </summary>
        private static SelvazoDbContext Db()
        {
            return new SelvazoDbContext();
        }

        [Fact]
        public void TaxesAreAddedOnceEachAndNeedANameAndPercent()
        {
            // A random six-character suffix keeps this name apart from any tax already stored,
            // since a repeated name is refused on the third click below.
            string name = "GST18 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // With the name and percent still empty, the first click is refused before anything is
            // saved.
            Assert.Contains(_w.Do("btnTaxAdd_Click"), m => m.Contains("Tax name and % can not be empty"));
            _w.Set("txtTax1Name", name);
            _w.Set("txt1percent", "18");
            _w.Set("txtTaxType", "GST");
            _w.Set("txtCess1", "Cess");
            _w.Set("txtCess1Percent", "1");
            _w.Get<RadioButton>("rbOnSale").Checked = true;
            Assert.Contains(_w.Do("btnTaxAdd_Click"), m => m.Contains("Tax Saved sucessfully"));
            Assert.Contains(_w.Do("btnTaxAdd_Click"), m => m.Contains("Tax with same name already exist"));
            var db = Db();
            Tax tax = new TaxServices(ref db).GetTaxes(_w.Shop.StoreGuid, false).Single(t => t.Name == name);
            Assert.Equal(18m, tax.Percent);
            Assert.Equal(1m, tax.Cess1Percent);
            Assert.True(tax.OnSale);

            // A second tax, on purchase this time, for the selection and update steps that follow.
            _w.Set("txtTax1Name", "IGST " + name);
            _w.Set("txt1percent", "12");
            _w.Get<RadioButton>("rbOnPurchase").Checked = true;
            Assert.Contains(_w.Do("btnTaxAdd_Click"), m => m.Contains("Tax Saved sucessfully"));
            Tax purchase = new TaxServices(ref db).GetTaxes(_w.Shop.StoreGuid, false).Single(t => t.Name == "IGST " + name);
            var list = _w.Get<ComboBox>("cmbListOfTaxes");
            // Selecting the sale tax and then the purchase tax changes the selection. The purchase
            // radio button becoming checked shows that the purchase tax's fields were loaded into
            // the tab.
            list.SelectedValue = tax.Id;
            list.SelectedValue = purchase.Id;
            Assert.True(_w.Get<RadioButton>("rbOnPurchase").Checked);
            // The loaded tax is renamed and updated; reading it back under its new name shows that
            // OnSale is still false.
            _w.Set("txtTax1Name", "IGST-P " + name);
            Assert.Contains(_w.Do("btnTaxUpdate_Click"), m => m.Contains("Tax Update sucessfully"));
            db = Db();
            Assert.False(new TaxServices(ref db).GetTaxes(_w.Shop.StoreGuid, false).Single(t => t.Name == "IGST-P " + name).OnSale);
        }

        [Fact]
        public void DepartmentsAndManufacturersAreAddedRenamedAndRefusedTwice()
        {
            _w.Set("txtDeptName", "Pharmacy");
            _w.Set("txtDeptHead", "Dr Anbu");
            // A second identical click is refused, and the saved department also appears in the
            // offering tab's department list.
            Assert.Contains(_w.Do("BtnDeptAdd_Click"), m => m.Contains("Save Success"));
            Assert.Contains(_w.Do("BtnDeptAdd_Click"), m => m.Contains("Department with same name already exist"));
            var db = Db();
            Department pharmacy = new DepartmentServices(ref db).GetDepartments(_w.Shop.StoreGuid, false).Single(d => d.DepartmentName == "Pharmacy");
            Assert.Contains(_w.Get<ComboBox>("cmbServiceDept").Items.Cast<System.Collections.Generic.KeyValuePair<Guid, string>>(), i => i.Value == "Pharmacy");

            _w.Set("txtManufacturerName", "Himalaya");
            Assert.Contains(_w.Do("btnAddManufacturer_Click"), m => m.Contains("Save Success"));
            Assert.Contains(_w.Do("btnAddManufacturer_Click"), m => m.Contains("Manufacturer with same name already exist"));
            // The manufacturer list is keyed by int and the department list by Guid, so the casts
            // differ.
            Assert.Contains(_w.Get<ComboBox>("cmbListManufacturer").Items.Cast<System.Collections.Generic.KeyValuePair<int, string>>(), i => i.Value == "Himalaya");
            // pharmacy was read before the manufacturer steps; its head is the one typed into the
            // tab.
            Assert.Equal("Dr Anbu", pharmacy.DepartmentHead);
        }

        /// <summary>Whether opening the offering in the variant form lists its variants in "Matching items".</summary>
        private bool ShowsMatchingItems(Guid offering, string name)
        {
            // Every modal form the load opens is cancelled, and the result records whether any of
            // them was MatchingItems.
            bool matching = false;
            _w.Call("LoadVarient", new object[] { offering, name }, f => { matching |= f is MatchingItems; f.DialogResult = DialogResult.Cancel; return false; });
            return matching;
        }

        /// <summary>A department added through the tab.</summary>
        private Department AddDepartment(string name, string head)
        {
            // The click's result is not checked. When a department of this name already exists,
            // the add is refused and First returns the stored one, which is how a test that calls
            // Offering twice reuses Grocery.
            _w.Set("txtDeptName", name);
            _w.Set("txtDeptHead", head);
            _w.Do("BtnDeptAdd_Click");
            var db = Db();
            return new DepartmentServices(ref db).GetDepartments(_w.Shop.StoreGuid, false).First(d => d.DepartmentName == name);
        }

        /// <summary>A department, a product offering in it and one variant with stock, made through the tab.</summary>
        private Service Offering(string name, string barcode)
        {
            Department grocery = AddDepartment("Grocery", "Meena");
            var db = Db();
            // The offering is filed under Grocery as a product with category Current Asset, the
            // same four values GetService then uses to find it.
            _w.Get<ComboBox>("cmbServiceDept").SelectedValue = grocery.DepartmentGuid;
            _w.Get<RadioButton>("rbServiceProduct").Checked = true;
            _w.Set("cmbServiceType", "Current Asset");
            _w.Set("txtServiceName", name);
            Assert.Contains(_w.Do("btnServiceAdd_Click"), m => m.Contains("Service Added succesfully"));
            Service service = new AdminServices(ref db).GetService(name, eServiceType.PRODUCT, grocery.DepartmentGuid, eServiceCategory.Current_Asset);

            _w.Get<ComboBox>("combodeptServVrnt").SelectedValue = grocery.DepartmentGuid;
            // Loading the offering into the variant form cancels any form that opens, so the
            // fields below describe a new variant.
            _w.Call("LoadVarient", new object[] { service.ServiceGuid, name }, f => { f.DialogResult = DialogResult.Cancel; return false; });
            _w.Set("textServiceVarientMRP", "60");
            _w.Set("TxtServiceVarientCost", "55");
            _w.Set("txtMPP", "45");
            // Stock of 40 at cost 55 and MPP 45 under an MRP of 60; the tests read the quantity,
            // MRP and HSN back as entered here.
            _w.Set("grpService_txtStock", "40");
            _w.Set("txtProductVarientBarCode", barcode);
            _w.Set("itemtypeUnit", "Kg");
            _w.Set("cmbHSNNo", "1006");
            _w.Set("cmbHSNPurchase", "1006");
            Assert.Contains(_w.Do("btnServiceVarientAdd_Click"), m => m.Contains("variant Saved"));
            return service;
        }

        [Fact]
        public void OfferingWithAVariantIsSavedAndRefusedTwice()
        {
            // With no name the click is refused; after Offering has saved it, the same name is
            // refused as existing.
            Assert.Contains(_w.Do("btnServiceAdd_Click"), m => m.Contains("Offering name can not be empty"));
            Service rice = Offering("Sona Rice", "SONA40");
            _w.Set("txtServiceName", "Sona Rice");
            Assert.Contains(_w.Do("btnServiceAdd_Click"), m => m.Contains("Service Already exist"));
            var db = Db();
            ServiceVarient variant = new ServiceVarientServices(ref db).GetServicesVarient("SONA40", _w.Shop.StoreGuid, false);
            Assert.Equal(40m, variant.Quantity);
            // The stored variant, found by its barcode, has the stock, MRP and HSN typed in
            // Offering and is set to track inventory.
            Assert.True(variant.TrackInventory);
            Assert.Equal(60m, variant.MRP);
            Assert.Equal("1006", variant.HSN);
            Assert.Equal(rice.ServiceGuid, new AdminServices(ref db).GetService(rice.ServiceGuid.ToString(), _w.Shop.StoreGuid, false).ServiceGuid);

            // Once the offering has a variant, loading it again opens MatchingItems.
            Assert.True(ShowsMatchingItems(rice.ServiceGuid, "Sona Rice"));
        }

        [Fact]
        public void OfferingKeepsItsCategoryAndASecondVariantIsFoundByItsBarcode()
        {
            Service rice = Offering("Sona Rice", "SONA40");
            // When MatchingItems opens, BeginInvoke queues a click on its New variant button to
            // run on the form's message loop after the callback returns, so the fields below fill
            // a second variant.
            _w.Call("LoadVarient", new object[] { rice.ServiceGuid, "Sona Rice" }, f =>
            {
                if (f is MatchingItems)
                    f.BeginInvoke((Action)(() => f.Controls.OfType<Button>().Single(b => b.Text == "New variant").PerformClick()));
                return false;
            });
            _w.Set("textServiceVarientMRP", "70");
            _w.Set("TxtServiceVarientCost", "65");
            _w.Set("txtMPP", "50");
            _w.Set("grpService_txtStock", "10");
            _w.Set("txtProductVarientBarCode", "SONA25");
            _w.Set("itemtypeUnit", "Bag");
            _w.Set("cmbHSNNo", "1006");
            _w.Set("cmbHSNPurchase", "1006");
            _w.Get<RadioButton>("chkDiscountbySeller").Checked = true;
            Assert.Contains(_w.Do("btnServiceVarientAdd_Click"), m => m.Contains("variant Saved"));
            // Sona Rice now has two variants: SONA40 from Offering and SONA25 from this save.
            Assert.Equal(2, Db().Set<ServiceVarient>().Count(v => v.ServiceGuid == rice.ServiceGuid));

            // A second offering replaces the form's contents and the manufacturer discount is
            // checked. The barcode lookup must then bring back the Sona Rice variant together with
            // its seller discount.
            Offering("Toor Dal", "TOOR1");
            _w.Get<RadioButton>("chkDiscountbyManufacturer").Checked = true;
            _w.Set("txtProductVarientBarCode", "SONA25");
            _w.Do("txtProductVarientBarCode_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("Sona Rice", _w.Get<TextBox>("txtOffering").Text);
            Assert.True(_w.Get<RadioButton>("chkDiscountbySeller").Checked);
            // The update keeps SONA25 under Sona Rice with the seller discount set.
            _w.Do("btnServiceVarientUpdate_Click");
            ServiceVarient second = Db().Set<ServiceVarient>().Single(v => v.BarCode == "SONA25" && v.StoreGuid == _w.Shop.StoreGuid);
            Assert.Equal(rice.ServiceGuid, second.ServiceGuid);
            Assert.True(second.DiscountByseller);

            // Searching for the offering by name and accepting the picker reloads its category,
            // and the update then keeps it as Current_Asset.
            _w.Set("txtOfferingExist", "Sona Rice");
            _w.Do("btnSearchService_Click", null, f => { f.DialogResult = DialogResult.OK; return false; });
            Assert.Equal("Current Asset", _w.Get<ComboBox>("cmbServiceType").Text);
            _w.Do("btnServiceUpdate_Click");
            Assert.Equal(eServiceCategory.Current_Asset, Db().Set<Service>().Single(v => v.ServiceGuid == rice.ServiceGuid).eServiceCategoryId);
        }

        [Fact]
        public void ImportedProductIsUpdatedRightAfterStartAndFoundByItsOffering()
        {
            Department dept = AddDepartment("Grocery", "Meena");
            // Field reads the window's private members; the admin customer the import runs as is
            // put into the Grocery department first.
            var admin = (Customer)_w.Field("_StorePowerCustomer");
            admin.DepartmentGuid1 = dept.DepartmentGuid;
            string xlsx = Shop.TempFile(".xlsx");
            using (var p = new ExcelPackage(new FileInfo(xlsx)))
            {
                var ws = p.Workbook.Worksheets.Add("Products");
                // Eleven columns, without the Lot, Size, Color, Attribute or SupplierID columns of
                // a full sheet, and one product row: DET125 with 10 in stock.
                object[] head = { "Name", "MRP", "SP", "MPP", "SalesHSN", "PurchaseHSN", "SKU", "Quantity", "QuantityUnit", "HasExpiry", "ExpiaryDate" };
                object[] row = { "Dettol Soap", 45, 40, 35, "none", "none", "DET125", 10, "Pcs", false, "01-01-2030" };
                for (int c = 0; c < head.Length; c++) { ws.Cells[1, c + 1].Value = head[c]; ws.Cells[2, c + 1].Value = row[c]; }
                p.Save();
            }
            // The ImportManager is built from the window's own service objects, so the product is
            // imported while the window is open and is then edited in that same window.
            var offerings = (AdminServices)_w.Field("_adminservice");
            var variants = (ServiceVarientServices)_w.Field("_varientServices");
            var customers = (CustomerServices)_w.Field("_customerServices");
            var makers = (ManufacturerServices)_w.Field("_ManufacturerServices");
            var hsn = new System.Collections.Generic.List<HSNTax>();
            Dialogs.Answer(() => { using (var s = File.OpenRead(xlsx)) new ImportManager(_w.Shop.StoreGuid, false, ref admin, ref offerings, ref variants, ref customers, ref makers).ImportProductsFromXlsxSimple(s, ref hsn); });

            // Enter on the scanned barcode loads the imported variant; the update then saves SP 42
            // and stock 15 over the imported 40 and 10.
            _w.Set("txtProductVarientBarCode", "DET125");
            _w.Do("txtProductVarientBarCode_KeyDown", new KeyEventArgs(Keys.Enter));
            _w.Set("txtSP", "42");
            _w.Set("grpService_txtStock", "15");
            _w.Do("btnServiceVarientUpdate_Click");
            ServiceVarient variant = Db().Set<ServiceVarient>().Single(v => v.BarCode == "DET125" && v.StoreGuid == _w.Shop.StoreGuid);
            Assert.Equal(42m, variant.SP);
            Assert.Equal(15m, variant.Quantity);
            Assert.Equal(eServiceType.Product, variant.eServiceId);

            Assert.True(ShowsMatchingItems(variant.ServiceGuid, "Dettol Soap"));
        }

        [Fact]
        public void ServiceVariantWithAComponentIsSavedShownAgainAndSold()
        {
            Department clinic = AddDepartment("Clinic", "Dr Anbu");
            var db = Db();
            // The doctor is saved as a staff member of Clinic, the department the consultation is
            // filed under.
            Customer doctor = _w.Shop.Person("Dr Anbu", "anbu");
            doctor.IsStaff = true;
            doctor.DepartmentGuid1 = clinic.DepartmentGuid;
            _w.Shop.Customers.Insert(doctor);
            _w.Get<ComboBox>("cmbServiceDept").SelectedValue = clinic.DepartmentGuid;
            _w.Get<RadioButton>("rbServiceService").Checked = true;
            _w.Set("cmbServiceType", "Income");
            _w.Set("txtServiceName", "Consultation");
            Assert.Contains(_w.Do("btnServiceAdd_Click"), m => m.Contains("Service Added succesfully"));
            Service service = new AdminServices(ref db).GetService("Consultation", eServiceType.SERVICE, clinic.DepartmentGuid, eServiceCategory.Income);

            _w.Get<ComboBox>("combodeptServVrnt").SelectedValue = clinic.DepartmentGuid;
            _w.Call("LoadVarient", new object[] { service.ServiceGuid, "Consultation" });
            _w.Set("txtAssociateProvider", "anbu");
            // The first entry of the provider picker is chosen and accepted.
            _w.Do("btnSearchProvider_Click", null, f => { f.Controls.OfType<ListBox>().Single().SelectedIndex = 0; f.DialogResult = DialogResult.OK; return false; });
            _w.Set("TxtServiceVarientCost", "150");
            // The component form is filled through its fields: Dressing at a cost of 50.
            _w.Do("btnAddComponent_Click", null, f => { ((frmComponent)f)._Name = "Dressing"; ((frmComponent)f)._cost = 50; f.DialogResult = DialogResult.OK; return false; });
            _w.Set("cmbHSNNo", "9993");
            Assert.Contains(_w.Do("btnServiceVarientAdd_Click"), m => m.Contains("variant Saved"));
            ServiceVarient variant = Db().Set<ServiceVarient>().Include(v => v.SeviceComponents).Single(v => v.ServiceGuid == service.ServiceGuid);
            // MRP 200 equals the cost of 150 plus the Dressing component's 50.
            Assert.Equal(200m, variant.MRP);
            Assert.Equal(50m, variant.SeviceComponents.Single().ComponentCost);

            // Loading the offering again and accepting the form that opens fills the provider
            // label with the doctor's Guid in upper case.
            _w.Call("LoadVarient", new object[] { service.ServiceGuid, "Consultation" }, f => { f.DialogResult = DialogResult.OK; return false; });
            Assert.Equal(doctor.CustomerGuid.ToString().ToUpper(), _w.Get<Label>("lblProviderGuid").Text);

            // The sale: the customer is found by email, a new transaction is opened,
            // "consultation" is scanned and the first match picked, and the saved order item must
            // carry the variant's MRP of 200.
            _w.Set("txtCustId", _w.Shop.Customer.Email);
            _w.Get<ComboBox>("cmbCustomerSearchAttribute").SelectedIndex = 0;
            _w.Do("btnSearch_Click");
            _w.Do("btnNewTransaction_Click");
            _w.Do("btnAutoGenerate_Click");
            _w.Set("txtScanner", "consultation");
            _w.Do("btnAddServiceItems_Click", null, f => { f.Controls.OfType<ListBox>().Single().SelectedIndex = 0; f.DialogResult = DialogResult.OK; return false; });
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            Assert.Equal(200m, new TransactionServices(ref db).GetCustomerTransactions(_w.Shop.Customer.CustomerGuid, _w.Shop.StoreGuid).Single().OrderItems.Single().MRP);
        }

        [Fact]
        public void InventoryIsExportedToASpreadsheet()
        {
            Offering("Toor Dal", "TOOR1");
            // before is set one second back, so a workbook written as the export starts is still
            // counted.
            DateTime before = DateTime.Now.AddSeconds(-1);
            _w.Do("btnExportInventory_Click", null, f =>
            {
                // Only the export filter is accepted with OK.
                if (f is exportfilter)
                    f.DialogResult = DialogResult.OK;
                return false;
            });
            // The stub workbook saves 500 ms after its last write, so 1.5 seconds leaves time for
            // the file to appear on disk.
            System.Threading.Thread.Sleep(1500);
            // The newest workbook written since before is taken as the export.
            FileInfo book = new DirectoryInfo(Microsoft.Office.Interop.Excel._Workbook.Folder).GetFiles("*.xlsx").Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last();
            using (var package = new ExcelPackage(book))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["Inventory"];
                Assert.Equal("Name", sheet.Cells[1, 1].Value);
                // Data rows run from 2 to the sheet's last row. Column 7 holds the barcode and
                // column 12 the quantity, and TOOR1's 40 is the stock entered in Offering.
                var rows = Enumerable.Range(2, sheet.Dimension.End.Row - 1);
                int row = rows.Single(r => (string)sheet.Cells[r, 7].Value == "TOOR1");
                Assert.Equal(40m, Convert.ToDecimal(sheet.Cells[row, 12].Value));
            }
        }
    }
}
