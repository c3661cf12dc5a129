// Stand-in for iTextSharp.tool.xml.XMLWorkerHelper (not served): parses the HTML with the
// HtmlWorker of the iTextSharp.LGPLv2.Core package.
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;

namespace iTextSharp.tool.xml
{
    public class XMLWorkerHelper
    {
        /// <summary>The elements of the HTML; the CSS argument is not applied.</summary>
        public static List<IElement> ParseToElementList(string html, string css)
        {
            using (var reader = new StringReader(html ?? ""))
            {
                return HtmlWorker.ParseToList(reader, null);
            }
        }
    }
}
