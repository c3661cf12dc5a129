using System.Drawing;

namespace SELVAZO.Properties
{
    /// <summary>
    /// The program's images. The art of the two picture buttons is missing: each is a blank
    /// placeholder of the button's image size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap webcam => new Bitmap(32, 32);

        internal static Bitmap gallary => new Bitmap(32, 32);
    }
}
