namespace Alririo.Empowering.eDataSecurity.Plugin.TordeRio
{
    using System;
    using System.Text;
    using System.Threading;
    using Microsoft.Win32;

    /// <summary>
    /// Watches one registry key and raises RegChanged when its values or subkeys change. The key is
    /// read again every PollInterval milliseconds and compared with the last reading, so it works
    /// where no change notification is offered; a key that does not exist yet reads as empty.
    /// </summary>
    public class RegistryMonitor
    {
        private const int PollInterval = 250;
        private readonly RegistryHive _Hive;
        private readonly string _Path;
        private volatile bool _Stop;
        private Thread _Thread;

        public event EventHandler RegChanged;

        public RegistryMonitor(RegistryHive hive, string path)
        {
            _Hive = hive;
            _Path = path;
        }

        public bool IsMonitoring
        {
            get { return _Thread != null; }
        }

        public void Start()
        {
            lock (this)
            {
                if (_Thread != null)
                    return;
                _Stop = false;
                _Thread = new Thread(Watch) { IsBackground = true, Name = "RegistryMonitor" };
                _Thread.Start(Snapshot());
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (_Thread == null)
                    return;
                _Stop = true;
                if (_Thread != Thread.CurrentThread)
                    _Thread.Join();
                _Thread = null;
            }
        }

        private void Watch(object first)
        {
            string last = (string)first;
            while (!_Stop)
            {
                Thread.Sleep(PollInterval);
                string now = Snapshot();
                if (_Stop || now == last)
                    continue;
                last = now;
                EventHandler handler = RegChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The key's subkey names and values as one string; empty when the key cannot be opened.
        /// </summary>
        private string Snapshot()
        {
            try
            {
                using (RegistryKey root = RegistryKey.OpenBaseKey(_Hive, RegistryView.Default))
                using (RegistryKey key = root.OpenSubKey(_Path))
                {
                    if (key == null)
                        return string.Empty;
                    StringBuilder text = new StringBuilder();
                    foreach (string name in key.GetSubKeyNames())
                        text.Append('[').Append(name).Append(']');
                    foreach (string name in key.GetValueNames())
                        text.Append(name).Append('=').Append(key.GetValue(name)).Append(';');
                    return text.ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
