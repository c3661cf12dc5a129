/*
 * Drives the Transaction tab end to end through the Window helper: each test gets a freshly
 * signed-in main window and two stocked items, runs the tab's handlers by name, and matches the
 * message-box texts they return. A sale or purchase starts with NewTransaction, which finds the
 * shop's customer and opens the transaction. Items are then added with Scan or SearchAndAdd, and
 * btnSave_Click saves. The results are read back on a new database context: stock, balance sheet,
 * GST records and queued mail. The form's own fields are not trusted for these checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>The Transaction tab of the main window: entering, saving, printing and changing sales and purchases.</summary>
    [Collection("db")]
    public class TransactionTabTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test signs in its own window and
        /// Dispose closes it again.
        /// </summary>
        private readonly Window _w = new Window();
        /// <summary>
        /// Rice sells at 50 with 10 in stock, and soap at 118 with 20; most of the expected totals
        /// below come from these figures.
        /// </summary>
        private readonly ServiceVarient _rice, _soap;

        public TransactionTabTests()
        {
            // The two items are inserted for every test, so each test starts from stock 10 and 20
            // whatever earlier tests sold.
            _rice = Stock("Ponni Rice", "RICE1", 10, 50, "1006");
            _soap = Stock("Neem Soap", "SOAP1", 20, 118, "3401");
        }

        public void Dispose()
        {
            _w.Dispose();
        }

        /// <summary>
        /// MPP is set to 80% of the price, which gives rice 40 and soap 94.4; the current-asset
        /// check in the scheduled-invoice test uses these values. Inventory tracking is switched on
        /// so that sales and purchases move Quantity.
        /// </summary>
        private ServiceVarient Stock(string name, string barcode, decimal quantity, decimal price, string hsn)
        {
            var sv = new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, Name = name, SimpleName = name, BarCode = barcode, Quantity = quantity, MRP = price, SP = price, MPP = price * 0.8m, HSN = hsn, PurchaseHSN = hsn, QuantityDesc = "Pcs", TrackInventory = true, eServiceId = eServiceType.Product, eServiceCategoryId = eServiceCategory.StockInTrade, ProviderGuid = _w.Shop.Admin.CustomerGuid };
            new ServiceVarientServices(ref _w.Shop.Db).Insert(sv);
            return sv;
        }

        private static SelvazoDbContext Db()
        {
            // A new context per read keeps the asserts from seeing entities that the window's own
            // context already holds in memory.
            return new SelvazoDbContext();
        }

        /// <summary>Searches the shop's customer and starts a new sale (or purchase) for them.</summary>
        private void NewTransaction(bool purchase = false)
        {
            // The customer is looked up by email, with search attribute 0, before a transaction
            // can be opened; the mistakes test shows that without a found customer the
            // new-transaction button stays disabled.
            _w.Set("txtCustId", _w.Shop.Customer.Email);
            _w.Get<ComboBox>("cmbCustomerSearchAttribute").SelectedIndex = 0;
            _w.Do("btnSearch_Click");
            _w.Get<RadioButton>(purchase ? "rbPurchase" : "rbSales").Checked = true;
            _w.Do("btnNewTransaction_Click");
            // Auto-generate is clicked once here; the payment-reference test shows that clicking
            // it again makes the save ask for a reference.
            _w.Do("btnAutoGenerate_Click");
        }

        private System.Collections.Generic.List<string> Scan(string code)
        {
            _w.Set("txtScanner", code);
            // Only the Return key triggers the lookup. A suffix such as x2 sells that many, as the
            // stock checks show: RICE1x2 takes rice from 10 to 8.
            return _w.Do("txtScanner_KeyDown", new KeyEventArgs(Keys.Return));
        }

        private System.Collections.Generic.List<string> SearchAndAdd(string name)
        {
            _w.Set("txtScanner", name);
            // The callback handles the product search dialog by choosing the first match and
            // closing it with OK, so the item is added without user input.
            return _w.Do("btnAddServiceItems_Click", null, f =>
            {
                if (f is ProductSearchResult)
                {
                    f.Controls.OfType<ListBox>().Single().SelectedIndex = 0;
                    f.DialogResult = DialogResult.OK;
                }
                return false;
            });
        }

        private Transaction Saved()
        {
            var db = Db();
            // First() throws if the customer has no transactions, so a failed save surfaces here
            // rather than in a later assert.
            return new TransactionServices(ref db).GetCustomerTransactions(_w.Shop.Customer.CustomerGuid, _w.Shop.StoreGuid).First();
        }

        private Balancesheet Sheet()
        {
            var db = Db();
            // The flag is passed as false and the current financial year is read from the shop
            // settings, so every test reads the same sheet.
            return new BalancesheetServices(ref db).GetBalancesheet(_w.Shop.StoreGuid, false, _w.Shop.Settings.CFY);
        }

        private decimal StockOf(ServiceVarient sv)
        {
            var db = Db();
            // The stock is re-read by the item's Guid, so it reflects what the save wrote and not
            // the quantity on the object the test inserted.
            return new ServiceVarientServices(ref db).GetServicesVarient(sv.ServiceVarientGuid.ToString(), _w.Shop.StoreGuid, false).Quantity;
        }

        [Fact]
        public void SaleWithScannedAndSearchedItemsIsSavedWithStockBalanceSheetAndGstr()
        {
            NewTransaction();
            Scan("RICE1x2");
            SearchAndAdd("neem");
            Assert.Equal(2, _w.Get<ListBox>("lstTxnDetail").Items.Count);
            // Two rice at 50 plus one soap at 118 gives 218. Only the part before the decimal
            // point is compared, so the number of decimals shown does not matter.
            Assert.Equal("218", _w.Get<TextBox>("txtAmount").Text.Split('.')[0]);
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));

            Transaction sale = Saved();
            Assert.True(sale.IsSales);
            Assert.Equal(218m, sale.Amount);
            Assert.Equal(2, sale.OrderItems.Count);
            Assert.StartsWith("KS/", sale.InvoiceNo);
            OrderItems soap = sale.OrderItems.Single(i => i.ServiceName == "Neem Soap");
            Assert.Equal("SGST", soap.Tax1Name);
            Assert.Equal(9m, soap.Percent1);
            // Rice goes from 10 to 8 and soap from 20 to 19, and the whole 218 is booked as cash.
            Assert.Equal(8m, StockOf(_rice));
            Assert.Equal(19m, StockOf(_soap));
            Assert.Equal(218m, Sheet().Cash);
            var db = Db();
            Assert.NotEmpty(new Gstr1Services(ref db).GetGSTRInvoice(sale.InvoiceNo));
        }

        [Fact]
        public void MistakesAreRefusedWithAMessage()
        {
            // An address that matches no customer leaves the new-transaction button disabled.
            // Calling its handler anyway must still refuse with a message.
            _w.Set("txtCustId", "nobody@nowhere.in");
            _w.Get<ComboBox>("cmbCustomerSearchAttribute").SelectedIndex = 0;
            _w.Do("btnSearch_Click");
            Assert.False(_w.Get<Button>("btnNewTransaction").Enabled);
            Assert.Contains(_w.Do("btnNewTransaction_Click"), m => m.Contains("Search the customer first"));

            NewTransaction();
            _w.Set("txtQuantity", "two");
            // The barcode field is set directly and AddItems is called without the scanner, so
            // only the non-numeric quantity can cause the refusal.
            _w.SetField("_BarCode", "RICE1");
            Assert.Contains(_w.Call("AddItems", null), m => m.Contains("Quantity must be a number"));
            Assert.Contains(Scan("NOSUCH"), m => m.Contains("No item found"));
            // Twelve rice against a stock of 10 is accepted into the list. The save then refuses
            // with the item's Guid in the message, and the stock stays at 10.
            Scan("RICE1x12");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("out of stock") && m.Contains(_rice.ServiceVarientGuid.ToString()));
            Assert.Equal(10m, StockOf(_rice));
        }

        [Fact]
        public void SaleToAnotherStateIsTaxedAsIgst()
        {
            NewTransaction();
            // A place of sale outside the shop's own state turns the soap's tax into a single IGST
            // line at 18%. A same-state sale instead books SGST at 9% as its first tax line.
            _w.Set("cmbPlaceOfsell", "29-Karnataka");
            Scan("SOAP1");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            OrderItems soap = Saved().OrderItems.Single();
            Assert.Equal("IGST", soap.Tax1Name);
            Assert.Equal(18m, soap.Percent1);
            Assert.Equal("29-Karnataka", Saved().POS);
        }

        [Fact]
        public void PurchaseAddsStockAndPaysCash()
        {
            var dept = new Department { StoreGuid = _w.Shop.StoreGuid, DepartmentName = "Stores", DepartmentHead = "Meena" };
            new DepartmentServices(ref _w.Shop.Db).Insert(dept);
            // The department is inserted after the window has loaded, so LoadDepartment is called
            // again to put it in the combo before it is selected.
            _w.Call("LoadDepartment", null);
            NewTransaction(purchase: true);
            _w.Get<ComboBox>("cmbTxnDepartment").SelectedValue = dept.DepartmentGuid;
            Scan("RICE1x5");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            Transaction purchase = Saved();
            Assert.False(purchase.IsSales);
            // A purchase adds stock, so rice goes from 10 to 15, and the cash paid out shows as
            // the negative of the amount.
            Assert.Equal(15m, StockOf(_rice));
            Assert.Equal(-purchase.Amount, Sheet().Cash);
        }

        [Fact]
        public void PendingSaleIsPaidLaterByEditingIt()
        {
            NewTransaction();
            // Two soaps make 236. Of that, 36 is paid now and 200 is left pending, so receivables
            // are 200 and cash is 36.
            Scan("SOAP1x2");
            _w.Set("cmbTxnPaymentMethod", "Cash");
            _w.Get<CheckBox>("chkPaymentpending").Checked = true;
            _w.Set("txtPartialPayment", "36");
            _w.Do("btnSave_Click");
            Transaction sale = Saved();
            Assert.True(sale.PaymentPending);
            Assert.Equal(200m, sale.PendingAmount);
            Assert.Equal(200m, Sheet().Receivables);
            Assert.Equal(36m, Sheet().Cash);

            // The payment method is cleared first, so the assert after loading shows that
            // EditTransaction restores Cash from the saved sale.
            _w.Get<ComboBox>("cmbTxnPaymentMethod").SelectedItem = null;
            _w.Call("EditTransaction", new object[] { sale.InvoiceNo });
            // While an existing sale is being edited, no items can be added.
            Assert.False(_w.Get<Button>("btnAddServiceItems").Enabled);
            Assert.Equal("Cash", _w.Get<ComboBox>("cmbTxnPaymentMethod").Text);
            _w.Set("txtPartialPayment", "");
            _w.Get<CheckBox>("chkPaymentpending").Checked = false;
            // Clearing the pending flag settles the sale: receivables fall to 0 and cash rises to
            // the full 236.
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction updated successfully"));
            Assert.False(Saved().PaymentPending);
            Assert.Equal(0m, Sheet().Receivables);
            Assert.Equal(236m, Sheet().Cash);

            var db = Db();
            // The saved row is deleted behind the window's back. A further save of the still-open
            // edit must then report a failure and not throw.
            db.Remove(new TransactionServices(ref db).GetTransaction(sale.TransactionGuid.ToString()));
            db.SaveChanges();
            _w.Set("txtTxnAdditionalNote", "Delivered");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("failed to save"));
        }

        [Fact]
        public void ADeclinedCancellationLeavesTheSaleAsItWas()
        {
            NewTransaction();
            Scan("SOAP1");
            _w.Do("btnSave_Click");
            Transaction sale = Saved();
            _w.Call("EditTransaction", new object[] { sale.InvoiceNo });
            _w.Get<CheckBox>("chkcancel").Checked = true;
            // The static answer is restored in finally, because later tests expect OK to confirm
            // their dialogs.
            Dialogs.OkCancelAnswer = DialogResult.Cancel;
            try
            {
                Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Are you sure"));
                // The save is declined twice, which shows that a repeated attempt also leaves the
                // sale intact, with cash still at 118.
                Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Are you sure"));
            }
            finally
            {
                Dialogs.OkCancelAnswer = DialogResult.OK;
            }
            Assert.False(Saved().Cancel);
            Assert.Equal(118m, Sheet().Cash);
        }

        [Fact]
        public void SavedSaleIsListedSelectedPrintedAndMailed()
        {
            NewTransaction();
            Scan("SOAP1x3");
            _w.Do("btnSave_Click");
            var grid = _w.Get<DataGridView>("grdViewCustomerTransaction");
            // After saving, the grid shows one row. Ticking all transactions and searching again
            // must list the saved invoice number.
            Assert.Equal(1, grid.Rows.Count);
            _w.Get<CheckBox>("chkAllTransaction").Checked = true;
            _w.Do("btnSearchTransaction_Click");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Invoice No"].Value == Saved().InvoiceNo);

            // Clicking a cell of row 0 selects that sale and enables the GST slip. The invoice is
            // then built from the form's private fields, as its own handler would use them.
            _w.Do("grdViewCustomerTransaction_CellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.True(_w.Get<Button>("btnGSTSlip").Enabled);
            var trn = (Transaction)_w.Field("_trasaction");
            var customers = (CustomerServices)_w.Field("_customerServices");
            var settings = (GlobalSettings)_w.Field("_globalSettings");
            string text = Shop.PdfText(_w.Form.InvoiceGST(ref trn, ref customers, ref settings, false));
            Assert.Contains(Saved().InvoiceNo, text);
            // Three soaps at 118 make 354, which must appear both in the printed invoice and in
            // the mailed attachment.
            Assert.Contains("354", text);

            _w.Shop.Settings.Smtp_Client = "127.0.0.1";
            _w.Shop.Settings.Smtp_UserID = "billing@kavistores.in";
            _w.Shop.Settings.Smtp_Password = "secret";
            // The form keeps its own settings object, so the SMTP values only take effect once
            // that field is replaced.
            _w.SetField("_globalSettings", _w.Shop.Settings);
            Assert.Contains(_w.Do("btnEmail_Click"), m => m.Contains("mail queued successfully"));
            var db = Db();
            // Sending only queues the mail for the shop; Single() fails if anything other than
            // this one mail was queued.
            QueuedEmail mail = new QueuedEmailService(ref db).GetQueuedEmails(_w.Shop.StoreGuid).Single();
            Assert.Equal(_w.Shop.Customer.Email, mail.To);
            Assert.Contains("354", Shop.PdfText(mail.AttachmentFilePath));
        }

        [Fact]
        public void SalesReturnNoteGivesStockAndCashBack()
        {
            NewTransaction();
            Scan("SOAP1x3");
            _w.Do("btnSave_Click");
            Transaction sale = Saved();
            _w.Set("txtForTransaction", sale.InvoiceNo);
            _w.Do("btnSearchTransactionforNotes_Click");
            _w.Get<RadioButton>("rbSalesReturn").Checked = true;
            _w.Get<ComboBox>("cmbOrderitemsDebitCredit").SelectedIndex = 0;
            _w.Set("txtQuantityUpdate", "1");
            // One of the three soaps is returned against the sale found by its invoice number,
            // using order item 0.
            _w.Do("btnUpdateQty_Click");
            Assert.Contains(_w.Do("btndebitcreditsave_Click"), m => m.Contains("saved"));
            var db = Db();
            Transaction note = new TransactionServices(ref db).GetTransactionIncludeOnlyDebitCredit(sale.InvoiceNo, _w.Shop.StoreGuid).Single();
            Assert.Equal(eNoteType.SalesReturn, note.eNoteType);
            Assert.False(string.IsNullOrEmpty(note.DCInvoiceNo));
            // The note is worth one soap, 118. Stock goes from 20 to 17 and back to 18, and cash
            // from 354 to 236.
            Assert.Equal(118m, note.Amount);
            Assert.Equal(eBusinessType.CDResidual, new Gstr1Services(ref db).GetGSTRInvoiceDC(note.DCInvoiceNo).Single().eBusinessType);
            Assert.Equal(18m, StockOf(_soap));
            Assert.Equal(354m - 118m, Sheet().Cash);

            _w.Call("EditTransaction", new object[] { sale.InvoiceNo });
            _w.Get<CheckBox>("chkPaymentpending").Checked = true;
            // Once a note exists against the sale, the sale can no longer be updated. A second
            // attempt is refused too, and the stored sale stays not pending.
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("can't be updated"));
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("can't be updated"));
            db = Db();
            Assert.False(new TransactionServices(ref db).GetTransaction(sale.TransactionGuid.ToString()).PaymentPending);
        }

        [Fact]
        public void SaleOfAServiceAndAProductMovesOnlyTheProductsStock()
        {
            // This item is a service with no inventory tracking, so the sale must leave its
            // quantity at 0 while rice drops to 8.
            var visit = new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, Name = "Home Delivery", SimpleName = "Home Delivery", BarCode = "DELIVERY", MRP = 30, SP = 30, HSN = "9968", QuantityDesc = "Nos", eServiceId = eServiceType.Services, eServiceCategoryId = eServiceCategory.Incomes, ProviderGuid = _w.Shop.Admin.CustomerGuid };
            new ServiceVarientServices(ref _w.Shop.Db).Insert(visit);
            NewTransaction();
            Scan("DELIVERY");
            Scan("RICE1x2");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            Assert.Equal(8m, StockOf(_rice));
            Assert.Equal(0m, StockOf(visit));
        }

        [Fact]
        public void SaleAfterAScheduledInvoiceKeepsBothStockMoves()
        {
            NewTransaction();
            Scan("RICE1");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            // A sale of rice is scheduled for today and saved with the customer, so that one
            // scheduler pass invoices it.
            _w.Shop.Customer.SheduledTransaction.Add(new SaleOrPurchase { SaleOrPurchaseGuid = Guid.NewGuid(), StoreGuid = _w.Shop.StoreGuid, ServiceVarientGuid = _rice.ServiceVarientGuid, Name = _rice.Name, IsSale = true, SheduledDate = DateTime.Now.Date, ePaymentCycleId = 0 });
            _w.Shop.Customers.Insert(_w.Shop.Customer);
            var sheduler = new Sheduler(new System.Collections.Generic.List<HSNTax>(), _w.Shop.StoreGuid, false);
            // A window signed in by an earlier test leaves the shared timer running for the newest
            // scheduler's store; it is stopped so that only this pass runs.
            sheduler.Dispose();
            // The private timer handler is invoked directly, so exactly one scheduling pass runs
            // on this thread. The first sale leaves 9 rice and the scheduled invoice takes one
            // more, leaving 8.
            typeof(Sheduler).GetMethod("ProcessTimerEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheduler, null);
            Assert.Equal(8m, StockOf(_rice));

            NewTransaction();
            _w.Set("txtTxnRefNo", "UPI-2");
            Scan("RICE1x2");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            Assert.Equal(6m, StockOf(_rice));
            // After the next sale of two, 6 rice remain. Current assets are 6 × 40 + 20 × 94.4 =
            // 2128.
            Assert.Equal(6m * _rice.MPP + 20m * _soap.MPP, Sheet().CurrentAsset);
        }

        [Fact]
        public void SaveAsksForThePaymentRefAndTheNextSaleLeavesTheFirstOneItsLines()
        {
            NewTransaction();
            // A second click after the one in NewTransaction leaves the sale without a reference,
            // so the save asks for one. A third click lets it save.
            _w.Do("btnAutoGenerate_Click");
            Scan("RICE1");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("payment reference"));
            _w.Do("btnAutoGenerate_Click");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));

            NewTransaction();
            _w.Set("txtTxnRefNo", "UPI-2");
            Scan("SOAP1");
            Assert.Contains(_w.Do("btnSave_Click"), m => m.Contains("Transaction saved successfully"));
            var db = Db();
            var sales = new TransactionServices(ref db).GetCustomerTransactions(_w.Shop.Customer.CustomerGuid, _w.Shop.StoreGuid);
            Assert.Equal(2, sales.Count);
            // Each of the two sales must keep only its own line, so the second sale's items do not
            // spill into the first.
            Assert.All(sales, t => Assert.Single(t.OrderItems));
        }

        [Fact]
        public void ECommerceOperatorsAreOfferedForTheirGstn()
        {
            // With no e-commerce customers the search refuses. Once one flagged as e-commerce with
            // a GSTN is inserted, its company name is offered in the GSTN combo.
            Assert.Contains(_w.Do("btnSearchEcomm_Click"), m => m.Contains("No e-commerce operator"));
            var shopping = _w.Shop.Person("Flip Mart", "flip");
            shopping.IseCommerce = true;
            shopping.GSTN = "33ABCDE1234F1Z5";
            shopping.CompanyName = "Flip Mart Pvt Ltd";
            _w.Shop.Customers.Insert(shopping);
            _w.Do("btnSearchEcomm_Click");
            Assert.Contains(_w.Get<ComboBox>("cmbEComGSTN").Items.Cast<System.Collections.Generic.KeyValuePair<Guid, string>>(), i => i.Value == "Flip Mart Pvt Ltd");
        }
    }
}
