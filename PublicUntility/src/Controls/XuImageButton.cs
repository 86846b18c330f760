using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evretix.Controls
{
    /// <summary>
    /// Image button: paints the image of its state (normal, mouse on, mouse down, disabled) where
    /// one is set, and its caption where it has no image or ShowCaption is set.
    /// </summary>
    public class XuImageButton : Control
    {
        private bool mouseOn;
        private bool mouseDown;
        private readonly ToolTip tip = new ToolTip();

        public XuImageButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Image ButtonBackground { get; set; }
        public Image ButtonBackgroundB { get; set; }
        public Image ButtonIcon { get; set; }
        public Image MouNormal { get; set; }
        public Image MouNormalB { get; set; }
        public Image MouMouseOn { get; set; }
        public Image MouMouseOnB { get; set; }
        public Image MouMouseDown { get; set; }
        public Image MouMouseDownB { get; set; }
        public Image MouDisabled { get; set; }
        public Image MouDisabledB { get; set; }
        public Image SelectedImage { get; set; }
        public bool Selected { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowIcon { get; set; }
        public bool LabHint { get; set; }
        public bool TextMove { get; set; }

        [Browsable(true)]
        public string Caption
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        public string SetTip
        {
            get { return tip.GetToolTip(this); }
            set { tip.SetToolTip(this, value); }
        }

        /// <summary>
        /// Picks the image by priority: disabled, then selected, then pressed, then hovered, then
        /// normal. Each state falls back to MouNormal when its own image is null, so a button with
        /// only MouNormal set still paints.
        /// </summary>
        private Image StateImage()
        {
            if (!Enabled) return MouDisabled ?? MouNormal;
            if (Selected && SelectedImage != null) return SelectedImage;
            if (mouseDown && MouMouseDown != null) return MouMouseDown;
            if (mouseOn && MouMouseOn != null) return MouMouseOn;
            return MouNormal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = StateImage();
            if (ButtonBackground != null) e.Graphics.DrawImage(ButtonBackground, ClientRectangle);
            if (image != null) e.Graphics.DrawImage(image, ClientRectangle);
            // The icon sits 2 pixels from the left edge and is centred vertically. For example,
            // Height 30 with a 16-pixel icon gives y = 7.
            if (ShowIcon && ButtonIcon != null) e.Graphics.DrawImage(ButtonIcon, 2, (Height - ButtonIcon.Height) / 2);
            // The caption is drawn whenever there is no state image, framed by a gray border. When
            // ShowCaption is set, it is drawn on top of the image.
            if (image == null || ShowCaption)
            {
                Rectangle rect = ClientRectangle;
                if (image == null)
                {
                    ControlPaint.DrawBorder(e.Graphics, rect, Color.Gray, ButtonBorderStyle.Solid);
                }
                // Shifting the text one pixel right and down while pressed gives a pushed look.
                // Rectangle is a struct, so ClientRectangle itself is not moved.
                if (TextMove && mouseDown) rect.Offset(1, 1);
                TextRenderer.DrawText(e.Graphics, Text, Font, rect, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOn = false;
            // Clearing mouseDown here means leaving the control while pressed shows the normal
            // image again.
            mouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseDown = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
