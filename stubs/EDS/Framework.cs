// Stand-in for the launcher's plug-in interface (Framework.PluginInterface) and its UI components
// (Framework.UIComponent): the slide-menu contract, the menu form and the tab page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Framework.UIComponent;

namespace Framework.PluginInterface
{
    public enum UILayoutEnum { SlideMenu }

    public enum UpdateObject { Menu }

    public class UpdateEventArgs : EventArgs
    {
        public UpdateEventArgs(int id)
        {
            ID = id;
        }

        public int ID { get; }
        public List<UpdateObject> UpdateObjects { get; } = new List<UpdateObject>();
    }

    public delegate void UpdateHandler(object sender, UpdateEventArgs e);

    /// <summary>A plug-in that gives the launcher a slide menu.</summary>
    public interface ISlideMenu
    {
        int ID { get; }
        bool Ready { get; }
        UILayoutEnum Type { get; }
        event UpdateHandler OnUpdateMenu;
        BaseMenu Menu { get; }
        void CloseMenu();
        void HideMenu();
        void ShowMenu(uint edge, Point start);
    }
}

namespace Framework.UIComponent
{
    public delegate void TabPageChangedHandler(object sender, int index);

    /// <summary>A borderless menu window, placed by the launcher (Location) before ShowMenu.</summary>
    public class BaseMenu : Form
    {
        public enum InsideLayout { Left, Right }

        public BaseMenu()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(32, 40, 48);
        }

        public string AppName { get; set; }

        /// <param name="edge">The screen edge the launcher sits on.</param>
        public virtual void ShowMenu(uint edge, InsideLayout layout)
        {
            Show();
            Activate();
        }

        public virtual void HideMenu()
        {
            Hide();
        }
    }

    /// <summary>One page of an eDSTabPanel: its tab shows TabImage and TabName.</summary>
    public class TabPage : Panel
    {
        string name;
        Image image;

        public string TabName
        {
            get { return name; }
            set { name = value; Parent?.Invalidate(); }
        }

        public Image TabImage
        {
            get { return image; }
            set { image = value; Parent?.Invalidate(); }
        }
    }
}
