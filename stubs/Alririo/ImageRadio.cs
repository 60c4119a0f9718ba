// Stand-in for the desktop bar's image radio button (Alririo.Empowering.Windows.Forms.ImageRadio):
// a RadioButton that draws the image for its state (normal, hovered, pressed, disabled, each also
// when checked) and its text beside the image.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public class ImageRadio : RadioButton
    {
        private bool hot, down, clicking, reverting;

        public ImageRadio()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
            // Runs before the owner's Click handlers: from here on Checked changes are theirs.
            Click += (s, e) => clicking = false;
        }

        public Bitmap NormalImage { get; set; }
        public Bitmap HoveredImage { get; set; }
        public Bitmap PressedImage { get; set; }
        public Bitmap DisabledImage { get; set; }
        public Bitmap CheckedNormalImage { get; set; }
        public Bitmap CheckedHoveredImage { get; set; }
        public Bitmap CheckedPressedImage { get; set; }
        public Bitmap CheckedDisabledImage { get; set; }

        /// <summary>Darkens the whole control while it is pressed.</summary>
        public bool DrawPressPanel { get; set; }

        /// <summary>Pixels between the image and the text.</summary>
        public int ImgTextDis { get; set; }

        /// <summary>Stretches the image over the control (the text is then drawn on it).</summary>
        public bool Strechable { get; set; }

        public bool TextVisiable { get; set; } = true;

        /// <summary>The image for the present state, falling back to the normal one.</summary>
        private Bitmap Current()
        {
            Bitmap state = !Enabled ? (Checked ? CheckedDisabledImage : DisabledImage)
                : down ? (Checked ? CheckedPressedImage : PressedImage)
                : hot ? (Checked ? CheckedHoveredImage : HoveredImage) : null;
            return state ?? (Checked ? CheckedNormalImage ?? NormalImage : NormalImage);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (DrawPressPanel && down)
            {
                using (var b = new SolidBrush(Color.FromArgb(60, Color.Black)))
                {
                    g.FillRectangle(b, ClientRectangle);
                }
            }
            Bitmap img = Current();
            int x = 0;
            if (img != null && Strechable)
            {
                g.DrawImage(img, ClientRectangle);
            }
            else if (img != null)
            {
                g.DrawImage(img, 0, (Height - img.Height) / 2, img.Width, img.Height);
                x = img.Width + ImgTextDis;
            }
            if (TextVisiable)
            {
                TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, Width - x, Height),
                    Enabled ? ForeColor : SystemColors.GrayText, Align.Flags(TextAlign));
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Bitmap img = NormalImage ?? CheckedNormalImage;
            Size text = TextVisiable ? TextRenderer.MeasureText(Text, Font) : Size.Empty;
            int w = img == null ? text.Width : img.Width + (TextVisiable ? ImgTextDis + text.Width : 0);
            return new Size(w, Math.Max(img == null ? 0 : img.Height, text.Height));
        }

        protected override void OnClick(EventArgs e)
        {
            clicking = !AutoCheck;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (reverting)
            {
                return;
            }
            if (clicking)
            {
                // Mono's RadioButton flips Checked on a click even without AutoCheck: undo that.
                clicking = false;
                reverting = true;
                Checked = !Checked;
                reverting = false;
                return;
            }
            Invalidate();
            base.OnCheckedChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { down = e.Button == MouseButtons.Left; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }
    }
}
