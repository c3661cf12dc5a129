/*
 * Encodes text as a Code 128 barcode and returns it as PNG bytes or as Base64. Symbols turns the
 * text into symbol values with start, check and stop symbols. MakeBarcodeImageByte joins their
 * width patterns and paints alternating bars and spaces on a white bitmap 50 pixels high, with
 * each module barWeight pixels wide. One code set, A or B, serves the whole text, with no
 * switching between sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Code 128 barcodes as PNG images: start symbol of the code set, data symbols, the modulo-103
    /// check symbol and the stop symbol.
    /// </summary>
    public static class Code128Rendering
    {
        // Bar and space widths, in modules, of symbol values 0..106 (106 is the stop symbol).
        private static readonly string[] Patterns =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        /// <summary>
        /// QuietModules is the blank margin on each side, in modules, used when a quiet zone is
        /// asked for.
        /// </summary>
        private const int StartA = 103, StartB = 104, Stop = 106, QuietModules = 10, Height = 50;

        /// <summary>Code A when the text holds control characters, otherwise Code B.</summary>
        private static CodeSet ChooseCodeSet(string text)
        {
            foreach (char c in text)
            {
                // Any control character forces Code A for the whole text, because Code B has no
                // values for them.
                if (c < 32) return CodeSet.CodeA;
            }
            return CodeSet.CodeB;
        }

        /// <summary>The symbol values of the whole barcode, from the start to the stop symbol.</summary>
        private static List<int> Symbols(string text)
        {
            CodeSet set = ChooseCodeSet(text);
            var values = new List<int> { set == CodeSet.CodeA ? StartA : StartB };
            foreach (char c in text)
            {
                // Code A covers only ASCII 0..95, so lowercase letters throw there; anything above
                // 127 throws in either set.
                if (c > 127 || (set == CodeSet.CodeA && c > 95))
                    throw new ArgumentException("Code 128 can not encode '" + c + "'");
                // Control characters map to 64..95 and printable ones to 0..95, so 'A' (65)
                // becomes 33.
                values.Add(c < 32 ? c + 64 : c - 32);
            }
            // The check value is the start value plus each data value times its position, mod 103:
            // for "AB" in Code B, 104 + 1·33 + 2·34 = 205, and 205 % 103 = 102.
            int check = values[0];
            for (int i = 1; i < values.Count; i++)
                check += i * values[i];
            values.Add(check % 103);
            values.Add(Stop);
            return values;
        }

        public static byte[] MakeBarcodeImageByte(string text, int barWeight, bool addQuietZone)
        {
            string widths = "";
            foreach (int v in Symbols(text))
                widths += Patterns[v];
            int quiet = addQuietZone ? QuietModules : 0;
            int modules = 0;
            // Summing digits gives the true width: each six-digit symbol totals 11 modules and the
            // seven-digit stop totals 13.
            foreach (char w in widths)
                modules += w - '0';
            using (var bmp = new Bitmap((modules + 2 * quiet) * barWeight, Height))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                int x = quiet * barWeight;
                for (int i = 0; i < widths.Length; i++)
                {
                    int w = (widths[i] - '0') * barWeight;
                    // Even positions in the joined pattern are bars and odd ones are spaces. This
                    // holds across symbols because each six-digit symbol ends on a space.
                    if (i % 2 == 0)
                        g.FillRectangle(Brushes.Black, x, 0, w, Height);
                    x += w;
                }
                using (var stream = new MemoryStream())
                {
                    bmp.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }

        public static string MakeBarcodeImageByteString(string text, int barWeight, bool addQuietZone)
        {
            return Convert.ToBase64String(MakeBarcodeImageByte(text, barWeight, addQuietZone));
        }
    }
}
