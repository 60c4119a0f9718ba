// Stand-in for the simple controls of the desktop bar's control library
// (Alririo.Empowering.Windows.Forms): skinned Button, Label with extras, plain PictureBox,
// TextBox, UserControl, ListView, TabPage, the MessageBox front and AlphaImageList.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public class UserControl : System.Windows.Forms.UserControl
    {
    }

    public class PictureBox : System.Windows.Forms.PictureBox
    {
    }

    public class TextBox : System.Windows.Forms.TextBox
    {
    }

    public class ListView : System.Windows.Forms.ListView
    {
        /// <summary>Draws lines between the columns.</summary>
        public bool ColumnSplitter
        {
            get { return GridLines; }
            set { GridLines = value; }
        }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        /// <summary>The caption on the page's tab.</summary>
        public string TabName
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>Frames of an image (the bar shows them in turn).</summary>
    public class AlphaImageList : Collection<Image>
    {
    }

    public static class MessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>A dark blue skinned button: ForeColor text, DisableTextColor when disabled.</summary>
    public class Button : System.Windows.Forms.Button
    {
        private bool hot, down, autoResize;
        private Image icon;

        public Button()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Widens the button when its text does not fit.</summary>
        public bool AutoResizeWithText
        {
            get { return autoResize; }
            set { autoResize = value; Fit(); }
        }

        /// <summary>An image drawn left of the text.</summary>
        public Image ButtonIcon
        {
            get { return icon; }
            set { icon = value; Fit(); Invalidate(); }
        }

        public Color DisableTextColor { get; set; } = Color.FromArgb(168, 168, 168);

        public TextRenderingHint TextRendering { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Fit();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Fit();
        }

        private void Fit()
        {
            if (!autoResize)
            {
                return;
            }
            int w = TextRenderer.MeasureText(Text, Font).Width + 20 + (icon == null ? 0 : icon.Width + 4);
            if (w > Width)
            {
                Width = w;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { down = e.Button == MouseButtons.Left; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color back = !Enabled ? Color.FromArgb(120, 140, 160) : down ? Color.FromArgb(2, 40, 70)
                : hot ? Color.FromArgb(20, 110, 170) : Color.FromArgb(3, 62, 104);
            using (var b = new SolidBrush(back))
            {
                g.FillRectangle(b, ClientRectangle);
            }
            int x = 0;
            if (icon != null)
            {
                g.DrawImage(icon, 6, (Height - icon.Height) / 2, icon.Width, icon.Height);
                x = icon.Width + 6;
            }
            g.TextRenderingHint = TextRendering;
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(Enabled ? ForeColor : DisableTextColor))
            {
                g.DrawString(Text, Font, b, new RectangleF(x, 0, Width - x, Height), sf);
            }
            if (Focused && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -3, -3));
            }
        }
    }

    public class Label : System.Windows.Forms.Label
    {
        /// <summary>Draws a line in ForeColor along the bottom edge.</summary>
        public bool DrawLine { get; set; }

        /// <summary>A second image, drawn at the right edge when ImageCount is 2 or more.</summary>
        public Image Image2 { get; set; }

        /// <summary>How many images the label shows (Image, then Image2).</summary>
        public int ImageCount { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image2 != null && ImageCount >= 2)
            {
                e.Graphics.DrawImage(Image2, Width - Image2.Width, (Height - Image2.Height) / 2, Image2.Width, Image2.Height);
            }
            if (DrawLine)
            {
                using (var p = new Pen(ForeColor))
                {
                    e.Graphics.DrawLine(p, 0, Height - 1, Width, Height - 1);
                }
            }
        }
    }

    /// <summary>A small flat button showing one glyph (close, minimise, help).</summary>
    internal sealed class CaptionButton : Control
    {
        public CaptionButton(string glyph, EventHandler click)
        {
            Text = glyph;
            Size = new Size(18, 18);
            BackColor = Color.FromArgb(3, 62, 104);
            ForeColor = Color.White;
            Cursor = Cursors.Hand;
            Click += click;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
        }
    }

    internal static class Align
    {
        /// <summary>TextRenderer flags for a ContentAlignment.</summary>
        public static TextFormatFlags Flags(ContentAlignment a)
        {
            int v = (int)a;
            TextFormatFlags f = TextFormatFlags.WordBreak;
            if ((v & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((v & 0x444) != 0) f |= TextFormatFlags.Right;
            if ((v & 0x070) != 0) f |= TextFormatFlags.VerticalCenter;
            if ((v & 0x700) != 0) f |= TextFormatFlags.Bottom;
            return f;
        }
    }
}
