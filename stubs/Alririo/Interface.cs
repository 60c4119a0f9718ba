// Stand-in for the desktop bar's plug-in contract (Alririo.Empowering.Framework.Interface):
// what a bar plug-in hands the bar, and the update notice it raises back.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Framework.Interface
{
    public interface IPlugin
    {
        AppFeatureCollection AppFeatures { get; }
        StringCollection Version { get; }
        string AppName { get; }
        int ID { get; }
        Image AppIcon { get; }
        AlphaImageList AppHoverImage { get; }
        int AppHoverImageInterval { get; }
        Image AppHoverTextImage { get; }
        Image AppFormImage { get; }
        Image AppFormTextImage { get; }
        Cursor AppDNDCursor { get; }
        /// <summary>Buttons the bar shows beside the page (null until the page exists).</summary>
        ArrayList AppFuncBtns { get; }
        bool Ready { get; }
        string Tooltip { get; }
        Form Widget { get; }
        Alririo.Empowering.Windows.Forms.UserControl AppPage { get; }
        void ShowWidget();
        void HideWidget();
        void CloseWidget();
        void ShowPage();
        void HidePage();
        void ClosePage();
        void BarCloseHandler(object sender, EventArgs args);
        void LaunchHelp();
        event IPluginDelegates.UpdateHandler OnUpdateApp;
    }

    public enum AppFeature
    {
        OSD,
        About,
        Settings,
        WidgetSupported,
        ActivationSupported,
        QuickLaunchSupported
    }

    public class AppFeatureCollection : Collection<AppFeature>
    {
    }

    /// <summary>What of a plug-in's tile changed.</summary>
    public enum Component
    {
        Status,
        Tooltip
    }

    public class UpdateEventArgs : EventArgs
    {
        public int ID { get; set; }
        public Collection<Component> UpdateObjects { get; set; }
    }

    public static class IPluginDelegates
    {
        public delegate void UpdateHandler(object sender, UpdateEventArgs e);
    }
}
