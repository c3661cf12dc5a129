/*
 * Declares the per-window state of the FrmCustomer form: working decimals, flags, GUIDs and row
 * indices; domain objects such as Customer, Transaction, Store and Tax; the service objects;
 * lookup dictionaries and lists; and the Windows Forms controls. It also binds three Win32
 * functions from User32.dll and Kernel32.dll through platform invoke. All fields are instance
 * fields, so two open FrmCustomer windows never share a value. Most reference fields have no
 * initializer and stay null until assigned, so code must set them before dereferencing them. The
 * empty _docRef map is the only field created with new.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SELVAZO.SERVICES;
using SELVAZO.CORE;
using System.Net.Mail;
using System.Data.SqlTypes;
using System.Security.Principal;
using System.Runtime.InteropServices;
using WebCam_Capture;
using System.Management;
using System.Threading;
using SELVAZO.DATA;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ListViewItem = System.Windows.Forms.ListViewItem;
using System.Diagnostics.Eventing.Reader;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        /// <summary>
        /// These decimal fields keep base-ten values exact, so 0.10 + 0.20 gives exactly 0.30 with
        /// no binary rounding error. The explicit = 0 on each one is the same value a decimal field
        /// would get by default.
        /// </summary>
        private decimal _OldPendingValue = 0;
        /// <summary>
        /// Starts false, the default for bool. _OldPendingValue and _PreviousPending are separate
        /// fields, so changing one never updates the other.
        /// </summary>
        private bool _PendingStatusChanged = false;
        private decimal _PreviousPending = 0;
        private decimal _LateFee = 0;
        private decimal _Settlement = 0;
        /// <summary>
        /// _Customer, _CustomerEdit, _Operator, _PowerCustomer, _StorePowerCustomer and _partner
        /// have no initializer. Each is null until assigned, and reading a member through one
        /// before then throws NullReferenceException.
        /// </summary>
        private Customer _Customer;
        private decimal _PartialAmt = 0;
        private Customer _CustomerEdit;
        private Customer _Operator;
        private Customer _PowerCustomer;
        private Customer _StorePowerCustomer;
        /// <summary>
        /// Like the Customer fields, _BalanceSheet, _trasaction, _globalSettings, _sheduler and
        /// _Store start null. A null check is the only way to tell whether one has been set.
        /// </summary>
        private Balancesheet _BalanceSheet;
        private Transaction _trasaction;
        private GlobalSettings _globalSettings;
        private Sheduler _sheduler;
        /// <summary>
        /// Initonce, Initheaderonce and ClearFieldOfProduct are the only bool fields given true as
        /// their start value. Every other bool here starts false, either explicitly or by default.
        /// </summary>
        private bool Initonce = true;
        private bool Initheaderonce = true;
        private Store _Store;
        /// <summary>
        /// matching_itm, IsIGSTApplicable, _DebitCreditTransaction, ClearFieldOfProduct,
        /// _differentTaxRate and the other declarations with no access keyword default to private
        /// in C#. They have the same access as the fields marked private.
        /// </summary>
        MatchingItems matching_itm;
        private Customer _partner;
        /// <summary>
        /// Guid is a struct, so OffringSearchGuid can never be null. Until it is assigned it holds
        /// default(Guid), and a Guid? would be needed to represent "no value".
        /// </summary>
        private Guid OffringSearchGuid;
        /// <summary>
        /// Tax1 and Tax2 are separate references. Assigning the same Tax object to both makes a
        /// change through one visible through the other, while different objects stay independent.
        /// </summary>
        private Tax Tax1;
        private Tax Tax2;
        bool IsIGSTApplicable = false;
        Transaction _DebitCreditTransaction;
        /// <summary>
        /// The only field built at construction, so Add, TryGetValue and ContainsKey work on it
        /// without a null check. Add with a key already present throws ArgumentException, the
        /// indexer setter replaces the old value, and reading a missing key through the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> _docRef = new Dictionary<string, string>();
        bool ClearFieldOfProduct = true;
        /// <summary>
        /// Has no initializer, unlike _docRef, so it is null rather than empty until a list is
        /// assigned. Calling Add or Count on it before then throws.
        /// </summary>
        List<decimal> _differentTaxRate;
        /// <summary>
        /// Keyed by Guid, which compares by value, so two Guid instances with the same 128 bits
        /// find the same entry. The map starts null and must be created before use.
        /// </summary>
        private Dictionary<Guid, string> EmpSalary;
        #region Services
        /// <summary>
        /// The service fields are built by InitServices, on one database context, when the form is
        /// constructed.
        /// </summary>
        private CustomerServices _customerServices;
        /// <summary>
        /// Its type is ServiceVarient, not a services class, though it sits among the service
        /// fields. Like them, it starts null.
        /// </summary>
        private ServiceVarient _NewServiceVarient;
        private DocumentServices _customerDocServices;
        private DepartmentServices _departmentServices;
        private AdminServices _adminservice;
        private TaxServices _taxServices;
        private ManufacturerServices _ManufacturerServices;
        /// <summary>
        /// Built by InitServices like the services above.
        /// </summary>
        private TransactionServices _TransactionServices;
        private GlobalSettingsServices _globalSettingsServices;
        private GeneralTemplateServices _generalTemplateServices;
        private OrderItemServices _orderItemService;
        private Gstr1Services _gstr1Services;
        private ServiceVarientServices _varientServices;

        /// <summary>
        /// The only field in this region declared without the private keyword. It is still private
        /// by default.
        /// </summary>
        QueuedEmailService _queuedEmailService;
        private BalancesheetServices _balancesheetServices;
        /// <summary>
        /// Declared separately from _balancesheetServices with its own type,
        /// BalancesheetBackupServices. The two fields can therefore refer to different objects.
        /// </summary>
        private BalancesheetBackupServices _balancesheetServicesbk;
        private StoreServices _StoreServices;
        #endregion
        /// <summary>
        /// A Guid struct, so it starts as default(Guid) rather than null. Comparisons with other
        /// Guid values use value equality.
        /// </summary>
        private Guid _StoreGUID;
        private Department ActiveDepartment;
        /// <summary>
        /// Starts false. chkSuperceded is a separate control, so checking that box leaves this
        /// field unchanged unless code copies Checked into it.
        /// </summary>
        private bool _Superceded = false;
        /// <summary>
        /// Unlike the Guid fields, this is a string, so it starts null. Comparing it with == is
        /// ordinal and case sensitive: "AB" and "ab" differ, so a Guid written in upper case will
        /// not match its lower-case ToString() text.
        /// </summary>
        private string _TransactionGUID;
        /// <summary>
        /// Starts at 0 like _TaxTotal. Both are decimal, so a product such as 3 × 33.33 gives
        /// exactly 99.99.
        /// </summary>
        private decimal _price = 0;
        private decimal _TaxTotal = 0;
        /// <summary>
        /// dicTaxes and _eCommerceVendor map Guid keys to strings and start null. Each key can
        /// appear at most once, so adding a Guid that is already present with Add throws.
        /// </summary>
        private Dictionary<System.Guid, string> dicTaxes;
        Dictionary<System.Guid, string> _eCommerceVendor;
        /// <summary>
        /// tTip and toolTip1 are separate ToolTip fields. A ToolTip shows only the texts registered
        /// on that same instance with SetToolTip, so text set on one is not shown by the other.
        /// </summary>
        private System.Windows.Forms.ToolTip tTip;
        /// <summary>
        /// bEditTransaction and bEditCustomer have no initializer and start false.
        /// </summary>
        private bool bEditTransaction;
        private bool bEditCustomer;
        /// <summary>
        /// These row indices start at 0, which is also the index of a DataGridView's first row. The
        /// start value alone cannot tell "no row yet" apart from "row 0".
        /// </summary>
        int RowPreviousIndexOfTran = 0;
        int RowPreviousIndexOfCust = 0;
        int RowPreviousIndexOfService = 0;
        /// <summary>
        /// Starts null. Once assigned, a List keeps insertion order and allows duplicates, so two
        /// equal HSNTax entries would both be kept.
        /// </summary>
        private List<HSNTax> _ListOfHSNTax;
        /// <summary>
        /// String-keyed and null until created. With the default comparer, keys are case sensitive,
        /// so "A.pdf" and "a.pdf" would be two entries.
        /// </summary>
        Dictionary<string, string> _FileToUpload;
        /// <summary>
        /// List&lt;String&gt; and List&lt;string&gt; are the same type. String is the framework
        /// name behind the C# keyword.
        /// </summary>
        private List<String> _POS;
        /// <summary>
        /// Null until assigned. Concatenating a null string with + yields the other operand, so
        /// null + "100" gives "100".
        /// </summary>
        string _CurrencySymbol;
        /// <summary>
        /// Starts null like the service fields. It is a separate reference, so it points to the
        /// same context as a service only if the same object is assigned to both.
        /// </summary>
        SelvazoDbContext _dbContext;
        #region "Selvazo POS"

        /// <summary>
        /// An int with no initializer, so it starts at 0 until a year value is stored.
        /// </summary>
        private int CurrentFinancialYear;
        #endregion

        #region "Webcam"
        /// <time>
        /// Webcam 
        /// </time>

        System.Drawing.Image ImageTaken;
        /// <summary>
        /// cImagePath and cImagePathproduct are strings and start null. File APIs given a null path
        /// throw ArgumentNullException.
        /// </summary>
        string cImagePath;
        /// <summary>
        /// Spelled System.Drawing.Image because both System.Drawing and iTextSharp.text, which are
        /// imported above, declare a type named Image. The bare name would be ambiguous and would
        /// not compile.
        /// </summary>
        System.Drawing.Image ImageTakenproduct;
        string cImagePathproduct;
        #endregion

        #region "Custom Search"
        /// <summary>
        /// These start at 0, the index of a ComboBox's first item. ComboBox itself reports -1
        /// through SelectedIndex when nothing is selected.
        /// </summary>
        int selectedIndexOfBusinessSearch = 0;
        int selectedIndexOfSaleOrPurchase = 0;
        #endregion

        /// <summary>
        /// An IContainer is the Windows Forms hook for tracking components. Components such as a
        /// Timer or ToolTip created with it as a constructor argument are disposed when the
        /// container is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// From here down, each control field is a private reference to a control of the type
        /// shown. It holds nothing until a control is created and assigned to it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabTransaction;
        private System.Windows.Forms.GroupBox grpCustomerTranscation;
        private System.Windows.Forms.Label lblCustID;
        /// <summary>
        /// A DataGridView raises cell and selection events by row and column index. The
        /// RowPreviousIndexOf fields above are ints of the same kind.
        /// </summary>
        private System.Windows.Forms.DataGridView grdViewCustomerTransaction;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbCustomerSearchAttribute;
        private System.Windows.Forms.TextBox txtCustId;
        private System.Windows.Forms.TabPage tabPageAdmin;
        private System.Windows.Forms.Button BtnDeptAdd;
        private System.Windows.Forms.Button btnPrintDoctorPrescription;
        private System.Windows.Forms.Button btnPrintInvoice;
        private System.Windows.Forms.Label lblCustomId;
        private System.Windows.Forms.Button btnTaxUpdate;
        private System.Windows.Forms.PictureBox Pic_trans;
        private System.Windows.Forms.Button btnNewTransaction;
        private System.Windows.Forms.TabControl tabAdmin;
        private System.Windows.Forms.TabPage TabPageServices;
        private System.Windows.Forms.TabPage TabPageBalanceSheet;
        private System.Windows.Forms.GroupBox grpTax;
        private System.Windows.Forms.Label txtTaxDescription;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// TextBox.Text is always a string, so numeric fields such as this one must be parsed.
        /// decimal.Parse("18") returns 18, "18%" throws FormatException, and decimal.TryParse
        /// returns false for "18%" instead of throwing.
        /// </summary>
        private System.Windows.Forms.TextBox txt1percent;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtTax1Name;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDeptContact;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtDeptHead;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtDeptName;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnAddManufacturer;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtManufacturerName;
        private System.Windows.Forms.GroupBox grpSearchTransaction;
        private System.Windows.Forms.Button btnSearchTransaction;
        /// <summary>
        /// DateTimePicker.Value carries a time of day as well as a date. A range from datefrom to
        /// dateTo compared on Value includes that time, and Value.Date trims it to midnight.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker datefrom;
        private System.Windows.Forms.CheckBox chkAllTransaction;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Label lblTransactionId;
        /// <summary>
        /// Spelled out because System.Threading, also imported, has its own Timer. This Windows
        /// Forms Timer raises Tick on the UI thread, starts disabled, and uses a 100 millisecond
        /// Interval unless another is set.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.DataGridView grdViewBalanceSheet;
        /// <summary>
        /// A ComboBox returns its chosen entry as object through SelectedItem, or null when nothing
        /// is selected. Casting that null to a struct type throws.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFinancialYear;
        private System.Windows.Forms.Label lblFyear;
        private System.Windows.Forms.Button BtnExportToExcel;
        private System.Windows.Forms.DateTimePicker FYdateTo;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.DateTimePicker FYdateFrom;
        private System.Windows.Forms.TextBox txtCustomerBSheet;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button btnSerachBSheet;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox cmbDept_BSheet;
        private System.Windows.Forms.Button btnTaxAdd;
        private System.Windows.Forms.RichTextBox richDescriptionTax;
        /// <summary>
        /// RadioButtons with AutoCheck on, the default, clear each other only when they share the
        /// same parent control. rbOnPurchase and rbOnSale are exclusive only if they sit in one
        /// container.
        /// </summary>
        private System.Windows.Forms.RadioButton rbOnPurchase;
        private System.Windows.Forms.RadioButton rbOnSale;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label txttaxes;
        private System.Windows.Forms.ComboBox cmbListOfTaxes;
        private System.Windows.Forms.Button btnTaxdelete;
        private System.Windows.Forms.Button btnDeptDelete;
        private System.Windows.Forms.Button btnDeptUpdate;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmblistdept;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblcurrencyMessage;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.TabPage tabCustomer;
        private System.Windows.Forms.GroupBox grpdocument;
        private System.Windows.Forms.Button btnAddDoc;
        private System.Windows.Forms.Button btnRemoveDoc;
        /// <summary>
        /// A ListBox's Items keeps insertion order and allows duplicates. The same document entry
        /// added twice shows twice.
        /// </summary>
        private System.Windows.Forms.ListBox lstListOfDocument;
        private System.Windows.Forms.TextBox txtFileToUpload;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblCustomerUniqueID;
        private System.Windows.Forms.Button btnCustomerSearch;
        private System.Windows.Forms.GroupBox grpcustomerdept;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.ComboBox cmbCustomerDepartment;
        private System.Windows.Forms.Button BtnRemovedept;
        private System.Windows.Forms.ListBox listboxDept;
        private System.Windows.Forms.Button btnaddDept;
        private System.Windows.Forms.GroupBox grpBankdetail;
        private System.Windows.Forms.TextBox txtBankaccount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RichTextBox richtxtBankaddress;
        private System.Windows.Forms.Button btnDeleteBank;
        private System.Windows.Forms.TextBox txtBankNEFT;
        private System.Windows.Forms.Button btnBankAddUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBankname;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBankACHolderName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpCustomerType;
        /// <summary>
        /// These CheckBoxes are independent of one another, unlike radio buttons. Any mix of
        /// chkVendor, chkPatient, chkDoctor, chkAdministrator, chkstaff, chkstudent and chkOther
        /// can be checked at the same time.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVendor;
        private System.Windows.Forms.CheckBox chkPatient;
        private System.Windows.Forms.CheckBox chkDoctor;
        private System.Windows.Forms.CheckBox chkAdministrator;
        private System.Windows.Forms.CheckBox chkstaff;
        private System.Windows.Forms.GroupBox grpAddress;
        private System.Windows.Forms.RichTextBox richTxtAddress;
        private System.Windows.Forms.TextBox txtPermantCountry;
        private System.Windows.Forms.Label lblPermantCountry;
        private System.Windows.Forms.TextBox txtPermantArea;
        private System.Windows.Forms.Label lblPermantArea;
        private System.Windows.Forms.TextBox txtPermantPinCode;
        private System.Windows.Forms.Label lblPinCode1;
        private System.Windows.Forms.Label lblAddressLine1;
        private System.Windows.Forms.GroupBox grpCustomer;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtdoctorRegistration;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Value always holds a date, since a DateTimePicker cannot be empty unless ShowCheckBox is
        /// used. An unedited picker therefore still reports a value.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox txtCustPhone;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.TextBox txtUID;
        private System.Windows.Forms.Label lblCustDOB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPan;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.Label lblFax;
        /// <summary>
        /// radioFemale and radioMale clear each other only if they share a parent. If neither is
        /// checked, both report Checked as false.
        /// </summary>
        private System.Windows.Forms.RadioButton radioFemale;
        /// <summary>
        /// System.Net.Mail is imported above. Its MailAddress constructor throws FormatException
        /// for text that is not a valid address, such as "name@", and ArgumentException for an
        /// empty string.
        /// </summary>
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.RadioButton radioMale;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.DataGridView grdCustomer;
        private System.Windows.Forms.Button btnAddUpdateCustomer;
        private System.Windows.Forms.Button btnDeleteCustomer;
        private System.Windows.Forms.Button btnDeleteManufacturer;
        private System.Windows.Forms.Button btnUpdateManufacturer;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cmbListManufacturer;
        private System.Windows.Forms.Label lbldebitoutsanding;
        private System.Windows.Forms.Label lblcreditoutstanding;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.CheckBox chkstudent;
        private System.Windows.Forms.TextBox txtDesignation;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox grpSheduledDebit;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox cmbServicesDebitCreditCustomer;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListBox lstServicesDebitCreditCustomer;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtGrade;
        private System.Windows.Forms.Label label63;
        /// <summary>
        /// Parsing uses the current culture unless one is given. decimal.Parse("1,5") gives 15
        /// where the comma is a group separator, and 1.5 where it is the decimal mark.
        /// </summary>
        private System.Windows.Forms.TextBox txtDebitCreditAmount;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnServiceUpdate;
        private System.Windows.Forms.Button btnServiceRemove;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnServiceAdd;
        private System.Windows.Forms.RadioButton rbServiceProduct;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.ComboBox cmbServiceType;
        private System.Windows.Forms.ComboBox cmbServiceDept;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rbServiceService;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox grpServiceInfo;
        private System.Windows.Forms.Button btnServiceVarientSearch;
        private System.Windows.Forms.GroupBox grpVarientServices;
        private System.Windows.Forms.Button btnSearchProvider;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TxtServiceVarientCost;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Button btnServiceVarientUpdate;
        private System.Windows.Forms.Button btnServiceVarientDelete;
        private System.Windows.Forms.Button btnServiceVarientAdd;
        private System.Windows.Forms.GroupBox grpVarientProduct;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox TxtServiceVarientAttribute;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TxtServiceVarientLot;
        private System.Windows.Forms.TextBox textServiceVarientMRP;
        private System.Windows.Forms.TextBox txtMPP;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.DateTimePicker grpService_dateTimeExpiryDate;
        /// <summary>
        /// Parsing a stock count with int.Parse throws OverflowException beyond 2147483647, and
        /// FormatException for "2.5". Use decimal when fractional quantities are possible.
        /// </summary>
        private System.Windows.Forms.TextBox grpService_txtStock;
        private System.Windows.Forms.Label lblHSNNo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblServiceCost;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtProductVarientDiscount;
        private System.Windows.Forms.TextBox txtProductVarientBarCode;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.RadioButton rbSheduledSale;
        private System.Windows.Forms.RadioButton rbSheduledPurchase;
        /// <summary>
        /// A Label's Text is a plain string. Guid.Parse on it throws FormatException unless the
        /// text is a valid GUID, and Guid.TryParse returns false instead.
        /// </summary>
        private System.Windows.Forms.Label lblVarientGUid;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Button btnServicesearchCustomer;
        private System.Windows.Forms.ComboBox cmbServicesVarientDebitCreditCustomer;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label lblOfferings;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtCustomerRewardPoint;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtCompany_logo;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAddSetting;
        /// <summary>
        /// An Image loaded with Image.FromFile keeps its file open until the Image is disposed.
        /// Assigning a new Image to a PictureBox does not dispose the old one.
        /// </summary>
        private System.Windows.Forms.PictureBox PicCompanylogo;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button btnOrigin;
        private System.Windows.Forms.TextBox txtFilePathBackupOrigin;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox txtMail_Subject;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtDisplay_Name;
        private System.Windows.Forms.Label label78;
        /// <summary>
        /// SmtpClient.Port accepts 1 to 65535 and throws ArgumentOutOfRangeException otherwise. The
        /// text here must parse to a value in that range, for example 587.
        /// </summary>
        private System.Windows.Forms.TextBox txtSmtp_Port;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtSmtp_Password;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtSmtp_UserID;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtSmtp_Client;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.GroupBox Advance;
        /// <summary>
        /// RichDKIM_Selector and richDKIM_PrivateKey are RichTextBoxes, so their Text uses "\n"
        /// line breaks. Multi-line content read from them keeps those breaks.
        /// </summary>
        private System.Windows.Forms.RichTextBox RichDKIM_Selector;
        private System.Windows.Forms.RichTextBox richDKIM_PrivateKey;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtDomain_Name;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtTime_Interval;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnAddComponent;
        private System.Windows.Forms.ListBox listComponent;
        private System.Windows.Forms.Button btnRemoveComponenet;
        /// <summary>
        /// picproduct shows an Image like PicCompanylogo, and the same rule applies. A file loaded
        /// into it stays open until that Image is disposed.
        /// </summary>
        private System.Windows.Forms.PictureBox picproduct;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        /// <summary>
        /// Although named btnUpdateBS, this field is declared as a GroupBox, not a Button. It has
        /// no Click behaviour of a button.
        /// </summary>
        private System.Windows.Forms.GroupBox btnUpdateBS;
        /// <summary>
        /// Each of these text boxes holds one figure as text. Empty text makes decimal.Parse throw
        /// FormatException, while decimal.TryParse returns false and sets the output to 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtReceivableBT;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox txtCashInBankBT;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button btnUpdateBt;
        private System.Windows.Forms.TextBox txtLiabalitiesBT;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtExpensesBT;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtFixedAssetBT;
        private System.Windows.Forms.TextBox txtCurrentAssetBT;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtCapitalBT;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtCashBT;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnClosefinancialyear;
        private System.Windows.Forms.TextBox txtCurrentFinancialYear;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        /// <summary>
        /// chkDiscountbyManufacturer and chkDiscountbySeller are RadioButtons despite their chk
        /// prefix. With the same parent, checking one clears the other.
        /// </summary>
        private System.Windows.Forms.RadioButton chkDiscountbyManufacturer;
        private System.Windows.Forms.RadioButton chkDiscountbySeller;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox txtCess2Percent;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txtCess2;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox txtCess1Percent;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox txtCess1;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.DateTimePicker dateTimePickerSheduleddate;
        private System.Windows.Forms.CheckBox chkOther;
        /// <summary>
        /// A TabControl shows one TabPage at a time. SelectedIndex is 0 for the first page, and
        /// SelectedTab refers to the current page object.
        /// </summary>
        private System.Windows.Forms.TabControl tabdebitcredit;
        private System.Windows.Forms.TabPage tabPageSalesPurchase;
        private System.Windows.Forms.RadioButton rbPurchase;
        private System.Windows.Forms.RadioButton rbSales;
        private System.Windows.Forms.CheckBox chkPaymentpending;
        private System.Windows.Forms.TextBox txtScanner;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.RichTextBox txtTxnAdditionalNote;
        private System.Windows.Forms.TextBox txtTxnRefNo;
        private System.Windows.Forms.Button btnAutoGenerate;
        private System.Windows.Forms.Button btnAddServiceItems;
        private System.Windows.Forms.Label lblOffering;
        private System.Windows.Forms.Label lblAmountTax;
        /// <summary>
        /// The index of a selected ListBox entry is -1 when none is selected. Removing by that
        /// index then throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ListBox lstTxnDetail;
        private System.Windows.Forms.Button btnRemovelab;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbTxnDepartment;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbTxnPaymentMethod;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbRecurring;
        private System.Windows.Forms.GroupBox groupBox18;
        /// <summary>
        /// radioA4, radioPOS and radioA6 act as one choice only if they share a parent. At most one
        /// of them is then checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioA4;
        private System.Windows.Forms.RadioButton radioPOS;
        private System.Windows.Forms.Label label110;
        /// <summary>
        /// txtLogoHeight and txtlogowidth hold sizes as text. int.Parse("120") gives 120, while
        /// "120px" throws FormatException.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogoHeight;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txtlogowidth;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.CheckBox chkTaxInclusive;
        private System.Windows.Forms.ComboBox combodeptServVrnt;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox cmbDeptSedulDebit;
        private System.Windows.Forms.Button btnSearchService;
        private System.Windows.Forms.RadioButton radioA6;
        private System.Windows.Forms.Button btnDeleteCompanyLogo;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TextBox txtwatermark;
        private System.Windows.Forms.RadioButton radioImageWatermark;
        private System.Windows.Forms.RadioButton radioTextWatermark;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Button btnSearchUserId;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.GroupBox grpCreateStore;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.ComboBox cmbStore;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtStoreName;
        /// <summary>
        /// txtPassword and txtConfermPassword are separate controls. Comparing their Text with ==
        /// is ordinal and case sensitive, so "Abc" and "abc" do not match.
        /// </summary>
        private System.Windows.Forms.TextBox txtConfermPassword;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Button btnStoreDelete;
        private System.Windows.Forms.Button btnStoreUpdate;
        private System.Windows.Forms.Button btnStoreAdd;
        private System.Windows.Forms.Button btnSavePassword;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Button btnImportFromCSV;
        /// <summary>
        /// txtGetN and txtBuyN are independent text boxes. Each must be parsed on its own, and
        /// either may be empty.
        /// </summary>
        private System.Windows.Forms.TextBox txtGetN;
        private System.Windows.Forms.TextBox txtBuyN;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox txtShop;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TextBox txtGIN;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox txtGSTN;
        private System.Windows.Forms.TextBox txtCompanyDetail;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// chkTax1, chkTax2 and chkOverrideTaxes are independent CheckBoxes, so any combination of
        /// them can be checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTax2;
        private System.Windows.Forms.CheckBox chkTax1;
        private System.Windows.Forms.CheckBox chkOverrideTaxes;
        private System.Windows.Forms.GroupBox grpUtility;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button btnUtilityPrintConcentForm;
        private System.Windows.Forms.CheckBox chkTaxDefault;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox txtTaxType;
        private System.Windows.Forms.ListBox listTaxOptional;
        private System.Windows.Forms.Button btnTaxOptionalRemove;
        private System.Windows.Forms.Button btnTaxOptionalAdd;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.ComboBox cmbTaxOptional;
        private System.Windows.Forms.ComboBox cmbManufacturerVarient;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.CheckBox chkClear;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox txtInitial;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Button btnSerachAdmin;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox cmbSaletype;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.ComboBox cmbInvoiceType;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox cmbEComGSTN;
        private System.Windows.Forms.CheckBox chkReverseCharge;
        private System.Windows.Forms.Label lblSupplierLabel;
        private System.Windows.Forms.CheckBox chkeCommerce;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.ComboBox cmbPlaceOfsell;
        private System.Windows.Forms.ComboBox cmbHSNNo;
        private System.Windows.Forms.ComboBox cmbBusinessType;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.ComboBox cmbBusinessTypeSearch;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Button btnExportInventory;
        private System.Windows.Forms.TextBox txtOfCustomerBusiness;
        private System.Windows.Forms.Label lablBFromCustomer;
        private System.Windows.Forms.ComboBox itemtypeUnit;
        private System.Windows.Forms.TextBox txtSP;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabSalesPurchaseReturn;
        /// <summary>
        /// rbPurchaseReturn, rbSalesReturn, rbCreditNote and rbDebitNote clear one another only
        /// when they share one parent control.
        /// </summary>
        private System.Windows.Forms.RadioButton rbPurchaseReturn;
        private System.Windows.Forms.RadioButton rbSalesReturn;
        private System.Windows.Forms.RadioButton rbCreditNote;
        private System.Windows.Forms.RadioButton rbDebitNote;
        private System.Windows.Forms.RichTextBox richTextBoxNoteDebitCredit;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Button btnSearchTransactionforNotes;
        private System.Windows.Forms.TextBox txtModifiedamount;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.ComboBox cmbOrderitemsDebitCredit;
        private System.Windows.Forms.GroupBox grpUpdateQuantity;
        private System.Windows.Forms.Button btnUpdateQty;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblSimlpleName;
        private System.Windows.Forms.TextBox txtQuantityUpdate;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Button btndebitcreditsave;
        private System.Windows.Forms.CheckBox chkPaymentpendingDC;
        private System.Windows.Forms.ComboBox cmbTxnPaymentMethodDC;
        private System.Windows.Forms.Label label138;
        /// <summary>
        /// chkcancel and chkDCcancel are separate boxes. Each one's Checked state is read on its
        /// own.
        /// </summary>
        private System.Windows.Forms.CheckBox chkcancel;
        private System.Windows.Forms.TextBox txtTaxTotal;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Button partnerEquitySave;
        private System.Windows.Forms.TextBox textpartnerequity;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Button btnPartnersearch;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSupplierInfo;
        private System.Windows.Forms.Label lblSupplierGuid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblProviderGuid;
        private System.Windows.Forms.TextBox txtAssociateProvider;
        private System.Windows.Forms.TextBox txtAdminStore;
        private System.Windows.Forms.TextBox txtAdminStoreP;
        private System.Windows.Forms.TextBox txtPartner;
        private System.Windows.Forms.Label lblCustomerGUID;
        private System.Windows.Forms.Button btnProdImage;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.TextBox txtTaxLiablitiesSale;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSaleexpenses;
        private System.Windows.Forms.Label lblSaleexpenses;
        /// <summary>
        /// rbLinear and rbQrCode are exclusive only within a shared parent. If neither is checked,
        /// both report false.
        /// </summary>
        private System.Windows.Forms.RadioButton rbLinear;
        private System.Windows.Forms.RadioButton rbQrCode;
        private System.Windows.Forms.Label lblTaxcomponent;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtSale_Comm;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txt_discount;
        private System.Windows.Forms.ComboBox cmbHSNPurchase;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnSearchEcomm;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnFixedAssetRevaluation;
        private System.Windows.Forms.Button btnModifyBalanceSheet;
        private System.Windows.Forms.Button btnRevertLastModification;
        private System.Windows.Forms.Panel panelTransaction;
        private System.Windows.Forms.CheckBox chkLevyTax;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox txtCess;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label lblDatabasePath;
        private System.Windows.Forms.CheckBox chkRemoveSelvazo;
        private System.Windows.Forms.ComboBox cmbTaxcomponent;
        private System.Windows.Forms.CheckBox chkDCcancel;
        private System.Windows.Forms.RadioButton rbSalay;
        private System.Windows.Forms.Button btnSalary;
        private System.Windows.Forms.TextBox txtESI;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtPF;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Independent of the _Superceded field. Checked changes only the control's state, not the
        /// field.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSuperceded;
        private System.Windows.Forms.Label labllastedit;
        /// <summary>
        /// txtPendingAmt, txtPartialPayment, txtLatefee, txtSettlement and txtPreviouspending
        /// parallel the decimal fields above but are separate. Each text stays as typed until it is
        /// parsed.
        /// </summary>
        private System.Windows.Forms.TextBox txtPendingAmt;
        private System.Windows.Forms.Label lblPendingamount;
        private System.Windows.Forms.TextBox txtPartialPayment;
        private System.Windows.Forms.Label lblPartialPayment;
        private System.Windows.Forms.TextBox txtForTransaction;
        private System.Windows.Forms.TextBox txtLatefee;
        private System.Windows.Forms.Label lblLatefee;
        private System.Windows.Forms.TextBox txtSettlement;
        private System.Windows.Forms.Label lblSettlement;
        private System.Windows.Forms.TextBox txtSheduleDiscount;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtSheduleLateFee;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPreviouspending;
        private System.Windows.Forms.Label lblpreviouspending;
        private System.Windows.Forms.ComboBox comboSalMonth;
        private System.Windows.Forms.TextBox txtBTLateFee;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox txtBTSettlement;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox txtTaxLiablitiesRS;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.TextBox txtTaxLiablitiesPurch;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox txtCHQ;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label147;
        /// <summary>
        /// rbsaleExpenses and rbSaleIncome form a pair only under one parent. With AutoCheck on,
        /// checking one clears the other.
        /// </summary>
        private System.Windows.Forms.RadioButton rbsaleExpenses;
        private System.Windows.Forms.RadioButton rbSaleIncome;
        private System.Windows.Forms.TextBox txtSalecommisionIncome;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelPartner;
        private System.Windows.Forms.Button btnRemovepartner;
        private System.Windows.Forms.Label incomfromsalecommison;
        private System.Windows.Forms.Label lblexpenses;
        private System.Windows.Forms.Label lbl_tax;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Button btnDest;
        private System.Windows.Forms.TextBox txtFilePathBackupDest;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox cmbChangePOS;
        private System.Windows.Forms.GroupBox grpWeighingMachine;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.ComboBox cmbWeighingMachine;
        private System.Windows.Forms.ComboBox cmbProfitLoss;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.Label lblProfit;
        private System.Windows.Forms.Label lblModifyDate;
        /// <summary>
        /// Its Value includes the time of day as well as the date. Value.Date gives midnight of the
        /// chosen day.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtNewDate;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.ComboBox cmbsalepurchase;
        private System.Windows.Forms.CheckBox chkLiability;
        private System.Windows.Forms.CheckBox chkdelservices;
        private System.Windows.Forms.CheckBox chkDelproduct;
        private System.Windows.Forms.Label lablcharacterleft;
        /// <summary>
        /// RichTextBox.Text joins lines with "\n" rather than "\r\n". Text taken from it and
        /// written elsewhere keeps single line-feed breaks.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtCompany_Address;
        private System.Windows.Forms.TextBox txtCIN;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.RichTextBox txtQualification;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox chkdefaultcreden;
        /// <summary>
        /// A LinkLabel does not open anything on its own. Clicking it only raises LinkClicked, and
        /// that event's handler decides the action.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel2;
        /// <summary>
        /// Age entered as text must be parsed. int.Parse("42") gives 42, while an empty box throws
        /// FormatException.
        /// </summary>
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// Font sizes held as text need parsing. float.Parse("10.5") gives 10.5 where '.' is the
        /// culture's decimal mark.
        /// </summary>
        private System.Windows.Forms.TextBox txtFont;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox txtHSNPath;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Button btnGSTSlip;
        private System.Windows.Forms.CheckBox chkIncludeCancel;
        private System.Windows.Forms.TextBox txtOffering;
        private System.Windows.Forms.Label lblofferingguid;
        private System.Windows.Forms.TextBox txtOfferingExist;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.LinkLabel linkLabelSupp;
        private System.Windows.Forms.CheckBox chkProforma;
        private System.Windows.Forms.LinkLabel clinkLabelcontact;
        private System.Windows.Forms.LinkLabel clinkLabelTutorial;
        private System.Windows.Forms.LinkLabel clinkLableRelease;
        private System.Windows.Forms.LinkLabel tlinkcontact;
        private System.Windows.Forms.LinkLabel tlinkTutorial;
        private System.Windows.Forms.LinkLabel tlinkLabelRelease;
        private System.Windows.Forms.TextBox txtFontPrescription;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button btnDischargeForm;
        private System.Windows.Forms.LinkLabel linklabelgmail;
        private System.Windows.Forms.Button btnSendtestemail;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Button btnSaveandprint;
        private System.Windows.Forms.ComboBox cmbSlipType;
        /// <summary>
        /// A printer name taken from here works with PrinterSettings.PrinterName only if it matches
        /// an installed printer exactly. PrinterSettings.IsValid reports false otherwise.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label label156;

        #region Native Methods

        /// <summary>
        /// Calls the Win32 LockWorkStation in User32.dll and returns true when the lock request is
        /// accepted. Being public and static, it can be called as FrmCustomer.LockWorkStation()
        /// without a form instance.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool LockWorkStation();

        /// <summary>
        /// Fills the LASTINPUTINFO value passed by reference, whose Win32 cbSize member must hold
        /// the structure's size before the call or the call fails and returns false. The reported
        /// tick uses the system's millisecond tick count, so idle time is the current count minus
        /// it, for example 120500 - 60500 = 60000 ms, or one minute.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO Dummy);

        /// <summary>
        /// Returns the calling thread's last Win32 error code as an unsigned value. 0 means no
        /// error is recorded.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern uint GetLastError();

        #endregion
    }
}
