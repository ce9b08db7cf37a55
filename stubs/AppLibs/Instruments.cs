// Stand-ins for the bench instruments that the host's device service hands out: each is a
// DeviceParameter that is also an IVISA and logs every command it is given. The analyser and the
// power meter see one simulated transmitter, set in instruments.txt next to devices.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AppLibs.Host;

namespace AppLibs.Devices
{
    public abstract class VisaInstrument : DeviceParameter, IVISA
    {
        protected readonly ILog log;

        protected VisaInstrument(ILog log) { this.log = log; }

        /// <summary>Mono's grid combo column shows items and takes their value by ToString, not by DisplayMember/ValueMember.</summary>
        public override string ToString() { return DeviceHandle; }

        public void Write(string command, params string[] args)
        {
            Log("Write", command, args);
            if (Handle(command, args) == null) Unknown(command);
        }

        public string Query(string command, params string[] args)
        {
            Log("Query", command, args);
            string reply = Handle(command, args);
            if (reply == null) throw Unknown(command);
            return reply;
        }

        void Log(string kind, string command, string[] args)
        {
            if (log != null)
                log.WriteLog(LogLevel.Debug, DeviceType + " " + DeviceHandle, kind + " " + command + " " + string.Join(",", args ?? new string[0]));
        }

        Exception Unknown(string command)
        {
            var e = new InvalidOperationException(DeviceType + " 未知指令：" + command);
            if (log != null) log.WriteLog(LogLevel.Error, DeviceType + " " + DeviceHandle, e.Message);
            return e;
        }

        /// <summary>Carries out a command: the reply of a query, "" for a setting, null for an unknown command.</summary>
        protected abstract string Handle(string command, string[] args);

        protected static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        protected static string Str(double x) { return x.ToString(CultureInfo.InvariantCulture); }
    }

    /// <summary>Signal generator: listed by the device service; the models send it no commands.</summary>
    public class SignalGenerator : VisaInstrument
    {
        public SignalGenerator(ILog log) : base(log) { }

        protected override string Handle(string command, string[] args) { return null; }
    }

    /// <summary>The transmitter the instruments see: lines "name = value  # note" of instruments.txt.</summary>
    public static class Transmitter
    {
        static readonly Dictionary<string, double> s = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instruments.txt"))
            .Select(l => l.Split('#')[0].Split('=')).Where(p => p.Length == 2)
            .ToDictionary(p => p[0].Trim(), p => double.Parse(p[1], CultureInfo.InvariantCulture));

        public static double Get(string name) { return s[name]; }

        /// <summary>
        /// The carrier's shift in Hz: fsk_kHz while the unit's last control frame (unit.txt, written by
        /// the bench devices in the working directory) is a 5-byte frame with FSK code point 00, else 0.
        /// </summary>
        public static double FskShift()
        {
            string[] frame = File.Exists("unit.txt") ? File.ReadAllText("unit.txt").Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            return frame.Length == 5 && frame[4] == "00" ? Get("fsk_kHz") * 1e3 : 0;
        }

        /// <summary>Carrier power in mW.</summary>
        public static double Power { get { return Math.Pow(10, Get("carrier_dBm") / 10); } }
    }

    /// <summary>
    /// Spectrum analyser: keeps the settings that shape its readings (centre, span, start/stop, RBW,
    /// channel bandwidth, sweep mode, markers and delta markers) and reads everything from the
    /// transmitter at the first CENTER after 仪器复位: FM sidebands at f ± k·fm (levels Jk(index)²),
    /// harmonics n·f, a noise floor and phase noise. A trace point is the peak over its bin through a
    /// Gaussian RBW filter. Units: CENTER/START/STOP/SPAN/设置通道SPAN/设置MARK频率 MHz; RBW/
    /// 设置通道带宽/设置DELT频率 kHz; 设置Mark频率Hz Hz; frequencies read back in Hz.
    /// </summary>
    public class SpectrumAnalyser : VisaInstrument
    {
        double start, stop, rbw, chanBw, carrier;
        bool awaitCarrier;
        double[] swept;   // the trace of the last single sweep, kept while in single-sweep mode
        readonly Dictionary<int, double> markers = new Dictionary<int, double>();   // marker -> Hz
        readonly HashSet<int> deltas = new HashSet<int>();                           // relative to marker 1
        readonly int points = (int)Transmitter.Get("points");

        public SpectrumAnalyser(ILog log) : base(log) { Reset(); }

        void Reset()
        {
            start = 0; stop = 26.5e9; rbw = 3e6; chanBw = 2e6;
            swept = null; awaitCarrier = true;
            markers.Clear(); deltas.Clear();
        }

        protected override string Handle(string c, string[] a)
        {
            Func<int> m = () => int.Parse(a[0]);   // marker number
            switch (c)
            {
                case "仪器复位": Reset(); break;
                case "OPC": return "1";
                case "IDN": return "Keysight Technologies," + DeviceModel + ",SIM00001,A.00.00";
                case "CENTER": case "相位噪声载波频率设置":
                    double span = stop - start, f = Num(a[0]) * 1e6;
                    start = f - span / 2; stop = f + span / 2;
                    if (awaitCarrier) { carrier = f; awaitCarrier = false; }
                    break;
                case "SPAN": case "设置通道SPAN":
                    double mid = (start + stop) / 2, s = Num(a[0]) * 1e6;
                    start = mid - s / 2; stop = mid + s / 2;
                    break;
                case "START": start = Num(a[0]) * 1e6; break;
                case "STOP": stop = Num(a[0]) * 1e6; break;
                case "RBW": rbw = Num(a[0]) * 1e3; break;
                case "RBWAUTO": rbw = (stop - start) / 100; break;
                case "设置通道带宽": chanBw = Num(a[0]) * 1e3; break;
                case "SingleOrCont": swept = a[0] == "0" ? Sweep() : null; break;
                case "单次扫描": if (swept != null) swept = Sweep(); break;
                // Accepted; the noise-free simulation reads the same whatever they are.
                case "VBW": case "VBWAUTO": case "REF": case "设置通道REF": case "相位噪声模式REF": case "ATT":
                case "设置频谱测试模式": case "SetSAMode": case "设置通道功率模式": case "相位噪声测试模式": case "相位噪声LogPlot模式":
                case "相位噪声关闭平均": case "相位噪声测试": case "相位噪声下设置Mark": case "相位噪声下Mark标记Trace": case "打开MARK精度": break;
                case "MARK打开": Marker(m()); break;
                case "MARK关闭": markers.Remove(m()); deltas.Remove(m()); break;
                case "关闭所有MARK": markers.Clear(); deltas.Clear(); break;
                case "DELT打开": Marker(m()); deltas.Add(m()); break;
                case "设置MARK为常规": deltas.Remove(m()); break;
                case "PEAK": double[] t = Trace(); markers[m()] = Freq(Array.IndexOf(t, t.Max())); break;
                case "NextPeakLeft": markers[m()] = Freq(NextPeak(Trace(), Index(Marker(m())), -1)); break;
                case "NextPeakRight": markers[m()] = Freq(NextPeak(Trace(), Index(Marker(m())), 1)); break;
                case "设置MARK频率": markers[m()] = Num(a[1]) * 1e6; break;
                case "设置Mark频率Hz": markers[m()] = carrier + Num(a[1]); break;
                case "设置DELT频率": markers[m()] = Marker(1) + Num(a[1]) * 1e3; deltas.Add(m()); break;
                case "读MARK频率": return Str(Marker(m()));
                case "读MARK高精度频率": return Str(Tones().OrderBy(x => Math.Abs(x.Key - Marker(m()))).First().Key);
                case "读MARK功率": return Str(At(m()) - (deltas.Contains(m()) ? At(1) : 0));
                case "读DELT功率": return Str(At(m()) - At(1));
                case "读Mark相位噪声值": return Str(10 * Math.Log10(Noise(Marker(m())) / Transmitter.Power));
                case "读相位噪声": return Str(At(m()) - 10 * Math.Log10(rbw) - At(1));
                case "读曲线": case "读通道曲线": return string.Join(",", Trace().Select(y => y.ToString("0.###", CultureInfo.InvariantCulture)));
                case "读起始频率": return Str(start);
                case "读截止频率": return Str(stop);
                case "测试点数读取": return Str(points);
                case "读通道功率": return Str(ChannelPower());
                case "读通道噪声功率谱密度": return Str(ChannelPower() - 10 * Math.Log10(chanBw));
                default: return null;
            }
            return "";
        }

        double Marker(int m)
        {
            if (!markers.ContainsKey(m)) markers[m] = (start + stop) / 2;
            return markers[m];
        }

        /// <summary>The trace level at a marker.</summary>
        double At(int m) { return Trace()[Index(Marker(m))]; }

        double Freq(int i) { return start + (stop - start) * i / (points - 1); }

        int Index(double f) { return Math.Max(0, Math.Min(points - 1, (int)Math.Round((f - start) / (stop - start) * (points - 1)))); }

        double[] Sweep()
        {
            var tones = Tones().ToList();
            return Enumerable.Range(0, points).Select(i => Level(Freq(i), tones)).ToArray();
        }

        double[] Trace() { return swept ?? Sweep(); }

        /// <summary>The nearest peak from point i in direction dir that rises 6 dB above the lowest point passed.</summary>
        static int NextPeak(double[] t, int i, int dir)
        {
            double low = t[i];
            for (int j = i + dir; j > 0 && j < t.Length - 1; j += dir)
            {
                low = Math.Min(low, t[j]);
                if (t[j] >= t[j - dir] && t[j] > t[j + dir] && t[j] - low >= 6) return j;
            }
            return i;
        }

        /// <summary>Tones (Hz, mW): the carrier, moved by the unit's FSK code point, with its FM sidebands, and harmonics 2..5.</summary>
        IEnumerable<KeyValuePair<double, double>> Tones()
        {
            double fm = Transmitter.Get("fm_kHz") * 1e3, beta = Transmitter.Get("fm_index"), f0 = carrier + Transmitter.FskShift();
            for (int k = -10; k <= 10; k++)
                yield return new KeyValuePair<double, double>(f0 + k * fm, Transmitter.Power * Math.Pow(Bessel(Math.Abs(k), beta), 2));
            for (int n = 2; n <= 5; n++)
                yield return new KeyValuePair<double, double>(n * f0, Transmitter.Power * Math.Pow(10, -Transmitter.Get("harmonic_dBc") / 10));
        }

        /// <summary>Noise density (mW/Hz) at f: the floor plus the carrier's phase noise, falling 20 dB/decade beyond 1 kHz.</summary>
        double Noise(double f)
        {
            double offset = Math.Max(Math.Abs(f - carrier), 1e3);
            return Math.Pow(10, Transmitter.Get("noise_dBm_Hz") / 10) + Transmitter.Power * Math.Pow(10, Transmitter.Get("phase_noise_dBc_Hz") / 10) * Math.Pow(1e4 / offset, 2);
        }

        /// <summary>Trace level (dBm) at f: the highest response over the point's bin, plus the noise in the RBW.</summary>
        double Level(double f, List<KeyValuePair<double, double>> tones)
        {
            double half = (stop - start) / (points - 1) / 2, mw = Noise(f) * rbw;
            foreach (var t in tones)
            {
                double d = Math.Max(0, Math.Abs(f - t.Key) - half) / rbw;
                mw += t.Value * Math.Exp(-4 * Math.Log(2) * d * d);
            }
            return 10 * Math.Log10(mw);
        }

        /// <summary>Power (dBm) in the channel bandwidth around the centre.</summary>
        double ChannelPower()
        {
            double mid = (start + stop) / 2, step = chanBw / 1000, mw = 0;
            for (int i = 0; i < 1000; i++) mw += Noise(mid - chanBw / 2 + (i + 0.5) * step) * step;
            mw += Tones().Where(t => Math.Abs(t.Key - mid) <= chanBw / 2).Sum(t => t.Value);
            return 10 * Math.Log10(mw);
        }

        static double Bessel(int k, double x)
        {
            double term = Math.Pow(x / 2, k), sum = 0;
            for (int i = 2; i <= k; i++) term /= i;
            for (int j = 0; j < 30; j++)
            {
                sum += term;
                term *= -(x / 2) * (x / 2) / ((j + 1) * (j + 1 + k));
            }
            return sum;
        }
    }

    /// <summary>Power meter: reads the transmitter's carrier power, in dBm until 设置显示单位W.</summary>
    public class PowerMeter : VisaInstrument
    {
        bool watts;

        public PowerMeter(ILog log) : base(log) { }

        protected override string Handle(string command, string[] args)
        {
            switch (command)
            {
                case "设置显示单位W": watts = true; return "";
                case "Fetch测量功率": return Str(watts ? Transmitter.Power / 1000 : Transmitter.Get("carrier_dBm"));
                default: return null;
            }
        }
    }
}
