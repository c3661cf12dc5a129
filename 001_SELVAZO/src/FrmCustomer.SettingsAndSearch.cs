/*
 * Runs several tabs of the customer form: a customer or staff search that fills a caller-supplied
 * button, text box and label; a list of scheduled sales or purchases kept on _CustomerEdit; the
 * global settings page; bank entries; invoice mail queuing; and the component list of a service
 * variant. Most list handlers first change the backing collection, then rebuild a Dictionary from
 * it and rebind the list through a BindingSource, with Key as the value and Value as the display
 * text. InitializeSettings copies _globalSettings into the settings controls each time the third
 * admin tab is opened. btnAddSetting_Click writes them back, saves them, reloads _globalSettings
 * and enables the test-mail button only when MailSettingOK passes. Several extra options are
 * packed into the comma-separated Var4 string, which is written here and read back through
 * GeneralHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.SERVICES;
using SELVAZO.CORE;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {        
        /// <summary>
        /// Works as a toggle. When the button shows Clear, it empties the box and label and
        /// re-enables typing. Otherwise it searches by the typed name and lets the user pick one
        /// hit in customerfilter. It then shows the picked name in the locked box, puts the
        /// customer's GUID in upper case in the label, and relabels the button Clear. GuidExcluede
        /// is passed only to the staff queries.
        /// </summary>
        private void CustomerSearch(Button sender1, TextBox sender2, Label sender3,bool bStaff, string GuidExcluede = "")
        {
            // Only the exact caption Clear triggers the reset; any other caption runs a search.
            if (sender1.Text == "Clear")
            {
                sender1.Text = "Search";
                sender2.Text = "";
                sender2.Enabled = true;
                sender3.Text = "";
                return;
            }

            IList<Customer> CustomerCollection = null;
            string CustomerName = sender2.Text;
            // CursorWait is disposed at the end of this block, so the wait cursor covers only the
            // query and not the message or dialog that follow.
            using (CursorWait wait = new CursorWait(this, true, true))
            {

                // Power administrators search without a store filter; other operators are limited
                // to _StoreGUID. In staff mode the query also takes _Initial and the GUID to leave
                // out of the results.
                if (_Operator.IsPowerAdministrator)
                {
                    if (bStaff)
                        CustomerCollection = _customerServices.GetStaff_All(_Superceded, _Initial, CustomerName, GuidExcluede);
                    else
                        CustomerCollection = _customerServices.GetCustomerByName_All( _Superceded, CustomerName);
                }
                else
                {
                    if (bStaff)
                        CustomerCollection = _customerServices.GetStaff(this._StoreGUID, _Superceded, _Initial, CustomerName, GuidExcluede);
                    else
                        CustomerCollection = _customerServices.GetCustomerByName(this._StoreGUID, _Superceded, CustomerName);
                }     
            }


            // A null result and an empty list are treated alike: a message is shown and no dialog
            // opens.
            if (CustomerCollection == null || CustomerCollection.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("No customer found");
                return;
            }

            customerfilter dlg = new customerfilter(CustomerCollection);
            // A pick counts only when the dialog returns OK and reports a UID above zero; Cancel
            // or a zero UID leaves all three controls as they were.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && dlg.CustomerUID() > 0)
            {
                int cusUID = dlg.CustomerUID();
                dlg.Close();

                using (CursorWait wait = new CursorWait(this, true, true))
                {
                    // The full record is loaded again by UID rather than taken from the search
                    // list.
                    Customer cust = _customerServices.GetCustomerByID(cusUID);
                    sender1.Text = "Clear";
                    sender2.Text = cust.Name;
                    // Locking the box keeps the shown name in step with the GUID in the label
                    // until Clear is pressed.
                    sender2.Enabled = false;
                    sender3.Text = cust.CustomerGuid.ToString().ToUpper();
                }
            }
        }      

        private void btnSearchProvider_Click(object sender, EventArgs e)
        {
            ProviderSearch();
        }

        /// <summary>
        /// Each click flips the amount box between enabled and disabled.
        /// </summary>
        private void btnEditAmount_Click(object sender, EventArgs e)
        {
            if (txtDebitCreditAmount.Enabled)
            {
                txtDebitCreditAmount.Enabled = false;
                return;
            }

            txtDebitCreditAmount.Enabled = true;
        }

  

        /// <summary>
        /// Fills the variant combo for the chosen service. When CheckComboxValue rejects the
        /// selection, the variant combo is given null. When the key names no service for this
        /// store, the handler returns and the variant combo keeps what it held before.
        /// </summary>
        private void cmbServicesDebitCreditCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GeneralHelper.CheckComboxValue(sender,true))
            {
                string Key =  cmbServicesDebitCreditCustomer.SelectedValue.ToString();

                if (_adminservice.GetService(Key, _StoreGUID, _Superceded) == null)
                {
                    return;
                }

                Dictionary<int, string> ServicesVarients = _adminservice.GetServicesVarient(Key, _StoreGUID, _Superceded);
                BindServiceSerachVarient(cmbServicesVarientDebitCreditCustomer, ServicesVarients);

            }
            else
            {
                BindServiceSerachVarient(cmbServicesVarientDebitCreditCustomer, null);
            }
        } 

        /// <summary>
        /// Turns a payment cycle into the label shown in the scheduled-transaction list; any other
        /// value gives an empty string. The labels contain the words One, Monthly and Quaterly,
        /// which button3_Click looks for in cmbRecurring.Text.
        /// </summary>
        private string PaymentCycleString(ePaymentCycle eiD)
        {
            switch (eiD)
            {
                case ePaymentCycle.OneTime:
                    return "One Time";
                case ePaymentCycle.Monthly:
                    return "Monthly";
                case ePaymentCycle.Quaterly:
                    return "Quaterly";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Same mapping for a raw integer as stored in ePaymentCycleId. The cast accepts any int,
        /// and a value that matches none of the three cycles gives an empty string.
        /// </summary>
        private string PaymentCycleString(int Id)
        {

            switch ((ePaymentCycle)Id)
            {
                case ePaymentCycle.OneTime:
                    return "One Time";
                case ePaymentCycle.Monthly:
                    return "Monthly";
                case ePaymentCycle.Quaterly:
                    return "Quaterly";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Adds or updates a scheduled transaction for the chosen service variant on _CustomerEdit
        /// and redraws the list. It stops without a message when the variant's category is not
        /// allowed for the chosen direction or when the amount box fails validation.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // A customer must be loaded and must have a non-empty GUID.
            if (_CustomerEdit == null || _CustomerEdit.CustomerGuid == Guid.Empty)
            {
                System.Windows.Forms.MessageBox.Show("There is no customer to edit.");
                return;
            }

            if (GeneralHelper.CheckComboxValue(cmbServicesVarientDebitCreditCustomer, true))
            {
                
                // The variant combo holds int keys. A negative key means no real variant, and the
                // key is passed on as text to load the variant.
                int Variantkey = (int)cmbServicesVarientDebitCreditCustomer.SelectedValue;
                if (Variantkey < 0)
                {
                    System.Windows.Forms.MessageBox.Show("No service variant is selected or may not exist.");
                    return;
                }

                ServiceVarient Variant =  _varientServices.GetServicesVarient(Variantkey.ToString(), _StoreGUID, _Superceded);
                // The purchase radio button sets the direction: checked means purchase, so bSale
                // is its negation. For example, an Expense variant passes as a purchase but is
                // refused as a sale.
                if (!AvailableTransaction(Variant.eServiceCategoryId, !rbSheduledPurchase.Checked))
                {
                    return;
                }

                // The variant's supplier is preferred; its provider is used only when the supplier
                // GUID is empty. A null result is allowed here, but it stops the list redraw
                // below.
                Customer selectedProvider = _customerServices.GetCustomerBasic((Variant.SupplierGuid != Guid.Empty ? Variant.SupplierGuid : Variant.ProviderGuid).ToString(), _Initial);
                SaleOrPurchase transaction = new SaleOrPurchase();
                // These fields apply only to a new entry: if a scheduled entry for the same
                // variant already exists, this object is replaced by that entry below.
                transaction.DateCreated = DateTime.Now.Date;
                transaction.SaleOrPurchaseGuid = Guid.NewGuid();
                transaction.StoreGuid = this._StoreGUID;
                transaction.SheduledDate = dateTimePickerSheduleddate.Value;
                transaction.ServiceVarientGuid = Variant.ServiceVarientGuid;

                decimal LateFee = 0;
                // Late fee or discount text that does not parse leaves 0, because TryParse writes
                // 0 on failure.
                decimal.TryParse(txtSheduleLateFee.Text, out LateFee);
                transaction.Latefee = LateFee;

                decimal Discount = 0;
                decimal.TryParse(txtSheduleDiscount.Text, out Discount);
                transaction.Discount = Discount;

                // The three checks run in turn on the combo text, so the last matching word wins.
                // If none matches, ePaymentCycleId keeps the value the new object started with.
                if (cmbRecurring.Text.Contains("One"))
                {
                    transaction.ePaymentCycleId = (int)ePaymentCycle.OneTime;
                }


                if (cmbRecurring.Text.Contains("Monthly"))
                {
                    transaction.ePaymentCycleId = (int)ePaymentCycle.Monthly;
                }


                if (cmbRecurring.Text.Contains("Quaterly"))
                {
                    transaction.ePaymentCycleId = (int)ePaymentCycle.Quaterly;
                }

                bool IsNewTransaction = true;
                // There is at most one entry per variant. The first existing entry with the same
                // variant GUID is taken and updated in place, and only Amount, Name, IsSale and
                // ProviderName are written to it.
                foreach (SaleOrPurchase sheduled in _CustomerEdit.SheduledTransaction)
                {
                    if(sheduled.ServiceVarientGuid== Variant.ServiceVarientGuid)
                    {
                        transaction = sheduled;
                        IsNewTransaction = false;
                        break;
                    }
                }
                
                // Amount starts at the variant's MRP and is replaced only by a positive entered
                // amount. For example, MRP 500 with 450 typed gives 450, while 0 typed keeps 500.
                transaction.Amount = Variant.MRP;
                decimal Amount = 0;
                if (!GeneralHelper.ValidateDecimal(txtDebitCreditAmount, ref Amount))
                {
                    return;
                }

                transaction.Name = Variant.SimpleName;
                if (Amount > 0)
                {
                    transaction.Amount = Amount;
                }

                // IsSale is the inverse of the purchase radio button.
                if (rbSheduledPurchase.Checked)
                {
                    transaction.IsSale = false;
                }
                else
                {
                    transaction.IsSale = true;
                }

                transaction.ProviderName = selectedProvider?.Name;

                // Only a new object is appended; an updated existing entry is already in the
                // collection.
                if (IsNewTransaction)
                {
                    _CustomerEdit.SheduledTransaction.Add(transaction);
                }

                Dictionary<Guid, string> transactions = new Dictionary<Guid, string>();
                // Builds display rows in the form name > amount > provider >cycle, keyed by
                // SaleOrPurchaseGuid, for example Wash > 450 > P >Monthly. The list is rebound
                // after every row, so the final binding holds all rows. When no provider record
                // was found, nothing is rebound. Dictionary.Add throws if two entries share a
                // GUID.
                foreach (SaleOrPurchase Sale in _CustomerEdit.SheduledTransaction)
                {
                    if (selectedProvider != null)
                    {
                        string data = Sale.Name + " > " + Sale.Amount;
                        data = data + " > " + Sale.ProviderName + " >" + PaymentCycleString(Sale.ePaymentCycleId);
                        transactions.Add(Sale.SaleOrPurchaseGuid, data);
                        if (transactions.Count > 0)
                        {
                            lstServicesDebitCreditCustomer.DataSource = new BindingSource(transactions, null);
                            lstServicesDebitCreditCustomer.DisplayMember = "Value";
                            lstServicesDebitCreditCustomer.ValueMember = "Key";
                        }
                        else
                        {
                            lstServicesDebitCreditCustomer.DataSource = null;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Removes the scheduled transaction selected in the list and rebuilds the list from what
        /// is left. The selected value must be a Guid, as bound by the transaction lists, for the
        /// cast to succeed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (lstServicesDebitCreditCustomer.SelectedValue == null)
            {
                System.Windows.Forms.MessageBox.Show("No item selected to remove");
                return;
            }

            // Each entry with the selected GUID is marked superseded before it is dropped from the
            // collection.
            foreach (SaleOrPurchase Item in _CustomerEdit.SheduledTransaction.Reverse())
            {
                if (Item.SaleOrPurchaseGuid == (Guid)lstServicesDebitCreditCustomer.SelectedValue)
                {
                    Item.Superseded = true;
                    _CustomerEdit.SheduledTransaction.Remove(Item);
                }
            }

            Dictionary<Guid, string> Services = new Dictionary<Guid, string>();
            foreach (SaleOrPurchase Sale in _CustomerEdit.SheduledTransaction)
            {
                // Provider and cycle are appended only when a provider name is set, giving Wash >
                // 450 > P > Monthly, or just Wash > 450 without one. An empty collection unbinds
                // the list.
                string data = Sale.Name + " > " + Sale.Amount;
                if (!string.IsNullOrEmpty(Sale.ProviderName))
                {
                    data = data + " > " + Sale.ProviderName+ " > "  + PaymentCycleString(Sale.ePaymentCycleId);
                }

                Services.Add(Sale.SaleOrPurchaseGuid, data);
            }

            if (Services.Count > 0)
            {
                lstServicesDebitCreditCustomer.DataSource = new BindingSource(Services, null);
                lstServicesDebitCreditCustomer.DisplayMember = "Value";
                lstServicesDebitCreditCustomer.ValueMember = "Key";
            }
            else
            {
                lstServicesDebitCreditCustomer.DataSource = null;
            }

        }

        
        /// <summary>
        /// Copies the stored global settings into the settings page. Without a settings record,
        /// only the currency combo and its message are set, using the default culture, and every
        /// other control keeps its current content.
        /// </summary>
        private void InitializeSettings()
        {
            GlobalSettings setting = _globalSettings;
            var CultureName = "en-IN";

            if (setting != null)
            {
                CultureName = setting.CultureName;
            }

            // Currency items are keyed by culture name, so selecting the culture also selects its
            // currency.
            Dictionary<string, string> currency = GeneralHelper.GetCurrency();
            cmbCurrency.DataSource = new BindingSource(currency, null);
            cmbCurrency.DisplayMember = "Value";
            cmbCurrency.ValueMember = "Key";
            cmbCurrency.SelectedValue = CultureName;
            string Currency = "Selected currency is " + GeneralHelper.Currency(CultureName);
            lblcurrencyMessage.Text = Currency.Trim().ToUpper();

            if (setting != null)
            {
                if (setting.IsImageWaterMark)
                {
                    radioImageWatermark.Checked = true;
                }
                else
                {
                    radioTextWatermark.Checked = true;
                }

                txtSmtp_Client.Text = setting.Smtp_Client;
                txtSmtp_UserID.Text = setting.Smtp_UserID;
                // The password box is always shown blank; btnAddSetting_Click keeps the stored
                // password unless a new one is typed.
                txtSmtp_Password.Text = "";
                txtSmtp_Port.Text = setting.Smtp_Port;
                txtDisplay_Name.Text = setting.Display_Name;
                txtMail_Subject.Text = setting.Mail_Subject;

                // Blank stored mail fields are filled with suggested values, and the display name
                // and subject fall back to the company name. btnAddSetting_Click turns the
                // placeholder user ID back into an empty string when saving.
                if (string.IsNullOrEmpty(setting.Smtp_Client))
                {
                    txtSmtp_Client.Text = "smtp.gmail.com";
                }

                if (string.IsNullOrEmpty(setting.Smtp_Port))
                {
                    txtSmtp_Port.Text = "587";
                }
                if (string.IsNullOrEmpty(setting.Smtp_UserID))
                {
                    txtSmtp_UserID.Text = "yourid@gmail.com";
                }
                if (string.IsNullOrEmpty(setting.Display_Name))
                {
                    txtDisplay_Name.Text = setting.Company_Name;
                }
                if (string.IsNullOrEmpty(setting.Mail_Subject))
                {
                    txtMail_Subject.Text = "Service mail from " + setting.Company_Name;
                }

                txtTime_Interval.Text = setting.Time_Interval;
                txtDomain_Name.Text = setting.Domain_Name;
                richDKIM_PrivateKey.Text = setting.DKIM_PrivateKey;
                RichDKIM_Selector.Text = setting.DKIM_Selector;
                txtCIN.Text = setting.CIN;
                txtCompany_Address.Text = setting.Company_Address;
                txtwatermark.Text = setting.WaterMarkText;
                radioA4.Checked = setting.IsA4;
                radioA6.Checked = setting.IsA6;
                radioPOS.Checked = setting.IsA7;
                rbQrCode.Checked = setting.IsQrCode;
                // The barcode type is a single flag: QR when set, linear otherwise.
                rbLinear.Checked = !setting.IsQrCode;
                chkRemoveSelvazo.Checked = setting.RemoveSelvazoLogo;
                // An empty Var3 shows as NONE in the weighing-machine combo.
                cmbWeighingMachine.Text = string.IsNullOrEmpty(setting.Var3) ? "NONE" : setting.Var3;
                txtFilePathBackupOrigin.Text = setting.Var1;
                txtFilePathBackupDest.Text = setting.Var2;
                txtlogowidth.Text = setting.LogoWidth.ToString();
                txtLogoHeight.Text = setting.LogoHeight.ToString();

                // A logo that fails to convert is skipped without a message, and the picture box
                // keeps its previous image.
                try
                {
                    if (setting.Logo != null && setting.Logo.Length > 0)
                        PicCompanylogo.Image = GeneralHelper.byteArrayToImage(setting.Logo);
                }
                catch
                {
                }

                // Var4 packs several options into one string; GeneralHelper reads the credential
                // flag, both font sizes and the HSN folder from it. The two sizes are also kept in
                // FontSizeofApp and FontSizeofPresc for later use.
                chkdefaultcreden.Checked = GeneralHelper.IsDefaultCredentialEnabled(setting.Var4);
                
                FontSizeofApp = GeneralHelper.FontSize(setting.Var4);
                FontSizeofPresc = GeneralHelper.FontSizePrescription(setting.Var4);

                txtFont.Text = FontSizeofApp.ToString();
                txtFontPrescription.Text = FontSizeofPresc.ToString();
                // The stored value is a folder, shown here with the file name added; saving strips
                // the file name again with Path.GetDirectoryName. For example, folder C:\Data
                // shows as C:\Data\HSN.CSV and is saved back as PathHSN_C:\Data.
                txtHSNPath.Text = GeneralHelper.HSNPath(setting.Var4)+ "\\HSN.CSV";
            }

        }
        
        /// <summary>
        /// Gathers the settings page into a GlobalSettings object and stores it through
        /// _globalSettingsServices.Insert. On success it reloads _globalSettings and rebinds the
        /// POS list. When no settings exist yet, a new object is created. Company zip code, area
        /// and country are written as empty strings on every save.
        /// </summary>
        private void btnAddSetting_Click(object sender, EventArgs e)
        {
            string Company_logo = "";
            string CIN = txtCIN.Text;
            string Company_Address = txtCompany_Address.Text;
            string Company_ZipCode = "";
            string Company_Area = "";
            string Company_Country = "";
            string Smtp_Client = txtSmtp_Client.Text;
            string Smtp_UserID = txtSmtp_UserID.Text;
            // The stored password is kept unless the password box holds new text, because
            // InitializeSettings never shows it.
            string Smtp_Password = _globalSettings != null ? _globalSettings.Smtp_Password : "";

            // The placeholder user ID suggested by InitializeSettings is not saved as a real
            // account.
            if (Smtp_UserID.Equals("yourid@gmail.com"))
            {
                Smtp_UserID = "";
            }

            if (!string.IsNullOrEmpty(txtSmtp_Password.Text))
            {
                Smtp_Password = txtSmtp_Password.Text;
            }

            string Smtp_Port = txtSmtp_Port.Text;
            string Display_Name = txtDisplay_Name.Text;
            string Time_Interval = txtTime_Interval.Text;
            string Domain_Name = txtDomain_Name.Text;
            string Mail_Subject = txtMail_Subject.Text;
            string DKIM_PrivateKey = richDKIM_PrivateKey.Text;
            string DKIM_Selector = RichDKIM_Selector.Text;
            string WaterMarkText = txtwatermark.Text;

            bool IsImageWaterMark = radioImageWatermark.Checked;
            bool IsTextWaterMark = radioTextWatermark.Checked;
            bool IsPaperA4 = radioA4.Checked;
            bool IsPaperA7 = radioPOS.Checked;
            bool IsPaerA6 = radioA6.Checked;
            string LogoWidth = txtlogowidth.Text;
            string LogoHeight = txtLogoHeight.Text;

            string FilePathBackupOrigin = txtFilePathBackupOrigin.Text;
            string FilePathBackupDest = txtFilePathBackupDest.Text;

            GlobalSettings setting = _globalSettings;
            if(setting==null)
            {
                setting = new GlobalSettings();
            }

            // The currency combo must have a selection, since ToString is called on its value.
            setting.CultureName = cmbCurrency.SelectedValue.ToString();
            setting.Var1 = FilePathBackupOrigin;
            setting.Var2 = FilePathBackupDest;
            setting.Var3 = cmbWeighingMachine.Text;

            if(setting.Var4 ==null)
            {
                setting.Var4 = "";
            }

            // Var4 is rebuilt from empty on every save, so it ends as a list such as ,
            // Default_Credential_TRUE, Font_9, FontPrescription_10, PathHSN_C:\Data, in that
            // order; nothing else it held before is kept.
            setting.Var4 = "";

            if (chkdefaultcreden.Checked)
            {
                if (setting.Var4.Contains("Default_Credential_TRUE")|| setting.Var4.Contains("Default_Credential_FALSE"))
                {
                    setting.Var4 = setting.Var4.Replace("Default_Credential_FALSE", "Default_Credential_TRUE");
                }
       
                else
                {
                    setting.Var4 = setting.Var4 + ", Default_Credential_TRUE";
                }
            }
            else
            {

                if (setting.Var4.Contains("Default_Credential_TRUE")||
                    setting.Var4.Contains("Default_Credential_FALSE") )
                {
                    setting.Var4 = setting.Var4.Replace("Default_Credential_TRUE", "Default_Credential_FALSE");
                }
                else
                {
                    setting.Var4 = setting.Var4 + ", Default_Credential_FALSE";
                }

            }

            // Font texts are stored exactly as typed; they are parsed only when FontSizeofApp and
            // FontSizeofPresc are updated below. An empty HSN box stores the application path
            // instead.
            setting.Var4 = setting.Var4 + ", Font_" + txtFont.Text;
            setting.Var4 = setting.Var4 + ", FontPrescription_" + txtFontPrescription.Text;
            setting.Var4 = setting.Var4 + ", PathHSN_" + (string.IsNullOrEmpty(txtHSNPath.Text) ? GeneralHelper.AppPath() : System.IO.Path.GetDirectoryName(txtHSNPath.Text));
            // The page has no company-name box: a blank one keeps the name the store has.
            setting.Company_Name = string.IsNullOrEmpty(Company_logo) ? setting.Company_Name : Company_logo;
            setting.CIN = CIN;
            setting.Company_Address = Company_Address;
            setting.Company_ZipCode = Company_ZipCode;
            setting.Company_Area = Company_Area;
            setting.Company_Country = Company_Country;
            // Convert.ToDecimal throws on empty or non-numeric width or height text, which ends
            // the handler before Insert runs.
            setting.LogoWidth = Convert.ToDecimal(LogoWidth);
            setting.LogoHeight = Convert.ToDecimal(LogoHeight);
            setting.Smtp_Client=Smtp_Client;
            setting.Smtp_UserID = Smtp_UserID;
            setting.Smtp_Password = Smtp_Password;
            setting.Smtp_Port= Smtp_Port;
            setting.Display_Name = Display_Name;
            setting.Time_Interval = Time_Interval;
            setting.Domain_Name = Domain_Name;
            setting.DKIM_PrivateKey = DKIM_PrivateKey;
            setting.DKIM_Selector = DKIM_Selector;
            setting.Mail_Subject = Mail_Subject;
            setting.IsA6 = IsPaerA6;
            setting.IsA7 = IsPaperA7;
            setting.IsA4 = IsPaperA4;
            setting.IsImageWaterMark = IsImageWaterMark;
            setting.IsTextWaterMark = IsTextWaterMark;
            setting.WaterMarkText = WaterMarkText;
            setting.RemoveSelvazoLogo = chkRemoveSelvazo.Checked;
            // storeLocation comes from the POS combo, which BindPos refills after a successful
            // save.
            setting.storeLocation = cmbChangePOS.Text;

            // The logo file is read only when a path is given. If it can't be loaded, a message is
            // shown and the previous logo bytes stay in the setting.
            if (!string.IsNullOrEmpty(txtCompany_logo.Text))
            {
                try
                {
                    Image img = Image.FromFile(txtCompany_logo.Text);
                    setting.Logo = GeneralHelper.imageToByteArray(img);
                }
                catch
                {
                    MessageBox.Show("failed to save image");
                }
            }

            // Refreshes the preview from the bytes about to be saved; a conversion failure is
            // ignored.
            try
            {
                if (setting.Logo != null && setting.Logo.Length > 0)
                    PicCompanylogo.Image =GeneralHelper.byteArrayToImage(setting.Logo);
            }
            catch
            {
            }

            // When Insert fails, no message is shown and _globalSettings is not reloaded.
            if (_globalSettingsServices.Insert(setting))
            {
                MessageBox.Show("Global Setting Saved sucessfully. It is advised to restart the application");
                _globalSettings=  _globalSettingsServices.GetSettings(this._StoreGUID);
                BindPos();
            }
            // Font text that doesn't parse leaves the current size: 11.5 sets the size to 11.5,
            // while abc keeps the old value.
            float val = FontSizeofApp;
            if (float.TryParse(txtFont.Text, out val))
            {
                FontSizeofApp = val;
            }

            val = FontSizeofPresc;
            if (float.TryParse(txtFontPrescription.Text, out val))
            {
                FontSizeofPresc = val;
            }

            // The test-mail button is enabled only when port, server, user ID and password are all
            // present in _globalSettings.
            if (!MailSettingOK())
            {
                btnSendtestemail.Enabled = false;
            }
            else
            {
                btnSendtestemail.Enabled = true;
            }

            // Clears the typed password so it isn't shown after saving.
            txtSmtp_Password.Text = "";
        }

        /// <summary>
        /// Lets the user pick a logo image. Only the path goes into txtCompany_logo; the file
        /// itself is read when the settings are saved.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtCompany_logo.Text = fileDialog.FileName;
            }



        }

        /// <summary>
        /// Selecting the tab at index 2 reloads the settings page from _globalSettings, so unsaved
        /// edits there are replaced each time that tab is opened. The tab at index 1 moves focus to
        /// btnSerachBSheet.
        /// </summary>
        private void tabAdmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabAdmin.SelectedIndex == 2)
            {
                InitializeSettings();
            }

            if (tabAdmin.SelectedIndex == 1)
            {
                btnSerachBSheet.Focus();
            }

        }

        #region "Language"
        /// <summary>
        /// Updates the currency message for the chosen culture.
        /// </summary>
        private void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbCurrency.SelectedValue==null)
            {
                return;
            }

            // While the combo is being bound, SelectedValue can be a whole KeyValuePair, whose
            // text has the form [key, value]. Such values are ignored until a plain key is
            // selected.
            if(cmbCurrency.SelectedValue.ToString().Contains("["))
            {
                return;
            }

            string Currency = "Selected currency is " + GeneralHelper.Currency(cmbCurrency.SelectedValue.ToString());
            lblcurrencyMessage.Text = Currency.ToUpper();
        }
        #endregion
        #region "Bank Details Old"   
        /// <summary>
        /// Removes the bank chosen in cmbAccount from _CustomerEdit, marking it superseded, and
        /// rebinds the combo from the banks that remain. The none entry, in any letter case, counts
        /// as nothing to delete, and a value that isn't a GUID does nothing.
        /// </summary>
        private void btnDeleteBank_Click(object sender, EventArgs e)
        {
            if(cmbAccount.SelectedValue==null || cmbAccount.Text.ToLower()=="none")
            {
                MessageBox.Show("Nothing to delete");
                return;
            }

            Guid BankGUID;
            if(Guid.TryParse(cmbAccount.SelectedValue.ToString(),out BankGUID))
            {
               
                // Enumerable.Reverse buffers the items, so removing inside the loop is allowed;
                // only the bank chosen before the combo is rebound is removed.
                foreach (BankDeatail card in _CustomerEdit.BankDeatails.Reverse())
                {
                    if (card.BankGUID == BankGUID)
                    {
                        card.Superseded = true;
                        _CustomerEdit.BankDeatails.Remove(card);
                        BindCombobox(ref cmbAccount, _CustomerEdit.BankDeatails.ToDictionary(c => c.BankGUID, c => c.BankName), false);
                    }
                }


            }
        }

        /// <summary>
        /// Shows the chosen bank in the edit boxes. The selected value must parse as a GUID before
        /// anything else runs, so the none entry clears the boxes only if it also carries a GUID
        /// value.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAccount.SelectedValue == null)
            {
                return;
            }

            Guid BankGUID;
            if (!Guid.TryParse(cmbAccount.SelectedValue.ToString(), out BankGUID))
            {
                return;
            }

            // For none, the add/update button reads + and the boxes are cleared for a new bank;
            // for a real bank it reads +/-.
            if (cmbAccount.Text.ToString().ToLower().Trim() == "none")
            {
                btnBankAddUpdate.Text = "+";
                txtBankaccount.Text = string.Empty;
                txtBankNEFT.Text = string.Empty;
                txtBankACHolderName.Text = string.Empty;
                richtxtBankaddress.Text = string.Empty;
                txtBankname.Text = string.Empty;
                return;
            }
            else
            {
                btnBankAddUpdate.Text = "+/-";
            }
            foreach (BankDeatail card in _CustomerEdit.BankDeatails)
            {
                // The cast needs SelectedValue to hold a Guid object, because TryParse above only
                // checked its text. The first bank with that GUID fills the boxes; if none
                // matches, the boxes keep their old content.
                if (card.BankGUID.Equals((Guid)cmbAccount.SelectedValue))
                {
                    txtBankaccount.Text = card.AccountNumber;
                    txtBankNEFT.Text = card.BankNEFT;
                    txtBankACHolderName.Text = card.BankACHolderName;
                    richtxtBankaddress.Text = card.BankAddress;
                    txtBankname.Text = card.BankName;
                    return;
                }
            }

        }

        #endregion

        /// <summary>
        /// Reports whether the stored mail settings are complete: port, server, user ID and
        /// password must all be non-empty. _globalSettings must not be null when this runs.
        /// </summary>
        public bool MailSettingOK()
        {
            if (string.IsNullOrEmpty(_globalSettings.Smtp_Port)
            || string.IsNullOrEmpty(_globalSettings.Smtp_Client)
            || string.IsNullOrEmpty(_globalSettings.Smtp_UserID)
            || string.IsNullOrEmpty(_globalSettings.Smtp_Password)
                )
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Queues the current transaction's invoice as mail to its customer. It does nothing when
        /// no settings exist, and asks for mail setup when server, user ID or password is blank;
        /// unlike MailSettingOK, it does not check the port. Any exception along the way ends in
        /// the failure message, and a false result from Insert shows nothing.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                if (_globalSettings == null)
                {
                    return;
                }

                if (
                  string.IsNullOrEmpty(_globalSettings.Smtp_Client)
                  || string.IsNullOrEmpty(_globalSettings.Smtp_UserID)
                  || string.IsNullOrEmpty(_globalSettings.Smtp_Password)
                      )
                {
                    MessageBox.Show("Mail has not been configured to send mail. Do this settings");
                    return;
                }

                Customer customer =  _customerServices.GetCustomerBasic(_trasaction.CustomerGuid.ToString(), _Initial);
                // The customer needs an email address, and operator or power-administrator
                // accounts are refused.
                if (string.IsNullOrEmpty(customer.Email) || customer.IsOperator || customer.IsPowerAdministrator)
                {
                    MessageBox.Show("Can't send mail as email is not associated with customer" +
                        " Or Admin/staff account has been used for transcation");
                    return;
                }


                // Invoice builds the body from the transaction, customer service and settings.
                // HtmlBody.GetQueuedMail turns that body into the queued message, and the store
                // GUID is set afterwards.
                QueuedEmail email = HtmlBody.GetQueuedMail(_globalSettings, _trasaction, customer, Invoice(ref _trasaction, ref _customerServices, ref _globalSettings, false));
                email.QueuedEmailStoreGuid = this._StoreGUID;
                         
                if (_queuedEmailService.Insert(email))
                {
                    MessageBox.Show("mail queued successfully");
                }
            }
            catch
            {
                MessageBox.Show("Failed to queue email");
            }



        }


        /// <summary>
        /// Adds a component from frmComponent to the variant being built and to the component list,
        /// and raises the variant cost box by the component's cost. A component needs a name and a
        /// cost above zero.
        /// </summary>
        private void btnAddComponent_Click(object sender, EventArgs e)
        {
            frmComponent frm = new frmComponent(ref _customerServices,ref _StoreGUID,_Initial, _Superceded);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(frm._Name) && frm._cost > 0)
            {
                SeviceComponent component = new SeviceComponent();
                component.DateCreated = DateTime.Now.Date;
                component.ComponentGuid = Guid.NewGuid();
                component.ComponentCost = frm._cost;
                component.ComponentName = frm._Name;
                component.ComponentProvider = frm._custGuid;
                string data = frm._Name + " > " + frm._cost;
                Dictionary<SeviceComponent, string> components = new Dictionary<SeviceComponent, string>();
                // Rebuilds a dictionary from the list's current items, which are the KeyValuePair
                // rows bound earlier, so the duplicate test can compare display texts.
                foreach (KeyValuePair<SeviceComponent, string> item in listComponent.Items)
                {
                    components.Add(item.Key, item.Value);
                }


                // Duplicates are found by comparing the upper-cased name > cost text, so the case
                // of the name doesn't matter but a different cost does. Filter at 120 is refused
                // after FILTER > 120, while Filter at 130 is added.
                if (!components.ContainsValue(data.Trim().ToUpper()))
                {
                    components.Add(component, data.Trim().ToUpper());
                    _NewServiceVarient.SeviceComponents.Add(component);
                    // When the cost box has text, the component cost is added to it, with
                    // unparseable text counting as 0. When the box is empty, the start is the
                    // larger of MPP and MRP. For example, MPP 80, MRP 100 and a component of 20
                    // give 120.
                    if (!string.IsNullOrEmpty(TxtServiceVarientCost.Text))
                    {
                        decimal oldCost = 0;
                        decimal.TryParse(TxtServiceVarientCost.Text, out oldCost);
                        TxtServiceVarientCost.Text = (component.ComponentCost + oldCost).ToString();
                    }
                    else
                    {
                        TxtServiceVarientCost.Text = (component.ComponentCost + Math.Max(_NewServiceVarient.MPP, _NewServiceVarient.MRP)).ToString();
                    }

                }
                else
                {
                    MessageBox.Show("Item already exist");
                }

                // The list is rebound even when the item was refused, which shows the same rows
                // again.
                if (components.Count > 0)
                {
                    listComponent.DataSource = new BindingSource(components, null);
                    listComponent.DisplayMember = "Value";
                    listComponent.ValueMember = "Key";
                }
                else
                {
                    listComponent.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Removes the component selected in the list from the variant being built, lowers the cost
        /// box by its cost, and redraws the list from the variant's remaining components.
        /// </summary>
        private void btnRemoveComponenet_Click(object sender, EventArgs e)
        {
            // The cast requires list values to be SeviceComponent objects, as bound by
            // btnAddComponent_Click and below.
            var item = (SeviceComponent)listComponent.SelectedValue;
            if (item == null)
            {
                return;
            }

            foreach (SeviceComponent component in _NewServiceVarient.SeviceComponents.Reverse())
            {
                // Only the first component with the same GUID is removed; the break stops the loop
                // after it.
                if (component.ComponentGuid == item.ComponentGuid)
                {
                    component.Superseded = true;
                    _NewServiceVarient.SeviceComponents.Remove(component);
                    // Mirrors the add: the cost is subtracted from the shown amount, or from the
                    // larger of MPP and MRP when the box is empty. For example, 120 shown and a
                    // component of 20 give 100.
                    if (!string.IsNullOrEmpty(TxtServiceVarientCost.Text))
                    {
                        decimal oldCost = 0;
                        decimal.TryParse(TxtServiceVarientCost.Text, out oldCost);
                        TxtServiceVarientCost.Text = (oldCost - component.ComponentCost).ToString();
                        break;
                    }
                    TxtServiceVarientCost.Text = (Math.Max(_NewServiceVarient.MPP, _NewServiceVarient.MRP) - component.ComponentCost).ToString();
                    break;
                }

            }

            // The display text uses the same upper-cased name > cost form as the add handler, so
            // later duplicate checks compare like with like.
            Dictionary<SeviceComponent, string> components = new Dictionary<SeviceComponent, string>();
            foreach (SeviceComponent component in _NewServiceVarient.SeviceComponents)
            {
                string data = component.ComponentName + " > " + component.ComponentCost;
                components.Add(component, data.Trim().ToUpper());
            }
            if (components.Count > 0)
            {
                listComponent.DataSource = new BindingSource(components, null);
                listComponent.DisplayMember = "Value";
                listComponent.ValueMember = "Key";
            }
            else
            {
                listComponent.DataSource = null;
            }
        }

        /// <summary>
        /// Offers Income and Expenses for a service, and Current Asset and Fixed Asset otherwise,
        /// then selects the first of the two.
        /// </summary>
        private void rbServiceService_CheckedChanged(object sender, EventArgs e)
        {
            cmbServiceType.Items.Clear();
            if (!rbServiceService.Checked)
            {
                cmbServiceType.Items.Add("Current Asset");
                cmbServiceType.Items.Add("Fixed Asset");
            }
            else
            {
                cmbServiceType.Items.Add("Income");
                cmbServiceType.Items.Add("Expenses");
            }

            cmbServiceType.SelectedIndex = 0;
        }

        /// <summary>
        /// Decides whether a service category may be scheduled in the given direction. Sales allow
        /// NonStockableAsset, Incomes and StockInTrade; purchases allow those three plus Expense.
        /// Every other category returns false.
        /// </summary>
        public bool AvailableTransaction(eServiceCategory cat, bool bSale)
        {
            if (bSale)
            {
                if ((cat == eServiceCategory.NonStockableAsset) ||
                    (cat == eServiceCategory.Incomes) ||
                    (cat == eServiceCategory.StockInTrade))
                {
                    return true;
                }

                return false;
            }
            else
            {
                if ((cat == eServiceCategory.NonStockableAsset) ||
                    (cat == eServiceCategory.Incomes) ||
                    (cat == eServiceCategory.Expense) ||
                    (cat == eServiceCategory.StockInTrade))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation before unlocking textBox4, and leaves a box that is already
        /// enabled as it is. textBox4_Leave locks it again when focus moves away.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if(!textBox4.Enabled)
            {
                if (MessageBox.Show("Are your sure to edit?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    textBox4.Enabled = true;
                }
            }


        }

        private void textBox4_Leave(object sender, EventArgs e)
        {
            textBox4.Enabled = false;
        }

        /// <summary>
        /// Resets the pending flag on each change. A method whose text contains chq forces the flag
        /// on and locks it. Methods containing chq or electronic need at least one bank on
        /// _StorePowerCustomer; otherwise the choice is cleared after a message.
        /// </summary>
        private void cmbTxnPaymentMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkPaymentpending.Checked = false;
            chkPaymentpending.Enabled = true;
            if (cmbTxnPaymentMethod.Text.ToLower().Contains("chq"))
            {
                chkPaymentpending.Checked = true;
                chkPaymentpending.Enabled = false;
            }

            if (cmbTxnPaymentMethod.Text.ToLower().Contains("electronic")|| cmbTxnPaymentMethod.Text.ToLower().Contains("chq"))
            {
                if (_StorePowerCustomer.BankDeatails.Count() == 0)
                {
                    MessageBox.Show("Please enter Bank details first.");
                    // Clearing the selection can raise this handler again. With empty text neither
                    // check matches, so the pending box returns to unchecked and enabled.
                    cmbTxnPaymentMethod.SelectedItem = null;
                    return;
                }
            }
        }
    }
}
