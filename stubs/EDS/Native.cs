// Stand-in for the suite's helpers CPlatformInvoke, CReadINI and Plugin_FingerPrint. They read the language
// file and the numbered settings through sysenv, and named values from the settings INI file (EDS_SETTINGS).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace EDS.Windows.Forms
{
    internal static class SysEnvNative
    {
        [DllImport("sysenv.dll", CharSet = CharSet.Unicode)]
        static extern void HT_ReadLangINIFileWS(string section, string key, int length, StringBuilder value);

        [DllImport("sysenv.dll", CharSet = CharSet.Unicode)]
        static extern uint HT_ReadINIFileW(uint item, StringBuilder value, ref int length);

        /// <summary>Text of [section] key in the language file, or "" when missing.</summary>
        public static string Lang(string section, string key)
        {
            try
            {
                var sb = new StringBuilder(3072);
                HT_ReadLangINIFileWS(section, key, sb.Capacity, sb);
                return sb.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>Setting number <paramref name="item"/> (HT_ITEM_NAME), or "" when missing.</summary>
        public static string Item(uint item)
        {
            try
            {
                var sb = new StringBuilder(256);
                int len = sb.Capacity;
                return HT_ReadINIFileW(item, sb, ref len) == 0 ? sb.ToString() : "";
            }
            catch
            {
                return "";
            }
        }
    }

    /// <summary>The settings INI file (environment variable EDS_SETTINGS): [section] key=value.</summary>
    internal static class Settings
    {
        static string FilePath => Environment.GetEnvironmentVariable("EDS_SETTINGS");

        static bool IsSection(string line, out string name)
        {
            name = line.Length > 1 && line[0] == '[' && line[line.Length - 1] == ']' ? line.Substring(1, line.Length - 2).Trim() : null;
            return name != null;
        }

        static bool IsKey(string line, string key)
        {
            int i = line.IndexOf('=');
            return i > 0 && !line.StartsWith(";") && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        public static string Read(string section, string key)
        {
            try
            {
                bool inside = false;
                foreach (string raw in File.ReadAllLines(FilePath))
                {
                    string line = raw.Trim();
                    if (IsSection(line, out string name))
                        inside = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    else if (inside && IsKey(line, key))
                        return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>Sets [section] key=value in place, or adds it; a missing file stays missing.</summary>
        public static void Write(string section, string key, string value)
        {
            try
            {
                var lines = new List<string>(File.ReadAllLines(FilePath));
                int at = -1;
                bool inside = false;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (IsSection(line, out string name))
                    {
                        if (inside)
                            break;
                        inside = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                        if (inside)
                            at = i + 1;
                    }
                    else if (inside && IsKey(line, key))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(FilePath, lines);
                        return;
                    }
                    else if (inside && line.Length > 0)
                    {
                        at = i + 1;
                    }
                }
                if (at < 0)
                {
                    lines.Add("[" + section + "]");
                    at = lines.Count;
                }
                lines.Insert(at, key + "=" + value);
                File.WriteAllLines(FilePath, lines);
            }
            catch
            {
            }
        }
    }

    public static class CPlatformInvoke
    {
        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        /// <summary>The installation folder (setting 2, SYSTEM_DIR) without its trailing separator.</summary>
        public static string GetBaseDir()
        {
            return SysEnvNative.Item(2).TrimEnd('/', '\\');
        }
    }

    public class CReadINI
    {
        public string iniReadVal(string section, string key)
        {
            return SysEnvNative.Lang(section, key);
        }
    }

    /// <summary>The fingerprint plug-in's state: [system] FPInstalled, FPProfileExist, FPAccessible (0/1).</summary>
    public static class Plugin_FingerPrint
    {
        public struct FingerPrintState
        {
            public bool IsProfileExist;
            public bool IsAccessible;
        }

        public static bool IsInstalled()
        {
            return Settings.Read("system", "FPInstalled") == "1";
        }

        public static FingerPrintState GetStatus()
        {
            return new FingerPrintState
            {
                IsProfileExist = Settings.Read("system", "FPProfileExist") == "1",
                IsAccessible = Settings.Read("system", "FPAccessible") == "1",
            };
        }
    }
}
