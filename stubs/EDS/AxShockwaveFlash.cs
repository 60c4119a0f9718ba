// Stand-in for the Flash player ActiveX control (AxShockwaveFlashObjects): it plays nothing and shows
// only its frame.
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        public AxHost.State OcxState { get; set; }
        public string Movie { get; set; }

        public void Play()
        {
        }

        public void SetVariable(string name, string value)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
