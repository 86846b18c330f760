/*
 * Declares the button sets and icon kinds, and builds a modal dialog from them. The dialog has an
 * icon, a message label whose height grows with the text, and one to three buttons laid out right
 * to left. Show builds the dialog, blocks until it closes, and reduces the result to a bool.
 */
using System.Drawing;
using System.Windows.Forms;
using ShowMessage;

namespace ShowMessage
{
    public enum MsgBtn
    {
        Confirm,
        OK,
        YesNo,
        YesNoCancel
    }

    public enum MsgPicBox
    {
        Information,
        Question,
        Warning,
        Error
    }
}

namespace DRM.FaceManager
{
    /// <summary>
    /// Modal message window.
    /// </summary>
    public class MsgBox : Form
    {
        private MsgBox(string title, string text, MsgBtn buttons, MsgPicBox picture)
        {
            Text = title;
            Name = "MsgBox";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 170);
            // Indexed by the MsgPicBox value, so this array must keep the enum's order,
            // Information through Error.
            Icon[] icons = { SystemIcons.Information, SystemIcons.Question, SystemIcons.Warning, SystemIcons.Error };
            PictureBox pic = new PictureBox();
            pic.Image = icons[(int)picture].ToBitmap();
            pic.SetBounds(16, 24, 32, 32);
            Label label = new Label();
            label.Name = "Message_Lab";
            // Every kind of line break becomes one '\n', and breaks at either end are trimmed. A
            // message starting with "\r\n" therefore shows no blank first line.
            label.Text = text.Replace("\n\r", "\n").Replace("\r\n", "\n").Replace('\r', '\n').Trim('\n');
            label.SetBounds(60, 16, 285, 100);
            // The label is at least 100 high. With a short text the window is 16 + 100 + 54 = 170
            // high, and longer text pushes the buttons down.
            label.Height = System.Math.Max(100, label.GetPreferredSize(new Size(285, 0)).Height);
            ClientSize = new Size(360, label.Bottom + 54);
            Controls.Add(pic);
            Controls.Add(label);
            // Runs after ClientSize is final, because AddButton positions each button from it.
            // YesNoCancel falls to the default case.
            switch (buttons)
            {
                case MsgBtn.Confirm:
                    AddButton("Confirm", DialogResult.OK);
                    break;
                case MsgBtn.OK:
                    AddButton("OK", DialogResult.OK);
                    break;
                case MsgBtn.YesNo:
                    AddButton("Yes", DialogResult.Yes);
                    AddButton("No", DialogResult.No);
                    break;
                default:
                    AddButton("Yes", DialogResult.Yes);
                    AddButton("No", DialogResult.No);
                    AddButton("Cancel", DialogResult.Cancel);
                    break;
            }
        }

        private void AddButton(string caption, DialogResult result)
        {
            Button button = new Button();
            button.Name = caption + "_Btn";
            button.Text = caption;
            button.DialogResult = result;
            // Shifting earlier buttons 90 to the left keeps the newest at the right. With three
            // buttons, Yes sits at x 84, No at 174 and Cancel at 264.
            foreach (Control other in Controls)
            {
                if (other is Button) other.Left -= 90;
            }
            button.SetBounds(ClientSize.Width - 96, ClientSize.Height - 40, 80, 26);
            Controls.Add(button);
            // The first button added (Confirm, OK or Yes) answers the Enter key.
            if (AcceptButton == null) AcceptButton = button;
        }

        /// <summary>
        /// Shows the message and waits; true when Yes, OK or Confirm was chosen.
        /// </summary>
        public static bool Show(string title, string text, MsgBtn buttons, MsgPicBox picture)
        {
            using (MsgBox box = new MsgBox(title, text, buttons, picture))
            {
                DialogResult result = box.ShowDialog();
                // No, Cancel and closing the window all give false.
                return result == DialogResult.OK || result == DialogResult.Yes;
            }
        }
    }
}
