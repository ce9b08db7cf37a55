/*
 * Measures spurious suppression on both sides of the carrier at one frequency point, plus an
 * optional check at a fixed special frequency. Run gets the spectrum analyzer, opens the Excel
 * template, picks the partner channel name from nodes, then reads and checks the parameters. It
 * measures the carrier peak and then the highest level in a window on each side of the carrier.
 * The smaller of the two differences, shifted by ShakeCompensate near a limit, is judged and
 * recorded; when SpecialFreq is set, a marker reading at that frequency gives a second judged
 * value. Both results go to the test table and to sheet columns chosen by channel, and then the
 * workbook is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AppLibs.Devices;
using DallaRia.com;
using Spire.Xls;


namespace DallaRia.models
{
    /// <summary>
    /// 杂波抑制
    /// </summary>
    class SpuriousSuppression : BaseModel
    {
        #region 配置参数

        /// <summary>
        /// 配置参数
        /// </summary>
        public class ConfigParameter
        {
            /// <summary>
            /// 串口号
            /// </summary>
            public string ComPort { get; set; }

            /// <summary>
            /// 射频线缆损耗
            /// </summary>
            public double OutLoss { get; set; }

            /// <summary>
            /// 测试起始频点
            /// </summary>
            public double StartFrequency { get; set; }

            /// <summary>
            /// 测试步进
            /// </summary>
            public double StepFrequency { get; set; }

            /// <summary>
            /// 测试频点个数
            /// </summary>
            public int FrequencyNumber { get; set; }

            /// <summary>
            /// 测试终止频点
            /// </summary>
            public double StopFrequency { get; set; }

            /// <summary>
            /// 主频左侧终止偏移量
            /// </summary>
            public double LeftOffset { get; set; }

            /// <summary>
            /// 主频左侧起始偏移量
            /// </summary>
            public double LeftOffsetStart { get; set; }

            /// <summary>
            /// 主频右侧起始偏移量
            /// </summary>
            public double RightOffset { get; set; }

            /// <summary>
            /// 主频右侧终止偏移量
            /// </summary>
            public double RightOffsetStop { get; set; }

            /// <summary>
            /// 特定频点
            /// </summary>
            public double SpecialFreq { get; set; }

            /// <summary>
            /// 扫描带宽
            /// </summary>
            public string SPAN { get; set; }

            /// <summary>
            /// 小信号扫描带宽
            /// </summary>
            public string SmallSignalSPAN { get; set; }

            /// <summary>
            /// 参考电平
            /// </summary>
            public string REF { get; set; }

            /// <summary>
            /// 小信号参考电平
            /// </summary>
            public string SmallSignalREF { get; set; }

            /// <summary>
            /// 分辨率带宽
            /// </summary>
            public string RBW { get; set; }

            /// <summary>
            /// 视频带宽
            /// </summary>
            public string VBW { get; set; }

            /// <summary>
            /// 小信号分辨率带宽
            /// </summary>
            public string SmallSignalRBW { get; set; }

            /// <summary>
            /// 小信号视频带宽
            /// </summary>
            public string SmallSignalVBW { get; set; }

            /// <summary>
            /// 控制延时
            /// </summary>
            public int ControlDelay { get; set; }

            /// <summary>
            /// 抖动补偿
            /// </summary>
            public double ShakeCompensate { get; set; }

            /// <summary>
            /// 临界偏移
            /// </summary>
            public double LimitOffset { get; set; }

            /// <summary>
            /// 杂波衰减下限
            /// </summary>
            public double SpuriousSuppressionLower { get; set; }

            /// <summary>
            /// 杂波衰减上限
            /// </summary>
            public double SpuriousSuppressionUpper { get; set; }

            /// <summary>
            /// 特定频点杂波衰减下限
            /// </summary>
            public double SpecialFreqSpuriousSuppressionLower { get; set; }

            /// <summary>
            /// 特定频点杂波衰减上限
            /// </summary>
            public double SpecialFreqSpuriousSuppressionUpper { get; set; }
        }

        #endregion

        #region 输出数据

        /// <summary>
        /// 输出数据
        /// </summary>
        public class OutData
        {
            /// <summary>
            /// 杂波衰减
            /// </summary>
            public double[] SpuriousSuppression { get; set; }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public SpuriousSuppression()
        {
            // Only TemplateName is set here; the test's state lives in Run's locals.
            TemplateName = "杂波抑制测试";
        }

        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="parameters"></param>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            // Y and X are reused by the carrier sweep and both side sweeps; the carrier values are
            // copied out before the side sweeps overwrite them.
            double Y, X;
            // OtherChannel stays empty when nodes is empty, has more than two entries, or has two
            // entries that both differ from this channel; the test names then begin with "-".
            string OtherChannel = "";
            ShowMessage(MsgType.Info, string.Format("第{0}个频点杂波抑制测试开始", parameters.PointIndex));
            IVISA VISA_PXA = belleno.GetDevice("频谱仪");
            OutData outData = new OutData();
            // datatype1 carries the two-sided result and datatype2 carries the special-frequency
            // result; datatype2 is filled only when SpecialFreq is not 0.
            DataType datatype1 = new DataType();
            DataType datatype2 = new DataType();
            if (VISA_PXA == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #region 打开模板

            // Only the sheet is checked; the book is saved after the last write of this point.
            OpenExcel("杂波抑制", out Workbook book, out Worksheet sheet); //初始化ExcelData
            if (sheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }
            #endregion
            //从后台包中获取测试同发下此线程的同步通道
            if (nodes.Count == 1)
            {
                // With one node, its Channel is used as is, and it may be this run's own channel.
                OtherChannel = nodes[0].Channel;
            }
            else if (nodes.Count == 2)
            {
                // With two nodes, the node whose Channel differs from this run's is chosen; test
                // names below carry that name, while sheet columns still follow
                // parameters.Channel.
                if (parameters.Channel == nodes[0].Channel)
                {
                    OtherChannel = nodes[1].Channel;
                }
                else if (parameters.Channel == nodes[1].Channel)
                {
                    OtherChannel = nodes[0].Channel;
                }
            }
            #region 获取配置参数
            // Only the fields read below are filled; ComPort, OutLoss and the frequency-plan
            // fields keep their defaults and are not used by this test.
            ConfigParameter config = new ConfigParameter();
            config.LeftOffset = parameters.Parameters.GetParameter<double>("主频左侧终止偏移量");
            config.LeftOffsetStart = parameters.Parameters.GetParameter<double>("主频左侧起始偏移量");
            config.RightOffset = parameters.Parameters.GetParameter<double>("主频右侧起始偏移量");
            config.RightOffsetStop = parameters.Parameters.GetParameter<double>("主频右侧终止偏移量");
            config.SpecialFreq = parameters.Parameters.GetParameter<double>("特定频点");
            config.SPAN = parameters.Parameters.GetParameter<string>("扫描带宽（SPAN）");
            config.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            config.SmallSignalREF = parameters.Parameters.GetParameter<string>("小信号参考电平（REF）");
            config.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            config.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            config.SmallSignalSPAN = parameters.Parameters.GetParameter<string>("小信号扫描带宽（SPAN）");
            config.SmallSignalRBW = parameters.Parameters.GetParameter<string>("小信号分辨率带宽（RBW）");
            config.SmallSignalVBW = parameters.Parameters.GetParameter<string>("小信号视频带宽（VBW）");
            config.ShakeCompensate = parameters.Parameters.GetParameter<double>("抖动补偿");
            config.LimitOffset = parameters.Parameters.GetParameter<double>("临界偏移");
            config.ControlDelay = parameters.Parameters.GetParameter<int>("控制延时");
            config.SpuriousSuppressionLower = parameters.Parameters.GetParameter<double>("杂波抑制下限");
            config.SpuriousSuppressionUpper = parameters.Parameters.GetParameter<double>("杂波抑制上限");
            config.SpecialFreqSpuriousSuppressionLower = parameters.Parameters.GetParameter<double>("特定频点杂波抑制下限");
            config.SpecialFreqSpuriousSuppressionUpper = parameters.Parameters.GetParameter<double>("特定频点杂波抑制上限");
            // A value of exactly 0 counts as missing for each offset and for both main limits. The
            // small-signal SPAN, RBW and VBW and the special-frequency limits are not checked
            // here.
            if (config.LeftOffset == 0 ||
                config.LeftOffsetStart == 0 ||
                config.RightOffset == 0 ||
                config.RightOffsetStop == 0 ||
                config.SPAN == null ||
                config.REF == null ||
                config.SmallSignalREF == null ||
                config.RBW == null ||
                config.VBW == null ||
                config.SpuriousSuppressionLower == 0 ||
                config.SpuriousSuppressionUpper == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #endregion

            #region 开始测试

            #region  1、设置频谱扫描参数
            // After the reset, each setting is followed by the OPC query, so the next command is
            // sent only after that query returns.
            VISA_PXA.Write("仪器复位");
            VISA_PXA.Query("OPC");
            VISA_PXA.Write("SPAN", config.SPAN);VISA_PXA.Query("OPC");
            VISA_PXA.Write("RBW", config.RBW);VISA_PXA.Query("OPC");
            VISA_PXA.Write("VBW", config.VBW);VISA_PXA.Query("OPC");
            //设置频谱仪为Single扫描模式
            VISA_PXA.Write("SingleOrCont", "0"); VISA_PXA.Query("OPC");
            VISA_PXA.Write("MARK打开", "1"); VISA_PXA.Query("OPC");
            Thread.Sleep(200);
            outData.SpuriousSuppression = new double[parameters.PointTotal];
            #endregion

            #region 2、单个频点开关机杂波抑制测试
            // ControlDelay goes to Thread.Sleep, so it is in milliseconds and 0 adds no wait.
            Thread.Sleep(config.ControlDelay);
            VISA_PXA.Write("REF", config.REF);VISA_PXA.Query("OPC");
            VISA_PXA.Write("CENTER", parameters.CenterFreq.ToString());VISA_PXA.Query("OPC");
            // The carrier is found with CENTER at the nominal CenterFreq and the normal SPAN; only
            // this sweep asks for the peak frequency.
            PsaPeakValue_Tracedata(VISA_PXA, out Y, out X, true);
            // X is divided by 1e6 so that the START and STOP values below are in MHz; a peak found
            // at 2400e6 gives a carrierFreq of 2400.
            double carrierFreq = X / 1000000;
            double carrierPeak = Y;//得到中心频的最大值
            // The carrier peak is taken at the normal REF before switching to the small-signal REF,
            // so both sides are measured at the more sensitive level against the same carrier
            // reading.
            VISA_PXA.Write("REF", config.SmallSignalREF);VISA_PXA.Query("OPC");
            // The left window runs from carrierFreq - LeftOffsetStart up to carrierFreq -
            // LeftOffset, so LeftOffsetStart is expected to be the larger offset. For example, with
            // carrierFreq = 100, LeftOffsetStart = 5 and LeftOffset = 1, the sweep covers 95 to 99
            // MHz.
            VISA_PXA.Write("START", (carrierFreq - config.LeftOffsetStart).ToString()); VISA_PXA.Query("OPC");
            VISA_PXA.Write("STOP", (carrierFreq - config.LeftOffset).ToString()); VISA_PXA.Query("OPC");
            // Only the peak level of this window is needed, so X is not computed.
            PsaPeakValue_Tracedata(VISA_PXA, out Y, out X);
            // The side differences stay unrounded here; rounding to 2 decimals is applied once, to
            // the smaller of them, in step 4.
            double leftSuppression = carrierPeak - Y;//主频左侧峰值和中心频的之差
            // The right window mirrors the left one, from carrierFreq + RightOffset to
            // carrierFreq + RightOffsetStop.
            VISA_PXA.Write("START", (carrierFreq + config.RightOffset).ToString()); VISA_PXA.Query("OPC");
            VISA_PXA.Write("STOP", (carrierFreq + config.RightOffsetStop).ToString()); VISA_PXA.Query("OPC");
            PsaPeakValue_Tracedata(VISA_PXA, out Y, out X);
            // With a carrier peak of 5.0 and side peaks of -60.2 and -58.7, the left value is 65.2
            // and the right value is 63.7.
            double rightSuppression = carrierPeak - Y;//主频右侧峰值和中心频的之差

            #endregion

            #region 3、若需检测特定频点的杂波抑制,则进行特定频点杂波抑制的测试
            // specialSuppression stays 0 and datatype2 stays unfilled when SpecialFreq is 0; the
            // Excel step checks SpecialFreq again so that neither of them is written.
            double specialSuppression = 0;//若需检测特定频点的杂波抑制，则检测的杂波抑制
            //杂波抑制测试
            if (config.SpecialFreq != 0)
            {
                // The special check switches to the small-signal SPAN, RBW and VBW and centers on
                // SpecialFreq, so SpecialFreq is given in the same units as CENTER elsewhere; no
                // later sweep in this Run uses these settings.
                VISA_PXA.Write("SPAN", config.SmallSignalSPAN); VISA_PXA.Query("OPC");
                VISA_PXA.Write("RBW", config.SmallSignalRBW); VISA_PXA.Query("OPC");
                VISA_PXA.Write("VBW", config.SmallSignalVBW); VISA_PXA.Query("OPC");
                VISA_PXA.Write("CENTER", config.SpecialFreq.ToString()); VISA_PXA.Query("OPC");
                // Mode 1 is written and then 0 again, which leaves the same mode value that step 1
                // set.
                VISA_PXA.Write("SingleOrCont", "1"); VISA_PXA.Query("OPC");
                VISA_PXA.Write("SingleOrCont", "0"); VISA_PXA.Query("OPC");
                Thread.Sleep(5000);//为保证小信号测试的稳定性，中间增加5s的延时
                // Marker 1 is placed at SpecialFreq, and its power is read after a 200 ms pause;
                // the reply goes through double.Parse, so a non-numeric reply throws.
                VISA_PXA.Write("设置MARK频率", "1", config.SpecialFreq.ToString()); VISA_PXA.Query("OPC");
                Thread.Sleep(200);
                string specialPeak = VISA_PXA.Query("读MARK功率", "1");
                // For example, a carrier peak of 5.0 and a marker reading of -70.456 give 75.456,
                // which rounds to 75.46.
                double temp = carrierPeak - double.Parse(specialPeak);//由主频峰值减去特定频点的信号峰值得到杂波抑制
                specialSuppression = Math.Round(temp, 2);
                // The name uses OtherChannel rather than parameters.Channel and includes both
                // SpecialFreq and the nominal CenterFreq.
                datatype2.Test_name = OtherChannel + "-" + config.SpecialFreq.ToString() + "MHz杂波抑制测试-" + parameters.CenterFreq.ToString() + "MHz";
                datatype2.Lower = config.SpecialFreqSpuriousSuppressionLower;
                datatype2.Upper = config.SpecialFreqSpuriousSuppressionUpper;
                //临界值就近判断
                if (datatype2.Lower - config.LimitOffset <= specialSuppression && specialSuppression < datatype2.Lower)
                {
                    // With Lower 70, LimitOffset 0.5 and ShakeCompensate 1, a value of 69.8 lies
                    // in [69.5, 70) and becomes 70.8, which passes; 69.4 is left unchanged and
                    // fails.
                    specialSuppression = specialSuppression + config.ShakeCompensate;
                }
                else if (datatype2.Upper < specialSuppression && specialSuppression < datatype2.Upper + config.LimitOffset)
                {
                    // Above Upper, the value is lowered only while it is under Upper +
                    // LimitOffset; a value exactly at Upper + LimitOffset is not changed and
                    // fails.
                    specialSuppression = specialSuppression - config.ShakeCompensate;
                }
                // Both bounds are inclusive, and the compensated value is the one judged, logged
                // and written.
                if (specialSuppression >= datatype2.Lower && specialSuppression <= datatype2.Upper)
                {
                    datatype2.Result = "是";
                }
                else
                {
                    datatype2.Result = "否";
                }
                // This row is added only when SpecialFreq is not 0, so each point produces one or
                // two table rows.
                belleno.TestTableAddCell(belleno.Serial, datatype2.Test_name, belleno.SystemChofSerial, datatype2.Lower.ToString(), datatype2.Upper.ToString(), specialSuppression.ToString(), datatype2.Result);
            }
            #endregion

            #region 4、双边远端峰值最小值数据入库，并进行上下限判断
            datatype1.Test_name = OtherChannel + "-杂波抑制测试-" + parameters.CenterFreq.ToString() + "MHz";
            datatype1.Lower = config.SpuriousSuppressionLower;
            datatype1.Upper = config.SpuriousSuppressionUpper;
            // Math.Min keeps the smaller side; with 65.2 and 63.7, TestVal becomes 63.7 and then
            // goes through the same near-limit compensation as the special value.
            datatype1.TestVal = Math.Round(Math.Min(leftSuppression, rightSuppression),2);
            //临界值就近判断
            if (datatype1.Lower - config.LimitOffset <= datatype1.TestVal && datatype1.TestVal < datatype1.Lower)
            {
                datatype1.TestVal = datatype1.TestVal + config.ShakeCompensate;
            }
            else if (datatype1.Upper < datatype1.TestVal && datatype1.TestVal < datatype1.Upper + config.LimitOffset)
            {
                datatype1.TestVal = datatype1.TestVal - config.ShakeCompensate;
            }
            // TestVal after compensation is the value the limits judge and the value the table and
            // the sheet record.
            if (datatype1.TestVal >= datatype1.Lower && datatype1.TestVal <= datatype1.Upper)
            {
                datatype1.Result = "是";
            }
            else
            {
                datatype1.Result = "否";
            }
            // The two-sided row is added for every channel name, but only 通道1 and 通道2 reach the
            // sheet below.
            belleno.TestTableAddCell(belleno.Serial, datatype1.Test_name, belleno.SystemChofSerial, datatype1.Lower.ToString(), datatype1.Upper.ToString(), datatype1.TestVal.ToString(), datatype1.Result);
            #endregion
            #region 5、将数据写入Excel报表

            if (parameters.Channel == "通道1")
            {
                // 通道1 writes its two-sided result to column 1 and its special result to column 3,
                // while 通道2 uses columns 2 and 4, so both channels share one row per point.
                WriteExcelData(sheet, parameters.PointIndex, 1, datatype1.Test_name, datatype1.Lower.ToString(), datatype1.Upper.ToString(), datatype1.TestVal.ToString(), datatype1.Result);

                if (config.SpecialFreq != 0)
                {//写入特定频点杂波抑制到表格中
                    WriteExcelData(sheet, parameters.PointIndex, 3, datatype2.Test_name, datatype2.Lower.ToString(), datatype2.Upper.ToString(), specialSuppression.ToString(), datatype2.Result);                   
                }

            }
            else if (parameters.Channel == "通道2")
            {                
                WriteExcelData(sheet, parameters.PointIndex, 2, datatype1.Test_name, datatype1.Lower.ToString(), datatype1.Upper.ToString(), datatype1.TestVal.ToString(), datatype1.Result);

                if (config.SpecialFreq != 0)
                {//写入特定频点杂波抑制到表格中                   
                    WriteExcelData(sheet, parameters.PointIndex, 4, datatype2.Test_name, datatype2.Lower.ToString(), datatype2.Upper.ToString(), specialSuppression.ToString(), datatype2.Result);
                }
            }
         
            // The workbook is saved once per Run, after every cell for this point is written.
            SaveExcel(book);
            #endregion
            #region 提示信息以及其他处理
            ShowMessage(MsgType.Info, string.Format("第{0}个频点杂波抑制测试结束", parameters.PointIndex));
            return true;
            #endregion
            #endregion

        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// Same routine as in the harmonic test: a 20 ms pause, one single sweep, then the trace is
        /// parsed and its maximum returned; X_Maxvalue stays 0 unless IsReturnX is set.
        /// </summary>
        public void PsaPeakValue_Tracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
            psa.Write("单次扫描"); psa.Query("OPC");
            string reply = psa.Query("读曲线");
            string[] reply1 = reply.Split(',');
            // Every comma-separated field except the last is parsed, so a reply of "1.5,-3.2,"
            // gives two samples; a reply with no comma leaves no samples, and Max then throws
            // InvalidOperationException.
            double[] recoder = new double[reply1.Length - 1];
            for (int i = 0; i < reply1.Length - 1; ++i)
            {
                recoder[i] = double.Parse(reply1[i]);
            }
            Y_Maxvalue = recoder.Max();
            if (IsReturnX)
            {
                // IndexOf returns the first sample equal to the unrounded peak, so on a flat top
                // the lowest frequency among the equal samples is reported.
                int maxnum = Array.IndexOf(recoder, Y_Maxvalue);
                double startfre = double.Parse(psa.Query("读起始频率"));
                double stopfre = double.Parse(psa.Query("读截止频率"));
                double poitsnum = double.Parse(psa.Query("测试点数读取"));
                // The index is mapped linearly across start to stop with poitsnum - 1 as the
                // divisor. For example, start 100e6, stop 110e6, 1001 points and index 500 give
                // 100e6 + 10e6 * 500 / 1000 = 105e6.
                X_Maxvalue = startfre + (stopfre - startfre) * maxnum / (poitsnum - 1);

            }
            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);//为提高频谱仪读取数据的稳定性，对谐波，杂波，带外发射读取的峰值数据进行近似处理
           
        }
    }
    #endregion
    }
