/*
 * Drives the debugging window's private handlers directly and checks three things: its message
 * box, its timer, and what bench-devices logged for COM5. Debugging starts Bench and bench-devices
 * and assigns the static FrmMain device fields the window works with. It then shows the window
 * and, even when an assertion fails, closes the window and the three serial devices afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DallaRia;
using DallaRia.com;
using Xunit;
using static Tests.Bench;

namespace Tests
{
    /// <summary>调试界面 over the bench devices, as the main window opens it (its controls and handlers are private).</summary>
    public class DebuggingFormTests
    {
        /// <summary>Opens the window with the bench devices that FrmMain_Load opens, and closes it all after.</summary>
        static void Debugging(Action<DebuggingForm> use)
        {
            Bench.Start();
            BenchDevices.Start();
            FrmMain.dio = new DioControlClass();
            FrmMain.gpio = new PcGpio();
            FrmMain.rainwormPower = new RainwormPower();
            FrmMain.pcm = new PcmControl();
            var form = new DebuggingForm();
            try
            {
                form.Show();
                use(form);
            }
            finally
            {
                form.Close();
                FrmMain.dio.portClose();
                FrmMain.rainwormPower.portClose();
                FrmMain.pcm.portClose();
            }
        }

        [Fact]
        public void PcmSendSendsTheTypedBytesWhateverTheSpacing()
        {
            Debugging(form =>
            {
                Field<TextBox>(form, "txtbPcmSend").Text = "55  AA ";     // as pasted from the received box
                Handle(form, "btnPcmSendx_Click", EventArgs.Empty);
                Thread.Sleep(200);
                // Takes the last COM5 line of the bench-devices log, which is the frame just sent;
                // the 200 ms sleep lets the log catch up.
                string sent = File.ReadAllLines(Path.Combine(Bench.Dir, "bench-devices.log")).Last(l => l.Contains("COM5"));
                Assert.EndsWith("COM5 F0 0F 03 00 00 02 55 AA  send", sent);
            });
        }

        [Fact]
        public void BadEntriesAreReportedAndTheTimedSendingStillSwitchesOff()
        {
            Debugging(form =>
            {
                TextBox message = Field<TextBox>(form, "txtbMsg");
                Field<TextBox>(form, "txtbPcmSend").Text = "55 ZZ";
                Handle(form, "btnPcmSendx_Click", EventArgs.Empty);
                Assert.StartsWith("发送数据格式错误", message.Text);
                // Clearing the box first shows that timer2_Tick reports the bad entry again by
                // itself, rather than leaving the earlier text in place.
                message.Text = "";
                Handle(form, "timer2_Tick", EventArgs.Empty);
                Assert.StartsWith("发送数据格式错误", message.Text);

                // An empty voltage entry cannot be parsed, so the click reports the not-a-number
                // message.
                Field<TextBox>(form, "txtbVoltSetValue").Text = "";
                Handle(form, "btnPowerSetting_Click", EventArgs.Empty);
                Assert.Equal("电压或电流设置值不是数字！", message.Text);

                var enable = Field<CheckBox>(form, "chkTimerEn");
                var timer = Field<System.Windows.Forms.Timer>(form, "timer2");
                Field<TextBox>(form, "txtbTimer2Num").Text = "500";
                enable.Checked = true;
                Assert.True(timer.Enabled);
                // The interval box is emptied before unchecking, so switching the timer off must
                // not depend on parsing that box.
                Field<TextBox>(form, "txtbTimer2Num").Text = "";
                enable.Checked = false;
                Assert.False(timer.Enabled);
            });
        }
    }
}
