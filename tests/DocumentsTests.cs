/*
 * Checks the store's printed documents and the product spreadsheet import end to end. Most tests
 * make a sale through Shop and print it with PdfService into a temporary file by way of Write.
 * They then read the text back with Shop.PdfText, upper-cased so that letter case in the layout
 * does not matter, and look for store, customer, item and amount strings. The barcode tests decode
 * the returned PNG bytes pixel by pixel. The import test writes a workbook with EPPlus, runs
 * ImportManager under Dialogs.Answer so that its message boxes are closed, and reads the stored
 * variants back. All tests sit in the "db" collection, so they share the database that
 * DatabaseFixture drops once per run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    [Collection("db")]
    public class DocumentsTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own Shop,
        /// and settings a test changes (watermark text, logo, page size) do not carry into the next
        /// test.
        /// </summary>
        private readonly Shop _shop = new Shop();

        /// <summary>
        /// The using block closes the stream before the path is returned, so the PDF is flushed and
        /// complete when the test opens it again for reading.
        /// </summary>
        private string Write(Action<Stream> print)
        {
            string path = Shop.TempFile(".pdf");
            using (var fs = new FileStream(path, FileMode.Create))
                print(fs);
            return path;
        }

        [Fact]
        public void InvoiceHoldsStoreCustomerItemsAndTotal()
        {
            var trn = _shop.Sale(Shop.Item("Neem Soap", 40, 2), Shop.Item("Coconut Oil", 150, 1));
            var pdf = new PdfService(_shop.Settings);
            string path = Write(s => pdf.PrintInvoice(trn, ref _shop.Customers, s));
            // Exactly one "%PDF-" header in the file shows that a single document was written into
            // the stream.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(path), "%PDF-"));
            string text = Shop.PdfText(path);
            Assert.Contains("12 BAZAAR STREET", text.ToUpper());
            Assert.Contains("RAVI KUMAR", text.ToUpper());
            Assert.Contains("NEEM SOAP", text.ToUpper());
            Assert.Contains("COCONUT OIL", text.ToUpper());
            // 230 is the sale total: 2 soaps at 40 make 80, plus 1 oil at 150.
            Assert.Contains("230", text);
        }

        [Fact]
        public void GstInvoiceHoldsItemsAndTotal()
        {
            var trn = _shop.Sale(Shop.Item("Neem Soap", 40, 2), Shop.Item("Coconut Oil", 150, 1));
            var pdf = new PdfService(_shop.Settings);
            string text = Shop.PdfText(Write(s => pdf.PrintInvoiceGST(trn, ref _shop.Customers, s))).ToUpper();
            Assert.Contains("NEEM SOAP", text);
            Assert.Contains("COCONUT OIL", text);
            Assert.Contains("230", text);

            // Both the regular and the UTA cess fields are set to 1 and 2, so the expected total
            // cess of 3 holds whichever pair the GST invoice adds up.
            var cessed = Shop.Item("Pan Masala", 100, 1);
            cessed.TaxableQuantity = 1;
            cessed.Tax1Cess1 = 1;
            cessed.Tax1Cess2 = 2;
            cessed.UTA_Tax1Cess1 = 1;
            cessed.UTA_Tax1Cess2 = 2;
            var withCess = _shop.Sale(cessed);
            // In the pattern, " +" accepts any run of spaces after "=", and \b after the 3 accepts
            // "3" or "3.00" but refuses "30" or "31".
            Assert.Matches(@"TOTAL CESS = +3\b", Shop.PdfText(Write(s => pdf.PrintInvoiceGST(withCess, ref _shop.Customers, s))).ToUpper());
        }

        [Fact]
        public void QrStringIsAPngOfAQrCode()
        {
            // The string is Base64 of PNG bytes, decoded here into a bitmap; a QR symbol is
            // square, hence the check that width equals height.
            byte[] png = Convert.FromBase64String(GenBarCode.CreateBarCodeBase64String("ks/1001", true));
            // 4 * 4 + 2 = 18 lies past a quiet zone of four modules at four pixels each and two
            // pixels into the first finder module, which holds for the encoder's default scale of
            // 4 with the quiet zone drawn.
            using (var bmp = new Bitmap(new MemoryStream(png)))
            {
                Assert.Equal(bmp.Width, bmp.Height);
                // A QR code starts with a finder pattern: a dark 7x7 square in the top-left corner.
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(4 * 4 + 2, 4 * 4 + 2).ToArgb());
            }
        }

        [Fact]
        public void Code128BarsEndWithTheRightCheckSymbol()
        {
            // The loop below turns one pixel row of the Code 128 image of "ks1" into the widths of
            // its bars and spaces, written as a string of digits.
            byte[] png = GenBarCode.CreateBarCodeImageByte("ks1", false);
            string widths = "";
            using (var bmp = new Bitmap(new MemoryStream(png)))
            {
                // Runs are joined as plain digits, so each module must be one pixel wide and no
                // run may be longer than 9 pixels; Code 128 elements span 1 to 4 modules, so this
                // holds.
                bool dark = false;
                int run = 0;
                for (int x = 10; x < bmp.Width - 10; x++)
                {
                    bool d = bmp.GetPixel(x, 5).GetBrightness() < 0.5;
                    // The run > 0 guard lets the dark pixel at x = 10 start the first bar without
                    // writing an empty run. The expected digits therefore need the bars to begin
                    // exactly at x = 10 and to end on the last pixel scanned; white pixels left
                    // inside that window would add extra digits.
                    if (d != dark && run > 0) { widths += run; run = 0; }
                    dark = d;
                    run++;
                }
                // The final run has no colour change after it, so it is appended here; it is the
                // closing bar, 2 wide, of the stop pattern.
                widths += run;
            }
            // Start B (211214), "K" = 43 (112331), "S" = 51 (213113), "1" = 17 (123221),
            // check (104 + 43 + 2*51 + 3*17) % 103 = 94 (131141), stop (2331112).
            Assert.Equal("211214" + "112331" + "213113" + "123221" + "131141" + "2331112", widths);
        }
    
        [Fact]
        public void SpreadsheetImportsProductsIntoTheStore()
        {
            // Five data rows sit under 16 headings. Neem Soap, Rice and Salt are well formed, "Bad
            // Date" has its date in yyyy/MM/dd rather than dd-MM-yyyy, and "Bad Price" has the
            // word "twenty" as its MRP.
            string xlsx = Shop.TempFile(".xlsx");
            using (var p = new OfficeOpenXml.ExcelPackage(new FileInfo(xlsx)))
            {
                var ws = p.Workbook.Worksheets.Add("Products");
                string[] head = { "Name", "MRP", "SP", "MPP", "SalesHSN", "PurchaseHSN", "SKU", "Lot", "Size", "Color", "Attribute", "Quantity", "QuantityUnit", "HasExpiry", "ExpiaryDate", "SupplierID" };
                for (int i = 0; i < head.Length; i++) ws.Cells[1, i + 1].Value = head[i];
                object[][] rows = {
                    new object[] { "Neem Soap", 40, 38, 40, "3401", "3401", "NS1", "", "", "", "", 10, "Pcs", false, "01-01-2030", _shop.Admin.Email },
                    new object[] { "Rice", 60, 55, 60, "none", "none", "R1", "", "", "", "", 5, "Kg", true, "31-12-2027", "" },
                    new object[] { "Bad Date", 1, 1, 1, "none", "none", "", "", "", "", "", 1, "Pcs", false, "2027/12/31", "" },
                    new object[] { "Salt", 20, 18, 20, "none", "none", "S1", "", "", "", "", 7, "Kg", false, "", "" },
                    new object[] { "Bad Price", "twenty", 1, 1, "none", "none", "", "", "", "", "", 1, "Pcs", false, "", "" } };
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < head.Length; c++) ws.Cells[r + 2, c + 1].Value = rows[r][c];
                p.Save();
            }
            var admin = new AdminServices(ref _shop.Db);
            var variants = new ServiceVarientServices(ref _shop.Db);
            var manufacturers = new ManufacturerServices(ref _shop.Db);
            var import = new ImportManager(_shop.StoreGuid, false, ref _shop.Admin, ref admin, ref variants, ref _shop.Customers, ref manufacturers);
            var hsn = new System.Collections.Generic.List<HSNTax> { new HSNTax { HSNNO = "3401", HSNPercent = 18 } };
            // Dialogs.Answer presses the message box the import shows and returns its text, which
            // must contain the count "3 record imported".
            var shown = Dialogs.Answer(() => { using (var s = File.OpenRead(xlsx)) import.ImportProductsFromXlsxSimple(s, ref hsn); });

            var stock = variants.GetServicesVarients(_shop.StoreGuid);
            // Three of the five rows are stored. The HSN 3401 row is Neem Soap, the only row with
            // that code, and its SupplierID cell holds the admin's email, which is stored as the
            // admin's CustomerGuid.
            Assert.Equal(3, stock.Count);
            Assert.Equal(10, stock.Single(v => v.HSN == "3401").Quantity);
            Assert.Equal(_shop.Admin.CustomerGuid, stock.Single(v => v.HSN == "3401").SupplierGuid);
            // The date failure is reported by product name, joined to "Reason:-" with no space.
            // The price failure is reported by sheet row: Row 6 is the fifth data row, because row
            // 1 holds the headings.
            Assert.Contains("Bad DateReason:-date format is not correct", import.FailedItem());
            Assert.Contains("Row 6 Reason:-value format is not correct", import.FailedItem());
            Assert.Contains("3 record imported", string.Join("|", shown));

            // Importing the same file again adds no variants: Neem Soap's stock grows from 10 to
            // 20, while its name and barcode stay as first imported.
            Dialogs.Answer(() => { using (var s = File.OpenRead(xlsx)) import.ImportProductsFromXlsxSimple(s, ref hsn); });
            stock = new ServiceVarientServices(ref _shop.Db).GetServicesVarients(_shop.StoreGuid);
            Assert.Equal(3, stock.Count);
            Assert.Equal(20, stock.Single(v => v.HSN == "3401").Quantity);
            Assert.Equal("Neem Soap", stock.Single(v => v.HSN == "3401").SimpleName);
            Assert.Equal("NS1", stock.Single(v => v.HSN == "3401").BarCode);
        }

        [Fact]
        public void NotesSlipsAndPrescriptionsAreWritten()
        {
            var trn = _shop.Sale(Shop.Item("Consultation", 300, 1));
            trn.eNoteType = eNoteType.CreditNote;
            trn.DCInvoiceNo = "KS/DC/7";
            trn.ROI = "Damaged";
            var pdf = new PdfService(_shop.Settings);
            // For a credit note, RealInvoiceNo gives DCInvoiceNo; once eNoteType is set back to
            // None further down, it gives the sale's own number, KS/1001.
            Assert.Equal("KS/DC/7", pdf.RealInvoiceNo(trn));
            string note = Shop.PdfText(Write(s => pdf.PrintInvoiceDebitCredit(trn, ref _shop.Customers, s))).ToUpper();
            Assert.Contains("CONSULTATION", note);
            Assert.Contains("KS/DC/7", note);
            Assert.Contains("CONSULTATION", Shop.PdfText(Write(s => pdf.PrintInvoiceDebitCreditGST(trn, ref _shop.Customers, s))).ToUpper());

            var staff = _shop.Customer;
            staff.BasicSalary = 20000;
            // The chained assignment sets every other allowance and deduction field to "0".
            staff.Dearness = "5"; staff.HouseRent = "10"; staff.Conveyancet = staff.Medical = staff.Sepecial = staff.PFT = staff.TDS = staff.EPF = staff.VPF = staff.ESI = staff.OA = "0";
            // With nothing deducted, the slip is expected to show TP's 22000 as the net salary;
            // the employee name comes from the Customer passed in.
            var salary = new OrderItems { ServiceName = "SALARY", TP = 22000, Dearness = 1000, OA = 1000 };
            string slip = Shop.PdfText(Write(s => pdf.Salary_Slip(s, salary, _shop.Customer, _shop.Settings, "Nov-2026", "33-Tamil Nadu"))).ToUpper();
            Assert.Contains("RAVI KUMAR", slip);
            Assert.Matches(@"NET SALARY +22000\b", slip);

            trn.eNoteType = eNoteType.None;
            Assert.Equal("KS/1001", pdf.RealInvoiceNo(trn));
            string rx = Shop.PdfText(Write(s => pdf.PrintDoctorPrescription(s, trn, _shop.Customers))).ToUpper();
            Assert.Contains("RAVI KUMAR", rx);

            // The discharge ticket takes its medicine table from a DataGridView; one column with
            // one row is enough here.
            var grid = new System.Windows.Forms.DataGridView();
            grid.Columns.Add("a", "Medicine");
            grid.Rows.Add("Paracetamol 500");
            string ticket = Shop.PdfText(Write(s => pdf.DischargeTickt(s, trn, _shop.Admin.CustomerGuid.ToString(), _shop.Customer.CustomerGuid.ToString(), "12B", "<p>Rest for <b>three</b> days</p><ul><li>Drink water</li></ul>", true, grid, "KS/1001", "Not valid for court", _shop.Customers))).ToUpper();
            // THREE comes from inside <b> and DRINK WATER from inside <li>, so the text of both
            // HTML elements must reach the PDF.
            Assert.Contains("THREE", ticket);
            Assert.Contains("DRINK WATER", ticket);
        }

        [Fact]
        public void WatermarksChangeTheFile()
        {
            var trn = _shop.Sale(Shop.Item("Neem Soap", 40, 1));
            _shop.Settings.WaterMarkText = "PAID";
            // The QR image bytes serve as the logo that AddImageWatermark stamps.
            _shop.Settings.Logo = GenBarCode.CreateBarCodeImageByte("LOGO", true);
            var pdf = new PdfService(_shop.Settings);
            string plain = Write(s => pdf.PrintInvoice(trn, ref _shop.Customers, s));
            string text = Shop.TempFile(".pdf"), image = Shop.TempFile(".pdf");
            pdf.AddTextWatermark(plain, text);
            pdf.AddImageWatermark(plain, image);
            // The stamped mark is drawn, not extractable text: each copy carries more content.
            Assert.True(new FileInfo(text).Length > new FileInfo(plain).Length);
            // The image copy is stamped from the same plain file as the text copy and is expected
            // to be larger still.
            Assert.True(new FileInfo(image).Length > new FileInfo(text).Length);

            // With no logo, AddImageWatermark still writes a copy whose item text can be read
            // back.
            _shop.Settings.Logo = null;
            string bare = Shop.TempFile(".pdf");
            pdf.AddImageWatermark(plain, bare);
            Assert.Contains("NEEM SOAP", Shop.PdfText(bare).ToUpper());
        }

        [Fact]
        public void AmountsInWordsAndPageSizes()
        {
            var pdf = new PdfService(_shop.Settings);
            // Zero is compared untrimmed while the other amounts are trimmed first. 150000 is read
            // in the Indian system as one lakh and fifty thousand, spelled "LAKES" in the output.
            Assert.Equal("ZERO", pdf.ConvertNumbertoWords(0));
            Assert.Equal("TWO HUNDRED AND THIRTY", pdf.ConvertNumbertoWords(230).Trim());
            Assert.Equal("ONE LAKES FIFTY THOUSAND", pdf.ConvertNumbertoWords(150000).Trim());
            // GetPageSize follows the settings and gives A6 here, while GetPageSize(true) gives A4
            // even though the settings ask for A6.
            _shop.Settings.IsA4 = false;
            _shop.Settings.IsA6 = true;
            Assert.Equal(iTextSharp.text.PageSize.A6, pdf.GetPageSize());
            Assert.Equal(iTextSharp.text.PageSize.A4, pdf.GetPageSize(true));
        }
    }
}
