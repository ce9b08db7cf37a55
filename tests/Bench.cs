using System;
using System.IO;
using AppLibs.Devices;
using AppLibs.Host;
using DallaRia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Does the host's part once for all tests, as the start program does.</summary>
    public static class Bench
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static bool started;

        public static void Start()
        {
            if (started) return;
            var log = new FileLog(Path.Combine(Dir, "bundle.log"));
            var host = new StandInHost().Add(log).Add(new StandInDeviceHost(Path.Combine(Dir, "devices.txt"), log));
            Assert.True(new Bundle().Start(host, new StandInBundle(Dir)));
            started = true;
        }
    }
}
