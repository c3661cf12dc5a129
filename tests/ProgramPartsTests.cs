/*
 * Tests single parts of the sale logic and two windows against the shared test database. The parts
 * are the GST split of an order item, seller discounts, MRP-based cess, GSTR rows with a late fee,
 * stock checks, HTML tidying and the balance-sheet edit form. Most tax tests go through Taxed,
 * which runs one order item through TransactionHelper.TaxOnOrderItem. Each test class gets a fresh
 * Shop, and the "db" collection keeps these tests from running in parallel with the other database
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using Xunit;

namespace SELVAZO.Tests
{
    [Collection("db")]
    public class ProgramPartsTests
    {
        private readonly Shop _shop = new Shop();

        /// <summary>
        /// Builds a sale from two HSN rates: 3401 at 18 percent, and 24029020 at 28 percent plus a
        /// 5 percent cess. A caller's variant replaces the default soap, and inclusive sets
        /// bTaxInclusive. Quantity and unit price are forced to 2 and 100 after GetOrderItem, so
        /// every case starts from a base of 200.
        /// </summary>
        private OrderItems Taxed(bool igst, out Transaction trn, ServiceVarient sv = null, bool inclusive = false)
        {
            var hsn = new List<HSNTax> { new HSNTax { HSNNO = "3401", HSNPercent = 18 }, new HSNTax { HSNNO = "24029020", HSNPercent = 28, HSNCessPercent = 5 } };
            sv = sv ?? new ServiceVarient { SimpleName = "Neem Soap", MRP = 118, SP = 100, MPP = 118, HSN = "3401", QuantityDesc = "Pcs", eServiceId = eServiceType.Product };
            var item = _shop.Customers.GetOrderItem(true, sv, 0, false, 0);
            item.Quantity = 2;
            item.UP = 100;
            trn = _shop.Sale();
            trn.IsSales = true;
            trn.bTaxInclusive = inclusive;
            var taxes = new TaxServices(ref _shop.Db);
            TransactionHelper.TaxOnOrderItem(igst, ref hsn, ref trn, ref sv, ref item, ref taxes);
            return item;
        }

        [Fact]
        public void OrderItemTaxSplitsWithinTheStateAndIsIntegratedAcrossStates()
        {
            Transaction trn;
            // Within the state, the 18 percent splits 9 and 9. Tax is 2 × 100 × 18% = 36, and TP
            // is 200 + 36 = 236.
            var local = Taxed(false, out trn);
            Assert.Equal(9, local.Percent1);
            Assert.Equal(9, local.Percent2);
            Assert.Equal(36m, local.TTA);
            Assert.Equal(236m, local.TP);
            // Across states, the whole 18 percent goes to Percent1 and Percent2 stays 0. The tax
            // amount is still 36.
            var other = Taxed(true, out trn);
            Assert.Equal(18, other.Percent1);
            Assert.Equal(0, other.Percent2);
            Assert.Equal(36m, other.TTA);
        }

        [Fact]
        public void SellerDiscountIsTaxedOnTheDiscountedPriceAndAnMrpPricedCessIsFound()
        {
            Transaction trn;
            // A seller discount of 10 on a price of 100 gives a unit price of 90. Two units come
            // to 180, and adding 18 percent gives 212.40.
            var discounted = Taxed(false, out trn, new ServiceVarient { SimpleName = "Neem Soap", SP = 100, MRP = 100, HSN = "3401", QuantityDesc = "Pcs", Discount = 10, DiscountByseller = true, eServiceId = eServiceType.Product });
            Assert.Equal(90m, discounted.UP);
            Assert.Equal(212.40m, discounted.TP);

            // The price includes tax, so two cigars at an MRP of 500 must total about 1000 once
            // tax and cess are worked in. The cess found must exceed the HSN's flat 5.
            var cigar = Taxed(false, out trn, new ServiceVarient { SimpleName = "Cigar", MRP = 500, HSN = "24029020", QuantityDesc = "Pcs", eServiceId = eServiceType.Product }, true);
            Assert.True(cigar.Percent3 > 5m);
            Assert.InRange(cigar.TP, 990m, 1010m);

            // Under the same HSN, a lower MRP must give its own cess rate. That rate is written to
            // both Percent3 and GSTCess.
            var bidi = Taxed(false, out trn, new ServiceVarient { SimpleName = "Bidi", MRP = 50, HSN = "24029020", QuantityDesc = "Pcs", eServiceId = eServiceType.Product });
            Assert.Equal(8.01m, bidi.Percent3);
            Assert.Equal(8.01m, bidi.GSTCess);
        }

        [Fact]
        public void GstrRowsOfAnInvoiceCarryItsLateFeeOnce()
        {
            var rice = Shop.Item("Ponni Rice", 105, 1);
            rice.Tax = 5;
            var soap = Shop.Item("Neem Soap", 118, 1);
            soap.Tax = 18;
            var trn = _shop.Sale(rice, soap);
            trn.InvoiceNo = GeneralHelper.InvoiceNo("KS");
            var gstr = new Gstr1Services(ref _shop.Db);
            var settings = _shop.Settings;
            // The late fee of 50 is passed once for a two-row invoice. The rows sum to 105 + 118 +
            // 50 = 273 only if just one row carries the fee.
            TransactionHelper.UpdateGstr(ref gstr, ref trn, ref settings, true, 50M);
            Assert.Equal(105m + 118m + 50m, gstr.GetGSTRInvoice(trn.InvoiceNo).Sum(r => r.InvoiceValue));
        }

        [Fact]
        public void StockIsCheckedAgainstTheVariant()
        {
            var variants = new ServiceVarientServices(ref _shop.Db);
            var sv = new ServiceVarient { StoreGuid = _shop.StoreGuid, SimpleName = "Rice", Name = "Rice", Quantity = 3, TrackInventory = true, eServiceId = eServiceType.Product };
            variants.Insert(sv);
            // The variant holds 3 and the order asks for 5, so the check fails and fills missing.
            // After the order drops to 2, it passes. The list is cleared between the calls because
            // it is filled through ref.
            var trn = _shop.Sale(new OrderItems { ServiceName = "Rice", ServiceVarientGuid = sv.ServiceVarientGuid, Quantity = 5, TrackInventory = true });
            var missing = new List<string>();
            Assert.False(TransactionHelper.IsStockAvailable(variants, trn, _shop.StoreGuid, false, ref missing));
            Assert.NotEmpty(missing);
            trn.OrderItems.Single().Quantity = 2;
            missing.Clear();
            Assert.True(TransactionHelper.IsStockAvailable(variants, trn, _shop.StoreGuid, false, ref missing));
        }

        [Fact]
        public void BrokenHtmlIsTidied()
        {
            // The input leaves tags unclosed, and LoadXml throws unless the tidied output is
            // well-formed XML.
            string tidy = HtmlTidy.TidyHtml("<p>Rest <b>two days<p>Drink water");
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(tidy);
            Assert.Contains("two days", xml.InnerText);
        }

        [Fact]
        public void ModifyBalanceSheetKeepsWhatTheUserTyped()
        {
            var sheet = new Balancesheet { StoreGuid = _shop.StoreGuid, FinanicialYear = 2026, Cash = 100 };
            BalancesheetBackup backup = null;
            var form = new ModifyBalanceSheet(ref sheet, ref backup);
            form.Show();
            var cash = form.Controls.Find("txtCashBT", true).OfType<TextBox>().Single();
            Assert.Equal("100", cash.Text);
            cash.Text = "250.50";
            // Pressing OK must parse the typed 250.50 into the form's Cash, not keep the 100 shown
            // on opening.
            form.Controls.Find("btnok", true).OfType<Button>().Single().PerformClick();
            Assert.Equal(250.50m, form.Cash);
            form.Close();
        }

        [Fact]
        public void CaptureAndDischargeWindowsOpen()
        {
            // Only checks that each window can be shown, pumped once and closed without throwing.
            var capture = new GetImage();
            capture.Show();
            Application.DoEvents();
            capture.Close();
            var docs = new DocumentServices(ref _shop.Db);
            var templates = new GeneralTemplateServices(ref _shop.Db);
            var discharge = new DischargeSummery(_shop.Customers, docs, templates, _shop.Settings, _shop.Sale(), "KS", _shop.StoreGuid, false);
            discharge.Show();
            Application.DoEvents();
            discharge.Close();
        }
    }
}
