using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A temporary copy of the sample installation (bin/) with its own settings store, shared by every
    /// test of the run: the plug-in keeps the disk and its monitor in process-wide singletons. In the
    /// copy, eDSMgr.exe is the tool stand-in too, so a start of the manager is recorded like a tool's.
    /// </summary>
    public static class Sample
    {
        public static readonly string Dir;
        public static readonly string Bin;
        static readonly string Settings;

        static Sample()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "eDataSecurity.slnx"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string bin = Bin = Path.Combine(root, "bin");
            Dir = Path.Combine(Path.GetTempPath(), "eds-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "log"));
            Directory.CreateDirectory(Path.Combine(Dir, "Language"));
            File.Copy(Path.Combine(bin, "Language", "EN.ini"), Path.Combine(Dir, "Language", "EN.ini"));
            foreach (string name in new[] { "eDataSecurity.dat", "eDStbmngr.exe", "eDS_CCPSD.exe", "eDScsp.exe", "eDSrf.exe", "encryption.exe" })
                File.Copy(Path.Combine(bin, name), Path.Combine(Dir, name));
            File.Copy(Path.Combine(bin, "eDSTool.exe"), Path.Combine(Dir, "eDSMgr.exe"));
            Settings = Path.Combine(Dir, "eDS.ini");
            File.WriteAllText(Settings, File.ReadAllText(Path.Combine(root, "stubs", "sample", "eDS.ini")).Replace("@INSTALL@", Dir));
            Environment.SetEnvironmentVariable("EDS_SETTINGS", Settings);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
        }

        /// <summary>Sets one value of the settings store (an [items] number or a [system] name).</summary>
        public static void Set(string section, string key, string value)
        {
            var lines = File.ReadAllLines(Settings).ToList();
            int start = lines.IndexOf("[" + section + "]");
            if (start < 0) { lines.Add("[" + section + "]"); start = lines.Count - 1; }
            int end = lines.FindIndex(start + 1, l => l.StartsWith("["));
            if (end < 0) end = lines.Count;
            int at = lines.FindIndex(start + 1, end - start - 1, l => l.StartsWith(key + "="));
            if (at >= 0) lines[at] = key + "=" + value; else lines.Insert(end, key + "=" + value);
            File.WriteAllLines(Settings, lines);
        }

        public static string Get(string section, string key)
        {
            string[] lines = File.ReadAllLines(Settings);
            int start = Array.IndexOf(lines, "[" + section + "]");
            if (start < 0) return null;
            return lines.Skip(start + 1).TakeWhile(l => !l.StartsWith("[")).Where(l => l.StartsWith(key + "="))
                .Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
        }

        /// <summary>The runs the tool stand-ins recorded since the last call, and clears the record.</summary>
        public static string TakeToolRuns(int waitForLines = 1)
        {
            string log = Path.Combine(Dir, "log", "tools.log");
            for (int i = 0; waitForLines > 0 && i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < waitForLines); i++)
                System.Threading.Thread.Sleep(100);
            if (!File.Exists(log)) return "";
            string text = File.ReadAllText(log);
            File.Delete(log);
            return text;
        }
    }
}
