// Stand-in for the host program's AppLibs.Devices types and its device service: the service lists
// the instruments named in a settings file (devices.txt) and hands out an instrument stand-in for each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppLibs.Host;

namespace AppLibs.Devices
{
    public class DeviceParameter
    {
        public string DeviceType { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceHandle { get; set; }
    }

    /// <summary>An instrument driven by named commands.</summary>
    public interface IVISA
    {
        void Write(string command, params string[] args);
        string Query(string command, params string[] args);
    }

    public interface IDeviceHost
    {
        DeviceParameter GetFirstOrDefaultDeviceID(string handle);
        List<DeviceParameter> GetAllDevices();
    }

    /// <summary>
    /// Reads lines "handle|type|model|class" (class: an instrument stand-in in this namespace);
    /// blank lines and lines starting with '#' are skipped.
    /// </summary>
    public class StandInDeviceHost : IDeviceHost
    {
        readonly List<DeviceParameter> devices = new List<DeviceParameter>();

        public StandInDeviceHost(string settingsFile, ILog log)
        {
            foreach (string line in File.ReadAllLines(settingsFile).Select(l => l.Trim()))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split('|');
                Type t = typeof(StandInDeviceHost).Assembly.GetType("AppLibs.Devices." + f[3].Trim(), true);
                var dev = (DeviceParameter)Activator.CreateInstance(t, log);
                dev.DeviceHandle = f[0].Trim();
                dev.DeviceType = f[1].Trim();
                dev.DeviceModel = f[2].Trim();
                devices.Add(dev);
            }
        }

        public DeviceParameter GetFirstOrDefaultDeviceID(string handle)
        {
            return devices.FirstOrDefault(d => d.DeviceHandle == handle);
        }

        public List<DeviceParameter> GetAllDevices()
        {
            return devices.ToList();
        }
    }
}
