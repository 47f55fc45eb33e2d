// Stand-in for the outside RegistryKeyWatcher class: watches one registry key through WMI's
// RegistryKeyChangeEvent and raises RegistryKeyChangeEvent on WMI's thread when a value of the key
// changes. Only the members the parts call. WMI exists only on Windows; elsewhere Start throws.
using System;
using System.Management;
using Microsoft.Win32;

public class RegistryKeyWatcher : IDisposable
{
    private readonly ManagementEventWatcher watcher;

    /// <summary>Raised when the key changes; the event carries WMI's event object.</summary>
    public event EventHandler<EventArrivedEventArgs> RegistryKeyChangeEvent;

    /// <summary>
    /// Watches keyPath under hive. keyPath is given as WQL needs it, its backslashes doubled.
    /// </summary>
    public RegistryKeyWatcher(RegistryKey hive, string keyPath)
    {
        WqlEventQuery query = new WqlEventQuery(string.Format(
            "SELECT * FROM RegistryKeyChangeEvent WHERE Hive = '{0}' AND KeyPath = '{1}'",
            hive.Name, keyPath.Replace("'", "\\'")));
        watcher = new ManagementEventWatcher(new ManagementScope(@"\\.\root\default"), query);
        watcher.EventArrived += (sender, e) =>
        {
            RegistryKeyChangeEvent?.Invoke(this, e);
        };
    }

    public void Start()
    {
        watcher.Start();
    }

    public void Stop()
    {
        watcher.Stop();
    }

    public void Dispose()
    {
        watcher.Dispose();
    }
}
