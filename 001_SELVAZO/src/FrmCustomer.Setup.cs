/*
 * Drives the customer screen: it builds every data service over one shared database context, sets
 * the starting enabled state of the form's controls, loads the customer and transaction grids and
 * the printer list. The BindCombobox helpers bind lists or dictionaries to combo boxes, mostly
 * adding a "None" entry and choosing a starting item. Tax helpers fill the sale or purchase tax
 * checkboxes and the tax editor from TaxServices. Saving a customer runs CustomerValidation,
 * copies the form into the shared _CustomerEdit object, syncs its addresses, departments and
 * document references, inserts it and then refreshes the grid. Static helpers read the Win32
 * last-input tick to measure idle time.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using CursorWait = SELVAZO.CORE.CursorWait;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewSelectionMode = System.Windows.Forms.DataGridViewSelectionMode;
using PaperKind = System.Drawing.Printing.PaperKind;
using PrinterSettings = System.Drawing.Printing.PrinterSettings;
using RadioButton = System.Windows.Forms.RadioButton;
using ToolTip = System.Windows.Forms.ToolTip;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        #region private variables
        private bool firtstimeVariant = true;
        private float FontSizeofApp = (float)4.50;
        private float FontSizeofPresc = (float)8;
        private string PrinterIndex = "A4";
        private bool Clearonce = true;
        private string _BarCode = "";
        private string _Initial = "";
        private bool _bSimpleInvoice = true;

        #endregion private variables

        #region Constructor

        /// <summary>
        /// Order matters here: InitializeComponent must come first so the controls exist, and
        /// InitServices must run before the database path label and the global-settings loop, which
        /// read _dbContext and _globalSettingsServices.
        /// </summary>
        public FrmCustomer()
        {
            InitializeComponent();
            labelPartner.Text = "";
            _Initial = "";
            chkcancel.Enabled = false;
            chkcancel.Enabled = false;
            ClearFieldOfProduct = true;
            InitServices();
            Initonce = false;
            Initheaderonce = false;
            tabControl1.Enabled = false;
            _Superceded = false;
            _Customer = new Customer();
            _CustomerEdit = new Customer();
            _docRef = new Dictionary<string, string>();
            _PreviousPending = new decimal(0);
            _LateFee = new decimal(0);
            _Settlement = new decimal(0);
            grpBankdetail.Enabled = false;
            grpSheduledDebit.Enabled = false;
            grpdocument.Enabled = false;
            _PartialAmt = new decimal(0);
            _PendingStatusChanged = false;
            cmbEComGSTN.Enabled = false;
            InitCustomerDataGridView();
            InitDataGridViewTransaction();
            lblTransactionId.Text = "";
            lblCustomerUniqueID.Text = "";
            btnAddUpdateCustomer.Text = "+";
            cmbCustomerSearchAttribute.SelectedIndex = 0;
            // The label was cleared just above, so this branch always runs and the bank buttons
            // start disabled.
            if (lblCustomerUniqueID.Text == "")
            {
                btnBankAddUpdate.Enabled = false;
                btnDeleteBank.Enabled = false;
            }
            // Later in the constructor this button is set to false again, so the form always opens
            // with it disabled.
            btnPrintDoctorPrescription.Enabled = true;
            btnDischargeForm.Enabled = false;
            timer1.Start();
            datefrom.Enabled = false;
            dateTo.Enabled = false;
            lblCustID.Text = "";
            // Setting AutomaticDelay to 9000 ms also sets AutoPopDelay to 90000, ReshowDelay to
            // 1800 and InitialDelay to 9000; InitialDelay is then set back to 0 so tips show at
            // once.
            tTip = new ToolTip();
            tTip.AutomaticDelay = 9000;
            tTip.InitialDelay = 0;
            btnServiceRemove.Enabled = false;
            btnServiceUpdate.Enabled = false;
            btnServiceVarientUpdate.Enabled = false;
            btnServiceVarientDelete.Enabled = false;
            btnEmail.Enabled = false;
            btnPrintInvoice.Enabled = false;
            btnGSTSlip.Enabled = false;
            btnPrintDoctorPrescription.Enabled = false;
            btnDischargeForm.Enabled = false;
            btnNewTransaction.Enabled = false;
            // Only the first two ';'-separated parts of the connection path are shown; see
            // FormatDataBasePath.
            lblDatabasePath.Text = FormatDataBasePath(_dbContext._Path);
            // Each settings row returned here gets the marker appended and is saved again; a null
            // Var4 joins as empty text, so it becomes ", Default_Credential_TRUE".
            var setting = _globalSettingsServices.GetSettingsVar4Null();
            foreach (GlobalSettings prop in setting)
            {
                prop.Var4 = prop.Var4 + ", Default_Credential_TRUE";
                _globalSettingsServices.Insert(prop);
            }
            // Index 0 holds the placeholder, so installed printer i sits at combo index i + 1.
            cmbPrinter.Items.Insert(0, "Select Printer");
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; ++i)
            {
                string sPrinterName = PrinterSettings.InstalledPrinters[i];
                cmbPrinter.Items.Insert(i + 1, sPrinterName);
            }
        }

        #endregion Constructor

        #region Init services function

        /// <summary>
        /// Every service receives the same _dbContext field by reference, so all of them work
        /// against one context. If creating the context throws, a message is shown and the
        /// application is asked to exit.
        /// </summary>
        private void InitServices()
        {
            try
            {
                _dbContext = new SelvazoDbContext();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Failed to create database" + exception.Message);
                Application.Exit();
            }
            _customerServices = new CustomerServices(ref _dbContext);
            _departmentServices = new DepartmentServices(ref _dbContext);
            _adminservice = new AdminServices(ref _dbContext);
            _taxServices = new TaxServices(ref _dbContext);
            _ManufacturerServices = new ManufacturerServices(ref _dbContext);
            _StoreServices = new StoreServices(ref _dbContext);
            _TransactionServices = new TransactionServices(ref _dbContext);
            _globalSettingsServices = new GlobalSettingsServices(ref _dbContext);
            _orderItemService = new OrderItemServices(ref _dbContext);
            _varientServices = new ServiceVarientServices(ref _dbContext);
            _queuedEmailService = new QueuedEmailService(ref _dbContext);
            _balancesheetServices = new BalancesheetServices(ref _dbContext);
            _balancesheetServicesbk = new BalancesheetBackupServices(ref _dbContext);
            _customerDocServices = new DocumentServices(ref _dbContext);
            _gstr1Services = new Gstr1Services(ref _dbContext);
            _generalTemplateServices = new GeneralTemplateServices(ref _dbContext);
            _NewServiceVarient = new ServiceVarient();
        }

        #endregion Init services function

        /// <summary>
        /// Keeps only the first two ';'-separated segments, joined with "; ". Example: "Data
        /// Source=a.db;Version=3;Pooling=True" gives "Data Source=a.db; Version=3". A string with
        /// one or two segments comes back unchanged, and str must not be null because Split is
        /// called on it.
        /// </summary>
        public string FormatDataBasePath(string str)
        {
            string[] parts = str.Split(';');
            if (parts.Length > 2)
            {
                str = parts[0] + "; " + parts[1];
            }
            return str;
        }

        #region Bind ComboBox

        /// <summary>
        /// Binds a plain string list through a BindingSource and selects the first item. Unlike the
        /// dictionary overloads, it adds no "None" entry. A null list is replaced with an empty
        /// one.
        /// </summary>
        private void BindCombobox(ref ComboBox cb, List<string> dic, bool suggestappend = false)
        {
            if (dic == null)
            {
                dic = new List<string>();
            }
            foreach (string x in dic)
            {
                break;
            }
            BindingSource bs = new BindingSource(dic, null);
            cb.DataSource = bs;
            // AutoCompleteMode is changed only when asked for; otherwise the combo keeps whatever
            // mode it already had, while the source is always set to its own list items.
            if (suggestappend)
            {
                cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
            cb.AutoCompleteSource = AutoCompleteSource.ListItems;
            bs.ResetBindings(false);
            cb.SelectedIndex = 0;
            cb.Enabled = true;
            cb.Update();
        }

        /// <summary>
        /// Binds an int-keyed dictionary, showing Value and returning Key. It adds a -1 "None"
        /// entry to the caller's own dictionary, and the ContainsKey check keeps a second bind of
        /// the same dictionary from adding it twice. The first item in the binding order is then
        /// selected.
        /// </summary>
        private void BindCombobox(ref ComboBox cb, Dictionary<int, string> dic, bool suggestappend = false)
        {
            if (dic == null)
            {
                dic = new Dictionary<int, string>();
            }
            foreach (KeyValuePair<int, string> prop in dic)
            {
                string value = prop.Value.ToString();
                break;
            }
            if (!dic.ContainsKey(-1))
            {
                dic.Add(-1, "None");
            }
            if (dic.Count > 0)
            {
                BindingSource bs = new BindingSource(dic, null);
                cb.DataSource = bs;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                if (suggestappend)
                {
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
                cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                bs.ResetBindings(false);
                cb.SelectedIndex = 0;
                cb.Enabled = true;
            }
            else
            {
                cb.DataSource = null;
            }
            cb.Update();
        }

        /// <summary>
        /// Binds a string-keyed dictionary and shows the first value it held before "None" was
        /// added. Example: {"A":"Alpha"} shows "Alpha", and an empty dictionary shows "None".
        /// Unlike the int and Guid overloads, "None" is added on every call.
        /// </summary>
        private void BindCombobox(ref ComboBox cb, Dictionary<string, string> dic, bool suggestappend = false)
        {
            if (dic == null)
            {
                dic = new Dictionary<string, string>();
            }
            string val = "";
            foreach (KeyValuePair<string, string> prop in dic)
            {
                val = prop.Value.ToString();
                break;
            }
            // The key is a fresh GUID string, so this Add never collides with an existing key.
            dic.Add(Guid.NewGuid().ToString(), "None");

            if (dic.Count > 0)
            {
                BindingSource bs = new BindingSource(dic, null);
                cb.DataSource = bs;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                if (suggestappend)
                {
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
                cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                bs.ResetBindings(false);
                if (string.IsNullOrEmpty(val))
                {
                    cb.Text = "None";
                }
                else
                {
                    cb.Text = val;
                }
                cb.Enabled = true;
            }
            else
            {
                cb.DataSource = null;
            }
            cb.Update();
        }

        /// <summary>
        /// Binds a Guid-keyed dictionary and adds "None" only when no entry already has that text,
        /// so binding the same dictionary again adds no duplicate. The first item is selected.
        /// </summary>
        private void BindCombobox(ref ComboBox cb, Dictionary<Guid, string> dic, bool suggestappend = false)
        {
            if (dic == null)
            {
                dic = new Dictionary<Guid, string>();
            }
            foreach (KeyValuePair<Guid, string> prop in dic)
            {
                string value = prop.Value.ToString();
                break;
            }
            if (!dic.ContainsValue("None"))
            {
                dic.Add(Guid.NewGuid(), "None");
            }

            if (dic.Count > 0)
            {
                BindingSource bs = new BindingSource(dic, null);
                cb.DataSource = bs;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                cb.Enabled = true;
                if (suggestappend)
                {
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
                cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                bs.ResetBindings(false);
                cb.SelectedIndex = 0;
            }
            else
            {
                cb.DataSource = null;
            }
        }

        /// <summary>
        /// Works like the Guid overload, but tries to keep the first original value selected.
        /// Example: {g1:"Cash"} gains "None" and FindStringExact("Cash") selects index 0. If the
        /// text isn't found, the last index (Count - 1) is selected, which relies on the added
        /// "None" being last.
        /// </summary>
        private void BindComboboxNone(ref ComboBox cb, Dictionary<Guid, string> dic, bool suggestappend = false)
        {
            if (dic == null)
            {
                dic = new Dictionary<Guid, string>();
            }
            string val = "";
            foreach (KeyValuePair<Guid, string> prop in dic)
            {
                val = prop.Value.ToString();
                break;
            }
            if (!dic.ContainsValue("None"))
            {
                dic.Add(Guid.NewGuid(), "None");
            }

            if (dic.Count > 0)
            {
                cb.Enabled = true;
                BindingSource bs = new BindingSource(dic, null);
                cb.DataSource = bs;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                if (suggestappend)
                {
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
                cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                bs.ResetBindings(false);
                int index = cb.FindStringExact(val);
                if (index > -1)
                {
                    cb.SelectedIndex = index;
                }
                else
                {
                    cb.SelectedIndex = dic.Count - 1;
                }
            }
            else
            {
                cb.DataSource = null;
            }
        }

        #endregion Bind ComboBox

        /// <summary>
        /// Hides both tax checkboxes and the override box, then shows up to two of the store's
        /// default taxes. With Sales checked, only OnSale taxes pass; with Purchase checked, only
        /// non-OnSale taxes pass; with neither checked, every default tax passes.
        /// </summary>
        private void EnableTaxes()
        {
            chkTax1.Visible = false;
            chkTax2.Visible = false;
            chkOverrideTaxes.Visible = false;
            IList<Tax> taxes = _taxServices.GetTaxes(_StoreGUID);
            int position = 0;
            foreach (Tax newTax in taxes)
            {
                // The label reads "Name->Type @ Percent", for example "X->Y @ 9".
                string taxField = newTax.Name + "->" + newTax.TypeName + " @ " + newTax.Percent;
                if (newTax.Default)
                {
                    if ((!rbSales.Checked || newTax.OnSale) &&
                        (!rbPurchase.Checked || !newTax.OnSale))
                    {
                        // position counts every matching default tax, including 0% ones, so a 0%
                        // tax still uses up a slot. Example: defaults [A 0%, B 9%] leave chkTax1
                        // hidden and put B on chkTax2. Matches from a third one onward are
                        // ignored.
                        if ((position == 0) && (newTax.Percent > 0))
                        {
                            Tax1 = newTax;
                            chkTax1.Visible = true;
                            chkTax1.Checked = true;
                            chkOverrideTaxes.Visible = true;
                            chkTax1.Text = taxField;
                        }
                        if ((position == 1) && (newTax.Percent > 0))
                        {
                            Tax2 = newTax;
                            chkTax2.Visible = true;
                            chkTax2.Checked = true;
                            chkOverrideTaxes.Visible = true;
                            chkTax2.Text = taxField;
                        }
                        position++;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the year filter with "Date" at index 0, then the current year and the 19 before
        /// it. If the current year is N, the items are N down to N-19. Calling it again appends
        /// another 21 items.
        /// </summary>
        private void LoadFinancialYear()
        {
            cmbFinancialYear.Items.Add("Date");
            DateTime date = DateTime.Now;
            int year = date.Year;
            for (int i = 0; i < 20; i++)
            {
                int year4digit = year - i;
                cmbFinancialYear.Items.Add(year4digit.ToString());
            }
            cmbFinancialYear.SelectedIndex = 0;
        }

        #region Tax Module

        /// <summary>
        /// Clears the tax editor fields, then fills them only when the selected value parses as an
        /// int above 0. A key of -1, such as the "None" entry added by the int overload, or any
        /// non-numeric key leaves the fields empty.
        /// </summary>
        private void LoadTaxModule(bool bSave = false)
        {
            txtTaxType.Text = "";
            txtTax1Name.Text = "";
            txt1percent.Text = "";
            richDescriptionTax.Text = "";
            // Cess
            txtCess1.Text = "";
            txtCess1Percent.Text = string.Empty;

            txtCess2.Text = "";
            txtCess2Percent.Text = string.Empty;

            if (cmbListOfTaxes.SelectedValue != null)
            {
                string strval = cmbListOfTaxes.SelectedValue.ToString();
                int val = 0;
                if (int.TryParse(strval, out val))
                {
                    if (val > 0)
                    {
                        // The default checkbox is reset only on this path and set back to true
                        // below when the loaded tax is a default one.
                        chkTaxDefault.Checked = false;
                        var newval = _taxServices.GetTax(cmbListOfTaxes.SelectedValue.ToString());
                        txtTax1Name.Text = "";
                        txt1percent.Text = "";
                        richDescriptionTax.Text = "";
                        // Cess
                        txtCess1.Text = "";
                        txtCess1Percent.Text = string.Empty;

                        txtCess2.Text = "";
                        txtCess2Percent.Text = string.Empty;

                        if (newval != null)
                        {
                            txtTax1Name.Text = newval.Name;
                            txt1percent.Text = newval.Percent.ToString();
                            // A cess is shown only when its percent is above zero; otherwise its
                            // name and percent boxes stay empty.
                            if (newval.Cess1Percent > 0)
                            {
                                txtCess1.Text = newval.Cess1.ToString();
                                txtCess1Percent.Text = newval.Cess1Percent.ToString();
                            }
                            if (newval.Cess2percent > 0)
                            {
                                txtCess2.Text = newval.Cess2.ToString();
                                txtCess2Percent.Text = newval.Cess2percent.ToString();
                            }
                            // OnSale true sets the sale radio, false the purchase radio.
                            rbOnSale.Checked = newval.OnSale;
                            rbOnPurchase.Checked = !newval.OnSale;
                            richDescriptionTax.Text = newval.Description;
                            txtTaxType.Text = newval.TypeName;
                            if (newval.Default)
                            {
                                chkTaxDefault.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        #endregion Tax Module

        #region Customer Module

        private bool CustomerValidation()
        {
            string message = "Essential field are:" + Environment.NewLine;
            message = message + "Name, PAN Or Aadhar Or Email" + Environment.NewLine;
            message = message + "Customer Type" + Environment.NewLine;
            if (!string.IsNullOrEmpty(txtMobile.Text) && string.IsNullOrEmpty(txtEmail.Text))
            {
                txtEmail.Text = txtMobile.Text + "@gmail.com";
            }
            // An address longer than 35 characters is rejected at once with its own message,
            // before the other checks run.
            if (!string.IsNullOrEmpty(richTxtAddress.Text) && richTxtAddress.Text.Length > 35)
            {
                MessageBox.Show("Minimum character for address is 15 and maximum character is 35");
                return false;
            }
            bool isValid = true;
            // The auto-filled email from above counts here, so a mobile number alone meets the
            // identity rule.
            bool noIdentity = string.IsNullOrEmpty(txtPan.Text) && string.IsNullOrEmpty(txtUID.Text) && string.IsNullOrEmpty(txtEmail.Text);
            bool noType = !chkAdministrator.Checked && !chkPatient.Checked && !chkVendor.Checked && !chkstaff.Checked
                && !chkDoctor.Checked && !chkstudent.Checked && !chkOther.Checked && !chkeCommerce.Checked;
            if (noIdentity || string.IsNullOrEmpty(txtCustName.Text) || noType)
            {
                isValid = false;
            }
            // A department is required only for administrator, vendor, staff, doctor and student.
            // Patient, other and eCommerce customers can be saved without one.
            if (listboxDept.Items.Count < 1)
            {
                if (chkAdministrator.Checked || chkVendor.Checked || chkstaff.Checked || chkDoctor.Checked || chkstudent.Checked)
                {
                    isValid = false;
                    message = message + "Department" + Environment.NewLine;
                }
            }
            if (!isValid)
            {
                // The message always lists the name, identity and type fields, and adds
                // "Department" only when that rule failed. It is shown in upper case.
                MessageBox.Show(message.ToUpper());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the form as a new or existing customer. After validation, it copies the fields
        /// into _CustomerEdit, applies role-specific rules, syncs addresses, departments and
        /// documents, and calls CustomerServices.Insert. The early returns below leave the fields
        /// already written into _CustomerEdit in place.
        /// </summary>
        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            using (new CursorWait(this))
            {
                bool isValid = CustomerValidation();
                if (isValid == false)
                {
                    return;
                }
                string Email = txtEmail.Text;
                string Name = txtCustName.Text;
                string Company = txtCompanyDetail.Text;
                int age = 0;
                int.TryParse(txtAge.Text, out age);
                DateTime dob = dateTimePicker1.Value;
                // An age above zero replaces the picked date of birth with 1 January of (current
                // year - age). Example: age 30 in year N gives 1 January of N-30. Text that isn't
                // a number leaves age at 0, so the picker's date is kept.
                if (age > 0)
                {
                    DateTime date = DateTime.Now.Date;
                    dob = new DateTime(date.Year - age, 1, 1);
                }
                bool gender = radioMale.Checked;
                string Phone = txtCustPhone.Text;
                string Mobile = txtMobile.Text;
                string Username = txtEmail.Text;
                string pan = txtPan.Text;
                string uid = txtUID.Text;
                string qualification = txtQualification.Text;
                string doctorregNo = txtdoctorRegistration.Text;
                string designation = txtDesignation.Text;
                string grade = txtGrade.Text;
                string clas = txtClass.Text;
                string pfNumber = txtPF.Text;
                string esiNumber = txtESI.Text;
                string rewardPoint = txtCustomerRewardPoint.Text;
                // When no mobile is given, the phone number is used and also written back into the
                // mobile box.
                if (string.IsNullOrEmpty(Mobile))
                {
                    if (!string.IsNullOrEmpty(Phone))
                    {
                        Mobile = Phone;
                        txtMobile.Text = Mobile;
                    }
                }
                bool Administrator = chkAdministrator.Checked;
                bool Doctor = chkDoctor.Checked;
                bool Vendor = chkVendor.Checked;
                bool Staff = chkstaff.Checked;
                bool Patient = chkPatient.Checked;
                bool Student = chkstudent.Checked;
                bool Others = chkOther.Checked;
                bool eCommerce = chkeCommerce.Checked;

                // The communication and permanent values are read from the same controls, so both
                // address records get identical content.
                string commAdd = richTxtAddress.Text;
                string commPinCode = txtPermantPinCode.Text;
                string commDistrict = txtPermantArea.Text;
                string commCountry = txtPermantCountry.Text;

                string perAdd = richTxtAddress.Text;
                string perPincode = txtPermantPinCode.Text;
                string perDistrict = txtPermantArea.Text;
                string perCountry = txtPermantCountry.Text;

                // A picked file is applied first and a captured image second, so when both exist
                // the captured one is stored. Both are resized to 136x126. A failure only shows a
                // message, and the save goes on.
                if (!String.IsNullOrEmpty(cImagePath))
                {
                    try
                    {
                        Image image = Image.FromFile(cImagePath);
                        image = GeneralHelper.resizeImage(image, new Size(136, 126)); // hard coded resize
                        _CustomerEdit.Image = GeneralHelper.imageToByteArray(image);
                    }
                    catch
                    { MessageBox.Show("failed to save image"); }
                }
                if (ImageTaken != null)
                {
                    try
                    {
                        ImageTaken = GeneralHelper.resizeImage(ImageTaken, new Size(136, 126)); // hard coded resize
                        _CustomerEdit.Image = GeneralHelper.imageToByteArray(ImageTaken);
                    }
                    catch
                    { MessageBox.Show("failed to save image"); }
                }

                _CustomerEdit.GIN_CIN_FRN = txtGIN.Text;
                _CustomerEdit.GSTN = txtGSTN.Text;
                _CustomerEdit.ShopRegistration = txtShop.Text;
                _CustomerEdit.Username = Email;
                _CustomerEdit.Name = Name;
                _CustomerEdit.CompanyName = Company;
                _CustomerEdit.DOB = dob;
                _CustomerEdit.Gender = gender;
                _CustomerEdit.Phone = Phone;
                _CustomerEdit.Mobile = Mobile;
                _CustomerEdit.Email = Email;
                _CustomerEdit.Aadhar = uid;
                _CustomerEdit.PAN = pan;
                _CustomerEdit.Qualification = qualification;
                _CustomerEdit.AddQualification = "";
                _CustomerEdit.DoctorRegNo = doctorregNo;
                _CustomerEdit.Designation = designation;
                _CustomerEdit.Grade = grade;
                _CustomerEdit.Class = clas;
                _CustomerEdit.PF_Number = pfNumber;
                _CustomerEdit.ESI_Number = esiNumber;
                // Reward points are taken only when the operator is an administrator. An entry
                // that isn't a valid integer stops the whole save.
                if (_Operator.IsAdministrator)
                {
                    int reward = 0;
                    if (!string.IsNullOrEmpty(txtCustomerRewardPoint.Text))
                    {
                        if (GeneralHelper.ValidateInteger(txtCustomerRewardPoint, ref reward, false))
                        {
                            _CustomerEdit.CustomerRewardPoint = reward;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                _CustomerEdit.IseCommerce = chkeCommerce.Checked;
                _CustomerEdit.IsAdministrator = Administrator;
                _CustomerEdit.IsDoctor = Doctor;
                _CustomerEdit.IsVendor = Vendor;
                _CustomerEdit.IsStaff = Staff;
                _CustomerEdit.IsPatient = Patient;
                _CustomerEdit.IsStudent = Student;
                _CustomerEdit.IsOther = Others;
                _CustomerEdit.Var1 = age.ToString();
                // These role rules run after the general validation: eCommerce and vendor
                // customers need a company name, and administrators need an email.
                if (_CustomerEdit.IseCommerce || _CustomerEdit.IsVendor)
                {
                    if (string.IsNullOrEmpty(_CustomerEdit.CompanyName))
                    {
                        MessageBox.Show("Company name is must for selected attribute.");
                        return;
                    }
                }
                if (_CustomerEdit.IsAdministrator)
                {
                    if (string.IsNullOrEmpty(_CustomerEdit.Email))
                    {
                        MessageBox.Show("Email Id is must for administrator.");
                        return;
                    }
                }
                // Existing addresses are overwritten according to their IsCommunication flag. A
                // customer with no stored addresses gets the permanent and communication pair only
                // when the address text is not empty.
                if (_CustomerEdit.Adresses.Count > 0)
                {
                    foreach (Address ads in _CustomerEdit.Adresses)
                    {
                        if (ads.IsCommunication)
                        {
                            ads.AddressLine = commAdd;
                            ads.PinCode = commPinCode;
                            ads.Area = commDistrict;
                            ads.Country = commCountry;
                            ads.IsCommunication = true;
                        }
                        else
                        {
                            ads.AddressLine = perAdd;
                            ads.PinCode = perPincode;
                            ads.Area = perDistrict;
                            ads.Country = perCountry;
                            ads.IsCommunication = false;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(perAdd))
                    {
                        Address add = new Address()
                        {
                            AddressGUID = Guid.NewGuid(),
                            DateCreated = DateTime.Now.Date,
                            AddressLine = perAdd,
                            PinCode = perPincode,
                            Area = perDistrict,
                            Country = perCountry,
                            IsCommunication = false
                        };
                        Address cadd = new Address()
                        {
                            AddressGUID = Guid.NewGuid(),
                            DateCreated = DateTime.Now.Date,
                            AddressLine = commAdd,
                            PinCode = commPinCode,
                            Area = commDistrict,
                            Country = commCountry,
                            IsCommunication = true
                        };
                        _CustomerEdit.Adresses.Add(add);
                        _CustomerEdit.Adresses.Add(cadd);
                    }
                }
                int count = 0;
                // Each list item is read as "id-text". The part before the first '-' is converted
                // to an int, so "12 - Sales" gives 12, and text that isn't numeric throws a
                // FormatException. Only the first three items are mapped, to DepartmentGuid1 to 3.
                foreach (string item in listboxDept.Items)
                {
                    string[] strdep = item.Split('-');
                    if (count == 0)
                    {
                        var val1 = Convert.ToInt32(strdep[0].Trim());
                        var dep = _departmentServices.GetDepartment(val1.ToString());
                        if (dep != null)
                        {
                            _CustomerEdit.DepartmentGuid1 = dep.DepartmentGuid;
                        }
                    }
                    if (count == 1)
                    {
                        var val2 = Convert.ToInt32(strdep[0].Trim());
                        var dep = _departmentServices.GetDepartment(val2.ToString());
                        if (dep != null)
                        {
                            _CustomerEdit.DepartmentGuid2 = dep.DepartmentGuid;
                        }
                    }
                    if (count == 2)
                    {
                        var val3 = Convert.ToInt32(strdep[0].Trim());
                        var dep = _departmentServices.GetDepartment(val3.ToString());
                        if (dep != null)
                        {
                            _CustomerEdit.DepartmentGuid3 = dep.DepartmentGuid;
                        }
                    }
                    count++;
                }
                // Doc Saving
                try
                {
                    // Enumerable.Reverse buffers a copy of the collection, which lets refs be
                    // removed inside the loop. A ref whose document GUID is no longer a key in
                    // _docRef is marked superseded and dropped.
                    foreach (CustomerDocumentRef refdoc in _CustomerEdit.DocumentRef.Reverse())
                    {
                        bool flag = false;
                        foreach (KeyValuePair<string, string> custdoc in _docRef)
                        {
                            if (refdoc.CustDocumentGuid.ToString() == custdoc.Key)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            refdoc.Superseded = true;
                            _CustomerEdit.DocumentRef.Remove(refdoc);
                        }
                    }
                    // The _docRef keys that match no remaining ref are treated as file paths of
                    // new documents to upload.
                    List<string> list = new List<string>();
                    foreach (KeyValuePair<string, string> secpair in _docRef)
                    {
                        bool flag = false;
                        foreach (CustomerDocumentRef refdoc in _CustomerEdit.DocumentRef.Reverse())
                        {
                            if (refdoc.CustDocumentGuid.ToString() == secpair.Key)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            list.Add(secpair.Key);
                        }
                    }
                    // Each new path is read from disk and inserted as a document. A ref is added
                    // only when the insert returns a non-empty GUID. Any exception in this block
                    // ends the document sync, but the customer save still continues.
                    foreach (string key in list)
                    {
                        CustomerDocument doc = new CustomerDocument();
                        doc.Extension = Path.GetExtension(key);
                        doc.FileName = Path.GetFileName(key);
                        doc.DocumentByte = GeneralHelper.FileByeArray(key);
                        Guid guid = _customerDocServices.Insert(doc, _Superceded);
                        if (guid != Guid.Empty)
                        {
                            CustomerDocumentRef childdoc = new CustomerDocumentRef();
                            childdoc.FileName = doc.FileName;
                            childdoc.CustDocumentGuid = guid;
                            _CustomerEdit.DocumentRef.Add(childdoc);
                        }
                    }
                }
                catch
                {
                    // doc save error
                }
                // A CustomerUID is generated only once, from the store initial, the name and the
                // date of birth, so later edits keep the existing one.
                if (string.IsNullOrEmpty(_CustomerEdit.CustomerUID))
                {
                    _CustomerEdit.CustomerUID = GeneralHelper.CustomerUID(_globalSettings.Initial, _CustomerEdit.Name, _CustomerEdit.DOB);
                }
                _CustomerEdit.StoreGuid = _StoreGUID;
                // An empty GUID before the insert marks a new customer, which decides between the
                // "added" and "Updated" messages.
                var guidBeforeSave = _CustomerEdit.CustomerGuid;
                // The day and month are written without zero padding, in d/M/yyyy order.
                _CustomerEdit.LastEditedby = _Operator.Name + " On " + DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year;
                if (_customerServices.Insert(_CustomerEdit))
                {
                    if (guidBeforeSave == Guid.Empty)
                    {
                        MessageBox.Show("Customer added");
                        lablcharacterleft.Text = "";
                    }
                    else
                    {
                        MessageBox.Show("Customer Updated");
                        lablcharacterleft.Text = "";
                    }
                }
                else
                {
                    // A failed insert leaves nothing in the shared context (the data layer drops
                    // it) and the edit object is recreated, so nothing half-saved is carried on.
                    MessageBox.Show("Failed to add. Seems mail ID is already registered. Try with different eMail");
                    _CustomerEdit = new Customer();
                    return;
                }
                // After a save, the grid is reloaded in search mode and the detail panel is reset
                // through SetCustomerDetail(null, true).
                UpdateDataGridView(true);
                RowPreviousIndexOfCust = 0;
                SetCustomerDetail(null, true);
            }
        }

        /// <summary>
        /// Runs on any change of the female button, including when it becomes unchecked, and always
        /// clears the male button.
        /// </summary>
        private void radioFemale_CheckedChanged(object sender, EventArgs e)
        {
            radioMale.Checked = false;
        }

        #region DataGridView

        /// <summary>
        /// Rebinds the customer grid. It removes the "Edit" column by name, so that column must
        /// already exist, as InitCustomerDataGridView ensures. Sorting is then turned off on every
        /// column.
        /// </summary>
        private void UpdateDataGridView(bool bSearch = false)
        {
            // Mono drops the bound columns when the data source changes with AutoGenerateColumns
            // off, so they are generated again and the Edit column is put back after them.
            grdCustomer.AutoGenerateColumns = true;
            grdCustomer.Columns.Remove("Edit");
            grdCustomer.DataSource = GetCustomer(bSearch);
            grdCustomer.Columns.Add(new DataGridViewButtonColumn { Name = "Edit", HeaderText = "Edit", Text = "Edit" });
            grdCustomer.AutoGenerateColumns = false;
            grdCustomer.AllowUserToAddRows = false;
            grdCustomer.ReadOnly = true;

            // The text goes into cell 4, which is the Edit button column only when the data source
            // generates exactly four columns ahead of it.
            for (int i = 0; i < grdCustomer.RowCount; i++)
            {
                grdCustomer.Rows[i].Cells[4].Value = "Edit";
            }
            foreach (DataGridViewColumn column in grdCustomer.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Binds the data before turning AutoGenerateColumns off, so the first bind creates the
        /// data columns. The Edit button column is then added after them. This must run once before
        /// UpdateDataGridView.
        /// </summary>
        private void InitCustomerDataGridView()
        {
            grdCustomer.DataSource = GetCustomer(true);
            grdCustomer.AutoGenerateColumns = false;
            grdCustomer.AllowUserToAddRows = false;
            int columncount = grdCustomer.ColumnCount;
            DataGridViewButtonColumn edit = new DataGridViewButtonColumn();
            edit.HeaderText = "Edit";
            edit.Text = "Edit";
            edit.Name = "Edit";
            grdCustomer.Columns.Add(edit);
            grdCustomer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdCustomer.ReadOnly = true;
            foreach (DataGridViewColumn column in grdCustomer.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Sets up the transaction grid with the same steps as the customer grid: bind, stop column
        /// generation, append an Edit button column, full-row select, read-only and no sorting.
        /// </summary>
        private void InitDataGridViewTransaction()
        {
            grdViewCustomerTransaction.DataSource = GetTransaction(false, true);
            grdViewCustomerTransaction.AutoGenerateColumns = false;
            grdViewCustomerTransaction.AllowUserToAddRows = false;
            int columncount = grdViewCustomerTransaction.ColumnCount;
            DataGridViewButtonColumn edit = new DataGridViewButtonColumn();
            edit.HeaderText = "Edit";
            edit.Text = "Edit";
            edit.Name = "Edit";
            grdViewCustomerTransaction.Columns.Add(edit);
            grdViewCustomerTransaction.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdViewCustomerTransaction.ReadOnly = true;
            foreach (DataGridViewColumn column in grdViewCustomerTransaction.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        #endregion DataGridView

        #endregion Customer Module

        /// <summary>
        /// Returns the milliseconds since the last keyboard or mouse input. cbSize must be set
        /// before the Win32 call. The uint subtraction gives the right gap even after the 32-bit
        /// tick counter wraps around. The call's result is not checked here, so on failure dwTime
        /// stays 0 and the value equals the current tick.
        /// </summary>
        public static uint GetIdleTime()
        {
            LASTINPUTINFO lastInPut = new LASTINPUTINFO();
            lastInPut.cbSize = (uint)Marshal.SizeOf(lastInPut);
            GetLastInputInfo(ref lastInPut);
            return ((uint)Environment.TickCount - lastInPut.dwTime);
        }

        /// <summary>
        /// Environment.TickCount is an int widened to long, so it turns negative after about 24.9
        /// days of uptime instead of wrapping like the uint value.
        /// </summary>
        public static long GetTickCount()
        {
            return Environment.TickCount;
        }

        /// <summary>
        /// Returns the raw tick of the last input, not a clock time. If the Win32 call fails, it
        /// throws with the error code as its message text.
        /// </summary>
        public static long GetLastInputTime()
        {
            LASTINPUTINFO lastInPut = new LASTINPUTINFO();
            lastInPut.cbSize = (uint)Marshal.SizeOf(lastInPut);
            if (!GetLastInputInfo(ref lastInPut))
            {
                throw new Exception(GetLastError().ToString());
            }
            return lastInPut.dwTime;
        }
    }
}
