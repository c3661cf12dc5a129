using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SELVAZO.CORE
{
    /// <summary>
    /// Shared helpers of the program: formatting, settings read from GlobalSettings.Var4, names.
    /// </summary>
    public static partial class GeneralHelper
    {
        /// <summary>Amounts are kept to two places.</summary>
        public static decimal Round(this decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>The ISO currency code of a culture, e.g. "INR" for "en-IN".</summary>
        public static string Currency(string cultureName)
        {
            try
            {
                return new RegionInfo(new CultureInfo(cultureName).Name).ISOCurrencySymbol;
            }
            catch (Exception)
            {
                return new RegionInfo("en-IN").ISOCurrencySymbol;
            }
        }

        /// <summary>Invoice font size, the ", Font_N" entry of the settings' Var4.</summary>
        public static float FontSize(string var4)
        {
            return Var4Number(var4, "Font_", 8);
        }

        /// <summary>Prescription font size, the ", FontPrescription_N" entry of Var4.</summary>
        public static float FontSizePrescription(string var4)
        {
            return Var4Number(var4, "FontPrescription_", 10);
        }

        private static float Var4Number(string var4, string key, float fallback)
        {
            var m = Regex.Match(var4 ?? "", @"(?:^|[ ,])" + key + @"([0-9]+(?:\.[0-9]+)?)");
            float value;
            return m.Success && float.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0 ? value : fallback;
        }

        public static string MMDDYYYYY(DateTime date)
        {
            return date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A variant's name: the offering's name followed by each non-empty detail, joined by " ".
        /// </summary>
        public static string VarientName(string name, params string[] details)
        {
            return string.Join(" ", new[] { name }.Concat(details).Where(d => !string.IsNullOrWhiteSpace(d)).Select(d => d.Trim()));
        }

        /// <summary>The year in which the current financial year began (start and end as MMdd).</summary>
        public static int GetFinancialYear(string startMMDD, string endMMDD)
        {
            DateTime now = DateTime.Now;
            if (string.IsNullOrEmpty(startMMDD))
                return now.Year;
            return string.CompareOrdinal(now.ToString("MMdd"), startMMDD) >= 0 ? now.Year : now.Year - 1;
        }

        /// <summary>Whole calendar months from the date to today.</summary>
        public static int MonthGapfromNow(DateTime date)
        {
            DateTime now = DateTime.Now;
            return (now.Year - date.Year) * 12 + now.Month - date.Month;
        }

        /// <summary>True once the date has come, today included.</summary>
        public static bool CurrentDateIsGreater(ref DateTime date)
        {
            return DateTime.Now.Date >= date.Date;
        }

        /// <summary>Tax rates are the same when they differ by less than 0.1.</summary>
        public static bool IsApproxEqual(decimal a, decimal b)
        {
            return Math.Abs(a - b) < 0.1m;
        }

        /// <summary>A new invoice number: the store's initial and the moment it is made.</summary>
        public static string InvoiceNo(string initial)
        {
            return (initial ?? "").ToUpper() + "/" + DateTime.Now.ToString("yyMMddHHmmssfff");
        }

        /// <summary>The units paid for under a "buy N get M free" offer.</summary>
        public static decimal QuantityBuyNGetN(decimal quantity, int buyN, int getN)
        {
            if (buyN <= 0 || getN <= 0)
                return quantity;
            decimal group = buyN + getN;
            decimal groups = Math.Floor(quantity / group);
            return groups * buyN + Math.Min(quantity - groups * group, buyN);
        }

        /// <summary>Tells the seller when the last group of the offer has free units not taken.</summary>
        public static string QuantityBuyNGetNMessage(decimal quantity, int buyN, int getN)
        {
            if (buyN <= 0 || getN <= 0)
                return "";
            decimal rest = quantity % (buyN + getN);
            if (rest < buyN)
                return "";
            return "Buy " + buyN + " Get " + getN + " offer: " + (buyN + getN - rest) + " more unit(s) can be given free.";
        }

        /// <summary>GST rates of an HSN code: state and central halves, the integrated rate and cess.</summary>
        public static void FindHSNTax(List<HSNTax> list, string hsn, ref decimal sGST, ref decimal iGST, ref decimal cGST, ref decimal cess)
        {
            foreach (HSNTax tax in list ?? new List<HSNTax>())
            {
                if (tax.HSNNO != null && tax.HSNNO.Trim() == hsn.Trim())
                {
                    iGST = tax.HSNPercent;
                    sGST = cGST = tax.HSNPercent / 2;
                    cess = tax.HSNCessPercent;
                    return;
                }
            }
        }

        /// <summary>The customer's bank account in use: the first one not superseded.</summary>
        public static BankDeatail GetBankDetail(ref Customer customer)
        {
            return customer?.BankDeatails.FirstOrDefault(b => !b.Superseded);
        }

        public static byte[] FileByeArray(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>Saves the image to a new temporary PNG file and gives its path.</summary>
        public static string ImageTofilePath(Image image)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }
    }
}
