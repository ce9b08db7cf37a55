/*
 * Measures noise power spectral density at one frequency point on a spectrum analyzer, judges it
 * against configured limits and records the result in both the test table and an Excel sheet. Run
 * reads its limits and analyzer settings from the test node, sets up a channel-power measurement,
 * takes a single sweep at the point's center frequency and reads the value. The command path
 * branches on whether the analyzer's identification reply contains a particular model string. Each
 * Write is followed by an OPC query, so the next command waits for the previous one to finish. The
 * workbook is opened at the start and saved only on the success path at the end.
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
    class NoisePowerDensity : BaseModel
    {
        /// <summary>
        /// Settings and limits for one run; Run fills only the bandwidth, level and limit members
        /// from the test node.
        /// </summary>
        public class ConfigParameter
        {
            public String ComPort { get; set; }

            public double OutLoss { get; set; }

            public double StartFrequency { get; set; }

            public double StepFrequency { get; set; }

            public int FrequencyNumber { get; set; }

            public double StopFrequency { get; set; }

            public string SPAN { get; set; }

            public string CHSPAN { get; set; }
            public String ACHBand { get; set; }

            public String REF { get; set; }

            public String RBW { get; set; }

            public String VBW { get; set; }
            public int ControlDelay { get; set; }

            public double NoisePowerUpper { get; set; }
            public double NoisePowerLower { get; set; }
        }

        public class OutData
        {
            public string[] NoisePower { get; set; }
        }

        public NoisePowerDensity() : base()
        {
            TemplateName = "噪声功率谱密度测试";
        }

        /// <summary>
        /// Returns false before any instrument command when the analyzer, the template sheet or a
        /// required setting is missing; otherwise returns true once the value is recorded and the
        /// workbook saved.
        /// </summary>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {

            #region 代码子模块初始化
            /////////////// 初始化变量 ///////////////
            ShowMessage(MsgType.Info, string.Format("第{0}个频点噪声功率谱密度测试开始", parameters.PointIndex));

            // The analyzer is looked up by its device name; a null result ends the run
            // immediately.
            IVISA psa = belleno.GetDevice("频谱仪");

            NoisePowerDensity.OutData outData2 = new NoisePowerDensity.OutData();
            DataType outData = new DataType();

            if (psa == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }

            //加载测试记录excel数据
            Workbook book;
            Worksheet sheet;
            // A null sheet from OpenExcel is treated as a missing template and stops the run.
            OpenExcel("噪声功率谱密度", out book, out sheet);
            if (sheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }

            /////////////// 加载测试配置文件 ///////////////
            NoisePowerDensity.ConfigParameter configParameter = new NoisePowerDensity.ConfigParameter();
            configParameter.CHSPAN = parameters.Parameters.GetParameter<string>("通道扫描带宽（SPAN）");
            configParameter.ACHBand = parameters.Parameters.GetParameter<string>("通道带宽");
            configParameter.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            configParameter.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            configParameter.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            configParameter.NoisePowerUpper = parameters.Parameters.GetParameter<double>("噪声功率谱密度上限");
            configParameter.NoisePowerLower = parameters.Parameters.GetParameter<double>("噪声功率谱密度下限");

            // A limit of exactly zero is treated the same as a missing setting, so a configured
            // limit of 0 also stops the run here.
            if (configParameter.CHSPAN == null || configParameter.ACHBand == null || configParameter.REF == null || configParameter.RBW == null || configParameter.VBW == null || configParameter.NoisePowerUpper == 0 || configParameter.NoisePowerLower == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #endregion
            #region 测试仪器准备
            /////////////// 测试仪器准备 ///////////////
            psa.Write("仪器复位");
            // Each OPC query blocks until the analyzer reports the preceding write complete, which
            // keeps the configuration steps in order.
            psa.Query("OPC");
            psa.Write("RBW", new string[] { configParameter.RBW });
            psa.Query("OPC");
            psa.Write("VBW", new string[] { configParameter.VBW });
            psa.Query("OPC");
            psa.Write("设置通道功率模式");
            psa.Query("OPC");
            // The model check picks between two command sets. The matched model uses dedicated
            // channel reference and attenuation settings. Any other analyzer gets plain reference,
            // attenuation and span commands, and marker 1 is switched on.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("设置通道REF", new string[] { "-20" });
                psa.Query("OPC");
                psa.Write("ATT", new string[] { "2" });
                psa.Query("OPC");
            }
            else
            {
                psa.Write("REF", new string[] { "-20" });
                psa.Query("OPC");
                psa.Write("MARK打开", new string[] { "1" });
                psa.Query("OPC");
                psa.Write("ATT", new string[] { "5" });
                psa.Query("OPC");
                psa.Write("SPAN", new string[] { configParameter.CHSPAN });
                psa.Query("OPC");
            }
            psa.Write("设置通道带宽", new string[] { configParameter.ACHBand });
            psa.Query("OPC");
            // On the matched model the channel span is set only after the channel bandwidth; other
            // analyzers already received their span above.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("设置通道SPAN", new string[] { configParameter.CHSPAN });
                psa.Query("OPC");
            }
            outData2.NoisePower = new string[parameters.PointTotal];
            #endregion

            // CenterFreq is sent as text, in the same unit that the test name below labels as MHz.
            psa.Write("CENTER", new string[] { parameters.CenterFreq.ToString() });
            psa.Query("OPC");

            psa.Write("单次扫描");
            psa.Query("OPC");
            //测试输出
            if (psa.Query("IDN").Contains("N9030"))
            {
                // The matched model reports the density directly, and the value is rounded to two
                // decimals; double.Parse throws if the reply is not numeric.
                double Y = double.Parse(psa.Query("读通道噪声功率谱密度"));
                outData.TestVal = Math.Round(Y, 2);
            }
            else
            {
                double Y1 = double.Parse(psa.Query("读通道功率"));
                // Other analyzers return total channel power, so the density is derived by
                // subtracting 10·log10 of the bandwidth value times 1000. For example, a bandwidth
                // of 3 and a -40 reading give -40 - 10·log10(3000) ≈ -40 - 34.77 = -74.77 after
                // rounding.
                outData.TestVal = Math.Round(Y1 - 10 * Math.Log10(double.Parse(configParameter.ACHBand) * 1000), 2);
            }

            //数据记录
            outData.Test_name = parameters.Channel + "-噪声功率谱密度(dBm/Hz)-" + parameters.CenterFreq.ToString() + "MHz";
            outData.Upper = configParameter.NoisePowerUpper;
            outData.Lower = configParameter.NoisePowerLower;
            // Both limits are inclusive, so a value equal to either bound counts as in range.
            if (outData.TestVal >= outData.Lower && outData.TestVal <= outData.Upper)
            {
                outData.Result = "是";
            }
            else
            {
                outData.Result = "否";
            }
            // Every run adds one row to the test table, whatever the channel.
            belleno.TestTableAddCell(belleno.Serial, outData.Test_name, belleno.SystemChofSerial, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);

            // Only the two known channel names are written to the sheet, in column 1 or 2 of the
            // row chosen by PointIndex; any other channel is recorded in the test table alone.
            if (parameters.Channel == "通道1")
            {
                WriteExcelData(sheet, parameters.PointIndex, 1, outData.Test_name, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
            }
            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(sheet, parameters.PointIndex, 2, outData.Test_name, outData.Lower.ToString(), outData.Upper.ToString(), outData.TestVal.ToString(), outData.Result);
            }
            // Restores the analyzer after the reading: the matched model returns to spectrum mode,
            // while others set marker 1 back to normal and switch all markers off.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("设置频谱测试模式");
                psa.Query("OPC");

            }
            else
            {
                psa.Write("设置MARK为常规", new string[] { "1" });
                psa.Query("OPC");
                psa.Write("关闭所有MARK");
                psa.Query("OPC");
            }
            SaveExcel(book);
            ShowMessage(MsgType.Info, string.Format("第{0}个频点噪声功率谱密度测试结束", parameters.PointIndex));
            return true;
        }

        /// <summary>
        /// Takes one sweep, parses the comma-separated trace into numbers and returns the largest
        /// level rounded to three decimals; X_Maxvalue stays 0 unless IsReturnX is set.
        /// </summary>
        public void PsaPeakValue_Tracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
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
                int x = Array.IndexOf(dbl, Y_Maxvalue);
                // Array.IndexOf returns the first point holding the peak, so ties resolve to the
                // lowest index. The index maps linearly across the sweep: with start 100, stop 200
                // and 1001 points, index 250 gives 100 + 100·250/1000 = 125, in the analyzer's own
                // frequency unit.
                double startfre = double.Parse(psa.Query("读起始频率"));
                double endfre = double.Parse(psa.Query("读截止频率"));
                double testpoint = double.Parse(psa.Query("测试点数读取"));
                X_Maxvalue = startfre + (endfre - startfre) * x / (testpoint - 1);
            }

            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }
    }
}
