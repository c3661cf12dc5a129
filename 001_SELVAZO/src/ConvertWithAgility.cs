using System.IO;
using HtmlAgilityPack;

namespace SELVAZO
{
    /// <summary>
    /// Loads HTML through HtmlAgilityPack and writes it back well formed: nested tags mended,
    /// unclosed elements closed.
    /// </summary>
    public class ConvertWithAgility
    {
        private readonly HtmlDocument _document = new HtmlDocument { OptionFixNestedTags = true, OptionAutoCloseOnEnd = true, OptionOutputAsXml = true };

        public void LoadHtml(string html)
        {
            _document.LoadHtml(html ?? "");
        }

        public string SaveToString()
        {
            using (var writer = new StringWriter())
            {
                _document.Save(writer);
                return writer.ToString();
            }
        }
    }
}
