// Stand-in for the desktop bar's skinned dialog base (Alririo.Empowering.Windows.Forms.Dialog):
// a borderless form that draws its own caption (Text in CaptionFont), can be dragged by it, and
// carries close, minimise and help buttons.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public class Dialog : Form
    {
        private const int CaptionHeight = 26;
        private static readonly Color CaptionColor = Color.FromArgb(3, 62, 104);
        private Point grab;
        private Font captionFont = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
        protected Control m_btnClose;
        protected Control m_btnHelp;
        protected Control m_btnMin;

        public Dialog()
        {
            FormBorderStyle = FormBorderStyle.None;
            m_btnClose = AddButton("x", (s, e) => Close());
            m_btnMin = AddButton("_", (s, e) => WindowState = FormWindowState.Minimized);
            m_btnHelp = AddButton("?", (s, e) => OnHelpRequested(new HelpEventArgs(MousePosition)));
        }

        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; Invalidate(); }
        }

        private Control AddButton(string glyph, EventHandler click)
        {
            var b = new CaptionButton(glyph, click);
            Controls.Add(b);
            return b;
        }

        /// <summary>The caption buttons stay at the top right whatever the designer set.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (m_btnHelp == null)
            {
                return;
            }
            int x = ClientSize.Width - 22;
            foreach (var b in new[] { m_btnClose, m_btnMin, m_btnHelp })
            {
                b.Location = new Point(x, 4);
                x -= 20;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (var b = new SolidBrush(CaptionColor))
            {
                e.Graphics.FillRectangle(b, 0, 0, ClientSize.Width, CaptionHeight);
            }
            TextRenderer.DrawText(e.Graphics, Text, captionFont, new Rectangle(8, 0, ClientSize.Width - 70, CaptionHeight),
                Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, CaptionColor, ButtonBorderStyle.Solid);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            grab = e.Y < CaptionHeight ? e.Location : Point.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && grab != Point.Empty)
            {
                Location = new Point(Left + e.X - grab.X, Top + e.Y - grab.Y);
            }
        }
    }
}
