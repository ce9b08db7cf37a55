/*
 * Loads the shipped plan workbook, and edited copies of it, through MainBelleno.LoadConfigFile and
 * SerialConfig. The tests check what the loaders build (devices, per-channel test nodes, result
 * and manual tables, global settings, typed parameters) and which error messages they raise. Load
 * subscribes to MessageEvent before loading, keeps only error messages and asserts the loader's
 * boolean result. Each test therefore states both whether a load succeeds and exactly which errors
 * it reports. Edited writes a one-change copy to a temp folder, leaving the shipped file as it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaRia;
using DallaRia.com;
using DallaRia.Common;
using Spire.Xls;
using Xunit;

namespace Tests
{
    /// <summary>The shipped workbooks, loaded through the program's own loaders.</summary>
    public class PlanTests
    {
        static readonly string Plan = Bench.PlanFile;

        [Fact]
        public void ShippedPlanLoadsDevicesChannelsTablesAndSettings()
        {
            Bench.Start();
            var b = new MainBelleno();
            // A clean load reports no error at all.
            Assert.Empty(Load(b, Plan, true));

            Assert.Equal(new[] { "频谱仪", "功率计", "信号源1" }, b.Devices.Select(d => d.DeviceName));
            Assert.Equal("GPIB0::13::INSTR", b.Devices[1].DeviceHandle);

            var ch1 = b.TestNodes.Where(n => n.Channel == "通道1").ToList();
            var ch2 = b.TestNodes.Where(n => n.Channel == "通道2").ToList();
            Assert.Equal(11, ch1.Count);
            // Both channels list the same items in the same order, so the loop below can pair them
            // by index.
            Assert.Equal(ch1.Select(n => n.Name), ch2.Select(n => n.Name));
            Assert.All(b.TestNodes, n => Assert.NotNull(n.TestModel));
            // Only these two items are unticked in the plan; every other item starts selected.
            Assert.Equal(new[] { "常温检查", "增益测试" }, ch1.Where(n => !n.IsSelected).Select(n => n.Name));
            for (int i = 0; i < ch1.Count; i++)
            {
                Assert.Equal(i + 1, ch1[i].Order);
                // Each item's parameter sheet has the item's own name.
                Assert.Equal(ch1[i].Name, ch1[i].ParaConfigTable);
                Assert.Same(ch1[i].TestModel, ch2[i].TestModel);              // one model per template
                Assert.NotSame(ch1[i].Parameters, ch2[i].Parameters);         // a copy of the same sheet
                Assert.Equal(ch1[i].Parameters.Parameters.Keys, ch2[i].Parameters.Parameters.Keys);
            }

            Assert.Equal(new[] { "产品编号", "测试项", "系统通道", "下限", "上限", "测试值", "结论" },
                b.TestTable.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            // TestTable already holds one row from the plan before any run; MainWindowTests skips
            // that row when counting results.
            Assert.Equal("增益测试", b.TestTable.Rows.Cast<System.Data.DataRow>().Single()[0]);
            // ManualTable's first row has its value in column 0 and its name in column 1.
            Assert.Equal("通道延迟(ms)", b.ManualTable.Rows[0][1]);
            Assert.Equal("1", b.ManualTable.Rows[0][0]);

            Assert.Equal(28, b.GloabConfigDict["电压"]);
            Assert.Equal(3, b.GloabConfigDict["电流"]);
            Assert.Equal("GPIB0::5::INSTR", b.DCPowerAddress);
            // Three points per channel, the count MainWindowTests relies on for its 24 rows.
            Assert.Equal(3, b.TestFreqSum);
        }

        [Fact]
        public void LoadedParametersConvertAsTheModelsReadThem()
        {
            Bench.Start();
            var b = new MainBelleno();
            Load(b, Plan, true);
            TestParameters p(string name) => b.TestNodes.First(n => n.Name == name).Parameters;

            // 控制延时 is on every item's sheet and converts to the int 100.
            Assert.All(b.TestNodes, n => Assert.Equal(100, n.Parameters.GetParameter<int>("控制延时")));
            Assert.Equal("1", p("相位噪声").GetParameter<string>("扫描带宽（SPAN）"));
            Assert.Equal(1e-5, p("功率及频率稳定度").GetParameter<double>("频率稳定度上限"));
            // GetParameterToArray returns the typed values of one parameter, here the harmonic
            // orders 2 and 3.
            Assert.Equal(new[] { 2, 3 }, p("谐波抑制").GetParameterToArray<int>("谐波次数"));
            Assert.Equal(new[] { 1000.0, 10000, 100000 }, p("相位噪声").GetParameterToArray<double>("相位噪声偏置频率"));
            // A parameter that is not on the sheet gives the type's default, 0 for double, instead
            // of throwing.
            Assert.Equal(0, p("相位噪声").GetParameter<double>("没有这个参数"));
        }

        [Fact]
        public void ShippedSerialConfigGivesTheControlPortAndPoints()
        {
            Bench.Start();
            var com = new SerialConfig().LoadComWorkBook();
            // The serial sheet has three entries keyed "1" to "3", each giving a port, two byte
            // strings and a frequency point.
            Assert.Equal(3, com.ComParameters.Count);
            Assert.Equal("COM3", com.GetComPort("1"));
            Assert.Equal("01", com.GetThirdByte("1"));
            Assert.Equal("13", com.GetFourthByte("3"));
            Assert.Equal("2250", com.Getfreqpoint("2"));
        }

        [Fact]
        public void PlanWithoutTheItemSheetIsRefused()
        {
            Bench.Start();
            string path = Temp("nosheet");
            // A blank saved workbook lacks the item sheet entirely, so the load fails with that
            // one error.
            using (var wb = new Workbook()) wb.SaveToFile(path);
            Assert.Equal(new[] { "文件中找不到‘自动测试项总表’" }, Load(new MainBelleno(), path, false));
        }

        [Fact]
        public void WrongItemHeaderIsRefused()
        {
            Bench.Start();
            // Row 9, column 1 is the header cell of the item table; any other text there makes the
            // load fail.
            string path = Edited("header", wb => wb.Worksheets["自动测试项总表"].Range[9, 1].Value2 = "指标");
            Assert.Equal(new[] { "'测试指标配置表'行首标题位置和格式不正确" }, Load(new MainBelleno(), path, false));
        }

        [Fact]
        public void ItemNamingAMissingParameterSheetIsSkipped()
        {
            Bench.Start();
            // Row 10 is the first item row after the header, and column 5 names its parameter
            // sheet. Pointing it at a missing sheet drops that item from 通道1 only (10 instead of
            // 11), while the load still succeeds.
            string path = Edited("nopara", wb => wb.Worksheets["自动测试项总表"].Range[10, 5].Value2 = "无此表");
            var b = new MainBelleno();
            Assert.Equal(new[] { "文件中找不到参数配置表：无此表" }, Load(b, path, true));
            Assert.Equal(10, b.TestNodes.Count(n => n.Channel == "通道1"));
            Assert.Equal(11, b.TestNodes.Count(n => n.Channel == "通道2"));
        }

        [Fact]
        public void DuplicateParameterKeepsTheFirst()
        {
            Bench.Start();
            string path = Edited("dup", wb =>
            {
                var s = wb.Worksheets["电压及电流"];
                // Row 8 adds a second 电压下限 of 1.0 after the original one; the load still succeeds,
                // reports the duplicate and keeps the first value, 27.
                s.Range["A8"].Value2 = "电压下限";
                s.Range["B8"].Value2 = "double";
                s.Range["C8"].Value2 = 1.0;
            });
            var b = new MainBelleno();
            Assert.Equal(new[] { "参数配置表：电压及电流 存在同名参数：电压下限,无法重复添加参数" }, Load(b, path, true));
            Assert.Equal(27, b.TestNodes.First(n => n.Name == "电压及电流").Parameters.GetParameter<double>("电压下限"));
        }

        static string Temp(string name)
        {
            // Temp files go into a PlanTests folder under the system temp path; a file of the same
            // name is overwritten each time.
            string dir = Path.Combine(Path.GetTempPath(), "PlanTests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name + ".xlsx");
        }

        /// <summary>The shipped plan with one edit, saved to a temp file.</summary>
        static string Edited(string name, Action<Workbook> edit)
        {
            string path = Temp(name);
            using (var wb = new Workbook())
            {
                wb.LoadFromFile(Plan);
                edit(wb);
                wb.SaveToFile(path);
            }
            return path;
        }

        /// <summary>Loads a plan, closing every message box it opens; returns the error messages.</summary>
        static List<string> Load(MainBelleno b, string path, bool expected)
        {
            var errors = new List<string>();
            b.MessageEvent += (type, msg) => { if (type == MsgType.Error) errors.Add(msg); };
            // The load runs inside ClosingDialogs so any message box it opens is closed, and its
            // result is asserted there.
            Bench.ClosingDialogs(() => Assert.Equal(expected, b.LoadConfigFile(path)));
            return errors;
        }
    }
}
