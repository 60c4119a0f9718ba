// Stand-in for the suite's message dialog: a modal window whose title and text come from the language
// file by key and section, with an icon and the buttons of a tagBUTTON; getMESSAGE() tells which button
// was pressed.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EDS.Windows.Forms
{
    public enum tagICONTYPE { ICONTYPE_INFO, ICON_INFORMATION, ICON_QUESTION, ICON_WARNING, SHITEM_ERROR }

    /// <summary>The buttons: OK (MB_OK, BUTTON_OK, Accept), OK and Cancel, or Yes and No.</summary>
    public enum tagBUTTON { MB_OK, BUTTON_OK, Accept, BUTTON_OKCANCEL, MB_YESNO }

    /// <summary>The pressed button; ACTION_NONE when the dialog was closed without one.</summary>
    public enum tagACTION { ACTION_NONE, ACTION_OK, ACTION_CANCEL, IDYES, IDNO }

    public struct tagMESSAGE
    {
        public tagACTION ACTION;
    }

    public class MessageForm : Dialog
    {
        const int TextWidth = 360;
        readonly Label description = new Label { Location = new Point(64, 20) };
        readonly List<Button> buttons = new List<Button>();
        tagMESSAGE message;

        /// <param name="owner">Unused: ShowDialog takes the owner.</param>
        public MessageForm(IWin32Window owner, string titleKey, string titleSection, string textKey, string textSection,
            tagICONTYPE icon, tagBUTTON button, bool helpButton = false)
        {
            Text = Lookup(titleSection, titleKey);
            description.Text = Lookup(textSection, textKey);
            Icon symbol = icon == tagICONTYPE.ICON_QUESTION ? SystemIcons.Question
                : icon == tagICONTYPE.ICON_WARNING ? SystemIcons.Warning
                : icon == tagICONTYPE.SHITEM_ERROR ? SystemIcons.Error : SystemIcons.Information;
            Controls.Add(new PictureBox { Image = symbol.ToBitmap(), Location = new Point(16, 16), Size = new Size(32, 32) });
            Controls.Add(description);
            if (button == tagBUTTON.MB_YESNO)
            {
                AddButton("Yes", tagACTION.IDYES);
                AddButton("No", tagACTION.IDNO);
            }
            else
            {
                AddButton("OK", tagACTION.ACTION_OK);
                if (button == tagBUTTON.BUTTON_OKCANCEL)
                    AddButton("Cancel", tagACTION.ACTION_CANCEL);
            }
            AcceptButton = buttons[0];
            if (button != tagBUTTON.MB_YESNO)
                CancelButton = buttons[buttons.Count - 1];
            HelpButton = helpButton;
        }

        static string Lookup(string section, string key)
        {
            if (string.IsNullOrEmpty(key))
                return "";
            string text = SysEnvNative.Lang(section ?? "", key);
            return text.Length > 0 ? text : key;
        }

        void AddButton(string text, tagACTION action)
        {
            var b = new Button { Text = text, Size = new Size(80, 26) };
            b.Click += (s, e) =>
            {
                message.ACTION = action;
                Close();
            };
            buttons.Add(b);
            Controls.Add(b);
        }

        public tagMESSAGE getMESSAGE()
        {
            return message;
        }

        public void SetTitleString(string title)
        {
            Text = title;
        }

        public void SetDescriptionString(string text)
        {
            description.Text = text;
        }

        public void SetHelpButtonVisible(bool visible)
        {
            HelpButton = visible;
        }

        /// <summary>Sets the caption of button number <paramref name="index"/> (1 = first, from the left).</summary>
        public void SetButtonText(int index, string text)
        {
            if (index >= 1 && index <= buttons.Count)
                buttons[index - 1].Text = text;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            description.Size = TextRenderer.MeasureText(description.Text, description.Font, new Size(TextWidth, 0), TextFormatFlags.WordBreak);
            int width = System.Math.Max(description.Right + 20, buttons.Count * 90 + 20);
            int top = System.Math.Max(description.Bottom, 48) + 16;
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].Location = new Point(width - (buttons.Count - i) * 90, top);
            ClientSize = new Size(width, top + 40);
            if (Owner == null)
                CenterToScreen();
            message.ACTION = tagACTION.ACTION_NONE;
            base.OnLoad(e);
        }
    }
}
