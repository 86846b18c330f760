using System.Drawing;
using System.Windows.Forms;

namespace Evretix.Controls
{
    /// <summary>
    /// Label painted over its parent's background.
    /// </summary>
    public class DRMLabel : Label
    {
        public DRMLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            AutoSize = true;
        }
    }
}
