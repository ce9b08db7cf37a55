/*
 * Runs the shipped plan's instruments through MainBelleno; CheckDevices is called first in each
 * test, before GetDevice, GetDeviceModel or an item run. Bench.RunItem runs one item and returns
 * its result rows. The tests check instrument replies, the harmonic results in both the rows and
 * the serial's workbook, and the error raised when a device's model no longer matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppLibs.Devices;
using DallaRia;
using DallaRia.com;
using Spire.Xls;
using Xunit;

namespace Tests
{
    /// <summary>The shipped plan's instruments, reached through MainBelleno and the stand-in device service.</summary>
    public class InstrumentTests
    {
        [Fact]
        public void PlanDevicesAreOnlineAndReachable()
        {
            var b = Bench.Plan();
            Assert.True(b.CheckDevices());
            Assert.All(b.Devices, d => Assert.True(d.State));
            Assert.Contains("N9030", b.GetDevice("频谱仪").Query("IDN"));
            IVISA meter = b.GetDeviceModel("GPIB0::13::INSTR");
            meter.Write("设置显示单位W", "1");
            Assert.Equal(2.0, Math.Round(double.Parse(meter.Query("Fetch测量功率", "1")), 2));
        }

        [Fact]
        public void HarmonicSuppressionOfTheSimulatedCarrierIsRecorded()
        {
            var b = Bench.Plan();
            b.CheckDevices();
            var rows = Bench.RunItem(b, "谐波抑制", out bool ok);
            Assert.True(ok);
            // The carrier's trace peak holds a little sideband power through the 100 kHz RBW, so the
            // 60 dBc harmonics of instruments.txt read 57.91 dB below it.
            Assert.Equal(new[] { "通道1-2次-谐波抑制测试-2210MHz", "40", "200", "57.91", "是" }, rows[0]);
            Assert.Equal("通道1-3次-谐波抑制测试-2210MHz", rows[1][0]);
            // The row without a harmonic order carries the same limits and value as the
            // 2nd-harmonic row.
            Assert.Equal(new[] { "通道1-谐波抑制测试-2210MHz", "40", "200", "57.91", "是" }, rows[2]);
            using (var report = new Workbook())
            {
                report.LoadFromFile("./发射机/YZH16B/测试数据/常温/" + b.Serial + ".xlsx");
                // Range is 1-based here: row 2, column 4 is the first result row's value, the same
                // cell as rows[0][3].
                Assert.Equal("57.91", report.Worksheets["谐波抑制"].Range[2, 4].Value2.ToString());
            }
        }

        [Fact]
        public void ItemWhoseInstrumentModelDiffersReportsMissingInstruments()
        {
            var b = Bench.Plan();
            b.Devices.First(d => d.DeviceName == "频谱仪").DeviceModel = "N9020A";
            Assert.False(b.CheckDevices());
            var errors = new List<string>();
            // Subscribed only after CheckDevices, so only errors from the run itself are collected
            // and Single holds.
            b.MessageEvent += (type, msg) => { if (type == MsgType.Error) errors.Add(msg); };
            Bench.RunItem(b, "谐波抑制", out bool ok);
            Assert.False(ok);
            Assert.Equal("仪器不齐全，通道1/谐波抑制无法运行", errors.Single());
        }
    }
}
