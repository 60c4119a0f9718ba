// The Egis files use the Alririo IniFile, LogAdapter, DSTWarningForm, AlririoModel and
// TordeRio.RegistryMonitor: the only ones there are.
global using Alririo.Empowering.eDataSecurity.Plugin;
global using Alririo.Empowering.eDataSecurity.Plugin.TordeRio;
