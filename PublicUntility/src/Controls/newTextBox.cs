using System.Windows.Forms;

namespace Evretix.Controls
{
    /// <summary>
    /// Text box of the skinned windows.
    /// </summary>
    public class newTextBox : TextBox
    {
    }
}
