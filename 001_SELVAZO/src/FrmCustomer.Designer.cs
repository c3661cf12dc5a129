namespace SELVAZO
{
    partial class FrmCustomer
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCustomer = new System.Windows.Forms.TabPage();
            this.clinkLabelcontact = new System.Windows.Forms.LinkLabel();
            this.clinkLabelTutorial = new System.Windows.Forms.LinkLabel();
            this.clinkLableRelease = new System.Windows.Forms.LinkLabel();
            this.grpSheduledDebit = new System.Windows.Forms.GroupBox();
            this.label150 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.txtSheduleDiscount = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtSheduleLateFee = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.cmbDeptSedulDebit = new System.Windows.Forms.ComboBox();
            this.cmbRecurring = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.dateTimePickerSheduleddate = new System.Windows.Forms.DateTimePicker();
            this.label67 = new System.Windows.Forms.Label();
            this.lblOfferings = new System.Windows.Forms.Label();
            this.cmbServicesVarientDebitCreditCustomer = new System.Windows.Forms.ComboBox();
            this.btnServicesearchCustomer = new System.Windows.Forms.Button();
            this.rbSheduledSale = new System.Windows.Forms.RadioButton();
            this.rbSheduledPurchase = new System.Windows.Forms.RadioButton();
            this.txtDebitCreditAmount = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbServicesDebitCreditCustomer = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.lstServicesDebitCreditCustomer = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.grpdocument = new System.Windows.Forms.GroupBox();
            this.btnAddDoc = new System.Windows.Forms.Button();
            this.btnRemoveDoc = new System.Windows.Forms.Button();
            this.lstListOfDocument = new System.Windows.Forms.ListBox();
            this.txtFileToUpload = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblCustomerUniqueID = new System.Windows.Forms.Label();
            this.btnCustomerSearch = new System.Windows.Forms.Button();
            this.grpcustomerdept = new System.Windows.Forms.GroupBox();
            this.lblmsg = new System.Windows.Forms.Label();
            this.cmbCustomerDepartment = new System.Windows.Forms.ComboBox();
            this.BtnRemovedept = new System.Windows.Forms.Button();
            this.listboxDept = new System.Windows.Forms.ListBox();
            this.btnaddDept = new System.Windows.Forms.Button();
            this.grpBankdetail = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtBankaccount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.richtxtBankaddress = new System.Windows.Forms.RichTextBox();
            this.btnDeleteBank = new System.Windows.Forms.Button();
            this.txtBankNEFT = new System.Windows.Forms.TextBox();
            this.btnBankAddUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBankname = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBankACHolderName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpCustomerType = new System.Windows.Forms.GroupBox();
            this.chkeCommerce = new System.Windows.Forms.CheckBox();
            this.chkOther = new System.Windows.Forms.CheckBox();
            this.chkstudent = new System.Windows.Forms.CheckBox();
            this.chkVendor = new System.Windows.Forms.CheckBox();
            this.chkPatient = new System.Windows.Forms.CheckBox();
            this.chkDoctor = new System.Windows.Forms.CheckBox();
            this.chkAdministrator = new System.Windows.Forms.CheckBox();
            this.chkstaff = new System.Windows.Forms.CheckBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.lablcharacterleft = new System.Windows.Forms.Label();
            this.richTxtAddress = new System.Windows.Forms.RichTextBox();
            this.txtPermantCountry = new System.Windows.Forms.TextBox();
            this.lblPermantCountry = new System.Windows.Forms.Label();
            this.txtPermantArea = new System.Windows.Forms.TextBox();
            this.lblPermantArea = new System.Windows.Forms.Label();
            this.txtPermantPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode1 = new System.Windows.Forms.Label();
            this.lblAddressLine1 = new System.Windows.Forms.Label();
            this.grpCustomer = new System.Windows.Forms.GroupBox();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtQualification = new System.Windows.Forms.RichTextBox();
            this.txtESI = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtPF = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btnSalary = new System.Windows.Forms.Button();
            this.btnImage = new System.Windows.Forms.Button();
            this.label122 = new System.Windows.Forms.Label();
            this.txtShop = new System.Windows.Forms.TextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.txtGIN = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.txtCustomerRewardPoint = new System.Windows.Forms.TextBox();
            this.txtGSTN = new System.Windows.Forms.TextBox();
            this.txtCompanyDetail = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtDesignation = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtdoctorRegistration = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.txtCustPhone = new System.Windows.Forms.TextBox();
            this.lblCustName = new System.Windows.Forms.Label();
            this.txtUID = new System.Windows.Forms.TextBox();
            this.lblCustDOB = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPan = new System.Windows.Forms.TextBox();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.radioFemale = new System.Windows.Forms.RadioButton();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.radioMale = new System.Windows.Forms.RadioButton();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.grdCustomer = new System.Windows.Forms.DataGridView();
            this.btnAddUpdateCustomer = new System.Windows.Forms.Button();
            this.btnDeleteCustomer = new System.Windows.Forms.Button();
            this.tabTransaction = new System.Windows.Forms.TabPage();
            this.tabdebitcredit = new System.Windows.Forms.TabControl();
            this.tabPageSalesPurchase = new System.Windows.Forms.TabPage();
            this.label156 = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.cmbSlipType = new System.Windows.Forms.ComboBox();
            this.btnSaveandprint = new System.Windows.Forms.Button();
            this.tlinkcontact = new System.Windows.Forms.LinkLabel();
            this.tlinkTutorial = new System.Windows.Forms.LinkLabel();
            this.tlinkLabelRelease = new System.Windows.Forms.LinkLabel();
            this.label77 = new System.Windows.Forms.Label();
            this.lblModifyDate = new System.Windows.Forms.Label();
            this.dtNewDate = new System.Windows.Forms.DateTimePicker();
            this.comboSalMonth = new System.Windows.Forms.ComboBox();
            this.txtPreviouspending = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblpreviouspending = new System.Windows.Forms.Label();
            this.txtLatefee = new System.Windows.Forms.TextBox();
            this.txtTxnAdditionalNote = new System.Windows.Forms.RichTextBox();
            this.lblLatefee = new System.Windows.Forms.Label();
            this.txtSettlement = new System.Windows.Forms.TextBox();
            this.lblSettlement = new System.Windows.Forms.Label();
            this.txtPendingAmt = new System.Windows.Forms.TextBox();
            this.lblPendingamount = new System.Windows.Forms.Label();
            this.txtPartialPayment = new System.Windows.Forms.TextBox();
            this.lblPartialPayment = new System.Windows.Forms.Label();
            this.panelTransaction = new System.Windows.Forms.Panel();
            this.rbsaleExpenses = new System.Windows.Forms.RadioButton();
            this.rbSaleIncome = new System.Windows.Forms.RadioButton();
            this.chkTaxInclusive = new System.Windows.Forms.CheckBox();
            this.txt_discount = new System.Windows.Forms.TextBox();
            this.btnSearchEcomm = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.cmbInvoiceType = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.txtSale_Comm = new System.Windows.Forms.TextBox();
            this.cmbSaletype = new System.Windows.Forms.ComboBox();
            this.cmbEComGSTN = new System.Windows.Forms.ComboBox();
            this.chkReverseCharge = new System.Windows.Forms.CheckBox();
            this.label129 = new System.Windows.Forms.Label();
            this.cmbPlaceOfsell = new System.Windows.Forms.ComboBox();
            this.cmbBusinessType = new System.Windows.Forms.ComboBox();
            this.label130 = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbSalay = new System.Windows.Forms.RadioButton();
            this.rbPurchase = new System.Windows.Forms.RadioButton();
            this.rbSales = new System.Windows.Forms.RadioButton();
            this.txtTaxTotal = new System.Windows.Forms.TextBox();
            this.chkcancel = new System.Windows.Forms.CheckBox();
            this.chkTax2 = new System.Windows.Forms.CheckBox();
            this.chkTax1 = new System.Windows.Forms.CheckBox();
            this.chkOverrideTaxes = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkPaymentpending = new System.Windows.Forms.CheckBox();
            this.txtScanner = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtTxnRefNo = new System.Windows.Forms.TextBox();
            this.btnAutoGenerate = new System.Windows.Forms.Button();
            this.btnAddServiceItems = new System.Windows.Forms.Button();
            this.lblOffering = new System.Windows.Forms.Label();
            this.lblAmountTax = new System.Windows.Forms.Label();
            this.lstTxnDetail = new System.Windows.Forms.ListBox();
            this.btnRemovelab = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbTxnDepartment = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTxnPaymentMethod = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabSalesPurchaseReturn = new System.Windows.Forms.TabPage();
            this.label153 = new System.Windows.Forms.Label();
            this.txtForTransaction = new System.Windows.Forms.TextBox();
            this.chkDCcancel = new System.Windows.Forms.CheckBox();
            this.cmbTaxcomponent = new System.Windows.Forms.ComboBox();
            this.txtCess = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.lblTaxcomponent = new System.Windows.Forms.Label();
            this.txtModifiedamount = new System.Windows.Forms.TextBox();
            this.chkPaymentpendingDC = new System.Windows.Forms.CheckBox();
            this.rbDebitNote = new System.Windows.Forms.RadioButton();
            this.label133 = new System.Windows.Forms.Label();
            this.cmbTxnPaymentMethodDC = new System.Windows.Forms.ComboBox();
            this.richTextBoxNoteDebitCredit = new System.Windows.Forms.RichTextBox();
            this.rbCreditNote = new System.Windows.Forms.RadioButton();
            this.label132 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.rbSalesReturn = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btndebitcreditsave = new System.Windows.Forms.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.rbPurchaseReturn = new System.Windows.Forms.RadioButton();
            this.cmbOrderitemsDebitCredit = new System.Windows.Forms.ComboBox();
            this.grpUpdateQuantity = new System.Windows.Forms.GroupBox();
            this.btnUpdateQty = new System.Windows.Forms.Button();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblSimlpleName = new System.Windows.Forms.Label();
            this.txtQuantityUpdate = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.btnSearchTransactionforNotes = new System.Windows.Forms.Button();
            this.label135 = new System.Windows.Forms.Label();
            this.grpCustomerTranscation = new System.Windows.Forms.GroupBox();
            this.btnDischargeForm = new System.Windows.Forms.Button();
            this.btnGSTSlip = new System.Windows.Forms.Button();
            this.lblTransactionId = new System.Windows.Forms.Label();
            this.btnEmail = new System.Windows.Forms.Button();
            this.grpSearchTransaction = new System.Windows.Forms.GroupBox();
            this.chkSuperceded = new System.Windows.Forms.CheckBox();
            this.chkAllTransaction = new System.Windows.Forms.CheckBox();
            this.btnSearchTransaction = new System.Windows.Forms.Button();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.label49 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.datefrom = new System.Windows.Forms.DateTimePicker();
            this.btnNewTransaction = new System.Windows.Forms.Button();
            this.Pic_trans = new System.Windows.Forms.PictureBox();
            this.lblCustomId = new System.Windows.Forms.Label();
            this.btnPrintDoctorPrescription = new System.Windows.Forms.Button();
            this.lblCustID = new System.Windows.Forms.Label();
            this.grdViewCustomerTransaction = new System.Windows.Forms.DataGridView();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbCustomerSearchAttribute = new System.Windows.Forms.ComboBox();
            this.txtCustId = new System.Windows.Forms.TextBox();
            this.btnPrintInvoice = new System.Windows.Forms.Button();
            this.tabPageAdmin = new System.Windows.Forms.TabPage();
            this.tabAdmin = new System.Windows.Forms.TabControl();
            this.TabPageServices = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtOfferingExist = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.btnSearchService = new System.Windows.Forms.Button();
            this.btnServiceUpdate = new System.Windows.Forms.Button();
            this.btnServiceRemove = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.btnServiceAdd = new System.Windows.Forms.Button();
            this.rbServiceProduct = new System.Windows.Forms.RadioButton();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.cmbServiceType = new System.Windows.Forms.ComboBox();
            this.cmbServiceDept = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rbServiceService = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.grpServiceInfo = new System.Windows.Forms.GroupBox();
            this.lblofferingguid = new System.Windows.Forms.Label();
            this.txtOffering = new System.Windows.Forms.TextBox();
            this.label152 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.chkLiability = new System.Windows.Forms.CheckBox();
            this.label147 = new System.Windows.Forms.Label();
            this.cmbHSNPurchase = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnExportInventory = new System.Windows.Forms.Button();
            this.chkClear = new System.Windows.Forms.CheckBox();
            this.btnImportFromCSV = new System.Windows.Forms.Button();
            this.cmbHSNNo = new System.Windows.Forms.ComboBox();
            this.listTaxOptional = new System.Windows.Forms.ListBox();
            this.btnTaxOptionalRemove = new System.Windows.Forms.Button();
            this.btnTaxOptionalAdd = new System.Windows.Forms.Button();
            this.label119 = new System.Windows.Forms.Label();
            this.cmbTaxOptional = new System.Windows.Forms.ComboBox();
            this.label112 = new System.Windows.Forms.Label();
            this.combodeptServVrnt = new System.Windows.Forms.ComboBox();
            this.lblVarientGUid = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.grpVarientServices = new System.Windows.Forms.GroupBox();
            this.lblProviderGuid = new System.Windows.Forms.Label();
            this.txtAssociateProvider = new System.Windows.Forms.TextBox();
            this.btnRemoveComponenet = new System.Windows.Forms.Button();
            this.listComponent = new System.Windows.Forms.ListBox();
            this.btnAddComponent = new System.Windows.Forms.Button();
            this.btnSearchProvider = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtServiceVarientCost = new System.Windows.Forms.TextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.btnServiceVarientUpdate = new System.Windows.Forms.Button();
            this.btnServiceVarientSearch = new System.Windows.Forms.Button();
            this.btnServiceVarientDelete = new System.Windows.Forms.Button();
            this.btnServiceVarientAdd = new System.Windows.Forms.Button();
            this.grpVarientProduct = new System.Windows.Forms.GroupBox();
            this.linkLabelSupp = new System.Windows.Forms.LinkLabel();
            this.chkLevyTax = new System.Windows.Forms.CheckBox();
            this.btnProdImage = new System.Windows.Forms.Button();
            this.lblSupplierGuid = new System.Windows.Forms.Label();
            this.lblSupplierInfo = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.txtSP = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.itemtypeUnit = new System.Windows.Forms.ComboBox();
            this.lblSupplierLabel = new System.Windows.Forms.Label();
            this.cmbManufacturerVarient = new System.Windows.Forms.ComboBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.txtGetN = new System.Windows.Forms.TextBox();
            this.txtBuyN = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.chkDiscountbyManufacturer = new System.Windows.Forms.RadioButton();
            this.chkDiscountbySeller = new System.Windows.Forms.RadioButton();
            this.picproduct = new System.Windows.Forms.PictureBox();
            this.label39 = new System.Windows.Forms.Label();
            this.TxtServiceVarientAttribute = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtServiceVarientLot = new System.Windows.Forms.TextBox();
            this.textServiceVarientMRP = new System.Windows.Forms.TextBox();
            this.txtMPP = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.grpService_dateTimeExpiryDate = new System.Windows.Forms.DateTimePicker();
            this.grpService_txtStock = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.lblServiceCost = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtProductVarientDiscount = new System.Windows.Forms.TextBox();
            this.txtProductVarientBarCode = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.lblHSNNo = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbListManufacturer = new System.Windows.Forms.ComboBox();
            this.btnDeleteManufacturer = new System.Windows.Forms.Button();
            this.btnUpdateManufacturer = new System.Windows.Forms.Button();
            this.btnAddManufacturer = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.txtManufacturerName = new System.Windows.Forms.TextBox();
            this.grpTax = new System.Windows.Forms.GroupBox();
            this.label124 = new System.Windows.Forms.Label();
            this.txtTaxType = new System.Windows.Forms.TextBox();
            this.chkTaxDefault = new System.Windows.Forms.CheckBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.txtCess2Percent = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtCess2 = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.txtCess1Percent = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txtCess1 = new System.Windows.Forms.TextBox();
            this.txttaxes = new System.Windows.Forms.Label();
            this.cmbListOfTaxes = new System.Windows.Forms.ComboBox();
            this.btnTaxdelete = new System.Windows.Forms.Button();
            this.btnTaxAdd = new System.Windows.Forms.Button();
            this.richDescriptionTax = new System.Windows.Forms.RichTextBox();
            this.rbOnPurchase = new System.Windows.Forms.RadioButton();
            this.rbOnSale = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.btnTaxUpdate = new System.Windows.Forms.Button();
            this.txtTaxDescription = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txt1percent = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTax1Name = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cmblistdept = new System.Windows.Forms.ComboBox();
            this.btnDeptDelete = new System.Windows.Forms.Button();
            this.btnDeptUpdate = new System.Windows.Forms.Button();
            this.txtDeptContact = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDeptHead = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.BtnDeptAdd = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.txtDeptName = new System.Windows.Forms.TextBox();
            this.TabPageBalanceSheet = new System.Windows.Forms.TabPage();
            this.incomfromsalecommison = new System.Windows.Forms.Label();
            this.lblexpenses = new System.Windows.Forms.Label();
            this.lbl_tax = new System.Windows.Forms.Label();
            this.btnUpdateBS = new System.Windows.Forms.GroupBox();
            this.lblProfit = new System.Windows.Forms.Label();
            this.btnMore = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtTaxLiablitiesRS = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSalecommisionIncome = new System.Windows.Forms.TextBox();
            this.txtTaxLiablitiesSale = new System.Windows.Forms.TextBox();
            this.txtBTLateFee = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.txtBTSettlement = new System.Windows.Forms.TextBox();
            this.label143 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.txtTaxLiablitiesPurch = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtExpensesBT = new System.Windows.Forms.TextBox();
            this.lblSaleexpenses = new System.Windows.Forms.Label();
            this.txtSaleexpenses = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtLiabalitiesBT = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtCashBT = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtCHQ = new System.Windows.Forms.TextBox();
            this.txtCapitalBT = new System.Windows.Forms.TextBox();
            this.label145 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtCurrentAssetBT = new System.Windows.Forms.TextBox();
            this.txtFixedAssetBT = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtCashInBankBT = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.txtReceivableBT = new System.Windows.Forms.TextBox();
            this.labllastedit = new System.Windows.Forms.Label();
            this.btnRevertLastModification = new System.Windows.Forms.Button();
            this.btnModifyBalanceSheet = new System.Windows.Forms.Button();
            this.btnFixedAssetRevaluation = new System.Windows.Forms.Button();
            this.btnUpdateBt = new System.Windows.Forms.Button();
            this.lbldebitoutsanding = new System.Windows.Forms.Label();
            this.lblcreditoutstanding = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.BtnExportToExcel = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkProforma = new System.Windows.Forms.CheckBox();
            this.chkIncludeCancel = new System.Windows.Forms.CheckBox();
            this.cmbsalepurchase = new System.Windows.Forms.ComboBox();
            this.txtOfCustomerBusiness = new System.Windows.Forms.TextBox();
            this.lablBFromCustomer = new System.Windows.Forms.Label();
            this.cmbBusinessTypeSearch = new System.Windows.Forms.ComboBox();
            this.label131 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.cmbDept_BSheet = new System.Windows.Forms.ComboBox();
            this.btnSerachBSheet = new System.Windows.Forms.Button();
            this.txtCustomerBSheet = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.FYdateTo = new System.Windows.Forms.DateTimePicker();
            this.label56 = new System.Windows.Forms.Label();
            this.lblFyear = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.FYdateFrom = new System.Windows.Forms.DateTimePicker();
            this.grdViewBalanceSheet = new System.Windows.Forms.DataGridView();
            this.cmbFinancialYear = new System.Windows.Forms.ComboBox();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.button6 = new System.Windows.Forms.Button();
            this.txtHSNPath = new System.Windows.Forms.TextBox();
            this.label151 = new System.Windows.Forms.Label();
            this.chkdefaultcreden = new System.Windows.Forms.CheckBox();
            this.grpWeighingMachine = new System.Windows.Forms.GroupBox();
            this.label146 = new System.Windows.Forms.Label();
            this.cmbWeighingMachine = new System.Windows.Forms.ComboBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label88 = new System.Windows.Forms.Label();
            this.cmbChangePOS = new System.Windows.Forms.ComboBox();
            this.lblDatabasePath = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblCustomerGUID = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.btnRemovepartner = new System.Windows.Forms.Button();
            this.labelPartner = new System.Windows.Forms.Label();
            this.txtPartner = new System.Windows.Forms.TextBox();
            this.partnerEquitySave = new System.Windows.Forms.Button();
            this.textpartnerequity = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.btnPartnersearch = new System.Windows.Forms.Button();
            this.label148 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.chkRemoveSelvazo = new System.Windows.Forms.CheckBox();
            this.rbLinear = new System.Windows.Forms.RadioButton();
            this.rbQrCode = new System.Windows.Forms.RadioButton();
            this.txtInitial = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.grpUtility = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.btnUtilityPrintConcentForm = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.txtAdminStoreP = new System.Windows.Forms.TextBox();
            this.btnSavePassword = new System.Windows.Forms.Button();
            this.txtConfermPassword = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.btnSearchUserId = new System.Windows.Forms.Button();
            this.label114 = new System.Windows.Forms.Label();
            this.grpCreateStore = new System.Windows.Forms.GroupBox();
            this.txtAdminStore = new System.Windows.Forms.TextBox();
            this.btnSerachAdmin = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.btnStoreDelete = new System.Windows.Forms.Button();
            this.btnStoreUpdate = new System.Windows.Forms.Button();
            this.btnStoreAdd = new System.Windows.Forms.Button();
            this.label107 = new System.Windows.Forms.Label();
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.txtwatermark = new System.Windows.Forms.TextBox();
            this.radioImageWatermark = new System.Windows.Forms.RadioButton();
            this.radioTextWatermark = new System.Windows.Forms.RadioButton();
            this.btnAddSetting = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.txtFontPrescription = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.radioA6 = new System.Windows.Forms.RadioButton();
            this.radioA4 = new System.Windows.Forms.RadioButton();
            this.radioPOS = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.btnClosefinancialyear = new System.Windows.Forms.Button();
            this.txtCurrentFinancialYear = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
            this.label91 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.label50 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.button12 = new System.Windows.Forms.Button();
            this.btnDest = new System.Windows.Forms.Button();
            this.txtFilePathBackupDest = new System.Windows.Forms.TextBox();
            this.btnOrigin = new System.Windows.Forms.Button();
            this.txtFilePathBackupOrigin = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chkdelservices = new System.Windows.Forms.CheckBox();
            this.chkDelproduct = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label155 = new System.Windows.Forms.Label();
            this.btnSendtestemail = new System.Windows.Forms.Button();
            this.linklabelgmail = new System.Windows.Forms.LinkLabel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtMail_Subject = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.txtDisplay_Name = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtSmtp_Port = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtSmtp_Password = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtSmtp_UserID = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtSmtp_Client = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.Advance = new System.Windows.Forms.GroupBox();
            this.RichDKIM_Selector = new System.Windows.Forms.RichTextBox();
            this.richDKIM_PrivateKey = new System.Windows.Forms.RichTextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.txtDomain_Name = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txtTime_Interval = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.txtCIN = new System.Windows.Forms.TextBox();
            this.txtCompany_Address = new System.Windows.Forms.RichTextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.btnDeleteCompanyLogo = new System.Windows.Forms.Button();
            this.label110 = new System.Windows.Forms.Label();
            this.txtLogoHeight = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.txtlogowidth = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.PicCompanylogo = new System.Windows.Forms.PictureBox();
            this.txtCompany_logo = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblcurrencyMessage = new System.Windows.Forms.Label();
            this.cmbCurrency = new System.Windows.Forms.ComboBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabCustomer.SuspendLayout();
            this.grpSheduledDebit.SuspendLayout();
            this.grpdocument.SuspendLayout();
            this.grpcustomerdept.SuspendLayout();
            this.grpBankdetail.SuspendLayout();
            this.grpCustomerType.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.grpCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomer)).BeginInit();
            this.tabTransaction.SuspendLayout();
            this.tabdebitcredit.SuspendLayout();
            this.tabPageSalesPurchase.SuspendLayout();
            this.panelTransaction.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabSalesPurchaseReturn.SuspendLayout();
            this.grpUpdateQuantity.SuspendLayout();
            this.grpCustomerTranscation.SuspendLayout();
            this.grpSearchTransaction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_trans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewCustomerTransaction)).BeginInit();
            this.tabPageAdmin.SuspendLayout();
            this.tabAdmin.SuspendLayout();
            this.TabPageServices.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpServiceInfo.SuspendLayout();
            this.grpVarientServices.SuspendLayout();
            this.grpVarientProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picproduct)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.grpTax.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TabPageBalanceSheet.SuspendLayout();
            this.btnUpdateBS.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewBalanceSheet)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            this.grpWeighingMachine.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.grpUtility.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.grpCreateStore.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.Advance.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCompanylogo)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(81, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 29;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCustomer);
            this.tabControl1.Controls.Add(this.tabTransaction);
            this.tabControl1.Controls.Add(this.tabPageAdmin);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1084, 662);
            this.tabControl1.TabIndex = 0;
            // 
            // tabCustomer
            // 
            this.tabCustomer.BackColor = System.Drawing.Color.SeaGreen;
            this.tabCustomer.Controls.Add(this.clinkLabelcontact);
            this.tabCustomer.Controls.Add(this.clinkLabelTutorial);
            this.tabCustomer.Controls.Add(this.clinkLableRelease);
            this.tabCustomer.Controls.Add(this.grpSheduledDebit);
            this.tabCustomer.Controls.Add(this.grpdocument);
            this.tabCustomer.Controls.Add(this.lblCustomerUniqueID);
            this.tabCustomer.Controls.Add(this.btnCustomerSearch);
            this.tabCustomer.Controls.Add(this.grpcustomerdept);
            this.tabCustomer.Controls.Add(this.grpBankdetail);
            this.tabCustomer.Controls.Add(this.grpCustomerType);
            this.tabCustomer.Controls.Add(this.grpAddress);
            this.tabCustomer.Controls.Add(this.grpCustomer);
            this.tabCustomer.Controls.Add(this.grdCustomer);
            this.tabCustomer.Controls.Add(this.btnAddUpdateCustomer);
            this.tabCustomer.Controls.Add(this.btnDeleteCustomer);
            this.tabCustomer.Location = new System.Drawing.Point(4, 22);
            this.tabCustomer.Name = "tabCustomer";
            this.tabCustomer.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustomer.Size = new System.Drawing.Size(1076, 636);
            this.tabCustomer.TabIndex = 0;
            this.tabCustomer.Text = "Customer";
            // 
            // clinkLabelcontact
            // 
            this.clinkLabelcontact.AutoSize = true;
            this.clinkLabelcontact.Location = new System.Drawing.Point(807, 473);
            this.clinkLabelcontact.Name = "clinkLabelcontact";
            this.clinkLabelcontact.Size = new System.Drawing.Size(44, 13);
            this.clinkLabelcontact.TabIndex = 206;
            this.clinkLabelcontact.TabStop = true;
            this.clinkLabelcontact.Text = "Contact";
            this.clinkLabelcontact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clinkLabelcontact_LinkClicked);
            // 
            // clinkLabelTutorial
            // 
            this.clinkLabelTutorial.AutoSize = true;
            this.clinkLabelTutorial.Location = new System.Drawing.Point(745, 473);
            this.clinkLabelTutorial.Name = "clinkLabelTutorial";
            this.clinkLabelTutorial.Size = new System.Drawing.Size(42, 13);
            this.clinkLabelTutorial.TabIndex = 205;
            this.clinkLabelTutorial.TabStop = true;
            this.clinkLabelTutorial.Text = "Tutorial";
            this.clinkLabelTutorial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clinkLabelTutorial_LinkClicked);
            // 
            // clinkLableRelease
            // 
            this.clinkLableRelease.AutoSize = true;
            this.clinkLableRelease.Location = new System.Drawing.Point(647, 473);
            this.clinkLableRelease.Name = "clinkLableRelease";
            this.clinkLableRelease.Size = new System.Drawing.Size(78, 13);
            this.clinkLableRelease.TabIndex = 204;
            this.clinkLableRelease.TabStop = true;
            this.clinkLableRelease.Text = "Latest Release";
            this.clinkLableRelease.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clinkLableRelease_LinkClicked);
            // 
            // grpSheduledDebit
            // 
            this.grpSheduledDebit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSheduledDebit.Controls.Add(this.label150);
            this.grpSheduledDebit.Controls.Add(this.label142);
            this.grpSheduledDebit.Controls.Add(this.txtSheduleDiscount);
            this.grpSheduledDebit.Controls.Add(this.label65);
            this.grpSheduledDebit.Controls.Add(this.txtSheduleLateFee);
            this.grpSheduledDebit.Controls.Add(this.label17);
            this.grpSheduledDebit.Controls.Add(this.label113);
            this.grpSheduledDebit.Controls.Add(this.cmbDeptSedulDebit);
            this.grpSheduledDebit.Controls.Add(this.cmbRecurring);
            this.grpSheduledDebit.Controls.Add(this.label105);
            this.grpSheduledDebit.Controls.Add(this.dateTimePickerSheduleddate);
            this.grpSheduledDebit.Controls.Add(this.label67);
            this.grpSheduledDebit.Controls.Add(this.lblOfferings);
            this.grpSheduledDebit.Controls.Add(this.cmbServicesVarientDebitCreditCustomer);
            this.grpSheduledDebit.Controls.Add(this.btnServicesearchCustomer);
            this.grpSheduledDebit.Controls.Add(this.rbSheduledSale);
            this.grpSheduledDebit.Controls.Add(this.rbSheduledPurchase);
            this.grpSheduledDebit.Controls.Add(this.txtDebitCreditAmount);
            this.grpSheduledDebit.Controls.Add(this.label66);
            this.grpSheduledDebit.Controls.Add(this.label51);
            this.grpSheduledDebit.Controls.Add(this.cmbServicesDebitCreditCustomer);
            this.grpSheduledDebit.Controls.Add(this.button2);
            this.grpSheduledDebit.Controls.Add(this.lstServicesDebitCreditCustomer);
            this.grpSheduledDebit.Controls.Add(this.button3);
            this.grpSheduledDebit.Location = new System.Drawing.Point(642, 3);
            this.grpSheduledDebit.Name = "grpSheduledDebit";
            this.grpSheduledDebit.Size = new System.Drawing.Size(415, 239);
            this.grpSheduledDebit.TabIndex = 6;
            this.grpSheduledDebit.TabStop = false;
            this.grpSheduledDebit.Text = "Sheduled Transaction";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Enabled = false;
            this.label150.Location = new System.Drawing.Point(13, 220);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(296, 13);
            this.label150.TabIndex = 136;
            this.label150.Text = "[Press Ctrl + U to see transaction pushed through this feature]";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Enabled = false;
            this.label142.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label142.Location = new System.Drawing.Point(13, 199);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(339, 13);
            this.label142.TabIndex = 135;
            this.label142.Text = "[Payment schedule is ideal for recurring payment of product && services]";
            // 
            // txtSheduleDiscount
            // 
            this.txtSheduleDiscount.Location = new System.Drawing.Point(231, 130);
            this.txtSheduleDiscount.Name = "txtSheduleDiscount";
            this.txtSheduleDiscount.Size = new System.Drawing.Size(58, 20);
            this.txtSheduleDiscount.TabIndex = 11;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Enabled = false;
            this.label65.Location = new System.Drawing.Point(164, 134);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(63, 13);
            this.label65.TabIndex = 10;
            this.label65.Text = "Discount(%)";
            // 
            // txtSheduleLateFee
            // 
            this.txtSheduleLateFee.Location = new System.Drawing.Point(91, 130);
            this.txtSheduleLateFee.Name = "txtSheduleLateFee";
            this.txtSheduleLateFee.Size = new System.Drawing.Size(58, 20);
            this.txtSheduleLateFee.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Enabled = false;
            this.label17.Location = new System.Drawing.Point(14, 134);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 132;
            this.label17.Text = "Late Fee(%)";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Enabled = false;
            this.label113.Location = new System.Drawing.Point(14, 19);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(62, 13);
            this.label113.TabIndex = 130;
            this.label113.Text = "Department";
            // 
            // cmbDeptSedulDebit
            // 
            this.cmbDeptSedulDebit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeptSedulDebit.FormattingEnabled = true;
            this.cmbDeptSedulDebit.Location = new System.Drawing.Point(91, 15);
            this.cmbDeptSedulDebit.Name = "cmbDeptSedulDebit";
            this.cmbDeptSedulDebit.Size = new System.Drawing.Size(198, 21);
            this.cmbDeptSedulDebit.TabIndex = 0;
            // 
            // cmbRecurring
            // 
            this.cmbRecurring.FormattingEnabled = true;
            this.cmbRecurring.Items.AddRange(new object[] {
            "One time",
            "Monthly",
            "Quaterly"});
            this.cmbRecurring.Location = new System.Drawing.Point(191, 107);
            this.cmbRecurring.Name = "cmbRecurring";
            this.cmbRecurring.Size = new System.Drawing.Size(98, 21);
            this.cmbRecurring.TabIndex = 8;
            this.cmbRecurring.Text = "One time";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Enabled = false;
            this.label105.Location = new System.Drawing.Point(16, 111);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(30, 13);
            this.label105.TabIndex = 127;
            this.label105.Text = "Date";
            // 
            // dateTimePickerSheduleddate
            // 
            this.dateTimePickerSheduleddate.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerSheduleddate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSheduleddate.Location = new System.Drawing.Point(91, 107);
            this.dateTimePickerSheduleddate.Name = "dateTimePickerSheduleddate";
            this.dateTimePickerSheduleddate.Size = new System.Drawing.Size(98, 20);
            this.dateTimePickerSheduleddate.TabIndex = 7;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Enabled = false;
            this.label67.Location = new System.Drawing.Point(14, 64);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(40, 13);
            this.label67.TabIndex = 125;
            this.label67.Text = "Variant";
            // 
            // lblOfferings
            // 
            this.lblOfferings.AutoSize = true;
            this.lblOfferings.Enabled = false;
            this.lblOfferings.Location = new System.Drawing.Point(14, 42);
            this.lblOfferings.Name = "lblOfferings";
            this.lblOfferings.Size = new System.Drawing.Size(49, 13);
            this.lblOfferings.TabIndex = 124;
            this.lblOfferings.Text = "Offerings";
            // 
            // cmbServicesVarientDebitCreditCustomer
            // 
            this.cmbServicesVarientDebitCreditCustomer.FormattingEnabled = true;
            this.cmbServicesVarientDebitCreditCustomer.Location = new System.Drawing.Point(91, 60);
            this.cmbServicesVarientDebitCreditCustomer.Name = "cmbServicesVarientDebitCreditCustomer";
            this.cmbServicesVarientDebitCreditCustomer.Size = new System.Drawing.Size(198, 21);
            this.cmbServicesVarientDebitCreditCustomer.TabIndex = 3;
            this.cmbServicesVarientDebitCreditCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbServicesVarientDebitCreditCustomer_SelectedIndexChanged);
            // 
            // btnServicesearchCustomer
            // 
            this.btnServicesearchCustomer.Location = new System.Drawing.Point(329, 37);
            this.btnServicesearchCustomer.Name = "btnServicesearchCustomer";
            this.btnServicesearchCustomer.Size = new System.Drawing.Size(63, 22);
            this.btnServicesearchCustomer.TabIndex = 2;
            this.btnServicesearchCustomer.Text = "Search";
            this.btnServicesearchCustomer.UseVisualStyleBackColor = true;
            this.btnServicesearchCustomer.Click += new System.EventHandler(this.btnServicesearchCustomer_Click);
            // 
            // rbSheduledSale
            // 
            this.rbSheduledSale.AutoSize = true;
            this.rbSheduledSale.Checked = true;
            this.rbSheduledSale.Location = new System.Drawing.Point(329, 61);
            this.rbSheduledSale.Name = "rbSheduledSale";
            this.rbSheduledSale.Size = new System.Drawing.Size(46, 17);
            this.rbSheduledSale.TabIndex = 4;
            this.rbSheduledSale.TabStop = true;
            this.rbSheduledSale.Text = "Sale";
            this.rbSheduledSale.UseVisualStyleBackColor = true;
            // 
            // rbSheduledPurchase
            // 
            this.rbSheduledPurchase.AutoSize = true;
            this.rbSheduledPurchase.Location = new System.Drawing.Point(329, 83);
            this.rbSheduledPurchase.Name = "rbSheduledPurchase";
            this.rbSheduledPurchase.Size = new System.Drawing.Size(70, 17);
            this.rbSheduledPurchase.TabIndex = 6;
            this.rbSheduledPurchase.Text = "Purchase";
            this.rbSheduledPurchase.UseVisualStyleBackColor = true;
            // 
            // txtDebitCreditAmount
            // 
            this.txtDebitCreditAmount.Enabled = false;
            this.txtDebitCreditAmount.Location = new System.Drawing.Point(91, 83);
            this.txtDebitCreditAmount.Name = "txtDebitCreditAmount";
            this.txtDebitCreditAmount.Size = new System.Drawing.Size(198, 20);
            this.txtDebitCreditAmount.TabIndex = 5;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Enabled = false;
            this.label66.Location = new System.Drawing.Point(14, 88);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(43, 13);
            this.label66.TabIndex = 117;
            this.label66.Text = "Amount";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ForeColor = System.Drawing.Color.DarkRed;
            this.label51.Location = new System.Drawing.Point(7, 81);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(0, 13);
            this.label51.TabIndex = 92;
            // 
            // cmbServicesDebitCreditCustomer
            // 
            this.cmbServicesDebitCreditCustomer.FormattingEnabled = true;
            this.cmbServicesDebitCreditCustomer.Location = new System.Drawing.Point(91, 38);
            this.cmbServicesDebitCreditCustomer.Name = "cmbServicesDebitCreditCustomer";
            this.cmbServicesDebitCreditCustomer.Size = new System.Drawing.Size(198, 21);
            this.cmbServicesDebitCreditCustomer.TabIndex = 1;
            this.cmbServicesDebitCreditCustomer.SelectedIndexChanged += new System.EventHandler(this.cmbServicesDebitCreditCustomer_SelectedIndexChanged);
            this.cmbServicesDebitCreditCustomer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbServicesDebitCreditCustomer_KeyDown);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(363, 154);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(28, 22);
            this.button2.TabIndex = 13;
            this.button2.Text = "-";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lstServicesDebitCreditCustomer
            // 
            this.lstServicesDebitCreditCustomer.FormattingEnabled = true;
            this.lstServicesDebitCreditCustomer.Location = new System.Drawing.Point(16, 153);
            this.lstServicesDebitCreditCustomer.Name = "lstServicesDebitCreditCustomer";
            this.lstServicesDebitCreditCustomer.Size = new System.Drawing.Size(305, 43);
            this.lstServicesDebitCreditCustomer.TabIndex = 12;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(329, 154);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(28, 22);
            this.button3.TabIndex = 12;
            this.button3.Text = "+";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // grpdocument
            // 
            this.grpdocument.Controls.Add(this.btnAddDoc);
            this.grpdocument.Controls.Add(this.btnRemoveDoc);
            this.grpdocument.Controls.Add(this.lstListOfDocument);
            this.grpdocument.Controls.Add(this.txtFileToUpload);
            this.grpdocument.Controls.Add(this.button1);
            this.grpdocument.Location = new System.Drawing.Point(314, 140);
            this.grpdocument.Name = "grpdocument";
            this.grpdocument.Size = new System.Drawing.Size(315, 150);
            this.grpdocument.TabIndex = 2;
            this.grpdocument.TabStop = false;
            this.grpdocument.Text = "Uploads documets";
            // 
            // btnAddDoc
            // 
            this.btnAddDoc.Location = new System.Drawing.Point(268, 37);
            this.btnAddDoc.Name = "btnAddDoc";
            this.btnAddDoc.Size = new System.Drawing.Size(22, 22);
            this.btnAddDoc.TabIndex = 2;
            this.btnAddDoc.Text = "+";
            this.btnAddDoc.UseVisualStyleBackColor = true;
            this.btnAddDoc.Click += new System.EventHandler(this.btnAddDoc_Click);
            // 
            // btnRemoveDoc
            // 
            this.btnRemoveDoc.Location = new System.Drawing.Point(293, 37);
            this.btnRemoveDoc.Name = "btnRemoveDoc";
            this.btnRemoveDoc.Size = new System.Drawing.Size(22, 22);
            this.btnRemoveDoc.TabIndex = 3;
            this.btnRemoveDoc.Text = "-";
            this.btnRemoveDoc.UseVisualStyleBackColor = true;
            this.btnRemoveDoc.Click += new System.EventHandler(this.btnRemoveDoc_Click);
            // 
            // lstListOfDocument
            // 
            this.lstListOfDocument.FormattingEnabled = true;
            this.lstListOfDocument.Location = new System.Drawing.Point(10, 61);
            this.lstListOfDocument.Name = "lstListOfDocument";
            this.lstListOfDocument.Size = new System.Drawing.Size(302, 82);
            this.lstListOfDocument.TabIndex = 2;
            this.lstListOfDocument.DoubleClick += new System.EventHandler(this.lstListOfDocument_DoubleClick);
            // 
            // txtFileToUpload
            // 
            this.txtFileToUpload.Location = new System.Drawing.Point(96, 16);
            this.txtFileToUpload.Name = "txtFileToUpload";
            this.txtFileToUpload.Size = new System.Drawing.Size(218, 20);
            this.txtFileToUpload.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 22);
            this.button1.TabIndex = 0;
            this.button1.Text = "Browse..";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblCustomerUniqueID
            // 
            this.lblCustomerUniqueID.AutoSize = true;
            this.lblCustomerUniqueID.Location = new System.Drawing.Point(314, 475);
            this.lblCustomerUniqueID.Name = "lblCustomerUniqueID";
            this.lblCustomerUniqueID.Size = new System.Drawing.Size(26, 13);
            this.lblCustomerUniqueID.TabIndex = 109;
            this.lblCustomerUniqueID.Text = "UID";
            this.lblCustomerUniqueID.Click += new System.EventHandler(this.lblCustomerUniqueID_Click);
            // 
            // btnCustomerSearch
            // 
            this.btnCustomerSearch.AutoSize = true;
            this.btnCustomerSearch.Location = new System.Drawing.Point(893, 466);
            this.btnCustomerSearch.Name = "btnCustomerSearch";
            this.btnCustomerSearch.Size = new System.Drawing.Size(63, 23);
            this.btnCustomerSearch.TabIndex = 6;
            this.btnCustomerSearch.Text = "Search";
            this.btnCustomerSearch.UseVisualStyleBackColor = true;
            this.btnCustomerSearch.Click += new System.EventHandler(this.btnCustomerSearch_Click);
            // 
            // grpcustomerdept
            // 
            this.grpcustomerdept.Controls.Add(this.lblmsg);
            this.grpcustomerdept.Controls.Add(this.cmbCustomerDepartment);
            this.grpcustomerdept.Controls.Add(this.BtnRemovedept);
            this.grpcustomerdept.Controls.Add(this.listboxDept);
            this.grpcustomerdept.Controls.Add(this.btnaddDept);
            this.grpcustomerdept.Location = new System.Drawing.Point(314, 353);
            this.grpcustomerdept.Name = "grpcustomerdept";
            this.grpcustomerdept.Size = new System.Drawing.Size(315, 113);
            this.grpcustomerdept.TabIndex = 4;
            this.grpcustomerdept.TabStop = false;
            this.grpcustomerdept.Text = "Department";
            // 
            // lblmsg
            // 
            this.lblmsg.AutoSize = true;
            this.lblmsg.ForeColor = System.Drawing.Color.DarkRed;
            this.lblmsg.Location = new System.Drawing.Point(7, 81);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(0, 13);
            this.lblmsg.TabIndex = 92;
            // 
            // cmbCustomerDepartment
            // 
            this.cmbCustomerDepartment.FormattingEnabled = true;
            this.cmbCustomerDepartment.Location = new System.Drawing.Point(8, 15);
            this.cmbCustomerDepartment.Name = "cmbCustomerDepartment";
            this.cmbCustomerDepartment.Size = new System.Drawing.Size(244, 21);
            this.cmbCustomerDepartment.TabIndex = 0;
            // 
            // BtnRemovedept
            // 
            this.BtnRemovedept.Location = new System.Drawing.Point(283, 15);
            this.BtnRemovedept.Name = "BtnRemovedept";
            this.BtnRemovedept.Size = new System.Drawing.Size(22, 22);
            this.BtnRemovedept.TabIndex = 2;
            this.BtnRemovedept.Text = "-";
            this.BtnRemovedept.UseVisualStyleBackColor = true;
            this.BtnRemovedept.Click += new System.EventHandler(this.BtnRemovedept_Click);
            // 
            // listboxDept
            // 
            this.listboxDept.FormattingEnabled = true;
            this.listboxDept.Location = new System.Drawing.Point(8, 38);
            this.listboxDept.Name = "listboxDept";
            this.listboxDept.Size = new System.Drawing.Size(299, 69);
            this.listboxDept.TabIndex = 3;
            // 
            // btnaddDept
            // 
            this.btnaddDept.Location = new System.Drawing.Point(259, 15);
            this.btnaddDept.Name = "btnaddDept";
            this.btnaddDept.Size = new System.Drawing.Size(22, 22);
            this.btnaddDept.TabIndex = 1;
            this.btnaddDept.Text = "+";
            this.btnaddDept.UseVisualStyleBackColor = true;
            this.btnaddDept.Click += new System.EventHandler(this.btnaddDept_Click);
            // 
            // grpBankdetail
            // 
            this.grpBankdetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBankdetail.Controls.Add(this.textBox4);
            this.grpBankdetail.Controls.Add(this.label89);
            this.grpBankdetail.Controls.Add(this.txtBankaccount);
            this.grpBankdetail.Controls.Add(this.label7);
            this.grpBankdetail.Controls.Add(this.cmbAccount);
            this.grpBankdetail.Controls.Add(this.label6);
            this.grpBankdetail.Controls.Add(this.richtxtBankaddress);
            this.grpBankdetail.Controls.Add(this.btnDeleteBank);
            this.grpBankdetail.Controls.Add(this.txtBankNEFT);
            this.grpBankdetail.Controls.Add(this.btnBankAddUpdate);
            this.grpBankdetail.Controls.Add(this.label1);
            this.grpBankdetail.Controls.Add(this.txtBankname);
            this.grpBankdetail.Controls.Add(this.label4);
            this.grpBankdetail.Controls.Add(this.txtBankACHolderName);
            this.grpBankdetail.Controls.Add(this.label5);
            this.grpBankdetail.Location = new System.Drawing.Point(643, 256);
            this.grpBankdetail.Name = "grpBankdetail";
            this.grpBankdetail.Size = new System.Drawing.Size(415, 207);
            this.grpBankdetail.TabIndex = 10;
            this.grpBankdetail.TabStop = false;
            this.grpBankdetail.Text = "Bank Detail";
            // 
            // textBox4
            // 
            this.textBox4.Enabled = false;
            this.textBox4.Location = new System.Drawing.Point(181, 157);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(188, 20);
            this.textBox4.TabIndex = 6;
            this.textBox4.Leave += new System.EventHandler(this.textBox4_Leave);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(36, 155);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(52, 13);
            this.label89.TabIndex = 97;
            this.label89.Text = "Balance :";
            // 
            // txtBankaccount
            // 
            this.txtBankaccount.Location = new System.Drawing.Point(181, 35);
            this.txtBankaccount.Name = "txtBankaccount";
            this.txtBankaccount.Size = new System.Drawing.Size(188, 20);
            this.txtBankaccount.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 93;
            this.label7.Text = "Account Number :";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.Location = new System.Drawing.Point(181, 11);
InitializeComponentPart2();
InitializeComponentPart3();
InitializeComponentPart4();
InitializeComponentPart5();
        }

        #endregion
    }
}
