/*
 * Holds shared helpers for room-temperature checks rather than a measurement, since Run does
 * nothing and returns true. LoadModulationWorkBook reads a lookup table from a workbook in the
 * bundle's config folder. It finds each header row and hands it to ReadParameters, which turns the
 * rows below into entries keyed by the first column's text. The resulting MatchModulaPara answers
 * lookups of the second or third column for a key. Judge classifies a value against limits, where
 * a bound at or beyond ±200 acts as an open end.
 */
using AppLibs.Devices;
using System;
using System.Collections.Generic;
using System.IO;
using DallaRia.com;
using Spire.Xls;

namespace DallaRia.models
{
    class NormalTemperatureTest : BaseModel
    {
        /// <summary>
        /// Lookup keyed by each table row's first-column text. Keys are stored exactly as read from
        /// the sheet, without trimming, so a lookup must match that text exactly.
        /// </summary>
        public class MatchModulaPara
        {
            //参数列表字典
            public Dictionary<string, ModulationMatchParameter> ModulaParameters;
            public MatchModulaPara()
            {
                ModulaParameters = new Dictionary<string, ModulationMatchParameter>();
            }

            //功能：根据相对频偏值功率变化值 指定调制方式
            public string GetModulaParameter(string name)
            {
                // Null, empty or unknown names all give null rather than an exception; a value
                // that is found is returned trimmed.
                if (string.IsNullOrEmpty(name))
                    return null;
                if (!ModulaParameters.ContainsKey(name))
                    return null;
                return ModulaParameters[name].CfgModulation.Trim();
            }

            //功能：根据相对频偏值功率变化值 指定相对频偏范围
            public string GetFreqOffsetParameter(string name)
            {
                // Same null rules as the lookup above, but returns the third-column text.
                if (string.IsNullOrEmpty(name))
                    return null;
                if (!ModulaParameters.ContainsKey(name))
                    return null;
                return ModulaParameters[name].CfgFreqOffset.Trim();
            }
        }


        /// <summary>
        /// One table row: the key text, then the second- and third-column values as read.
        /// </summary>
        public class ModulationMatchParameter
        {
            public string CfgRelative { get; set; }

            public string CfgModulation { get; set; }
            public string CfgFreqOffset { get; set; }
        }

        public class ConfigParameter
        {
            public String ComPort { get; set; }

            public double OutLoss { get; set; }

            public int ChannelPara { get; set; }

            public int TestTime { get; set; }

            public int IntervalTime { get; set; }

            public double StartFrequency { get; set; }

            public double StepFrequency { get; set; }

            public int FrequencyNumber { get; set; }

            public double StopFrequency { get; set; }

            public string SPAN { get; set; }

            public String REF { get; set; }

            public String SmallSignalREF { get; set; }
            public String RBW { get; set; }

            public String VBW { get; set; }

            public int[] HarmonicTime { get; set; }

            public int ControlDelay { get; set; }

            public double PowerLower { get; set; }

            public double PowerUpper { get; set; }

            public double FreqAccuracyUpper { get; set; }

            public double PowerSumLower { get; set; }

            public double PowerFlatnessUpper { get; set; }

            public double ModulationIndexLower { get; set; }

            public double ModulationIndexUpper { get; set; }

            public double MaxFreqOffsetLower { get; set; }

            public double MaxFreqOffsetUpper { get; set; }

            public double SpuriousSuppressionLower { get; set; }

            public double HarmonicSuppressionLower { get; set; }

            public double VoltLower { get; set; }
            public double VoltUpper { get; set; }
            public double CurrentLower { get; set; }
            public double CurrentUpper { get; set; }
        }

        public class TestPara
        {
            public string[] VoltVal { get; set; }

            public string[] CurrentVal { get; set; }

            public double[] Power { get; set; }

            public double[] FreqAccuracy { get; set; }

            public double[] Freq { get; set; }

            public double[] PowerSum { get; set; }

            public double[] PowerFlatness { get; set; }

            public string[] ModulationIndex { get; set; }

            public string[] MaxFreqOffset { get; set; }

            public string[] DBMaxFreqOffset { get; set; }


        }



        public NormalTemperatureTest() : base()
        {
            TemplateName = "常温检查测试";
        }

        /// <summary>
        /// Performs no measurement and reports success on every call.
        /// </summary>
        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            return true;
        }
        #region 设备初始化
        //判定上下限，下限自动赋值正无穷大，上限自动赋值负无穷,用于老化测试显示常温值
        public void Judge(double Lower, double Upper, double TestValue, out string JudgeResult)
        {
            // An Upper at or above 200 means there is no upper limit, so only Lower is checked.
            // This test runs first, so when both bounds are sentinels only Lower applies. For
            // example, Lower -5, Upper 999 and value 3 give the in-range result.
            if (Upper >= 200)
            {
                if (TestValue >= Lower)
                {
                    JudgeResult = "是";
                }
                else
                {
                    JudgeResult = "否";
                }
            }
            else if (Lower <= -200)
            {
                // A Lower at or below -200 means there is no lower limit, so only Upper is
                // checked.
                if (TestValue <= Upper)
                {
                    JudgeResult = "是";
                }
                else
                {
                    JudgeResult = "否";
                }
            }
            else
            {
                // Otherwise both bounds apply and both are inclusive.
                if (TestValue >= Lower && TestValue <= Upper)
                {
                    JudgeResult = "是";
                }
                else
                {
                    JudgeResult = "否";
                }
            }
        }

        /// <summary>
        /// Returns null when the workbook file is missing; otherwise returns a lookup, which is
        /// empty if no header row is found.
        /// </summary>
        public MatchModulaPara LoadModulationWorkBook()
        {
            MatchModulaPara matchPara = new MatchModulaPara();

            //加载调制方式对应表
            string dir = Path.Combine(Bundle.bundle.BundleDir, "config\\ModulationMode.xlsx");
            if (!File.Exists(dir))
            {
                ShowMessage(MsgType.Error, "找不到ModulationMode.xlsx");
                return null;
            }

            Workbook book = new Workbook();
            book.LoadFromFile(dir);

            // Only the first worksheet is read.
            Worksheet sheet = book.Worksheets[0];
            int index = 0;
            int emptyCount = 0;
            // The post-increment starts the scan at row 1 and ends it after row 200.
            while (index++ < 200)
            {
                //检测空行，如果连续超过5行为空，认为没有参数行表格了
                string value = sheet.Range[index, 1].Value2 == null ? "" : sheet.Range[index, 1].Value2.ToString();
                value = value.Trim();
                // The count must exceed 5, so six blank first-column cells in a row end the scan.
                // Any non-blank cell resets the count, including data rows already read by
                // ReadParameters.
                if (string.IsNullOrEmpty(value))
                {
                    emptyCount++;
                    if (emptyCount > 5)
                    {
                        break;
                    }
                }
                else
                {
                    emptyCount = 0;
                }
                //查找标题行
                if (value.Equals("功率变化(dB)"))
                {
                    // This outer loop also revisits the rows after a header, but only another
                    // header row triggers a further read. Several tables in one sheet are
                    // therefore merged into one lookup.
                    List<ModulationMatchParameter> parameters = ReadParameters(sheet, index);
                    //根据左列的相对频偏值来判断调制方式 自动功率还是自动调测
                    foreach (var pa in parameters)
                    {
                        // A repeated key is reported and skipped, so the first occurrence wins.
                        if (matchPara.ModulaParameters.ContainsKey(pa.CfgRelative))
                        {
                            ShowMessage(MsgType.Error, string.Format("调制对应表：{0} 存在同名参数：{1},无法重复添加参数", sheet.Name, pa.CfgRelative));
                            continue;
                        }
                        matchPara.ModulaParameters.Add(pa.CfgRelative, pa);
                    }
                }
            }
            // The workbook is released before returning; the lookup keeps only the strings read
            // from it.
            book.Dispose();

            return matchPara;
        }



        /// <summary>
        /// Checks that the three header cells carry the expected titles exactly, untrimmed. If they
        /// do not, it shows an error and returns an empty list.
        /// </summary>
        private List<ModulationMatchParameter> ReadParameters(Worksheet sheet, int rowIndex)
        {
            List<ModulationMatchParameter> lst = new List<ModulationMatchParameter>();
            string value = sheet.Range[rowIndex, 1].Value2 == null ? "" : sheet.Range[rowIndex, 1].Value2.ToString();
            string value1 = sheet.Range[rowIndex, 2].Value2 == null ? "" : sheet.Range[rowIndex, 2].Value2.ToString();
            string value2 = sheet.Range[rowIndex, 3].Value2 == null ? "" : sheet.Range[rowIndex, 3].Value2.ToString();
            if (value != "功率变化(dB)" || value1 != "调制指数(mf)" || value2 != "最大频偏(KHz)")
            {
                ShowMessage(MsgType.Error, "'调制对应表'行首标题位置和格式不正确");
                return lst;
            }

            int index = rowIndex;
            // Reads at most the 100 rows below the header (rowIndex+1 through rowIndex+100). It
            // stops at the first row where any of the three cells is empty, so a gap ends the
            // table.
            while (index++ < rowIndex + 100)
            {
                value = sheet.Range[index, 1].Value2 == null ? "" : sheet.Range[index, 1].Value2.ToString();

                value1 = sheet.Range[index, 2].Value2 == null ? "" : sheet.Range[index, 2].Value2.ToString();

                value2 = sheet.Range[index, 3].Value2 == null ? "" : sheet.Range[index, 3].Value2.ToString();

                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(value1) || string.IsNullOrEmpty(value2))
                    break;

                ModulationMatchParameter pa = new ModulationMatchParameter();
                pa.CfgRelative = value;
                pa.CfgModulation = value1;
                pa.CfgFreqOffset = value2;
                lst.Add(pa);
            }
            return lst;
        }


        #endregion
    }
}
