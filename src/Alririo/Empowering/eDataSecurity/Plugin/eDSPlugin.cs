/*
 * Implements the host bar's IPlugin contract for the secure-disk tool: most properties pass
 * straight through to a PluginInformation object, while the widget form and the page control are
 * built lazily and dropped when disposed. Initial runs from the constructor. It starts the disk
 * monitor and installs a message filter, so disk-change callbacks and posted window messages both
 * end up in Observer. Observer refreshes disk state, the tooltip or readiness, then forwards the
 * message to the widget and the page. Changes reach the host through OnUpdateApp, carrying this
 * plugin's ID and the changed component, and BarCloseHandler removes the monitor and the filter
 * again.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Windows.Forms;
using UserControl = Alririo.Empowering.Windows.Forms.UserControl;
using Microsoft.Win32;
using Alririo.Empowering.eDataSecurity.Plugin.Properties;


namespace Alririo.Empowering.eDataSecurity.Plugin
{
    public class eDSPlugin : IPlugin
    {
        /// <summary>
        /// These fields are volatile so that a write made under a lock is seen by the unlocked null
        /// checks in Widget and AppPage, and by Observer when it runs from the filter or the
        /// monitor callback.
        /// </summary>
        private volatile PersonalSecureDisk PSD;
        private volatile PluginInformation PluginInfo;
        private volatile PageMatrix PageRef;
        private volatile Widget WidgetRef;
        /// <summary>
        /// False when Initial returned early or threw; Observer then ignores every message and
        /// BarCloseHandler skips removing the filter.
        /// </summary>
        private volatile bool Initialed;

        public eDSPlugin()
        {
            Initialed = this.Initial();
        }

        public AppFeatureCollection AppFeatures
        {
            get
            {
                return PluginInfo.AppFeatures;
            }
        }

        public StringCollection Version
        {
            get
            {
                return PluginInfo.Version;
            }
        }

        public string AppName
        {
            get
            {
                return PluginInfo.AppName;
            }
        }

        public int ID
        {
            get
            {
                return PluginInfo.ID;
            }
        }

        public Image AppIcon
        {
            get
            {
                return PluginInfo.AppIcon;
            }
        }

        public AlphaImageList AppHoverImage
        {
            get
            {
                return PluginInfo.AppHoverImage;
            }
        }

        /// <summary>
        /// A fixed value; PluginInfo is not consulted here.
        /// </summary>
        public int AppHoverImageInterval
        {
            get
            {
                return -1;
            }
        }

        public Image AppHoverTextImage
        {
            get
            {
                return PluginInfo.AppHoverTextImage;
            }
        }

        public Image AppFormImage
        {
            get
            {
                return PluginInfo.AppFormImage;
            }
        }

        public Image AppFormTextImage
        {
            get
            {
                return PluginInfo.AppFormTextImage;
            }
        }

        public System.Windows.Forms.Cursor AppDNDCursor
        {
            get
            {
                return PluginInfo.AppDNDCursor;
            }
        }

        /// <summary>
        /// Null until AppPage has created the page, and null again once that page is disposed.
        /// </summary>
        public ArrayList AppFuncBtns
        {
            get
            {
                if (PageRef != null)
                {
                    return PageRef.FunBtnArray;
                }

                return null;
            }
        }

        public bool Ready
        {
            get
            {
                return PluginInfo.Ready;
            }
        }

        public string Tooltip
        {
            get
            {
                // Any exception while reading, including one from a null PluginInfo, shows an
                // error and yields the fixed fallback text instead.
                try
                {
                    return PluginInfo.Tooltip;
                }
                catch
                {
                    PluginException.ShowErrMsg(IntPtr.Zero, (int)PluginException.MsgMap.REBOOT_AND_REINATALL, (uint)PluginException.ErrType.Tooltip);
                    return "PersonalSecureDisk Disabled";
                }
            }
        }

        /// <summary>
        /// Separate locks, so creating the widget and creating the page never wait on each other.
        /// </summary>
        private Object WidgetLockObj = new Object();
        private Object AppPageLockObj = new Object();

        #region Observer
        /// <summary>
        /// The result goes back through PreFilterMessage, where true means the message is consumed
        /// and not dispatched further. So a false result leaves ToolTip_Change, and ETF_Close when
        /// no page exists, for other receivers. Before initialization every matching message is
        /// consumed without action.
        /// </summary>
        private bool Observer(Message Msg)
        {
            if (Initialed == false || PSD == null || PluginInfo == null)
            {
                return true;
            }

            try
            {
                // PSD_Change does not return here, so after the refresh the widget and the page
                // also receive it.
                if (ObserverEvent.EqualsMsg(Msg, ObserverEvent.PSD_Change))
                {
                    PSD.Refresh();

                    this.UpdateToolTip();
                }
                else if (ObserverEvent.EqualsMsg(Msg, ObserverEvent.Enable_Plugin))
                {
                    // Enable_Plugin marks the plugin ready, asks the host to redraw its status,
                    // and is not forwarded.
                    PluginInfo.Ready = true;

                    this.UpdateStatus(Component.Status);
                    return true;
                }
                else if (ObserverEvent.EqualsMsg(Msg, ObserverEvent.ETF_Close))
                {
                    if (PageRef != null)
                    {
                        PageRef.Close_BaseMatrix();
                        return true;
                    }
                    return false;
                }
                else if (ObserverEvent.EqualsMsg(Msg, ObserverEvent.ToolTip_Change))
                {
                    this.UpdateToolTip();
                    return false;
                }
            }
            catch
            { }

            // Each forward has its own try block, so a failure in the widget still lets the page
            // see the message.
            try
            {
                if (WidgetRef != null)
                {
                    WidgetRef.Observer(Msg);
                }
            }
            catch
            { }

            try
            {
                if (PageRef != null)
                {
                    PageRef.Observer(Msg);
                }
            }
            catch
            { }

            return true;
        }

        /// <summary>
        /// Called by the disk monitor rather than by a window message; it reuses the PSD_Change
        /// path so both routes refresh the same way.
        /// </summary>
        private void PSDChanged(object sender, EventArgs e)
        {
            this.Observer(ObserverEvent.PSD_Change);
        }

        /// <summary>
        /// Notifies the host only when the newly computed text differs from the stored one. After a
        /// 500 ms pause it compares the stored value with the same computed text again, so a value
        /// changed in between is set back and reported once more. The pause blocks the calling
        /// thread, which is the message loop when the call comes through the filter.
        /// </summary>
        private void UpdateToolTip()
        {
            string toolTip = PluginInfo.GetToolTip();

            if (toolTip != this.Tooltip) 
            {
                PluginInfo.Tooltip = toolTip;
                this.UpdateStatus(Component.Tooltip);
            }

            Thread.Sleep(500);

            if (toolTip != this.Tooltip)
            {
                PluginInfo.Tooltip = toolTip;
                this.UpdateStatus(Component.Tooltip);
            }
        }

        /// <summary>
        /// Raises OnUpdateApp with this plugin's ID and a one-element list naming what changed.
        /// Without subscribers nothing happens, and exceptions from handlers are swallowed.
        /// </summary>
        private void UpdateStatus(Component cp)
        {
            try
            {
                if (UpdateAppHandler != null)
                {
                    UpdateEventArgs args = new UpdateEventArgs();
                    args.ID = this.ID;
                    args.UpdateObjects = new Collection<Component>();
                    args.UpdateObjects.Add(cp);
                    UpdateAppHandler.Invoke(this, args);
                }
            }
            catch 
            { 
            }
        }
        #endregion

        #region IApp Members
        public Form Widget
        {
            get
            {
                // Double-checked creation: the unlocked test keeps later reads cheap, and the
                // locked test stops two threads from building two widgets. If Create returns null,
                // the next read tries again.
                if (WidgetRef == null)
                {
                    lock (WidgetLockObj)
                    {
                        if (WidgetRef == null)
                        {
                            WidgetRef = Alririo.Empowering.eDataSecurity.Plugin.Widget.Create();
                            if (WidgetRef != null)
                            {
                                WidgetRef.Disposed += new EventHandler(Widget_Disposed);
                            }
                        }
                    }
                }

                return WidgetRef;
            }
        }

        /// <summary>
        /// Clearing the reference makes the next Widget read build a fresh form instead of
        /// returning a disposed one.
        /// </summary>
        private void Widget_Disposed(object sender, EventArgs e)
        {
            WidgetRef = null;
        }

        public UserControl AppPage
        {
            get
            {
                if (PageRef == null)
                {
                    lock (AppPageLockObj)
                    {
                        if (PageRef == null)
                        {
                            PageRef = PageMatrix.Create();

                            if (PageRef != null)
                            {
                                PageRef.Disposed += new EventHandler(PageMatrix_Disposed);
                            }
                        }
                    }
                }

                return PageRef;
            }
        }

        private void PageMatrix_Disposed(object sender, EventArgs e)
        {
            PageRef = null;
        }

        /// <summary>
        /// Show, hide and close act only on a widget that already exists; they never create one.
        /// </summary>
        public void ShowWidget()
        {
            if (WidgetRef != null)
            {
                WidgetRef.Show_Event();
            }
        }

        public void HideWidget()
        {
            if (WidgetRef != null)
            {
                WidgetRef.Hide_Event();
            }
        }

        public void CloseWidget()
        {
            if (WidgetRef != null)
            {
                WidgetRef.Close_Event();
            }
        }

        public void ShowPage()
        {
        }

        public void HidePage()
        {
        }

        public void ClosePage()
        {
        }

        /// <summary>
        /// The guest and key-store checks come before StartMonitor, so on those early returns no
        /// monitor or filter is installed and Initialed stays false. On success Ready starts as
        /// whether the loader is already running, and a later Enable_Plugin message can set it to
        /// true.
        /// </summary>
        private bool Initial()
        {
            try
            {
                PSD = PersonalSecureDisk.Instance;
                PluginInfo = new PluginInformation();

                if (WindowsIdentity.GetCurrent().IsGuest)
                {
                    return false;
                }

                // Initialization continues only on a first run or when a key store exists.
                if (!eDataSecurity.IsFirstRun() && !eDataSecurity.IsKeyStoreExist())
                {
                    return false;
                }

                if ( null == PSD && null == PluginInfo )
                {
                    PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.eDSPlugin_ctor);
                    return false;
                }
                else
                {
                    if (!PSD.StartMonitor(new EventHandler(PSDChanged)))
                    {
                        PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.eDSPlugin_ctor);
                        return false;
                    }
                }

                // Singleton keeps the first filter it builds, so every later call returns this
                // same instance.
                Application.AddMessageFilter(eDSPluginFilter.Singleton(Observer));

                PluginInfo.Ready = ApFinder.IsRunning(ApFinder.AP.LOADER);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Stops the disk monitor only if it is running, then removes the filter. Passing a new
        /// Observer delegate still removes the right object, because Singleton ignores its argument
        /// once the filter exists.
        /// </summary>
        public void BarCloseHandler(object sender, EventArgs args)
        {
            try
            {
                if (PSD != null && PSD.IsMonitoring())
                {
                    PSD.StopMonitor(PSDChanged);
                }

                if (Initialed)
                {
                    Application.RemoveMessageFilter(eDSPluginFilter.Singleton(Observer));
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks for the help file in the system default language, falls back to the EN file, and
        /// reports an INI error if neither exists. If GetSysDefLang returns "DE", the path is the
        /// install dir followed by help\eDataSecurity_DE.chm. Plain concatenation adds no
        /// separator, so the directory string must already end with one.
        /// </summary>
        public void LaunchHelp()
        {
            try
            {
                string installedDir = eDataSecurity.GetInstalledDir();
                string language = eDataSecurity.GetSysDefLang();
                string helpFile = installedDir + "help\\eDataSecurity_" + language + ".chm";

                if (!File.Exists(helpFile))
                {
                    helpFile = installedDir + "help\\eDataSecurity_EN.chm";
                    if (!File.Exists(helpFile))
                    {
                        PluginException.ShowINIError();
                        return;
                    }
                }

                System.Windows.Forms.Help.ShowHelp(null, helpFile, HelpNavigator.Topic, "html\\eDSmanager.htm#OpenManager");
            }
            catch
            {
                PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.LaunchHelp);
            }
        }
        #endregion

        /// <summary>
        /// Backing delegate for OnUpdateApp; the add and remove accessors are synchronized on this
        /// instance, and UpdateStatus invokes it.
        /// </summary>
        private IPluginDelegates.UpdateHandler UpdateAppHandler;

        public event IPluginDelegates.UpdateHandler OnUpdateApp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { UpdateAppHandler += value; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { UpdateAppHandler -= value; }
        }
        
        /// <summary>
        /// Registered through Application.AddMessageFilter, so it sees messages from the thread's
        /// message loop before they are dispatched to any window.
        /// </summary>
        private sealed class eDSPluginFilter : IMessageFilter
        {
            private readonly PublicMessage PublicMsg;
            
            private static volatile eDSPluginFilter _instance = null;
            private static volatile Object LockObj = new Object();

            /// <summary>
            /// Only the first caller's delegate is kept; later arguments are ignored and the
            /// existing filter is returned.
            /// </summary>
            public static eDSPluginFilter Singleton(PublicMessage _PublicMsg)
            {
                if (_instance == null)
                {
                    lock (LockObj)
                    {
                        if (_instance == null)
                        {
                            _instance = new eDSPluginFilter(_PublicMsg);
                        }
                    }
                }
                return _instance;
            }

            private eDSPluginFilter()
            { }

            private eDSPluginFilter(PublicMessage _PublicMsg)
            {
                PublicMsg = _PublicMsg;
            }

            /// <summary>
            /// Passes on any message whose number equals EventID, whatever its parameters, and
            /// ETF_Close when it matches exactly. With no delegate such messages are consumed, and
            /// every other message returns false and is dispatched normally.
            /// </summary>
            public bool PreFilterMessage(ref Message Msg)
            {
                if (Msg.Msg == ObserverEvent.EventID || ObserverEvent.EqualsMsg(Msg, ObserverEvent.ETF_Close))
                {
                    return PublicMsg == null || PublicMsg(Msg);
                }

                return false;
            }

            public delegate bool PublicMessage(Message Msg);
        }

        /// <summary>
        /// Several events share EventID and differ only in their equal WParam and LParam values.
        /// For example, PSD_Change is message 0x0400 + 911 = 1935 with WParam and LParam both 169.
        /// </summary>
        public struct ObserverEvent
        {
            private static readonly int WM_USER = 0x0400;

            public static readonly int PluginID = 2000;
            public static readonly int EventID = WM_USER + 911;
            public static readonly int ETFOpenID = WM_USER + 1283;
            public static readonly int ETFCloseID = WM_USER + 1284;

            /// <summary>
            /// ETF_Open and ETF_Close carry PluginID as WParam and zero as LParam.
            /// </summary>
            public static readonly Message ETF_Open = Message.Create(IntPtr.Zero, ObserverEvent.ETFOpenID, new IntPtr(ObserverEvent.PluginID), IntPtr.Zero);
            public static readonly Message ETF_Close = Message.Create(IntPtr.Zero, ObserverEvent.ETFCloseID, new IntPtr(ObserverEvent.PluginID), IntPtr.Zero);
            public static readonly Message PSD_Change = Message.Create(IntPtr.Zero, ObserverEvent.EventID, new IntPtr(169), new IntPtr(169));
            public static readonly Message Enable_Plugin = Message.Create(IntPtr.Zero, ObserverEvent.EventID, new IntPtr(170), new IntPtr(170));
            public static readonly Message Update_PSDPage = Message.Create(IntPtr.Zero, ObserverEvent.EventID, new IntPtr(171), new IntPtr(171));
            public static readonly Message ToolTip_Change = Message.Create(IntPtr.Zero, ObserverEvent.EventID, new IntPtr(172), new IntPtr(172));

            /// <summary>
            /// Compares the message number and both parameters but not the window handle, so a
            /// message posted to any window matches a template built with IntPtr.Zero.
            /// </summary>
            public static bool EqualsMsg(Message m1, Message m2)
            {
                if (m1.Msg == m2.Msg && m1.WParam == m2.WParam && m1.LParam == m2.LParam)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
