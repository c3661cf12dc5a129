/*
 * Drives the balance sheet part of the main window and checks the stored Balancesheet rows and
 * exported files against the expected numbers. Each test gets a fresh Window, which Dispose
 * disposes. The class shares the "db" collection, so its tests do not run in parallel with other
 * tests in that collection on the same database. Sheet reads the current state through its own
 * SelvazoDbContext, so values come from the database and not from entities the window's context
 * already tracks. Sale inserts a sale through the shop's context, and NewestBook picks up the
 * workbook an export wrote after a given moment.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using SELVAZO.CORE;
using SELVAZO.DATA;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>Administration › Balance Sheet, and opening and closing a financial year.</summary>
    [Collection("db")]
    public class BalanceSheetTabTests : IDisposable
    {
        private readonly Window _w = new Window();

        public void Dispose()
        {
            _w.Dispose();
        }

        /// <summary>
        /// Year 0 means the store's CFY setting: Sheet() reads the current year's row, and
        /// Sheet(year) reads the given one.
        /// </summary>
        private Balancesheet Sheet(int year = 0)
        {
            var db = new SelvazoDbContext();
            return new BalancesheetServices(ref db).GetBalancesheet(_w.Shop.StoreGuid, false, year == 0 ? _w.Shop.Settings.CFY : year);
        }

        /// <summary>
        /// Inserts a one-item debit sale of the given amount with a fresh invoice number; pending
        /// marks it unpaid, which the search test expects to see counted as outstanding rather than
        /// as debit. The inserted flag is filled by Insert but not checked here.
        /// </summary>
        private Transaction Sale(decimal amount, bool pending)
        {
            var item = Shop.Item("Neem Soap", amount, 1);
            item.ServiceSKUOrBarCode = "SOAP1";
            var sale = _w.Shop.Sale(item);
            sale.InvoiceNo = GeneralHelper.InvoiceNo("KS");
            sale.IsDebit = true;
            sale.PaymentPending = pending;
            sale.Amount = amount;
            bool inserted = false;
            new TransactionServices(ref _w.Shop.Db).Insert(sale, ref inserted);
            return sale;
        }

        /// <summary>
        /// Sleeps 1.5 s to give the export time to finish writing, then returns the latest .xlsx in
        /// the folder named by _Workbook.Folder whose write time is at or after the given moment;
        /// Last throws if none qualifies, which fails the test.
        /// </summary>
        private static FileInfo NewestBook(DateTime after)
        {
            System.Threading.Thread.Sleep(1500);
            return new DirectoryInfo(Microsoft.Office.Interop.Excel._Workbook.Folder).GetFiles("*.xlsx").Where(f => f.LastWriteTime >= after).OrderBy(f => f.LastWriteTime).Last();
        }

        [Fact]
        public void SearchListsTheTransactionsOfTheDatesWithTheirTotals()
        {
            // Two sales, one paid and one pending, so the totals can tell debit (500) from
            // outstanding debit (300).
            Transaction paid = Sale(500, false);
            Sale(300, true);
            // Date mode with a range from yesterday to tomorrow takes in both sales just inserted,
            // whatever the time of day.
            _w.Set("cmbFinancialYear", "Date");
            _w.Get<DateTimePicker>("FYdateFrom").Value = DateTime.Today.AddDays(-1);
            _w.Get<DateTimePicker>("FYdateTo").Value = DateTime.Today.AddDays(1);
            _w.Set("cmbsalepurchase", "All");
            _w.Do("btnSerachBSheet_Click");
            var grid = _w.Get<DataGridView>("grdViewBalanceSheet");
            // IsNewRow is skipped because an editable grid keeps an empty new row at its end.
            Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Invoice Number"].Value == paid.InvoiceNo);
            Assert.Contains("500", _w.Get<Label>("lblDebit").Text);
            Assert.Contains("300", _w.Get<Label>("lbldebitoutsanding").Text);
            // Taking the moment one second early keeps a file written in the same second from
            // being missed by the >= check.
            DateTime before = DateTime.Now.AddSeconds(-1);
            // Mono opens no PDF viewer here, so only the written file is looked at.
            Record.Exception(() => _w.Do("BtnExportToPDF_Click"));
            // Record.Exception above swallows any failure of the export, so this check for a
            // GridTran_*.pdf written since 'before' is what decides the test.
            Assert.Contains(new DirectoryInfo(Path.GetTempPath()).GetFiles("GridTran_*.pdf"), f => f.LastWriteTime >= before);
        }

        [Fact]
        public void ModifyingByHandIsKeptAndCanBeReverted()
        {
            // The earnings value before any change is kept so the revert can be compared with it.
            string earning = Sheet().Var1;
            bool answered = false;
            // Only the first ModifyBalanceSheet form is answered, with cash 750, retained earning
            // 50 and sales expenses 100. The OK click is queued through BeginInvoke on the form's
            // message loop instead of running inside the callback.
            var messages = _w.Do("btnModifyBalanceSheet_Click", null, f =>
            {
                if (f is ModifyBalanceSheet && !answered)
                {
                    answered = true;
                    Window.Find(f, "txtCashBT").Text = "750";
                    Window.Find(f, "txtRetainedEarning").Text = "50";
                    Window.Find(f, "txtSaleexpenses").Text = "100";
                    f.BeginInvoke((Action)(() => ((Button)Window.Find(f, "btnok")).PerformClick()));
                }
                return false;
            });
            // Expected: Cash and AdjustCash both 750, Var1 the typed 50, and Var2 = 750 − 50 − 100
            // = 600, so Var2 is derived from the three boxes.
            Balancesheet modified = Sheet();
            Assert.Equal(750m, modified.Cash);
            Assert.Equal(750m, modified.AdjustCash);
            Assert.Equal(50m, decimal.Parse(modified.Var1));
            Assert.Equal(750m - 50m - 100m, decimal.Parse(modified.Var2));
            Assert.False(string.IsNullOrEmpty(modified.LastModified));
            Assert.True(_w.Get<Button>("btnRevertLastModification").Enabled);

            // Reverting restores Cash and AdjustCash to 0 and Var1 to the value read before the
            // change; a second revert has nothing left and must say so.
            _w.Do("btnRevertLastModification_Click");
            Assert.Equal(0m, Sheet().Cash);
            Assert.Equal(0m, Sheet().AdjustCash);
            Assert.Equal(earning, Sheet().Var1);
            Assert.Contains(_w.Do("btnRevertLastModification_Click"), m => m.Contains("no modification to revert"));
        }

        [Fact]
        public void FixedAssetsAreRevaluedFromTheirVariants()
        {
            // A fixed-asset variant with quantity 2 and MPP 1000, AP 1500, DP 800. The expected
            // revaluation is 3000 = 2 × 1500, so AP is the price it takes (MPP would give 2000,
            // and DP 1600).
            new ServiceVarientServices(ref _w.Shop.Db).Insert(new ServiceVarient { StoreGuid = _w.Shop.StoreGuid, Name = "Billing Counter", BarCode = "FA1", Quantity = 2, MPP = 1000, AP = 1500, DP = 800, eServiceCategoryId = eServiceCategory.Fixed_Asset, eServiceId = eServiceType.Product });
            Assert.Contains(_w.Do("btnFixedAssetRevaluation_Click"), m => m.Contains("to 3000"));
            Assert.Equal(3000m, Sheet().FixedAsset);
        }

        [Fact]
        public void BalanceSheetAndGstr1AreExportedAsSpreadsheets()
        {
            DateTime before = DateTime.Now.AddSeconds(-1);
            // From 1 April of CFY to today. btnMore_Click then writes the first workbook, which is
            // checked for its 'Balance sheet' title and its first row label.
            _w.Get<DateTimePicker>("FYdateFrom").Value = new DateTime(_w.Shop.Settings.CFY, 4, 1);
            _w.Get<DateTimePicker>("FYdateTo").Value = DateTime.Today;
            _w.Do("btnMore_Click");
            using (var package = new ExcelPackage(NewestBook(before)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["Balance sheet"];
                Assert.StartsWith("BALANCE SHEET FROM", (string)sheet.Cells[1, 1].Value);
                Assert.Equal("Cash", sheet.Cells[4, 1].Value);
            }

            // The sheet held in _BalanceSheet is changed in memory, without saving, so the next
            // Excel export uses these numbers.
            var held = (Balancesheet)_w.Field("_BalanceSheet");
            held.Cash = 100;
            held.FixedAsset = 45000;
            held.CurrentAsset = 1700;
            held.Receivables = 600;
            held.IncomeFromComm = 20;
            held.Libalities = 1000;
            held.TLS = 300;
            before = DateTime.Now.AddSeconds(-1);
            _w.Set("cmbBusinessTypeSearch", "All");
            _w.Do("BtnExportToExcel_Click");
            using (var package = new ExcelPackage(NewestBook(before)))
            {
                package.Workbook.Calculate();
                ExcelWorksheet sheet = package.Workbook.Worksheets["Balance sheet " + _w.Shop.Settings.CFY];
                Assert.Equal("BALANCE SHEET", sheet.Cells[1, 1].Value);
                // Rows 6 to 9 hold label and amount pairs in columns A and C. Calculate runs first
                // so formula cells have values.
                Assert.Equal(new object[] { "Fixed Assets", 45000d, "Current Assets", 1700d, "Receivable(Including Sundary Debtor)", 600d, "Income from commision", 20d },
                    Enumerable.Range(6, 4).SelectMany(r => new[] { sheet.Cells[r, 1].Value, Convert.ToDouble(sheet.Cells[r, 3].Value) }));
                // C15 = 45000 + 1700 + 600 + 20 = 47420, F15 = 1000 + 300 = 1300, and C14 = 47420
                // − 1300 = 46120; Cash 100 appears in none of these sums.
                Assert.Equal(47420d, Convert.ToDouble(sheet.Cells[15, 3].Value));
                Assert.Equal(1300d, Convert.ToDouble(sheet.Cells[15, 6].Value));
                Assert.Equal(46120d, Convert.ToDouble(sheet.Cells[14, 3].Value));
            }

            // With cmbBusinessTypeSearch set to B2C Small, an export after a fresh search must put
            // the new sale's invoice number on the GSTR-B2CS worksheet.
            Transaction sale = Sale(500, false);
            _w.Set("cmbFinancialYear", "Date");
            _w.Get<DateTimePicker>("FYdateFrom").Value = DateTime.Today.AddDays(-1);
            _w.Get<DateTimePicker>("FYdateTo").Value = DateTime.Today.AddDays(1);
            _w.Set("cmbsalepurchase", "All");
            _w.Do("btnSerachBSheet_Click");
            _w.Set("cmbBusinessTypeSearch", "B2C Small");
            before = DateTime.Now.AddSeconds(-1);
            _w.Do("BtnExportToExcel_Click");
            using (var package = new ExcelPackage(NewestBook(before)))
                Assert.Contains(package.Workbook.Worksheets["GSTR-B2CS"].Cells.Select(c => c.Value), v => Equals(v, sale.InvoiceNo));
        }

        [Fact]
        public void ClosingTheYearOpensTheNextWithTheSheetCarriedOver()
        {
            // The year has ended: the store's sheet is last year's and this year has none yet.
            int year = _w.Shop.Settings.CFY;
            // The held sheet becomes last year's row with cash 900 and CustomerEquity 45000 and is
            // inserted. _BalanceSheet is then cleared so the window holds no sheet for the current
            // year.
            var last = (Balancesheet)_w.Field("_BalanceSheet");
            last.FinanicialYear = year - 1;
            last.Cash = 900;
            last.CustomerEquity = 45000;
            ((BalancesheetServices)_w.Field("_balancesheetServices")).Insert(last);
            _w.SetField("_BalanceSheet", null);

            // An end date before the start date is refused first; only then is the valid end of 31
            // March the next year set.
            _w.Get<DateTimePicker>("dateTimePicker2").Value = new DateTime(year, 4, 1);
            _w.Get<DateTimePicker>("dateTimePicker3").Value = new DateTime(year, 3, 1);
            Assert.Contains(_w.Do("btnChange_Click"), m => m.Contains("must end after it starts"));

            _w.Get<DateTimePicker>("dateTimePicker3").Value = new DateTime(year + 1, 3, 31);
            // cashShown captures what the ModifyBalanceSheet dialog offers before the test
            // overwrites it. It must be last year's 900, and then 1200 and 300 are saved as the
            // new year's Cash and Var1.
            string cashShown = null;
            _w.Do("btnChange_Click", null, f =>
            {
                if (f is ModifyBalanceSheet && cashShown == null)
                {
                    cashShown = Window.Find(f, "txtCashBT").Text;
                    Window.Find(f, "txtCashBT").Text = "1200";
                    Window.Find(f, "txtRetainedEarning").Text = "300";
                    f.BeginInvoke((Action)(() => ((Button)Window.Find(f, "btnok")).PerformClick()));
                }
                return false;
            });
            Assert.Equal("900", cashShown);
            var db = new SelvazoDbContext();
            // Afterwards last year's row is Closed. The new year's row keeps CustomerEquity 45000
            // and is open, and CFY in both the stored settings and the text box equals year.
            Assert.True(db.Set<Balancesheet>().Single(b => b.StoreGuid == _w.Shop.StoreGuid && b.FinanicialYear == year - 1).Closed);
            Assert.Equal(1200m, Sheet(year).Cash);
            Assert.Equal(300m, decimal.Parse(Sheet(year).Var1));
            Assert.Equal(45000m, Sheet(year).CustomerEquity);
            Assert.False(Sheet(year).Closed);
            Assert.Equal(year, new GlobalSettingsServices(ref db).GetSettings(_w.Shop.StoreGuid).CFY);
            Assert.Equal(year.ToString(), _w.Get<TextBox>("txtCurrentFinancialYear").Text);
        }
    }
}
