using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>A process with the given name (a copy of sleep) that runs until disposed.</summary>
    public sealed class Running : IDisposable
    {
        readonly Process Process;

        public Running(string name)
        {
            string file = Path.Combine(Sample.Dir, name);
            if (!File.Exists(file)) File.Copy("/bin/sleep", file);
            Process = Process.Start(new ProcessStartInfo(file, "60") { UseShellExecute = false });
        }

        public void Dispose()
        {
            Process.Kill();
            Process.WaitForExit();
        }
    }
}
