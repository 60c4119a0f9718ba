// Stand-in for the suite's skinned control library (EDS.Windows.Forms): each control in its plainest
// working form over the standard WinForms control.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EDS.Windows.Forms
{
    public class eDSUserControl : UserControl
    {
    }

    /// <summary>A fixed dialog window.</summary>
    public class Dialog : Form
    {
        public Dialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    public class eDSDialog : Dialog
    {
    }

    public class eDSLabel : Label
    {
        /// <summary>Draws a line along the bottom edge.</summary>
        public bool DrawLine { get; set; }
        public int ImageCount { get; set; }

        public void SetCustomizeColor(Color fore, Color back)
        {
            ForeColor = fore;
            BackColor = back;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DrawLine)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }

    public class eDSNormalLabel : Label
    {
    }

    public class eDSMngrNormalLabel : Label
    {
    }

    /// <summary>A flat dark button whose text takes EnabledTextColor or DisableTextColor.</summary>
    public class eDSButton : Button
    {
        static readonly Color Face = Color.FromArgb(3, 62, 104), DisabledFace = Color.FromArgb(40, 40, 40);

        public bool AutoResizeWithText
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        public Image ButtonIcon
        {
            get { return Image; }
            set { Image = value; }
        }

        public Color EnabledTextColor { get; set; } = Color.White;
        public Color DisableTextColor { get; set; } = Color.Gray;
        public bool SetTransparency { get; set; }
        public bool DocksOnTranslucentParent { get; set; }
        public TextRenderingHint TextRendering { get; set; }

        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var face = new SolidBrush(Enabled ? Face : DisabledFace))
                e.Graphics.FillRectangle(face, ClientRectangle);
            var text = ClientRectangle;
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, 4, (Height - Image.Height) / 2);
                text.X += Image.Width + 4;
                text.Width -= Image.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? EnabledTextColor : DisableTextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -2, -2));
        }
    }

    public class eDSRadioButton : RadioButton
    {
        public bool AutoResize
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }
    }

    public class eDSTextBox : TextBox
    {
    }

    /// <summary>A separator line (or its BackgroundImage).</summary>
    public class eDSSeparation : PictureBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackgroundImage == null && Image == null)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
    }

    public class eDSPoweredByLink : PictureBox
    {
    }

    public class eDSPoweredByLogo : PictureBox
    {
        public eDSPoweredByLogo(IContainer container)
        {
            container?.Add(this);
        }
    }

    public class eDSListView : ListView
    {
        public bool ColumnSplitter { get; set; }
        public Color CustomBackgroundColor1 { get; set; }
        public Color CustomBackgroundColor2 { get; set; }
        public bool IsCustomBackground { get; set; }
    }

    public class eDSListViewItem : ListViewItem
    {
    }
}
