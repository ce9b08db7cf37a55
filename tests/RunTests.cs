/*
 * Runs MainBelleno's automatic test on the shipped plan and gathers its events into three
 * per-instance lists. Those lists hold recorded table rows, error messages and progress entries.
 * Plan selects items and hooks the events, and Run opens the bench devices and the unit's serial
 * port before starting. Assertions then check row counts, pass verdicts, error messages and the
 * Excel report written under the room-temperature data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DallaRia;
using DallaRia.com;
using DallaRia.Common;
using Spire.Xls;
using Xunit;

namespace Tests
{
    /// <summary>The automatic run: MainBelleno.Start on the shipped plan over the bench and instrument stand-ins.</summary>
    public class RunTests
    {
        /// <summary>
        /// One entry per recorded table row as serial, item, channel, value and result; xUnit
        /// builds a fresh instance per test, so these lists start empty each time.
        /// </summary>
        readonly List<string[]> rows = new List<string[]>();
        readonly List<string> errors = new List<string>();
        /// <summary>
        /// Entries read item/point/total/frequency, for example 电压及电流/2/3/2250.
        /// </summary>
        readonly List<string> progress = new List<string>();

        /// <summary>The plan with only the given items (on the given channels) selected.</summary>
        MainBelleno Plan(string[] items, params string[] channels)
        {
            MainBelleno b = Bench.Plan();
            // The devices must be found before the plan is run.
            Assert.True(b.CheckDevices());
            foreach (TestNode n in b.TestNodes)
                n.IsSelected = items.Contains(n.Name) && channels.Contains(n.Channel);
            // Limits are dropped, so r[3] is the measured value and r[4] the verdict.
            b.AddTestTableCell += (serial, name, ch, lower, upper, val, result) => rows.Add(new[] { serial, name, ch, val, result });
            b.MessageEvent += (type, msg) => { if (type == MsgType.Error) errors.Add(msg); };
            // point arrives 0-based, hence the +1.
            b.RemainTimeUpdate += (key, point, total, freq, min) => progress.Add(key + "/" + (point + 1) + "/" + total + "/" + freq);
            return b;
        }

        /// <summary>Runs the plan for these serials as FrmMain.StartTest hands it on: the bench open, the unit's port open.</summary>
        void Run(MainBelleno b, bool orderByChannel, params string[] serials)
        {
            BenchDevices.Start();
            // Clears every flag first so enables left by an earlier test don't carry over; then
            // one flag per serial is set, from index 0.
            Array.Clear(FrmMain.ProdEnabCh, 0, FrmMain.ProdEnabCh.Length);
            for (int i = 0; i < serials.Length; i++) FrmMain.ProdEnabCh[i] = true;
            FrmMain.dio = new DioControlClass();
            FrmMain.gpio = new PcGpio();
            MatchComPara com = new SerialConfig().LoadComWorkBook();
            var port = new TransmitterSerialPort();
            port.SerialOpen(com.GetComPort("1"));
            // The third byte is stored as hex text in the com workbook entry for "1" and parsed
            // with base 16.
            b.ThridByte = Convert.ToByte(com.GetThirdByte("1"), 16);
            // Taken from the first node, so the plan must hold at least one node carrying 控制延时.
            b.ControlDelay = b.TestNodes[0].Parameters.GetParameter<int>("控制延时");
            b.SerialClient = port;
            try
            {
                Bench.ClosingDialogs(() => b.Start(orderByChannel, serials, null, null, port, com));
                Assert.Equal(0, FrmMain.dio.ReadVolt(1));   // supplies off at the end
            }
            finally
            {
                // Closing in finally frees the port and the DIO even when the run or an assertion
                // throws, so later tests can open them again.
                port.SerialClose();
                FrmMain.dio.portClose();
            }
        }

        /// <summary>
        /// Each case gives the item, the report sheet it writes and how many rows it records for
        /// one point on 通道1.
        /// </summary>
        [Theory]
        [InlineData("电压及电流", "电压及电流", 2)]
        [InlineData("功率(功率计)", "功率(功率计)", 1)]
        [InlineData("功率及频率稳定度", "功率及频率稳定度", 3)]
        [InlineData("杂波抑制", "杂波抑制", 1)]
        [InlineData("噪声功率谱密度", "噪声功率谱密度", 1)]
        [InlineData("相位噪声", "相位噪声", 4)]
        [InlineData("调制指数及最大频偏", "调制系数", 6)]
        [InlineData("FSK调制指数及最大频偏", "FSK调制系数", 2)]
        public void MeasuringItemRecordsPassingRowsAndWritesTheReport(string item, string reportSheet, int rowCount)
        {
            MainBelleno b = Plan(new[] { item }, "通道1");
            // One point only, so rowCount counts the rows of a single point.
            b.TestFreqSum = 1;
            // A tick-based serial gives each run its own report file name.
            Run(b, true, "R" + DateTime.Now.Ticks);
            Assert.Empty(errors);
            Assert.Equal(rowCount, rows.Count);
            // 是 is the passing verdict.
            Assert.All(rows, r => Assert.Equal("是", r[4]));
            using (var report = new Workbook())
            {
                report.LoadFromFile("./发射机/YZH16B/测试数据/常温/" + b.Serial + ".xlsx");
                Worksheet sheet = report.Worksheets[reportSheet];     // 通道1's first block, point 1
                // The item named in the sheet's row 2, column 1 is looked up among the recorded
                // rows, and its value must equal the sheet's row 2, column 4.
                Assert.Equal(rows.Single(r => r[1] == sheet.Range[2, 1].Value2.ToString())[3], sheet.Range[2, 4].Value2.ToString());
            }
        }

        [Fact]
        public void ModulationIndexReportGivesTheSideIndexesTheLimitsTheyAreJudgedBy()
        {
            MainBelleno b = Bench.Plan();
            Assert.True(b.CheckDevices());
            Bench.RunItem(b, "调制指数及最大频偏", out bool ok);
            Assert.True(ok);
            using (var report = new Workbook())
            {
                report.LoadFromFile("./发射机/YZH16B/测试数据/常温/" + b.Serial + ".xlsx");
                foreach (int block in new[] { 5, 9 })                  // 通道1's fL and fH index blocks
                {
                    // Each block spans six columns, so its second and third columns hold the lower
                    // and upper limit; block 5 gives columns 26 and 27, block 9 columns 50 and 51.
                    Assert.Equal("0.8", report.Worksheets["调制系数"].Range[2, (block - 1) * 6 + 2].Value2.ToString());
                    Assert.Equal("1.2", report.Worksheets["调制系数"].Range[2, (block - 1) * 6 + 3].Value2.ToString());
                }
            }
        }

        [Fact]
        public void GainTemplateWritesItsCellsAndRoomTemperatureCheckReturnsAtOnce()
        {
            MainBelleno b = Plan(new[] { "增益测试", "常温检查" }, "通道1");
            b.TestFreqSum = 1;
            var cells = new List<string>();
            // Entries read table letter, row digit, column digit and value, so T04=2210 is
            // test-table row 0, column 4.
            b.TestTableCellChanged += (row, col, ok, value) => cells.Add("T" + row + col + "=" + value);
            b.ManualTableCellChanged += (row, col, ok, value) => cells.Add("M" + row + col + "=" + value);
            Run(b, true, "G1");
            // The gain template fills its three frequency cells and the room-temperature check one
            // manual cell, while neither records a table row.
            Assert.Equal(new[] { "T04=2210", "T05=2250", "T06=2290", "M02=100" }, cells);
            Assert.Empty(rows);
            Assert.Empty(errors);
        }

        [Fact]
        public void GainTemplateWithFewerThanThreeFrequenciesIsRefused()
        {
            MainBelleno b = Bench.Plan();
            Assert.True(b.CheckDevices());
            // With only two frequencies the gain item must fail.
            b.TestNodes.First(n => n.Name == "增益测试" && n.Channel == "通道1").Parameters.GetParameter("频率").StrValue = "2210,2250";
            Bench.RunItem(b, "增益测试", out bool ok);
            Assert.False(ok);
        }

        [Fact]
        public void ByItemOrderRunsEverySelectedItemForEveryEnabledSerialAndPoint()
        {
            MainBelleno b = Plan(new[] { "电压及电流", "常温检查" }, "通道1", "通道2");
            b.TestFreqSum = 5;                                  // more than the 3 control rows: 3 points
            b.TestNodes.First(n => n.Name == "常温检查" && n.Channel == "通道2").TestModel = null;
            // false orders by item, so each item runs through all three points before the next
            // starts.
            Run(b, false, "A1", "A2");
            Assert.Equal(new[] { "电压及电流/1/3/2210", "电压及电流/2/3/2250", "电压及电流/3/3/2290",
                "常温检查/1/3/2210", "常温检查/2/3/2250", "常温检查/3/3/2290" }, progress);
            // 2 rows per channel, serial and point; each serial reads its own supply channel
            Assert.Equal(2 * 2 * 2 * 3, rows.Count);
            Assert.Equal(new[] { "1", "2" }, rows.Select(r => r[2]).Distinct());
            Assert.All(rows, r => Assert.Equal("是", r[4]));
            // With its module removed, 通道2's check reports this error once per point instead of
            // running.
            Assert.Equal(3, errors.Count(e => e == "测试指标：通道2/常温检查 没有实例化执行模块"));
            Assert.Equal(0x13, b.FourthByte);                   // the last point's byte
        }
    }
}
