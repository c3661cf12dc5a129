/*
 * Defines the data model for stores, tax rates, HSN codes, order lines, transactions and GSTR1
 * report rows, along with the enums they use and a generic repository contract. A Transaction owns
 * a list of OrderItems that is created lazily. Its copy constructor can clone every item through
 * the OrderItems copy constructor, giving each clone a new Guid while the transaction's own Guid
 * stays empty. A GSTR1 row is built from one OrderItems plus its Transaction, taking amounts from
 * the item and invoice data from the transaction. Store, Tax, OrderItems, Transaction and GSTR1
 * derive from BaseEntity and so fit IRepository<T>; HSNTax does not.
 */
namespace SELVAZO.CORE {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using System.Linq;

    public class Store : BaseEntity {
        /// <summary>
        /// Backing list for StorePartners; it stays null until the getter first runs or the
        /// protected setter assigns it.
        /// </summary>
        private ICollection<Customer> _Owners;

        public System.Guid StoreGuid { get; set; }

        public string Name { get; set; }

        public System.Guid StorePowerAdmin { get; set; }

        public System.Guid PowerAdmin { get; set; }

        public DateTime DateCreated { get; set; }

        public bool Superseded { get; set; }

        /// <summary>
        /// Reading this on a new Store creates and keeps an empty List&lt;Customer&gt;, so repeated
        /// reads return the same list and additions persist on the instance. It is virtual with a
        /// protected setter, so a derived class can override or replace the collection.
        /// </summary>
        public virtual ICollection<Customer> StorePartners {
            get { return _Owners ?? (_Owners = new List<Customer>()); }
            protected set { _Owners = value; }
        }

        public String Var1 { get; set; }
        public String Var2 { get; set; }
        public String Var3 { get; set; }
        public String Var4 { get; set; }
    }

    /// <summary>
    /// One tax rate of a store: a main Percent plus two cess fields, Cess1 and Cess2, each with its
    /// own percent, and OnSale and Default flags.
    /// </summary>
    public class Tax : BaseEntity {
        /// <summary>
        /// Name and Description start empty rather than null. Name is still [Required], and the
        /// DataAnnotations Required check rejects empty strings by default, so a Tax whose Name is
        /// never set fails validation.
        /// </summary>
        public Tax() {
            this.Name = string.Empty;
            this.Description = string.Empty;
        }

        [Required]
        public System.Guid TaxGuid { get; set; }

        [Required]
        public System.Guid StoreGuid { get; set; }

        [Required]
        public String Name { get; set; }

        public String TypeName { get; set; }

        public String Cess1 { get; set; }

        public String Cess2 { get; set; }

        public decimal Cess1Percent { get; set; }

        public decimal Cess2percent { get; set; }

        public decimal Percent { get; set; }

        public String Description { get; set; }

        public bool OnSale { get; set; }

        public bool Default { get; set; }

        public DateTime DateCreated { get; set; }

        public bool Superseded { get; set; }

        public String Var1 { get; set; }
        public String Var2 { get; set; }
        public String Var3 { get; set; }
        public String Var4 { get; set; }
    }

    /// <summary>
    /// Holds the rate for one HSN number. It does not derive from BaseEntity, so
    /// IRepository&lt;T&gt; cannot hold it.
    /// </summary>
    public class HSNTax {
        /// <summary>
        /// Each new instance gets a fresh Guid and a zero rate. HSNNO stays null, so it fails its
        /// Required check until set.
        /// </summary>
        public HSNTax() {
            HSNGuid = Guid.NewGuid();
            HSNDescription = string.Empty;
            HSNPercent = 0.00M;
        }

        [Required]
        public System.Guid HSNGuid { get; set; }

        [Required]
        public String HSNNO { get; set; }

        [Required]
        public decimal HSNPercent { get; set; }

        public decimal HSNCessPercent { get; set; }

        public String HSNDescription { get; set; }

        public String Var1 { get; set; }
        public String Var2 { get; set; }
        public String Var3 { get; set; }
        public String Var4 { get; set; }
    }

    /// <summary>
    /// One line of a transaction: the item, its quantity and Buy N Get N offer, its prices and
    /// discounts, and the tax names, percents and amounts stored for it.
    /// </summary>
    public class OrderItems : BaseEntity {
        /// <summary>
        /// The defaults describe one piece with no free quantity: BuyN 1 and GetN 0, Quantity and
        /// TaxableQuantity both 1, and unit text Pcs. Var1 to Var4 start as empty strings here,
        /// unlike in the copy constructor.
        /// </summary>
        public OrderItems() {
            ServiceSKUOrBarCode = string.Empty;
            ServiceName = string.Empty;
            BuyN = 1;
            GetN = 0;
            QuantityDesc = "Pcs";
            Var1 = "";
            Var2 = "";
            Var3 = "";
            Var4 = "";
            LewyTaxOnByNGetN = true;
            TaxableQuantity = 1.0M;
            Quantity = 1.0M;
        }

        /// <summary>
        /// Copies another line's item, pricing, tax and offer data, but not its identity or link:
        /// OrderItemGuid is Guid.Empty, Transaction is not set, and DateCreated is today. It does
        /// not chain to the parameterless constructor, so the fields it skips keep their type
        /// defaults (null strings, zero decimals, false). These include UTA_Tax1Name to
        /// UTA_Tax4Name, SaleCommision, TISC, the decimals from Dearness to OA, Superseded and Var1
        /// to Var4. In is dereferenced at once, so a null argument throws NullReferenceException.
        /// </summary>
        public OrderItems(OrderItems In) {
            this.StoreGuid = In.StoreGuid;
            this.ServiceVarientGuid = In.ServiceVarientGuid;
            // The caller has to give the copy its own id. The Transaction copy constructor assigns
            // Guid.NewGuid() right after calling this.
            this.OrderItemGuid = Guid.Empty;
            this.DepartmentGuid = In.DepartmentGuid;
            this.ProviderGuid = In.ProviderGuid;
            this.eServiceId = In.eServiceId;
            this.eServiceCategoryId = In.eServiceCategoryId;
            this.ServiceSKUOrBarCode = In.ServiceSKUOrBarCode;
            this.ServiceName = In.ServiceName;
            this.PurchaseDiscount = In.PurchaseDiscount;
            this.Discount = In.Discount;
            this.DiscountByseller = In.DiscountByseller;
            this.BuyN = In.BuyN;
            this.GetN = In.GetN;
            this.Quantity = In.Quantity;
            this.TaxableQuantity = In.TaxableQuantity;
            this.QuantityDesc = In.QuantityDesc;
            this.MRP = In.MRP;
            this.SP = In.SP;
            this.MPP = In.MPP;

            this.HSN = In.HSN;

            this.UP = In.UP;
            this.UD = In.UD;

            this.UTA_Tax1 = In.UTA_Tax1;
            this.UTA_Tax2 = In.UTA_Tax2;
            this.UTA_Tax3 = In.UTA_Tax3;
            this.UTA_Tax4 = In.UTA_Tax4;

            this.UTA_Tax1Cess1 = In.UTA_Tax1Cess1;
            this.UTA_Tax1Cess2 = In.UTA_Tax1Cess2;

            this.UTA_Tax2Cess1 = In.UTA_Tax2Cess1;
            this.UTA_Tax2Cess2 = In.UTA_Tax2Cess2;

            this.UTA_Tax3Cess1 = In.UTA_Tax3Cess1;
            this.UTA_Tax3Cess2 = In.UTA_Tax3Cess2;

            this.UTA_Tax4Cess1 = In.UTA_Tax4Cess1;
            this.UTA_Tax4Cess2 = In.UTA_Tax4Cess2;
            this.UTA = In.UTA;
            this.GSTCess = In.GSTCess;
            this.Tax = In.Tax;

            this.TP = In.TP;
            this.TD = In.TD;
            this.TTA = In.TTA;

            this.IsDoctorPrescriptionRequired = In.IsDoctorPrescriptionRequired;
            this.IsLabPrescriptionRequired = In.IsLabPrescriptionRequired;


            this.BuyNGetNOfferApplied = In.BuyNGetNOfferApplied;

            this.Tax1Name = In.Tax1Name;
            this.Tax1TypeName = In.Tax1TypeName;
            this.Percent1 = In.Percent1;
            this.Tax1Cess1 = In.Tax1Cess1;
            this.Tax1Cess2 = In.Tax1Cess2;
            this.Tax1Cess3 = In.Tax1Cess3;
            this.Tax1Cess1Name = In.Tax1Cess1Name;
            this.Tax1Cess2Name = In.Tax1Cess2Name;

            this.Tax2Name = In.Tax2Name;
            this.Tax2TypeName = In.Tax2TypeName;
            this.Percent2 = In.Percent2;
            this.Tax2Cess1 = In.Tax2Cess1;
            this.Tax2Cess2 = In.Tax2Cess2;
            this.Tax2Cess3 = In.Tax2Cess3;
            this.Tax2Cess1Name = In.Tax2Cess1Name;
            this.Tax2Cess2Name = In.Tax2Cess2Name;

            this.TTTP = In.TTTP;
            this.TE = In.TE;
            this.TTV = In.TTV;

            this.Tax3Name = In.Tax3Name;
            this.Tax3TypeName = In.Tax3TypeName;
            this.Percent3 = In.Percent3;
            this.Tax3Cess1 = In.Tax3Cess1;
            this.Tax3Cess2 = In.Tax3Cess2;
            this.Tax3Cess3 = In.Tax3Cess3;
            this.Tax3Cess1Name = In.Tax3Cess1Name;
            this.Tax3Cess2Name = In.Tax3Cess2Name;

            this.Tax4Name = In.Tax4Name;
            this.Tax4TypeName = In.Tax4TypeName;
            this.Percent4 = In.Percent4;
            this.Tax4Cess1 = In.Tax4Cess1;
            this.Tax4Cess2 = In.Tax4Cess2;
            this.Tax4Cess3 = In.Tax4Cess3;
            this.Tax4Cess1Name = In.Tax4Cess1Name;

            this.Tax4Cess2Name = In.Tax4Cess2Name;

            // The chained assignment sets all five variant details to empty strings, so a copy
            // never keeps the source's BarCode, Lot, Size, Color or Attribute.
            this.Color = this.Size = this.Lot = this.Attribute = this.BarCode = "";

            // Date strips the time of day, so a copy made at 15:30 records midnight of that local
            // day.
            this.DateCreated = DateTime.Now.Date;

            this.TrackInventory = In.TrackInventory;

            this.LewyTaxOnByNGetN = In.LewyTaxOnByNGetN;
        }

        /// <summary>
        /// The ForeignKey attribute names TransactionId as the key property behind this navigation.
        /// The copy constructor leaves the navigation unset, so a cloned line has no owner until it
        /// is added to a transaction.
        /// </summary>
        [Required]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("TransactionId")]
        public virtual Transaction Transaction { get; set; }

        [Required]
        public Guid OrderItemGuid { get; set; }

        [Required]
        public Guid StoreGuid { get; set; } //FK: Store

        [Required]
        public Guid ServiceVarientGuid { get; set; } //FK: ServiceVarient

        [Required]
        public Guid DepartmentGuid { get; set; }

        public Guid ProviderGuid { get; set; } //FK: Customer

        [Required]
        public eServiceType eServiceId { get; set; }

        [Required]
        public eServiceCategory eServiceCategoryId { get; set; }

        [Required]
        public string ServiceSKUOrBarCode { get; set; }

        [Required]
        public string ServiceName { get; set; }

        public decimal PurchaseDiscount { get; set; }

        public decimal Discount { get; set; }

        public bool DiscountByseller { get; set; }

        public bool TrackInventory { get; set; }

        public int BuyN { get; set; } //Buy N Get M Free quantity..

        public int GetN { get; set; } //Buy N Get M Free quantity..

        public bool LewyTaxOnByNGetN { get; set; } //as provided by government meaning GST is been paid from net transaction..

        public decimal Quantity { get; set; } //One unit is One piece of Product, one sheet of Paper, one kg of cilve oil.....

        public decimal TaxableQuantity { get; set; } //One unit is One piece of Product, one sheet of Paper, one kg of cilve oil.....

        public string QuantityDesc { get; set; } //Piece, Sheets, Kg, Mt, Cm.....

        public decimal MRP { get; set; } //Product Inact Price.....

        public decimal SP { get; set; } //Selling Rate..... default is Product MRP..

        public decimal MPP { get; set; } //Marked Price..... Service Maximum Charges Including Tax..

        /// <summary>
        /// Not copied by the copy constructor, so a cloned line starts with zero here and with
        /// SaleCommisionIsIncome false.
        /// </summary>
        public decimal SaleCommision { get; set; }

        public bool SaleCommisionIsIncome { get; set; }

        public string BarCode { get; set; } //Bar Code Number of Product.......

        public string Lot { get; set; } //Like S M L XL

        public string Attribute { get; set; } //Like Hindi English August

        public string Size { get; set; } //Mtrs Inches.....

        public string Color { get; set; } //  \\_____FOR GARMENTS IN TXT OR PDF DETAIL_____//

        public string HSN { get; set; }

        public decimal UP { get; set; } //Extra Condition Based Price.....It can be higher or lower rate...

        public decimal UD { get; set; } //Extra Condition Based Discount..... default is Product Maximum Retail Price..

        /// <summary>
        /// The four UTA tax names are not copied by the copy constructor. They are null on a clone
        /// even though the UTA_Tax amounts and cesses are copied.
        /// </summary>
        public string UTA_Tax1Name { get; set; }

        public string UTA_Tax2Name { get; set; }

        public string UTA_Tax3Name { get; set; }

        public string UTA_Tax4Name { get; set; }

        public decimal UTA_Tax1 { get; set; }

        public decimal UTA_Tax2 { get; set; }

        public decimal UTA_Tax3 { get; set; }

        public decimal UTA_Tax4 { get; set; }

        public decimal UTA_Tax1Cess1 { get; set; }

        public decimal UTA_Tax1Cess2 { get; set; }

        public decimal UTA_Tax2Cess1 { get; set; }

        public decimal UTA_Tax2Cess2 { get; set; }

        public decimal UTA_Tax3Cess1 { get; set; }

        public decimal UTA_Tax3Cess2 { get; set; }

        public decimal UTA_Tax4Cess1 { get; set; }

        public decimal UTA_Tax4Cess2 { get; set; }

        public decimal UTA { get; set; }

        public decimal GSTCess { get; set; }

        public decimal Tax { get; set; }

        public decimal TISC { get; set; }

        public decimal TE { get; set; } //Per Unit Effective Tax...

        public decimal TTV { get; set; }

        public decimal TTTP { get; set; } //Per Unit Total Taxed Price..

        public decimal TP { get; set; } //Per Unit InactTax Final Price.......

        public decimal TD { get; set; } //Per Unit Total Discount.......

        public decimal TTA { get; set; } //Per Unit Total Taxed Amount.......

        public bool IsDoctorPrescriptionRequired { get; set; }//2022 jul implementaion

        public bool IsLabPrescriptionRequired { get; set; }//2022 jul implementaion

        //POST TAX DATA FROM HERE ONWARD, SAVED AT THE TIME OF TRANSACTION....

        public bool BuyNGetNOfferApplied { get; set; }

        public string Tax1Name { get; set; }

        public string Tax1TypeName { get; set; }

        public decimal Percent1 { get; set; }

        public decimal Tax1Cess1 { get; set; }

        public decimal Tax1Cess2 { get; set; }

        public decimal Tax1Cess3 { get; set; }

        public string Tax1Cess1Name { get; set; }

        public string Tax1Cess2Name { get; set; }

        public string Tax2Name { get; set; }

        public string Tax2TypeName { get; set; }

        public decimal Percent2 { get; set; }

        public decimal Tax2Cess1 { get; set; }

        public decimal Tax2Cess2 { get; set; }

        public decimal Tax2Cess3 { get; set; }

        public string Tax2Cess1Name { get; set; }

        public string Tax2Cess2Name { get; set; }

        public string Tax3Name { get; set; }

        public string Tax3TypeName { get; set; }

        public decimal Percent3 { get; set; }

        public decimal Tax3Cess1 { get; set; }

        public decimal Tax3Cess2 { get; set; }

        public decimal Tax3Cess3 { get; set; }

        public string Tax3Cess1Name { get; set; }

        public string Tax3Cess2Name { get; set; }

        public string Tax4Name { get; set; }

        public string Tax4TypeName { get; set; }

        public decimal Percent4 { get; set; }

        public decimal Tax4Cess1 { get; set; }

        public decimal Tax4Cess2 { get; set; }

        public decimal Tax4Cess3 { get; set; }

        public string Tax4Cess1Name { get; set; }

        /// <summary>
        /// The decimals from Dearness to OA are set by neither constructor and are not copied, so
        /// they are zero on every new or cloned line until assigned.
        /// </summary>
        public decimal Dearness { get; set; }
        public decimal HouseRent { get; set; }
        public decimal Conveyancet { get; set; }
        public decimal Medical { get; set; }
        public decimal Sepecial { get; set; }
        public decimal PFT { get; set; }
        public decimal TDS { get; set; }
        public decimal EPF { get; set; }
        public decimal VPF { get; set; }
        public decimal ESI { get; set; }
        public decimal OA { get; set; }

        public string Tax4Cess2Name { get; set; }

        public DateTime DateCreated { get; set; }

        public bool Superseded { get; set; }

        public String Var1 { get; set; }
        public String Var2 { get; set; }
        public String Var3 { get; set; }
        public String Var4 { get; set; }
    }

    /// <summary>
    /// A booking with its customer and operator, invoice and GST details, payment and bank state,
    /// and the OrderItems it owns.
    /// </summary>
    public class Transaction : BaseEntity {
        /// <summary>
        /// Stays null until the OrderItems getter or the copy constructor creates it.
        /// </summary>
        private ICollection<OrderItems> _OrderItems;

        /// <summary>
        /// Some fields are left unset here. TransactionGuid and StoreGuid stay Guid.Empty,
        /// SaleType, ROI, PaymentRef and LatefeePercent stay null, and every DateTime stays
        /// DateTime.MinValue. A PaymentMethod of 0 matches ePaymentMethod.Cash.
        /// </summary>
        public Transaction() {
            CustomerGuid = Guid.Empty;
            CusName = string.Empty;
            OperatorGuid = Guid.Empty;
            OperatorName = string.Empty;
            AdditionalNote = string.Empty;
            PaymentMethod = 0;
            InvoiceNo = string.Empty;
            DCInvoiceNo = string.Empty;

            eInvoiceType = "Regular";

            GSTN = "N/A";

            ReverseCharges = false;

            POS = string.Empty;

            eComGSTN = string.Empty;

            eNoteType = SELVAZO.CORE.eNoteType.None;

            Var1 = ""; Var2 = ""; Var3 = ""; Var4 = "";

            Latefee = 0.00M;

            Settlement = 0.00M;

            Amount = 0.00M;

            PreviousPending = 0.00M;

           // The chained assignment gives PTL zero first, then PSE and PE take that same value.
           PE = PSE = PTL = 0.00M;
        }

        /// <summary>
        /// Clones a transaction for a new record: header fields are copied, TransactionGuid is left
        /// Guid.Empty and DateCreated becomes today's date. It does not chain to the parameterless
        /// constructor, so uncopied fields start null, zero or DateTime.MinValue. These include
        /// DCInvoiceNo, SaleType, Settlement, Latefee, PreviousPending, PendingAmount, PE, PSE,
        /// PTL, DCDateCreated and Var1 to Var4. With bCopyOrderItem false the copy has no items.
        /// </summary>
        public Transaction(Transaction In, bool bCopyOrderItem = true) {
            this.StoreGuid = In.StoreGuid;
            this.TransactionGuid = Guid.Empty;
            this.CustomerGuid = In.CustomerGuid;
            this.CusName = In.CusName;
            this.OperatorGuid = In.OperatorGuid;
            this.OperatorName = In.OperatorName;
            this.AdditionalNote = In.AdditionalNote;
            this.PaymentMethod = In.PaymentMethod;
            this.InvoiceNo = In.InvoiceNo;
            this.eInvoiceType = In.eInvoiceType;
            this.eBusinessType = In.eBusinessType;
            this.GSTN = In.GSTN;
            this.ReverseCharges = In.ReverseCharges;
            this.POS = In.POS;
            this.eComGSTN = In.eComGSTN;
            this.Amount = In.Amount;
            this.PushInGSTR = In.PushInGSTR;
            this.PaymentRef = In.PaymentRef;
            this.PaymentPending = In.PaymentPending;
            this.IsDebit = In.IsDebit;
            this.IsSales = In.IsSales;
            this.DebitBank = In.DebitBank;
            this.CreditBank = In.CreditBank;
            this.Cancel = In.Cancel;
            this.SaleOrPurchaseGuid = In.SaleOrPurchaseGuid;
            this.SheduledDate = In.SheduledDate;
            this.bTaxInclusive = In.bTaxInclusive;
            this.eNoteType = In.eNoteType;
            this.ROI = In.ROI;
            this.AdditionalNoteOfDebitCredit = In.AdditionalNoteOfDebitCredit;
            this.DateCreated = DateTime.Now.Date;
            // Each item is cloned and given a fresh Guid in place of the Guid.Empty the item copy
            // constructor sets, so clones never share ids with the source lines. Reading
            // In.OrderItems creates an empty list on the source if it had none, so the loop then
            // runs zero times instead of throwing. The list here is created only for a first item;
            // with no items, _OrderItems stays null until the getter creates it.
            if (bCopyOrderItem == true) {
                foreach (OrderItems item in In.OrderItems) {
                    OrderItems itm = new OrderItems(item);
                    itm.OrderItemGuid = Guid.NewGuid();
                    if (_OrderItems == null) {
                        _OrderItems = new List<OrderItems>();
                    }
                    _OrderItems.Add(itm);
                }
            }
        }

        [Required]
        public Guid StoreGuid { get; set; } //FK: Store

        [Required]
        public Guid TransactionGuid { get; set; }

        [Required]
        public Guid CustomerGuid { get; set; } //FK: Customer

        public string CusName { get; set; }

        [Required]
        public Guid OperatorGuid { get; set; }

        public string OperatorName { get; set; }

        public string AdditionalNote { get; set; }

        public int PaymentMethod { get; set; }

        public string InvoiceNo { get; set; }

        public string DCInvoiceNo { get; set; }

        /// <summary>
        /// Neither constructor sets SaleType, so it is null until assigned; GSTR1 copies it
        /// unchanged.
        /// </summary>
        public string SaleType { get; set; }

        public string GSTN { get; set; } //GSTAuto bring if it is regular and set updated by IGST ok as per buyer........

        public bool ReverseCharges { get; set; }

        public string POS { get; set; }

        public string eComGSTN { get; set; } //GST of e-Commerce-er.....

        public string eInvoiceType { get; set; }

        public eNoteType eNoteType { get; set; }

        public String ROI { get; set; }

        public eBusinessType eBusinessType { get; set; }

        public decimal Amount { get; set; }

        public decimal PreviousPending { get; set; }

        public decimal PendingAmount { get; set; }

        public string SalaryMonth { get; set; }

        public string PaymentRef { get; set; }

        public bool PaymentPending { get; set; }

        public bool IsDebit { get; set; }

        public bool IsSales { get; set; }

        public Guid DebitBank { get; set; }

        public Guid CreditBank { get; set; }

        public bool Cancel { get; set; }

        public bool PushInGSTR { get; set; }

        public decimal Settlement { get; set; } //post transaction discount........

        /// <summary>
        /// Stored as a string, apart from the decimal Latefee amount; nothing here derives one from
        /// the other.
        /// </summary>
        public string LatefeePercent { get; set; }

        public decimal Latefee { get; set; }

        public Guid SaleOrPurchaseGuid { get; set; }

        public string SheduledDate { get; set; }

        public bool bTaxInclusive { get; set; }

        /// <summary>
        /// Reading this creates and keeps an empty List&lt;OrderItems&gt; when none exists, so
        /// callers can add items to a fresh Transaction without a null check.
        /// </summary>
        public virtual ICollection<OrderItems> OrderItems {
            get { return _OrderItems ?? (_OrderItems = new List<OrderItems>()); }
            protected set { _OrderItems = value; }
        }

        public decimal PE { get; set; }

        public decimal PSE { get; set; }

        public decimal PTL { get; set; }

		public string AdditionalNoteOfDebitCredit { get; set; }

		public DateTime DateCanceled { get; set; }

		public DateTime DatePaymentReceived { get; set; }

		public DateTime DateCreated { get; set; }

		/// <summary>
		/// Neither constructor sets this, so it is DateTime.MinValue until assigned; GSTR1 copies
		/// it into DCInvoiceDate.
		/// </summary>
		public DateTime DCDateCreated { get; set; }

		public Boolean Superseded { get; set; }

		public String Var1 { get; set; }
		public String Var2 { get; set; }
		public String Var3 { get; set; }
		public String Var4 { get; set; }
        public String LastEditedby { get; set; }
    }

    /// <summary>
    /// One row of a GSTR1 return, holding invoice identity, GST details and the amounts of one
    /// order line.
    /// </summary>
    public class GSTR1 : BaseEntity {
        public GSTR1() {

        }

        /// <summary>
        /// Each call turns one order line into one row. A three-line transaction gives three rows
        /// that share InvoiceNO, InvoiceDate, GSTIN and POS, while each row carries its own line's
        /// TaxableValue, InvoiceValue, Tax and Cess. GSTR1Guid, YearMonth, DateCreated, Superseded
        /// and the Var fields are not set here. Both arguments are read at once, so neither may be
        /// null.
        /// </summary>
        public GSTR1(OrderItems item, Transaction Trn) {
            this.Cess = item.GSTCess;
            this.TaxableValue = item.TTV;
            this.InvoiceValue = item.TP;
            this.Tax = item.Tax;
            this.InvoiceDate = Trn.DateCreated;
            this.InvoiceNO = Trn.InvoiceNo;
            this.DCInvoiceDate = Trn.DCDateCreated; 
            this.DCInvoiceNo = Trn.DCInvoiceNo;
            // A debit/credit note or return is filed under the notes, whatever its invoice's type.
            this.eBusinessType = Trn.eNoteType == eNoteType.None ? Trn.eBusinessType : eBusinessType.CDResidual;
            this.eGSTIN = Trn.eComGSTN;
            this.GSTIN = Trn.GSTN;
            this.POS = Trn.POS;
            this.bReverseCharge = Trn.ReverseCharges;
            this.ROI = Trn.ROI;
            this.SaleType = Trn.SaleType;
            this.eNoteType = Trn.eNoteType;
            this.InvoiceType = Trn.eInvoiceType;
        }

        public Guid GSTR1Guid { get; set; }

        public string GSTIN { get; set; }

        public string eGSTIN { get; set; }

        public string InvoiceNO { get; set; }

        public string DCInvoiceNo { get; set; }

        public DateTime InvoiceDate { get; set; }

        public DateTime DCInvoiceDate { get; set; }

        public string POS { get; set; }

        public bool bReverseCharge { get; set; }
        
        public string SaleType { get; set; }

        public String ROI { get; set; }

        public string InvoiceType { get; set; }

        public decimal TaxableValue { get; set; }

        public decimal InvoiceValue { get; set; }

        public decimal Tax { get; set; }

        public decimal Cess { get; set; }

        public eBusinessType eBusinessType { get; set; }

        public eNoteType eNoteType { get; set; }

        public string Var1 { get; set; }
        public string Var2 { get; set; }
        public string Var3 { get; set; }
        public string Var4 { get; set; }

        public string YearMonth { get; set; }//"202212"..

        public DateTime DateCreated { get; set; }

        public Boolean Superseded { get; set; }
    }

    public enum DatabaseType : int {
        None = 0,
        Access = 1,
        SQLServer = 2,
        SQLite = 3,
        Oracle = 4    
    }

    /// <summary>
    /// GetById takes an untyped key, so the key's type is not checked at compile time. Table and
    /// TableNoTracking expose IQueryable&lt;T&gt; for building queries, and each write operation
    /// has a single and a sequence overload.
    /// </summary>
    public interface IRepository<T> where T : BaseEntity {
        T GetById(object id);
        void Insert(T entity);
        void Insert(IEnumerable<T> entities);
        void Update(T entity);
        void Update(IEnumerable<T> entities);
        void Delete(T entity);
        void Delete(IEnumerable<T> entities);
        IQueryable<T> Table { get; }
        IQueryable<T> TableNoTracking { get; }
    }

    public enum ParameterType : int {
        Integer = 0,
        Char = 1,
        VarChar = 2
    }

    /// <summary>
    /// Several names share a value: B2B_Regular is 1 like B2B, CDResidual is 4 like CNDR, and
    /// Salary, Payroll and Employee are all 6 like SALA. Enum.ToString on a shared value may return
    /// any of its names, so compare values, not names.
    /// </summary>
    public enum eBusinessType : int {
        None = 0,
        B2B = 1,
        B2CS = 2,
        B2CL = 3,
        CNDR = 4,
        CNDUR = 5,
        SALA = 6, //BASE SALARY TRANSACTION
        B2B_Regular = B2B,
        B2C_Small = B2CS,
        B2C_Large = B2CL,
        CDResidual = CNDR,
        Salary = SALA,
        Payroll = SALA,
        Employee = SALA,
        ECommerce = 7,
        Interstate = 8,
        Hawkers = 9,
        KisanBazar = 10,
        Transport = 11
    }

    /// <summary>
    /// CreditP and IssueRefund both equal SalesReturn (3), and DebitP and ReceiveRefund both equal
    /// PurchaseReturn (4). Only None is zero, and that is the value the GSTR1 constructor tests.
    /// </summary>
    public enum eNoteType : int {//2022 july addition..
        None = 0,
        CreditNote = 1,
        DebitNote = 2,
        SalesReturn = 3,
        PurchaseReturn = 4,
        Credit = CreditNote,
        Debit = DebitNote,
        IssueRefund = SalesReturn,
        ReceiveRefund = PurchaseReturn,
        CreditP = SalesReturn,
        DebitP = PurchaseReturn
    }

    public enum ePaymentCycle : int {
        OneTime = 0,
        Monthly = 1,
        Quaterly = 2
    }

    /// <summary>
    /// electronic and Electronic are distinct names with the same value 1, because C# names are
    /// case-sensitive. Transaction.PaymentMethod is an int rather than this enum, so its values are
    /// not checked against it.
    /// </summary>
    public enum ePaymentMethod : int {
        Cash = 0,
        electronic = 1,
        CHQ = 2,
        Electronic = electronic,
        Cheque = CHQ
    }

    /// <summary>
    /// The first four members take 0 to 3 implicitly, and every alias maps onto one of them:
    /// Product and Good are 0, Service is 2. None is set to 4 explicitly to continue after Income.
    /// eServiceType.Service is 1, so the same name has different values in the two enums.
    /// </summary>
    public enum eServiceCategory : int {
        Current_Asset,
        Fixed_Asset,
        Expenses,
        Income,
        ASSETS_CURRENT = Current_Asset,
        StockInTrade = Current_Asset,
        Good = Current_Asset,
        Product = Current_Asset,
        ASSETS_FIXED = Fixed_Asset,
        FixedAsset = Fixed_Asset,
        NonStockableAsset = Fixed_Asset,
        NonGood = Fixed_Asset,
        EXPENSES = Expenses,
        Expense = Expenses,
        Service = Expenses,
        INCOME = Income,
        Incomes = Income,
        None = 4,
        Card = 5,
        Open = 6,
        Tax = 7,
        Salaried = 8
    }

    /// <summary>
    /// Product is 0 and Services is 1, with PRODUCT, SERVICE and Service as aliases. None starts
    /// the explicit values at 2.
    /// </summary>
    public enum eServiceType : int {
        Product,
        Services,
        PRODUCT = Product,
        SERVICE = Services,
        Service = Services,
        None = 2,
        Prescription = 3,
        clinic = 4,
        Tax = 5
    }
}
