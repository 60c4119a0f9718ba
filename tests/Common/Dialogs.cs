using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens: records each one's texts, then
    /// presses the button whose text is the answer (or closes the dialog when it has none).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Timer Tick = new Timer { Interval = 100 };

        public Dialogs(string answer = "OK")
        {
            Tick.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    var controls = All(f).ToList();
                    var rows = controls.OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(i => i.Text);
                    Seen.Add(string.Join(" | ", new[] { f.Text }.Concat(controls.Where(c => !(c is Button)).Select(c => c.Text)).Concat(rows).Where(t => !string.IsNullOrEmpty(t))));
                    var button = controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (button != null) button.PerformClick(); else f.Close();
                }
            };
            Tick.Start();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        public void Dispose()
        {
            Tick.Dispose();
        }
    }
}
