/*
 * Fills a caller's collection with ready fixed drives, leaving out the PersonalSecureDisk
 * instance's own drive and any drive the native HT_ISUSB_FixHardDisk call reports as 1.
 * GetDiskLetter returns false when there is no instance or when anything throws, and true
 * otherwise.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Runtime.InteropServices;

    internal sealed class DiskLetter
    {
        public DiskLetter()
        {
        }

        public bool GetDiskLetter(ref StringCollection sc)
        {
            char driveLetter;
            uint usbFixHardDisk;
            PersonalSecureDisk instance = PersonalSecureDisk.Instance;
            if (instance == null)
            {
                return false;
            }
            try
            {
                DriveInfo[] driveInfoList = DriveInfo.GetDrives();

                // The collection is cleared only when drives exist; with none, its old contents
                // stay and true is still returned.
                if (driveInfoList.Length > 0)
                {
                    sc.Clear();
                    foreach (DriveInfo info in driveInfoList)
                    {                        
                        // info.Name is a root such as "C:\" and is compared to instance.DiskLetter
                        // exactly as it stands.
                        if (info.IsReady && (info.Name != instance.DiskLetter) && (info.DriveType == DriveType.Fixed))                            
                        {
                            driveLetter = info.Name[0];
                            // Reset for each drive, so a native call that writes nothing leaves 0
                            // and the drive is kept; the native return value is ignored.
                            usbFixHardDisk = 0;
                            isUSBFixHardDisk(driveLetter, ref usbFixHardDisk);
                            if (usbFixHardDisk != 1)
                            {
                                sc.Add(info.Name);
                            }
                        }
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch
            {
                // Any exception gives false, and sc may then hold only the drives added before it
                // was thrown.
                return false;
            }
        }

        /// <summary>
        /// Takes the drive letter alone, e.g. 'C' from "C:\", and writes its answer through the ref
        /// argument.
        /// </summary>
        [DllImport("sysenv.dll", CharSet=CharSet.Unicode, EntryPoint="HT_ISUSB_FixHardDisk")]
        private static extern int isUSBFixHardDisk(char driveLetter, ref uint isUSBFixHardDisk);
    }
}
