/*
 * Installed as a WinForms message filter, it hands every message the application loop pre-filters
 * to a caller-supplied PublicMessage delegate and never consumes any. The static Message values
 * are templates that callers match incoming messages against with EqualsMsg.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace Egis.eDataSecurity.Plugin
{
    public class eDSMsg : IMessageFilter // handling messages sent from eDataSecurity
    {
        //Specified Message
        private static readonly int WM_USER = 0x0400;
        public static readonly int PluginID = 2000;
        /// <summary>
        /// EventID is 0x0400 + 911 = 1935. The four EventID templates below differ only by their
        /// matching WParam/LParam pair, 169 to 172.
        /// </summary>
        public static readonly int EventID = WM_USER + 911;

        /// <summary>
        ///     Notify that eTF is open
        /// </summary>
        public static readonly int ETFOpenID = WM_USER + 1283;

        /// <summary>
        ///     Notify that eTF is closed
        /// </summary>
        public static readonly int ETFCloseID = WM_USER + 1284;

        /// <summary>
        ///     Focus back to the mngr
        /// </summary>
        public static readonly int EDSFocusID = WM_USER + 1285;

        /// <summary>
        /// The ETF notifications carry PluginID (2000) in WParam, while Mngr_Foucs carries zero
        /// there. EqualsMsg requires WParam to match exactly.
        /// </summary>
        public static readonly Message ETF_Open = Message.Create(IntPtr.Zero, ETFOpenID, new IntPtr(PluginID), IntPtr.Zero);
        public static readonly Message ETF_Close = Message.Create(IntPtr.Zero, ETFCloseID, new IntPtr(PluginID), IntPtr.Zero);
        public static readonly Message Mngr_Foucs = Message.Create(IntPtr.Zero, EDSFocusID, IntPtr.Zero, IntPtr.Zero);

        //Specified Input Value
        public static readonly Message PSD_Change = Message.Create(IntPtr.Zero, EventID, new IntPtr(169), new IntPtr(169));
        public static readonly Message Enable_Plugin = Message.Create(IntPtr.Zero, EventID, new IntPtr(170), new IntPtr(170));
        public static readonly Message Update_PSDPage = Message.Create(IntPtr.Zero, EventID, new IntPtr(171), new IntPtr(171));
        public static readonly Message ToolTip_Change = Message.Create(IntPtr.Zero, EventID, new IntPtr(172), new IntPtr(172));

        private readonly PublicMessage PublicMsg;

        public eDSMsg(PublicMessage MsgProc)
        {
            PublicMsg = MsgProc;
        }

        public bool PreFilterMessage(ref Message m)
        {
            PublicMsg(m);
            // Returning false lets every message continue to normal dispatch after the delegate
            // has seen it.
            return false;
        }

        public static bool EqualsMsg(Message m1, Message m2)
        {
            // HWnd is not compared, so templates built with IntPtr.Zero match the same message
            // sent to any window.
            if (m1.Msg == m2.Msg && m1.WParam == m2.WParam && m1.LParam == m2.LParam)
            {
                return true;
            }

            return false;
        }

        #region Nested type: PublicMessage

        public delegate void PublicMessage(Message Msg);

        #endregion
    }
}
