// Stand-in for the suite's drop-down list control: a standard drop-down list whose items carry Text,
// with a uint MaxDropDownItems and an item list that also takes a StringCollection.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EDS.Windows.Forms
{
    public class eDSComboBox : ComboBox
    {
        public class Item
        {
            public Item(string text)
            {
                Text = text;
            }

            public string Text { get; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>The list's items as <see cref="Item"/>s.</summary>
        public class ItemList
        {
            readonly ObjectCollection items;

            internal ItemList(ObjectCollection items)
            {
                this.items = items;
            }

            public int Count => items.Count;
            public Item this[int index] => (Item)items[index];

            public void Add(string text)
            {
                items.Add(new Item(text));
            }

            /// <summary>Adds each string of a string[] or StringCollection.</summary>
            public void AddRange(IEnumerable texts)
            {
                foreach (object text in texts)
                    Add(text.ToString());
            }

            public void Clear()
            {
                items.Clear();
            }
        }

        public eDSComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items = new ItemList(base.Items);
        }

        public new ItemList Items { get; }
        public new Item SelectedItem => (Item)base.SelectedItem;
        public int ImageCount { get; set; }
        public bool MouseEntered { get; set; }
        public Color SelectedBackColor { get; set; }

        public new uint MaxDropDownItems
        {
            get { return (uint)base.MaxDropDownItems; }
            set { base.MaxDropDownItems = (int)value; }
        }

        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        /// <summary>A transparent colour (as the designer sets) keeps the standard background.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A == 255)
                    base.BackColor = value;
            }
        }
    }
}
