/*
 * Fills a caller's collection with ready fixed drives, leaving out the PersonalSecureDisk
 * singleton's drive and any drive found to be USB-attached. A drive counts as USB if the native
 * sysenv.dll flag says so or if it appears in a WMI walk from USB disk drives through partitions
 * to logical disks. GetDiskLetter is the entry point and runs that walk once per call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using System.Collections.Specialized;

namespace Egis.eDataSecurity.Plugin
{
    public sealed class DiskLetter
    {
        /// <summary>
        /// The shown code reads only the flag passed by reference, where 1 means USB, and ignores
        /// the int result.
        /// </summary>
        [DllImport("sysenv.dll", EntryPoint = "HT_ISUSB_FixHardDisk", CharSet = CharSet.Unicode)]
        private static extern int isUSBFixHardDisk(char driveLetter, ref uint isUSBFixHardDisk);

        /// <summary>
        /// USB로 연결된 드라이브를 제외
        /// </summary>
        public bool GetDiskLetter(ref StringCollection sc)
        {
            PersonalSecureDisk disk = PersonalSecureDisk.Instance;
            // Without the secure-disk instance, no list is built and sc is left untouched.
            if (disk == null)
                return false;

            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();

                // With no drives at all, sc is not cleared and the method still returns true.
                if (drives.Length > 0)
                {
                    sc.Clear();

                    // == "USB로 연결된 디스크는 무시해야 합니다." ==
                    // USBMemory Search로 USB 드라이브를 파악하여 Fix하드인식에 제외하였음 
                    // sysenv.dll을 사용하는 HT_ISUSB_FixHardDisk 함수는 USB 디스크를 Fix하드로 인식하므로 제외시킴.

                    StringCollection usbDisks = this.getLogicalUsbDisks();
                    foreach (DriveInfo d in drives)
                    {
                        // The name comparison is exact, so DiskLetter must use the same form as
                        // DriveInfo.Name, e.g. D:\.
                        if (d.IsReady == true && d.Name != disk.DiskLetter && d.DriveType == DriveType.Fixed)
                        {
                            char fixDrive = d.Name[0];

                            UInt32 usbFlag = 0;
                            isUSBFixHardDisk(fixDrive, ref usbFlag);

                            if (usbFlag != 1)
                            {
                                // USB드라이버 판단
                                if (null != usbDisks && usbDisks.Count > 0)
                                {
                                    bool usbResult = false;
                                    foreach (string usbDrive in usbDisks)
                                    {
                                        if (usbDrive == d.Name)
                                            usbResult = true;
                                    }

                                    if (usbResult == true)
                                        continue;
                                }

                                sc.Add(d.Name);
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                // Any exception returns false, but sc may already hold drives added before the
                // failure, since it was cleared first.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// USB Removable Disk의 Logical Disk 드라이브명 조회
        /// (MSDN ManagementObjectSerarcher 예제 http://msdn.microsoft.com/ko-kr/library/system.management.managementobjectsearcher.aspx)
        /// </summary>
        /// <returns>존재하지 않으면 null 반환</returns>
        private StringCollection getLogicalUsbDisks()
        {
            try
            {
                StringCollection sc = new StringCollection();
                string wmiQuery = "SELECT Caption, DeviceID FROM Win32_DiskDrive WHERE InterfaceType='USB'";

                ManagementObjectSearcher first = new ManagementObjectSearcher(wmiQuery);
                ManagementObjectCollection firstCollection = first.Get();

                foreach (ManagementObject diskDrive in firstCollection)
                {
                    // Each USB disk leads to its partitions and then to their logical disks, so a
                    // disk with several partitions adds several names.
                    ManagementObjectSearcher second = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + diskDrive["DeviceID"] + "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition");
                    ManagementObjectCollection secondCollection = second.Get();
                    foreach (ManagementObject partition in secondCollection)
                    {
                        ManagementObjectSearcher third = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} WHERE AssocClass = Win32_LogicalDiskToPartition");
                        ManagementObjectCollection thirdCollection = third.Get();
                        foreach (ManagementObject logicalDisk in thirdCollection)
                        {
                            // Caption is a drive name such as E:, so appending a backslash gives
                            // E:\, which matches DriveInfo.Name in GetDiskLetter.
                            sc.Add(logicalDisk["CAPTION"].ToString() + '\\');
                        }
                    }
                }

                return sc;
            }
            catch
            {
                // Any WMI error yields null rather than a partial list.
                return null;
            }
        }
    }
}
