/*
 * Coordinates the plugin's lifetime and messaging. Init stores the host form, gets the
 * PersonalSecureDisk instance, checks the key store, starts disk monitoring and creates a hidden
 * message window. Disk changes refresh the disk and are broadcast as PSD_Change through Observer
 * to the menu widget and the page matrix. GetWidget and GetPage create those lazily, and each
 * one's Disposed event clears its reference so the next call recreates it. Dispose stops disk
 * monitoring.
 */
namespace Egis.eDataSecurity.Plugin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Framework.UIComponent;
    using Framework.PluginInterface;
    using EDS.Windows.Forms;

    public class eDSCore : IDisposable
    {
        #region public member
        public readonly string         AppName  = "Alririo eDataSecurity Management";
        public readonly string         AppTitle;
        public readonly Image          AppFormImage = EDS.Windows.Forms.Properties.Resources.AppFormImage;
        public readonly Image          AppFormTextImage = EDS.Windows.Forms.Properties.Resources.AppFormTextImage_v3;
        public readonly int            ID = eDSMsg.PluginID;
        #endregion
        #region private member
        private volatile PersonalSecureDisk PSD;
        private volatile bool               Initialed = false;
        private Form Ctl = null;
        private MsgProcWin MsgCtl = null;
        private volatile PageMatrix         PageRef = null;
        private volatile eDSMenu            WidgetRef = null;
        private object WidgetLockObj = new object();
        private object AppPageLockObj = new object();
        #endregion

        #region Contructor and Destructor
        public eDSCore()
        {
            AppTitle = AppName + " ";
            // Readonly fields may be reassigned in the constructor, so Aspire-series machines get
            // a different form image.
            if (AlririoModel.CurrentSeries == AlririoModel.Series.Aspire)
            {
                AppFormImage = EDS.Windows.Forms.Properties.Resources.AppFormImage_v3_Aspire;
            }
        }
        #endregion

        #region Lifecycle Management
        public bool Init(Form _Ctl)
        {
            Ctl         = _Ctl;
            Initialed   = Initial();
            return Initialed;
        }

        private bool Initial()
        {
            try
            {
                PSD = PersonalSecureDisk.Instance;

                // A missing key store is accepted only on the first run; on a later run it asks
                // for reinstallation.
                if (!SysEnv.IsFirstRun() && !SysEnv.IsKeyStoreExist())
                {
                    PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.REINATALL, PluginException.ErrType.eDSPlugin_ctor);
                    return false;
                }

                if (PSD == null)
                {
                    PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.RESTART, PluginException.ErrType.eDSPlugin_ctor);
                    return false;
                }

                // If monitoring cannot start, initialization fails; when it does start, PSDChanged
                // runs on each disk change.
                if (false == PSD.StartMonitor(new EventHandler(PSDChanged)))
                {
                    PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.RESTART, PluginException.ErrType.eDSPlugin_ctor);
                    return false;
                }

                if (Ctl != null)
                {
                    // Show followed by Hide creates the window and its handle but leaves it
                    // invisible; this is skipped when Init received a null form.
                    this.MsgCtl = new MsgProcWin(this.Ctl);
                    this.MsgCtl.Show();
                    this.MsgCtl.Hide();
                }

                return true;
            }
            catch
            {
                // Any exception during setup counts as failure, the same as the explicit false
                // returns.
                return false;
            }
        }

        public void Dispose()
        {
            try
            {
                if (PSD != null && PSD.IsMonitoring())
                {
                    PSD.StopMonitor(new EventHandler(PSDChanged));
                }
            }
            catch
            {
            }
        }
        #endregion


        private void PSDChanged(object sender, EventArgs e)
        {
            // The disk is refreshed before notifying, so observers handle PSD_Change after the
            // refresh.
            PSD.Refresh();
            Observer(eDSMsg.PSD_Change);
        }

        #region Message Observer
        public bool Observer(System.Windows.Forms.Message Msg)
        {
            try
            {
                // Each observer gets its own try block, so an exception in the widget does not
                // stop the page from getting the message; the method returns true in every case.
                if (WidgetRef != null)
                    WidgetRef.Observer(Msg);
            }
            catch
            {
            }

            try
            {
                if (PageRef != null)
                    PageRef.Observer(Msg);
            }
            catch
            {
            }

            return true;
        }
        #endregion

        public BaseMenu GetWidget()
        {
            // Double-checked locking: the volatile field allows a cheap unlocked check, and the
            // second check inside the lock stops two threads from both creating a menu.
            if (WidgetRef == null)
            {
                lock (WidgetLockObj)
                {
                    if (WidgetRef == null)
                    {
                        WidgetRef = eDSMenu.Create();
                        if (WidgetRef != null)
                        {
                            // Clearing the reference on disposal makes the next GetWidget call
                            // build a new menu instead of returning a disposed one.
                            WidgetRef.Disposed += delegate { WidgetRef = null; };
                        }
                    }
                }
            }
            return WidgetRef;
        }

        public PageMatrix GetPage()
        {
            if (PageRef == null)
            {
                lock (AppPageLockObj)
                {
                    if (PageRef == null)
                    {
                        // Ctl is null unless Init ran first, so the page is built with whatever
                        // form Init stored.
                        PageRef = PageMatrix.Create(Ctl);
                        if (PageRef != null)
                        {
                            // The message window exists only if Init had a non-null form; it is
                            // linked to each newly created page.
                            if (this.MsgCtl != null)
                                this.MsgCtl.SetPage(PageRef);

                            PageRef.Disposed += delegate { PageRef = null; };
                        }
                    }
                }
            }

            return PageRef;
        }

        public void LaunchHelp()
        {
            // Opens the OpenManager anchor of the eDSmanager help page.
            SysEnv.OpenOnlineHelp("html\\eDSmanager.htm#OpenManager");
        }
    }
}
