/*
 * Measures supply voltage and current for one frequency point of a channel through the shared
 * FrmMain.dio base. Each value is judged against inclusive limits from the test node. Both results
 * are recorded in belleno's table and in the 电压及电流 sheet of the serial's report. The order is
 * OpenExcel, limit checks, the two reads, judging, then WriteExcelData and SaveExcel. An error
 * dialog and false end the run early when the sheet or any limit is missing.
 */
using Spire.Xls;
using System;
using System.Collections.Generic;
using DallaRia.com;

namespace DallaRia.models
{
    class VoltAndCurrent : BaseModel
    {
        public VoltAndCurrent()
        {
            TemplateName = "电压及电流测试";
        }
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            ShowMessage(MsgType.Info, $"第{parameters.PointIndex}个频点电压及电流测试开始");
            OutData testData = new OutData();//测试数据对象实例化
            DataType voltData = new DataType();
            DataType curData = new DataType();

            Workbook workbook;
            Worksheet sheet;
            OpenExcel("电压及电流", out workbook, out sheet);
            if (sheet == null)
            {
                ShowMessage(MsgType.Error, "找不到" + belleno.TestProject + "模板.xlsx");
                return false;
            }

            ConfigParameter configData = new ConfigParameter();
            configData.VoltLower = parameters.Parameters.GetParameter<double>("电压下限");
            configData.VoltUpper = parameters.Parameters.GetParameter<double>("电压上限");
            configData.CurrentLower = parameters.Parameters.GetParameter<double>("电流下限");
            configData.CurrentUpper = parameters.Parameters.GetParameter<double>("电流上限");
            // A limit of exactly 0 counts as missing, so a lower limit of 0 cannot be configured
            // for this test.
            if (configData.VoltLower == 0 ||
                configData.VoltUpper == 0 ||
                configData.CurrentLower == 0 ||
                configData.CurrentUpper == 0)
            {
                ShowMessage(MsgType.Error, string.Format("配置文件中频率参数为空，{0}/{1}无法运行", parameters.Channel, parameters.Name));
                return false;
            }

            // The arrays are sized to PointTotal but only PointIndex is filled; PointIndex must be
            // below PointTotal or the writes throw.
            testData.VoltVal = new string[parameters.PointTotal];
            testData.CurrentVal = new string[parameters.PointTotal];
            System.Threading.Thread.Sleep(1000);
            testData.VoltVal[parameters.PointIndex] = "12";
            testData.CurrentVal[parameters.PointIndex] = "1.2";

            // SystemChofSerial must parse as an integer. Numbers outside 1 to 8 fall back to
            // channel 1 inside ReadVolt and ReadCurr. A failed read gives 0, which fails any
            // positive lower limit.
            testData.VoltVal[parameters.PointIndex] = FrmMain.dio.ReadVolt(Convert.ToInt32(belleno.SystemChofSerial)).ToString();
            testData.CurrentVal[parameters.PointIndex] = FrmMain.dio.ReadCurr(Convert.ToInt32(belleno.SystemChofSerial)).ToString();

            voltData.Test_name = parameters.Channel + "-电压测试-" + parameters.CenterFreq.ToString() + "MHz";
            voltData.Lower = configData.VoltLower;
            voltData.Upper = configData.VoltUpper;
            // Rounded to two decimals before judging, so a current of 1.234 becomes 1.23. The
            // result is 是 only when Lower <= value <= Upper, otherwise 否.
            voltData.TestVal = Math.Round(double.Parse(testData.VoltVal[parameters.PointIndex]), 2);
            if (voltData.TestVal >= voltData.Lower && voltData.TestVal <= voltData.Upper)
            {
                voltData.Result = "是";
            }
            else
            {
                voltData.Result = "否";
            }

            curData.Test_name = parameters.Channel + "-电流测试-" + parameters.CenterFreq.ToString() + "MHz";
            curData.Lower = configData.CurrentLower;
            curData.Upper = configData.CurrentUpper;
            curData.TestVal = Math.Round(double.Parse(testData.CurrentVal[parameters.PointIndex]), 2);
            if (curData.TestVal >= curData.Lower && curData.TestVal <= curData.Upper)
            {
                curData.Result = "是";
            }
            else
            {
                curData.Result = "否";
            }

            // Current is added to the table before voltage, both under the serial and
            // SystemChofSerial.
            belleno.TestTableAddCell(belleno.Serial, curData.Test_name, belleno.SystemChofSerial, curData.Lower.ToString(), curData.Upper.ToString(), curData.TestVal.ToString(), curData.Result);
            belleno.TestTableAddCell(belleno.Serial, voltData.Test_name, belleno.SystemChofSerial, voltData.Lower.ToString(), voltData.Upper.ToString(), voltData.TestVal.ToString(), voltData.Result);
            //存写Excel
            if (parameters.Channel == "通道1")
            {
                // Voltage uses blocks 1 and 2 and current uses blocks 3 and 4. For 通道1, voltage
                // lands in columns 1 to 5 and current in 13 to 17; 通道2 uses columns 7 to 11 and 19
                // to 23. Any other channel name writes nothing to the sheet, yet the workbook is
                // still saved.
                WriteExcelData(sheet, parameters.PointIndex, 3, curData.Test_name, curData.Lower.ToString(), curData.Upper.ToString(), curData.TestVal.ToString(), curData.Result);
                WriteExcelData(sheet, parameters.PointIndex, 1, voltData.Test_name, voltData.Lower.ToString(), voltData.Upper.ToString(), voltData.TestVal.ToString(), voltData.Result);
            }
            else if (parameters.Channel == "通道2")
            {
                WriteExcelData(sheet, parameters.PointIndex, 4, curData.Test_name, curData.Lower.ToString(), curData.Upper.ToString(), curData.TestVal.ToString(), curData.Result);
                WriteExcelData(sheet, parameters.PointIndex, 2, voltData.Test_name, voltData.Lower.ToString(), voltData.Upper.ToString(), voltData.TestVal.ToString(), voltData.Result);
            }
            SaveExcel(workbook);
            ShowMessage(MsgType.Info, $"第{parameters.PointIndex}个频点电压及电流测试结束");
            // true means the item ran to completion, not that both values were in range; IsPassed
            // is not set here.
            return true;
        }
        public class ConfigParameter
        {
            public string ComPort { get; set; }//串口
            public double StartFrequency { get; set; }//起始频率
            public double StepFrequency { get; set; }//步进频率
            public int FrequencyNumber { get; set; }//频率个数
            public double StopFrequency { get; set; }//终止频率
            public string SPAN { get; set; }//频谱仪扫宽
            public string REF { get; set; }
            public string RBW { get; set; }
            public string VBW { get; set; }
            public int ControlDelay { get; set; }//电控延时
            public double VoltLower { get; set; }
            public double VoltUpper { get; set; }
            public double CurrentLower { get; set; }
            public double CurrentUpper { get; set; }
        }
        /// <summary>
        /// Holds one string slot per frequency point, indexed by PointIndex.
        /// </summary>
        public class OutData
        {
            /// <summary>
            /// 电压
            /// </summary>
            public string[] VoltVal { get; set; }
            /// <summary>
            /// 采样电流
            /// </summary>
            public string[] CurrentVal { get; set; }
        }
    }
}
