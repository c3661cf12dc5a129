/*
 * Builds a fresh store in the database through the service classes, for tests to work on. The
 * constructor saves the store, its settings with the current financial year, a balance sheet for
 * that year, a power administrator and a customer, in that order: later records use the StoreGuid
 * passed by ref to the first insert, and the store then takes the administrator's key. Person,
 * Sale and Item build in-memory records tied to that StoreGuid, with Sale summing item totals into
 * the amount. PdfText and TempFile serve tests that write PDFs and read them back.
 */
using System;
using System.Diagnostics;
using System.IO;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;

namespace SELVAZO.Tests
{
    /// <summary>
    /// A store saved through the services, as the program's first run makes it: settings, the
    /// power administrator (who also operates the till) and a customer.
    /// </summary>
    public class Shop
    {
        public SelvazoDbContext Db = new SelvazoDbContext();
        public Guid StoreGuid;
        public GlobalSettings Settings;
        public Customer Admin, Customer;
        public CustomerServices Customers;

        public Shop()
        {
            Customers = new CustomerServices(ref Db);
            // The 32-digit "N" form of a new GUID keeps each Shop's store name distinct across
            // runs against the same database.
            var store = new Store { Name = "Kavi Stores " + Guid.NewGuid().ToString("N") };
            new StoreServices(ref Db).InsertStore(store, ref StoreGuid);
            Settings = new GlobalSettings { StoreGuid = StoreGuid, Initial = "KS", Company_Name = "Kavi Stores", Company_Address = "12 Bazaar Street", Company_Area = "Chennai", Company_ZipCode = "600001", CultureName = "en-IN", IsA4 = true, storeLocation = "33-Tamil Nadu", LogoWidth = 50, LogoHeight = 50, Var4 = ", Font_9", FinancialYearStartMMDD = "0401", FinancialYearEndMMDD = "0331" };
            // CFY is derived from the April-to-March bounds set above; the balance sheet below is
            // keyed to the same value.
            Settings.CFY = GeneralHelper.GetFinancialYear(Settings.FinancialYearStartMMDD, Settings.FinancialYearEndMMDD);
            new GlobalSettingsServices(ref Db).Insert(Settings);
            new BalancesheetServices(ref Db).Insert(new Balancesheet { StoreGuid = StoreGuid, FinanicialYear = Settings.CFY });
            Admin = Person("Meena Admin", "meena");
            Admin.IsAdministrator = Admin.IsPowerAdministrator = true;
            store.StorePowerAdmin = Customers.InsertAdmin(Admin);
            // The store is passed to InsertStore a second time, now carrying the administrator key
            // that InsertAdmin returned.
            new StoreServices(ref Db).InsertStore(store, ref StoreGuid);
            Customer = Person("Ravi Kumar", "ravi");
            Customer.IsPatient = true;
            Customers.Insert(Customer);
        }

        public Customer Person(string name, string mail)
        {
            // The StoreGuid in the e-mail keeps addresses unique per shop; for "meena" the UID is
            // "KS/MEENA".
            return new Customer { Name = name, CustomerUID = "KS/" + mail.ToUpper(), Email = mail + "." + StoreGuid.ToString("N") + "@shop.in", Mobile = "9840012345", PAN = "", Aadhar = "", Designation = "", PF_Number = "", ESI_Number = "", StoreGuid = StoreGuid, Password = "pw", DOB = new DateTime(1990, 5, 17) };
        }

        public Transaction Sale(params OrderItems[] items)
        {
            // The transaction is built but not saved, and every sale gets the same invoice number.
            var t = new Transaction { StoreGuid = StoreGuid, CustomerGuid = Customer.CustomerGuid, CusName = Customer.Name, OperatorGuid = Admin.CustomerGuid, OperatorName = Admin.Name, InvoiceNo = "KS/1001", IsSales = true, eBusinessType = eBusinessType.B2CS, POS = "33-Tamil Nadu", DateCreated = DateTime.Now };
            foreach (var i in items)
            {
                i.OrderItemGuid = Guid.NewGuid();
                i.StoreGuid = StoreGuid;
                i.ProviderGuid = Admin.CustomerGuid;
                t.OrderItems.Add(i);
                t.Amount += i.TP;
            }
            return t;
        }

        public static OrderItems Item(string name, decimal price, decimal qty)
        {
            // TTA is 18 percent of TP, matching CGST 9 plus SGST 9; for example, price 100 and
            // quantity 2 give TP 200 and TTA 36.
            return new OrderItems { ServiceName = name, MRP = price, SP = price, MPP = price, UP = price, Quantity = qty, TP = price * qty, TTA = price * qty * 0.18m, TTV = price * qty, HSN = "3401", Percent1 = 9, Tax1Name = "CGST", Tax1TypeName = "CGST", Percent2 = 9, Tax2Name = "SGST", Tax2TypeName = "SGST" };
        }

        /// <summary>The text of a PDF, read back with pdftotext.</summary>
        public static string PdfText(string path)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // Standard output is read to the end before WaitForExit, so a full pipe cannot leave
            // the process waiting on its output.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        public static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "selvazo-" + Guid.NewGuid().ToString("N") + ext);
        }
    }
}
