using System;
using System.Drawing;
using System.IO;
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    [Collection("db")]
    public class DocumentsTests
    {
        private readonly Shop _shop = new Shop();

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
            string text = Shop.PdfText(Write(s => pdf.PrintInvoice(trn, ref _shop.Customers, s)));
            Assert.Contains("12 BAZAAR STREET", text.ToUpper());
            Assert.Contains("RAVI KUMAR", text.ToUpper());
            Assert.Contains("NEEM SOAP", text.ToUpper());
            Assert.Contains("COCONUT OIL", text.ToUpper());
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
        }

        [Fact]
        public void QrStringIsAPngOfAQrCode()
        {
            byte[] png = Convert.FromBase64String(GenBarCode.CreateBarCodeBase64String("ks/1001", true));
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
            byte[] png = GenBarCode.CreateBarCodeImageByte("ks1", false);
            string widths = "";
            using (var bmp = new Bitmap(new MemoryStream(png)))
            {
                bool dark = false;
                int run = 0;
                for (int x = 10; x < bmp.Width - 10; x++)
                {
                    bool d = bmp.GetPixel(x, 5).GetBrightness() < 0.5;
                    if (d != dark && run > 0) { widths += run; run = 0; }
                    dark = d;
                    run++;
                }
                widths += run;
            }
            // Start B (211214), "K" = 43 (112331), "S" = 51 (213113), "1" = 17 (123221),
            // check (104 + 43 + 2*51 + 3*17) % 103 = 94 (131141), stop (2331112).
            Assert.Equal("211214" + "112331" + "213113" + "123221" + "131141" + "2331112", widths);
        }
    }
}
