/*
 * Passes HTML text through ConvertWithAgility: loads the input, then returns what it saves back
 * out as a string.
 */
namespace SELVAZO
{
    public class HtmlTidy
    {
        public static string TidyHtml(string inputhtml)
        {
            ConvertWithAgility cw = new ConvertWithAgility();
            cw.LoadHtml(inputhtml);
            return cw.SaveToString();
        }

    }
}
