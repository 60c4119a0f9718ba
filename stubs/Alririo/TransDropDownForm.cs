// Stand-in for the desktop bar's drop-down list form (Alririo.Empowering.Windows.Forms
// .TransDropDownForm and its items): a small translucent borderless list under a button; a click
// on an item sets SelectedIndex, raises SelectedIndexChanged and closes the list; a click elsewhere,
// Esc or losing focus closes it too.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public class ItemInTransDropDownForm
    {
        public string m_strItem;
        public Color m_clrForeColor = Color.White;

        public ItemInTransDropDownForm(string item)
        {
            m_strItem = item;
        }
    }

    public class ItemInTransDropDownFormArray : List<ItemInTransDropDownForm>
    {
    }

    public class TransDropDownForm : Form
    {
        private ItemInTransDropDownFormArray items = new ItemInTransDropDownFormArray();
        private int columns = 1, hot = -1, itemHeight;
        private readonly OutsideClick filter;

        public TransDropDownForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            KeyPreview = true;
            DoubleBuffered = true;
            BackColor = Color.FromArgb(30, 50, 70);
            Opacity = 0.9;
            Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            filter = new OutsideClick(this);
        }

        public int SelectedIndex { get; set; } = -1;

        public event EventHandler SelectedIndexChanged;

        /// <summary>Shows the items at a screen point, width pixels wide, in the given number of columns.</summary>
        public void Show(IWin32Window owner, ItemInTransDropDownFormArray items, Point location, int width, int columns)
        {
            this.items = items;
            this.columns = Math.Max(1, columns);
            itemHeight = Font.Height + 6;
            int rows = Math.Max(1, (items.Count + this.columns - 1) / this.columns);
            Bounds = new Rectangle(location, new Size(width, rows * itemHeight + 2));
            Application.AddMessageFilter(filter);
            Show(owner);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(filter);
            base.OnFormClosed(e);
        }

        private Rectangle ItemBounds(int i)
        {
            int w = ClientSize.Width / columns;
            return new Rectangle(i % columns * w, 1 + i / columns * itemHeight, w, itemHeight);
        }

        private int IndexAt(Point p)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (ItemBounds(i).Contains(p))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Rectangle r = ItemBounds(i);
                if (i == hot)
                {
                    using (var b = new SolidBrush(Color.FromArgb(28, 193, 234)))
                    {
                        e.Graphics.FillRectangle(b, r);
                    }
                }
                r.X += 4;
                TextRenderer.DrawText(e.Graphics, items[i].m_strItem, Font, r, items[i].m_clrForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = IndexAt(e.Location);
            if (i != hot)
            {
                hot = i;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = -1;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = IndexAt(e.Location);
            if (i < 0)
            {
                return;
            }
            SelectedIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            CloseList();
        }

        private void CloseList()
        {
            if (!IsDisposed && Visible)
            {
                Close();
            }
        }

        /// <summary>Closes the list when a mouse button goes down on another window of the program.</summary>
        private sealed class OutsideClick : IMessageFilter
        {
            private readonly TransDropDownForm list;

            public OutsideClick(TransDropDownForm list)
            {
                this.list = list;
            }

            public bool PreFilterMessage(ref Message m)
            {
                bool down = m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207 || m.Msg == 0xA1 || m.Msg == 0xA4;
                Control c = Control.FromChildHandle(m.HWnd);
                if (down && (c == null || c.FindForm() != list))
                {
                    list.CloseList();
                }
                return false;
            }
        }
    }
}
