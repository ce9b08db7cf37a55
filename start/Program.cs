// The start: does the host program's part and no more. It builds the stand-in host with its
// services (log, device service), a bundle whose folder is this program's folder, starts the
// bundle and opens its main window.
using System;
using System.IO;
using System.Windows.Forms;
using AppLibs.Devices;
using AppLibs.Host;
using DallaRia;

static class Program
{
    [STAThread]
    static void Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        var log = new FileLog(Path.Combine(dir, "bundle.log"));
        var host = new StandInHost().Add(log).Add(new StandInDeviceHost(Path.Combine(dir, "devices.txt"), log));
        bool started = new Bundle().Start(host, new StandInBundle(dir));
        log.WriteLog(LogLevel.Info, "Host", "Bundle.Start: " + started);
        Application.EnableVisualStyles();
        Application.Run(new FrmMain());
    }
}
