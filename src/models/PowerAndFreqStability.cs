/*
 * Measures one frequency point of a two-channel transmitter with a spectrum analyser. It finds the
 * carrier frequency with a marker peak search, then reads channel power, and judges three things
 * against limits taken from the test node's parameters: power in watts, absolute frequency and
 * relative frequency error. Each result goes to the results table and, for the two named channels,
 * to a channel-specific worksheet column. Two arrays held on the instance keep each channel's
 * power per point across calls. Once both channels have been run at a point, the summed power and
 * the level difference between them are judged too, and the arrays restart whenever the serial
 * reported by belleno changes.
 */
using AppLibs.Devices;
using Spire.Xls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DallaRia.com;

namespace DallaRia.models
{
    /// <summary>
    /// The per-point arrays live on the instance, so the combined two-channel results appear only
    /// when the same object runs both channels of a serial.
    /// </summary>
    class PowerAndFreqStability : BaseModel
    {
        #region 成员
       
        /// <summary>
        /// Filled anew on every Run from the test node's parameters; string settings go unchanged
        /// into analyser commands, numeric limits are compared with computed results.
        /// </summary>
        public class ConfigParameter
        {
            public string ComPort { get; set; }

            /// <summary>
            /// Added in dB to the channel power reading before conversion to watts, so a positive
            /// value raises the reported power.
            /// </summary>
            public double OutLoss { get; set; }
            public double StartFrequency { get; set; } // 扫频起始频率（MHz）
            public double StepFrequency { get; set; }  // 扫频步进（MHz）
            public int FrequencyNumber { get; set; }   //  频点数
            public double StopFrequency { get; set; }  // 扫频截止频率（MHz）
            /// <summary>
            /// Span used while searching for the carrier peak.
            /// </summary>
            public string SPAN { get; set; }
            /// <summary>
            /// Span used in channel power mode.
            /// </summary>
            public string CHSPAN { get; set; }
            /// <summary>
            /// Integration bandwidth for the channel power measurement.
            /// </summary>
            public string ACHBand { get; set; }
            /// <summary>
            /// Reference level, sent in both the frequency and the channel power setup.
            /// </summary>
            public string REF { get; set; }
            public string RBW { get; set; }
            public string VBW { get; set; }

            public int ControlDelay { get; set; }

            /// <summary>
            /// Compared with the power in watts, not dBm.
            /// </summary>
            public double PowerLower { get; set; } // 功率下限
            public double PowerUpper { get; set; } // 功率上限
            /// <summary>
            /// A fraction of the centre frequency: it bounds |f - fc| / fc and also sets the width
            /// of the absolute frequency window in MHz.
            /// </summary>
            public double FreqAccuracyUpper { get; set; } // 频率稳定度上限
            /// <summary>
            /// Both sum limits are in watts, matching the sum of the two channels' watt values.
            /// </summary>
            public double PowerSumLower { get; set; }//两路功率总和下限

            public double PowerSumUpper { get; set; }//两路功率总和上限

            /// <summary>
            /// In dB, compared with the absolute dBm difference between the channels.
            /// </summary>
            public double PowerFlatnessUpper { get; set; }//功率不平度上限
        }
        /// <summary>
        /// Serial that the two arrays belong to; starting from a placeholder makes the first Run
        /// allocate them, provided belleno.Serial differs from it.
        /// </summary>
        private string serial = "****";
        /// <summary>
        /// Power in watts indexed [channel row, point index]; -100 marks a point not yet measured
        /// for that channel.
        /// </summary>
        double[,]  WTempPowerVal;
        /// <summary>
        /// Same layout, holding power in dBm after OutLoss, used for the flatness difference.
        /// </summary>
        double[,] dBTempPowerVal;
        public PowerAndFreqStability()
        {
            TemplateName = "功率及频率稳定度测试";
        }
        /// <summary>
        /// PointIndex must lie in 0..PointTotal-1 because it indexes arrays sized by PointTotal.
        /// Returns false without measuring when the analyser, worksheet or a required setting is
        /// missing, otherwise true after saving the workbook.
        /// </summary>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            ShowMessage(MsgType.Info, string.Format("第{0}个频点功率及频率稳定度测试开始", parameters.PointIndex));
            double mMkr1Dbm=0;
            double mFreq1Msr2 = 0;
          
           
            IVISA psa = belleno.GetDevice("频谱仪");
          
            PowerAndFreqStabilityOutData outdata = new PowerAndFreqStabilityOutData();
          
            // Each record gathers a name, limits, value and result, where the result is "是" inside
            // the limits and "否" otherwise.
            BaseModel.DataType dataType_power = new BaseModel.DataType();
            BaseModel.DataType dataType_Freq = new BaseModel.DataType();
            BaseModel.DataType dataType_FreqAccuracy = new BaseModel.DataType();
            BaseModel.DataType dataType_PowerSum = new BaseModel.DataType();
            BaseModel.DataType dataType_PowerFlatness = new BaseModel.DataType();


            
            if (psa == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            Workbook workbook;
            Worksheet worksheet;


            #region 读Excel配置
            // A null worksheet means the template could not be opened, and the test stops before
            // touching the analyser.
            OpenExcel("功率及频率稳定度", out workbook, out worksheet);
            if (worksheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }
            #endregion

            #region 配置扫描参数
            ConfigParameter configParameter = new ConfigParameter();
            configParameter.StepFrequency = 0;   // 扫频步进（MHz）
            configParameter.OutLoss = parameters.Parameters.GetParameter<double>("输出损耗");
            configParameter.SPAN = parameters.Parameters.GetParameter<string>("扫描带宽（SPAN）");
            configParameter.CHSPAN = parameters.Parameters.GetParameter<string>("通道扫描带宽（SPAN）");
            configParameter.ACHBand = parameters.Parameters.GetParameter<string>("通道带宽");
            configParameter.REF = parameters.Parameters.GetParameter<string>("参考电平（REF）");
            configParameter.RBW = parameters.Parameters.GetParameter<string>("分辨率带宽（RBW）");
            configParameter.VBW = parameters.Parameters.GetParameter<string>("视频带宽（VBW）");
            configParameter.PowerLower = parameters.Parameters.GetParameter<double>("功率下限");
            configParameter.PowerUpper = parameters.Parameters.GetParameter<double>("功率上限");
            configParameter.FreqAccuracyUpper = parameters.Parameters.GetParameter<double>("频率稳定度上限");
            configParameter.PowerSumLower = parameters.Parameters.GetParameter<double>("两路功率总和下限");
            configParameter.PowerSumUpper = parameters.Parameters.GetParameter<double>("两路功率总和上限");
            configParameter.PowerFlatnessUpper = parameters.Parameters.GetParameter<double>("功率不平度上限");

            // A numeric limit of exactly 0 is treated the same as a missing one, so none of these
            // limits can be configured as zero.
            if (configParameter.SPAN == null ||
                configParameter.REF == null ||
                configParameter.RBW == null ||
                configParameter.VBW == null ||
                configParameter.PowerLower == 0 ||
                configParameter.PowerUpper == 0 ||
                configParameter.FreqAccuracyUpper == 0 ||
                configParameter.PowerSumLower == 0 ||
                configParameter.PowerSumUpper == 0 ||
                configParameter.PowerFlatnessUpper == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #endregion
            #region  数据保存
            // Each Write is followed by an OPC query, so the next command is sent only after that
            // reply has returned.
            psa.Write("仪器复位");
            psa.Query("OPC");
            // outdata is created on every Run, so only the slot at PointIndex receives a value.
            outdata.Power = new double[parameters.PointTotal];
            outdata.Freq = new double[parameters.PointTotal];
            outdata.FreqAccuracy = new double[parameters.PointTotal];
            // The arrays are allocated and filled with -100 only when the serial changes, so an
            // earlier serial's values never pair with a new one; their size follows the PointTotal
            // seen on that call.
            if (belleno.Serial != serial)
            {
                {
                    WTempPowerVal = new double[2,parameters.PointTotal];
                    dBTempPowerVal = new double[2, parameters.PointTotal];
                    serial = belleno.Serial;
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < parameters.PointTotal; j++)
                        {
                            WTempPowerVal[i, j] = -100;
                            dBTempPowerVal[i, j] = -100;
                        }
                    }
                }
            }
            #endregion

            #region 测频
            psa.Write("设置频谱测试模式");
            psa.Query("OPC");
            psa.Write("SPAN",configParameter.SPAN);
            psa.Query("OPC");
            psa.Write("RBW",configParameter.RBW);
            psa.Query("OPC");
            psa.Write("VBW", configParameter.VBW);
            psa.Query("OPC");
            psa.Write("REF",configParameter.REF);
            psa.Query("OPC");
            psa.Write("CENTER",parameters.CenterFreq.ToString());
            psa.Query("OPC");
            // Continuous sweep ("1") is selected for the frequency reading, and the waits let the
            // trace fill before the marker peak search.
            psa.Write("SingleOrCont", "1");
            psa.Query("OPC");
            Thread.Sleep(500);
            psa.Write("MARK打开", "1");     ///打开MARK
            psa.Query("OPC");
            Thread.Sleep(500);
            // The identification reply is queried each time a model-specific branch is needed; the
            // checked model turns on high-precision marker readout here, reads with the
            // high-precision query and closes the marker afterwards.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("打开MARK精度", "1");  
                psa.Query("OPC");
                Thread.Sleep(200);
            }      
               psa.Write("PEAK", "1");
            psa.Query("OPC");
            Thread.Sleep(500);
            string str = "";
            if (psa.Query("IDN").Contains("N9030"))
            {
                str = psa.Query("读MARK高精度频率", "1");
            }
            else
            {
                str = psa.Query("读MARK频率", "1");
            }
            // The reply is in Hz, as the later division by 1e6 shows; double.Parse uses the
            // current culture and throws on a non-numeric reply, ending Run before anything is
            // saved.
            mFreq1Msr2 = double.Parse(str);
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("MARK关闭", "1");
                psa.Query("OPC");
            }                 
            #endregion
            #region 通道功率
            psa.Write("设置通道功率模式");
            psa.Query("OPC");
            // The channel power measurement runs in single-sweep mode ("0"); the explicit single
            // sweep below then triggers the reading.
            psa.Write("SingleOrCont", "0");
            psa.Query("OPC");
            // The checked model sets the reference level with its channel-mode command and its
            // span after the bandwidth, while other analysers get the general SPAN and REF
            // commands before it.
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("设置通道REF", configParameter.REF);
                psa.Query("OPC");
            }
            else
            {
                psa.Write("SPAN", configParameter.CHSPAN);
                psa.Query("OPC");
                psa.Write("REF", configParameter.REF);
                psa.Query("OPC");
            }
            psa.Write("设置通道带宽",configParameter.ACHBand);
            psa.Query("OPC");
            if (psa.Query("IDN").Contains("N9030"))
            {
                psa.Write("设置通道SPAN",configParameter.CHSPAN);
                psa.Query("OPC");
            }
            psa.Write("单次扫描");
            psa.Query("OPC");
            if (psa.Query("IDN").Contains("N9030"))
            {
                mMkr1Dbm = double.Parse(psa.Query("读通道功率"));
            }
            else
            {
                mMkr1Dbm = double.Parse(psa.Query("读通道功率"));
            }
            // Example: a reading of 20 dBm with OutLoss 20 gives 40 dBm.
            outdata.Power[parameters.PointIndex] = mMkr1Dbm+ configParameter.OutLoss;
            dataType_power.Test_name = parameters.Channel + "-功率测试(W)-" + parameters.CenterFreq.ToString()+"MHz";
            dataType_power.Lower = configParameter.PowerLower;
            dataType_power.Upper = configParameter.PowerUpper;
            // dBm to watts: 10^(dBm/10) gives mW, divided by 1000 and kept to two decimals, so 40
            // dBm gives 10 W.
            dataType_power.TestVal = Math.Round(Math.Pow(10, (outdata.Power[parameters.PointIndex] / 10)) / 1000, 2);
            if (dataType_power.TestVal >= dataType_power.Lower && dataType_power.TestVal <= dataType_power.Upper)
            {
                dataType_power.Result = "是";
            }
            else
            {
                dataType_power.Result = "否";
            }
            #endregion


            dataType_Freq.Test_name = parameters.Channel + "-频率测试(MHz)-" + parameters.CenterFreq.ToString()+"MHz";
            // The window is the centre frequency plus or minus FreqAccuracyUpper times itself, in
            // MHz; centre 1000 with limit 0.00001 gives 999.99 to 1000.01.
            dataType_Freq.Lower = Math.Round(parameters.CenterFreq - (configParameter.FreqAccuracyUpper * parameters.CenterFreq), 2);
            dataType_Freq.Upper = Math.Round((configParameter.FreqAccuracyUpper * parameters.CenterFreq + parameters.CenterFreq), 2);
            // Hz to MHz with three decimals, so 1000005000 Hz becomes 1000.005.
            dataType_Freq.TestVal=Math.Round(mFreq1Msr2 / 1000000.0, 3);
            if (dataType_Freq.TestVal >= dataType_Freq.Lower && dataType_Freq.TestVal <= dataType_Freq.Upper)
            {
                dataType_Freq.Result = "是";
            }
            else
            {
                dataType_Freq.Result = "否";
            }


            dataType_FreqAccuracy.Test_name = parameters.Channel + "-频率稳定度测试-" + parameters.CenterFreq.ToString()+"MHz";
            dataType_FreqAccuracy.Upper = configParameter.FreqAccuracyUpper;
            // Relative error against the centre in Hz, six decimals: |1000005000 - 1000000000| /
            // 1000000000 = 0.000005.
            dataType_FreqAccuracy.TestVal=Math.Round(Math.Abs(mFreq1Msr2 - (parameters.CenterFreq*1000000)) / (parameters.CenterFreq * 1000000.0),6);
            if (dataType_FreqAccuracy.TestVal <= dataType_FreqAccuracy.Upper)
            {
                dataType_FreqAccuracy.Result = "是";
            }
            else
            {
                dataType_FreqAccuracy.Result = "否";
            }
            // These three rows are added for every channel name, even ones the worksheet step
            // below skips.
            belleno.TestTableAddCell(belleno.Serial, dataType_power.Test_name, belleno.SystemChofSerial, dataType_power.Lower.ToString(), dataType_power.Upper.ToString(), dataType_power.TestVal.ToString(), dataType_power.Result);
            belleno.TestTableAddCell(belleno.Serial, dataType_Freq.Test_name, belleno.SystemChofSerial, dataType_Freq.Lower.ToString(), dataType_Freq.Upper.ToString(), dataType_Freq.TestVal.ToString(), dataType_Freq.Result);
            belleno.TestTableAddCell(belleno.Serial, dataType_FreqAccuracy.Test_name, belleno.SystemChofSerial, dataType_FreqAccuracy.Lower.ToString(), dataType_FreqAccuracy.Upper.ToString(), dataType_FreqAccuracy.TestVal.ToString(), dataType_FreqAccuracy.Result);
            
            // The worksheet column depends on the channel. Channel 1 uses columns 1, 3 and 5 and
            // channel 2 uses columns 2, 4 and 6. Any other channel name is written only to the
            // results table.
            if (parameters.Channel == "通道1")
            {
                WriteExcelData(worksheet, parameters.PointIndex, 1, dataType_power.Test_name, dataType_power.Lower.ToString(), dataType_power.Upper.ToString(), dataType_power.TestVal.ToString(), dataType_power.Result);
                WriteExcelData(worksheet, parameters.PointIndex, 3, dataType_Freq.Test_name, dataType_Freq.Lower.ToString(), dataType_Freq.Upper.ToString(), dataType_Freq.TestVal.ToString(), dataType_Freq.Result);
                WriteExcelData(worksheet, parameters.PointIndex, 5, dataType_FreqAccuracy.Test_name, dataType_FreqAccuracy.Lower.ToString(), dataType_FreqAccuracy.Upper.ToString(), dataType_FreqAccuracy.TestVal.ToString(), dataType_FreqAccuracy.Result);
            }

            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(worksheet, parameters.PointIndex, 2, dataType_power.Test_name, dataType_power.Lower.ToString(), dataType_power.Upper.ToString(), dataType_power.TestVal.ToString(), dataType_power.Result);
                WriteExcelData(worksheet, parameters.PointIndex, 4, dataType_Freq.Test_name, dataType_Freq.Lower.ToString(), dataType_Freq.Upper.ToString(), dataType_Freq.TestVal.ToString(), dataType_Freq.Result);
                WriteExcelData(worksheet, parameters.PointIndex, 6, dataType_FreqAccuracy.Test_name, dataType_FreqAccuracy.Lower.ToString(), dataType_FreqAccuracy.Upper.ToString(), dataType_FreqAccuracy.TestVal.ToString(), dataType_FreqAccuracy.Result);
            }
            // Any channel other than 通道1 is stored in row 1, unlike the worksheet step, which
            // ignores unknown names.
            if (parameters.Channel == "通道1")
            {
                WTempPowerVal[0, parameters.PointIndex] = dataType_power.TestVal;
                dBTempPowerVal[0, parameters.PointIndex] = outdata.Power[parameters.PointIndex];
            }
            else
            {
                WTempPowerVal[1, parameters.PointIndex] = dataType_power.TestVal;
                dBTempPowerVal[1, parameters.PointIndex] = outdata.Power[parameters.PointIndex];
            }
            // Both rows above -100 means both channels have been measured at this point for the
            // current serial, so the second channel to finish produces the combined rows; running
            // either channel again overwrites its value and adds the combined rows once more.
            if(WTempPowerVal[0, parameters.PointIndex]>-100 && WTempPowerVal[1, parameters.PointIndex] > -100)
            {
                dataType_PowerSum.Test_name = "两路功率总和(W)-" + parameters.CenterFreq.ToString() + "MHz";
                dataType_PowerSum.Lower = configParameter.PowerSumLower;
                dataType_PowerSum.Upper = configParameter.PowerSumUpper;
                // Sum of the two channels' watt values, e.g. 10 + 8.91 = 18.91 W.
                dataType_PowerSum.TestVal =Math.Round((WTempPowerVal[0, parameters.PointIndex] + WTempPowerVal[1, parameters.PointIndex]),2);
                if (dataType_PowerSum.TestVal >= dataType_PowerSum.Lower && dataType_PowerSum.TestVal <= dataType_PowerSum.Upper)
                {
                    dataType_PowerSum.Result = "是";
                }
                else
                {
                    dataType_PowerSum.Result = "否";
                }

                dataType_PowerFlatness.Test_name = "功率不平度(dB)-" + parameters.CenterFreq.ToString() + "MHz";
                dataType_PowerFlatness.Upper = configParameter.PowerFlatnessUpper;
                // Difference of the stored dBm values, e.g. 40.00 and 39.50 dBm give 0.5 dB.
                dataType_PowerFlatness.TestVal =Math.Round(Math.Abs(dBTempPowerVal[0, parameters.PointIndex] - dBTempPowerVal[1, parameters.PointIndex]),2);
                if (dataType_PowerFlatness.TestVal >= 0 && dataType_PowerFlatness.TestVal <= dataType_PowerFlatness.Upper)
                {
                    dataType_PowerFlatness.Result = "是";
                }
                else
                {
                    dataType_PowerFlatness.Result = "否";
                }
                belleno.TestTableAddCell(belleno.Serial, dataType_PowerSum.Test_name, belleno.SystemChofSerial, dataType_PowerSum.Lower.ToString(), dataType_PowerSum.Upper.ToString(), dataType_PowerSum.TestVal.ToString(), dataType_PowerSum.Result);
                // The flatness row is written with "0" as its lower limit.
                belleno.TestTableAddCell(belleno.Serial, dataType_PowerFlatness.Test_name, belleno.SystemChofSerial, "0", dataType_PowerFlatness.Upper.ToString(), dataType_PowerFlatness.TestVal.ToString(), dataType_PowerFlatness.Result);
            

            }
            // The combined results go only to the results table; the workbook holds just the
            // per-channel columns written above.
            SaveExcel(workbook);
            ShowMessage(MsgType.Info, string.Format("第{0}个频点功率及频率稳定度测试结束", parameters.PointIndex));
            return true;

        }
        #region 其他
        //求曲线最大值及点评频率
        public void PsaPeakValue_CHTracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            // Triggers one sweep and reads the channel trace as comma-separated values, dropping
            // the last field before parsing; a reply needs at least two fields, since Max throws
            // on an empty array.
            System.Threading.Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
            psa.Write("单次扫描");
            psa.Query("OPC");
            string str = psa.Query("读通道曲线");
            string[] strPowerValues = str.Split(',');
            double[] strYFreqCalibrates = new double[strPowerValues.Length - 1];
            for (int i = 0; i < strPowerValues.Length - 1; i++)
            {
                strYFreqCalibrates[i] = double.Parse(strPowerValues[i]);
            }
            Y_Maxvalue = strYFreqCalibrates.Max();

            if (IsReturnX == true)
            {
                // IndexOf returns the first sample equal to the unrounded maximum, so ties resolve
                // to the earliest sample; rounding to three decimals happens only after this.
                int index = Array.IndexOf(strYFreqCalibrates, Y_Maxvalue);
                double mMkrStartFreq = double.Parse(psa.Query("读起始频率"));
                double mMkrStopFreq = double.Parse(psa.Query("读截止频率"));
                double mMkrTestPoints = double.Parse(psa.Query("测试点数读取"));
                // Linear position across the span, e.g. start 990, stop 1010, 1001 points and
                // index 500 give 990 + 20 * 500 / 999 ≈ 1000.01, in whatever units the frequency
                // queries return.
                X_Maxvalue = mMkrStartFreq + ((mMkrStopFreq - mMkrStartFreq) * index) / (mMkrTestPoints - 2);
            }
            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }


        //求曲线最大值及点评频率
        public void PsaPeakValue_Tracedata(IVISA psa, out double Y_Maxvalue, out double X_Maxvalue, bool IsReturnX = false)
        {
            // Works like the channel-trace method above but reads the ordinary trace instead.
            System.Threading.Thread.Sleep(20);
            X_Maxvalue = 0;
            Y_Maxvalue = 0;
            psa.Write("单次扫描");
            psa.Query("OPC");
            string str = psa.Query("读曲线");
            string[] strPowerValues = str.Split(',');
            double[] strYFreqCalibrates = new double[strPowerValues.Length - 1];
            for (int i = 0; i < strPowerValues.Length - 1; i++)
            {
                strYFreqCalibrates[i] = double.Parse(strPowerValues[i]);
            }
            Y_Maxvalue = strYFreqCalibrates.Max();

            if (IsReturnX == true)
            {
                int index = Array.IndexOf(strYFreqCalibrates, Y_Maxvalue);
                double mMkrStartFreq = double.Parse(psa.Query("读起始频率"));
                double mMkrStopFreq = double.Parse(psa.Query("读截止频率"));
                double mMkrTestPoints = double.Parse(psa.Query("测试点数读取"));
                X_Maxvalue = mMkrStartFreq + ((mMkrStopFreq - mMkrStartFreq) * index) / (mMkrTestPoints - 2);
            }
            Y_Maxvalue = Math.Round(Y_Maxvalue, 3);
        }

 
        #endregion


        /// <summary>
        /// Arrays are sized by PointTotal and indexed by PointIndex.
        /// </summary>
        public class PowerAndFreqStabilityOutData
        {
            public double[] Power { get; set; }//功率
            public double[] FreqAccuracy { get; set; }//频率稳定度
            public double[] Freq { get; set; }//频率
           
            public double[] PowerSum { get; set; }//两路功率总和
            public double[] PowerFlatness { get; set; }//功率不平坦
        }
        #endregion
    }

   
}
