using System.Drawing;
using System.Windows.Forms;

namespace DRM.FaceManager
{
    /// <summary>
    /// Borderless skinned window. Each form moves its controls onto pic_main, which always fills
    /// the client area and carries the skin's background.
    /// </summary>
    public class FormBase : Form
    {
        protected PictureBox pic_main;

        public FormBase()
        {
            pic_main = new PictureBox();
            pic_main.Name = "pic_main";
            pic_main.Dock = DockStyle.Fill;
            pic_main.SizeMode = PictureBoxSizeMode.StretchImage;
            pic_main.BackColor = Color.SteelBlue;
            Controls.Add(pic_main);
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
