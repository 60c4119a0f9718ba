// Stand-in for the WidgetButton library: the widget's flat drop-down button (text and a down
// arrow on a translucent panel over the widget's background).
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace WidgetButton
{
    public class WidgetButton : System.Windows.Forms.Button
    {
        private bool hot;

        public WidgetButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            ForeColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            var r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (var b = new SolidBrush(Color.FromArgb(hot && Enabled ? 110 : 60, Color.Black)))
            {
                g.FillRectangle(b, r);
            }
            using (var p = new Pen(Color.FromArgb(160, Color.White)))
            {
                g.DrawRectangle(p, r);
            }
            Color c = Enabled ? ForeColor : Color.Gray;
            TextRenderer.DrawText(g, Text, Font, new Rectangle(4, 2, Width - 20, Height - 4), c, Align.Flags(TextAlign));
            int x = Width - 11, y = Height / 2 - 2;
            using (var b = new SolidBrush(c))
            {
                g.FillPolygon(b, new[] { new Point(x - 4, y), new Point(x + 5, y), new Point(x, y + 5) });
            }
        }

        protected override void OnMouseEnter(System.EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
    }
}
