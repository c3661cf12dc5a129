using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Windows.Forms;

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

        /// <summary>The folder the program runs from, without a trailing separator.</summary>
        public static string AppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>The folder of HSN.CSV: the ", PathHSN_folder" entry of Var4, else the program's folder.</summary>
        public static string HSNPath(string var4)
        {
            var m = Regex.Match(var4 ?? "", @"PathHSN_([^,]+)");
            return m.Success && !string.IsNullOrEmpty(m.Groups[1].Value.Trim()) ? m.Groups[1].Value.Trim() : AppPath();
        }

        /// <summary>Whether mail is sent with the machine's credentials (", Default_Credential_TRUE" in Var4).</summary>
        public static bool IsDefaultCredentialEnabled(string var4)
        {
            return (var4 ?? "").Contains("Default_Credential_TRUE");
        }

        /// <summary>
        /// HSN codes and their GST rates, one a line: HSN,percent,cess percent,description. A
        /// first line that does not start with a number is a header.
        /// </summary>
        public static List<HSNTax> ReadHSN(string fileName, string folder)
        {
            var list = new List<HSNTax>();
            string path = Path.Combine(folder ?? AppPath(), fileName);
            if (!File.Exists(path))
                path = Path.Combine(AppPath(), fileName);
            if (!File.Exists(path))
                return list;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] cells = line.Split(',');
                decimal percent, cess = 0;
                if (cells.Length < 2 || !decimal.TryParse(cells[1], NumberStyles.Number, CultureInfo.InvariantCulture, out percent))
                    continue;
                if (cells.Length > 2)
                    decimal.TryParse(cells[2], NumberStyles.Number, CultureInfo.InvariantCulture, out cess);
                list.Add(new HSNTax { HSNNO = cells[0].Trim(), HSNPercent = percent, HSNCessPercent = cess, HSNDescription = cells.Length > 3 ? string.Join(",", cells.Skip(3)).Trim() : "" });
            }
            return list;
        }

        /// <summary>The places of supply, "code-State" a line, from a file beside the program.</summary>
        public static List<string> POS(string fileName)
        {
            string path = Path.Combine(AppPath(), fileName);
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0).ToList() : new List<string>();
        }

        /// <summary>Cultures to pick the currency from: culture name and "name - currency".</summary>
        public static Dictionary<string, string> GetCurrency()
        {
            var currencies = new SortedDictionary<string, string>();
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    currencies[culture.Name] = culture.Name + " - " + new RegionInfo(culture.Name).ISOCurrencySymbol;
                }
                catch (ArgumentException)
                {
                }
            }
            return currencies.ToDictionary(c => c.Key, c => c.Value);
        }

        /// <summary>
        /// The unique id given to a new customer once: the store's initial, the first letters of the
        /// name, the date of birth and the time it was made, e.g. "KS/RAVI170590-4512".
        /// </summary>
        public static string CustomerUID(string initial, string name, DateTime dob)
        {
            string letters = new string((name ?? "").Where(char.IsLetter).Take(4).ToArray());
            return ((initial ?? "") + "/" + letters + dob.ToString("ddMMyy") + "-" + DateTime.Now.ToString("mmssff")).ToUpper();
        }

        public static string GetCustomerUID(Customer customer)
        {
            return customer == null ? "" : customer.CustomerUID;
        }

        public static eBusinessType BusinessType(string text)
        {
            string t = (text ?? "").ToLower();
            if (t.Contains("b2b"))
                return eBusinessType.B2B;
            if (t.Contains("large"))
                return eBusinessType.B2CL;
            return eBusinessType.B2CS;
        }

        /// <summary>A number shown in a text box: "" for an empty value or zero.</summary>
        public static string ZeroToEmpty(string value)
        {
            decimal number;
            if (string.IsNullOrEmpty(value) || (decimal.TryParse(value, out number) && number == 0))
                return "";
            return value;
        }

        public static string MakeStringEmpty(string value)
        {
            return ZeroToEmpty(value);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Reads a number typed in a box; an empty box is 0 unless the value is required. Says what
        /// is wrong and returns false otherwise.
        /// </summary>
        public static bool ValidateDecimal(TextBox box, ref decimal value, bool required = false)
        {
            if (string.IsNullOrEmpty(box.Text.Trim()))
            {
                value = 0;
                if (!required)
                    return true;
                MessageBox.Show("Value can not be empty (" + box.Name + ")");
                box.Focus();
                return false;
            }
            if (!decimal.TryParse(box.Text.Trim(), out value) || value < 0)
            {
                MessageBox.Show("Enter a valid number (" + box.Name + ")");
                box.Focus();
                return false;
            }
            return true;
        }

        public static bool ValidateInteger(TextBox box, ref int value, bool required)
        {
            decimal number = 0;
            if (!ValidateDecimal(box, ref number, required))
                return false;
            if (number != Math.Truncate(number))
            {
                MessageBox.Show("Enter a whole number (" + box.Name + ")");
                box.Focus();
                return false;
            }
            value = (int)number;
            return true;
        }

        /// <summary>A financial year ends after it starts and lasts at most a year.</summary>
        public static bool ValidateFinancialYear(DateTime start, DateTime end)
        {
            if (end.Date <= start.Date || end.Date >= start.Date.AddYears(1))
            {
                MessageBox.Show("The financial year must end after it starts, within one year");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Whether a combo box (or its selected value) holds a real choice: a bound key, and not
        /// "None" when noneIsEmpty. keyed: the value must be the key, not a whole list item.
        /// </summary>
        public static bool CheckComboxValue(object comboOrValue, bool noneIsEmpty, bool keyed = true)
        {
            object value = comboOrValue;
            var combo = comboOrValue as ComboBox;
            if (combo != null)
            {
                if (noneIsEmpty && combo.Text.Trim().ToLower() == "none")
                    return false;
                value = combo.SelectedValue;
            }
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                return false;
            return !keyed || !value.GetType().IsGenericType;
        }

        /// <summary>
        /// Enables or disables the controls inside a container, and empties its text boxes when
        /// clear is set. Excluded controls are left alone; the others' text is kept.
        /// </summary>
        public static void EDControl(this Control parent, bool enable, bool clear = false, List<Control> exclude = null, List<Control> others = null)
        {
            foreach (Control control in parent.Controls)
            {
                if (exclude != null && exclude.Contains(control))
                    continue;
                if (control is GroupBox || control is Panel || control is TabPage || control is TabControl)
                {
                    control.EDControl(enable, clear, exclude, others);
                    continue;
                }
                control.Enabled = enable;
                if (clear && control is TextBoxBase && (others == null || !others.Contains(control)))
                    control.Text = "";
            }
        }

        /// <summary>Documents kept with a customer are at most 2 MB.</summary>
        public static bool FileLength(string path)
        {
            return File.Exists(path) && new FileInfo(path).Length <= 2 * 1024 * 1024;
        }

        /// <summary>Writes a stored document to a temporary file and opens it.</summary>
        public static void ReadFilefromByeArray(byte[] content, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + (extension ?? ""));
            File.WriteAllBytes(path, content);
            try
            {
                Process.Start(path);
            }
            catch (Exception)
            {
                MessageBox.Show("Saved to " + path + "; no program here opens it.");
            }
        }

        public static Image resizeImage(Image image, Size size)
        {
            return new Bitmap(image, size);
        }

        public static byte[] imageToByteArray(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public static Image byteArrayToImage(this byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;
            using (var stream = new MemoryStream(bytes))
                return new Bitmap(Image.FromStream(stream));
        }
    }
}
