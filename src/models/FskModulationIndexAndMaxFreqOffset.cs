/*
 * Measures FSK deviation on a spectrum analyser. Run configures the analyser from the test node's
 * parameters, reads a peak-marker frequency, switches the device under test through the serial
 * client, and reads a second peak frequency. The difference between the two readings becomes a
 * maximum frequency offset and a modulation index. Results go to the shared test table and to a
 * sheet of an Excel template, and the template is saved at the end of each call.
 * PsaPeakValue_Tracedata finds the trace maximum itself instead of using the marker.
 * LoadModulationWorkBook and ReadParameters build a MatchModulaPara lookup from
 * config/ModulationMode.xlsx, keyed by the first column.
 */
using System;
using AppLibs.Devices;
using Spire.Xls;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using DallaRia.com;
using System.IO;

namespace DallaRia.models
{
    /// <summary>
    /// Fsk调制指数及最大频偏指标测试
    /// </summary>
    class FskModulationIndexAndMaxFreqOffset : BaseModel
    {
        /// <summary>
        /// Lookup of modulation index and maximum offset by the first-column text of the table;
        /// only LoadModulationWorkBook fills it.
        /// </summary>
        public class MatchModulaPara
        {
            /// <summary>
            /// 关系对应表中的功率调制系数各个参值
            /// </summary>
            public Dictionary<string, ModulationMatchParameter> ModulaParameters;//到调制系数表里面在进行配置

            public MatchModulaPara()
            {
                ModulaParameters = new Dictionary<string, ModulationMatchParameter>();
            }

            /// <summary> 调制系数表中的调制指数
            ///  
            /// </summary>
            public string GetModulaParameter(string name)
            {
                // Both getters return null for a null or empty name or an unknown key. Keys are
                // stored untrimmed, so a name matches only the exact cell text, including any
                // spaces.
                if (string.IsNullOrEmpty(name))
                    return null;
                if (!ModulaParameters.ContainsKey(name))
                    return null;
                else
                {
                    // Stored values come only from rows whose three cells were all non-empty, so
                    // Trim always has a string to work on.
                    return ModulaParameters[name].CfgModulation.Trim();
                }
            }

            /// <summary> 调制系数表中的最大频偏
            ///  
            /// </summary>
            public string GetFreqOffsetParameter(string name)
            {
                if (string.IsNullOrEmpty(name))
                    return null;
                if (!ModulaParameters.ContainsKey(name))
                    return null;
                else
                {
                    return ModulaParameters[name].CfgFreqOffset.Trim();
                }
            }
        }
        /// <summary>
        /// 对应表中的参数表
        /// </summary>
        public class ModulationMatchParameter
        {
            /// <summary>
            /// One table row: column 1 is the key, column 2 the modulation index and column 3 the
            /// maximum offset, all kept as raw cell text.
            /// </summary>
            public string CfgRelative { get; set; }

            public string CfgModulation { get; set; }

            public string CfgFreqOffset { get; set; }
        }

        /// <summary>
        /// Settings for one run, read from the test node; the four analyser strings are sent to the
        /// instrument unchanged.
        /// </summary>
        public class ConfigParameter
        {
            public string ComPort { get; set; }
            public double OutLoss { get; set; }

            public double StartFrequency { get; set; }

            public double StepFrequency { get; set; }

            public int FrequencyNumber { get; set; }

            public double StopFrequency { get; set; }

            public string SPAN { get; set; }
            public string REF { get; set; }

            public string RBW { get; set; }
            public string VBW { get; set; }

            public int ControlDelay { get; set; }

            public double LimitOffset { get; set; }

            public double ShakeCompensate { get; set; }

            public double ModulationIndexLower { get; set; }

            public double ModulationIndexUpper { get; set; }

            public double BitRate { get; set; }


        }
        /// <summary>
        /// 数据
        /// </summary>
        public class OutData
        {
            /// <summary>
            /// Result arrays are indexed by point number, so each has PointTotal slots; values are
            /// stored as rounded decimal strings.
            /// </summary>
            public string[] ModulationIndex { get; set; }

            public string[] leftModulationIndex { get; set; }

            public string[] rightModulationIndex { get; set; }

            public string[] MaxFreqOffset { get; set; }

            public string[] leftFreqOffset { get; set; }

            public string[] rightFreqOffset { get; set; }
        }
        /// <summary>
        /// 构造——为测试模块命名
        /// </summary>
        public FskModulationIndexAndMaxFreqOffset()
        {
            this.TemplateName = "FSK调制指数及最大频偏指标测试";
        }
        /// <summary>
        /// Returns false without measuring if the analyser is missing, the template sheet cannot be
        /// opened, or a required setting is absent. Otherwise it measures the one point given by
        /// parameters.PointIndex and returns true.
        /// </summary>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            ShowMessage(MsgType.Info, string.Format("第{0}个频点FSK调制指数及最大频偏指标测试开始", parameters.PointIndex));
            DataType data_ModulationIndex = new DataType();
            DataType data_MaxFreqOffset = new DataType();
            AppLibs.Devices.IVISA psa = belleno.GetDevice("频谱仪");
            if (psa == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            
            Workbook book;
            Worksheet sheet;
            // The sheet is checked before any instrument command is sent, so a missing template
            // leaves the analyser untouched.
            OpenExcel("FSK调制系数", out book, out sheet);
            if (sheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + this.belleno.TestProject + "模板.xlsx");
                return false;
            }

            OutData outData = new OutData();
            ConfigParameter cf = new ConfigParameter();
            cf.SPAN = parameters.Parameters.GetParameter<string>("扫描带宽（SPAN）");
            cf.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            cf.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            cf.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            cf.LimitOffset = parameters.Parameters.GetParameter<double>("临界偏移");
            cf.ShakeCompensate = parameters.Parameters.GetParameter<double>("抖动补偿");
            cf.ModulationIndexLower = parameters.Parameters.GetParameter<double>("调制系数下限");
            cf.ModulationIndexUpper = parameters.Parameters.GetParameter<double>("调制系数上限");
            cf.BitRate = parameters.Parameters.GetParameter<double>("码率");

            // A numeric setting of 0 counts as missing, so a lower limit of exactly 0 also stops
            // the test.
            if (cf.SPAN == null || cf.REF == null || cf.RBW == null || cf.VBW == null
                || cf.ModulationIndexLower == 0
                || cf.ModulationIndexUpper == 0 || cf.BitRate == 0)
            {
                this.ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
          
            // These arrays are local and created anew on each call, so only the PointIndex slot is
            // ever filled. PointIndex must be below PointTotal, or the stores throw.
            double[] Freqvalue1 = new double[parameters.PointTotal];
            double[] Freqvalue2 = new double[parameters.PointTotal];

            outData.ModulationIndex = new string[parameters.PointTotal];
            outData.leftModulationIndex = new string[parameters.PointTotal];
            outData.rightModulationIndex = new string[parameters.PointTotal];

            outData.MaxFreqOffset = new string[parameters.PointTotal];
            outData.leftFreqOffset = new string[parameters.PointTotal];
            outData.rightFreqOffset = new string[parameters.PointTotal];

            // Each setting is followed by an "OPC" query whose reply is discarded, so the next
            // command is sent only after that query has returned.
            psa.Write("仪器复位");
            psa.Query("OPC");
            psa.Write("SPAN", new string[] { cf.SPAN });
            psa.Query("OPC");
            psa.Write("RBW", new string[] { (cf.RBW) });
            psa.Query("OPC");
            psa.Write("VBW", new string[] { (cf.VBW) });
            psa.Query("OPC");
            psa.Write("REF", new string[] { (cf.REF) });
            psa.Query("OPC");
            psa.Write("MARK打开", new string[] { "1" });
            psa.Query("OPC");

            psa.Write("CENTER", new string[] { parameters.CenterFreq.ToString() });
            psa.Query("OPC");

            // Single-sweep mode, one sweep, then a peak search, so the marker frequency read below
            // comes from a finished trace taken before the device is switched.
            psa.Write("SingleOrCont", new string[] { "0" });
            psa.Query("OPC");
            psa.Write("单次扫描");
            psa.Query("OPC");
            psa.Write("PEAK", new string[] { "1" });
            psa.Query("OPC");
            Freqvalue1[parameters.PointIndex] = double.Parse(psa.Query("读MARK频率", new string[] { "1" }));
            psa.Query("OPC");
            // Switches the device under test with code 0, then waits the shared ControlDelay
            // before the second sweep.
            belleno.SerialClient.DUT_Transmitter_Ctrol(belleno.ThridByte, belleno.FourthByte, 0);//码点设置
            Thread.Sleep(belleno.ControlDelay);
            //读频点

             psa.Write("SingleOrCont", new string[] { "0" });
            psa.Query("OPC");
            psa.Write("单次扫描");
            psa.Query("OPC");
            psa.Write("PEAK", new string[] { "1" });
            psa.Query("OPC");
            // Repeats the first reading's sequence, setting the sweep mode again before sweeping.
            Freqvalue2[parameters.PointIndex] = double.Parse(psa.Query("读MARK频率", new string[] { "1" }));
            psa.Query("OPC");
            //测试结果保存
            outData.MaxFreqOffset[parameters.PointIndex] = Math.Round(Math.Abs(Freqvalue1[parameters.PointIndex] - Freqvalue2[parameters.PointIndex]) / 1000000, 2).ToString();
            // The index divides the unrounded MHz offset by half the bit rate, then rounds: 0.05
            // MHz with BitRate 0.1 gives 0.05 / 0.05 = 1. BitRate cannot be zero here because of
            // the earlier check.
            outData.ModulationIndex[parameters.PointIndex] = Math.Round((Math.Abs(Freqvalue1[parameters.PointIndex] - Freqvalue2[parameters.PointIndex]) / 1000000) / (cf.BitRate / 2), 2).ToString();
            data_ModulationIndex.Lower = cf.ModulationIndexLower;
            data_ModulationIndex.Upper = cf.ModulationIndexUpper;
            data_ModulationIndex.Test_name = parameters.Channel + "-FSK调制系数" + "测试" + "-" + parameters.CenterFreq.ToString() + "MHz";
            data_MaxFreqOffset.Test_name = parameters.Channel + "-FSK最大频偏(MHz)" + "-" + parameters.CenterFreq.ToString() + "MHz";
                // TestVal is parsed back from the rounded strings, so reported values keep at most
                // two decimals.
                data_ModulationIndex.TestVal = double.Parse(outData.ModulationIndex[parameters.PointIndex]);
                data_MaxFreqOffset.TestVal = double.Parse(outData.MaxFreqOffset[parameters.PointIndex]);
                // Only the modulation index is checked against limits, inclusive at both ends. The
                // offset row takes the same verdict and is written with "/" for both limits.
                if (data_ModulationIndex.TestVal >= data_ModulationIndex.Lower && data_ModulationIndex.TestVal <= data_ModulationIndex.Upper)
                {
                    data_ModulationIndex.Result = "是";
                    data_MaxFreqOffset.Result = "是";
                }
                else
                {
                    data_ModulationIndex.Result = "否";
                    data_MaxFreqOffset.Result = "否";
                }
             
            // Rows are added to the shared test table before the Excel sheet is written.
            belleno.TestTableAddCell(belleno.Serial, data_MaxFreqOffset.Test_name, belleno.SystemChofSerial, "/", "/", data_MaxFreqOffset.TestVal.ToString(), data_MaxFreqOffset.Result);
            belleno.TestTableAddCell(belleno.Serial, data_ModulationIndex.Test_name, belleno.SystemChofSerial, data_ModulationIndex.Lower.ToString(), data_ModulationIndex.Upper.ToString(), data_ModulationIndex.TestVal.ToString(), data_ModulationIndex.Result);
            

            // The channel decides the sheet slots: 1 and 3 for 通道1, 2 and 4 for 通道2. Any other
            // channel writes nothing to the sheet, but the book is still saved.
            if (parameters.Channel == "通道1")
            {
                WriteExcelData(sheet, parameters.PointIndex, 1, data_ModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(), data_ModulationIndex.Upper.ToString(), data_ModulationIndex.TestVal.ToString(), data_ModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 3, data_MaxFreqOffset.Test_name, "/", "/", data_MaxFreqOffset.TestVal.ToString(), data_MaxFreqOffset.Result);
            }
            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(sheet, parameters.PointIndex, 2, data_ModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(), data_ModulationIndex.Upper.ToString(), data_ModulationIndex.TestVal.ToString(), data_ModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 4, data_MaxFreqOffset.Test_name, "/", "/", data_MaxFreqOffset.TestVal.ToString(), data_MaxFreqOffset.Result);
            }

            SaveExcel(book);
            ShowMessage(MsgType.Info, string.Format("第{0}个频点FSK调制指数及最大频偏指标测试结束", parameters.PointIndex));
            return true;
        }


        /// <summary>
        /// 读取最大幅度和最大值，频率
        /// </summary>
        public void PsaPeakValue_Tracedata(AppLibs.Devices.IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            // Sweeps once, reads the trace as comma-separated numbers, and returns its maximum in
            // Y_Maxvalue. X_Maxvalue stays 0 unless IsReturnX is set. An empty or non-numeric
            // reply makes double.Parse throw.
            Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
            psa.Write("单次扫描");               
            psa.Query("OPC");
            string Result_Traceval = psa.Query("读曲线");

            string[] _Result_Traceval = Result_Traceval.Split(',');
            double[] _dbm_double = new double[_Result_Traceval.Length];
            for (int i = 0; i < _Result_Traceval.Length; i++)
            {
                _dbm_double[i] = double.Parse(_Result_Traceval[i]);
            }
            Y_Maxvalue = _dbm_double.Max();//最大幅度的
            if (IsReturnX)
            {
                // IndexOf finds the first point equal to the maximum. Y is rounded only
                // afterwards, so this comparison is exact.
                int index_ = Array.IndexOf(_dbm_double, Y_Maxvalue);
                double QSP = double.Parse(psa.Query("读起始频率"));
                double ZZP = double.Parse(psa.Query("读截止频率"));
                double pointnumber = double.Parse(psa.Query("测试点数读取"));
                // Maps the point index linearly across the span: start 100e6, stop 200e6, 1001
                // points and index 500 give 100e6 + 100e6 * 500 / 1000 = 150e6.
                X_Maxvalue = QSP + (ZZP - QSP) * index_ / (pointnumber - 1);
             
            }
            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }

        /// <summary>
        /// Reads config/ModulationMode.xlsx under the bundle directory and returns null with an
        /// error message if the file is missing; otherwise it returns a lookup that may be empty.
        /// </summary>
        public MatchModulaPara LoadModulationWorkBook()
        {
            MatchModulaPara Para = new MatchModulaPara();
            string excelfile = Path.Combine(Bundle.bundle.BundleDir, "config", "ModulationMode.xlsx");
            if (!File.Exists(excelfile))
            {
                ShowMessage(MsgType.Error, "找不到ModulationMode.xlsx");
                return null;
            }
            Spire.Xls.Workbook workbook = new Spire.Xls.Workbook();
            workbook.LoadFromFile(excelfile);
            Spire.Xls.Worksheet sheet = workbook.Worksheets[0];
            int row = 0;
            int endNum = 0;
            // Scans column 1 of the first sheet over rows 1 to 200 and stops early after six
            // consecutive empty cells; every row reading exactly 功率变化(dB) after trimming loads the
            // table beneath it.
            while (row++ < 200)
            {
                string c1 = sheet.Range[row, 1].Value2 == null ? "" : sheet.Range[row, 1].Value2.ToString();
                c1 = c1.Trim();
                if (string.IsNullOrEmpty(c1))
                {
                    endNum++;
                    if (endNum > 5)
                    {
                        break;
                    }
                }
                else
                {
                    endNum = 0;
                }
                if (c1.Equals("功率变化(dB)"))
                {
                    List<ModulationMatchParameter> list = ReadParameters(sheet, row);
                    foreach (ModulationMatchParameter m in list)
                    {
                        // On a duplicate key, the first entry is kept and an error is shown for
                        // each later one.
                        if (Para.ModulaParameters.ContainsKey(m.CfgRelative))
                        {
                            ShowMessage(MsgType.Error, string.Format("调制对应表：{0} 存在同名参数：{1},无法重复添加参数", sheet.Name, m.CfgRelative));
                        }
                        else
                            Para.ModulaParameters.Add(m.CfgRelative, m);
                    }
                }
            }
            return Para;
        }
        /// <summary>
        /// Returns the rows under the header at rowIndex. If the three header cells differ from the
        /// expected titles (compared untrimmed), it shows an error and returns an empty list.
        /// </summary>
        private List<ModulationMatchParameter> ReadParameters(Spire.Xls.Worksheet sheet, int rowIndex)
        {
            List<ModulationMatchParameter> matchList = new List<ModulationMatchParameter>();
            string cell1 = sheet.Range[rowIndex, 1].Value2 == null ? "" : sheet.Range[rowIndex, 1].Value2.ToString();
            string cell2 = sheet.Range[rowIndex, 2].Value2 == null ? "" : sheet.Range[rowIndex, 2].Value2.ToString();
            string cell3 = sheet.Range[rowIndex, 3].Value2 == null ? "" : sheet.Range[rowIndex, 3].Value2.ToString();
            if (cell1 == "功率变化(dB)" && cell2 == "调制指数(mf)" && cell3 == "最大频偏(KHz)")
            {
                //do nothing
            }
            else
            {
                ShowMessage(MsgType.Error, "'调制对应表'行首标题位置和格式不正确");
                return matchList;
            }
            int row = rowIndex;
            // Reads at most 100 rows, from rowIndex+1 to rowIndex+100, and stops at the first row
            // with any empty cell.
            while (row++ < (rowIndex + 100))
            {
                cell1 = sheet.Range[row, 1].Value2 == null ? "" : sheet.Range[row, 1].Value2.ToString();
                cell2 = sheet.Range[row, 2].Value2 == null ? "" : sheet.Range[row, 2].Value2.ToString();
                cell3 = sheet.Range[row, 3].Value2 == null ? "" : sheet.Range[row, 3].Value2.ToString();
                if (!string.IsNullOrEmpty(cell1) && !string.IsNullOrEmpty(cell2) && !string.IsNullOrEmpty(cell3))
                {
                    ModulationMatchParameter mmp = new ModulationMatchParameter();
                    mmp.CfgRelative = cell1;
                    mmp.CfgModulation = cell2;
                    mmp.CfgFreqOffset = cell3;
                    matchList.Add(mmp);
                }
                else
                {
                    break;
                }
            }
            return matchList;
        }
    }
}
