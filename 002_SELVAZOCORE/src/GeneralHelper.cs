using System;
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
        public static decimal Round(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(this decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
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
    }
}
