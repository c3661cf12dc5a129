/*
 * Tests the work the program does with no window open: posting sales and purchases to the balance
 * sheet, sending queued mail, and running scheduler passes. Stocked saves a tracked product
 * variant. MailServer runs a local SMTP script under a throwaway certificate. Queue adds one
 * invoice mail to the store's queue. The scheduler tests build a Sheduler, dispose it at once and
 * then call its private pass methods through reflection, so each pass runs when the test calls it.
 * Results are read back through a new SelvazoDbContext, so they reflect what was saved.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>What the program does behind the windows: the balance sheet, the mail queue and the scheduler.</summary>
    [Collection("db")]
    public class SchedulerAndMailTests
    {
        private readonly Shop _shop = new Shop();

        /// <summary>
        /// Stocked sets MPP, SP and MRP to the same value, so stock value per unit equals the
        /// price. The barcode is "890" followed by the quantity, so two variants stocked with the
        /// same quantity share a barcode.
        /// </summary>
        private ServiceVarient Stocked(string name, decimal quantity, decimal mpp)
        {
            var sv = new ServiceVarient { StoreGuid = _shop.StoreGuid, SimpleName = name, Name = name, Quantity = quantity, MPP = mpp, SP = mpp, MRP = mpp, TrackInventory = true, eServiceId = eServiceType.Product, eServiceCategoryId = eServiceCategory.Product, QuantityDesc = "Kg", HSN = "1006", BarCode = "890" + quantity };
            new ServiceVarientServices(ref _shop.Db).Insert(sv);
            return sv;
        }

        [Fact]
        public void BalanceSheetTakesASaleAndAPurchaseWithTheirStock()
        {
            var rice = Stocked("Ponni Rice", 10, 40);
            var variants = new ServiceVarientServices(ref _shop.Db);
            var admin = new AdminServices(ref _shop.Db);
            var sheet = new Balancesheet { StoreGuid = _shop.StoreGuid, FinanicialYear = 2026 };
            // Two units at 59 are sold, so cash rises by 118. TLS takes the 100 set in TTTP.
            var sold = Shop.Item("Ponni Rice", 59, 2);
            sold.ServiceVarientGuid = rice.ServiceVarientGuid;
            sold.TrackInventory = true;
            sold.TTTP = 100;
            var sale = _shop.Sale(sold);
            TransactionHelper.UpdateBalanceSheet(ref _shop.Admin, ref sale, ref sheet, ref admin, ref variants, null, _shop.Settings, true, _shop.StoreGuid, false, false, 0M);
            Assert.Equal(118m, sheet.Cash);
            Assert.Equal(100m, sheet.TLS);
            // Stock falls from 10 to 8, and the current asset becomes 8 × 40 = 320.
            Assert.Equal(8m, variants.GetServicesVarient(rice.ServiceVarientGuid.ToString(), _shop.StoreGuid, false).Quantity);
            Assert.Equal(320m, sheet.CurrentAsset);

            var bought = Shop.Item("Ponni Rice", 40, 5);
            bought.ServiceVarientGuid = rice.ServiceVarientGuid;
            bought.TrackInventory = true;
            var freight = Shop.Item("Freight", 50, 1);
            freight.eServiceCategoryId = eServiceCategory.Service;
            // A purchase of 5 rice at 40 plus freight of 50 costs 250, so cash goes from 118 to
            // −132. Freight is a service category, so it is expected to land in Expenses, not in
            // stock.
            var purchase = _shop.Sale(bought, freight);
            purchase.IsSales = false;
            TransactionHelper.UpdateBalanceSheet(ref _shop.Admin, ref purchase, ref sheet, ref admin, ref variants, null, _shop.Settings, true, _shop.StoreGuid, false, false, 0M);
            Assert.Equal(118m - 250m, sheet.Cash);
            Assert.Equal(50m, sheet.Expenses);
            // Stock rises from 8 to 13, so the current asset is 13 × 40 = 520.
            Assert.Equal(13m, variants.GetServicesVarient(rice.ServiceVarientGuid.ToString(), _shop.StoreGuid, false).Quantity);
            Assert.Equal(520m, sheet.CurrentAsset);
        }

        [Fact]
        public void PendingSaleGoesToReceivablesLessWhatWasPaidWhichIsCash()
        {
            var sheet = new Balancesheet { StoreGuid = _shop.StoreGuid, FinanicialYear = 2026 };
            var tuition = Shop.Item("Tuition", 1000, 1);
            tuition.TE = 100;
            var sale = _shop.Sale(tuition);
            sale.Latefee = 50;
            sale.PaymentPending = true;
            var variants = new ServiceVarientServices(ref _shop.Db);
            var admin = new AdminServices(ref _shop.Db);
            // The last argument, 400, is the amount paid on a pending sale. The bill is 1000 plus
            // a late fee of 50, so 1050 − 400 = 650 goes to receivables, and only the 400 is
            // counted as cash.
            TransactionHelper.UpdateBalanceSheet(ref _shop.Admin, ref sale, ref sheet, ref admin, ref variants, null, _shop.Settings, true, _shop.StoreGuid, false, false, 400M);
            Assert.Equal(650m, sheet.Receivables);
            Assert.Equal(400m, sheet.Cash);
            Assert.Equal(105m, sheet.SaleExpenses);
        }

        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused loopback port. The listener
        /// is stopped before returning, so the port is free for the mail server to take.
        /// </summary>
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static Process Run(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
        }

        /// <summary>The SMTP stand-in of stubs/, accepting the store's mail login.</summary>
        internal static Process MailServer(int port, GlobalSettings settings)
        {
            // openssl writes a self-signed certificate for localhost, valid one day, and the test
            // waits for it before starting the server. The script path climbs three folders up
            // from the test binaries. The store's SMTP login is passed as arguments, so the server
            // expects those credentials. Reading the first line of output blocks until the script
            // prints it, which keeps the mail from being sent before the server is listening.
            string cert = Shop.TempFile(".crt"), key = Shop.TempFile(".key");
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 1 -keyout " + key + " -out " + cert).WaitForExit();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/smtp_server.py");
            var server = Run("/usr/bin/python3", "-u " + script + " " + port + " " + cert + " " + key + " " + settings.Smtp_UserID + " " + settings.Smtp_Password);
            server.StandardOutput.ReadLine();
            return server;
        }

        private QueuedEmail Queue(QueuedEmailService queue)
        {
            // The attachment only needs to exist, so a file holding just a PDF header is enough.
            string invoice = Shop.TempFile(".pdf");
            File.WriteAllText(invoice, "%PDF-1.4");
            var mail = HtmlBody.GetQueuedMail(_shop.Settings, _shop.Sale(), _shop.Customer, invoice);
            mail.QueuedEmailStoreGuid = _shop.StoreGuid;
            queue.Insert(mail);
            return mail;
        }

        [Fact]
        public void QueuedMailIsSentAndAFailingServerCountsATry()
        {
            int port = FreePort();
            var settingsServices = new GlobalSettingsServices(ref _shop.Db);
            // The settings point at the local server and are saved, so SendMail, which reads them
            // through settingsServices, uses them.
            _shop.Settings.Smtp_Client = "127.0.0.1";
            _shop.Settings.Smtp_Port = port.ToString();
            _shop.Settings.Smtp_UserID = "billing@kavistores.in";
            _shop.Settings.Smtp_Password = "secret";
            _shop.Settings.Mail_Subject = "Invoice";
            settingsServices.Insert(_shop.Settings);
            var queue = new QueuedEmailService(ref _shop.Db);
            // Certificate validation is turned off for the process so the self-signed certificate
            // from MailServer is accepted.
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;

            var server = MailServer(port, _shop.Settings);
            var sent = Queue(queue);
            TransactionHelper.SendMail(ref queue, ref settingsServices, _shop.StoreGuid);
            // The server is killed before its output is read, because ReadToEnd returns only once
            // the stream closes.
            server.Kill();
            string received = server.StandardOutput.ReadToEnd();
            // sent is the object passed to Insert, so the test expects SendMail to update that
            // same tracked instance.
            Assert.True(sent.SendSuccesfull);
            Assert.Contains("Invoice KS/1001", received);
            Assert.Contains(_shop.Customer.Email, received);

            // The server is now gone, so this send fails. The mail must stay unsent with its try
            // count raised to 1.
            var failed = Queue(queue);
            TransactionHelper.SendMail(ref queue, ref settingsServices, _shop.StoreGuid);
            Assert.False(failed.SendSuccesfull);
            Assert.Equal(1, failed.SentTries);
        }

        [Fact]
        public void SchedulerRaisesADueScheduledSaleOnce()
        {
            int year = GeneralHelper.GetFinancialYear(_shop.Settings.FinancialYearStartMMDD, _shop.Settings.FinancialYearEndMMDD);
            var milk = Stocked("Milk Subscription", 100, 30);
            // The plan is due today with payment cycle 0. It is attached to the customer before
            // the customer is inserted, so it is saved with them.
            var plan = new SaleOrPurchase { SaleOrPurchaseGuid = Guid.NewGuid(), StoreGuid = _shop.StoreGuid, ServiceVarientGuid = milk.ServiceVarientGuid, Name = milk.Name, IsSale = true, SheduledDate = DateTime.Now.Date, ePaymentCycleId = 0 };
            _shop.Customer.SheduledTransaction.Add(plan);
            _shop.Customers.Insert(_shop.Customer);

            var sheets = new BalancesheetServices(ref _shop.Db);
            // TLS, Var1 and CustomerEquity are given known values before the pass, so the dated
            // backup below can be checked against them.
            var before = sheets.GetBalancesheet(_shop.StoreGuid, false, year);
            before.TLS = 500;
            before.Var1 = "70";
            before.CustomerEquity = 45000;
            sheets.Insert(before, false);

            var sheduler = new Sheduler(new System.Collections.Generic.List<HSNTax>(), _shop.StoreGuid, false);
            // The scheduler is disposed at once, and ProcessTimerEvent is then invoked directly,
            // twice. The second pass must raise nothing new, which Assert.Single checks below.
            sheduler.Dispose();
            var pass = typeof(Sheduler).GetMethod("ProcessTimerEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            pass.Invoke(sheduler, null);
            pass.Invoke(sheduler, null);

            var db = new SELVAZO.DATA.SelvazoDbContext();
            var raised = new TransactionServices(ref db).GetCustomerTransactions(_shop.Customer.CustomerGuid, _shop.StoreGuid);
            var trn = Assert.Single(raised);
            Assert.Equal(plan.SaleOrPurchaseGuid, trn.SaleOrPurchaseGuid);
            Assert.True(trn.PaymentPending);
            // The raised sale is pending, so its whole amount must appear in receivables.
            Assert.Equal(trn.Amount, new BalancesheetServices(ref db).GetBalancesheet(_shop.StoreGuid, false, year).Receivables);
            Assert.Contains(new QueuedEmailService(ref db).GetQueuedEmails(_shop.StoreGuid), m => m.To == _shop.Customer.Email);
            // The backup is keyed by today's day and month as "ddMM". It must hold the values from
            // before the pass, with the equity of 45000 kept as text in Var3.
            var backup = new BalancesheetBackupServices(ref db).GetBalancesheet(_shop.StoreGuid, false, year, DateTime.Now.ToString("ddMM"));
            Assert.Equal(500m, backup.TLS);
            Assert.Equal("70", backup.Var1);
            Assert.Equal(45000m, decimal.Parse(backup.Var3));
        }

        [Fact]
        public void AFailedPassIsReportedAndTheTimerGoesOn()
        {
            // A new random store GUID gives the pass a store with no data behind it. The test only
            // asserts that something was written to Console.Error.
            var sheduler = new Sheduler(new System.Collections.Generic.List<HSNTax>(), Guid.NewGuid(), false);
            sheduler.Dispose();
            var errors = new StringWriter();
            TextWriter console = Console.Error;
            // Console.Error is swapped for a StringWriter to capture what TimerHandler reports. It
            // is restored in finally so later tests write to the real stream.
            Console.SetError(errors);
            try
            {
                // TimerHandler is called with a null state on a worker thread. The 20-second wait
                // fails the test if the handler hangs rather than returning after the failed pass.
                var tick = System.Threading.Tasks.Task.Run(() => typeof(Sheduler).GetMethod("TimerHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheduler, new object[] { null }));
                Assert.True(tick.Wait(20000));
            }
            finally
            {
                Console.SetError(console);
            }
            Assert.NotEqual("", errors.ToString());
        }

        [Fact]
        public void QuarterlySaleWhoseInvoiceIsPaidIsNotRaisedAgain()
        {
            var milk = Stocked("Milk Subscription", 100, 30);
            // Payment cycle 2 with the last invoice generated four months ago makes the plan look
            // due again. The late fee is set to 5.
            var plan = new SaleOrPurchase { SaleOrPurchaseGuid = Guid.NewGuid(), StoreGuid = _shop.StoreGuid, ServiceVarientGuid = milk.ServiceVarientGuid, Name = milk.Name, IsSale = true, SheduledDate = DateTime.Now.Date, ePaymentCycleId = 2, Latefee = 5, InvoiceDateGeneration = DateTime.Now.AddMonths(-4) };
            _shop.Customer.SheduledTransaction.Add(plan);
            _shop.Customers.Insert(_shop.Customer);
            var paid = _shop.Sale(Shop.Item("Milk Subscription", 30, 1));
            paid.SaleOrPurchaseGuid = plan.SaleOrPurchaseGuid;
            // The paid sale is stamped with today's day, month and year joined without separators
            // or padding. This is the form the test relies on the scheduler to match for this
            // period.
            paid.SheduledDate = DateTime.Now.Day.ToString() + DateTime.Now.Month + DateTime.Now.Year;
            bool insert = false;
            new TransactionServices(ref _shop.Db).Insert(paid, ref insert);

            var sheduler = new Sheduler(new System.Collections.Generic.List<HSNTax>(), _shop.StoreGuid, false);
            sheduler.Dispose();
            typeof(Sheduler).GetMethod("ProcessTimerEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheduler, null);
            var db = new SELVAZO.DATA.SelvazoDbContext();
            // Only the paid sale may exist after the pass; a second transaction would mean the
            // plan was raised again.
            var trn = Assert.Single(new TransactionServices(ref db).GetCustomerTransactions(_shop.Customer.CustomerGuid, _shop.StoreGuid));
            Assert.Equal(paid.TransactionGuid, trn.TransactionGuid);
        }
    }
}
