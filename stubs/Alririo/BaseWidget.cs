// Stand-in for the desktop bar's widget base form (Alririo.Empowering.Windows.Forms.BaseWidget):
// a borderless top-most form that paints its "other objects" (pictures and labels kept out of
// Controls) as its background, with a close button that hides it.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public class BaseWidget : Form
    {
        /// <summary>Drawn onto the background in list order, the first one lowest.</summary>
        protected readonly Collection<Control> lstOtherObject;
        protected readonly Control buttonClose;

        public BaseWidget()
        {
            lstOtherObject = new Painted(this);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            buttonClose = new CaptionButton("x", (s, e) => Hide());
            Controls.Add(buttonClose);
        }

        /// <summary>Repaints the widget with its other objects.</summary>
        protected void OnPaint()
        {
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            foreach (Control c in lstOtherObject)
            {
                if (!c.Visible)
                {
                    continue;
                }
                var pb = c as System.Windows.Forms.PictureBox;
                var lb = c as System.Windows.Forms.Label;
                if (pb != null)
                {
                    if (pb.Image != null)
                    {
                        e.Graphics.DrawImage(pb.Image, c.Bounds);
                    }
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, c.Text, c.Font, c.Bounds, c.ForeColor,
                        Align.Flags(lb != null ? lb.TextAlign : ContentAlignment.TopLeft));
                }
            }
        }

        private sealed class Painted : Collection<Control>
        {
            private readonly Control owner;

            public Painted(Control owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, Control c)
            {
                base.InsertItem(index, c);
                c.TextChanged += (s, e) => owner.Invalidate();
            }
        }
    }
}
