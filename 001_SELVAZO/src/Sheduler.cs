/*
 * Runs a store's recurring background work on a one-second System.Threading.Timer. Each pass
 * copies the database file into a dated backup folder and snapshots the balance sheet once per
 * day. It then raises invoices for customers' scheduled sales or purchases that have come due, and
 * sends queued invoice emails. InitTimer starts the timer, and TimerHandler halts it, runs
 * ProcessTimerEvent and then rearms it, so no new pass is scheduled while one is running.
 * ProcessTimerEvent builds one database context per pass and hands it by ref to every service, so
 * all reads and writes in a pass go through it. Invoice renders a transaction or salary slip to a
 * temporary PDF that is either attached to mail or opened.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SELVAZO.SERVICES;
using SELVAZO.CORE;
using SELVAZO.DATA;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;

#endregion

namespace SELVAZO
{
    /// <summary>
    /// Represents a class that executes a method at a specified interval.
    /// </summary>
    public class Sheduler : IDisposable
    {
        #region Constants

        /// <summary>
        /// Gets or sets a value indicating whether this is executed once.
        /// If true, the scheduler will shut down after running the method.
        /// </summary>
        private static bool RunOnlyOnce = false;

        /// <summary>
        /// The number of milliseconds for each interval
        /// </summary>
        private static int Interval = 1000;

        #endregion

        #region private Property

        /// <summary>
        /// The timer that will call the supplied TimerCallback method
        /// </summary>
        private static System.Threading.Timer timer;

        /// <summary>
        /// Every service field is rebuilt at the start of each ProcessTimerEvent pass over that
        /// pass's new context; they stay null until the first pass.
        /// </summary>
        private DepartmentServices _DeptService;
        private CustomerServices _customerService;
        private StoreServices _StoreService;
        private QueuedEmailService _QueuedEmailService;

        private ServiceVarientServices _varientServices;

        private AdminServices _offeringServices;
        private Gstr1Services _gstr1Services;
        private TransactionServices _transactionService;
        private BalancesheetServices _balancesheetServices;
        private GlobalSettingsServices _globalSettingsServices;

        /// <summary>
        /// Reloaded every pass for _StoreGuid; it supplies the invoice initial, financial-year
        /// bounds, backup paths and mail content.
        /// </summary>
        private GlobalSettings _globalSettings;
        private TaxServices _taxServices;

        /// <summary>
        /// Holds the daily snapshots, looked up by store, flag, financial year and a ddMM key.
        /// </summary>
        private BalancesheetBackupServices _balancesheetServicesBack;

        #endregion

        #region Members

        /// <summary>
        /// Specifies whether this object is disposed.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Set true when a pass begins and false in its finally block; TimerHandler checks it
        /// before rearming the timer.
        /// </summary>
        private bool _bRunning = true;
        /// <summary>
        /// True only until the first repeating pass ends. While it is true, the daily balance-sheet
        /// snapshot is taken even when cash, bank and cheque total zero.
        /// </summary>
        private bool _bExecuteOnce = true;
        /// <summary>
        /// HSN tax table from the caller, passed by ref into TransactionHelper.TaxOnOrderItem for
        /// each generated order line.
        /// </summary>
        private List<HSNTax> _ListofHSN;
        /// <summary>
        /// Recomputed each pass from the settings' start and end MMDD values; it keys the
        /// balance-sheet lookups and snapshots.
        /// </summary>
        private int CurrentFinancialYear;
        /// <summary>
        /// Static, so every instance reads the store passed to the most recent constructor call.
        /// </summary>
        private static Guid _StoreGuid;
        /// <summary>
        /// Invoice-number prefix taken from the settings, also passed to customer lookups.
        /// </summary>
        private string _Initial = "";
        /// <summary>
        /// Replaced by a new context at the start of each pass.
        /// </summary>
        private SelvazoDbContext _dbContext;
        /// <summary>
        /// Passed to TaxOnOrderItem for every generated line; it starts false.
        /// </summary>
        private bool IsIGSTApplicable = false;
        /// <summary>
        /// Passed to most lookups and inserts and matched against OrderItems.Superseded, so records
        /// under the two flag values are handled separately.
        /// </summary>
        private bool _Superceded;

        #endregion

        /// <summary>
        /// Only records its arguments and opens a context. Nothing runs until InitTimer is called.
        /// </summary>
        public Sheduler(List<HSNTax> ListofHSN, Guid StoreGuid, bool Superceded)
        {
            try
            {
                _StoreGuid = StoreGuid;
                _Superceded = Superceded;
                _ListofHSN = ListofHSN;
                // Any exception here is swallowed. Because each pass replaces this context anyway,
                // a failure shows only when a pass runs.
                _dbContext = new SelvazoDbContext();
            }
            catch { }
        }

        #region Methods

        /// <summary>
        /// Initializes the timer and starts running the sheduled tasks.
        /// </summary>
        public void InitTimer()
        {
            // Initialize the timer
            timer = new System.Threading.Timer(TimerHandler, null, Interval, Interval);
        }

        /// <summary>
        /// Renders TIn to a PDF in the temp folder and returns the file path, or an empty string
        /// when an employee transaction has no selectable employee. With startProcess false nothing
        /// is opened; ProcessTimerEvent calls it this way to get an attachment path for mail.
        /// </summary>
        public string Invoice(ref Transaction TIn, ref CustomerServices _cServ, ref GlobalSettings _gs, bool startProcess = true)
        {
            // Each name carries a fresh GUID. The raw render goes to tmpPath, and OutputPDf
            // receives the watermarked copy when a logo is set.
            string tmpPath = Path.GetTempPath() + string.Format("Invoice_{0}.pdf", Guid.NewGuid());
            string OutputPDf = Path.GetTempPath() + string.Format("Invoice_{0}.pdf", Guid.NewGuid());
            PdfService _pdfService = new PdfService(_gs);
            byte[] printData = null;
            // For employee-type transactions each order line's ServiceVarientGuid holds an
            // employee's customer id. One salary slip is printed for the employee chosen in a
            // dialog.
            if (TIn.eBusinessType == eBusinessType.Employee)
            {
                List<Customer> AllEmployees = new List<Customer>();
                foreach (OrderItems orderitems in TIn.OrderItems)
                {
                    // Lines whose id matches no customer are left out of the dialog list.
                    Customer customer = _cServ.GetCustomerBasic(orderitems.ServiceVarientGuid.ToString(),"");
                    if (customer != null)
                    {
                        AllEmployees.Add(customer);
                    }
                }

                if (AllEmployees.Count > 0)
                {
                    OrderItems SelectedorderItem = null;

                    Customer Customer = null;
                    // Modal dialog. If it is not confirmed, SelectedorderItem stays null and the
                    // "No employee found" branch below returns an empty string.
                    customerfilter frm = new customerfilter(AllEmployees);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Customer = _cServ.GetCustomerByID(frm.CustomerUID());
                        foreach (OrderItems orderitems in TIn.OrderItems)
                        {
                            // Compares case-insensitively through lower-cased strings; the first
                            // matching line is used.
                            if (orderitems.ServiceVarientGuid.ToString().ToLower() == Customer.CustomerGuid.ToString().ToLower())
                            {
                                SelectedorderItem = orderitems;
                                break;
                            }
                        }
                    }
                    if (SelectedorderItem != null)
                    {
                        using (MemoryStream msSalaryStream = new MemoryStream())
                        {
                            _pdfService.Salary_Slip(msSalaryStream, SelectedorderItem, Customer, _gs, TIn.SalaryMonth, TIn.POS);
                            printData = msSalaryStream.ToArray();
                        }
                    }
                    else
                    {
                        MessageBox.Show("No employee found");
                        return "";
                    }
                }
                else
                {
                    MessageBox.Show("No employee found");
                    return "";
                }
            }
            else
            {
                using (MemoryStream msInvoiceStream = new MemoryStream())
                {
                    /////////////DEBIT/////CREDIT/////////
                    if (!string.IsNullOrEmpty(TIn.DCInvoiceNo))
                    {
                        // The debit/credit layout is used only when a DC invoice number is present
                        // and the note type is Credit or Debit. Every other case prints the normal
                        // invoice.
                        if (TIn.eNoteType == eNoteType.Credit || TIn.eNoteType == eNoteType.Debit)
                        {
                            _pdfService.PrintInvoiceDebitCredit(TIn, ref _cServ, msInvoiceStream);
                        }
                        else
                        {
                            _pdfService.PrintInvoice(TIn, ref _cServ, msInvoiceStream);
                        }
                    }
                    else
                    {
                        _pdfService.PrintInvoice(TIn, ref _cServ, msInvoiceStream);
                    }
                    // ToArray copies the bytes out before the using block disposes the stream.
                    printData = msInvoiceStream.ToArray();
                }
            }

            // A logo in the settings turns on watermarking. The raw PDF is written to tmpPath
            // first, because both watermark methods read one path and write the result to another.
            if (_gs.Logo != null)
            {
                File.WriteAllBytes(tmpPath, printData);
                if (_gs.IsImageWaterMark)
                {
                    _pdfService.AddImageWatermark(tmpPath, OutputPDf);
                }
                else
                {
                    _pdfService.AddTextWatermark(tmpPath, OutputPDf);
                }
                if (startProcess)
                {
                    // Hands the finished file to Process.Start for display; the path is returned
                    // either way.
                    System.Diagnostics.Process.Start(OutputPDf);
                }
                return OutputPDf;
            }
            else
            {
                // Without a logo the raw render itself is the result.
                File.WriteAllBytes(tmpPath, printData);
                if (startProcess)
                {
                    System.Diagnostics.Process.Start(tmpPath);
                }
                return tmpPath;
            }
        }

        /// <summary>
        /// Method that executes your scheduled tasks
        /// </summary>
        private void ProcessTimerEvent()
        {
            // One pass: rebuild services, back up the database file, take the daily balance-sheet
            // snapshot, generate due scheduled invoices and send queued mail. An exception stops
            // the pass at that point, keeps whatever was already inserted, and writes only its
            // message to standard error.
            try
            {
                _bRunning = true;
                // A new context for each pass; every service below receives it by ref and so
                // shares it.
                _dbContext = new SelvazoDbContext();
                _balancesheetServices = new BalancesheetServices(ref _dbContext);
                _customerService = new CustomerServices(ref _dbContext);
                _QueuedEmailService = new QueuedEmailService(ref _dbContext);
                _globalSettingsServices = new GlobalSettingsServices(ref _dbContext);
                _varientServices = new ServiceVarientServices(ref _dbContext);
                _balancesheetServicesBack = new BalancesheetBackupServices(ref _dbContext);
                _taxServices = new TaxServices(ref _dbContext);
                _transactionService = new TransactionServices(ref _dbContext);
                _balancesheetServices = new BalancesheetServices(ref _dbContext);
                _offeringServices = new AdminServices(ref _dbContext);
                _StoreService = new StoreServices(ref _dbContext);
                _StoreService = new StoreServices(ref _dbContext);
                _DeptService = new DepartmentServices(ref _dbContext);
                _gstr1Services = new Gstr1Services(ref _dbContext);
               
                // A null store skips the scheduled-invoice section, but the file copy and snapshot
                // still run. _globalSettings is used directly, so missing settings end the pass in
                // the catch block.
                Store store = _StoreService.GetStore(_StoreGuid.ToString());
                _globalSettings = _globalSettingsServices.GetSettings(_StoreGuid);

                _Initial = _globalSettings.Initial;

                CurrentFinancialYear = GeneralHelper.GetFinancialYear(_globalSettings.FinancialYearStartMMDD, _globalSettings.FinancialYearEndMMDD);

                // Runs before the balance-sheet work, so the file copy happens even when no
                // balance sheet exists.
                CopyFile(_globalSettings);

                //Get balancesheet
                Balancesheet balancesheet = _balancesheetServices.GetBalancesheet(_StoreGuid, _Superceded, CurrentFinancialYear);
                // With no balance sheet for this store, flag and year, the rest of the pass is
                // skipped, including invoicing and mail sending.
                if (balancesheet != null)
                {
                    decimal sum = balancesheet.Cash + balancesheet.BankBalance + balancesheet.CHQAmount;
                    // After the first pass a snapshot is taken only while cash, bank and cheque
                    // amounts do not cancel out. For example, 0 + 0 + 0 and -50 + 50 + 0 both sum
                    // to 0 and skip it.
                    if (_bExecuteOnce || Math.Abs(sum) > 0)
                    {
                        //Get today balancesheet backup
                        string DateMonth = DateTime.Now.ToString("ddMM");

                        BalancesheetBackup balancesheetBackup = _balancesheetServicesBack.GetBalancesheet(_StoreGuid, _Superceded, CurrentFinancialYear, DateMonth);
                        // Only the first qualifying pass of a day writes a snapshot; later passes
                        // find it and do nothing.
                        if (balancesheetBackup == null)
                        {
                            balancesheetBackup = new BalancesheetBackup();
                            balancesheetBackup.BankBalance = balancesheet.BankBalance;
                            balancesheetBackup.Capital = balancesheet.Capital;
                            balancesheetBackup.Cash = balancesheet.Cash;
                            balancesheetBackup.CHQAmount = balancesheet.CHQAmount;
                            balancesheetBackup.CurrentAsset = balancesheet.CurrentAsset;
                            balancesheetBackup.LateFee = balancesheet.LateFee;
                            balancesheetBackup.Libalities = balancesheet.Libalities;
                            balancesheetBackup.Receivables = balancesheet.Receivables;
                            balancesheetBackup.SaleExpenses = balancesheet.SaleExpenses;
                            balancesheetBackup.Settlement = balancesheet.Settlement;
                            balancesheetBackup.FixedAsset = balancesheet.FixedAsset;
                            balancesheetBackup.TLP = balancesheet.TLP;
                            balancesheetBackup.TLS = balancesheet.TLS;
                            balancesheetBackup.TLRS = balancesheet.TLRS;
                            balancesheetBackup.IncomeFromComm = balancesheet.IncomeFromComm;
                            balancesheetBackup.Var1 = balancesheet.Var1;
                            // Stored as text, then parsed back a few lines below.
                            balancesheetBackup.Var3 = balancesheet.CustomerEquity.ToString();
                            balancesheetBackup.DateMonth = DateMonth;
                            balancesheetBackup.StoreGuid = _StoreGuid;
                            balancesheetBackup.FinanicialYear = CurrentFinancialYear;

                            decimal FlPaid = 0;
                            // Var3 (the owner's equity) and Var1 (retained earning) are copied above from the sheet.
                            decimal.TryParse(balancesheetBackup.Var3, out FlPaid);
                            decimal BadDebts = 0;
                            decimal.TryParse(balancesheetBackup.Var1, out BadDebts);

                            // The rounded difference between the two totals is recorded when it is
                            // non-zero. For example, sum1 = 1000.00 and sum2 = 999.50 give 0.50,
                            // stored as "0.50"; equal sums leave Var2 as it is.
                            decimal sum1 = balancesheetBackup.FixedAsset + balancesheetBackup.CurrentAsset + balancesheetBackup.BankBalance + balancesheetBackup.Cash + balancesheetBackup.CHQAmount + balancesheetBackup.Receivables;
                            decimal sum2 = balancesheetBackup.Libalities + balancesheetBackup.TLP + balancesheetBackup.TLRS + balancesheetBackup.TLS + FlPaid + BadDebts + balancesheetBackup.SaleExpenses;

                            decimal DiffernceBalance = Math.Round(sum1 - sum2, 2);

                            // The difference is rounded to two places first, so any gap of at
                            // least 0.01 passes the 0.001 test. Var2 is written only if it is
                            // still empty.
                            if (Math.Abs(DiffernceBalance) > 0.001m && string.IsNullOrEmpty(balancesheetBackup.Var2))
                            {
                                balancesheetBackup.Var2 = DiffernceBalance.ToString();
                            }
                            _balancesheetServicesBack.Insert(balancesheetBackup, false);
                        }
                    }

                    if (store != null)
                    {
                        Customer customerPowerAdmin = _customerService.GetCustomer(store.StorePowerAdmin.ToString(), _Initial);

                        // Each entry's Key is a customer id. The customer is reloaded so that its
                        // SheduledTransaction records can be updated and saved later.
                        foreach (var item in _customerService.GetCustomersWithSheduledDebitCredit(_StoreGuid, _Superceded))
                        {
                            Customer customer = _customerService.GetCustomer(item.Key.ToString(), _Initial);
                            if (customer != null)
                            {
                                foreach (SaleOrPurchase saleOrPurchase in customer.SheduledTransaction)
                                {
                                    Transaction previousTransaction = null;
                                    bool isPending = false;
                                    bool hasLateFee = false;
                                    DateTime transactionDate = saleOrPurchase.SheduledDate;
                                    // Keys join day and month without padding, so day 5 and month
                                    // 3 give "53". The yearly form appends the current year. The
                                    // chosen key is stored on the new transaction and used to find
                                    // earlier ones.
                                    string SheduledDate = transactionDate.Day.ToString() + transactionDate.Month.ToString();
                                    string SheduledDateYearly = transactionDate.Day.ToString() + transactionDate.Month.ToString() + DateTime.Now.Year.ToString();
                                    // Nothing is generated unless the helper reports the scheduled
                                    // date as reached; it receives transactionDate by ref.
                                    if (GeneralHelper.CurrentDateIsGreater(ref transactionDate))
                                    {
                                        // A one-time schedule is pending only while no transaction
                                        // exists under its day, month and scheduled-year key. Once
                                        // one is stored, later passes skip it.
                                        if (saleOrPurchase.ePaymentCycleId == (int)ePaymentCycle.OneTime)
                                        {
                                            SheduledDate = saleOrPurchase.SheduledDate.Day.ToString() + saleOrPurchase.SheduledDate.Month.ToString() + saleOrPurchase.SheduledDate.Year.ToString();
                                            previousTransaction = _transactionService.SheduledTransactionExist(saleOrPurchase.SaleOrPurchaseGuid.ToString(), SheduledDate, _StoreGuid,_Superceded);
                                            if (previousTransaction == null)
                                            {
                                                isPending = true;
                                            }
                                        }

                                        if (saleOrPurchase.ePaymentCycleId == (int)ePaymentCycle.Monthly)
                                        {
                                            // The cycle is measured from InvoiceDateGeneration,
                                            // which is reset to today after each successful
                                            // invoice. A monthly schedule waits until the gap is
                                            // at least one month.
                                            int monthgap = GeneralHelper.MonthGapfromNow(saleOrPurchase.InvoiceDateGeneration);
                                            if (monthgap >= 1)
                                            {
                                                SheduledDate = transactionDate.Day.ToString() + transactionDate.Month.ToString() + DateTime.Now.Year.ToString();
                                                previousTransaction = _transactionService.SheduledTransactionExist(saleOrPurchase.SaleOrPurchaseGuid.ToString(), SheduledDate, _StoreGuid, _Superceded);
                                                if (previousTransaction == null)
                                                {
                                                    isPending = true;
                                                }
                                                // If a transaction stored under the yearly key is
                                                // still PaymentPending, this becomes a late-fee run
                                                // that carries the old amount forward.
                                                previousTransaction = _transactionService.SheduledTransactionExist(saleOrPurchase.SaleOrPurchaseGuid.ToString(), SheduledDateYearly, _StoreGuid, _Superceded);
                                                if (previousTransaction != null)
                                                {
                                                    if (previousTransaction.PaymentPending == true && monthgap >= 1)
                                                    {
                                                        hasLateFee = true;
                                                    }
                                                }
                                            }
                                        }

                                        if (saleOrPurchase.ePaymentCycleId == (int)ePaymentCycle.Quaterly)
                                        {
                                            int monthgap = GeneralHelper.MonthGapfromNow(saleOrPurchase.InvoiceDateGeneration);
                                            // Same steps as the monthly case, but with a gap of at
                                            // least three months.
                                            if (monthgap >= 3)
                                            {
                                                SheduledDate = transactionDate.Day.ToString() + transactionDate.Month.ToString() + DateTime.Now.Year.ToString();
                                                previousTransaction = _transactionService.SheduledTransactionExist(saleOrPurchase.SaleOrPurchaseGuid.ToString(), SheduledDate, _StoreGuid, _Superceded);
                                                if (previousTransaction == null)
                                                {
                                                    isPending = true;
                                                }
                                                previousTransaction = _transactionService.SheduledTransactionExist(saleOrPurchase.SaleOrPurchaseGuid.ToString(), SheduledDateYearly, _StoreGuid, _Superceded);
                                                if (previousTransaction != null && previousTransaction.PaymentPending == true)
                                                {
                                                    // As in cycle 1, only an unpaid earlier invoice brings a late fee.
                                                    hasLateFee = true;
                                                }
                                            }
                                        }
                                    }
                                    if (isPending || hasLateFee)
                                    {
                                        decimal PreviousPending = 0;
                                        decimal Latefee = 0;
                                        // The late fee is a percentage of the previous amount,
                                        // rounded by the helper. A previous amount of 2000 at
                                        // Latefee 5 gives PreviousPending 2000 and Latefee 100.
                                        if (hasLateFee && previousTransaction!=null)
                                        {
                                            PreviousPending = previousTransaction.Amount;
                                            Latefee = GeneralHelper.Round((previousTransaction.Amount * saleOrPurchase.Latefee) / 100);
                                        }
                                        
                                        decimal TaxPending = 0;
                                        decimal TaxPerTrans = 0;
                                        decimal TaxPerTransPaid = 0;

                                        // Tax totals from the previous transaction flow into PE,
                                        // PSE and PTL below. With no previous transaction all
                                        // three stay 0.
                                        if (previousTransaction != null)
                                        {
                                            // For a non-sale previous transaction, only
                                            // tax-category lines for this store and flag add their
                                            // TP to TaxPerTransPaid.
                                            if (!previousTransaction.IsSales)
                                            {
                                                foreach (OrderItems orderItems in previousTransaction.OrderItems)
                                                {
                                                    if (orderItems.StoreGuid == _StoreGuid && orderItems.Superseded == _Superceded)
                                                    {
                                                        if (orderItems.eServiceCategoryId == eServiceCategory.Tax)
                                                        {
                                                            TaxPerTransPaid = TaxPerTransPaid + orderItems.TP;
                                                        }
                                                    }
                                                }
                                            }

                                            foreach (OrderItems orderItems in previousTransaction.OrderItems)
                                            {
                                                TaxPending = TaxPending + orderItems.TE;
                                                TaxPerTrans = TaxPerTrans + orderItems.TTTP;
                                            }
                                        }

                                        Transaction transaction = new Transaction();
                                        // The store's power admin is recorded as operator. The
                                        // customer comes from the schedule record itself, not from
                                        // the customer loaded above.
                                        transaction.OperatorGuid = customerPowerAdmin.CustomerGuid;
                                        transaction.OperatorName = customerPowerAdmin.Name;
                                        transaction.SaleOrPurchaseGuid = saleOrPurchase.SaleOrPurchaseGuid;
                                        transaction.PE = TaxPerTransPaid;
                                        transaction.PSE = TaxPending;
                                        transaction.PTL = TaxPerTrans;
                                        transaction.InvoiceNo = GeneralHelper.InvoiceNo(_globalSettings.Initial);
                                        transaction.PaymentPending = true;
                                        transaction.PreviousPending = PreviousPending;
                                        transaction.Latefee = Latefee;
                                        transaction.LatefeePercent = saleOrPurchase.Latefee.ToString() + "%";
                                        transaction.CustomerGuid = saleOrPurchase.Customer.CustomerGuid;
                                        transaction.CusName = saleOrPurchase.Customer.Name;
                                        transaction.SheduledDate = SheduledDate;

                                        // GetOrderItem receives the schedule's discount.
                                        // TaxOnOrderItem then applies HSN tax to that line and to
                                        // the transaction by ref.
                                        ServiceVarient serviceVarient = _varientServices.GetServicesVarient(saleOrPurchase.ServiceVarientGuid.ToString(), _StoreGuid, _Superceded);

                                        OrderItems orderItem = _customerService.GetOrderItem(true, serviceVarient, 0, true, saleOrPurchase.Discount);

                                        transaction.IsSales = saleOrPurchase.IsSale;
                                        transaction.bTaxInclusive = true;

                                        transaction.SaleOrPurchaseGuid = saleOrPurchase.SaleOrPurchaseGuid;
                                        transaction.StoreGuid = _StoreGuid;
                                        if (customerPowerAdmin.BankDeatails.Count() == 0)
                                        {
                                            transaction.PaymentMethod = 0;
                                        }
                                        else
                                        {
                                            transaction.PaymentMethod = 1;
                                        }

                                        TransactionHelper.TaxOnOrderItem(IsIGSTApplicable, ref _ListofHSN, ref transaction, ref serviceVarient, ref orderItem, ref _taxServices);

                                        transaction.OrderItems.Add(orderItem);
                                        decimal Amount = 0;
                                        //Calculate Amount
                                        foreach (OrderItems orderItems in transaction.OrderItems)
                                        {
                                                // Only one line was added, so Amount equals that
                                                // line's TP after tax.
                                                Amount = Amount + orderItems.TP;
                                        }
                                        transaction.Amount = Amount;
                                        // With PaymentPending set above, PendingAmount adds the
                                        // late fee and the carried amount. For example, 1180 + 100
                                        // + 2000 = 3280.
                                        if (transaction.PaymentPending)
                                        {
                                            transaction.PendingAmount = transaction.Amount + transaction.Latefee + transaction.PreviousPending;
                                        }
                                        else
                                        {
                                            transaction.PendingAmount = 0;
                                        }
                                        List<string> messages = new List<string>();

                                        // If stock is short, nothing is stored and
                                        // InvoiceDateGeneration is not advanced, so the next pass
                                        // tries the same schedule again.
                                        if (TransactionHelper.IsStockAvailable(_varientServices, transaction, _StoreGuid, _Superceded, ref messages))
                                        {
                                            bool printout = false;
                                            if (_transactionService.Insert(transaction, ref printout, false))
                                            {
                                                // Advancing InvoiceDateGeneration restarts the month
                                                // gap. Saving the customer persists the change,
                                                // because the schedule lives in
                                                // customer.SheduledTransaction.
                                                saleOrPurchase.InvoiceDateGeneration = DateTime.Now.Date;
                                                _customerService.Insert(customer, false);
                                                // Reloaded after the insert so the update starts
                                                // from the stored sheet.
                                                balancesheet = _balancesheetServices.GetBalancesheet(_StoreGuid, _Superceded, CurrentFinancialYear);
                                                TransactionHelper.UpdateBalanceSheet(ref customerPowerAdmin, ref transaction, ref balancesheet, ref _offeringServices, ref _varientServices, _gstr1Services, _globalSettings, printout, _StoreGuid, _Superceded, false, 0M);
                                                // Invoice is called with startProcess false, so the
                                                // PDF is only written to the temp folder and its
                                                // path goes into the queued mail.
                                                QueuedEmail queuedMail = HtmlBody.GetQueuedMail(_globalSettings, transaction, customer, Invoice(ref transaction, ref _customerService, ref _globalSettings, false));
                                                queuedMail.QueuedEmailStoreGuid = _StoreGuid;
                                                _QueuedEmailService.Insert(queuedMail);

                                                // On a late-fee run the unpaid earlier transaction
                                                // is cancelled and saved again, and the balance
                                                // sheet is updated for it too. Its amount now
                                                // appears as PreviousPending on the new transaction.
                                                if (hasLateFee && previousTransaction != null)
                                                {
                                                    previousTransaction.Cancel = true;
                                                    if (_transactionService.Insert(previousTransaction, ref printout, false))
                                                    {
                                                        TransactionHelper.UpdateBalanceSheet(ref customerPowerAdmin, ref previousTransaction, ref balancesheet, ref _offeringServices, ref _varientServices, _gstr1Services, _globalSettings, printout, _StoreGuid, _Superceded, false, 0M);
                                                    }
                                                }
                                                // The balance sheet is saved once, after both
                                                // updates.
                                                _balancesheetServices.Insert(balancesheet, _Superceded);
                                                transaction = null;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        
                        // Runs once per pass, after every scheduled customer has been handled.
                        TransactionHelper.SendMail(ref _QueuedEmailService, ref _globalSettingsServices, _StoreGuid);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.Error.WriteLine(ex.Message);
            }
            finally
            {
                // Cleared on success or failure, so TimerHandler's wait loop can end.
                _bRunning = false;
            }
        }

        /// <summary>
        /// Copies the file named by settings Var1 into a per-day folder under Var2. The folder name
        /// joins the unpadded month, day and year, and the copy is made only by the pass that
        /// creates that folder. For example, a Var1 ending in .mdf is copied as BACKUP.MDF. Both
        /// settings must be non-empty and the source must exist, and any exception is swallowed.
        /// </summary>
        public void CopyFile(GlobalSettings _globalSettings)
        {
            try
            {
                if (!string.IsNullOrEmpty(_globalSettings.Var1) && !string.IsNullOrEmpty(_globalSettings.Var2))
                {
                    string nowDate = "SelvazoDatabase_" + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Year.ToString();
                    nowDate = _globalSettings.Var2 + "\\" + nowDate.ToUpper();
                    bool exists = File.Exists(_globalSettings.Var1);
                    bool exist = Directory.Exists(nowDate);
                    if (exists)
                    {
                        string Backup = "Backup" + Path.GetExtension(_globalSettings.Var1);
                        Backup = Backup.ToUpper();
                        if (!exist)
                        {
                            Directory.CreateDirectory(nowDate);
                            exist = Directory.Exists(nowDate);
                            if (exist)
                            {
                                string destinationFile = Path.Combine(nowDate, Backup);
                                File.Copy(_globalSettings.Var1, destinationFile);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Event handler for the Timer.TimerCallback
        /// </summary>
        /// <param name="state"></param>
        private void TimerHandler(object state)
        {
            // stop the timer; Dispose (the window closing) may have ended it already
            try { timer?.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite); } catch (ObjectDisposedException) { }

            // invokes the delegate
            ProcessTimerEvent();

            // When RunOnlyOnce is set, the first pass also disposes the timer and nothing further
            // runs.
            if (RunOnlyOnce == true)
            {
                Dispose();
            }
            else
            {
                // From here on, the daily snapshot requires a non-zero cash, bank and cheque
                // total.
                _bExecuteOnce = false;
                // ProcessTimerEvent clears _bRunning when it ends, whether or not the pass failed.
                while (_bRunning)
                {
                    // Each sleep lasts 1,000,000 ms, about 16.7 minutes, before _bRunning is
                    // checked again.
                    Thread.Sleep(1000000);
                }
                // start the timer again, unless the window closed meanwhile
                try { timer?.Change(Interval, Interval); } catch (ObjectDisposedException) { }
            }
        }

        /// <summary>
        /// Disposes the Timer object
        /// </summary>
        public void Dispose()
        {
            // Acts only once, because afterwards timer is null and _disposed is true. The timer is
            // static, so disposing any instance stops it for all of them, and TimerHandler's
            // null-conditional calls then skip it.
            if ((timer != null) && (!_disposed))
            {
                lock (this)
                {
                    timer.Dispose();
                    timer = null;
                    _disposed = true;
                }
            }
        }

        #endregion
    }
}
