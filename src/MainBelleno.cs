/*
 * Loads a test configuration workbook through Spire.Xls and then drives automated transmitter
 * tests from it. LoadConfigFile reads devices, per-channel test nodes with their parameter sheets,
 * the manual and automatic record tables, and global settings into public fields. CheckDevices
 * then marks each configured device as present or not, and GetDevice only hands out devices marked
 * present. Start walks the selected test nodes over frequency points and enabled product channels,
 * sending serial control words, switching DIO and GPIO paths and calling each node's BaseModel.
 * Models are found by reflection in the constructor, hold a back reference to this object and
 * report through ShowMessage.
 */
using AppLibs.Devices;
using AppLibs.Host;
using CommonDevHostApp.Devices;
using Spire.Xls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DallaRia.com;
using DallaRia.Common;
using DallaRia.models;

namespace DallaRia
{
    /// <summary>
    /// Holds the loaded configuration and the run state that test models read and write through
    /// their belleno reference, so one instance serves a whole configure, check and run cycle.
    /// </summary>
    public class MainBelleno
    {
        #region 变量
        public string Tester { get; set; }
        public string Place { get; set; }
        public string Temperature { get; set; }
        /// <summary>
        /// Overwritten with the current product's serial before each model run in Start, so after a
        /// run it holds the last tested product.
        /// </summary>
        public string Serial { get; set; }
        /// <summary>
        /// Set to the 1-based position of the current serial found by Array.IndexOf, so two
        /// identical serials in ProductSeries both get the number of the first one.
        /// </summary>
        public string SystemChofSerial { get; set; }
        public string Humidity { get; set; }
        /// <summary>
        /// Read without a null check by StopClose, Start and SaveTestTable; a value containing
        /// "YZH16A" selects the three-byte serial control call, and the part before the first '-'
        /// names the save folder.
        /// </summary>
        public string Product { get; set; }
        /// <summary>
        /// Becomes the last folder level of the path SaveTestTable writes to.
        /// </summary>
        public string TestProject { get; set; }
        public event DltCellValueChanged ManualTableCellChanged;
        public event DltCellValueChanged TestTableCellChanged;
        public event DltCellValueAdd AddTestTableCell;
        /// <summary>
        /// Raised once per frequency point with the group key, the 0-based point index, the point
        /// total, the point frequency and the elapsed minutes.
        /// </summary>
        public event DltRemainTime RemainTimeUpdate;
        /// <summary>
        /// Raised through UpDateCurrentSeries each time Start moves to another product.
        /// </summary>
        public event DltCurrentSeries CurrentSeries;
        private string FilePath;
        /// <summary>
        /// Filled row by row by readDevices; each node's State is only set by CheckDevices, and
        /// GetDevice and GetDeviceModel refuse nodes whose State is false.
        /// </summary>
        public IList<DeviceNode> Devices;
        /// <summary>
        /// One entry per enabled pair of test item and channel from readTestNodes; nodes may share
        /// a TestModel instance and may hold copies of the same parameters.
        /// </summary>
        public IList<TestNode> TestNodes;
        /// <summary>
        /// Start and StopClose take a parameter with the same name, so inside those methods the
        /// passed port is used and not this field.
        /// </summary>
        public TransmitterSerialPort SerialClient = new TransmitterSerialPort();
        //手动测试表
        public DataTable ManualTable;
        //自动测试表
        public DataTable TestTable;
        //强制测试值表
        public Dictionary<string, double> TestValueDict;
        //全局配置表
        public Dictionary<string, double> GloabConfigDict;
        //直流稳压源地址
        public string DCPowerAddress;
        //测点总数
        public int TestFreqSum; 
        //串口控制字第3字节
        public byte ThridByte;
        //串口控制字第4字节
        public byte FourthByte;
        //控制延时
        public int ControlDelay;
        #endregion
        #region 内部变量 
        //测试点表.初始配置
        private DataTable InitTestTable;
        //人工测试点表 初始配置
        private DataTable InitManualTable;
        //是否停止测试
        private bool isStop = false;
        //BaseModel类派生对象列表
        List<BaseModelStruct> baseModelStructs;
        //当前模块
        private BaseModel currModel = null;
        #endregion

        #region 方法
        /// <summary>
        /// The model registry must exist before LoadConfigFile runs, because readTestNodes calls
        /// CreateModel, which looks templates up in baseModelStructs.
        /// </summary>
        public MainBelleno()
        {
            // BindingList raises list-change notifications, so controls bound to these lists
            // update as readDevices and readTestNodes add nodes.
            Devices = new BindingList<DeviceNode>() ;
            TestNodes = new BindingList<TestNode>() ;
            GloabConfigDict = new Dictionary<string, double>();
            DCPowerAddress = "";
            baseModelStructs = new List<BaseModelStruct>();
            LoadBaseModelStructs();
        }
        /// <summary>
        /// 载入指标配置表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool LoadConfigFile(string filePath)
        {            
            // Collects the results of readDevices and readTestNodes with &=, so a bad section
            // yields false while loading still goes on through the remaining sheets.
            bool isok = true;
            if (!File.Exists(filePath))
            {
                ShowMessage(MsgType.Error, string.Format("找不到配置文件：{0}", filePath));
                return false;
            }
            FilePath = filePath;
            // The workbook is disposed when the block ends, including on the early returns below.
            using (Workbook workbook = new Workbook())
            {
                workbook.LoadFromFile(filePath);
                #region 载入自动测试项
                // This sheet is required; the manual, record and common-setting sheets below are
                // optional and skipped when absent.
                Spire.Xls.Worksheet sheet = workbook.Worksheets["自动测试项总表"];
                if (sheet == null)
                {
                    ShowMessage(MsgType.Error, "文件中找不到‘自动测试项总表’");
                    return false;
                }
                // Each scan here and below reads column 1 of rows 1 to 200 and stops once six
                // blank cells follow each other, since the counter must exceed 5; a non-blank cell
                // resets it.
                int countEmpty = 0;
                int rowindex = 0;
                while (rowindex++ < 200)
                {
                    string firstValue = sheet.Range[rowindex, 1].Value2 != null ? sheet.Range[rowindex, 1].Value2.ToString() : "";
                    firstValue = firstValue.Trim();
                    if (string.IsNullOrEmpty(firstValue))
                    {
                        countEmpty++;
                        if (countEmpty > 5) break;
                    }
                    else countEmpty = 0;
                    //载入设备表
                    if (firstValue.Equals("设备配置表"))
                    {
                        isok &= readDevices(sheet, rowindex);
                        // Jumps over the header row and the device rows. Example: title at row 3
                        // and 4 devices in rows 5 to 8 give rowindex 9, and the loop's increment
                        // then resumes scanning at row 10. Devices.Count includes any devices
                        // already in the list.
                        rowindex = rowindex + Devices.Count + 2;
                    }
                    //载入测试节点 
                    if (firstValue.Equals("测试指标配置表"))
                    {
                        isok &= readTestNodes(workbook, sheet, rowindex);
                        // The block is title, channel row, header row, then one row per item, so
                        // skipping distinct names plus 3 lands past the last item; repeated item
                        // names make the count smaller than the number of rows.
                        string[] models = TestNodes.Select(p => p.Name).Distinct().ToArray();
                        rowindex = rowindex + models.Count() + 3;
                    }
                } 
                #endregion

                #region 载入人工测试表
                sheet = workbook.Worksheets["人工测试项总表"];
                if (sheet != null)
                {
                    countEmpty = 0;
                    rowindex = 0;
                    while (rowindex++ < 200)
                    {
                        string firstValue = sheet.Range[rowindex, 1].Value2 != null ? sheet.Range[rowindex, 1].Value2.ToString() : "";
                        firstValue = firstValue.Trim();
                        if (string.IsNullOrEmpty(firstValue))
                        {
                            countEmpty++;
                            if (countEmpty > 5) break;
                        }
                        else countEmpty = 0;
                        if (firstValue.Equals("人工测试项总表"))
                        {
                            // The untouched copy is kept so ResetManualTable can restore the table
                            // as loaded.
                            ManualTable = readTable(sheet, rowindex);                           
                            if (ManualTable != null)
                            { 
                                InitManualTable = ManualTable.Copy();
                            }
                        }
                    }
                }
                #endregion
                #region 载入测试记录表
                sheet = workbook.Worksheets["自动测试记录表"];
                if (sheet != null)
                {
                    countEmpty = 0;
                    rowindex = 0;
                    while (rowindex++ < 200)
                    {
                        string firstValue = sheet.Range[rowindex, 1].Value2 != null ? sheet.Range[rowindex, 1].Value2.ToString() : "";
                        firstValue = firstValue.Trim();
                        if (string.IsNullOrEmpty(firstValue))
                        {
                            countEmpty++;
                            if (countEmpty > 5) break;
                        }
                        else countEmpty = 0;
                        if (firstValue.Equals("自动测试记录表"))
                        {
                            // Same as the manual table: the copy taken here is what ResetTestTable
                            // restores.
                            TestTable = readTable(sheet, rowindex);
                            if (TestTable != null)
                            { 
                                InitTestTable = TestTable.Copy();
                            }
                        }
                    }
                }
                #endregion
                #region 载入公共设置表
                sheet = workbook.Worksheets["公共设置"];
                if (sheet != null)
                {
                    countEmpty = 0;
                    rowindex = 0;
                    while (rowindex++ < 200)
                    {
                        string firstValue = sheet.Range[rowindex, 1].Value2 != null ? sheet.Range[rowindex, 1].Value2.ToString() : "";
                        firstValue = firstValue.Trim();
                        if (string.IsNullOrEmpty(firstValue))
                        {
                            countEmpty++;
                            if (countEmpty > 5) break;
                        }
                        else countEmpty = 0;
                        // The marker only triggers the read; the values always come from the fixed
                        // cells C3, C4, C5 and C7, wherever the marker sits.
                        if (firstValue.Equals("参数表"))
                        {
                            string B = sheet.Range[3, 3].Value2 != null ? sheet.Range[3, 3].Value2.ToString() : "";
                            // double.Parse throws on a blank or non-numeric cell, and
                            // Dictionary.Add throws if the key already exists; neither is caught
                            // here, so the exception leaves LoadConfigFile.
                            GloabConfigDict.Add("电压", double.Parse(B));//串口连接文本框电电压值
                            string E = sheet.Range[4, 3].Value2 != null ? sheet.Range[4, 3].Value2.ToString() : "";
                            GloabConfigDict.Add("电流", double.Parse(E));//串口连接文本框电电流值
                            DCPowerAddress = sheet.Range[5, 3].Value2 != null ? sheet.Range[5, 3].Value2.ToString() : "";
                            // A blank C7 becomes an empty string, and int.Parse throws on it.
                            TestFreqSum = int.Parse(sheet.Range[7, 3].Value2 != null ? sheet.Range[7, 3].Value2.ToString() : "");
                        }
                    }
                }
                #endregion
            }
            return isok;
        }
        /// <summary>
        /// 从配置表中读取设备信息
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool readDevices(Spire.Xls.Worksheet sheet, int rowIndex)
        {
            // The header must be the row directly under the title, with these four titles in
            // columns A to D; otherwise nothing is added and the section counts as failed.
            string title_Name = sheet.Range[rowIndex + 1, 1].Value2 != null ? sheet.Range[rowIndex + 1, 1].Value2.ToString() : "";
            string title_Type = sheet.Range[rowIndex + 1, 2].Value2 != null ? sheet.Range[rowIndex + 1, 2].Value2.ToString() : "";
            string title_Model = sheet.Range[rowIndex + 1, 3].Value2 != null ? sheet.Range[rowIndex + 1, 3].Value2.ToString() : "";
            string title_Handle = sheet.Range[rowIndex + 1, 4].Value2 != null ? sheet.Range[rowIndex + 1, 4].Value2.ToString() : "";
            if (title_Name != "设备名称" || title_Type != "设备类型" || title_Model != "设备型号" || title_Handle != "控制句柄")
            {
                ShowMessage(MsgType.Error, "'设备配置表'行首标题位置和格式不正确");
                return false;
            }
            int row = rowIndex + 1;
            // Reads rows rowIndex+2 to rowIndex+30, so at most 29 devices; name and handle may be
            // blank, but a blank type or model ends the list.
            while (row++ < rowIndex + 30)
            {
                string devicename = sheet.Range[row, 1].Value2 != null ? sheet.Range[row, 1].Value2.ToString() : "";
                string devicetype = sheet.Range[row, 2].Value2 != null ? sheet.Range[row, 2].Value2.ToString() : "";
                string devicemodel = sheet.Range[row, 3].Value2 != null ? sheet.Range[row, 3].Value2.ToString() : "";
                string handle = sheet.Range[row, 4].Value2 != null ? sheet.Range[row, 4].Value2.ToString() : "";
                if (string.IsNullOrEmpty(devicetype) || string.IsNullOrEmpty(devicemodel))
                {
                    break;
                }
                DeviceNode node = new DeviceNode()
                {
                    DeviceName = devicename,
                    DeviceType = devicetype,
                    DeviceModel = devicemodel,
                    DeviceHandle = handle,
                };
                Devices.Add(node);
            }
            return true;
        }
        /// <summary>
        /// 从配置表中读取测试节点信息
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="sheet"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool readTestNodes(Workbook workbook, Worksheet sheet, int rowIndex)
        {
            List<TestNode> _TestNode = new List<TestNode>();
            // Unlike the device table, the header sits two rows below the title, because the row
            // in between holds the channel names read at ParaTableChannel.
            string title_Id = sheet.Range[rowIndex + 2, 1].Value2 != null ? sheet.Range[rowIndex + 2, 1].Value2.ToString() : "";
            string title_IsSelected = sheet.Range[rowIndex + 2, 2].Value2 != null ? sheet.Range[rowIndex + 2, 2].Value2.ToString() : "";
            string title_Template = sheet.Range[rowIndex + 2, 3].Value2 != null ? sheet.Range[rowIndex + 2, 3].Value2.ToString() : "";
            string title_Order = sheet.Range[rowIndex + 2, 4].Value2 != null ? sheet.Range[rowIndex + 2, 4].Value2.ToString() : "";
            if (title_Id != "测试指标" || title_IsSelected != "默认勾选" || title_Template != "测试模板" || title_Order != "测试顺序")
            {
                ShowMessage(MsgType.Error, "'测试指标配置表'行首标题位置和格式不正确");
                return false;
            }
            int row = rowIndex + 2; 
            // Item rows run from rowIndex+3 up to rowIndex+100, at most 98 items, and stop at the
            // first row lacking a name or a template.
            while (row++ < rowIndex + 100)
            {
                string modelName = sheet.Range[row, 1].Value2 != null ? sheet.Range[row, 1].Value2.ToString() : "";
                string IsSelected = sheet.Range[row, 2].Value2 != null ? sheet.Range[row, 2].Value2.ToString() : "";
                string template = sheet.Range[row, 3].Value2 != null ? sheet.Range[row, 3].Value2.ToString() : "";
                string order = sheet.Range[row, 4].Value2 != null ? sheet.Range[row, 4].Value2.ToString() : "";
                if (string.IsNullOrEmpty(modelName) || string.IsNullOrEmpty(template)) break;
               
                TestNode node = new TestNode();
                node.Name = modelName;
                // Only the exact text "是" selects the item by default; anything else, including
                // blank, leaves it unselected.
                if (IsSelected == "是") node.IsSelected = true;
                else node.IsSelected = false;
                node.Template = template;
                int testOrder = int.MaxValue;
                // TryParse overwrites testOrder even on failure, so a non-integer order cell
                // leaves node.Order at the TestNode default and the int.MaxValue start value is
                // never stored.
                if (int.TryParse(order, out testOrder)) node.Order = testOrder;
                _TestNode.Add(node);
            }
            // Each channel takes a pair of columns: the left holds the parameter sheet name per
            // item row, the right holds "启用" when that item is enabled. Example: columns 5 and 6
            // are the first channel, 7 and 8 the second.
            int col = 5; //通道从第5列开始
            while (true)
            {
                //通道编号
                string channelname = sheet.Range[rowIndex + 3, col].Value2 != null ? sheet.Range[rowIndex + 3, col].Value2.ToString() : "";
                //参数表
                string Parameterstable = sheet.Range[rowIndex + 3, col + 1].Value2 != null ? sheet.Range[rowIndex + 3, col + 1].Value2.ToString() : "";
                // The test uses the first item's row, so a channel whose first item is blank or
                // not enabled ends the scan, and no later channel column is read either.
                if (string.IsNullOrEmpty(channelname) || string.IsNullOrEmpty(Parameterstable) || Parameterstable != "启用") break;
                // The channel label comes from the row under the title, two rows above the header.
                string ParaTableChannel = sheet.Range[rowIndex + 1, col].Value2 != null ? sheet.Range[rowIndex + 1, col].Value2.ToString() : "";
                // Item index maps to row rowIndex+3+index, which matches the row order of
                // _TestNode built above.
                for (int index = 0; index < _TestNode.Count; index++)
                {
                    //模块名称
                    string modelName = sheet.Range[rowIndex + 3 + index, col].Value2 != null ? sheet.Range[rowIndex + 3 + index, col].Value2.ToString() : "";
                    //测试参数
                    string ParaEnab = sheet.Range[rowIndex + 3 + index, col + 1].Value2 != null ? sheet.Range[rowIndex + 3 + index, col + 1].Value2.ToString() : "";
                    // Disabled cells create no node for this item on this channel.
                    if (ParaEnab != "启用") continue;
                    // Each channel gets its own copy of the item so Channel and ParaConfigTable
                    // can differ per channel.
                    TestNode newNode = _TestNode[index].Copy();
                    newNode.Channel = ParaTableChannel;
                    newNode.ParaConfigTable = modelName;
                    // Nodes naming the same parameter sheet get a copy of parameters already read,
                    // including those added earlier in this same load, so each sheet is parsed
                    // once.
                    var test = TestNodes.FirstOrDefault(x => x.ParaConfigTable == modelName);
                    if (test != null)
                    {
                        //存在相同参数配置表  测试参数可复用
                        newNode.Parameters = test.Parameters.Copy();
                    }
                    else
                    {
                        Spire.Xls.Worksheet prarametersheet = workbook.Worksheets[modelName];
                        // A missing sheet reports an error and drops only this node; the method
                        // still returns true.
                        if (prarametersheet == null)
                        {
                            ShowMessage(MsgType.Error, "文件中找不到参数配置表：" + modelName);
                            continue;
                        }
                        newNode.Parameters = readTestParameter(prarametersheet);
                    }
                    // All nodes with the same template share one BaseModel instance, so any state
                    // the model keeps is common to them, and Stop on currModel reaches all of
                    // them. If the first match has no model, CreateModel is tried again.
                    var node = TestNodes.FirstOrDefault(x => x.Template == newNode.Template);
                    if (node != null && node.TestModel != null)
                    {
                        //存在相同测试模板 模块实例化可复用
                        newNode.TestModel = node.TestModel;
                    }
                    else
                    {
                        newNode.TestModel = CreateModel(newNode.Template);
                    }
                    TestNodes.Add(newNode);                        
                }
                // Moves to the next channel's column pair; the loop only ends through the break
                // above.
                col = col + 2;
            }
            return true;
        }

        /// <summary>
        /// 实例化指标模块
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        private BaseModel CreateModel(string template)
        {
            // Matches the template text against the TemplateName each registered model type
            // reported; with two types reporting the same name, the one registered first wins.
            BaseModelStruct item = baseModelStructs.FirstOrDefault(x => x.ModelName == template);
            if (item == null)
            {
                ShowMessage(MsgType.Error, "找不到名称为：" + template + " 的测试指标模块。");
                return null;
            }
            // Needs a public parameterless constructor; a fresh instance per call, so sharing
            // happens only through reuse in readTestNodes.
            BaseModel newModel = (BaseModel)(Activator.CreateInstance(item.type));
            newModel.belleno = this;
            // Model messages go through ShowMessage, so model errors also open a message box.
            newModel.MessageEvent += ShowMessage;
            return newModel;
        }
        /// <summary>
        /// 初始化BaseModel派生对象
        /// </summary>
        private void LoadBaseModelStructs()
        {
            try
            {
                // Only types from the assembly containing MainBelleno are scanned; subclasses
                // defined elsewhere are not registered.
                Type[] types = this.GetType().Assembly.GetTypes();
                foreach (Type t in types)
                {
                    if (t.Name == "BaseModel") continue;
                    if (typeof(BaseModel).IsAssignableFrom(t))
                    {
                        // Each model type is instantiated once just to read its TemplateName, so
                        // its constructor runs here at startup; the instance is then dropped and
                        // only the Type is kept.
                        BaseModel m = (BaseModel)(Activator.CreateInstance(t));
                        BaseModelStruct modelStr = new BaseModelStruct();
                        modelStr.ModelName = m.TemplateName;
                        modelStr.type = t;
                        baseModelStructs.Add(modelStr);
                        m = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception ends the whole scan; types registered before it stay usable and
                // later ones are missing. Because this runs inside the constructor, no
                // MessageEvent handler can be attached yet, so only the message box appears.
                ShowMessage(MsgType.Error, "实例化BaseModel测试指标模块时出现错误，某个测试指标模块创建时发生错误，请检查代码！详细错误见程序日志文件！");
                Bundle.log.WriteLog(LogLevel.Error, "类：MainBelleno，方法：LoadBaseModelStructs", ex.Message + ex.StackTrace);
            }
        }
        //读取测试节点配置参数(暂不专业化，参数只能是字符串类型）
        private TestParameters readTestParameter(Worksheet sheet)
        {
            // Scans rows 1 to 200 with the same six-blank stop rule as LoadConfigFile, handling
            // any number of parameter and display blocks.
            TestParameters parameters = new TestParameters();
            int countEmpty = 0;
            int rowindex = 0;
            while (rowindex++ < 200)
            {
                string firstValue = sheet.Range[rowindex, 1].Value2 != null ? sheet.Range[rowindex, 1].Value2.ToString() : "";
                firstValue = firstValue.Trim();
                if (string.IsNullOrEmpty(firstValue))
                {
                    countEmpty++;
                    if (countEmpty > 5) break;
                }
                else countEmpty = 0;
                if (firstValue.Equals("参数表"))
                {
                    List<ParameterNode> paralist = readParameters(sheet, rowindex);
                    foreach (var p in paralist)
                    {
                        // Duplicate parameter names within one sheet are reported and skipped, so
                        // the first value wins.
                        if (parameters.Parameters.ContainsKey(p.Name))
                        {
                            ShowMessage(MsgType.Error, string.Format("参数配置表：{0} 存在同名参数：{1},无法重复添加参数", sheet.Name, p.Name));
                            continue;
                        }
                        parameters.Parameters.Add(p.Name, p);
                    }
                    // Lands on the last parameter row so the loop increment resumes right after
                    // it. Example: title at row 2 with 3 parameters in rows 4 to 6 gives 6, next
                    // scan at row 7. With a bad header the list is empty and scanning resumes at
                    // the header row.
                    rowindex = rowindex + paralist.Count + 1;
                }
                else if (firstValue.Equals("测试显示表"))
                {
                    // A later display block replaces an earlier one, since InitialTable is
                    // assigned, not merged.
                    parameters.InitialTable = readTable(sheet, rowindex);
                    // Same skip as above: title row r plus header and m data rows puts the next
                    // scan at r+m+2.
                    rowindex = rowindex + parameters.InitialTable.Rows.Count + 1;
                }
            }
            return parameters;
        }
        //读取测试节点配置参数中的参数列表
        private List<ParameterNode> readParameters(Worksheet sheet, int rowIndex)
        {
            List<ParameterNode> list = new List<ParameterNode>();
            string title_Name = sheet.Range[rowIndex + 1, 1].Value2 != null ? sheet.Range[rowIndex + 1, 1].Value2.ToString() : "";
            string title_Type = sheet.Range[rowIndex + 1, 2].Value2 != null ? sheet.Range[rowIndex + 1, 2].Value2.ToString() : "";
            string title_Value = sheet.Range[rowIndex + 1, 3].Value2 != null ? sheet.Range[rowIndex + 1, 3].Value2.ToString() : "";
            string title_Mark = sheet.Range[rowIndex + 1, 4].Value2 != null ? sheet.Range[rowIndex + 1, 4].Value2.ToString() : "";
            // The fourth column is read but not checked, so a blank note title is accepted.
            if (title_Name != "名称" || title_Type != "类型" || title_Value != "值")
            {
                ShowMessage(MsgType.Error, "'参数表'行首标题位置和格式不正确");
                return list;
            }
            int row = rowIndex + 1;
            // Parameter rows run from rowIndex+2 to rowIndex+200; the first row lacking name, type
            // or value ends the list, while the note may be blank.
            while (row++ < rowIndex + 200)
            {
                string pname = sheet.Range[row, 1].Value2 != null ? sheet.Range[row, 1].Value2.ToString() : "";
                string ptype = sheet.Range[row, 2].Value2 != null ? sheet.Range[row, 2].Value2.ToString() : "";
                string value = sheet.Range[row, 3].Value2 != null ? sheet.Range[row, 3].Value2.ToString() : "";
                string mark = sheet.Range[row, 4].Value2 != null ? sheet.Range[row, 4].Value2.ToString() : "";
                if (string.IsNullOrEmpty(pname) || string.IsNullOrEmpty(ptype) || string.IsNullOrEmpty(value))
                {
                    break;
                }
                ParameterNode node = new ParameterNode()
                {
                    Name = pname,
                    Type = ptype,
                    StrValue = value,
                    Mark = mark
                };
                list.Add(node);
            }
            return list;
        }

        //读取测试记录表的一张形式为表格的表
        private DataTable readTable(Worksheet sheet, int rowIndex)
        {
            // Every column is typed string and every cell is stored as text.
            DataTable dataTable = new DataTable();
            int col = 0;
            //读取列名称
            while (col++ < 50)
            {
                // Column names come from the row under the title, reading at most 50 columns and
                // stopping at the first blank one; DataTable throws DuplicateNameException for a
                // repeated name.
                string colname = sheet.Range[rowIndex + 1, col].Value2 != null ? sheet.Range[rowIndex + 1, col].Value2.ToString() : "";
                if (string.IsNullOrEmpty(colname))
                {
                    break;
                }
                dataTable.Columns.Add(colname); ;
            }
            int row = rowIndex + 1;
            // Data rows run from rowIndex+2 up to rowIndex+200; a row whose first cell is blank
            // after trimming ends the table, while other blank cells are stored as empty strings.
            while (row++ < rowIndex + 200)
            {
                string val = sheet.Range[row, 1].Value2 != null ? sheet.Range[row, 1].Value2.ToString() : "";
                if (string.IsNullOrEmpty(val.Trim()))
                {
                    break;
                }
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    val = sheet.Range[row, i + 1].Value2 != null ? sheet.Range[row, i + 1].Value2.ToString() : "";
                    // Cell text is stored untrimmed, even though the stop test above trims column
                    // 1.
                    dataRow[i] = val;
                }
            }
            return dataTable;
        }


        //检查设备
        public bool CheckDevices()
        {
            bool isok = true;
            // Every device is checked even after a failure, so each node's State is refreshed;
            // with no devices the result is true.
            IDeviceHost host = Bundle.host.GetFirstOrDefaultService<IDeviceHost>();
            foreach (var devnode in Devices)
            {
                DeviceParameter dev = host.GetFirstOrDefaultDeviceID(devnode.DeviceHandle);
                // A device counts as present only if the host knows its handle and reports the
                // same type and model as the configuration.
                if (dev == null || devnode.DeviceType != dev.DeviceType || devnode.DeviceModel != dev.DeviceModel)
                {
                    devnode.State = false;
                    isok = false;
                }
                else
                {
                    devnode.State = true;
                }
            }
            return isok;
        }

        /// <summary>
        /// 关闭信号源、串口及供电电源
        /// </summary>
        /// <param name="ProductSeries"></param>
        /// <param name="DCPower"></param>
        /// <param name="rainwormPower"></param>
        /// <param name="SerialClient"></param>
        public void StopClose(string[] ProductSeries, CommonVisaResource DCPower, RainwormPower rainwormPower, TransmitterSerialPort SerialClient)
        {
            // The same product check as in Start picks the matching control call; zero control
            // bytes are sent to turn the signal source off.
            if (Product.Contains("YZH16A"))
            {
                SerialClient.DUT_Transmitter_Ctrol(0x00, 0x00, 0x55);//关信号源
            }
            else
            {
                SerialClient.DUT_Transmitter_Ctrol1(0x00, 0x00);//关信号源
            }
            SerialClient.SerialClose();
            // More than one product means the external supply is used; "*OPC?" is the standard
            // SCPI query that returns only after pending operations finish, so the output-off
            // command has completed before the message is shown.
            if (ProductSeries.Length > 1)
            {
                DCPower.Write("GLOBal:OUTPut:STATe 0\n");
                DCPower.Query("*OPC?\n");//关闭直流电源输出
                ShowMessage(MsgType.Info, string.Format("关闭6YYC信号源，关闭串口，关闭外部TDK电源."));
            }
            else
            {
                rainwormPower.powerOnoff(RainwormPower.State.OFF);
                ShowMessage(MsgType.Info, string.Format("关闭6YYC信号源，关闭串口，关闭内部蚯蚓电源."));
            }
        }

        public void Start(bool isOrderByChannel, string[] ProductSeries, CommonVisaResource DCPower, RainwormPower rainwormPower, TransmitterSerialPort SerialClient, MatchComPara CfigComParas)
        {
            isStop = false;
            // The ThridByte and ControlDelay locals hide the fields of the same names; FourthByte
            // is the field, so the models see the current point's byte.
            byte ThridByte = Convert.ToByte(CfigComParas.GetThirdByte("1"), 16);
            // The point count is the smaller of the configured total and the number of
            // control-word entries. Example: TestFreqSum 10 with 6 entries runs 6 points; 4 with 6
            // entries runs 4.
            int BellenoNFreindex = 0;
            if (TestFreqSum < CfigComParas.ComParameters.Count)
            {
                BellenoNFreindex = TestFreqSum;      //TestFreqSum：读取公共设置界面测试频点总数。 BellenoNFreindex：根据测试频率总和执行指标
            }
            else
            {
                BellenoNFreindex = CfigComParas.ComParameters.Count;      //TestFreqSum：读取公共设置界面测试频点总数。 BellenoNFreindex：根据测试频率总和执行指标
            }
            // Taken from the first node only, so TestNodes must not be empty; the value is a delay
            // in milliseconds passed to Thread.Sleep.
            int ControlDelay = TestNodes[0].Parameters.GetParameter<int>("控制延时");
            // Powers each product channel on or off by its 1-based number according to
            // FrmMain.ProdEnabCh; disabled channels are also skipped later in the product loop.
            for (int i = 0; i < ProductSeries.Length; i++)
            {
                if (FrmMain.ProdEnabCh[i])
                {
                    FrmMain.dio.SupplySwitch(i + 1, DioControlClass.State.ON);    //通道使能开启
                }
                else
                {
                    FrmMain.dio.SupplySwitch(i + 1, DioControlClass.State.OFF);    //通道使能关闭
                    continue;
                }
            }
            // Only default-selected nodes run; the prompts below depend on how many there are.
            List<TestNode> _TestNodes = TestNodes.Where(x => x.IsSelected).ToList();
            {
                Stopwatch watch = new Stopwatch();
                // Minutes since the run started, passed to RemainTimeUpdate.
                double lastMinute = 0;
                watch.Restart();
                int Totalproduct = 1;
                // The group key is the channel or the item name, and each group runs all frequency
                // points in turn. Example: 2 channel groups, 6 points, 3 nodes per group and 4
                // enabled products give 144 model runs.
                foreach (var k in _TestNodes.GroupBy(x => isOrderByChannel ? x.Channel : x.Name))
                {
                    // These prompts compare the key with the channel of the first or second
                    // selected node, so when grouping by name they show only if a name equals one
                    // of those channels.
                    if (_TestNodes.Count == 2)
                    {
                        if (k.Key == _TestNodes[0].Channel)
                            MessageBox.Show("将产品通道1输出电缆接【衰减】接口，产品通道2输出电缆接【陷波】接口。", "温馨提示");
                        else if (k.Key == _TestNodes[1].Channel)
                            MessageBox.Show("将产品通道1输出电缆接【陷波】接口，产品通道2输出电缆接【衰减】接口。", "温馨提示");
                    }
                    else if (_TestNodes.Count == 1)
                    {
                        MessageBox.Show("将产品输出电缆接【衰减】接口。", "温馨提示");
                    }
                    // Points are 0-based here but the configuration keys are 1-based strings, so
                    // point j reads entry "j+1".
                    for (int j = 0; j < BellenoNFreindex; j++)
                    {
                        // The entry is parsed as hexadecimal, so "A5" becomes 0xA5 (165).
                        FourthByte = Convert.ToByte(CfigComParas.GetFourthByte((j + 1).ToString()), 16);
                        double CurrentTestFreg = double.Parse(CfigComParas.Getfreqpoint((j + 1).ToString()));
                        // Every node, selected or not, receives the current point, so models see
                        // the same point data whatever node they start from.
                        for (int i = 0; i < TestNodes.Count; i++)
                        {
                            TestNodes[i].PointIndex = j;
                            TestNodes[i].CenterFreq = CurrentTestFreg;
                            TestNodes[i].PointTotal = BellenoNFreindex;
                        }
                        if (Product.Contains("YZH16A"))
                        {
                            SerialClient.DUT_Transmitter_Ctrol(ThridByte, FourthByte, 0x55);//根据测试频率总和执行对应控制字开启输出
                        }
                        else
                        {
                            SerialClient.DUT_Transmitter_Ctrol1(ThridByte, FourthByte);//根据测试频率总和执行对应控制字开启输出
                        }
                        // Writes the two control bytes as two-digit uppercase hex.
                        ShowMessage(MsgType.Info, string.Format("发送串口指令EB 90 {0:X2} {1:X2}.", ThridByte, FourthByte));
                        // Measured before the delay. Example: 90000 ms elapsed gives 1.5.
                        lastMinute = watch.ElapsedMilliseconds * 1.0F / 1000 / 60;
                        Thread.Sleep(ControlDelay);
                        ShowMessage(MsgType.Info, string.Format("延时{0}ms.", ControlDelay));
                        RemainTimeUpdate(k.Key, j, BellenoNFreindex, CurrentTestFreg, lastMinute);
                        //按顺序依次执行
                        foreach (var node in k.OrderBy(a => a.Order))
                        {
                            // The stop flag is only checked before each node. After Stop,
                            // remaining points still send their control word and wait
                            // ControlDelay, but every node is skipped until the run reaches the
                            // supply shutdown and the save.
                            if (!isStop)
                            {
                                // With one selected node, a clutter-suppression item first asks
                                // the operator to move the cable to the notch port.
                                if (_TestNodes.Count == 1 && node.Name.Contains("杂波抑制"))
                                {
                                    MessageBox.Show("将产品输出电缆接【陷波】接口。", "温馨提示");
                                }
                                if (_TestNodes.Count == 2 && node.Name.Contains("杂波抑制"))
                                {
                                    // With two selected nodes, the channel logged for a
                                    // clutter-suppression item is the other selected node's
                                    // channel, not this node's.
                                    if (k.Key == _TestNodes[0].Channel)
                                    {
                                        ShowMessage(MsgType.Info, string.Format("开始执行测试指标：{0}/{1}", _TestNodes[1].Channel, node.Name));
                                    }
                                    else if (k.Key == _TestNodes[1].Channel)
                                    {
                                        ShowMessage(MsgType.Info, string.Format("开始执行测试指标：{0}/{1}", _TestNodes[0].Channel, node.Name));
                                    }
                                }
                                else
                                {
                                    ShowMessage(MsgType.Info, string.Format("开始执行测试指标：{0}/{1}", node.Channel, node.Name));
                                }
                                if (node.TestModel != null)
                                {
                                    if (node.IsSelected)
                                    {
                                        // Stored so Stop can interrupt the model that is running
                                        // now.
                                        currModel = node.TestModel;
                                        //说明顺序测试指标是所有产品每一个产品测试完针对顺序整体测试完毕切换到下一个产品测试
                                        for (int i = 0; i < ProductSeries.Length; i++)
                                        {
                                            // Products run one after another for each node, so
                                            // each node completes across all enabled products
                                            // before the next node in Order starts.
                                            if (!FrmMain.ProdEnabCh[i])
                                            {
                                                continue;
                                            }    
                                            // Together with the wait below, every product costs at
                                            // least one second per node and point on top of the
                                            // test itself.
                                            Thread.Sleep(500);

                                            Serial = ProductSeries[i];
                                            // Uses Array.IndexOf rather than i, which gives the
                                            // same number for repeated serials.
                                            SystemChofSerial = (Array.IndexOf(ProductSeries, ProductSeries[i]) + 1).ToString();
                                            UpDateCurrentSeries(Serial);
                                            // Routes the product with 1-based number i+1 to the
                                            // test path.
                                            FrmMain.dio.OneToEight(i + 1, DioControlClass.State.ON);    //DIO切换
                                            ShowMessage(MsgType.Info, string.Format("切换至第{0}路 ", i+1));
                                            // Items whose name contains clutter suppression go
                                            // through the notch filter, all others through the
                                            // attenuator.
                                            if (node.Name.Contains("杂波抑制"))
                                            {
                                                FrmMain.gpio.AllSwitchBandstopft();
                                                ShowMessage(MsgType.Info, "射频开关切换至陷波器");
                                            }    
                                            else
                                            {
                                                FrmMain.gpio.AllSwitchAttenuator();
                                                ShowMessage(MsgType.Info, "射频开关切换至衰减器");
                                            }
                                            // Only items whose name contains "功率(功率计)" route to
                                            // the power meter; everything else goes to the
                                            // spectrum analyzer.
                                            if (node.Name.Contains("功率(功率计)"))
                                            {
                                                FrmMain.dio.RfSwitchX("功率计");
                                                ShowMessage(MsgType.Info, "射频开关切换功率计仪接入");
                                            }
                                            else
                                            {
                                                FrmMain.dio.RfSwitchX("频谱仪");
                                                ShowMessage(MsgType.Info, "射频开关切换频谱仪接入");
                                            }
                                            Thread.Sleep(500);
                                            // The model receives its own node and the full
                                            // selected list; it runs on the calling thread, so
                                            // Start returns only after every model call.
                                            node.TestModel.Start(node, _TestNodes);
                                        }
                                    }
                                }
                                else
                                {
                                    ShowMessage(MsgType.Error, string.Format("测试指标：{0}/{1} 没有实例化执行模块", node.Channel, node.Name));
                                }
                            }
                            else
                                break;
                        }
                    }
                }
            }
            // Switches off the supply on every product channel, including channels that were never
            // enabled.
            for (int i = 0; i < ProductSeries.Length; i++)
            {
                FrmMain.dio.SupplySwitch(i + 1, DioControlClass.State.OFF);    //DIO切换
            }
            // Saves whatever TestTable holds, also after a stop.
            SaveTestTable();
            ShowMessage(MsgType.Info, string.Format("序列号：{0} 测试完成", Serial));
        }
        public void Stop()
        {
            // Start reads this flag only between nodes, so the running node ends through
            // currModel.Stop.
            isStop = true;
            if (currModel != null)
            {
                // Because models are shared by template, this stops the instance used by every
                // node with the same template.
                currModel.Stop();
            }
            ShowMessage(MsgType.Info, string.Format("序列号：{0} 测试中止", Serial));
        }

        public event DltShowMsg MessageEvent;
        private void ShowMessage(MsgType msgType, string msg)
        {
            // Errors go to subscribers and also open a modal message box, which blocks the calling
            // thread, including a running Start, until it is closed.
            if (MessageEvent != null)
            {
                MessageEvent(msgType, msg);
            }
            if (msgType == MsgType.Error)
            {
                MessageBox.Show(msg);
            }
        }
        //重置测试参数表格
        public void ResetTestTable()
        {
            // Restores a fresh copy, so the saved original stays unchanged by later edits; without
            // a loaded table nothing happens.
            if (InitTestTable != null)
            {
                TestTable = InitTestTable.Copy();
            }
        }
        //重置
        public void ResetManualTable()
        {
            if (InitManualTable != null)
            {
                ManualTable = InitManualTable.Copy();
            }
        }
        //获取设备接口
        public IVISA GetDevice(string name)
        {
            // Looks up by configured name and requires State set true by an earlier CheckDevices,
            // then checks the host again so a device replaced since the check is refused.
            DeviceNode node = Devices.FirstOrDefault(x => x.DeviceName == name);
            if (node == null || !node.State) return null;
            IDeviceHost host = Bundle.host.GetFirstOrDefaultService<IDeviceHost>();
            if (host == null) return null;
            var dev = host.GetFirstOrDefaultDeviceID(node.DeviceHandle);
            if (dev == null || node.DeviceType != dev.DeviceType || node.DeviceModel != dev.DeviceModel)
            {
                return null;
            }
            else
            {
                // The explicit cast throws InvalidCastException for a device that does not
                // implement IVISA.
                return (IVISA)dev;
            }
        }
        /// <summary>
        /// Like GetDevice but keyed by handle and without the type and model check against the host
        /// entry.
        /// </summary>
        public IVISA GetDeviceModel(string DeviceHandle)
        {
            DeviceNode node = Devices.FirstOrDefault(x => x.DeviceHandle == DeviceHandle);
            if (node == null || !node.State) return null;
            IDeviceHost host = Bundle.host.GetFirstOrDefaultService<IDeviceHost>();
            if (host == null) return null;
            var dev = host.GetFirstOrDefaultDeviceID(node.DeviceHandle);
            if (dev == null)
            {
                return null;
            }
            else
            {
                return (IVISA)dev;
            }
        }
        /// <summary>
        /// 设置人工测试界面单元格的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="ok"></param>
        /// <param name="value"></param>
        public void SetManualTableCellValue(int row, int col, bool ok, object value)
        {
            // Forwards to subscribers; with none attached the call does nothing.
            if (ManualTableCellChanged != null) ManualTableCellChanged(row, col, ok, value);
        }
        /// <summary>
        /// 设置自动测试界面单元格的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="ok"></param>
        /// <param name="value"></param>
        public void SetTestTableCellValue(int row, int col, bool ok, object value)
        {
            if (TestTableCellChanged != null) TestTableCellChanged(row, col, ok, value);
        }
        /// <summary>
        /// 提示外部测试记录添加项
        /// </summary>
        /// <param name="series"></param>
        /// <param name="name"></param>
        /// <param name="systemch"></param>
        /// <param name="lower"></param>
        /// <param name="upper"></param>
        /// <param name="testval"></param>
        /// <param name="result"></param>
        public void TestTableAddCell(string  series, string name,string systemch,string lower, string upper,string testval,string result)
        {
            // Passes the record fields straight through to AddTestTableCell subscribers; with none
            // attached nothing is recorded.
            if (AddTestTableCell != null) AddTestTableCell(series, name, systemch,lower, upper, testval, result);
        }
        public void UpDateCurrentSeries(string CuurentSeries)
        {
            if (CurrentSeries != null)
            {
                CurrentSeries(CuurentSeries);
            }
        }
        private void SaveTestTable()
        {
            // With no record table loaded nothing is written.
            if (TestTable == null) return;
            // The record table goes to the test-data folder that BaseModel uses for the reports.
            string productname = Product.Contains('-') ? Product.Split('-')[0] : Product;
            // The path is relative, so it resolves against the process working directory.
            string testdatapath = "./发射机/" + productname + "/测试数据/" + TestProject + "/";
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(testdatapath);
            using (Workbook workbook = new Workbook())
            {
                // Headers go to row 1 and data starts at row 2, written column by column as text.
                Worksheet sheet = workbook.Worksheets[0];
                for (int col = 0; col < TestTable.Columns.Count; col++)
                {
                    sheet.Range[1, col + 1].Value2 = TestTable.Columns[col].ColumnName;
                    for (int row = 0; row < TestTable.Rows.Count; row++)
                        sheet.Range[row + 2, col + 1].Value2 = TestTable.Rows[row][col].ToString();
                }
                // The timestamp has second resolution, so each run normally gets its own file.
                workbook.SaveToFile(testdatapath + "自动测试记录表" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
            }
        }

        public bool IsTestItemSelected(string channel, string name)
        {
            // Uses the first node with that channel and name; no match reads as not selected.
            TestNode node = TestNodes.FirstOrDefault(x => x.Channel == channel && x.Name == name);
            if (node == null) return false;
            return node.IsSelected;
        }

        #endregion 

    }
}
