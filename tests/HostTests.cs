/*
 * Checks that Bench.Start sets Bundle's log and folder, and that MainBelleno hands out a device
 * only after CheckDevices has passed it. A 信号源 of model E8257D then comes back as an IVISA. Adding
 * a 频谱仪 of model OTHER makes CheckDevices fail, and that name stays unresolved.
 */
using AppLibs.Devices;
using DallaRia;
using DallaRia.com;
using Xunit;

namespace Tests
{
    public class HostTests
    {
        [Fact]
        public void BundleStartLetsTheRunReachTheDeviceService()
        {
            Bench.Start();
            Assert.NotNull(Bundle.log);
            Assert.Equal(Bench.Dir, Bundle.bundle.BundleDir);

            var belleno = new MainBelleno();
            belleno.Devices.Add(new DeviceNode { DeviceName = "信号源1", DeviceType = "信号源", DeviceModel = "E8257D", DeviceHandle = "GPIB0::19::INSTR" });
            Assert.Null(belleno.GetDevice("信号源1"));   // not checked yet
            Assert.True(belleno.CheckDevices());
            Assert.IsAssignableFrom<IVISA>(belleno.GetDevice("信号源1"));

            belleno.Devices.Add(new DeviceNode { DeviceName = "频谱仪X", DeviceType = "频谱仪", DeviceModel = "OTHER", DeviceHandle = "GPIB0::19::INSTR" });
            Assert.False(belleno.CheckDevices());
            Assert.Null(belleno.GetDevice("频谱仪X"));
        }
    }
}
