/*
 * Exercises the Customer tab of the main window. Each test fills form fields, triggers the
 * handlers the buttons use, and then reads the saved Customer back through a new SelvazoDbContext
 * in Stored. NewPerson fills name, a unique email, mobile and the patient box, so each test works
 * with a customer no other run has. Select loads an existing customer by email, and Bank,
 * ChooseForSchedule and Department wrap the repeated steps for bank accounts, scheduled sales and
 * departments. Tests share the "db" collection and so the same database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>The Customer tab of the main window, driven as its buttons are.</summary>
    [Collection("db")]
    public class CustomerTabTests : IDisposable
    {
        private readonly Window _w = new Window();

        public void Dispose()
        {
            _w.Dispose();
        }

        /// <summary>
        /// Looks the customer up by email, with an empty second argument, on a fresh context so the
        /// data comes from the database.
        /// </summary>
        private static Customer Stored(string email)
        {
            var db = new SelvazoDbContext();
            return new CustomerServices(ref db).GetCustomer(email, "");
        }

        /// <summary>
        /// Inserts a department for the store and calls LoadDepartment so the department combo
        /// boxes list it before a test selects it.
        /// </summary>
        private Department Department(string name)
        {
            var d = new Department { StoreGuid = _w.Shop.StoreGuid, DepartmentName = name, DepartmentHead = "Meena" };
            new DepartmentServices(ref _w.Shop.Db).Insert(d);
            _w.Call("LoadDepartment", null);
            return d;
        }

        /// <summary>
        /// The email is the first name in lower case, a dot and a 32-digit hex GUID, so every call
        /// registers a new address; for an empty name, Split gives one empty part and the address
        /// starts with '.'. SetCustomerDetail(null, true) comes first, so the values below are the
        /// ones left in the form, and more runs last so it can override them.
        /// </summary>
        private string NewPerson(string name, Action more = null)
        {
            string email = name.Split(' ')[0].ToLower() + "." + Guid.NewGuid().ToString("N") + "@mail.in";
            _w.Call("SetCustomerDetail", new object[] { null, true });
            _w.Set("txtCustName", name);
            _w.Set("txtEmail", email);
            _w.Set("txtMobile", "9840011111");
            _w.Get<CheckBox>("chkPatient").Checked = true;
            more?.Invoke();
            return email;
        }

        /// <summary>Fills the bank boxes and adds (or updates) the account on the customer shown, then saves them.</summary>
        private void Bank(string account, string neft, string address, string name)
        {
            // The account holder name is the same on every call; only account, NEFT, address and
            // bank name vary.
            _w.Set("txtBankaccount", account);
            _w.Set("txtBankNEFT", neft);
            _w.Set("txtBankACHolderName", "Ravi Kumar");
            _w.Set("richtxtBankaddress", address);
            _w.Set("txtBankname", name);
            _w.Do("btnBankAddUpdate_Click");
            _w.Do("btnCreateDatabase_Click");
        }

        /// <summary>
        /// Only the email box is set before the search; the other fields are left as they are.
        /// </summary>
        private void Select(string email)
        {
            _w.Set("txtEmail", email);
            _w.Do("btnCustomerSearch_Click");
        }

        [Fact]
        public void AddAndUpdateACustomerWithAddressDepartmentAgeAndRewardPoints()
        {
            // A staff member needs a department, so one is added to the list before saving; the
            // validation test shows the refusal without it.
            Department billing = Department("Billing");
            string email = NewPerson("Lakshmi Priya", () =>
            {
                _w.Get<CheckBox>("chkstaff").Checked = true;
                _w.Get<ComboBox>("cmbCustomerDepartment").SelectedValue = billing.Id;
                _w.Do("btnaddDept_Click");
                _w.Set("richTxtAddress", "4 Temple Road");
                _w.Set("txtPermantPinCode", "600004");
                _w.Set("txtPermantArea", "Mylapore");
                _w.Set("txtPermantCountry", "India");
                _w.Set("txtAge", "30");
                _w.Set("txtCustomerRewardPoint", "15");
                _w.Get<RadioButton>("radioFemale").Checked = true;
            });
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("Customer added"));

            Customer saved = Stored(email);
            Assert.Equal("Lakshmi Priya", saved.Name);
            Assert.Equal(_w.Shop.StoreGuid, saved.StoreGuid);
            // The UID is the KS/ prefix followed by the upper-cased first four letters of the
            // name.
            Assert.StartsWith("KS/LAKS", saved.CustomerUID);
            // Age 30 is stored as a date of birth in the current year minus 30; only the year is
            // checked.
            Assert.Equal(DateTime.Now.Year - 30, saved.DOB.Year);
            // One set of address fields is expected to give two stored addresses, both with the
            // same area.
            Assert.Equal(2, saved.Adresses.Count);
            Assert.All(saved.Adresses, a => Assert.Equal("Mylapore", a.Area));
            Assert.Equal(billing.DepartmentGuid, saved.DepartmentGuid1);
            Assert.True(saved.IsStaff && saved.IsPatient);
            Assert.Equal(15, saved.CustomerRewardPoint);

            _w.Get<RadioButton>("radioMale").Checked = true;
            Select(email);
            Assert.Equal("Lakshmi Priya", _w.Get<TextBox>("txtCustName").Text);
            // Exactly one department is listed after the search: the one added with the staff box.
            Assert.Single(_w.Get<ListBox>("listboxDept").Items.Cast<string>());
            _w.Set("txtMobile", "9840022222");
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("Customer Updated"));
            Customer updated = Stored(email);
            Assert.Equal("9840022222", updated.Mobile);
            Assert.False(updated.Gender);
            Assert.Equal(saved.CustomerUID, updated.CustomerUID);
        }

        [Fact]
        public void ValidationRefusesWhatTheCustomerFormChecks()
        {
            // Each case fills a fresh form and trips one rule: an empty name, a staff member
            // without a department, an address of 36 characters against a limit of 35, a vendor
            // without a company name, and an email the shop's customer already holds.
            NewPerson("");
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("ESSENTIAL FIELD ARE"));
            NewPerson("Arun Staff", () => _w.Get<CheckBox>("chkstaff").Checked = true);
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("DEPARTMENT"));
            NewPerson("Long Address", () => _w.Set("richTxtAddress", new string('x', 36)));
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("maximum character is 35"));
            // The vendor case adds a department so that only the company-name rule can fail.
            NewPerson("Vel Traders", () => _w.Get<CheckBox>("chkVendor").Checked = true);
            _w.Get<CheckBox>("chkVendor").Checked = true;
            Department("Purchase");
            _w.Get<ComboBox>("cmbCustomerDepartment").SelectedIndex = 0;
            _w.Do("btnaddDept_Click");
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("Company name is must"));
            NewPerson("Ravi Again", () => _w.Set("txtEmail", _w.Shop.Customer.Email));
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("mail ID is already registered"));
            // BtnDeptAdd_Click saves the department typed into txtDeptName, which is then looked
            // up through a fresh context.
            _w.Set("txtDeptName", "Ward");
            Assert.Contains(_w.Do("BtnDeptAdd_Click"), m => m.Contains("Save Success"));
            var db = new SelvazoDbContext();
            Assert.Contains(new DepartmentServices(ref db).GetDepartments(_w.Shop.StoreGuid, false), d => d.DepartmentName == "Ward");
        }

        [Fact]
        public void PhotoFromAFileIsStoredResizedAndShownAgain()
        {
            // A 400×300 image is chosen through the GetImage dialog: the callback sets its path
            // and closes it with OK.
            string file = Shop.TempFile(".png");
            using (var picture = new Bitmap(400, 300))
                picture.Save(file);
            string email = NewPerson("Selvi Photo");
            _w.Do("btnImage_Click", null, f =>
            {
                ((GetImage)f).cImagePath = file;
                f.DialogResult = DialogResult.OK;
                return false;
            });
            _w.Do("btnCreateDatabase_Click");
            Image stored = Stored(email).Image.byteArrayToImage();
            // The stored photo is 136×126 whatever the source size, and ImageTaken holds the same
            // size after a search.
            Assert.Equal(new Size(136, 126), stored.Size);
            Select(email);
            Assert.Equal(new Size(136, 126), ((Image)_w.Field("ImageTaken")).Size);

            // After this save, the next person added must get no image, so a photo does not carry
            // over to a new customer.
            _w.Do("btnCreateDatabase_Click");
            string second = NewPerson("Mani NoPhoto");
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("Customer added"));
            Assert.True(Stored(second).Image == null || Stored(second).Image.Length == 0);

            // Searching for an unknown email after loading a customer who has a photo still allows
            // an add, and the added customer also has no image.
            Select(email);
            string third = "kala." + Guid.NewGuid().ToString("N") + "@mail.in";
            _w.Set("txtCustName", "Kala Searched");
            _w.Set("txtEmail", third);
            Assert.Contains(_w.Do("btnCustomerSearch_Click"), m => m.Contains("No customer found"));
            Assert.Contains(_w.Do("btnCreateDatabase_Click"), m => m.Contains("Customer added"));
            Assert.True(Stored(third).Image == null || Stored(third).Image.Length == 0);
        }

        [Fact]
        public void DocumentsAreStoredWithTheCustomerKeptOnUpdateAndRemoved()
        {
            // A small file starting with the PDF header is attached before the first save. Its
            // bytes must come back unchanged from DocumentServices under the reference's
            // CustDocumentGuid.
            string file = Shop.TempFile(".pdf");
            File.WriteAllText(file, "%PDF-1.4 lab report");
            string email = NewPerson("Kumar Docs", () =>
            {
                _w.Set("txtFileToUpload", file);
                _w.Do("btnAddDoc_Click");
            });
            _w.Do("btnCreateDatabase_Click");
            CustomerDocumentRef reference = Stored(email).DocumentRef.Single();
            var db = new SelvazoDbContext();
            Assert.Equal(File.ReadAllBytes(file), new DocumentServices(ref db).GetDocument(reference.CustDocumentGuid.ToString()).DocumentByte);

            Select(email);
            // The search returns no messages and lists the one document; saving again must not
            // duplicate the reference.
            Assert.Empty(_w.Do("btnCustomerSearch_Click"));
            Assert.Single(_w.Get<ListBox>("lstListOfDocument").Items.Cast<object>());
            _w.Do("btnCreateDatabase_Click");
            Assert.Single(Stored(email).DocumentRef);

            Select(email);
            // Removing the selected document and saving leaves the customer with no references.
            _w.Get<ListBox>("lstListOfDocument").SelectedIndex = 0;
            _w.Do("btnRemoveDoc_Click");
            _w.Do("btnCreateDatabase_Click");
            Assert.Empty(Stored(email).DocumentRef);

            // A 3 MB file is over the 2 MB limit and is refused when added.
            string big = Shop.TempFile(".pdf");
            File.WriteAllBytes(big, new byte[3 * 1024 * 1024]);
            _w.Set("txtFileToUpload", big);
            Assert.Contains(_w.Do("btnAddDoc_Click"), m => m.Contains("greater than 2MB"));
        }

        [Fact]
        public void SearchFillsTheFormAndDeleteSupersedesTheCustomer()
        {
            // Deleting marks the customer Superseded and appends \SS to the name instead of
            // removing the row; after the form is reset, a search no longer finds it.
            Select(_w.Shop.Customer.Email);
            Assert.Equal("Ravi Kumar", _w.Get<TextBox>("txtCustName").Text);
            Assert.Contains(_w.Do("btnDeleteCustomer_Click"), m => m.Contains("Customer deleted"));
            var db = new SelvazoDbContext();
            Customer gone = db.Set<Customer>().Single(c => c.CustomerGuid == _w.Shop.Customer.CustomerGuid);
            Assert.True(gone.Superseded);
            Assert.EndsWith("\\SS", gone.Name);
            _w.Call("SetCustomerDetail", new object[] { null, true });
            Assert.Contains(_w.Do("btnCustomerSearch_Click"), m => m.Contains("No customer found"));
        }

        [Fact]
        public void BankDetailsAreAddedAndRemovedWithTheCustomer()
        {
            // The first save adds one account. The second pass selects the last combo entry before
            // adding another, giving two. Deleting the second one by BankGUID and saving leaves
            // only the first.
            Select(_w.Shop.Customer.Email);
            Bank("0012345678", "SBIN0000123", "Mount Road", "State Bank");
            BankDeatail bank = Stored(_w.Shop.Customer.Email).BankDeatails.Single();
            Assert.Equal("SBIN0000123", bank.BankNEFT);

            Select(_w.Shop.Customer.Email);
            var accounts = _w.Get<ComboBox>("cmbAccount");
            accounts.SelectedIndex = accounts.Items.Count - 1;
            Bank("0099887766", "HDFC0000456", "Anna Salai", "HDFC");
            BankDeatail hdfc = Stored(_w.Shop.Customer.Email).BankDeatails.Single(b => b.BankName == "HDFC");

            Select(_w.Shop.Customer.Email);
            _w.Get<ComboBox>("cmbAccount").SelectedValue = hdfc.BankGUID;
            _w.Do("btnDeleteBank_Click");
            _w.Do("btnCreateDatabase_Click");
            Assert.Equal("State Bank", Stored(_w.Shop.Customer.Email).BankDeatails.Single().BankName);
        }

        /// <summary>Selects the shop's customer and the first variant of an offering of a department for a schedule.</summary>
        private void ChooseForSchedule(Department department, string offering)
        {
            // The department and offering narrow the search; the first variant found is then
            // selected for the schedule.
            Select(_w.Shop.Customer.Email);
            _w.Get<ComboBox>("cmbDeptSedulDebit").SelectedValue = department.DepartmentGuid;
            _w.Set("cmbServicesDebitCreditCustomer", offering);
            _w.Do("btnServicesearchCustomer_Click");
            _w.Get<ComboBox>("cmbServicesVarientDebitCreditCustomer").SelectedIndex = 0;
        }

        [Fact]
        public void ScheduledSaleIsSavedListedAndRemoved()
        {
            // The variant is priced 1200 with MRP, but the schedule is saved monthly at the typed
            // 1500, so the stored amount comes from the box and not from MRP.
            Department classes = Department("Classes");
            var service = new Service { StoreGuid = _w.Shop.StoreGuid, ServiceName = "Tuition", DepartmentGuid = classes.DepartmentGuid, eServiceId = eServiceType.Services, eServiceCategoryId = eServiceCategory.Income };
            service.ServiceVarients.Add(new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, ServiceVarientGuid = Guid.NewGuid(), Name = "Tuition Maths", SimpleName = "Tuition", MRP = 1200, BarCode = "T-1", eServiceId = eServiceType.Services, eServiceCategoryId = eServiceCategory.Income, DepartmentGuid = classes.DepartmentGuid, ProviderGuid = _w.Shop.Admin.CustomerGuid });
            new AdminServices(ref _w.Shop.Db).Insert(service);

            ChooseForSchedule(classes, "Tuition");
            _w.Set("cmbRecurring", "Monthly");
            _w.Set("txtDebitCreditAmount", "1500");
            // After button3_Click the schedule list holds one entry. Like button2_Click later, it
            // needs btnCreateDatabase_Click before anything reaches the database.
            _w.Do("button3_Click");
            Assert.Single(_w.Get<ListBox>("lstServicesDebitCreditCustomer").Items.Cast<object>());
            _w.Do("btnCreateDatabase_Click");
            Customer saved = Stored(_w.Shop.Customer.Email);
            SaleOrPurchase plan = saved.SheduledTransaction.Single();
            Assert.True(saved.IsSheduledDebitCredit);
            Assert.Equal(1500m, plan.Amount);
            Assert.Equal((int)ePaymentCycle.Monthly, plan.ePaymentCycleId);
            Assert.True(plan.IsSale);

            Select(_w.Shop.Customer.Email);
            _w.Get<ListBox>("lstServicesDebitCreditCustomer").SelectedIndex = 0;
            _w.Do("button2_Click");
            _w.Do("btnCreateDatabase_Click");
            Assert.Empty(Stored(_w.Shop.Customer.Email).SheduledTransaction);

            // A second offering without a provider is scheduled without setting the recurrence or
            // amount again, and the saved schedule is named Drawing.
            var drawing = new Service { StoreGuid = _w.Shop.StoreGuid, ServiceName = "Drawing", DepartmentGuid = classes.DepartmentGuid, eServiceId = eServiceType.Services, eServiceCategoryId = eServiceCategory.Income };
            drawing.ServiceVarients.Add(new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, ServiceVarientGuid = Guid.NewGuid(), Name = "Drawing Class", SimpleName = "Drawing", MRP = 800, BarCode = "D-1", eServiceId = eServiceType.Services, eServiceCategoryId = eServiceCategory.Income, DepartmentGuid = classes.DepartmentGuid });
            new AdminServices(ref _w.Shop.Db).Insert(drawing);
            ChooseForSchedule(classes, "Drawing");
            _w.Do("button3_Click");
            _w.Do("btnCreateDatabase_Click");
            Assert.Equal("Drawing", Stored(_w.Shop.Customer.Email).SheduledTransaction.Single().Name);
        }

        [Fact]
        public void SalaryOfAStaffMemberIsSavedWithThem()
        {
            // Before any staff member is loaded, the salary dialog is refused with a message about
            // a staff member.
            Assert.Contains(_w.Do("btnSalary_Click"), m => m.Contains("staff member"));
            Department office = Department("Office");
            string email = NewPerson("Arul Staff", () =>
            {
                _w.Get<CheckBox>("chkstaff").Checked = true;
                _w.Get<ComboBox>("cmbCustomerDepartment").SelectedValue = office.Id;
                _w.Do("btnaddDept_Click");
            });
            _w.Do("btnCreateDatabase_Click");
            Select(email);
            bool answered = false;
            // In the FrmSalary dialog every text box, nested ones included, is set to 0. Then
            // basic 20000, rent allowance 10% and EPF −12% are typed, and the percentages are
            // stored as the typed strings.
            var messages = _w.Do("btnSalary_Click", null, f =>
            {
                if (f is FrmSalary && !answered)
                {
                    answered = true;
                    foreach (TextBox box in AllBoxes(f))
                        box.Text = "0";
                    Window.Find(f, "txtBasic").Text = "20000";
                    Window.Find(f, "grpService_txtRentAllowance").Text = "10%";
                    Window.Find(f, "grpService_txtEPF").Text = "-12%";
                    f.BeginInvoke((Action)(() => ((Button)Window.Find(f, "btnOK")).PerformClick()));
                }
                return false;
            });
            Assert.Contains(messages, m => m.Contains("Salary saved"));
            Customer staff = Stored(email);
            Assert.Equal(20000m, staff.BasicSalary);
            Assert.Equal("10%", staff.HouseRent);
            Assert.Equal("-12%", staff.EPF);
        }

        /// <summary>
        /// Collects text boxes depth-first. A TextBox's own children are not searched, and a
        /// control with no children gives an empty array.
        /// </summary>
        private static TextBox[] AllBoxes(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => c is TextBox t ? new[] { t } : AllBoxes(c)).ToArray();
        }

        [Fact]
        public void LinksOpenTheirTargetOrSaySo()
        {
            // The event args carry no link. Each handler either opens its target or gives a
            // message naming it, and the contact link may give no message at all.
            var args = new LinkLabelLinkClickedEventArgs(null);
            Assert.Contains(_w.Do("clinkLabelTutorial_LinkClicked", args), m => m.Contains("Help.pdf"));
            Assert.Contains(_w.Do("clinkLableRelease_LinkClicked", args), m => m.Contains("release"));
            var contact = _w.Do("clinkLabelcontact_LinkClicked", args);
            Assert.True(contact.Count == 0 || contact.Any(m => m.Contains("support@helpdesk.example")));
        }
    }
}
