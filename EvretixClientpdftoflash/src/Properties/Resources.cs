using System.Drawing;

namespace Evretix.Client.PDFtoFlash.Properties
{
    /// <summary>
    /// The grid's images; blank placeholders, as no art ships.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap _lock { get { return new Bitmap(16, 16); } }
        internal static Bitmap unlock { get { return new Bitmap(16, 16); } }
        internal static Bitmap pdf { get { return new Bitmap(16, 16); } }
        internal static Bitmap up_arrow { get { return new Bitmap(8, 7); } }
        internal static Bitmap down_arrow { get { return new Bitmap(8, 7); } }
    }
}
