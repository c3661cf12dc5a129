/*
 * Tests the service classes against the database directly, without the window. Each test class
 * instance makes its own store Guid, and names and emails carry that Guid, so rows left from other
 * runs do not match the lookups. _db is shared by the services one test creates, while reads that
 * must come from the database use a fresh SelvazoDbContext.
 */
using System;
using System.Linq;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>
    /// Same collection as the window tests, so these do not run in parallel with them.
    /// </summary>
    [Collection("db")]
    public class DataServicesTests
    {
        private SelvazoDbContext _db = new SelvazoDbContext();
        private readonly Guid _store = Guid.NewGuid();

        private Customer NewCustomer(string name, string email)
        {
            // The mobile is "98" plus the absolute hash of the email, and string hashes can differ
            // between processes. The UID is "ST/" and the upper-cased name, for example ST/ASHA.
            var c = new Customer { Name = name, Email = email, Mobile = "98" + Math.Abs(email.GetHashCode()), PAN = "", Aadhar = "", StoreGuid = _store, Password = "Secret1" };
            c.CustomerUID = "ST/" + name.ToUpper();
            return c;
        }

        [Fact]
        public void CustomerWithAddressesAndBankIsFoundByEmailUidAndMobile()
        {
            var services = new CustomerServices(ref _db);
            // The email has surrounding spaces and mixed case, yet the upper-cased email,
            // "st/asha", the mobile and the partial name "SH" all find this one customer.
            var cust = NewCustomer("Asha", "  Asha." + _store.ToString("N") + "@Shop.IN ");
            cust.Adresses.Add(new Address { AddressGUID = Guid.NewGuid(), AddressLine = "1 Main Rd", PinCode = "600001", IsCommunication = true });
            cust.BankDeatails.Add(new BankDeatail { BankGUID = Guid.NewGuid(), BankName = "SBI", AccountNumber = "123" });
            Assert.True(services.Insert(cust));

            var fresh = new SelvazoDbContext();
            var again = new CustomerServices(ref fresh);
            var byMail = again.GetCustomer(cust.Email.ToUpper(), "ST");
            Assert.Equal(cust.CustomerGuid, byMail.CustomerGuid);
            Assert.Equal("1 Main Rd", byMail.Adresses.Single().AddressLine);
            Assert.Equal("SBI", byMail.BankDeatails.Single().BankName);
            Assert.Equal(cust.CustomerGuid, again.GetCustomer("st/asha", "ST").CustomerGuid);
            Assert.Equal(cust.CustomerGuid, again.GetCustomerBasic(cust.Mobile, "ST").CustomerGuid);
            Assert.Single(again.GetCustomerByName(_store, false, "SH"));
        }

        [Fact]
        public void LoginAcceptsRightPasswordAndRefusesWrongOne()
        {
            var services = new CustomerServices(ref _db);
            var admin = NewCustomer("Admin", "admin." + _store.ToString("N") + "@shop.in");
            admin.IsAdministrator = admin.IsPowerAdministrator = true;
            // Only the hash is stored. The check accepts Secret1 and refuses the lower-case
            // variant, a wrong password and an unknown email.
            admin.Password = CustomerServices.HashPassword("Secret1");
            Assert.NotEqual(Guid.Empty, services.InsertAdmin(admin));
            Assert.True(services.CheckLoginDetail(admin.Email, "Secret1"));
            Assert.False(services.CheckLoginDetail(admin.Email, "secret1"));
            Assert.False(services.CheckLoginDetail(admin.Email, "wrong"));
            Assert.False(services.CheckLoginDetail("nobody@shop.in", "secret1"));
            Assert.True(services.CheckIfPasswordExist(admin.Email, "ST"));
            Assert.Equal(admin.CustomerGuid, services.GetPowerCustomer(_store, false).CustomerGuid);
        }

        [Fact]
        public void SupersededCustomerIsRenamedAndLeavesTheStoreList()
        {
            var services = new CustomerServices(ref _db);
            var cust = NewCustomer("Ravi", "ravi." + _store.ToString("N") + "@shop.in");
            services.Insert(cust);
            // Inserting with true supersedes: the name gains \SS and the customer is left out of
            // the list unless superseded ones are asked for.
            Assert.True(services.Insert(cust, true));
            Assert.Equal("Ravi\\SS", cust.Name);
            Assert.Empty(services.GetCustomers(_store, false));
            Assert.Single(services.GetCustomers(_store, true));
        }

        [Fact]
        public void TaxIsSavedListedAndSuperseded()
        {
            var taxes = new TaxServices(ref _db);
            string name = "GST " + _store.ToString("N");
            var tax = new Tax { Name = name, Percent = 18, OnSale = true, StoreGuid = _store };
            Assert.True(taxes.Insert(tax));
            // The name check ignores case and a trailing space, and stops finding the tax once it
            // is superseded.
            Assert.True(taxes.TaxNameExist(name.ToLower() + " "));
            Assert.Equal(tax.TaxGuid, taxes.GetTaxByName(_store, name).TaxGuid);
            Assert.Single(taxes.GetTaxes(_store));
            Assert.True(taxes.Insert(tax, true));
            Assert.Empty(taxes.GetTaxes(_store));
            Assert.False(taxes.TaxNameExist(name));
        }

        [Fact]
        public void DepartmentAndManufacturerAreKeptPerStore()
        {
            var depts = new DepartmentServices(ref _db);
            var manus = new ManufacturerServices(ref _db);
            var dept = new Department { DepartmentName = "Pharmacy", StoreGuid = _store };
            Assert.True(depts.Insert(dept));
            Assert.True(depts.DeptNameExist(" pharmacy", _store, false));
            // The same name under another store is not found.
            Assert.False(depts.DeptNameExist("pharmacy", Guid.NewGuid(), false));
            Assert.Equal(dept.DepartmentGuid, depts.GetDepartment(dept.DepartmentGuid.ToString()).DepartmentGuid);

            var manu = new Manufacturer { ManufacturerName = "Acme Labs", StoreGuid = _store };
            Assert.True(manus.Insert(manu));
            Assert.Single(manus.GetManufacturerGuidList(_store, false, "acme"));
            Assert.True(manus.Insert(manu, true));
            Assert.Empty(manus.GetManufacturers(_store, false));
            Assert.True(depts.Insert(dept, true));
            Assert.EndsWith("\\SS", depts.GetDepartments(_store, true).Single().DepartmentName);
        }

        [Fact]
        public void StoreAndItsSettingsAreSaved()
        {
            var stores = new StoreServices(ref _db);
            var settings = new GlobalSettingsServices(ref _db);
            Guid storeGuid = Guid.Empty;
            string name = "Shop " + _store.ToString("N");
            Assert.True(stores.InsertStore(new Store { Name = name }, ref storeGuid));
            Assert.True(stores.StorNameExist(name.ToUpper(), storeGuid, false));
            var gs = new GlobalSettings { StoreGuid = storeGuid, Initial = "ST", Company_Name = "My Shop" };
            Assert.True(settings.Insert(gs));
            // Inserting the copy must give it its own GlobalSettingGuid, and reading _store
            // returns the copied company name.
            var copy = new GlobalSettings(gs) { StoreGuid = _store };
            Assert.True(settings.Insert(copy));
            Assert.NotEqual(gs.GlobalSettingGuid, copy.GlobalSettingGuid);
            Assert.Equal("My Shop", settings.GetSettings(_store).Company_Name);
            Assert.Equal(name, stores.GetStore(storeGuid.ToString()).Name);
        }

        [Fact]
        public void BalanceSheetAndBackupAreReadBackForTheirYear()
        {
            var sheets = new BalancesheetServices(ref _db);
            var backups = new BalancesheetBackupServices(ref _db);
            Assert.True(sheets.Insert(new Balancesheet { StoreGuid = _store, FinanicialYear = 2026, Cash = 150.5m }));
            Assert.Equal(150.5m, sheets.GetBalancesheet(_store, false, 2026).Cash);
            // A year with no row gives null.
            Assert.Null(sheets.GetBalancesheet(_store, false, 2025));

            Assert.True(backups.Insert(new BalancesheetBackup { StoreGuid = _store, FinanicialYear = 2026, DateMonth = "1312", Cash = 10 }));
            // DateMonth picks one backup of the year; without it, a backup of the year is still
            // found.
            Assert.Equal(10, backups.GetBalancesheet(_store, false, 2026, "1312").Cash);
            Assert.Null(backups.GetBalancesheet(_store, false, 2026, "1412"));
            Assert.NotNull(backups.GetBalancesheet(_store, false, 2026));
        }

        [Fact]
        public void QueuedEmailsPastSixTriesAreNotReturned()
        {
            var mails = new QueuedEmailService(ref _db);
            // A mail with 6 tries is returned, while one with 7 tries and one already sent are
            // not.
            Assert.True(mails.Insert(new QueuedEmail { To = "a@b.in", QueuedEmailStoreGuid = _store, SentTries = 6 }));
            Assert.True(mails.Insert(new QueuedEmail { To = "c@d.in", QueuedEmailStoreGuid = _store, SentTries = 7 }));
            Assert.True(mails.Insert(new QueuedEmail { To = "e@f.in", QueuedEmailStoreGuid = _store, SendSuccesfull = true }));
            Assert.Equal("a@b.in", mails.GetQueuedEmails(_store).Single().To);
        }

        [Fact]
        public void DocumentIsStoredAndReadBack()
        {
            var docs = new DocumentServices(ref _db);
            var guid = docs.Insert(new CustomerDocument { FileName = "x.pdf", Extension = ".pdf", DocumentByte = new byte[] { 1, 2, 3 } });
            Assert.NotEqual(Guid.Empty, guid);
            Assert.Equal(new byte[] { 1, 2, 3 }, docs.GetDocument(guid.ToString()).DocumentByte);
            // A string that is not a Guid gives null rather than an exception.
            Assert.Null(docs.GetDocument("not a guid"));
        }

        [Fact]
        public void TransactionWithItemsIsFoundByInvoiceNumber()
        {
            var txns = new TransactionServices(ref _db);
            var trn = new Transaction { StoreGuid = _store, InvoiceNo = "INV-" + _store.ToString("N"), Amount = 118 };
            trn.OrderItems.Add(new OrderItems { OrderItemGuid = Guid.NewGuid(), StoreGuid = _store, ServiceName = "Soap", TP = 118 });
            bool inserted = false;
            Assert.True(txns.Insert(trn, ref inserted));
            Assert.True(inserted);
            var fresh = new SelvazoDbContext();
            // The invoice lookup ignores a leading space and case, and the order items come back
            // with the transaction through a fresh context.
            var found = new TransactionServices(ref fresh).GetTransaction(" " + trn.InvoiceNo.ToLower());
            Assert.Equal("Soap", found.OrderItems.Single().ServiceName);
        }
    }
}
