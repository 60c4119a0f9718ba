/*
 * Stand-in for the suite's tools (eDStbmngr, eDS_CCPSD, eDScsp, eDSrf, encryption): appends its own
 * name and arguments to log/tools.log of the installation folder (the settings' SYSTEM_DIR item),
 * and, as eDS_CCPSD, the config it was given in log/eDS_CCPSD.ini; then exits.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

static class Tool
{
    static int Main(string[] args)
    {
        string settings = Environment.GetEnvironmentVariable("EDS_SETTINGS");
        string dir = File.ReadAllLines(settings).Select(l => l.Trim())
            .Where(l => l.StartsWith("2=")).Select(l => l.Substring(2)).First();
        string name = Path.GetFileName(Assembly.GetEntryAssembly().Location);
        string line = name + (args.Length > 0 ? " " + string.Join(" ", args) : "") + Environment.NewLine;
        if (name == "eDS_CCPSD.exe" && File.Exists(Path.Combine(dir, "log", "eDS_CCPSD.ini")))
            line += File.ReadAllText(Path.Combine(dir, "log", "eDS_CCPSD.ini")) + Environment.NewLine;
        File.AppendAllText(Path.Combine(dir, "log", "tools.log"), line);
        return 0;
    }
}
