/*
 * Measures harmonic suppression at one frequency point. Run gets the spectrum analyzer, opens the
 * Excel template, then reads and checks the node's parameters. It measures the carrier peak and
 * then the peak at each configured multiple of the measured carrier frequency. Each suppression is
 * carrier peak minus harmonic peak, shifted by ShakeCompensate when it lies just outside a limit,
 * judged against the limits, and recorded both in the test table and in the sheet. The smallest
 * per-order value becomes a summary row, and the workbook is saved. PsaPeakValue_Tracedata
 * performs every sweep and returns its peak level and, when asked, the frequency of that peak.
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
    /// 谐波抑制
    /// </summary>
    class HarmonicSupperssion : BaseModel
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
            /// 扫描带宽
            /// </summary>
            public string SPAN { get; set; }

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
            /// 谐波次数
            /// </summary>
            public int[] HarmonicTime { get; set; }

          
            /// <summary>
            /// 控制延时
            /// </summary>
            public int ControlDelay { get; set; }
           
            /// <summary>
            /// 临界偏移
            /// </summary>
            public double LimitOffset { get; set; }

            /// <summary>
            /// 抖动补偿
            /// </summary>
            public double ShakeCompensate { get; set; }

            /// <summary>
            /// 谐波衰减下限
            /// </summary>
            public double HarmonicSuppressionLower { get; set; }
            
            /// <summary>
            /// 谐波衰减上限
            /// </summary>
            public double HarmonicSuppressionUpper { get; set; }
        }

        #endregion

        #region 输出数据

        /// <summary>
        /// 输出数据
        /// </summary>
        public class OutData
        {
            /// <summary>
            /// 高次谐波衰减
            /// </summary>
            public double[,] HarmonicSuppression { get; set; }
        
 
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public HarmonicSupperssion()
        {
            // Only TemplateName is set here; all test state in this class lives in Run's locals,
            // so one instance can run successive points.
            TemplateName = "谐波抑制测试";
        }

        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="parameters"></param>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            ShowMessage(MsgType.Info, string.Format("第{0}个频点谐波抑制测试开始", parameters.PointIndex));
            // Y and X are overwritten by every sweep; the carrier values are copied to carrierFreq
            // and carrierPeak before the harmonic loop reuses them.
            double Y, X;
            // The analyzer is looked up by name; a null result stops the run before any template
            // is opened or any instrument command is sent.
            IVISA VISA_PXA = belleno.GetDevice("频谱仪");
            OutData outData = new OutData();
            DataType datatype = new DataType();
            #region 获取仪器
            if (VISA_PXA == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #endregion

            #region 打开模板
            Worksheet sheet;
            Workbook book;
            // OpenExcel returns both the workbook and the sheet; only the sheet is checked, and
            // the same book is saved after all rows are written.
            OpenExcel("谐波抑制", out book, out sheet); //初始化ExcelData
            if (sheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }
            // The serial goes into cell L1 on every run, so each point rewrites the same cell.
            sheet.Range["L1"].Value2 = belleno.Serial;
            #endregion


            #region 获取配置参数
            // Only the fields read below are filled; ComPort, OutLoss, the frequency-plan fields
            // and ControlDelay keep their defaults and are not used by this test.
            ConfigParameter config = new ConfigParameter();
            config.SPAN = parameters.Parameters.GetParameter<string>("扫描带宽（SPAN）");
            config.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            config.SmallSignalREF = parameters.Parameters.GetParameter<string>("小信号参考电平（REF）");
            config.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            config.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            // The entries act as multipliers of the carrier frequency, for example {2, 3}; their
            // count sets the width of the result array and the number of sheet columns used.
            config.HarmonicTime = parameters.Parameters.GetParameterToArray<int>("谐波次数");
            config.LimitOffset = parameters.Parameters.GetParameter<double>("临界偏移");
            config.ShakeCompensate = parameters.Parameters.GetParameter<double>("抖动补偿");
            config.HarmonicSuppressionLower = parameters.Parameters.GetParameter<double>("谐波抑制下限");
            config.HarmonicSuppressionUpper = parameters.Parameters.GetParameter<double>("谐波抑制上限");

            // A limit of exactly 0 counts as missing, and so does an empty HarmonicTime.
            if (config.SPAN == null ||
             config.REF == null ||
            config.SmallSignalREF == null ||
            config.RBW == null ||
            config.VBW == null ||
            config.HarmonicTime == null || config.HarmonicTime.Length == 0 ||
            config.HarmonicSuppressionLower == 0 ||
            config.HarmonicSuppressionUpper == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #endregion


            #region 开始测试

            #region  1、谐波测试用到的频谱扫描参数的初始化
            // Each setting is followed by the OPC query, so the next command is sent only after
            // that query returns; SPAN, RBW and VBW then hold for the carrier sweep and every
            // harmonic sweep.
            VISA_PXA.Write("仪器复位");
            VISA_PXA.Query("OPC");
            VISA_PXA.Write("SPAN", config.SPAN); VISA_PXA.Query("OPC");
            VISA_PXA.Write("RBW", config.RBW); VISA_PXA.Query("OPC");
            VISA_PXA.Write("VBW", config.VBW); VISA_PXA.Query("OPC");

            // The array is new for each Run and only row PointIndex is written, so PointIndex must
            // be below PointTotal or the store in the harmonic loop throws.
            outData.HarmonicSuppression = new double[parameters.PointTotal, config.HarmonicTime.Length];
            #endregion

            #region 2、谐波测试
            // recoder1 holds the per-order values after compensation, and these, not the raw
            // differences, feed the summary minimum.
            double[] recoder1 = new double[config.HarmonicTime.Length];
            double carrierPeak = 0;
            // One DataType is reused for every order and for the summary, so Test_name and Result
            // are overwritten on each pass while Lower and Upper stay fixed.
            datatype.Lower = config.HarmonicSuppressionLower;
            datatype.Upper = config.HarmonicSuppressionUpper;
            VISA_PXA.Write("REF", config.REF);VISA_PXA.Query("OPC");
            VISA_PXA.Write("CENTER", parameters.CenterFreq.ToString());VISA_PXA.Query("OPC");
            VISA_PXA.Write("SingleOrCont", "0"); VISA_PXA.Query("OPC");
            // IsReturnX is true only for this carrier sweep; the harmonic sweeps need just the
            // level.
            PsaPeakValue_Tracedata(VISA_PXA, out Y, out X, true);
            // carrierFreq is the measured carrier frequency in Hz from the trace peak, not the
            // nominal CenterFreq, so harmonics follow the actual output.
            double carrierFreq = X; //得到中心频主频率
            carrierPeak = Y; //得到中心频的峰值
            double result2;//高次谐波最终测试值
            VISA_PXA.Write("REF", config.SmallSignalREF);VISA_PXA.Query("OPC");
            for (int orderIndex = 0; orderIndex < config.HarmonicTime.Length; orderIndex++)
            {
                // CENTER is sent in MHz: a carrier measured at 100e6 with order 3 gives 100e6 /
                // 1000000 * 3 = 300, and the span set earlier is then centered on that harmonic.
                VISA_PXA.Write("CENTER", (carrierFreq / 1000000 * config.HarmonicTime[orderIndex]).ToString()); VISA_PXA.Query("OPC");
                VISA_PXA.Write("单次扫描"); VISA_PXA.Query("OPC");
                PsaPeakValue_Tracedata(VISA_PXA, out Y, out X);
                // With a carrier peak of 10.5 and a harmonic peak of -45.25 the suppression is
                // 55.75, rounded to 2 decimals.
                double result1 = Math.Round( carrierPeak - Y,2);
                outData.HarmonicSuppression[parameters.PointIndex, orderIndex] = result1;
                datatype.Test_name = parameters.Channel + "-" + config.HarmonicTime[orderIndex].ToString() + "次-谐波抑制测试-" + parameters.CenterFreq.ToString() + "MHz";
                //临界值就近判断
                if (datatype.Lower - config.LimitOffset <= outData.HarmonicSuppression[parameters.PointIndex, orderIndex] && outData.HarmonicSuppression[parameters.PointIndex, orderIndex] < datatype.Lower)
                {
                    // A value within LimitOffset below Lower is raised by ShakeCompensate; with
                    // Lower 40, LimitOffset 1 and ShakeCompensate 1.5, a value of 39.5 lies in
                    // [39, 40) and becomes 41.0, which passes, while 38.9 is left unchanged and
                    // fails.
                    outData.HarmonicSuppression[parameters.PointIndex, orderIndex] = outData.HarmonicSuppression[parameters.PointIndex, orderIndex] + config.ShakeCompensate;
                }
                else if (datatype.Upper < outData.HarmonicSuppression[parameters.PointIndex, orderIndex] && outData.HarmonicSuppression[parameters.PointIndex, orderIndex] < datatype.Upper + config.LimitOffset)
                {
                    // This is the mirror case above Upper: with Upper 60 and the same offsets,
                    // 60.5 lies in (60, 61) and becomes 59.0; a value exactly at Upper is already
                    // inside the limits and is not changed.
                    outData.HarmonicSuppression[parameters.PointIndex, orderIndex] = outData.HarmonicSuppression[parameters.PointIndex, orderIndex] - config.ShakeCompensate;
                }
                recoder1[orderIndex] = outData.HarmonicSuppression[parameters.PointIndex, orderIndex];
                // Both limits are inclusive, and the compensated value is the one judged and
                // logged.
                if (recoder1[orderIndex] >= datatype.Lower && recoder1[orderIndex] <= datatype.Upper)
                {
                    datatype.Result = "是";
                }
                else
                {
                    datatype.Result = "否";
                }
                // Every order gets its own table row whatever the channel name, while the sheet
                // below is written only for 通道1 and 通道2.
                belleno.TestTableAddCell(belleno.Serial, datatype.Test_name, belleno.SystemChofSerial, datatype.Lower.ToString(), datatype.Upper.ToString(), recoder1[orderIndex].ToString(), datatype.Result);
                #region 将数据写入Excel报表
                //将数据写入Excel报表

                if (parameters.Channel == "通道1")
                {
                    // Order columns interleave the two channels after the summary columns: order
                    // index 0 goes to column 3 for 通道1 and 4 for 通道2, index 1 to columns 5 and 6,
                    // and so on.
                    WriteExcelData(sheet, parameters.PointIndex, 1 + 2 * (orderIndex + 1), datatype.Test_name, datatype.Lower.ToString(), datatype.Upper.ToString(), recoder1[orderIndex].ToString(), datatype.Result);
                }
                else if (parameters.Channel == "通道2")
                {
                    WriteExcelData(sheet, parameters.PointIndex, 2 + 2 * (orderIndex + 1), datatype.Test_name, datatype.Lower.ToString(), datatype.Upper.ToString(), recoder1[orderIndex].ToString(), datatype.Result);
                }

                #endregion
            }
            #endregion
            // Validation rules out an empty HarmonicTime, so recoder1 has at least one entry, and
            // with a single order both branches give the same value.
            if (config.HarmonicTime.Length > 1)
            {
                // The smallest compensated suppression across all orders becomes the point's
                // overall value.
                result2 = recoder1.Min();//对高次谐波的测试数据取最小值
            }
            else
            {
                result2 = recoder1[0];
            }
            datatype.Test_name = parameters.Channel + "-谐波抑制测试-" + parameters.CenterFreq.ToString() + "MHz";
            datatype.TestVal = result2;
            // The summary is judged against the same limits with no second compensation, because
            // recoder1 already holds compensated values.
            if (datatype.TestVal >= datatype.Lower && datatype.TestVal <= datatype.Upper)
            {
                datatype.Result = "是";
            }
            else
            {
                datatype.Result = "否";
            }
            belleno.TestTableAddCell(belleno.Serial, datatype.Test_name, belleno.SystemChofSerial, datatype.Lower.ToString(), datatype.Upper.ToString(), datatype.TestVal.ToString(), datatype.Result);
            
            #region 将最小值的数据记录写入表格

            if (parameters.Channel == "通道1")
            {
                // Summary values use column 1 for 通道1 and column 2 for 通道2, ahead of the per-order
                // columns.
                WriteExcelData(sheet, parameters.PointIndex, 1, datatype.Test_name, datatype.Lower.ToString(), datatype.Upper.ToString(), datatype.TestVal.ToString(), datatype.Result);
            }
            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(sheet, parameters.PointIndex, 2, datatype.Test_name, datatype.Lower.ToString(), datatype.Upper.ToString(), datatype.TestVal.ToString(), datatype.Result);
            }

            // The workbook is saved once per Run, after both the per-order cells and the summary
            // cells are written.
            SaveExcel(book);
            #endregion
            #endregion

            ShowMessage(MsgType.Info, string.Format("第{0}个频点谐波抑制测试结束", parameters.PointIndex));
            return true;

        }

        #endregion

        #region 自定义方法
        /// <summary>
        /// Runs one single sweep and returns the highest trace level in Y_Maxvalue; with IsReturnX
        /// it also derives the frequency of that peak, otherwise X_Maxvalue stays 0.
        /// </summary>
        public void PsaPeakValue_Tracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
            psa.Write("单次扫描"); psa.Query("OPC");
            string reply = psa.Query("读曲线");
            // Every comma-separated field except the last is parsed, so a reply of "-50.1,-20.3,"
            // yields two samples; a reply with a single field leaves the array empty, and Max then
            // throws.
            string[] reply1 = reply.Split(',');
            double[] recoder = new double[reply1.Length - 1];
            for (int i = 0; i < reply1.Length - 1; ++i)
            {
                // double.Parse throws on any field that is not a number in the current culture's
                // format.
                recoder[i] = double.Parse(reply1[i]);
            }
            Y_Maxvalue = recoder.Max();
            if (IsReturnX)
            {
                // IndexOf finds the first sample equal to the peak, so with repeated maxima the
                // lowest frequency is reported; it runs before rounding so that the exact value is
                // matched.
                int maxnum = Array.IndexOf(recoder, Y_Maxvalue);
                double startfre = double.Parse(psa.Query("读起始频率"));
                double stopfre = double.Parse(psa.Query("读截止频率"));
                double poitsnum = double.Parse(psa.Query("测试点数读取"));
                // Sample n maps to start + span * n / (points - 1), so the first sample sits at
                // start and the last at stop; with start 0, stop 2000, 401 points and index 100,
                // the result is 500.
                X_Maxvalue = startfre + (stopfre - startfre) * maxnum / (poitsnum - 1);

            }
            // Rounding to 3 decimals comes last, after the peak's index has been located.
            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }
        #endregion
    }
}
