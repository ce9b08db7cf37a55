/*
 * Drives FrmMain's private handlers as a user would. Shown opens the window with bench-devices
 * running, Load picks the first plan and ticks items, EnterSerials types serial numbers, and
 * StartAndWait presses start and pumps messages until the run's task finishes. The checks then
 * look at the window's controls, the plan's TestTable, the saved workbooks and the DC supply's
 * state queried over VISA. Every helper works inside Bench.ClosingDialogs, so a message box cannot
 * block the test thread.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonDevHostApp.Devices;
using DallaRia;
using DallaRia.com;
using DevComponents.DotNetBar.Controls;
using Spire.Xls;
using Xunit;
using static Tests.Bench;

namespace Tests
{
    /// <summary>The automatic run as the main window starts it (its handlers are private).</summary>
    public class MainWindowTests
    {
        static void EnterSerials(FrmMain form, params string[] serials)
        {
            // Each serial goes through the text box and an Enter key sent to its KeyDown handler,
            // one at a time, so empty and duplicate entries meet the handler's own checks.
            Bench.ClosingDialogs(() =>
            {
                foreach (string serial in serials)
                {
                    form.tbSerials.Text = serial;
                    Handle(form, "tbSerials_KeyDown", new KeyEventArgs(Keys.Enter));
                }
            });
        }

        /// <summary>Presses 开始测试 and waits for the run's task, closing every dialog it opens.</summary>
        static void StartAndWait(FrmMain form)
        {
            Bench.ClosingDialogs(() =>
            {
                Handle(form, "BtnStart_Click", EventArgs.Empty);
                // The task field is read only after the click has been handled.
                Task task = Field<Task>(form, "task");
                // Polls for up to 1200 x 50 ms = 60 s; DoEvents keeps the UI thread pumping so the
                // run's calls into the window, and its dialogs, are handled meanwhile.
                for (int i = 0; i < 1200 && !task.IsCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // One more DoEvents handles messages posted as the task ended, before the window
                // is checked.
                Application.DoEvents();
                Assert.True(task.IsCompleted);
            });
        }

        /// <summary>Shows the main window (its Load opens the bench) and closes the bench after.</summary>
        static void Shown(Action<FrmMain> use)
        {
            Bench.Start();
            BenchDevices.Start();
            // The finally closes the static ports before the using disposes the window.
            using (var form = new FrmMain())
            {
                try
                {
                    form.Show();
                    use(form);
                }
                finally
                {
                    FrmMain.dio.portClose();
                    FrmMain.rainwormPower.portClose();
                    FrmMain.pcm.portClose();
                }
            }
        }

        /// <summary>Selects the first plan, loads it and ticks the given items.</summary>
        static MainBelleno Load(FrmMain form, Func<TestNode, bool> selected)
        {
            var plans = Field<ComboBoxEx>(form, "cbbProduct");
            plans.SelectedIndex = 0;
            Handle(form, "BtnLoadBellenoConfig_Click", EventArgs.Empty);
            MainBelleno b = ((FileNode)plans.SelectedItem).Belleno;
            // The ticks are set on the loaded plan's nodes after the load handler has run, so they
            // override whatever the workbook selected.
            foreach (TestNode n in b.TestNodes)
                n.IsSelected = selected(n);
            return b;
        }

        [Fact]
        public void StopAndTreeOrderBeforeAnyPlanIsLoadedLeaveTheWindowAsItIs()
        {
            Shown(form =>
            {
                // With no plan loaded, these handlers must return without disabling Start.
                Handle(form, "BtnStop_Click", EventArgs.Empty);
                Handle(form, "tsmChannel_Click", EventArgs.Empty);
                Handle(form, "tmsTestNode_Click", EventArgs.Empty);
                Assert.True(Field<Control>(form, "BtnStart").Enabled);
            });
        }

        [Fact]
        public void RunWhoseUnitPortIsMissingIsReportedAndSwitchesTheSupplyOff()
        {
            string port = Path.Combine(Bench.Dir, "COM3");
            Shown(form =>
            {
                MainBelleno b = Load(form, n => n.Name == "电压及电流" && n.Channel == "通道1");
                EnterSerials(form, "P1", "P2");
                // Moving COM3 aside removes the unit port for this run only; finally moves it back
                // even if the wait fails, since later tests need it.
                File.Move(port, port + ".off");
                try
                {
                    StartAndWait(form);
                }
                finally
                {
                    File.Move(port + ".off", port);
                }
                // The missing port is reported in the window instead of faulting the task, and
                // Start and the serial box are enabled again.
                Assert.False(Field<Task>(form, "task").IsFaulted);
                Assert.True(Field<Control>(form, "BtnStart").Enabled && form.tbSerials.Enabled);
                Assert.Contains("错误", Field<Control>(form, "BtnMessage").Text);
                var supply = new CommonVisaResource();
                supply.Open(b.DCPowerAddress);
                // An output state of 0 shows the supply was switched off after the failed run.
                Assert.Equal("0\n", supply.Query("GLOBal:OUTPut:STATe?\n"));
            });
        }

        [Fact]
        public void SerialListEnablesChannelsInOrderAndRefusesEmptyDuplicateAndNinthEntries()
        {
            // No Shown here: entering serials needs neither the bench nor a loaded plan.
            using (var form = new FrmMain())
            {
                // The empty entry and the repeated S1 are refused, so two serials enable the first
                // two of the eight channels.
                EnterSerials(form, "S1", "S2", "", "S1");
                Assert.Equal(new[] { "S1", "S2" }, FrmMain.ProductSeries);
                Assert.Equal(new[] { true, true, false, false, false, false, false, false }, FrmMain.ProdEnabCh);
                // Eight is the limit: S9 is refused and every channel ends enabled.
                EnterSerials(form, "S3", "S4", "S5", "S6", "S7", "S8", "S9");
                Assert.Equal(8, FrmMain.ProductSeries.Length);
                Assert.DoesNotContain("S9", FrmMain.ProductSeries);
                Assert.All(FrmMain.ProdEnabCh, Assert.True);
            }
        }

        [Fact]
        public void StartRunsTheSelectedItemsForEachSerialOnTheExternalSupplyAndSavesTheRecord()
        {
            Shown(form =>
            {
                // && binds tighter than ||, so this selects 电压及电流 on both channels plus 常温检查 on
                // 通道1 only.
                MainBelleno b = Load(form, n => n.Name == "电压及电流" || n.Name == "常温检查" && n.Channel == "通道1");
                // Ticks make the serials unique, so the workbooks checked below can only come from
                // this run.
                string run = DateTime.Now.Ticks.ToString();
                EnterSerials(form, "E1-" + run, "E2-" + run);
                StartAndWait(form);

                // 2 serials x 2 channels x 3 points x (voltage, current), after the plan's own row
                var rows = b.TestTable.Rows.Cast<DataRow>().Skip(1).ToList();
                // 2 x 2 x 3 x 2 = 24.
                Assert.Equal(24, rows.Count);
                // Column 6 is 结论, the last of the seven result columns.
                Assert.All(rows, r => Assert.Equal("是", r[6]));
                string data = "./发射机/YZH16B/测试数据/常温/";
                Assert.True(File.Exists(data + "E1-" + run + ".xlsx") && File.Exists(data + "E2-" + run + ".xlsx"));
                // The most recently written 自动测试记录表 file is taken as this run's record.
                string record = Directory.GetFiles(data, "自动测试记录表*.xlsx").OrderBy(File.GetLastWriteTime).Last();
                using (var saved = new Workbook())
                {
                    saved.LoadFromFile(record);
                    // Row 26, column 1 (1-based) holds the last serial entered.
                    Assert.Equal("E2-" + run, saved.Worksheets[0].Range[26, 1].Value2.ToString());
                }
                var supply = new CommonVisaResource();
                supply.Open(b.DCPowerAddress);
                // After the run the supply is back at 28 V with its output off.
                Assert.Equal("28 V\n", supply.Query("VOLT?\n"));
                Assert.Equal("0\n", supply.Query("GLOBal:OUTPut:STATe?\n"));
                Assert.StartsWith("测试结束", Field<DevComponents.DotNetBar.Layout.LayoutControlItem>(form, "labRemainTime").Text);
            });
        }
    }
}
