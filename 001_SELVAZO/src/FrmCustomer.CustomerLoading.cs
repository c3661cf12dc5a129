/*
 * Fills and reads the customer form, and drives the customer lookup on the transaction tab.
 * GetCustomer builds a four-column DataTable from one looked-up customer, a name search or every
 * customer of the store. SetCustomerDetail either blanks every field or copies a Customer into
 * them, and the bank and department handlers then change _CustomerEdit.BankDeatails or listboxDept
 * in place. SearchCustomerForTransaction resolves a customer from txtCustId through the services,
 * letting a customerfilter dialog pick among several matches, then refreshes the transaction grid.
 * The remaining helpers format a customer's Email, PAN and Aadhar as labels and bind services,
 * taxes, currency and departments into combo boxes as Key/Value pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using WebCam_Capture;
using HtmlAgilityPack;

using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        #region Customer Management

        #region Customer Loading

        /// <summary>
        /// With bSearch false, lists every customer that GetCustomers returns for _StoreGUID and
        /// _Superceded. With bSearch true, a _CustomerEdit with a non-empty CustomerGuid is the
        /// only row. Otherwise the first non-empty of the email, UID and PAN boxes is passed to
        /// GetCustomerBasic, and only a null result falls back to a name search. Example: email
        /// empty, UID "X1", PAN "P9" gives sUID "X1", and the PAN is never looked at.
        /// </summary>
        public DataTable GetCustomer(bool bSearch = false)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Guid", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Mobile", typeof(string));
            dt.Columns.Add("DOB", typeof(DateTime));

            List<Customer> C = new List<Customer>();
            if (bSearch)
            {
                Customer objC = null;
                if (_CustomerEdit != null && _CustomerEdit.CustomerGuid != Guid.Empty)
                {
                    objC = _CustomerEdit;
                    C.Add(objC);
                }
                else
                {

                    // If all three boxes are empty, sUID stays "" and that empty string is still
                    // passed to GetCustomerBasic.
                    string sUID = "";

                    if (objC == null)
                    {
                        if (!txtEmail.Text.IsNullOrEmpty())
                        {
                            sUID = txtEmail.Text;
                        }
                    }
                    if (string.IsNullOrEmpty(sUID))
                    {
                        if (!txtUID.Text.IsNullOrEmpty())
                        {
                            sUID = txtUID.Text;
                        }
                    }
                    if (string.IsNullOrEmpty(sUID))
                    {
                        if (!txtPan.Text.IsNullOrEmpty())
                        {
                            sUID = txtPan.Text;
                        }
                    }
                    objC = _customerServices.GetCustomerBasic(sUID, _Initial);

                    if (objC != null)
                        C.Add(objC);

                    // The name search replaces C as a whole. With an empty name box C stays empty,
                    // and the table comes back with its columns but no rows.
                    if (objC == null)
                    {
                        if (!txtCustName.Text.IsNullOrEmpty())
                            C = _customerServices.GetCustomerByName(_StoreGUID, _Superceded, txtCustName.Text).ToList();
                    }
                }
            }
            else
            {
                C = _customerServices.GetCustomers(_StoreGUID, _Superceded).ToList();
            }
            foreach (Customer cus in C)
            {
                // The Guid is written upper-cased, so anything matching on the Guid column has to
                // compare in upper case or ignore case.
                dt.Rows.Add(cus.CustomerGuid.ToString().ToUpper(), cus.Name, cus.Mobile, cus.DOB);
            }
            return dt;
        }
        /// <summary>
        /// Returns true when any of the Other, Student or Patient boxes is ticked. The staff,
        /// vendor, doctor, administrator and eCommerce boxes play no part.
        /// </summary>
        private bool IsExternalCustomer()
        {
            if (chkOther.Checked || chkstudent.Checked || chkPatient.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes false, true and the six identity text boxes (name, phone, email, mobile, PAN,
        /// UID) to grpCustomer.EDControl as its exclusion list, so those six are handled apart from
        /// the rest of the group.
        /// </summary>
        private void EDCustomer()
        {
            List<Control> excludeControl = new List<Control>();
            excludeControl.Add(txtCustName);
            excludeControl.Add(txtCustPhone);
            excludeControl.Add(txtEmail);
            excludeControl.Add(txtMobile);
            excludeControl.Add(txtPan);
            excludeControl.Add(txtUID);
            grpCustomer.EDControl(false, true, excludeControl);
        }

        /// <summary>
        /// Reads the patient and student flags from InCust, but the third condition comes from the
        /// form's chkPatient box. A ticked box therefore makes the result true whatever InCust
        /// holds.
        /// </summary>
        private bool IsExternalCustomer(Customer InCust)
        {
            if (InCust.IsPatient || InCust.IsStudent || chkPatient.Checked)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// With setNone true, InCust is not read: _CustomerEdit is replaced by a new Customer and
        /// every field, list and flag is blanked. With false, the fields are filled from InCust.
        /// The age text and the scheduled-transaction list are read from _CustomerEdit instead, so
        /// they match the shown customer only when _CustomerEdit refers to it.
        /// </summary>
        private void SetCustomerDetail(Customer InCust, bool setNone = false)
        {
            // A photo belongs to the customer shown: a new or loaded one starts without the last one's.
            cImagePath = "";
            ImageTaken = null;
            if (setNone)
            {
                lablcharacterleft.Text = "";
                _CustomerEdit = new Customer();
                // The document map is emptied together with the list bound to it at 184, so no
                // document keys from the previous customer stay behind.
                _docRef.Clear();

                //Set bank detail
                BindCombobox(ref cmbAccount, new Dictionary<Guid, string>(), false);

                // Department detail
                listboxDept.Items.Clear();

                lstServicesDebitCreditCustomer.DataSource = null;
                txtCustName.Text = String.Empty;
                dateTimePicker1.Value = DateTime.Now.Date;
                txtCustPhone.Text = String.Empty;

                txtMobile.Text = String.Empty;
                txtEmail.Text = String.Empty;
                txtPan.Text = String.Empty;
                txtUID.Text = String.Empty;
                txtCompanyDetail.Text = string.Empty;
                txtGIN.Text = string.Empty;
                txtGSTN.Text = string.Empty;
                txtShop.Text = string.Empty;

                txtQualification.Text = String.Empty;
                txtdoctorRegistration.Text = String.Empty;
                txtDesignation.Text = String.Empty;
                txtGrade.Text = String.Empty;
                txtClass.Text = String.Empty;
                txtCustomerRewardPoint.Text = String.Empty;
                txtESI.Text = String.Empty;
                txtPF.Text = String.Empty;

                lblCustomerUniqueID.Text = string.Empty;

                btnBankAddUpdate.Enabled = false;
                btnDeleteBank.Enabled = false;
                // The "+" text marks the form as adding a new customer. A loaded customer switches
                // it to "+/-" at 234.
                btnAddUpdateCustomer.Text = "+";// Add
                btnAutoGenerate.Enabled = true;
                richTxtAddress.Text = string.Empty;
                txtPermantPinCode.Text = string.Empty;
                txtPermantCountry.Text = string.Empty;
                txtPermantArea.Text = string.Empty;
                txtBankaccount.Text = string.Empty;
                txtBankNEFT.Text = string.Empty;
                txtBankACHolderName.Text = string.Empty;
                richtxtBankaddress.Text = string.Empty;
                txtBankname.Text = string.Empty;
                chkPatient.Checked = false;
                chkstaff.Checked = false;
                chkVendor.Checked = false;
                chkDoctor.Checked = false;
                chkOther.Checked = false;
                chkstudent.Checked = false;

                chkeCommerce.Checked = false;
                chkAdministrator.Checked = false;
                lstListOfDocument.DataSource = new BindingSource(null, null);
                txtFileToUpload.Text = "";
                cmbServicesDebitCreditCustomer.DataSource = null;
                cmbServicesVarientDebitCreditCustomer.DataSource = null;
                rbSheduledSale.Checked = true;
                txtSheduleLateFee.Text = "";
                txtSheduleDiscount.Text = "";
                lstServicesDebitCreditCustomer.DataSource = null;
                txtAge.Text = "";
            }
            else
            {
                // Unlike EDCustomer, this call passes no exclusion list.
                grpCustomer.EDControl(true, true);
                lstListOfDocument.DataSource = new BindingSource(null, null);
                txtCustName.Text = InCust.Name;
                // Gender is a bool: true ticks the male radio and false ticks the female one.
                radioFemale.Checked = !InCust.Gender;
                radioMale.Checked = InCust.Gender;
                // DateTimePicker.Value throws ArgumentOutOfRangeException when the date lies
                // outside the picker's MinDate and MaxDate. A DOB left at DateTime.MinValue
                // therefore fails here.
                dateTimePicker1.Value = InCust.DOB;
                txtAge.Text = _CustomerEdit.Var1;
                txtCustPhone.Text = InCust.Phone;

                txtQualification.Text = InCust.Qualification;
                txtdoctorRegistration.Text = InCust.DoctorRegNo;
                txtDesignation.Text = InCust.Designation;
                txtGrade.Text = InCust.Grade;
                txtClass.Text = InCust.Class;
                txtPF.Text = InCust.PF_Number;
                txtESI.Text = InCust.ESI_Number;
                txtGIN.Text = InCust.GIN_CIN_FRN;
                txtGSTN.Text = InCust.GSTN;
                txtShop.Text = InCust.ShopRegistration;
                txtCompanyDetail.Text = InCust.CompanyName;

                txtMobile.Text = InCust.Mobile;
                txtEmail.Text = InCust.Email;
                txtPan.Text = InCust.PAN;
                txtUID.Text = InCust.Aadhar;
                chkeCommerce.Checked = InCust.IseCommerce;
                try
                {
                    // Any failure while decoding the stored bytes is swallowed. ImageTaken then
                    // stays null from the reset at the top, and the rest of the customer still
                    // loads.
                    if (InCust.Image != null && InCust.Image.Length > 0)
                    {
                        ImageTaken = InCust.Image.byteArrayToImage();
                    }
                }
                catch (Exception ex)
                {
                }
                lblCustomerUniqueID.Text = GeneralHelper.GetCustomerUID(InCust);

                btnAddUpdateCustomer.Text = "+/-";
                btnBankAddUpdate.Enabled = true;
                btnDeleteBank.Enabled = true;
                // Both the communication and the non-communication branch write to the same
                // fields; a communication address is shown only when no permanent address exists.
                foreach (Address ad in InCust.Adresses)
                {
                    if (!ad.IsCommunication)
                    {
                        richTxtAddress.Text = ad.AddressLine;
                        txtPermantPinCode.Text = ad.PinCode;
                        txtPermantCountry.Text = ad.Country;
                        txtPermantArea.Text = ad.Area;
                    }

                    else if (!InCust.Adresses.Any(a => !a.IsCommunication))
                    {
                        richTxtAddress.Text = ad.AddressLine;
                        txtPermantPinCode.Text = ad.PinCode;
                        txtPermantCountry.Text = ad.Country;
                        txtPermantArea.Text = ad.Area;
                    }
                }

                // Department detail
                listboxDept.Items.Clear();
                
                // Each of the three department slots is formatted separately, and an empty string
                // leaves that slot out. The list therefore holds between zero and three entries,
                // which matches the cap of three in btnaddDept_Click.
                string sDepartment = _departmentServices.GetFormattedDepartment(InCust.DepartmentGuid1);
                if (!string.IsNullOrEmpty(sDepartment))
                    listboxDept.Items.Add(sDepartment);

                sDepartment = _departmentServices.GetFormattedDepartment(InCust.DepartmentGuid2);
                if (!string.IsNullOrEmpty(sDepartment))
                    listboxDept.Items.Add(sDepartment);

                sDepartment = _departmentServices.GetFormattedDepartment(InCust.DepartmentGuid3);
                if (!string.IsNullOrEmpty(sDepartment))
                    listboxDept.Items.Add(sDepartment);

                //Set bank detail
                if (InCust.BankDeatails.Count > 0)
                {
                    btnDeleteBank.Enabled = true;
                    // ToDictionary throws ArgumentException if two bank details share a BankGUID.
                    BindCombobox(ref cmbAccount, InCust.BankDeatails.ToDictionary(c => c.BankGUID, c => c.BankName), false);
                }
                else
                {
                    btnDeleteBank.Enabled = false;
                    BindCombobox(ref cmbAccount, new Dictionary<Guid, string>(), false);
                }


                // Document reference: keys are document Guids, listed afresh for each load.
                _docRef.Clear();
                foreach (CustomerDocumentRef d in InCust.DocumentRef)
                {
                    // Dictionary.Add throws on a repeated key, so the same CustDocumentGuid
                    // appearing twice in DocumentRef stops the load at this point.
                    _docRef.Add(d.CustDocumentGuid.ToString(), d.FileName);
                };
                if (_docRef.Count > 0)
                {
                    // The list shows each FileName as Value, and SelectedValue returns the
                    // document Guid string held as Key.
                    lstListOfDocument.DataSource = new BindingSource(_docRef, null);
                    lstListOfDocument.DisplayMember = "Value";
                    lstListOfDocument.ValueMember = "Key";
                }
                else
                {
                    lstListOfDocument.DataSource = null;
                }

                //shedule sale purchase
                Dictionary<Guid, string> saleOrPurchaseCustomer = new Dictionary<Guid, string>();
                // Each entry reads like "Rent > 500", or "Rent > 500 > P > " plus the
                // PaymentCycleString text when a provider name is present. Entries are keyed by
                // SaleOrPurchaseGuid, so a repeated Guid makes Add throw.
                foreach (SaleOrPurchase so in _CustomerEdit.SheduledTransaction)
                {
                    string sItem = so.Name + " > " + so.Amount;
                    if (!string.IsNullOrEmpty(so.ProviderName))
                    {
                        sItem += " > " + so.ProviderName + " > "+ PaymentCycleString(so.ePaymentCycleId);
                    }

                    saleOrPurchaseCustomer.Add(so.SaleOrPurchaseGuid, sItem);
                }
                if (saleOrPurchaseCustomer.Count > 0)
                {
                    lstServicesDebitCreditCustomer.DataSource = new BindingSource(saleOrPurchaseCustomer, null);
                    lstServicesDebitCreditCustomer.DisplayMember = "Value";
                    lstServicesDebitCreditCustomer.ValueMember = "Key";
                }
                else
                {
                    lstServicesDebitCreditCustomer.DataSource = null;
                }

                chkAdministrator.Checked = InCust.IsAdministrator;
                chkPatient.Checked = InCust.IsPatient;
                chkstaff.Checked = InCust.IsStaff;
                chkVendor.Checked = InCust.IsVendor;
                chkDoctor.Checked = InCust.IsDoctor;
                chkstudent.Checked = InCust.IsStudent;
                chkeCommerce.Checked = InCust.IseCommerce;
                chkOther.Checked = InCust.IsOther;
                btnBankAddUpdate.Text = "+";
            }
        }
        /// <summary>
        /// When the combo text is "None" (matched ignoring case and surrounding spaces), a new
        /// BankDeatail with a fresh Guid and today's date is appended. This happens only if all
        /// five bank fields are non-empty; otherwise nothing is added and no message is shown. Any
        /// other selection overwrites the fields of the detail whose BankGUID equals the selected
        /// value. In both cases the combo is rebound from _CustomerEdit.BankDeatails afterwards.
        /// </summary>
        private void btnBankAddUpdate_Click(object sender, EventArgs e)
        {
            if (cmbAccount.SelectedValue == null) return;
            if (cmbAccount.Text.ToString().ToLower().Trim() == "none") // New
            {
                // Cover all bank parameter
                if (!string.IsNullOrEmpty(txtBankaccount.Text) && !string.IsNullOrEmpty(txtBankNEFT.Text)
                    && !string.IsNullOrEmpty(txtBankACHolderName.Text) && !string.IsNullOrEmpty(richtxtBankaddress.Text)
                    && !string.IsNullOrEmpty(txtBankname.Text))
                {
                    BankDeatail bd = new BankDeatail();
                    bd.BankGUID = Guid.NewGuid();
                    bd.DateCreated = DateTime.Now.Date;
                    bd.AccountNumber = txtBankaccount.Text;
                    bd.BankNEFT = txtBankNEFT.Text;
                    bd.BankACHolderName = txtBankACHolderName.Text;
                    bd.BankAddress = richtxtBankaddress.Text;
                    bd.BankName = txtBankname.Text;
                    _CustomerEdit.BankDeatails.Add(bd);
                }
            }
            else // Edit
            {
                Guid selectedBank = Guid.Empty;
                // The match compares the selected value cast to Guid. This relies on the combo's
                // values being Guid keys, which the rebinding below supplies.
                if (Guid.TryParse(cmbAccount.SelectedValue.ToString(), out selectedBank))
                {
                    foreach (BankDeatail bd in _CustomerEdit.BankDeatails.Reverse())
                    {
                        if (bd.BankGUID == (Guid)cmbAccount.SelectedValue)
                        {
                            bd.AccountNumber = txtBankaccount.Text;
                            bd.BankNEFT = txtBankNEFT.Text;
                            bd.BankACHolderName = txtBankACHolderName.Text;
                            bd.BankAddress = richtxtBankaddress.Text;
                            bd.BankName = txtBankname.Text;
                        }
                    }
                }
            }
            Dictionary<Guid, string> d = _CustomerEdit.BankDeatails.ToDictionary(c => c.BankGUID, c => c.BankName);
            if (d == null) d = new Dictionary<Guid, string>();
            // The "None" entry gets a new Guid on every rebind, so it can only be recognised by
            // its text, as the check at 340 does, never by its value.
            Guid NoneId = Guid.NewGuid();
            d.Add(NoneId, "None");
            cmbAccount.DataSource = new BindingSource(d, null);
            cmbAccount.DisplayMember = "Value";
            cmbAccount.ValueMember = "Key";
        }



        /// <summary>
        /// Header cells use bold Courier at 11 points, justified, on light grey with 5 points of
        /// padding. PdfPTable fills cells left to right and starts a new row once the column count
        /// is reached, so calls must follow column order.
        /// </summary>
        private static void AddCellToHeader(PdfPTable tableLayout, string cellText)
        {
            PdfPCell c = new PdfPCell(new Phrase(cellText, new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 11, 1))) { HorizontalAlignment = Element.ALIGN_JUSTIFIED, Padding = 5 };
            c.BackgroundColor = BaseColor.LightGray;
            tableLayout.AddCell(c);
        }

        /// <summary>
        /// Body cells use bold Courier at 8 points, centred on white with the same padding, and
        /// they fill the table in the same left-to-right order as the header cells.
        /// </summary>
        private static void AddCellToBody(PdfPTable tableLayout, string cellText)
        {
            PdfPCell c = new PdfPCell(new Phrase(cellText, new iTextSharp.text.Font(iTextSharp.text.Font.COURIER, 8, 1))) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5 };
            c.BackgroundColor = BaseColor.White;
            tableLayout.AddCell(c);
        }


        #endregion

        #region Department


        /// <summary>
        /// Setting SelectedIndex to 0 throws ArgumentOutOfRangeException when cmbTxnPaymentMethod
        /// has no items, so the combo must be filled first.
        /// </summary>
        private void TranscationInit()
        {
            cmbTxnPaymentMethod.SelectedIndex = 0;
        }

        private void BtnTransaction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both the department name and the head are required, while the contact number may be
        /// empty. The name's uniqueness within _StoreGUID is checked before Insert. LoadDepartment
        /// runs only when Insert reports success, and a failed insert shows no message.
        /// </summary>
        private void BtnDeptAdd_Click(object sender, EventArgs e)
        {
            bool bCanSave = true;
            string sDeptName = txtDeptName.Text;
            if (string.IsNullOrEmpty(sDeptName))
            {
                bCanSave = false;
            }
            string sDeptHead = txtDeptHead.Text;
            if (string.IsNullOrEmpty(sDeptHead))
            {
                bCanSave = false;
            }
            if (!bCanSave)
            {
                MessageBox.Show("Department Name and Department Head can not be empty");
                return;
            }
            if (_departmentServices.DeptNameExist(sDeptName, _StoreGUID, _Superceded))
            {
                // Dept Name exist
                MessageBox.Show("Department with same name already exist.");
                return;
            }


            string sDeptConta = txtDeptContact.Text;

            Department D = new Department();
            D.StoreGuid = _StoreGUID;
            D.DepartmentName = sDeptName;
            D.DepartmentHead = sDeptHead;
            D.DepartmentContactNumber = sDeptConta;
            if (_departmentServices.Insert(D, false))
            {
                MessageBox.Show("Save Success");
                // Reload Department
                LoadDepartment();
            }
        }


        /// <summary>
        /// Items are stored as "key - name" text, for example key 4 and name "Sales" give "4 -
        /// Sales". The duplicate check is an exact string match on that text, and a fourth
        /// department is refused.
        /// </summary>
        private void btnaddDept_Click(object sender, EventArgs e)
        {
            if (cmbCustomerDepartment.SelectedValue == null || cmbCustomerDepartment.Text.ToLower() == "none")
            {
                MessageBox.Show("No department has been selected to remove");
                return;
            }
            int nSelected = cmbCustomerDepartment.SelectedIndex;
            if (listboxDept.Items.Count >= 3)
            {
                MessageBox.Show("Customer can't have more than 3 department");
                return;
            }

            if (listboxDept.Items.Contains(cmbCustomerDepartment.SelectedValue.ToString() + " - " + cmbCustomerDepartment.Text))
            {
                MessageBox.Show("This department is already assigned");
                return;
            }
            listboxDept.Items.Add(cmbCustomerDepartment.SelectedValue.ToString() + " - " + cmbCustomerDepartment.Text);
        }

        /// <summary>
        /// Removes only the selected entry. The customer's department slots are not changed here.
        /// </summary>
        private void BtnRemovedept_Click(object sender, EventArgs e)
        {
            if (listboxDept.SelectedItem == null)
            {
                MessageBox.Show("No item has been selected to remove");
                return;
            }
            listboxDept.Items.Remove(listboxDept.SelectedItem);
        }


        #endregion

        #region Transaction

        /// <summary>
        /// Passes bEnable, the radio exclusions and the extra combo list to EDControl, then
        /// overrides a few controls. The overrides come after that call so they win over it. The
        /// department combo is disabled when rbSales is checked, the eCommerce GSTN combo is always
        /// disabled, and the eCommerce search button is disabled only for sale type "OE".
        /// </summary>
        private void ClearTransactionGroupBox(bool bEnable)
        {
            List<Control> otherControl = new List<Control>();
            otherControl.Add(cmbTxnDepartment);
            otherControl.Add(cmbTxnPaymentMethod);
            otherControl.Add(cmbPlaceOfsell);
            otherControl.Add(cmbEComGSTN);
            otherControl.Add(cmbInvoiceType);
            otherControl.Add(cmbSaletype);
            otherControl.Add(cmbBusinessType);
            otherControl.Add(comboSalMonth);
            otherControl.Add(rbSaleIncome);
            otherControl.Add(rbsaleExpenses);

            List<Control> excludeControl = new List<Control>();
            excludeControl.Add(rbSaleIncome);
            excludeControl.Add(rbsaleExpenses);
            tabPageSalesPurchase.EDControl(bEnable, true, excludeControl, otherControl);

            if (rbSales.Checked)
            {
                cmbTxnDepartment.Enabled = false;
            }
            cmbEComGSTN.Enabled = false;
            if (cmbSaletype.Text == "OE")
            {
                btnSearchEcomm.Enabled = false;
                return;
            }
            btnSearchEcomm.Enabled = true;
        }
        /// <summary>
        /// Clears the previous result first. An empty id box is filled with the operator's email,
        /// and that email is then replaced by the operator's CustomerGuid string for the lookup.
        /// Search index 0 tries GetCustomerBasicList and falls back to a name search. Index 1 opens
        /// EditTransaction. Any other index, including -1, shows a message. The grid is refreshed
        /// in every case.
        /// </summary>
        private void SearchCustomerForTransaction()
        {
            ClearText();

            // Initialization
            _Customer = null;
            lblCustID.Text = string.Empty;
            Pic_trans.Image = null;

            if (string.IsNullOrEmpty(txtCustId.Text))
            {
                txtCustId.Text = _Operator.Email;
            }
            int iParameter = cmbCustomerSearchAttribute.SelectedIndex;
            string sEmail = txtCustId.Text;
            if (_Operator.Email == txtCustId.Text)
            {
                sEmail = _Operator.CustomerGuid.ToString();
            }


            // The transaction group and the New Transaction button stay disabled unless a customer
            // is found at 575.
            ClearTransactionGroupBox(false);
            btnNewTransaction.Enabled = false;
            bool b = false;
                switch (iParameter)
                {
                    case 0:
                    IList<Customer> customers = _customerServices.GetCustomerBasicList(sEmail, _Initial);
                    if (customers.Count < 1)
                    {
                        customers = _customerServices.GetCustomerByName(_StoreGUID, _Superceded, sEmail);
                        // b records that the name fallback was used, so a found customer's
                        // identifier replaces the typed name in the box at 578.
                        b = true;
                    }
                    if (customers.Count > 0)
                    {
                        if (customers.Count == 1)
                        {
                            _Customer = customers[0];
                        }
                        else
                        {
                            customerfilter mc = new customerfilter(customers);
                            if (mc.ShowDialog() == DialogResult.OK)
                            {
                                // Several matches open the filter dialog, and the chosen customer
                                // is reloaded by its ID. A cancelled dialog leaves _Customer null,
                                // which leads to the "NO CUSTOMER FOUND" label.
                                _Customer = _customerServices.GetCustomerByID(mc.CustomerUID());
                            }
                        }
                    }

                    if (_Customer != null)
                    {
                        lblCustID.Text = CustomerIDString(_Customer);
                        if (b) txtCustId.Text = CustomerUID(_Customer);
                        if (_Customer.Image != null && _Customer.Image.Length > 0)
                        {
                            Pic_trans.Image = _Customer.Image.byteArrayToImage();
                        }
                        btnNewTransaction.Enabled = true;
                    }
                    else
                    {
                        string sMessage = ("No customer found");
                        lblCustID.Text = sMessage.ToUpper();
                    }
                    break;
                case 1:
                    EditTransaction(txtCustId.Text);
                    break;
                default:
                    MessageBox.Show("Search parameter is empty");
                    break;
            }
            UpdateTransactionDataGridView(false,false, true);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Clearonce = true;
            // The CursorWait is disposed when the using block ends, even if the search throws.
            using (new CursorWait(this, true, true))
            {
                SearchCustomerForTransaction();
            }
        }

        /// <summary>
        /// Email, PAN and Aadhar are checked in that order and each later hit overwrites the
        /// earlier one, so Aadhar beats PAN and PAN beats Email. Example: email "a@b" and PAN "P1"
        /// give "CUSTOMER FOUND WITH PAN NO : P1". All three fields are dereferenced, so none may
        /// be null.
        /// </summary>
        public string CustomerIDString(Customer cus)
        {
            string sCusIDUsed = "Customer not found";
            if (cus == null) sCusIDUsed = ("Customer not found");
            if (!string.IsNullOrEmpty(cus.Email.ToLower().Trim())) sCusIDUsed = ("Customer found with email : " + cus.Email);
            if (!string.IsNullOrEmpty(cus.PAN.ToLower().Trim())) sCusIDUsed = ("Customer found with Pan No : " + cus.PAN);
            if (!string.IsNullOrEmpty(cus.Aadhar.ToLower().Trim())) sCusIDUsed = ("Customer found with Aadhar No : " + cus.Aadhar);
            return sCusIDUsed.ToUpper().Trim();
        }

        /// <summary>
        /// Uses the same Aadhar-over-PAN-over-Email order with shorter prefixes. Returns "" for a
        /// null customer or when all three fields are empty.
        /// </summary>
        private string CustomerIDSmallString(Customer cus)
        {
            string sCusIDUsed = "";
            if (cus == null) return "";
            if (!string.IsNullOrEmpty(cus.Email.ToLower().Trim())) sCusIDUsed = ("Email : " + cus.Email);
            if (!string.IsNullOrEmpty(cus.PAN.ToLower().Trim())) sCusIDUsed = ("Pan No : " + cus.PAN);
            if (!string.IsNullOrEmpty(cus.Aadhar.ToLower().Trim())) sCusIDUsed = ("Aadhar No : " + cus.Aadhar);
            return sCusIDUsed.ToUpper().Trim();
        }

        /// <summary>
        /// Flags are joined with no separator, so an administrator who is also staff gives
        /// "AdminStaff". The Other and eCommerce flags are not included.
        /// </summary>
        private string CustomerType(Customer cus)
        {
            string sCustomerType = "";
            if (cus == null) return "";
            if (cus.IsAdministrator) sCustomerType = sCustomerType + ("Admin");
            if (cus.IsPatient) sCustomerType = sCustomerType + ("Patient");
            if (cus.IsStaff) sCustomerType = sCustomerType + ("Staff");
            if (cus.IsDoctor) sCustomerType = sCustomerType + ("Doctor");
            if (cus.IsStudent) sCustomerType = sCustomerType + ("Student");
            if (cus.IsVendor) sCustomerType = sCustomerType + ("Vendor");
            return sCustomerType;
        }
        /// <summary>
        /// Uses the opposite order to CustomerIDString: the first non-empty of Email, PAN and
        /// Aadhar is returned as stored, not upper-cased. Otherwise it returns "Customer not
        /// found", text that can end up in txtCustId at 578.
        /// </summary>
        private string CustomerUID(Customer cus)
        {
            if (!string.IsNullOrEmpty(cus.Email.ToLower().Trim())) return cus.Email;
            if (!string.IsNullOrEmpty(cus.PAN.ToLower().Trim())) return cus.PAN;
            if (!string.IsNullOrEmpty(cus.Aadhar.ToLower().Trim())) return cus.Aadhar;
            return "Customer not found";
        }
        /// <summary>
        /// Uses PAN first, then Email, then Aadhar, and returns "" when all three are empty.
        /// </summary>
        private string CustomerIDEmpty(Customer cus)
        {
            if (!string.IsNullOrEmpty(cus.PAN.ToLower().Trim())) return cus.PAN;
            if (!string.IsNullOrEmpty(cus.Email.ToLower().Trim())) return cus.Email;
            if (!string.IsNullOrEmpty(cus.Aadhar.ToLower().Trim())) return cus.Aadhar;
            return "";
        }
        #endregion

        #endregion

        #region Services, Tax, Discount, default combobox loading

        /// <summary>
        /// The combo is cleared and disabled first, and it is re-enabled only when the variant
        /// dictionary has entries. Those entries are then bound with the first one selected and
        /// suggest-append autocomplete. An empty dictionary leaves the combo disabled with no data
        /// source.
        /// </summary>
        public void BindService_Customer(ComboBox cmb, bool bSuperseded = false)
        {
            cmb.DataSource = null;
            cmb.Enabled = false;
            Dictionary<int, string> d3 = _varientServices.GetServicesVarientsDict(_StoreGUID, _Superceded);
            if (d3.Count > 0)
            {
                cmb.Enabled = true;
                cmb.DataSource = new BindingSource(d3, null);
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.SelectedIndex = 0;
                cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        /// <summary>
        /// Taxes are fetched with false as the second argument, independent of _Superceded, and
        /// keyed by Id, so two taxes with the same Id make ToDictionary throw.
        /// </summary>
        private void LoadTax(ComboBox cmb)
        {
            Dictionary<int, string> d4 = _taxServices.GetTaxes(_StoreGUID, false).ToDictionary(c => c.Id, c => c.Name);
            BindCombobox(ref cmb, d4, false);
        }

        /// <summary>
        /// The currency list is bound with its first entry selected and then disabled, so the user
        /// cannot change it. The message shows _CurrencySymbol, not the bound selection. An empty
        /// dictionary leaves the combo and the label untouched.
        /// </summary>
        private void LoadCurrency(ComboBox cmb)
        {
            Dictionary<string, string> dCurrency = SELVAZO.CORE.GeneralHelper.GetCurrency();

            if (dCurrency.Count > 0)
            {
                cmb.DataSource = new BindingSource(dCurrency, null);
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.SelectedIndex = 0;
                cmb.Enabled = false;
                lblcurrencyMessage.Text = "Selected currency is " + _CurrencySymbol;
            }
        }

        /// <summary>
        /// A "None" entry is appended under key -1, so a department with Id -1 makes Add throw.
        /// SelectedIndex 0 first selects the first department, and setting Text to "None" then
        /// moves the selection to the appended entry. That "none" text is what btnaddDept_Click
        /// treats as no selection.
        /// </summary>
        private void BindDepartment(ref ComboBox cb)
        {
            Dictionary<int, string> dDept = _departmentServices.GetDepartments(_StoreGUID, _Superceded).ToDictionary(c => c.Id, c => c.DepartmentName);
            if (dDept == null)
            {
                dDept = new Dictionary<int, string>();
                dDept.Add(-1, "None");
            }
            else
            {
                dDept.Add(-1, "None");
            }

            cb.Enabled = true;
            cb.DataSource = new BindingSource(dDept, null);
            cb.DisplayMember = "Value";
            cb.ValueMember = "Key";
            cb.SelectedIndex = 0;
            cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cb.AutoCompleteSource = AutoCompleteSource.ListItems;
            cb.Text = "None";
        }

        #endregion
    }
}
