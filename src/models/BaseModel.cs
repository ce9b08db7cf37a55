/*
 * Test items derive from this class and override Run, and callers go through Start, which manages
 * the status flags. Reports are opened with OpenExcel, filled cell by cell with WriteExcelData and
 * written back with SaveExcel. All three derive the same folder from belleno, so belleno must be
 * set first and left unchanged between them. LoadComWorkBook separately parses the serial-control
 * workbook from the bundle config folder into a lookup keyed by name. ShowMessage forwards status
 * text to MessageEvent subscribers and also pops up a dialog for errors.
 */
using Spire.Xls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaRia.com;

namespace DallaRia.models
{
    /// <summary>
    /// Base for one test item. Start wraps Run with the running flag and finish time, and the Excel
    /// helpers build report paths from belleno.Product, belleno.TestProject and belleno.Serial.
    /// </summary>
    public class BaseModel
    {
        public string TemplateName { get; protected set; }

        public bool IsRuning { get; set; } = false;
        public bool IsPassed { get; protected set; }

        /// <summary>
        /// Stays DateTime.MinValue until the first Start completes.
        /// </summary>
        public DateTime FinishedTime { get; protected set; } = DateTime.MinValue;
        public UserControl UC { get; set; }

        public MainBelleno belleno { get; set; }

        /// <summary>
        /// The base does nothing and reports failure; overrides supply the actual test.
        /// </summary>
        public virtual bool Run(TestNode parameters, List<TestNode> nodes)
        {
            return false;
        }
        // 当前项开始
        public virtual bool Start(TestNode parameters, List<TestNode> nodes)
        {
            // IsPassed is cleared before Run, so a pass from an earlier run cannot carry over. If
            // Run throws, IsRuning stays true and FinishedTime is not updated.
            IsRuning = true;
            IsPassed = false;
            var result = Run(parameters, nodes);
            IsRuning = false;
            FinishedTime = DateTime.Now;
            return result;
        }

        /// <summary>
        /// Only clears the flag; it does not interrupt a Run in progress.
        /// </summary>
        public virtual bool Stop() 
        {
            IsRuning = false;
            return true;
        }
        public event DltShowMsg MessageEvent;
        /// <summary>
        /// Subscribers are notified first. Error messages then open a modal MessageBox, so the call
        /// blocks until the dialog is closed.
        /// </summary>
        protected void ShowMessage(MsgType msgType, string msg)
        {
            if (MessageEvent != null)
            {
                MessageEvent(msgType, msg);
            }
            if (msgType == MsgType.Error)
            {
                MessageBox.Show(msg);
            }
        }


        /// <summary>
        /// 打开excel文件
        /// </summary>
        /// <param name="sheetname">工作簿名称</param>
        /// <param name="workbook">输出的excel文件对象</param>
        /// <param name="sheet">输出sheet对象</param>
        public void OpenExcel(string sheetname, out Workbook workbook, out Worksheet sheet)
        {
            Worksheet reportSheet = null;
            string productname;
            // Only the text before the first '-' picks the product folder, so product "TX100-A"
            // uses ./发射机/TX100/.
            if (belleno.Product.Contains('-')) 
            {
                productname = belleno.Product.Split('-')[0];
            }
            else
            {
                productname = belleno.Product;
            }
            string Pathname = "./发射机/" + productname + "/模板/" + belleno.TestProject + "模板.xlsx"; // 指定路径，测试工程名为文件名
            string testdatapath = "./发射机/" + productname + "/测试数据/" + belleno.TestProject + "/";//指定路径，测试工程名为文件夹名
            if (!Directory.Exists(testdatapath))//保存路径文件夹不存在则创建文件夹
            {
                Directory.CreateDirectory(testdatapath);
            }
            // workbook is always returned non-null, even when no file was loaded and sheet comes
            // back null.
            workbook = new Workbook();//实例化

            string Saveexcelpath = testdatapath + belleno.Serial + ".xlsx";//获取excel保存路径
            // A report already saved for this serial takes priority, so repeated runs add to the
            // same file instead of starting again from the template.
            if (File.Exists(Saveexcelpath))//如果已经有保存文件
            {
                workbook.LoadFromFile(Saveexcelpath);
                ShowMessage(MsgType.Info, string.Format("打开文件路径：{0}", Saveexcelpath));
                reportSheet = workbook.Worksheets[sheetname];

            }
            else if (File.Exists(Pathname))//如果没有保存文件则创建
            {
                // Only this fresh-from-template path fills row 2 of the 测试信息 sheet with serial,
                // tester, date, temperature and humidity.
                workbook.LoadFromFile(Pathname);
                ShowMessage(MsgType.Info, string.Format("打开文件路径：{0}", Pathname));
                reportSheet = workbook.Worksheets["测试信息"];
                reportSheet.Range["A2"].Value2 = belleno.Serial;
                reportSheet.Range["B2"].Value2 = belleno.Tester;
                reportSheet.Range["C2"].Value2 = DateTime.Now.Date.ToString();
                reportSheet.Range["D2"].Value2 = belleno.Temperature;
                reportSheet.Range["E2"].Value2 = belleno.Humidity;
                reportSheet = workbook.Worksheets[sheetname];
            }

            // The template must exist even when a saved report was loaded; without it the caller
            // gets a null sheet.
            if (!File.Exists(Pathname))
            {
                reportSheet = null;
            }
            sheet = reportSheet;
        }


        /// <summary>
        /// 通道1和2测试项写表
        /// </summary>
        /// <param name="sheet">写入excel的sheet</param>
        /// <param name="channel">通道1或者2</param>
        /// <param name="name">子测试项名称</param>
        /// <param name="lower">下限</param>
        /// <param name="upper">上限</param>
        /// <param name="val">子测试项配置文件值</param>
        /// <param name="result">判读结果</param>
        public void WriteExcelData(Worksheet sheet, int row, int channel, string name,
            string lower, string upper, string val, string result)
        {
            // Each channel owns a block of six columns, five of which are written, and rows are
            // offset by two. For row 0 and channel 3, num = 12, so cells (2,13) to (2,17) get
            // name, lower, upper, value and result. The value cell is set through Value rather
            // than Value2.
            int num = (channel - 1) * 6;//切换列数
            sheet.Range[row + 2, 1 + num].Value2 = name;
            sheet.Range[row + 2, 2 + num].Value2 = lower;
            sheet.Range[row + 2, 3 + num].Value2 = upper;
            sheet.Range[row + 2, 4 + num].Value = val;
            sheet.Range[row + 2, 5 + num].Value2 = result;
        }


        /// <summary>
        /// 保存Excel
        /// </summary>
        /// <param name="workbook"></param>
        public void SaveExcel(Workbook workbook)
        {
            // Rebuilds the same folder as OpenExcel and overwrites the serial's .xlsx there after
            // recalculating formulas. That saved file is what OpenExcel loads on the next run.
            string productname;
            if (belleno.Product.Contains('-'))
            {
                productname = belleno.Product.Split('-')[0];
            }
            else
            {
                productname = belleno.Product;
            }
            string testdatapath = "./发射机/" + productname + "/测试数据/" + belleno.TestProject + "/";
            ShowMessage(MsgType.Info, string.Format("保存文件路径：{0}", testdatapath));
            string filepath = testdatapath + belleno.Serial + ".xlsx";
            workbook.CalculateAllValue();
            workbook.SaveToFile(filepath);
        }

        /// <summary>
        /// Returns null after an error dialog when the file is missing. Otherwise column 1 of the
        /// first sheet is scanned over rows 1 to 200, and each row reading 序号 starts a table that
        /// ReadParameters parses. A repeated SN keeps its first entry and reports an error for the
        /// later one.
        /// </summary>
        public MatchComPara LoadComWorkBook()
        {
            MatchComPara para = new MatchComPara();
            string excelpath = System.IO.Path.Combine(Bundle.bundle.BundleDir, "config\\串口控制.xlsx");
            if (!File.Exists(excelpath))
            {
                ShowMessage(MsgType.Error, "找不到串口控制.xlsx");
                return null;
            }
            Workbook book = new Workbook();
            book.LoadFromFile(excelpath);
            Worksheet sheet = book.Worksheets[0];
            int r = 0;
            int n = 0;
            // r is incremented before use, so rows 1 to 200 are read with Spire's 1-based row
            // index.
            while (r++ < 200)
            {

                // 获取第一列
                string str = sheet.Range[r, 1].Value2 != null ? sheet.Range[r, 1].Value2.ToString() : "";
                str = str.Trim();
                // 出现连续5次空字符串就结束读取
                if (string.IsNullOrEmpty(str))
                {
                    // The test is n > 5, so the scan stops on the sixth consecutive blank row, not
                    // the fifth.
                    n++;
                    if (n > 5)
                    {
                        break;
                    }
                }
                else
                {
                    n = 0;
                }
                if (str.Equals("序号"))
                {
                    var comlist = ReadParameters(sheet, r);
                    foreach (var com in comlist)
                    {
                        if (para.ComParameters.ContainsKey(com.SN))
                        {
                            ShowMessage(MsgType.Error, string.Format("串口控制：{0} 存在同名参数：{1},无法重复添加参数", sheet.Name, com.SN));
                            continue;
                        }
                        else
                        {
                            para.ComParameters.Add(com.SN, com);
                        }

                    }
                    // Scanning resumes on the row after the header. The table's data rows are
                    // visited again, but only a 序号 cell starts a new table.
                    continue;
                }

            }
            return para;
        }
        /// <summary>
        /// The header row must read 序号, 串口号, 第3个字节, 第4个字节 and 频点(MHz) in columns 1 to 5; otherwise
        /// an empty list is returned after an error. Then up to 100 rows below it are read until
        /// column 1 is empty, with cell values stored untrimmed as strings.
        /// </summary>
        List<ComMatchParameter> ReadParameters(Worksheet sheet, int rowIndex)
        {
            List<ComMatchParameter> paras = new List<ComMatchParameter>();
            string col1 = sheet.Range[rowIndex, 1].Value2 != null ? sheet.Range[rowIndex, 1].Value2.ToString() : "";
            string col2 = sheet.Range[rowIndex, 2].Value2 != null ? sheet.Range[rowIndex, 2].Value2.ToString() : "";
            string col3 = sheet.Range[rowIndex, 3].Value2 != null ? sheet.Range[rowIndex, 3].Value2.ToString() : "";
            string col4 = sheet.Range[rowIndex, 4].Value2 != null ? sheet.Range[rowIndex, 4].Value2.ToString() : "";
            string col5 = sheet.Range[rowIndex, 5].Value2 != null ? sheet.Range[rowIndex, 5].Value2.ToString() : "";

            if (!(col1 == "序号" && col2 == "串口号" && col3 == "第3个字节" && col4 == "第4个字节") || !(col5 == "频点(MHz)"))
            {
                ShowMessage(MsgType.Error, "'串口控制'行首标题位置和格式不正确");
                return paras;
            }
            int r = rowIndex;
            while (r++ < rowIndex + 100)
            {
                col1 = sheet.Range[r, 1].Value2 != null ? sheet.Range[r, 1].Value2.ToString() : "";
                col2 = sheet.Range[r, 2].Value2 != null ? sheet.Range[r, 2].Value2.ToString() : "";
                col3 = sheet.Range[r, 3].Value2 != null ? sheet.Range[r, 3].Value2.ToString() : "";
                col4 = sheet.Range[r, 4].Value2 != null ? sheet.Range[r, 4].Value2.ToString() : "";
                col5 = sheet.Range[r, 5].Value2 != null ? sheet.Range[r, 5].Value2.ToString() : "";

                if (string.IsNullOrEmpty(col1))
                {
                    break;
                }

                ComMatchParameter para = new ComMatchParameter();
                para.SN = col1;
                para.ComPort = col2;
                para.ThirdByte = col3;
                para.FourthByte = col4;
                para.freqpoint = col5;
                paras.Add(para);
            }
            return paras;
        }
        public class MatchComPara
        {
            /// <summary>
            /// Keyed by the SN cell text exactly as read, without trimming.
            /// </summary>
            public Dictionary<string, ComMatchParameter> ComParameters;
            public MatchComPara()
            {
                ComParameters = new Dictionary<string, ComMatchParameter>();
            }
            /// <summary>
            /// Returns null for an empty or unknown name. The other getters lack this check and
            /// throw KeyNotFoundException for an unknown name.
            /// </summary>
            public string GetComPort(string name)
            {
                if (string.IsNullOrEmpty(name))
                    return null;
                if (!ComParameters.ContainsKey(name))
                    return null;
                return ComParameters[name].ComPort.Trim();
            }

            public string GetThirdByte(string name)
            {
                return ComParameters[name].ThirdByte.Trim();
            }
            public string GetFourthByte(string name)
            {
                return ComParameters[name].FourthByte.Trim();
            }
            public string Getfreqpoint(string name)
            {
                return ComParameters[name].freqpoint.Trim();
            }
        }
        public class ComMatchParameter
        {
            public string SN { get; set; }
            public string ComPort { get; set; }
            public string ThirdByte { get; set; }
            public string FourthByte { get; set; }
            public string freqpoint { get; set; }
        }
        /// <summary>
        /// Holds one judged measurement; VoltAndCurrent treats Lower and Upper as an inclusive
        /// range.
        /// </summary>
        public class DataType
        {
            /// <summary>
            /// 测试项名称
            /// </summary>
            public string Test_name { get; set; }
            /// <summary>
            /// 下限
            /// </summary>
            public double Lower { get; set; }
            /// <summary>
            /// 上限
            /// </summary>
            public double Upper { get; set; }
            /// <summary>
            /// 测试值
            /// </summary>
            public double TestVal { get; set; }
            /// <summary>
            /// 判定结果
            /// </summary>
            public string Result { get; set; }
        }
    }
}
