// Stand-in for the maker's framework control library, which can't be had here: the members that
// ePresentationCTL uses, on the Windows Forms controls of the same kind.
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public class UserControl : System.Windows.Forms.UserControl
    {
    }

    public class PictureBox : System.Windows.Forms.PictureBox
    {
    }

    public class Label : System.Windows.Forms.Label
    {
        public bool DrawLine { get; set; }
        public Image Image2 { get; set; }
        public int ImageCount { get; set; }
    }

    public class ImageButton : Button
    {
        private readonly StateImage state;

        public ImageButton()
        {
            state = new StateImage(this);
        }

        public Bitmap NormalImage { get; set; }
        public Bitmap HoveredImage { get; set; }
        public Bitmap PressedImage { get; set; }
        public Bitmap DisabledImage { get; set; }
        public bool TextVisiable { get; set; }
        public bool Strechable { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            state.Paint(e.Graphics, state.Pick(NormalImage, HoveredImage, PressedImage, DisabledImage), TextVisiable);
        }
    }

    public class ImageRadio : RadioButton
    {
        private readonly StateImage state;

        public ImageRadio()
        {
            state = new StateImage(this);
        }

        public Bitmap NormalImage { get; set; }
        public Bitmap HoveredImage { get; set; }
        public Bitmap PressedImage { get; set; }
        public Bitmap DisabledImage { get; set; }
        public Bitmap CheckedNormalImage { get; set; }
        public Bitmap CheckedHoveredImage { get; set; }
        public Bitmap CheckedPressedImage { get; set; }
        public Bitmap CheckedDisabledImage { get; set; }
        public bool TextVisiable { get; set; }
        public bool Strechable { get; set; }
        public int ImgTextDis { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Checked ? state.Pick(CheckedNormalImage, CheckedHoveredImage, CheckedPressedImage, CheckedDisabledImage) : null;
            state.Paint(e.Graphics, image ?? state.Pick(NormalImage, HoveredImage, PressedImage, DisabledImage), TextVisiable);
        }
    }

    /// <summary>
    /// Follows the mouse over an image control, picks the image for its state and draws it, with
    /// the control's text on top where that is to be seen.
    /// </summary>
    internal class StateImage
    {
        private readonly ButtonBase owner;
        private bool hovered;
        private bool pressed;

        internal StateImage(ButtonBase owner)
        {
            this.owner = owner;
            owner.MouseEnter += delegate { hovered = true; owner.Invalidate(); };
            owner.MouseLeave += delegate { hovered = false; owner.Invalidate(); };
            owner.MouseDown += delegate { pressed = true; owner.Invalidate(); };
            owner.MouseUp += delegate { pressed = false; owner.Invalidate(); };
        }

        /// <summary>
        /// The image for the current state, or the normal one where that state has none.
        /// </summary>
        internal Image Pick(Image normal, Image hovered, Image pressed, Image disabled)
        {
            Image image = !owner.Enabled ? disabled : this.pressed ? pressed : this.hovered ? hovered : null;
            return image ?? normal;
        }

        internal void Paint(Graphics graphics, Image image, bool textVisiable)
        {
            if (image != null)
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            if (textVisiable)
                TextRenderer.DrawText(graphics, owner.Text, owner.Font, owner.ClientRectangle, owner.ForeColor);
        }
    }
}
