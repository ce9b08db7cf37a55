/*
 * Measures one frequency point's power with a power meter. It reads the power in watts, judges it
 * against limits from the test node's parameters, and records it in the results table and, for the
 * two named channels, in a worksheet column. As in the spectrum-analyser test, two instance arrays
 * keep per-channel power for each point of the current serial. Once both channels hold a value at
 * a point, the summed power and the dB difference between them are judged and added to the results
 * table, and the arrays restart at -100 whenever the serial from belleno changes.
 */
using AppLibs.Devices;
using Spire.Xls;
using System;
using System.Collections.Generic;
using DallaRia.com;

namespace DallaRia.models
{
    class PowerTest_PowerMeter : BaseModel
    {
        #region 成员

        /// <summary>
        /// Run sets only the five limits here; power and sum limits are in watts, flatness in dB.
        /// </summary>
        public class ConfigParameter
        {
            public double OutLoss { get; set; }
            public double StartFrequency { get; set; } // 扫频起始频率（MHz）
            public double StepFrequency { get; set; }  // 扫频步进（MHz）
            public int FrequencyNumber { get; set; }   //  频点数
            public double StopFrequency { get; set; }  // 扫频截止频率（MHz）
            public string SPAN { get; set; }
            public string REF { get; set; }
            public string RBW { get; set; }
            public string VBW { get; set; }
            public int ControlDelay { get; set; }
            public double PowerLower { get; set; } // 功率下限
            public double PowerUpper { get; set; } // 功率上限
            public double FreqAccuracyUpper { get; set; } // 频率稳定度上限
            public double PowerSumLower { get; set; }//两路功率总和下限
            public double PowerSumUpper { get; set; }//两路功率总和上限
            public double PowerFlatnessUpper { get; set; }//功率不平度上限

        }
        /// <summary>
        /// A placeholder start value makes the first Run allocate the arrays, provided
        /// belleno.Serial differs from it.
        /// </summary>
        private string serial = "****";
        /// <summary>
        /// Watts indexed [channel row, point index], with -100 marking an unmeasured point.
        /// </summary>
        double[,] WTempPowerVal;
        /// <summary>
        /// dBm derived from the rounded watt value, used for flatness.
        /// </summary>
        double[,] dBTempPowerVal;
        public PowerTest_PowerMeter()
        {
            TemplateName = "功率(功率计)测试";
        }
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            BaseModel.DataType dataType_power = new BaseModel.DataType();
            ShowMessage(MsgType.Info, string.Format("第{0}个频点功率(功率计)测试开始", parameters.PointIndex));        
            // The meter is looked up by a fixed resource string, and nothing found there stops Run
            // with false.
            IVISA psm = belleno.GetDeviceModel("GPIB0::13::INSTR");
            if (psm == null)
            {
                ShowMessage(MsgType.Error, string.Format("仪器不齐全，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            Workbook workbook;
            Worksheet worksheet;


            #region 读Excel配置
            OpenExcel("功率(功率计)", out workbook, out worksheet);
            if (worksheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }
            #endregion

            #region 配置扫描参数
            ConfigParameter configParameter = new ConfigParameter();
            configParameter.PowerLower = parameters.Parameters.GetParameter<double>("功率下限");
            configParameter.PowerUpper = parameters.Parameters.GetParameter<double>("功率上限");
            configParameter.PowerSumLower = parameters.Parameters.GetParameter<double>("两路功率总和下限");
            configParameter.PowerSumUpper = parameters.Parameters.GetParameter<double>("两路功率总和上限");
            configParameter.PowerFlatnessUpper = parameters.Parameters.GetParameter<double>("功率不平度上限");
    
            // A limit of exactly 0 counts as missing, so none of them can be configured as zero.
            if (configParameter.PowerLower == 0 ||
                configParameter.PowerUpper == 0 ||
                configParameter.PowerSumLower == 0 ||
                configParameter.PowerSumUpper == 0 ||
                configParameter.PowerFlatnessUpper == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }
            #endregion
            #region  数据保存
            // Reallocated and reset to -100 only when the serial changes; PointIndex must stay
            // below the PointTotal seen then.
            if (belleno.Serial != serial)
            {
                {
                    WTempPowerVal = new double[2, parameters.PointTotal];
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
            // Units are set to watts before the fetch, so the parsed reply compares directly with
            // the watt limits; a non-numeric reply makes double.Parse throw.
            psm.Write("设置显示单位W", "1");
            string str = psm.Query("Fetch测量功率","1");
          
            dataType_power.Test_name = parameters.Channel + "-功率测试(功率计)(W)-" + parameters.CenterFreq.ToString() + "MHz";
            dataType_power.Lower = configParameter.PowerLower;
            dataType_power.Upper = configParameter.PowerUpper;
            // Two decimals, e.g. 9.876 becomes 9.88.
            dataType_power.TestVal = Math.Round(double.Parse(str), 2);
            if (dataType_power.TestVal >= dataType_power.Lower && dataType_power.TestVal <= dataType_power.Upper)
            {
                dataType_power.Result = "是";
            }
            else
            {
                dataType_power.Result = "否";
            }
            belleno.TestTableAddCell(belleno.Serial, dataType_power.Test_name, belleno.SystemChofSerial, dataType_power.Lower.ToString(), dataType_power.Upper.ToString(), dataType_power.TestVal.ToString(), dataType_power.Result);
            // Any other channel name gets no worksheet column but is still stored in row 1 below.
            if (parameters.Channel == "通道1")
            {
                WriteExcelData(worksheet, parameters.PointIndex, 1, dataType_power.Test_name, dataType_power.Lower.ToString(), dataType_power.Upper.ToString(), dataType_power.TestVal.ToString(), dataType_power.Result);
            }

            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(worksheet, parameters.PointIndex, 2, dataType_power.Test_name, dataType_power.Lower.ToString(), dataType_power.Upper.ToString(), dataType_power.TestVal.ToString(), dataType_power.Result);
            }
         
            if (parameters.Channel == "通道1")
            {
                WTempPowerVal[0, parameters.PointIndex] = dataType_power.TestVal;
                // Watts to dBm: 10 W gives 10 * log10(10000) = 40 dBm; 0 W gives negative infinity
                // and a negative reading gives NaN.
                dBTempPowerVal[0, parameters.PointIndex] = 10 * Math.Log10(dataType_power.TestVal * 1000);
            }
            else
            {
                WTempPowerVal[1, parameters.PointIndex] = dataType_power.TestVal;
                dBTempPowerVal[1, parameters.PointIndex] = 10 * Math.Log10(dataType_power.TestVal * 1000);
            }
            // The second channel measured at a point for the current serial produces the combined
            // rows, and rerunning a channel adds them again.
            if (WTempPowerVal[0, parameters.PointIndex] > -100 && WTempPowerVal[1, parameters.PointIndex] > -100)
            {
                BaseModel.DataType dataType_PowerSum = new BaseModel.DataType();
                BaseModel.DataType dataType_PowerFlatness = new BaseModel.DataType();

            dataType_PowerSum.Test_name = "两路功率总和(功率计)(W)-" + parameters.CenterFreq.ToString() + "MHz";
                dataType_PowerSum.Lower = configParameter.PowerSumLower;
                dataType_PowerSum.Upper = configParameter.PowerSumUpper;
                // Sum of both channels' watts, e.g. 10 + 8.91 = 18.91 W.
                dataType_PowerSum.TestVal = Math.Round((WTempPowerVal[0, parameters.PointIndex] + WTempPowerVal[1, parameters.PointIndex]), 2);
                if (dataType_PowerSum.TestVal >= dataType_PowerSum.Lower && dataType_PowerSum.TestVal <= dataType_PowerSum.Upper)
                {
                    dataType_PowerSum.Result = "是";
                }
                else
                {
                    dataType_PowerSum.Result = "否";
                }

                dataType_PowerFlatness.Test_name = "功率不平度(功率计)(dB)-" + parameters.CenterFreq.ToString() + "MHz";
                dataType_PowerFlatness.Upper = configParameter.PowerFlatnessUpper;
                // Computed from rounded watts, e.g. 10 W and 8.91 W give 40.00 and 39.50 dBm, so
                // 0.5 dB.
                dataType_PowerFlatness.TestVal = Math.Round(Math.Abs(dBTempPowerVal[0, parameters.PointIndex] - dBTempPowerVal[1, parameters.PointIndex]), 2);
                if (dataType_PowerFlatness.TestVal >= 0 && dataType_PowerFlatness.TestVal <= dataType_PowerFlatness.Upper)
                {
                    dataType_PowerFlatness.Result = "是";
                }
                else
                {
                    dataType_PowerFlatness.Result = "否";
                }
                belleno.TestTableAddCell(belleno.Serial, dataType_PowerSum.Test_name, belleno.SystemChofSerial, dataType_PowerSum.Lower.ToString(), dataType_PowerSum.Upper.ToString(), dataType_PowerSum.TestVal.ToString(), dataType_PowerSum.Result);
                // The flatness row carries "0" as its lower limit.
                belleno.TestTableAddCell(belleno.Serial, dataType_PowerFlatness.Test_name, belleno.SystemChofSerial, "0", dataType_PowerFlatness.Upper.ToString(), dataType_PowerFlatness.TestVal.ToString(), dataType_PowerFlatness.Result);


            }
            // Only the per-channel column reaches the workbook; combined results stay in the
            // results table.
            SaveExcel(workbook);
            ShowMessage(MsgType.Info, string.Format("第{0}个频点功率(功率计)测试结束", parameters.PointIndex));
            return true;

        }
        #endregion
    }
}
