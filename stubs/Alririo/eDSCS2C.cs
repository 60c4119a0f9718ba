// Stand-in for the suite's eDSCS2C library (secure-disk observer and manager, the security-chip
// message box, the running-tool check), working over the settings store through the native
// sysenv and ADMIN_CLASS_LIB stand-ins.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace eDSCS2C
{
    internal static class Store
    {
        public const uint PSD_STATUS_CACHE = 18, PSD_TIMEOUT = 24;

        [DllImport("sysenv.dll", CharSet = CharSet.Unicode)]
        private static extern uint HT_ReadINIFileW(uint item, StringBuilder value, ref int len);

        [DllImport("ADMIN_CLASS_LIB.dll")]
        public static extern int SetPSDTimeOutMins(int minutes);

        /// <summary>A settings item's value, or null when it cannot be read.</summary>
        public static string Read(uint item)
        {
            try
            {
                var value = new StringBuilder(256);
                int len = value.Capacity;
                return HT_ReadINIFileW(item, value, ref len) == 0 ? value.ToString() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class CCheckException : Exception
    {
        public CCheckException(string message, string title) : base(message)
        {
            ErrorTitle = title;
        }

        public string ErrorMessage
        {
            get { return Message; }
        }

        public string ErrorTitle { get; }
    }

    /// <summary>The secure disk's state as last read from the settings store.</summary>
    public class PSDObserver
    {
        public enum PSD_VDISK_TYPE
        {
            SOFTWARE
        }

        private int status;

        public PSDObserver(PSD_VDISK_TYPE type)
        {
            Refresh();
        }

        /// <summary>Auto-lock time in seconds, 0 for never (the store holds minutes).</summary>
        public uint PSDDiskAutolock { get; private set; }

        /// <summary>Rereads the store; an item that cannot be read keeps its last value.</summary>
        public void Refresh()
        {
            uint minutes;
            if (uint.TryParse(Store.Read(Store.PSD_TIMEOUT), out minutes))
            {
                PSDDiskAutolock = minutes * 60;
            }
            int.TryParse(Store.Read(Store.PSD_STATUS_CACHE) ?? status.ToString(), out status);
        }

        /// <summary>Whether the disk is open (status 2 or 6).</summary>
        public bool IsVisible()
        {
            return status == 2 || status == 6;
        }
    }

    public class PSDManager
    {
        /// <summary>Sets the auto-lock time in seconds (stored as whole minutes).</summary>
        public void SetAutoLock(uint seconds)
        {
            int result = Store.SetPSDTimeOutMins((int)(seconds / 60));
            if (result != 0)
            {
                throw new CCheckException("The auto-lock time could not be set (error " + result + ").", "Personal Secure Disk");
            }
        }
    }

    public class ShowTPMmsgBox
    {
        /// <summary>Tells the user the security chip cannot be used: 2 = the system key does not match it, otherwise not initialized.</summary>
        public void ShowTPMnotInitializeMsg(int reason)
        {
            string text = reason == 2
                ? "The system key does not match the security chip (TPM) of this computer."
                : "The security chip (TPM) is not initialized. Initialize it to use the Personal Secure Disk.";
            MessageBox.Show(text, "Personal Secure Disk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    public static class SysCheck
    {
        public enum EDS_AP_ID
        {
            PSD_MANAGER
        }

        /// <summary>Whether a program of the given kind runs: for PSD_MANAGER the manager and its disk and password tools.</summary>
        public static bool CheckOtherAPsRunning(EDS_AP_ID id)
        {
            foreach (string name in new[] { "eDSMgr", "eds_ccpsd", "edscsp", "edsrf", "edsscprf" })
            {
                if (Process.GetProcessesByName(name).Length != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
