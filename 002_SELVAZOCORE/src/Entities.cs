namespace SELVAZO.CORE {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Base of every stored entity: Id is the database key that the services query by.
    /// </summary>
    public abstract class BaseEntity {
        public int Id { get; set; }
    }

    /// <summary>
    /// Doctors, vendors, staff, patients and the rest share this class. Each Is... flag is a
    /// separate bool, so one row can hold several roles at once.
    /// </summary>
    public class Customer : BaseEntity {
        private ICollection<Address> _Adresses;
        private ICollection<BankDeatail> _BankDeatails;
        private ICollection<SaleOrPurchase> _SheduledTransaction;
        private ICollection<CustomerDocumentRef> _DocumentRef;

        /// <summary>Text fields start empty, not null: the windows read and format them as they are.</summary>
        public Customer() {
            CustomerUID = Name = CompanyName = Username = Password = Email = Phone = Mobile = PAN = Aadhar = GSTN = GIN_CIN_FRN = ShopRegistration = string.Empty;
            Qualification = AddQualification = DoctorRegNo = Designation = Grade = Class = PF_Number = ESI_Number = string.Empty;
            Dearness = HouseRent = Conveyancet = Medical = Sepecial = PFT = TDS = EPF = VPF = ESI = OA = LastEditedby = string.Empty;
            Var1 = Var2 = Var3 = Var4 = string.Empty;
        }

        public Guid CustomerGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public string CustomerUID { get; set; }
        public string Name { get; set; }
        public string CompanyName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string PAN { get; set; }
        public string Aadhar { get; set; }
        public string GSTN { get; set; }
        public string GIN_CIN_FRN { get; set; }
        public string ShopRegistration { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DOB { get; set; }
        public bool Gender { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public byte[] Image { get; set; }
        public string Qualification { get; set; }
        public string AddQualification { get; set; }
        public string DoctorRegNo { get; set; }
        public string Designation { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public string PF_Number { get; set; }
        public string ESI_Number { get; set; }
        public int CustomerRewardPoint { get; set; }
        /// <summary>
        /// Three separate department slots. Any slot that is not assigned stays Guid.Empty.
        /// </summary>
        public Guid DepartmentGuid1 { get; set; }
        public Guid DepartmentGuid2 { get; set; }
        public Guid DepartmentGuid3 { get; set; }
        public bool IsAdministrator { get; set; }
        public bool IsPowerAdministrator { get; set; }
        public bool IsOperator { get; set; }
        public bool IsDoctor { get; set; }
        public bool IsVendor { get; set; }
        public bool IsStaff { get; set; }
        public bool IsPatient { get; set; }
        public bool IsStudent { get; set; }
        public bool IsOther { get; set; }
        public bool IseCommerce { get; set; }
        public bool IsSheduledDebitCredit { get; set; }
        public decimal BasicSalary { get; set; }
        /// <summary>
        /// Unlike BasicSalary, these pay fields are text that starts empty. Any arithmetic on them
        /// has to parse them first and cope with an empty value.
        /// </summary>
        public string Dearness { get; set; }
        public string HouseRent { get; set; }
        public string Conveyancet { get; set; }
        public string Medical { get; set; }
        public string Sepecial { get; set; }
        public string PFT { get; set; }
        public string TDS { get; set; }
        public string EPF { get; set; }
        public string VPF { get; set; }
        public string ESI { get; set; }
        public string OA { get; set; }
        public string LastEditedby { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
        public string Var1 { get; set; }
        public string Var2 { get; set; }
        public string Var3 { get; set; }
        public string Var4 { get; set; }

        /// <summary>
        /// The list is created on first read, so the getter never returns null. The setter is
        /// protected, so only this class or a derived one can swap the whole collection; virtual
        /// lets a derived class override it.
        /// </summary>
        public virtual ICollection<Address> Adresses {
            get { return _Adresses ?? (_Adresses = new List<Address>()); }
            protected set { _Adresses = value; }
        }
        public virtual ICollection<BankDeatail> BankDeatails {
            get { return _BankDeatails ?? (_BankDeatails = new List<BankDeatail>()); }
            protected set { _BankDeatails = value; }
        }
        public virtual ICollection<SaleOrPurchase> SheduledTransaction {
            get { return _SheduledTransaction ?? (_SheduledTransaction = new List<SaleOrPurchase>()); }
            protected set { _SheduledTransaction = value; }
        }
        public virtual ICollection<CustomerDocumentRef> DocumentRef {
            get { return _DocumentRef ?? (_DocumentRef = new List<CustomerDocumentRef>()); }
            protected set { _DocumentRef = value; }
        }
    }

    public class Address : BaseEntity {
        public Guid AddressGUID { get; set; }
        public string AddressLine { get; set; }
        public string Area { get; set; }
        public string PinCode { get; set; }
        public string Country { get; set; }
        public bool IsCommunication { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
    }

    public class BankDeatail : BaseEntity {
        public Guid BankGUID { get; set; }
        public string BankName { get; set; }
        public string BankACHolderName { get; set; }
        public string AccountNumber { get; set; }
        public string BankNEFT { get; set; }
        public string BankAddress { get; set; }
        public decimal BankBalance { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
    }

    /// <summary>
    /// FileName exists here and on CustomerDocumentRef as two separate values, so changing one does
    /// not change the other.
    /// </summary>
    public class CustomerDocument : BaseEntity {
        public Guid CustDocumentGuid { get; set; }
        public string FileName { get; set; }
        public string Extension { get; set; }
        public byte[] DocumentByte { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
    }

    /// <summary>
    /// Refers to its document by CustDocumentGuid and carries no bytes of its own.
    /// </summary>
    public class CustomerDocumentRef : BaseEntity {
        public Guid CustDocumentRefGuid { get; set; }
        public Guid CustDocumentGuid { get; set; }
        public string FileName { get; set; }
        public bool Superseded { get; set; }
    }

    /// <summary>
    /// Settings of one store, matched by StoreGuid.
    /// </summary>
    public class GlobalSettings : BaseEntity {
        /// <summary>Text settings start empty, not null: the windows and the PDFs read them as they are.</summary>
        public GlobalSettings() {
            // Reflection covers every public property, so a string property added later also
            // starts empty without editing this list. Logo stays null, and the numbers and flags
            // stay 0 or false.
            foreach (var p in typeof(GlobalSettings).GetProperties()) {
                if (p.CanWrite && p.PropertyType == typeof(string))
                    p.SetValue(this, string.Empty);
            }
        }

        /// <summary>
        /// Copies the settings of another store; the copy has no key or guid yet, so saving it
        /// inserts a new row.
        /// </summary>
        public GlobalSettings(GlobalSettings In) {
            foreach (var p in typeof(GlobalSettings).GetProperties()) {
                // Everything else is copied, StoreGuid included, so the copy names the source
                // store until the caller changes it. Logo is an array, so both objects share the
                // same bytes. A new property that must not be copied has to be added to this
                // exclusion.
                if (p.CanWrite && p.Name != nameof(Id) && p.Name != nameof(GlobalSettingGuid))
                    p.SetValue(this, p.GetValue(In));
            }
        }

        public Guid GlobalSettingGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public string Initial { get; set; }
        public string Company_Name { get; set; }
        public string CIN { get; set; }
        public string Company_Address { get; set; }
        public string Company_ZipCode { get; set; }
        public string Company_Area { get; set; }
        public string Company_Country { get; set; }
        public string CultureName { get; set; }
        public byte[] Logo { get; set; }
        public decimal LogoWidth { get; set; }
        public decimal LogoHeight { get; set; }
        public string Smtp_Client { get; set; }
        public string Smtp_UserID { get; set; }
        public string Smtp_Password { get; set; }
        /// <summary>
        /// Stored as text that starts empty, so it has to be parsed and checked wherever a port
        /// number is needed.
        /// </summary>
        public string Smtp_Port { get; set; }
        public string Display_Name { get; set; }
        public string Time_Interval { get; set; }
        public string Domain_Name { get; set; }
        public string DKIM_PrivateKey { get; set; }
        public string DKIM_Selector { get; set; }
        public string Mail_Subject { get; set; }
        public bool IsA4 { get; set; }
        public bool IsA6 { get; set; }
        public bool IsA7 { get; set; }
        public bool IsQrCode { get; set; }
        public bool IsImageWaterMark { get; set; }
        public bool IsTextWaterMark { get; set; }
        public string WaterMarkText { get; set; }
        public bool RemoveSelvazoLogo { get; set; }
        public string storeLocation { get; set; }
        /// <summary>
        /// Both are text, empty by default; nothing here checks their form.
        /// </summary>
        public string FinancialYearStartMMDD { get; set; }
        public string FinancialYearEndMMDD { get; set; }
        public int CFY { get; set; }
        public string Var1 { get; set; }
        public string Var2 { get; set; }
        public string Var3 { get; set; }
        public string Var4 { get; set; }
    }

    public class Department : BaseEntity {
        public Guid DepartmentGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public string DepartmentName { get; set; }
        public string DepartmentHead { get; set; }
        public string DepartmentContactNumber { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
    }

    public class Manufacturer : BaseEntity {
        public Guid ManufacturerGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public string ManufacturerName { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
    }

    /// <summary>
    /// StoreGuid, DepartmentGuid and both type fields are stored again on each ServiceVarient.
    /// Nothing here keeps the two copies in step.
    /// </summary>
    public class Service : BaseEntity {
        private ICollection<ServiceVarient> _ServiceVarients;

        public Guid ServiceGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public Guid DepartmentGuid { get; set; }
        public string ServiceName { get; set; }
        public eServiceType eServiceId { get; set; }
        public eServiceCategory eServiceCategoryId { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }

        public virtual ICollection<ServiceVarient> ServiceVarients {
            get { return _ServiceVarients ?? (_ServiceVarients = new List<ServiceVarient>()); }
            protected set { _ServiceVarients = value; }
        }
    }

    public class ServiceVarient : BaseEntity {
        private ICollection<SeviceComponent> _SeviceComponents;

        public Guid ServiceVarientGuid { get; set; }
        /// <summary>
        /// This guid link and membership in Service.ServiceVarients are kept separately.
        /// </summary>
        public Guid ServiceGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public Guid DepartmentGuid { get; set; }
        public Guid ManufacturerGuid { get; set; }
        public Guid ProviderGuid { get; set; }
        public Guid SupplierGuid { get; set; }
        public eServiceType eServiceId { get; set; }
        public eServiceCategory eServiceCategoryId { get; set; }
        public string Name { get; set; }
        public string SimpleName { get; set; }
        public string NameToCompare { get; set; }
        public string BarCode { get; set; }
        public string HSN { get; set; }
        public string PurchaseHSN { get; set; }
        public decimal MRP { get; set; }
        public decimal MPP { get; set; }
        public decimal SP { get; set; }
        public decimal DP { get; set; }
        public decimal AP { get; set; }
        public decimal Discount { get; set; }
        public bool DiscountByseller { get; set; }
        public decimal Quantity { get; set; }
        public string QuantityDesc { get; set; }
        public int BuyN { get; set; }
        public int GetN { get; set; }
        public bool LewyTaxOnByNGetN { get; set; }
        public bool TrackInventory { get; set; }
        public string Lot { get; set; }
        public string Attribute { get; set; }
        public string Size { get; set; }
        public string Color { get; set; }
        public bool IsExpiaryProduct { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue unless set, so read it together with IsExpiaryProduct.
        /// </summary>
        public DateTime ExpiaryDate { get; set; }
        public byte[] ProductImage { get; set; }
        public bool RequirePrescription { get; set; }
        public bool RequireLabPrescription { get; set; }
        /// <summary>
        /// Two separate sets of four tax references. A slot that was never assigned stays
        /// Guid.Empty.
        /// </summary>
        public Guid Tax1 { get; set; }
        public Guid Tax2 { get; set; }
        public Guid Tax3 { get; set; }
        public Guid Tax4 { get; set; }
        public Guid Tax1P { get; set; }
        public Guid Tax2P { get; set; }
        public Guid Tax3P { get; set; }
        public Guid Tax4P { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
        public string Var1 { get; set; }

        public virtual ICollection<SeviceComponent> SeviceComponents {
            get { return _SeviceComponents ?? (_SeviceComponents = new List<SeviceComponent>()); }
            protected set { _SeviceComponents = value; }
        }
    }

    /// <summary>
    /// frmComponent supplies the name and a cost above 0. It also supplies the guid of the customer
    /// picked through GetDoctor, which is Guid.Empty if no search was made.
    /// </summary>
    public class SeviceComponent : BaseEntity {
        public Guid ComponentGuid { get; set; }
        public string ComponentName { get; set; }
        public decimal ComponentCost { get; set; }
        public Guid ComponentProvider { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
    }

    /// <summary>
    /// One class for both directions: IsSale tells a sale from a purchase. ProviderName is a plain
    /// string copy, so later changes to the provider's name do not reach it.
    /// </summary>
    public class SaleOrPurchase : BaseEntity {
        public Guid SaleOrPurchaseGuid { get; set; }
        public Guid StoreGuid { get; set; }
        public Guid ServiceVarientGuid { get; set; }
        public string Name { get; set; }
        public string ProviderName { get; set; }
        public bool IsSale { get; set; }
        public decimal Amount { get; set; }
        public decimal Discount { get; set; }
        public decimal Latefee { get; set; }
        public int ePaymentCycleId { get; set; }
        public DateTime SheduledDate { get; set; }
        public DateTime InvoiceDateGeneration { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Superseded { get; set; }
        public virtual Customer Customer { get; set; }
    }

    public class QueuedEmail : BaseEntity {
        public Guid QueuedEmailGuid { get; set; }
        public Guid QueuedEmailStoreGuid { get; set; }
        public string From { get; set; }
        public string FromName { get; set; }
        public string To { get; set; }
        public string ToName { get; set; }
        public string ReplyTo { get; set; }
        public string ReplyToName { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// The attachment is referred to by path and name, not held as bytes like CustomerDocument.
        /// </summary>
        public string AttachmentFilePath { get; set; }
        public string AttachmentFileName { get; set; }
        public int SentTries { get; set; }
        public bool SendSuccesfull { get; set; }
        public DateTime DateCreated { get; set; }
    }

    public class GeneratlTemplate : BaseEntity {
        public Guid GeneratlTemplateGuid { get; set; }
        public string StartInformation { get; set; }
        public string format { get; set; }
        public string Disclaimer { get; set; }
    }
}
