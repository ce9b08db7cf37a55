/*
 * Measures phase noise at a set of offset frequencies for one frequency point, judges each reading
 * and the highest one against configured limits, and records them in the test table and an Excel
 * sheet. Run loads its settings from the test node, then takes one of two paths depending on
 * whether the analyzer's identification reply contains a particular model string. One path uses a
 * dedicated phase-noise mode read through a marker. The other runs a peak search that re-centers
 * on the carrier, followed by delta-marker readings. Readings are stored in a point-by-offset
 * array, and the summary takes their maximum. PsaPeakValue_Tracedata supplies the carrier
 * frequency for the second path.
 */
using AppLibs.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Spire.Xls;
using DallaRia.com;

namespace DallaRia.models
{
    class PhaseNoise : BaseModel
    {
        public class ConfigParameter
        {
            public String ComPort { get; set; }

            public double OutLoss { get; set; }

            public double StartFrequency { get; set; }

            public double StepFrequency { get; set; }

            public int FrequencyNumber { get; set; }

            public double StopFrequency { get; set; }

            public double[] PNosieOffsetFreq { get; set; }

            public string SPAN { get; set; }

            public String REF { get; set; }

            public String PNoiseREF { get; set; }
            public String RBW { get; set; }

            public String VBW { get; set; }

            public int ControlDelay { get; set; }

            public double PhaseNoiseUpper { get; set; }
            public double PhaseNoiseLower { get; set; }
        }

        /// <summary>
        /// Rows are frequency points and columns are offsets; Run fills only the row for the
        /// current point.
        /// </summary>
        public class OutData
        {
            public double[,] PhaseNoise { get; set; }
        }

        public PhaseNoise() : base()
        {
            TemplateName = "相位噪声测试";
        }

        /// <summary>
        /// Returns false before any instrument command when the analyzer, the template sheet or a
        /// required setting is missing.
        /// </summary>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {

            #region 代码子模块初始化
            /////////////// 初始化变量 ///////////////
            ShowMessage(MsgType.Info, string.Format("第{0}个频点相位噪声测试开始", parameters.PointIndex));


            IVISA psa = belleno.GetDevice("频谱仪");

            double X_Maxvalue = 0, Y_Maxvalue = 0;

            BaseModel.DataType outData = new BaseModel.DataType();
            PhaseNoise.OutData outData2 = new PhaseNoise.OutData();

            if (psa == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            //加载测试记录excel数据
            Workbook book;
            Worksheet sheet;
            OpenExcel("相位噪声", out book, out sheet);
            if (sheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }
            /////////////// 加载测试配置文件 ///////////////
            PhaseNoise.ConfigParameter configParameter = new PhaseNoise.ConfigParameter();
            // The offsets are in Hz: they are divided by 1000 below for the KHz label and the
            // delta-marker setting.
            configParameter.PNosieOffsetFreq = parameters.Parameters.GetParameterToArray<double>("相位噪声偏置频率");
            configParameter.SPAN = parameters.Parameters.GetParameter<string>("扫描带宽（SPAN）");
            configParameter.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            configParameter.PNoiseREF = parameters.Parameters.GetParameter<string>("相位噪声模式参考电平（REF）");
            configParameter.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            configParameter.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            configParameter.PhaseNoiseUpper = parameters.Parameters.GetParameter<double>("相位噪声上限");
            configParameter.PhaseNoiseLower = parameters.Parameters.GetParameter<double>("相位噪声下限");




            // Zero limits count as missing; the phase-noise reference level is not part of this
            // check.
            if (configParameter.SPAN == null || configParameter.REF == null || configParameter.RBW == null || configParameter.VBW == null || configParameter.PhaseNoiseUpper == 0 || configParameter.PhaseNoiseLower == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }

            psa.Write("仪器复位");
            psa.Query("OPC");
            // Setup branches on the model string. The matched model switches into phase-noise
            // log-plot mode with its own reference level, while other analyzers turn on marker 1
            // and set the ordinary reference level.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("相位噪声测试模式");
                psa.Query("OPC");
                psa.Write("相位噪声LogPlot模式");
                psa.Query("OPC");
                psa.Write("相位噪声模式REF", new string[] { configParameter.PNoiseREF });
                psa.Query("OPC");
            }
            else
            {
                psa.Write("MARK打开", new string[] { "1" });
                psa.Query("OPC");
                psa.Write("REF", new string[] { configParameter.REF });
                psa.Query("OPC");
            }
            // The array is sized by PointTotal, so PointIndex must be below PointTotal when it
            // indexes a row below.
            outData2.PhaseNoise = new double[parameters.PointTotal, configParameter.PNosieOffsetFreq.Length];
            #endregion

            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("相位噪声载波频率设置", new string[] { parameters.CenterFreq.ToString() });
                psa.Query("OPC");
                psa.Write("相位噪声关闭平均");
                psa.Query("OPC");
                psa.Write("相位噪声测试");
                // No OPC query follows the start of the measurement, so this fixed 6000 ms sleep
                // is what gives it time to finish. Marker 1 is then tied to trace 1 for the
                // readings.
                Thread.Sleep(6000);
                psa.Write("相位噪声下设置Mark", new string[] { "1" });
                psa.Query("OPC");
                psa.Write("相位噪声下Mark标记Trace", new string[] { "1" });
                psa.Query("OPC");
            }
            else
            {
                //峰值搜索出射频频率 设置未中心频率作为下面的载波频率
                psa.Write("SPAN", new string[] { "0.1" });
                // A narrow span with automatic bandwidths around the nominal center is used to
                // locate the carrier. Single-sweep mode is selected before the peak search, so the
                // trace comes from one fresh sweep.
                psa.Query("OPC");
                psa.Write("RBWAUTO");
                psa.Query("OPC");
                psa.Write("VBWAUTO");
                psa.Query("OPC");
                psa.Write("CENTER", new string[] { parameters.CenterFreq.ToString() });
                psa.Query("OPC");
                psa.Write("SingleOrCont", new string[] { "0" });
                psa.Query("OPC");
                PsaPeakValue_Tracedata(psa, out Y_Maxvalue, out X_Maxvalue, true);
                // The peak position is divided by 1e6 before re-centering, so a carrier found at
                // 1.5e9 becomes center 1500, the unit CenterFreq is written in. The configured RBW
                // and VBW are applied only after this.
                psa.Write("CENTER", new string[] { (X_Maxvalue / 1000000).ToString() });
                psa.Query("OPC");
                psa.Write("RBW", new string[] { configParameter.RBW });
                psa.Query("OPC");
                psa.Write("VBW", new string[] { configParameter.VBW });
                psa.Query("OPC");
            }
            double[] PN = new double[configParameter.PNosieOffsetFreq.Length];
            double PN_Max = 0;
            outData.Upper = configParameter.PhaseNoiseUpper;
            outData.Lower = configParameter.PhaseNoiseLower;
            // Takes one reading per offset, and the identification is queried again on each pass
            // to pick the command set.
            for (int i = 0; i < configParameter.PNosieOffsetFreq.Length; i++)
            {
                if (psa.Query("IDN").Contains("N9030"))
                {
                    // On the matched model, marker 1 is moved to the offset in Hz and its
                    // phase-noise value is read directly, rounded to two decimals.
                    psa.Write("设置Mark频率Hz", new string[] { "1", configParameter.PNosieOffsetFreq[i].ToString() });
                    psa.Query("OPC");
                    string PNresult = psa.Query("读Mark相位噪声值", new string[] { "1" });
                    outData2.PhaseNoise[parameters.PointIndex, i] = Math.Round(double.Parse(PNresult), 2);

                }
                else
                {
                    // Other analyzers use a span of five times the offset in kHz, so a 10000 Hz
                    // offset gives span 50. After a single sweep and a peak on marker 1, a delta
                    // marker is placed the offset away (10 in the same example) and its noise
                    // value is read.
                    psa.Write("SPAN", new string[] { (configParameter.PNosieOffsetFreq[i] / 1000 * 5).ToString() });
                    psa.Query("OPC");
                    psa.Write("SingleOrCont", new string[] { "0" });
                    psa.Query("OPC");
                    psa.Write("单次扫描");
                    psa.Query("OPC");
                    psa.Write("PEAK", new string[] { "1" });
                    psa.Query("OPC");
                    psa.Write("相位噪声测试模式", new string[] { "1" });
                    psa.Query("OPC");

                    psa.Write("设置DELT频率", new string[] { "1", (configParameter.PNosieOffsetFreq[i] / 1000).ToString() });
                    psa.Query("OPC");

                    outData2.PhaseNoise[parameters.PointIndex, i] = Math.Round(double.Parse(psa.Query("读相位噪声", new string[] { "1" })), 2);
                }

                outData.Test_name = parameters.Channel + "-" + (configParameter.PNosieOffsetFreq[i] / 1000).ToString() + "KHz-相位噪声(dBc/Hz)-" + parameters.CenterFreq.ToString() + "MHz";
                // outData is reused for every offset, so its name, value and result are
                // overwritten on each pass after being recorded.
                outData.TestVal = outData2.PhaseNoise[parameters.PointIndex, i];
                if (outData2.PhaseNoise[parameters.PointIndex, i] >= outData.Lower && outData2.PhaseNoise[parameters.PointIndex, i] <= outData.Upper)
                {
                    outData.Result = "是";
                }
                else
                {
                    outData.Result = "否";
                }
                belleno.TestTableAddCell(belleno.Serial, outData.Test_name, belleno.SystemChofSerial, outData.Lower.ToString(), outData.Upper.ToString(), outData2.PhaseNoise[parameters.PointIndex, i].ToString(), outData.Result);

                if (parameters.Channel == "通道1")
                {
                    // Per-offset results go to column 1+2(i+1) or 2+2(i+1). Channel 1 uses columns
                    // 3, 5, 7… and channel 2 uses 4, 6, 8…, which leaves columns 1 and 2 for the
                    // summary written below.
                    WriteExcelData(sheet, parameters.PointIndex, 1 + 2 * (i + 1), outData.Test_name, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
                }
                else if (parameters.Channel == "通道2")
                {
                    WriteExcelData(sheet, parameters.PointIndex, 2 + 2 * (i + 1), outData.Test_name, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
                }

                PN[i] = outData2.PhaseNoise[parameters.PointIndex, i];

            }

            // The summary value is the highest reading across the offsets; an empty offset list
            // would make PN[0] throw.
            if (configParameter.PNosieOffsetFreq.Length > 1)
            {
                PN_Max = PN.Max();
            }
            else
            {
                PN_Max = PN[0];
            }

            outData.Test_name = parameters.Channel + "-相位噪声(dBc/Hz)-" + parameters.CenterFreq.ToString() + "MHz";
            outData.TestVal = PN_Max;
            // The limits are inclusive, as in the per-offset check.
            if (outData.TestVal >= outData.Lower && outData.TestVal <= outData.Upper)
            {
                outData.Result = "是";
            }
            else
            {
                outData.Result = "否";
            }
            belleno.TestTableAddCell(belleno.Serial, outData.Test_name, belleno.SystemChofSerial, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
            if (parameters.Channel == "通道1")
            {
                WriteExcelData(sheet, parameters.PointIndex, 1, outData.Test_name, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
            }
            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(sheet, parameters.PointIndex, 2, outData.Test_name, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
            }

            // Only the matched model gets a restore step, back to spectrum analyzer mode with
            // continuous sweep.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("SetSAMode");
                psa.Query("OPC");
                psa.Write("SingleOrCont", new string[] { "1" });
                psa.Query("OPC");
            }

            // Saving happens only on this success path; the early returns above leave the opened
            // workbook unsaved.
            SaveExcel(book);
            ShowMessage(MsgType.Info, string.Format("第{0}个频点相位噪声测试结束", parameters.PointIndex));
            return true;
        }

        /// <summary>
        /// Runs the same peak search as in the noise density model. It parses the comma-separated
        /// trace and returns the maximum rounded to three decimals. When IsReturnX is set, it also
        /// returns the peak's frequency, found by mapping the point index linearly across the
        /// sweep.
        /// </summary>
        public void PsaPeakValue_Tracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
            //Trace Data
            psa.Write("单次扫描");
            psa.Query("OPC");
            string str = psa.Query("读曲线");
            string[] strArry = str.Split(',');//用逗号进行分割
            double[] dbl = new double[strArry.Length];
            for (int j = 0; j < strArry.Length; j++)
            {
                dbl[j] = double.Parse(strArry[j]);
            }

            Y_Maxvalue = dbl.Max();

            if (IsReturnX)
            {
                //求最大值的位置
                int i = Array.IndexOf(dbl, Y_Maxvalue);
                // With start 1.4e9, stop 1.6e9 and 1001 points, a peak at index 500 maps to 1.4e9
                // + 0.2e9·500/1000 = 1.5e9; the first of several equal maxima is used.
                double startfre = double.Parse(psa.Query("读起始频率"));
                double endfre = double.Parse(psa.Query("读截止频率"));
                double testpoint = double.Parse(psa.Query("测试点数读取"));
                X_Maxvalue = startfre + (endfre - startfre) * i / (testpoint - 1);
            }

            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }
    }
}
