using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>The loader stand-in (bin/edsloader), running until disposed.</summary>
    public sealed class Loader : IDisposable
    {
        readonly Process Process;

        Loader(Process process)
        {
            Process = process;
        }

        public static Loader Start()
        {
            return new Loader(Process.Start(new ProcessStartInfo(Path.Combine(Sample.Bin, "edsloader")) { UseShellExecute = false, RedirectStandardOutput = true }));
        }

        public void Dispose()
        {
            Process.Kill();
            Process.WaitForExit();
        }
    }
}
