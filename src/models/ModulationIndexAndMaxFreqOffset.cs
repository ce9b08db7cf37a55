/*
 * Measures the modulation index and frequency deviation of a signal on a spectrum analyzer, one
 * frequency point per call, and records each value with a pass/fail mark. Run configures the
 * analyzer and places two delta markers on the nearest peaks left and right of the main peak. It
 * turns each relative level into a modulation index by nearest-match lookup in a table loaded from
 * ModulationMode.xlsx. The index, after a jitter compensation near the limits, is matched again to
 * get the frequency offset from the closest row. LoadModulationWorkBook and ReadParameters build
 * the MatchModulaPara table these lookups query; the nested classes carry settings, table rows and
 * per-point results.
 */
using AppLibs.Devices;
using Spire.Xls;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using DallaRia.com;

namespace DallaRia.models
{
    /// <summary>
    /// Holds no fields of its own, so every Run builds its settings, lookup table and result arrays
    /// afresh.
    /// </summary>
    class ModulationIndexAndMaxFreqOffset : BaseModel
    {
        public ModulationIndexAndMaxFreqOffset()
        {
            TemplateName = "调制指数及最大频偏指标测试";
        }

        /// <summary>
        /// Handles one point, parameters.PointIndex out of parameters.PointTotal; PointIndex must
        /// be below PointTotal or the marker and result arrays throw IndexOutOfRangeException.
        /// Returns false before any instrument command when the analyzer, template sheet, lookup
        /// table or a required setting is missing, and returns false if a measured level matches no
        /// table row. Otherwise it returns true, because pass or fail is recorded only as 是/否 in
        /// the test table and Excel sheet. The nodes argument is not read here.
        /// </summary>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            ShowMessage(MsgType.Info, string.Format("第{0}个频点调制指数及最大频偏指标测试开始", parameters.PointIndex));

            //物理设备配置 
            IVISA mySpectrumAnalyzer = belleno.GetDevice("频谱仪");

            //需要输出的相关参数 
            OutData outData = new OutData();
            //调制系数
            DataType data_ModulationIndex = new DataType();
            DataType data_leftModulationIndex = new DataType();
            DataType data_rightModulationIndex = new DataType();
            //最大频偏
            DataType data_MaxFreqOffset = new DataType();
            DataType data_leftFreqOffset = new DataType();
            DataType data_rightFreqOffset = new DataType();

            if (mySpectrumAnalyzer == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }

            // Excel打开
            Workbook workbook = null;
            Worksheet sheet = null;
            // A null sheet is treated as a missing template; the same workbook is saved by
            // SaveExcel at the end, after the WriteExcelData calls have filled this sheet.
            OpenExcel("调制系数", out workbook, out sheet);
            if (sheet is null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }

            //读取调制指标参数到字典里
            // A null table means ModulationMode.xlsx was missing; the error has already been shown
            // by LoadModulationWorkBook.
            MatchModulaPara modulaPara = LoadModulationWorkBook();
            if (modulaPara == null)
            {
                return false;
            }

            //获取配置文件中参数配置 
            ConfigParameter config = new ConfigParameter();
            // The four text settings are sent to the analyzer as they are; the four doubles feed
            // the limit check and the jitter compensation further down.
            config.SPAN = parameters.Parameters.GetParameter<string>("扫描带宽（SPAN）");
            config.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            config.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            config.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            config.LimitOffset = parameters.Parameters.GetParameter<double>("临界偏移");
            config.ShakeCompensate = parameters.Parameters.GetParameter<double>("抖动补偿");
            config.ModulationIndexLower = parameters.Parameters.GetParameter<double>("调制系数下限");
            config.ModulationIndexUpper = parameters.Parameters.GetParameter<double>("调制系数上限");


            // A lower or upper limit of exactly 0 counts as unset here. LimitOffset and
            // ShakeCompensate are not checked; a LimitOffset of 0 makes both compensation ranges
            // empty, and a ShakeCompensate of 0 changes nothing.
            if (config.SPAN == null || config.REF == null || config.RBW == null ||
                config.VBW == null || config.ModulationIndexLower == 0 || config.ModulationIndexUpper == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }

            //控制流程: //频谱仪控制
            //正式开始测试前, 先预设一次频谱仪系统参数
            mySpectrumAnalyzer.Write("仪器复位"); //仪器复位 
            // Every Write in this method is followed by this query, so the next command is sent
            // only after the analyzer reports the previous one finished.
            mySpectrumAnalyzer.Query("OPC"); //判断仪器仪表是否命令未结束 
            mySpectrumAnalyzer.Write("SPAN", config.SPAN);
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("RBW", config.RBW);
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("VBW", config.VBW);
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("REF", config.REF);
            mySpectrumAnalyzer.Query("OPC");
            // Markers 1 to 3 are switched on and markers 2 and 3 are put in delta mode, so their
            // readings are relative levels; the lookup table is keyed by such relative dB values.
            mySpectrumAnalyzer.Write("MARK打开", "1");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("MARK打开", "2");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("MARK打开", "3");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("DELT打开", "2");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("DELT打开", "3");
            mySpectrumAnalyzer.Query("OPC");

            //MARK占用的内存按频点总数预设
            double[] MarkLeft = new double[parameters.PointTotal];
            // Sized by PointTotal, but only the PointIndex slot is ever filled, because these
            // arrays are local and rebuilt on each call.
            double[] MarkRight = new double[parameters.PointTotal];

            // Results are kept as strings because the table returns text; each later step parses
            // them again with double.Parse, which follows the current culture's decimal separator.
            outData.ModulationIndex = new string[parameters.PointTotal];
            outData.leftModulationIndex = new string[parameters.PointTotal];
            outData.rightModulationIndex = new string[parameters.PointTotal];
            outData.MaxFreqOffset = new string[parameters.PointTotal];
            outData.leftFreqOffset = new string[parameters.PointTotal];
            outData.rightFreqOffset = new string[parameters.PointTotal];

            //开始逐点测试
            double TmpVal = 30;
            string TmpName = "0";
            bool result = true;

            // The sweep is taken at the point's centre frequency, and all three markers go to the
            // highest peak before markers 2 and 3 are moved outward.
            mySpectrumAnalyzer.Write("CENTER", $"{parameters.CenterFreq}");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("SingleOrCont", "0");  //1是连续，0是单次
            mySpectrumAnalyzer.Query("OPC");
            // Single-sweep mode freezes the trace, so the left and right readings below come from
            // the same sweep.
            mySpectrumAnalyzer.Write("单次扫描");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("PEAK", "1");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("PEAK", "2");
            mySpectrumAnalyzer.Query("OPC");
            mySpectrumAnalyzer.Write("PEAK", "3");
            mySpectrumAnalyzer.Query("OPC");
            //判断是N9030还是其他仪器，读取功率会因为频谱仪型号不同而有所差异
            if (mySpectrumAnalyzer.Query("IDN").Contains("N9030"))
            {
                //左调制指数
                mySpectrumAnalyzer.Write("DELT打开", "2");
                mySpectrumAnalyzer.Query("OPC");
                // On an N9030 the delta mode is set again on each marker before it moves, and the
                // level is read with 读MARK功率; other analyzers rely on the delta mode from the
                // setup and use 读DELT功率.
                mySpectrumAnalyzer.Write("NextPeakLeft", "2");
                mySpectrumAnalyzer.Query("OPC");
                // double.Parse throws FormatException on a non-numeric reply, and that exception
                // leaves Run before any message, table row or Excel save.
                MarkLeft[parameters.PointIndex] = double.Parse(mySpectrumAnalyzer.Query("读MARK功率", "2"));
                mySpectrumAnalyzer.Query("OPC");
                //右调制指数
                mySpectrumAnalyzer.Write("DELT打开", "3");
                mySpectrumAnalyzer.Query("OPC");
                mySpectrumAnalyzer.Write("NextPeakRight", "3");
                mySpectrumAnalyzer.Query("OPC");
                MarkRight[parameters.PointIndex] = double.Parse(mySpectrumAnalyzer.Query("读MARK功率", "3"));
                mySpectrumAnalyzer.Query("OPC");
            }
            else
            {
                //其他仪器
                //左调制指数
                mySpectrumAnalyzer.Write("NextPeakLeft", "2");
                mySpectrumAnalyzer.Query("OPC");
                // Marker 2 after NextPeakLeft gives MarkLeft and marker 3 after NextPeakRight
                // gives MarkRight; only their absolute values are used later, so -4.2 and 4.2
                // match the same row.
                MarkLeft[parameters.PointIndex] = double.Parse(mySpectrumAnalyzer.Query("读DELT功率", "2"));
                mySpectrumAnalyzer.Query("OPC");
                //右调制指数
                mySpectrumAnalyzer.Write("NextPeakRight", "3");
                mySpectrumAnalyzer.Query("OPC");
                MarkRight[parameters.PointIndex] = double.Parse(mySpectrumAnalyzer.Query("读DELT功率", "3"));
                mySpectrumAnalyzer.Query("OPC");
            }
            // Only data_ModulationIndex carries the limits; the left and right index checks below
            // also compare against it, and the offset items get "/" instead of limits.
            data_ModulationIndex.Lower = config.ModulationIndexLower;
            data_ModulationIndex.Upper = config.ModulationIndexUpper;
            // Nearest-match search: each row's distance between |MarkLeft| and its CfgRelative is
            // compared with TmpVal, and only a strictly smaller distance replaces the best, so on
            // a tie the row met first wins. The starting 30 admits only rows closer than 30; if
            // none qualifies, TmpName stays "0". Example: MarkLeft -4.2 with rows 3, 4 and 5 gives
            // distances 1.2, 0.2 and 0.8 and picks "4". A non-numeric CfgRelative makes
            // double.Parse throw.
            TmpVal = 30;
            TmpName = "0";
            foreach (var item in modulaPara.ModulaParameters)
            {
                if (Math.Abs(Math.Abs(MarkLeft[parameters.PointIndex]) - double.Parse(item.Value.CfgRelative)) < TmpVal)
                {
                    TmpVal = Math.Abs(Math.Abs(MarkLeft[parameters.PointIndex]) - double.Parse(item.Value.CfgRelative));
                    TmpName = item.Value.CfgRelative;
                }
            }
            //依据测量的相对功率，查表找到调制系数的对应值
            //左调制指数
            outData.leftModulationIndex[parameters.PointIndex] = modulaPara.GetModulaParameter(TmpName);
            if (outData.leftModulationIndex[parameters.PointIndex] == null)
            {
                ShowMessage(MsgType.Error, "未加调制信号或频偏dB值在ModulationMode.xlsx中查询不到，请在ModulationMode.xlsx增加对应的dB值。调制系数测试失败");
                return false;
            }
            //补偿数据抖动造成的读取误差
            if (data_ModulationIndex.Lower - config.LimitOffset <= double.Parse(outData.leftModulationIndex[parameters.PointIndex])
                        && double.Parse(outData.leftModulationIndex[parameters.PointIndex]) < data_ModulationIndex.Lower)
            {
                // Jitter compensation: a value from Lower - LimitOffset (inclusive) up to Lower
                // (exclusive) is raised by ShakeCompensate; one strictly between Upper and Upper +
                // LimitOffset is lowered by it. Example: Lower 1.0, LimitOffset 0.1 and
                // ShakeCompensate 0.15 turn a looked-up 0.95 into 1.1; with Upper 2.0, a 2.05
                // becomes 1.9. Values already inside the limits or further outside are left
                // unchanged.
                outData.leftModulationIndex[parameters.PointIndex] = (double.Parse(outData.leftModulationIndex[parameters.PointIndex]) + config.ShakeCompensate).ToString();
            }
            else if (data_ModulationIndex.Upper < double.Parse(outData.leftModulationIndex[parameters.PointIndex])
                        && double.Parse(outData.leftModulationIndex[parameters.PointIndex]) < data_ModulationIndex.Upper + config.LimitOffset)
            {
                outData.leftModulationIndex[parameters.PointIndex] = (double.Parse(outData.leftModulationIndex[parameters.PointIndex]) - config.ShakeCompensate).ToString();
            }
            //频偏dB值查表,使用左调制指数查询
            TmpVal = 30;
            TmpName = "0";
            // Second nearest-match search, now between the compensated index and each row's
            // CfgModulation. The offset therefore comes from the row closest to the final index,
            // which after compensation can differ from the row chosen by level. TmpName takes
            // item.Key, the same CfgRelative text.
            foreach (var item in modulaPara.ModulaParameters)
            {
                if (Math.Abs(Math.Abs(double.Parse(outData.leftModulationIndex[parameters.PointIndex])) - double.Parse(item.Value.CfgModulation)) < TmpVal)
                {
                    TmpVal = Math.Abs(Math.Abs(double.Parse(outData.leftModulationIndex[parameters.PointIndex])) - double.Parse(item.Value.CfgModulation));
                    TmpName = item.Key;
                }
            }
            // Gives the trimmed CfgFreqOffset text of the matched row, or null when TmpName names
            // no row.
            outData.leftFreqOffset[parameters.PointIndex] = modulaPara.GetFreqOffsetParameter(TmpName);

            // The same three steps for the right side with MarkRight: the 30 window, the tie rule
            // and the compensation bounds are identical.
            TmpVal = 30;
            TmpName = "0";
            foreach (var item in modulaPara.ModulaParameters)
            {
                if (Math.Abs(Math.Abs(MarkRight[parameters.PointIndex]) - double.Parse(item.Value.CfgRelative)) < TmpVal)
                {
                    TmpVal = Math.Abs(Math.Abs(MarkRight[parameters.PointIndex]) - double.Parse(item.Value.CfgRelative));
                    TmpName = item.Value.CfgRelative;
                }
            }
            //右调制指数
            outData.rightModulationIndex[parameters.PointIndex] = modulaPara.GetModulaParameter(TmpName);
            if (outData.rightModulationIndex[parameters.PointIndex] == null)
            {
                ShowMessage(MsgType.Error, "未加调制信号或频偏dB值在ModulationMode.xlsx中查询不到，请在ModulationMode.xlsx增加对应的dB值。调制系数测试失败");
                return false;
            }
            //补偿数据抖动造成的读取误差
            if (data_ModulationIndex.Lower - config.LimitOffset <= double.Parse(outData.rightModulationIndex[parameters.PointIndex])
                        && double.Parse(outData.rightModulationIndex[parameters.PointIndex]) < data_ModulationIndex.Lower)
            {
                outData.rightModulationIndex[parameters.PointIndex] = (double.Parse(outData.rightModulationIndex[parameters.PointIndex]) + config.ShakeCompensate).ToString();
            }
            else if (data_ModulationIndex.Upper < double.Parse(outData.rightModulationIndex[parameters.PointIndex])
                        && double.Parse(outData.rightModulationIndex[parameters.PointIndex]) < data_ModulationIndex.Upper + config.LimitOffset)
            {
                outData.rightModulationIndex[parameters.PointIndex] = (double.Parse(outData.rightModulationIndex[parameters.PointIndex]) - config.ShakeCompensate).ToString();
            }
            //频偏dB值查表,使用右调制指数查询
            TmpVal = 30;
            TmpName = "0";
            foreach (var item in modulaPara.ModulaParameters)
            {
                if (Math.Abs(Math.Abs(double.Parse(outData.rightModulationIndex[parameters.PointIndex])) - double.Parse(item.Value.CfgModulation)) < TmpVal)
                {
                    TmpVal = Math.Abs(Math.Abs(double.Parse(outData.rightModulationIndex[parameters.PointIndex])) - double.Parse(item.Value.CfgModulation));
                    TmpName = item.Key;
                }
            }
            outData.rightFreqOffset[parameters.PointIndex] = modulaPara.GetFreqOffsetParameter(TmpName);
            //计算最小值
            outData.ModulationIndex[parameters.PointIndex] = Math.Min(double.Parse(outData.leftModulationIndex[parameters.PointIndex]), double.Parse(outData.rightModulationIndex[parameters.PointIndex])).ToString();
            // Like the combined index just before it, MaxFreqOffset takes the smaller of the left
            // and right values. Example: left 1.1 at 5.2 kHz and right 1.3 at 6.0 kHz give a
            // combined index of 1.1 and an offset of 5.2.
            outData.MaxFreqOffset[parameters.PointIndex] = Math.Min(double.Parse(outData.leftFreqOffset[parameters.PointIndex]), double.Parse(outData.rightFreqOffset[parameters.PointIndex])).ToString();
            //测试结果
            data_ModulationIndex.Test_name = parameters.Channel + "-调制系数测试-" + parameters.CenterFreq.ToString() + "MHz";
            // Each item name joins the channel, an item label and the centre frequency in MHz; the
            // same name is used for the test-table row and the Excel text.
            data_leftModulationIndex.Test_name = parameters.Channel + "-fL调制系数测试-" + parameters.CenterFreq.ToString() + "MHz";
            data_rightModulationIndex.Test_name = parameters.Channel + "-fH调制系数测试-" + parameters.CenterFreq.ToString() + "MHz";
            data_MaxFreqOffset.Test_name = parameters.Channel + "-最大频偏(KHz)-" + parameters.CenterFreq.ToString() + "MHz";
            data_leftFreqOffset.Test_name = parameters.Channel + "-fL(KHz)-" + parameters.CenterFreq.ToString() + "MHz";
            data_rightFreqOffset.Test_name = parameters.Channel + "-fH(KHz)-" + parameters.CenterFreq.ToString() + "MHz";
            data_ModulationIndex.TestVal = double.Parse(outData.ModulationIndex[parameters.PointIndex]);
            data_leftModulationIndex.TestVal = double.Parse(outData.leftModulationIndex[parameters.PointIndex]);
            data_rightModulationIndex.TestVal = double.Parse(outData.rightModulationIndex[parameters.PointIndex]);
            data_MaxFreqOffset.TestVal = double.Parse(outData.MaxFreqOffset[parameters.PointIndex]);
            data_leftFreqOffset.TestVal = double.Parse(outData.leftFreqOffset[parameters.PointIndex]);
            data_rightFreqOffset.TestVal = double.Parse(outData.rightFreqOffset[parameters.PointIndex]);
            // Each offset item copies the verdict of its index item: the combined index decides
            // MaxFreqOffset, left decides fL and right decides fH. Both limits are inclusive, so a
            // value equal to Lower or Upper passes.
            if (data_ModulationIndex.TestVal >= data_ModulationIndex.Lower && data_ModulationIndex.TestVal <= data_ModulationIndex.Upper)//综合调制指数
            {
                data_ModulationIndex.Result = "是";
                data_MaxFreqOffset.Result = "是";
            }
            else
            {
                data_ModulationIndex.Result = "否";
                data_MaxFreqOffset.Result = "否";
            }
            if (data_leftModulationIndex.TestVal >= data_ModulationIndex.Lower && data_leftModulationIndex.TestVal <= data_ModulationIndex.Upper)//左调制指标
            {
                data_leftModulationIndex.Result = "是";
                data_leftFreqOffset.Result = "是";
            }
            else
            {
                data_leftModulationIndex.Result = "否";
                data_leftFreqOffset.Result = "否";
            }
            if (data_rightModulationIndex.TestVal >= data_ModulationIndex.Lower && data_rightModulationIndex.TestVal <= data_ModulationIndex.Upper)//右调制指标
            {
                data_rightModulationIndex.Result = "是";
                data_rightFreqOffset.Result = "是";
            }
            else
            {
                data_rightModulationIndex.Result = "否";
                data_rightFreqOffset.Result = "否";
            }
            //记录测试参数到测试表格
            belleno.TestTableAddCell(belleno.Serial, data_MaxFreqOffset.Test_name, belleno.SystemChofSerial, "/", "/"
                , data_MaxFreqOffset.TestVal.ToString(), data_MaxFreqOffset.Result);
            // The six test-table rows are added offsets first, then indexes; the offset rows pass
            // "/" as both limits.
            belleno.TestTableAddCell(belleno.Serial, data_leftFreqOffset.Test_name, belleno.SystemChofSerial, "/", "/"
                , data_leftFreqOffset.TestVal.ToString(), data_leftFreqOffset.Result);
            belleno.TestTableAddCell(belleno.Serial, data_rightFreqOffset.Test_name, belleno.SystemChofSerial, "/", "/"
                , data_rightFreqOffset.TestVal.ToString(), data_rightFreqOffset.Result);
            belleno.TestTableAddCell(belleno.Serial, data_ModulationIndex.Test_name, belleno.SystemChofSerial, data_ModulationIndex.Lower.ToString(), data_ModulationIndex.Upper.ToString()
                , data_ModulationIndex.TestVal.ToString(), data_ModulationIndex.Result);
            belleno.TestTableAddCell(belleno.Serial, data_leftModulationIndex.Test_name, belleno.SystemChofSerial, data_ModulationIndex.Lower.ToString(), data_ModulationIndex.Upper.ToString()
                , data_leftModulationIndex.TestVal.ToString(), data_leftModulationIndex.Result);
            belleno.TestTableAddCell(belleno.Serial, data_rightModulationIndex.Test_name, belleno.SystemChofSerial, data_ModulationIndex.Lower.ToString(), data_ModulationIndex.Upper.ToString()
                , data_rightModulationIndex.TestVal.ToString(), data_rightModulationIndex.Result);
            //写Excel
            if (parameters.Channel == "通道1")
            {
                // The channel selects the Excel column. 通道1 uses columns 1, 5 and 9 for the
                // indexes and 3, 7 and 11 for the offsets; 通道2 uses the next column of each pair.
                // Any other channel name writes nothing, but the workbook is still saved.
                WriteExcelData(sheet, parameters.PointIndex, 1, data_ModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(),
                    data_ModulationIndex.Upper.ToString(), data_ModulationIndex.TestVal.ToString(), data_ModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 5, data_leftModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(),
                    data_ModulationIndex.Upper.ToString(), data_leftModulationIndex.TestVal.ToString(), data_leftModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 9, data_rightModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(),
                    data_ModulationIndex.Upper.ToString(), data_rightModulationIndex.TestVal.ToString(), data_rightModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 3, data_MaxFreqOffset.Test_name,"/","/",
                    data_MaxFreqOffset.TestVal.ToString(), data_MaxFreqOffset.Result);
                WriteExcelData(sheet, parameters.PointIndex, 7, data_leftFreqOffset.Test_name,"/","/",
                    data_leftFreqOffset.TestVal.ToString(), data_leftFreqOffset.Result);
                WriteExcelData(sheet, parameters.PointIndex, 11, data_rightFreqOffset.Test_name,"/","/",
                    data_rightFreqOffset.TestVal.ToString(), data_rightFreqOffset.Result);
            }
            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(sheet, parameters.PointIndex, 2, data_ModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(),
                    data_ModulationIndex.Upper.ToString(), data_ModulationIndex.TestVal.ToString(), data_ModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 6, data_leftModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(),
                    data_ModulationIndex.Upper.ToString(), data_leftModulationIndex.TestVal.ToString(), data_leftModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 10, data_rightModulationIndex.Test_name, data_ModulationIndex.Lower.ToString(),
                    data_ModulationIndex.Upper.ToString(), data_rightModulationIndex.TestVal.ToString(), data_rightModulationIndex.Result);
                WriteExcelData(sheet, parameters.PointIndex, 4, data_MaxFreqOffset.Test_name,"/","/",
                    data_MaxFreqOffset.TestVal.ToString(), data_MaxFreqOffset.Result);
                WriteExcelData(sheet, parameters.PointIndex, 8, data_leftFreqOffset.Test_name, "/", "/",
                    data_leftFreqOffset.TestVal.ToString(), data_leftFreqOffset.Result);
                WriteExcelData(sheet, parameters.PointIndex, 12, data_rightFreqOffset.Test_name, "/", "/",
                    data_rightFreqOffset.TestVal.ToString(), data_rightFreqOffset.Result);
            }
            // Saved once per point, after every cell for this point is written.
            SaveExcel(workbook);
            ShowMessage(MsgType.Info, string.Format("第{0}个频点调制指数及最大频偏指标测试结束", parameters.PointIndex));
            return result;
        }
        /// <summary>
        /// 等待操作完成并读取频谱仪Trace1最大数据点
        /// </summary>
        /// <param name="psa"></param>
        /// <param name="Y_Maxvalue"></param>
        ///
        /// <returns></returns>
        public void PsaPeakValue_Tracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            // Takes one single sweep, reads the whole trace as comma-separated numbers and returns
            // its maximum rounded to three decimals. With IsReturnX, the frequency of that maximum
            // is interpolated linearly over the sweep as start + (stop - start) * index / (points
            // - 1). Example: start 100, stop 200, 1001 points and the peak at index 500 give 150.
            // Without IsReturnX, X stays 0; X is never rounded.
            Thread.Sleep(20); //时间太短(<10ms) 睡眠无意义
            X_Maxvalue = 0;
            Y_Maxvalue = 0;

            //采集最大值
            psa.Write("单次扫描");
            psa.Query("OPC");
            string ret = psa.Query("读曲线");

            // An empty reply splits into one empty string, which double.Parse rejects with an
            // exception, as it does any non-numeric element.
            string[] strValue = ret.Split(',');
            double[] doubleValue = new double[strValue.Length];
            for (int ch = 0; ch < strValue.Length; ch++)
            {
                doubleValue[ch] = double.Parse(strValue[ch]);
            }
            //读取
            Y_Maxvalue = doubleValue.Max();
            if (IsReturnX)
            {
                //寻找最大值坐标x在读数中的位置index
                int index = Array.IndexOf(doubleValue, Y_Maxvalue);

                double dStart = double.Parse(psa.Query("读起始频率"));
                double dStop = double.Parse(psa.Query("读截止频率"));
                double dPoints = double.Parse(psa.Query("测试点数读取"));

                // With dPoints 1 the divisor is 0, and the double arithmetic yields NaN or
                // infinity rather than an error.
                X_Maxvalue = dStart + ((dStop - dStart) * index) / (dPoints - 1);
            }
            // Rounding comes last because IndexOf above searched for the exact unrounded maximum;
            // rounding first could make IndexOf return -1. With repeated maxima, the first index
            // is used.
            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }
        public MatchModulaPara LoadModulationWorkBook()
        {
            // Only a missing file gives null, which Run treats as fatal; a file without a valid
            // block gives an empty table, and every level lookup then fails in Run.
            MatchModulaPara cpower = new MatchModulaPara();
            string path = System.IO.Path.Combine(Bundle.bundle.BundleDir, $"config\\ModulationMode.xlsx");
            if (!System.IO.File.Exists(path))
            {
                ShowMessage(MsgType.Error, "找不到ModulationMode.xlsx");
                return null;
            }
            Workbook workbook = new Workbook();
            workbook.LoadFromFile(path);
            ///////////////////调制对应表///////////////////
            Worksheet sheet = workbook.Worksheets[0];
            int index = 0;
            int emptyLineCount = 0;
            // Scans column A of the first worksheet over rows 1 to 200, since index is incremented
            // before use. The scan ends early on the sixth consecutive empty row; a non-empty row
            // resets the count.
            while (index++ < 200)
            {
                XlsRange titleRange = sheet.Range[index, 1];
                string modeIndex = titleRange.Value2 != null ? titleRange.Value2.ToString() : "";
                modeIndex = modeIndex.Trim();
                if (string.IsNullOrEmpty(modeIndex))
                {
                    emptyLineCount++;
                    if (emptyLineCount > 5) break;//5行都为空，判定为到最后了
                    continue;
                }
                else
                {
                    emptyLineCount = 0;
                }
                // Each cell holding the header text starts a block read by ReadParameters. This
                // loop then passes over the block's data rows, since their column A does not hold
                // the header text. Rows from several blocks merge into one table.
                if (modeIndex.Equals("功率变化(dB)"))
                {
                    List<ModulationMatchParameter> paras = ReadParameters(sheet, index);

                    foreach (var para in paras)
                    {
                        // Keys are the untrimmed CfgRelative text as read; a repeated key is
                        // reported and skipped, so the first row with that level is kept.
                        if (cpower.ModulaParameters.ContainsKey(para.CfgRelative))
                        {
                            ShowMessage(MsgType.Error, string.Format("调制对应表：{0} 存在同名参数：{1},无法重复添加参数",
                                sheet.Name, para.CfgRelative));
                        }
                        else
                            cpower.ModulaParameters.Add(para.CfgRelative, para);
                    }
                }
            }
            // Disposed only after every block is copied into cpower, which holds plain strings.
            workbook.Dispose();
            return cpower;
        }

        /// <summary>
        /// Reads one block whose header row is rowIndex; the three header cells must read exactly
        /// 功率变化(dB), 调制指数(mf) and 最大频偏(KHz), otherwise an error is shown and an empty list
        /// returned.
        /// </summary>
        private List<ModulationMatchParameter> ReadParameters(Worksheet sheet, int rowIndex)
        {
            List<ModulationMatchParameter> parameters = new List<ModulationMatchParameter>();
            //Row 功率变化(dB)	调制指数(mf)	 最大频偏(KHz)

            string head0 = sheet.Range[rowIndex, 1].Value2 != null ? sheet.Range[rowIndex, 1].Value2.ToString() : "";
            string head1 = sheet.Range[rowIndex, 2].Value2 != null ? sheet.Range[rowIndex, 2].Value2.ToString() : "";
            string head2 = sheet.Range[rowIndex, 3].Value2 != null ? sheet.Range[rowIndex, 3].Value2.ToString() : "";

            if (!head0.Equals("功率变化(dB)") || !head1.Equals("调制指数(mf)")|| !head2.Equals("最大频偏(KHz)"))
            {
                ShowMessage(MsgType.Error, "'调制对应表'行首标题位置和格式不正确");
                return parameters;
            }

            int index = rowIndex;

            // Reads at most 100 data rows, rowIndex + 1 through rowIndex + 100, and stops at the
            // first row where any of the three cells is empty. Values are stored as raw cell text
            // and parsed only later, in Run.
            while (index++ < rowIndex + 100)
            {
                head0 = sheet.Range[index, 1].Value2 != null ? sheet.Range[index, 1].Value2.ToString() : "";
                head1 = sheet.Range[index, 2].Value2 != null ? sheet.Range[index, 2].Value2.ToString() : "";
                head2 = sheet.Range[index, 3].Value2 != null ? sheet.Range[index, 3].Value2.ToString() : "";

                //从调制对应表获取对应值
                if (string.IsNullOrEmpty(head0) || string.IsNullOrEmpty(head1) || string.IsNullOrEmpty(head2)) break;
                ModulationMatchParameter parameter = new ModulationMatchParameter();
                parameter.CfgRelative = head0;
                parameter.CfgModulation = head1;
                parameter.CfgFreqOffset = head2;
                parameters.Add(parameter);
            }

            return parameters;
        }
        /// <summary>
        /// 读取调制指数参数对应表
        /// </summary>
        public class MatchModulaPara
        {
            /// <summary>
            /// Keyed by each row's CfgRelative text; Run picks a key by numeric distance and then
            /// looks it up here by its exact text.
            /// </summary>
            public Dictionary<string, ModulationMatchParameter> ModulaParameters;
            public MatchModulaPara()
            {
                ModulaParameters = new Dictionary<string, ModulationMatchParameter>();
            }
            /// <summary>
            /// Both getters return null for a null, empty or unknown name, and otherwise the
            /// trimmed stored text.
            /// </summary>
            public string GetModulaParameter(string name)
            {
                if (string.IsNullOrEmpty(name)) return null;
                if (!ModulaParameters.ContainsKey(name)) return null;
                return ModulaParameters[name].CfgModulation.Trim();
            }
            public string GetFreqOffsetParameter(string name)
            {
                if (string.IsNullOrEmpty(name)) return null;
                if (!ModulaParameters.ContainsKey(name)) return null;
                return ModulaParameters[name].CfgFreqOffset.Trim();
            }
        }
        /// <summary>
        /// 读取调制指数对应表
        /// </summary>
        public class ModulationMatchParameter
        {
            /// <summary>
            /// All three are kept as cell text: level change in dB, modulation index, and maximum
            /// frequency offset in kHz, in the order of the header row ReadParameters checks.
            /// </summary>
            public string CfgRelative { get; set; }
            public string CfgModulation { get; set; }
            public string CfgFreqOffset { get; set; }
        }

        /// <summary>
        /// 配置文件参数: 
        /// </summary>
        public class ConfigParameter
        {
            /// <summary>
            /// Run sets only SPAN, REF, RBW, VBW, LimitOffset, ShakeCompensate and the two limits;
            /// the other properties keep their defaults here.
            /// </summary>
            public string ComPort { get; set; }  //串口号
            public double OutLoss { get; set; }  //外部损耗
            public double StartFrequency { get; set; }  //起始频率
            public double StepFrequency { get; set; }   //步进间隔
            public int FrequencyNumber { get; set; }    //频点数量
            public double StopFrequency { get; set; }   //结束频率  
            public string SPAN { get; set; }//适当减少可节省测试时间
            public string REF { get; set; }//参考电平,适当减少可提高精度
            public string RBW { get; set; }//适当增加可节省测试时间
            public string VBW { get; set; }//适当减少可提高噪声
            public int ControlDelay { get; set; }  //延时控制参数
            public double LimitOffset { get; set; }  //临界偏移
            public double ShakeCompensate { get; set; }  //抖动补偿
            public double ModulationIndexLower { get; set; }  //调制指数下限
            public double ModulationIndexUpper { get; set; }  //调制指数上限
        }
        /// <summary>
        /// 测试项目后处理要用的数据
        /// </summary>
        public class OutData
        {
            /// <summary>
            /// Each array has PointTotal slots, but a Run fills only slot PointIndex of a fresh
            /// instance; entries are numeric text from the table or from double.ToString.
            /// </summary>
            public string[] ModulationIndex { get; set; }  //调制指标
            public string[] leftModulationIndex { get; set; }  //左调制指标
            public string[] rightModulationIndex { get; set; }  //右调制指标
            public string[] MaxFreqOffset { get; set; }  //最大频偏均值 
            public string[] leftFreqOffset { get; set; }  //左调制指标对应频偏
            public string[] rightFreqOffset { get; set; }  //右调制指标对应频偏
        }
    }
}
