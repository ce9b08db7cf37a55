/*
 * Exercises the serial, GPIO and VISA device classes against bench-devices. That is a separate
 * process, started once per test host by BenchDevices.Start, which each test class's constructor
 * calls before any port is opened. Each test opens its own device objects and closes their ports
 * in finally, so a failed assertion does not leave a port held for the next test. Results are
 * checked either by what the classes read back or by files found in Bench.Dir (unit.txt,
 * inpout32.log).
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CommonDevHostApp.Devices;
using DallaRia.com;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the bench-devices stand-in (ptys COM3-COM6) once, in the test output folder, which is
    /// the test host's working directory. It ends when the test host goes (its stdin closes).
    /// </summary>
    public static class BenchDevices
    {
        /// <summary>
        /// Static, so one process serves every test class in the host; it stays null until the
        /// first Start.
        /// </summary>
        static Process process;

        public static void Start()
        {
            // Later calls return at once, so every test constructor can call Start without
            // launching a second process.
            if (process != null) return;
            string com6 = Path.Combine(Bench.Dir, "COM6");
            // COM6 is deleted first so that its reappearance below comes from this launch of
            // bench-devices and not from an earlier one.
            File.Delete(com6);
            // Standard input is redirected so the test host holds a pipe to the child, which is
            // closed on DomainUnload to end it.
            process = Process.Start(new ProcessStartInfo(Path.Combine(Bench.Dir, "bench-devices"))
                { WorkingDirectory = Bench.Dir, UseShellExecute = false, RedirectStandardInput = true });
            AppDomain.CurrentDomain.DomainUnload += delegate { process.StandardInput.Close(); };
            // Waits at most 100 x 20 ms = 2 s for COM6 to appear; if it never does, Start still
            // returns without error.
            for (int i = 0; i < 100 && !File.Exists(com6); i++) Thread.Sleep(20);
        }
    }

    public class BenchDeviceTests
    {
        public BenchDeviceTests()
        {
            // xUnit builds a new instance for every test, so this runs before each test; only the
            // first call does any work.
            BenchDevices.Start();
        }

        [Fact]
        public void DioSwitchesASupplyAndReadsItsVoltageCurrentAndPower()
        {
            var dio = new DioControlClass();
            try
            {
                dio.SupplySwitch(3, DioControlClass.State.ON);
                double volt = dio.ReadVolt(3);
                Assert.True(volt > 0);
                Assert.Equal(1.5, dio.ReadCurr(3));
                // Power is expected as volt x current rounded to a whole number, e.g. 12.5 V x 1.5
                // A = 18.75, which gives 19.
                Assert.Equal(Math.Round(volt * 1.5), dio.ReadPower(3));
                // Channel 3 sits at index 2 of the ReadAll arrays: the arrays are zero-based,
                // while channel numbers start at 1.
                Assert.Equal(volt, dio.ReadAllVolt()[2]);
                dio.SupplySwitch(3, DioControlClass.State.OFF);
                Assert.Equal(0, dio.ReadVolt(3));
                Assert.Equal(0, dio.ReadAllCurr()[2]);
            }
            finally
            {
                dio.portClose();
            }
        }

        [Fact]
        public void InternalSupplyUnlocksAndItsSettingReachesASwitchedChannel()
        {
            var power = new RainwormPower();
            var dio = new DioControlClass();
            try
            {
                // UnlockKey must succeed before powerSetting. The channel then switched on through
                // the DIO reads back the 12.5 V set on the internal supply.
                Assert.True(power.UnlockKey());
                power.powerSetting(12.5, 2);
                dio.SupplySwitch(1, DioControlClass.State.ON);
                Assert.Equal(12.5, dio.ReadVolt(1));
            }
            finally
            {
                // Restores 28 V / 3 A and switches channel 1 off even when an assertion fails, so
                // later tests start from the same supply state.
                power.powerSetting(28, 3);
                dio.SupplySwitch(1, DioControlClass.State.OFF);
                power.portClose();
                dio.portClose();
            }
        }

        [Fact]
        public void PcmBoardTakesTheSettingAndReturnsWhatIsSent()
        {
            var pcm = new PcmControl();
            try
            {
                Assert.True(pcm.Setting("UART", "ODD", 115200));
                // With no delay there is no time for a reply, so DataSend returns false; the reply
                // is read by OnlyRead after 100 ms instead.
                Assert.False(pcm.DataSend(new byte[] { 0x55, 0xAA }, 0));    // no reply within no delay
                Thread.Sleep(100);
                Assert.Equal(new byte[] { 0xF0, 0x0F, 0x03, 0x00, 0x00, 0x02, 0x55, 0xAA }, pcm.OnlyRead());
                // A second OnlyRead gives null, which shows the first one consumed the buffered
                // reply.
                Assert.Null(pcm.OnlyRead());
            }
            finally
            {
                pcm.portClose();
            }
        }

        [Fact]
        public void UnitPortOpenedTwiceSendsTheControlFrame()
        {
            var port = new TransmitterSerialPort();
            try
            {
                // Opening COM3 a second time must neither throw nor break the port: the frame sent
                // afterwards still has to arrive.
                port.SerialOpen("COM3");
                port.SerialOpen("COM3");
                port.DUT_Transmitter_Ctrol1(0x01, 0x12);
                Thread.Sleep(200);
                // The 200 ms sleep gives the receiving side time to write the frame, as spaced
                // hex, to unit.txt.
                Assert.Equal("EB 90 01 12", File.ReadAllText(Path.Combine(Bench.Dir, "unit.txt")).Trim());
            }
            finally
            {
                port.SerialClose();
            }
        }

        [Fact]
        public void GpioSwitchControlSendsTheSwitchBytes()
        {
            var gpio = new PcGpio();
            gpio.InitSetOut();
            gpio.SwitchControl(1);
            string[] log = File.ReadAllLines(Path.Combine(Bench.Dir, "inpout32.log"));
            // Only the last two log lines are compared, so writes logged earlier (by InitSetOut or
            // by other tests) do not matter.
            Assert.Equal(new[] { "addr 0x40 reg 2 <- 0x00", "addr 0x40 reg 3 <- 0x20" }, log.Skip(log.Length - 2));
        }

        [Fact]
        public void Crc16OfAModbusReadFrame()
        {
            Assert.Equal(new byte[] { 0x84, 0x0A }, new MySerial().crc16(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 }));
        }

        [Fact]
        public void DcSupplyKeepsItsSettingsOverVisa()
        {
            var dc = new CommonVisaResource();
            Assert.True(dc.Open("GPIB0::5::INSTR"));
            Assert.True(dc.Write("VOLTage 28 V\n"));
            Assert.Equal("1\n", dc.Query("*OPC?\n"));
            // The voltage written above is read back in the supply's own reply format, unit and
            // newline included.
            Assert.Equal("28 V\n", dc.Query("VOLT?\n"));
            dc.Close();
            // After Close, Write reports failure by returning false rather than by throwing.
            Assert.False(dc.Write("VOLTage 30 V\n"));
        }
    }
}
