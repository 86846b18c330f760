using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evretix.Controls
{
    /// <summary>
    /// DataGridView with the skin colours of its rows, header and lines.
    /// </summary>
    public class DataGridViewC : DataGridView
    {
        /// <summary>
        /// The control registers itself with the given container, so it is disposed along with that
        /// container. A null container throws.
        /// </summary>
        public DataGridViewC(IContainer container)
        {
            container.Add(this);
        }

        public Color BrushColor1 { get; set; }
        public Color BrushColor2 { get; set; }
        public Color DefaultRowColor { get; set; }
        public Color DividinglineColor { get; set; }
        public Color HeaderForeColor { get; set; }
        public Color LeftLineColor { get; set; }
        public Color RightLineColor1 { get; set; }
        public Color RightLineColor2 { get; set; }
        public Color SelectedRowColor { get; set; }
    }
}
