/*
 * Drives the main test screen: it lists test configuration workbooks, loads the chosen one into a
 * MainBelleno, shows its test items in a tree and its result tables in two grids, and runs a test
 * on a background task. FrmMain_Load switches the fixture hardware to a known idle state and scans
 * the config folder. BtnLoadBellenoConfig_Click loads a workbook and hands it to ShowBelleno,
 * which moves the Belleno event handlers onto the newly current node. BtnStart_Click then copies
 * the operator fields into that Belleno and calls StartTest. StartTest powers either an external
 * or an internal supply, runs the test, and shuts everything down again. Serial numbers typed into
 * tbSerials decide how many channels are enabled, and that count in turn picks the supply.
 */
using AppLibs.Host;
using CommonDevHostApp.Devices;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DallaRia.Common;
using DallaRia.com;
using DallaRia.views;

namespace DallaRia {
    public partial class FrmMain : Form {
        /// <summary>
        /// Static hardware objects are created in FrmMain_Load and shared through the class rather
        /// than through an instance, so they stay null until the form has loaded.
        /// </summary>
        public static RainwormPower rainwormPower = null;

        public static DioControlClass dio = null;

        public static PcGpio gpio = null;

        public static PcmControl pcm = null;

        /// <summary>
        /// Set to true only at the end of FrmMain_Load.
        /// </summary>
        bool comFlag = false;

        /// <summary>
        /// A BindingList bound to cbbProduct, so adding a file node here adds an entry to the
        /// drop-down.
        /// </summary>
        IList<FileNode> FileNodes;
        /// <summary>
        /// The node whose Belleno currently has this form's event handlers attached; null until a
        /// configuration has been loaded and shown.
        /// </summary>
        FileNode currFileNode;

        /// <summary>
        /// Both dialogs are built once in the constructor and reopened with ShowDialog, so their
        /// contents last between openings.
        /// </summary>
        FrmMsg frmMsg;
        FrmDevice frmDevice;

        /// <summary>
        /// The background run started by StartTest; BtnStop_Click reads its completion state to
        /// decide whether to re-enable the buttons.
        /// </summary>
        Task task;
        Thread SerialHandleThread1;
        public bool IsRuning = true;

        /// <summary>
        /// Created only when more than one channel is enabled; the shutdown code closes it under
        /// the same countx test.
        /// </summary>
        CommonVisaResource DCPower = null;

        /// <summary>
        /// Rebuilt after every key press in tbSerials, so its length always equals the number of
        /// serial entries at that moment.
        /// </summary>
        public static string[] ProductSeries = null;//产品编号字符串 
        /// <summary>
        /// Index i stands for channel i+1; the first N entries are true when N serial numbers have
        /// been entered.
        /// </summary>
        public static bool[] ProdEnabCh = new bool[8];//需要测试的通道

        public class ConfigParameter
        {
            public string SetOverVoltProtect { get; set; } //过压设置

            public double SetVolt { get; set; } //电压设置

            public double SetCurrent { get; set; } //电流设置
        }

        /// <summary>
        /// Messages for the current run; ClearMessage empties it at each start, and ShowMessage
        /// appends from both the UI thread and the test task.
        /// </summary>
        List<TestMessage> tMsgs = new List<TestMessage>();
        /// <summary>
        /// Counts errors since the message dialog was last opened; BtnMessage_Click resets it.
        /// </summary>
        int errorCount = 0;

        /// <summary>
        /// Remembers the last tree grouping chosen, and StartTest passes it to Belleno.Start as the
        /// test order.
        /// </summary>
        bool isOrderByChannel = true;

        /// <summary>
        /// Cleared while the tree is rebuilt or bulk-checked, so advTree1_AfterCheck does not
        /// cascade a parent's check state to its children during those updates.
        /// </summary>
        bool treeCanSelect = true;
        public FrmMain() {
            InitializeComponent();

            frmMsg = new FrmMsg();
            frmDevice = new FrmDevice();
        }

        /// <summary>
        /// The hardware calls run before the folder scan, so every supply switch and attenuator is
        /// already at its idle setting before a product can be chosen.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e) {
            //加载设备列表
            FileNodes = new BindingList<FileNode>();
            // Each combo entry shows the DisplayName; TestProject is its value.
            cbbProduct.ValueMember = "TestProject";
            cbbProduct.DisplayMember = "DisplayName";
            cbbProduct.DataSource = FileNodes;
            dio = new DioControlClass();//初始化dio连接数控开关
            gpio = new PcGpio();
            rainwormPower = new RainwormPower();
            pcm = new PcmControl();

            gpio.InitSetOut();//gpio开关初始化
            // Switch numbers are 1-based, so the loop passes i + 1 to turn off switches 1 to 8.
            for (int i = 0; i < 8; i++)
                dio.SupplySwitch(i + 1, DioControlClass.State.OFF); //开关初始化
            gpio.AllSwitchAttenuator(); //8路程控电阻初始化

            //扫描配置目录下的所有测试项目
            string configPath = Path.Combine(Bundle.bundle.BundleDir, "config");
            if (Directory.Exists(configPath)) {
                // Only workbooks whose names start with the test prefix and a '#' are picked up.
                string[] xlsxfiles = Directory.GetFiles(configPath, "测试#*.xlsx");
                foreach (string path in xlsxfiles) {
                    FileNode fn = new FileNode();
                    fn.FilePath = path;
                    string fileName = Path.GetFileNameWithoutExtension(path);
                    // File names follow "测试#<project>#<product>.xlsx". This keeps the text after
                    // the first '#', so "测试#温度#YZH16A" displays as "温度#YZH16A". A name with no
                    // second '#' names no product and is not listed.
                    fileName = fileName.Substring(fileName.IndexOf('#') + 1);
                    if (fileName.IndexOf('#') < 0) continue;
                    fn.DisplayName = fileName;
                    fn.TestProject = fileName.Substring(0, fileName.IndexOf('#'));
                    fn.ProductName = fileName.Substring(fileName.IndexOf('#') + 1);
                    FileNodes.Add(fn);
                }
            }
            // Refreshes the drop-down after the scan so the combo shows the file nodes added to
            // the bound list.
            cbbProduct.Refresh();
            comFlag = true;
            // Opens on the automatic-data tab, whatever tab the designer last selected.
            superTabControl1.SelectedTabIndex = 0; //自动测试数据
        }

        /// <summary>
        /// A Belleno is loaded once for each file node and cached on it, so choosing the same
        /// product again reuses the loaded configuration. On a failed load or an exception the
        /// node's Belleno stays null, and the next click retries the load.
        /// </summary>
        private void BtnLoadBellenoConfig_Click(object sender, EventArgs e) {
            if ((cbbProduct.SelectedIndex >= 0) && (cbbProduct.SelectedItem != null)) {
                FileNode fn = ((FileNode)cbbProduct.SelectedItem);
                if (fn.Belleno == null) {
                    MainBelleno belleno = new MainBelleno();
                    try {
                        if (belleno.LoadConfigFile(fn.FilePath)) 
                        {                            
                            fn.Belleno = belleno;
                        } else {
                            ShowMessage(MsgType.Error, String.Format("加载配置文件失败,文件路径：{0}", fn.FilePath));
                            return;
                        }
                    } catch (Exception ee) {
                        ShowMessage(MsgType.Error, string.Format("加载配置文件出现异常：{0}，详细请查看日志文件。", ee.Message));
                        Bundle.log.WriteLog(LogLevel.Error, "类:FrmMain,方法：BtnLoadBellenoConfig_Click", ee.Message + ee.StackTrace);
                        return;
                    }
                }
                ShowBelleno(fn);
            }
        }

        /// <summary>
        /// Can be called from the test task, so the button is updated through Invoke. Invoke waits
        /// for the UI thread, so a busy UI thread also holds up the caller. Every message, error or
        /// not, is appended and the whole list is passed to the message form.
        /// </summary>
        void ShowMessage(MsgType msgType, string msg) {
            if (msgType == MsgType.Error) {
                errorCount++;
                this.Invoke(new Action(() => {
                    BtnMessage.Text = "消息/错误:" + errorCount.ToString();
                    BtnMessage.ForeColor = Color.Red;
                }));
            }
            tMsgs.Add(new TestMessage() { type = msgType, message = msg });
            frmMsg.ShowMsg(tMsgs);
        }
        void ClearMessage() {
            tMsgs.Clear();
            frmMsg.ClearMsg();
        }
        /// <summary>
        /// Detaching the old node's handlers first keeps events from an earlier Belleno from
        /// writing into grids now bound to the new node's tables. After that it rebuilds the tree
        /// grouped by channel, rebinds both grids and refreshes the device list.
        /// </summary>
        void ShowBelleno(FileNode fn) {
            if (currFileNode != null && currFileNode.Belleno != null) {
                currFileNode.Belleno.MessageEvent -= Belleno_MessageEvent;
                currFileNode.Belleno.ManualTableCellChanged -= Belleno_ManualTableCellChanged;
                currFileNode.Belleno.TestTableCellChanged -= Belleno_TestTableCellChanged;
                currFileNode.Belleno.AddTestTableCell -= Belleno_TestTableAddCell;
                currFileNode.Belleno.CurrentSeries -= belleno_UpdateCurrentSeries;
                currFileNode.Belleno.RemainTimeUpdate -= RemainTime;
            }
            currFileNode = fn;
            if (currFileNode.Belleno != null) {
                currFileNode.Belleno.MessageEvent += Belleno_MessageEvent;
                currFileNode.Belleno.ManualTableCellChanged += Belleno_ManualTableCellChanged;
                currFileNode.Belleno.TestTableCellChanged += Belleno_TestTableCellChanged;
                currFileNode.Belleno.AddTestTableCell += Belleno_TestTableAddCell;
                currFileNode.Belleno.CurrentSeries += belleno_UpdateCurrentSeries;
            }
            // This line dereferences Belleno unconditionally. Callers reach it only after a successful
            // load has set fn.Belleno.
            currFileNode.Belleno.RemainTimeUpdate += RemainTime;
            tbTestProject.Text = fn.TestProject;
            displayTree(true);
            dgvTestData.DataSource = currFileNode.Belleno.TestTable;
            dgvManualData.DataSource = currFileNode.Belleno.ManualTable;

            frmDevice.ShowDevices(currFileNode.Belleno.Devices);
        }

        /// <summary>
        /// The row is added to the bound TestTable, and the new grid row is then found at index
        /// Count - 1. That relies on dgvTestData showing the same table in the same order. Column 5
        /// is the test value: green when result is "是", red otherwise.
        /// </summary>
        void Belleno_TestTableAddCell(string series, string name, string systemch, string lower, string upper, string testval, string result) {
            this.Invoke(new Action(() => {
                currFileNode.Belleno.TestTable.Rows.Add(new object[] { series, name, systemch, lower, upper, testval, result });
                if (result == "是") {
                    dgvTestData.Rows[currFileNode.Belleno.TestTable.Rows.Count - 1].Cells[5].Style.BackColor = Color.Green;
                } else {
                    dgvTestData.Rows[currFileNode.Belleno.TestTable.Rows.Count - 1].Cells[5].Style.BackColor = Color.Red;
                }
            }));
        }

        /// <summary>
        /// Writes the value into the bound table on the UI thread, then shows a cell in range in
        /// white and one out of range in red.
        /// </summary>
        void Belleno_TestTableCellChanged(int row, int cell, bool ok, object value) {
            this.Invoke(new Action(() => {
                currFileNode.Belleno.TestTable.Rows[row][cell] = value;
                if (ok) {
                    dgvTestData.Rows[row].Cells[cell].Style.BackColor = Color.White;
                } else {
                    dgvTestData.Rows[row].Cells[cell].Style.BackColor = Color.Red;
                }
            }));
        }

        /// <summary>
        /// Works the same way as the test-table handler, but on the manual table and dgvManualData.
        /// </summary>
        void Belleno_ManualTableCellChanged(int row, int cell, bool ok, object value) {
            this.Invoke(new Action(() => {
                currFileNode.Belleno.ManualTable.Rows[row][cell] = value;
                if (ok) {
                    dgvManualData.Rows[row].Cells[cell].Style.BackColor = Color.White;
                } else {
                    dgvManualData.Rows[row].Cells[cell].Style.BackColor = Color.Red;
                }
            }));
        }

        /// <summary>
        /// BeginInvoke does not wait for the UI thread, so progress updates never block the test.
        /// The point is shown one-based: point 0 of 12 appears as "第1/12个频点". The time is rounded
        /// to two decimals, so 3.456 shows as 3.46.
        /// </summary>
        void RemainTime(string channel, int point, int FrequencyNumber, double CenterFreq, double testMin) {
            this.BeginInvoke(new Action(() => {
                labRemainTime.Text = String.Format("{0},第{1}/{2}个频点:{3}MHz测试,耗时{4}Min。", channel, point + 1, FrequencyNumber, CenterFreq, Math.Round(testMin, 2));
            }));
        }

        /// <summary>
        /// Shows the serial number currently under test in the serial box, without waiting for the
        /// UI thread.
        /// </summary>
        void belleno_UpdateCurrentSeries(string series) {
            this.BeginInvoke(new Action(() => {
                tbSerials.Text = series;
            }));
        }

        void Belleno_MessageEvent(MsgType msgType, string msg) {
            ShowMessage(msgType, msg);
        }


        /// <summary>
        /// Does nothing until a configuration has been shown, and refuses to start while the serial
        /// list is empty. The load button, the start button and the serial box are disabled here,
        /// and the run re-enables them when it ends.
        /// </summary>
        private void BtnStart_Click(object sender, EventArgs e) {
            if (currFileNode == null) return;

            if (tbSerials.Items.Count == 0) {
                MessageBox.Show("温馨提示：请输入产品编号后再进行测试！");
            } else {
                labRemainTime.Text = "开始测试";
                IsRuning = true;
                BtnLoadBellenoConfig.Enabled = false;
                BtnStart.Enabled = false;
                tbSerials.Enabled = false;
                currFileNode.Belleno.Tester = tbTester.Text;
                currFileNode.Belleno.Place = tbPlace.Text;
                currFileNode.Belleno.Product = currFileNode.ProductName;
                currFileNode.Belleno.Serial = tbSerial.Text;
                currFileNode.Belleno.Temperature = tbTemp.Text;
                currFileNode.Belleno.Humidity = tbRH.Text;
                currFileNode.Belleno.TestProject = tbTestProject.Text;


                ClearMessage();


                // The test starts whatever CheckDevices returns; a passing check only clears the
                // red colour on the device button.
                if (currFileNode.Belleno.CheckDevices()) {
                    if (BtnDevice.ForeColor == Color.Red) {
                        BtnDevice.ForeColor = Color.Black;
                    }
                    StartTest();
                } else {

                    StartTest();

                }
            }


        }

        private void WorkThretdHandleFunction(object num)
        {
        }

        /// <summary>
        /// The run happens in a background task so the UI keeps responding. Everything up to
        /// task.Start runs on the UI thread: reading the serial configuration, picking and powering
        /// a supply, and preparing the serial client. If no serial configuration is returned, the
        /// disabled controls are enabled again and no supply is touched.
        /// </summary>
        private void StartTest() {
            System.Diagnostics.Stopwatch TimesCounter = new System.Diagnostics.Stopwatch();
            double testMin = 0.0;
            TimesCounter.Restart();

            // Clears the previous results before the grid is rebound below.
            currFileNode.Belleno.ResetTestTable();//清空记录

            //线程赋值
            SerialHandleThread1 = new Thread(WorkThretdHandleFunction);

            //设置线程优先级
            SerialHandleThread1.Priority = ThreadPriority.Highest;

            Common.SerialConfig scgfig = new Common.SerialConfig();
            Common.MatchComPara CfigComParas = scgfig.LoadComWorkBook();
            if (CfigComParas == null) {               
                BtnLoadBellenoConfig.Enabled = BtnStart.Enabled = tbSerials.Enabled = true;
                return;
            }
            Byte thirdByte = 0;

            // The configured string is read as hexadecimal, so "1A" gives 26. Convert.ToByte
            // throws if the text is not valid hex or is above FF.
            byte ThridByte = Convert.ToByte(CfigComParas.GetThirdByte("1"), 16);  //工装板地址
            currFileNode.Belleno.ThridByte = ThridByte;

            int testfreqsnum = 0;//记录总的测试频点个数
            // Takes the smaller of the product's frequency count and the number of configured
            // serial parameter sets, e.g. 20 and 12 give 12.
            if (currFileNode.Belleno.TestFreqSum < CfigComParas.ComParameters.Count) { //取频点个数
                testfreqsnum = currFileNode.Belleno.TestFreqSum;
            } else {
                testfreqsnum = CfigComParas.ComParameters.Count;
            }
            // Setting DataSource to null first makes the grid rebuild from the freshly reset table
            // instead of keeping its old binding state.
            dgvTestData.DataSource = null;
            dgvTestData.DataSource = currFileNode.Belleno.TestTable;

            double inputVoltage = currFileNode.Belleno.GloabConfigDict["电压"]; 
            double CurrentLimit = currFileNode.Belleno.GloabConfigDict["电流"];
            // countx becomes the number of enabled channels. Because the first N channels are
            // enabled for N serials, three serials give countx = 3.
            int countx = 0;
            for (int channelIndex = 0; channelIndex < 8; channelIndex++) {
                if (ProdEnabCh[channelIndex] == true) {
                    countx++;
                    ShowMessage(MsgType.Info, string.Format("已启用第{0}路！", channelIndex + 1));
                }
            }
            // Two or more enabled channels use the external supply, and a single channel uses the
            // internal one; e.g. countx = 1 takes the else branch.
            if (countx > 1) {
                DCPower = new CommonVisaResource();
                try {
                    // If the instrument cannot be opened, the test is abandoned before any output
                    // is switched on, and the buttons are enabled again.
                    DCPower.Open(currFileNode.Belleno.DCPowerAddress); //初始化外部TDK电源
                }
                catch (Exception) {
                    MessageBox.Show("打开TDK电源失败，请检查电源是否上电！");
                    BtnLoadBellenoConfig.Enabled = BtnStart.Enabled = tbSerials.Enabled = true;
                    return;
                }
                // After each command, the "*OPC?" query waits for the instrument to report the
                // operation complete, so each setting takes effect before the next and before the
                // output is turned on.
                DCPower.Write("INSTrument:NSELect 6\n"); //输出端子选择
                DCPower.Query("*OPC?\n");
                DCPower.Write("VOLTage:PROTection:LEVel 34 V\n"); //过压保护值
                DCPower.Query("*OPC?\n");
                DCPower.Write("VOLT:PROT:LOW 20 V\n"); //欠压保护值
                DCPower.Query("*OPC?\n");
                DCPower.Write("VOLT:PROT:LOW:STAT UVP\n"); //欠压保护设置为有效
                DCPower.Query("*OPC?\n");
                DCPower.Write(string.Format("VOLTage {0} V\n", inputVoltage)); //设置电压值
                DCPower.Query("*OPC?\n"); //确认通讯接通
                DCPower.Write(string.Format("CURRent {0} A\n", CurrentLimit)); //设置输出电流 
                DCPower.Query("*OPC?\n");                                                                                                                   
                DCPower.Write("GLOBal:OUTPut:STATe 1\n"); //输出ON状态
                DCPower.Query("*OPC?\n");

                ShowMessage(MsgType.Info, string.Format("打开外部TDK电源.", 1));
            } else {
                // Sets the internal supply, turns it on and waits 100 ms before UnlockKey checks
                // it. If UnlockKey fails, the operator is told but the test still goes ahead.
                rainwormPower.powerSetting(inputVoltage, CurrentLimit);//内部设置电源  
                rainwormPower.powerOnoff(RainwormPower.State.ON); //内部打开电源
                System.Threading.Thread.Sleep(100);
                if (rainwormPower.UnlockKey()) {
                    ShowMessage(MsgType.Info, string.Format("打开内部蚯蚓电源.", 1));
                } else {
                    MessageBox.Show("打开内部蚯蚓电源失败，请检查电源是否上电！");
                    ShowMessage(MsgType.Error, string.Format("连接内部蚯蚓电源失败！", 1));
                }
            }
 
            // Created here but opened only inside the task, on the port configured for entry "1".
            DallaRia.com.TransmitterSerialPort SerialClient = new DallaRia.com.TransmitterSerialPort();

            currFileNode.Belleno.ControlDelay = currFileNode.Belleno.TestNodes[0].Parameters.GetParameter<int>(@"控制延时");//只读取第一个测试项的“控制延时”。

            // Everything inside runs on a thread-pool thread, so every UI update below goes
            // through Invoke or BeginInvoke.
            task = new Task(() => //创建一个task异步循环，以便主线程正常使用
            {
                // A failure of the run is reported, and the units, the port and the supply are
                // still switched off and the buttons enabled below.
                try {
                    SerialClient.SerialOpen(CfigComParas.GetComPort("1"));
                    ShowMessage(MsgType.Info, string.Format("打开串口.", 1));
                    currFileNode.Belleno.SerialClient = SerialClient;

                    // ProductSeries has exactly as many slots as the list has items, because
                    // tbSerials_KeyDown rebuilds it after every key and the serial box is disabled
                    // during the run.
                    tbSerials.Items.CopyTo(ProductSeries, 0);//倒换取序列号               
                    currFileNode.Belleno.Start(isOrderByChannel, ProductSeries, DCPower, rainwormPower, SerialClient, CfigComParas);
                } catch (Exception ee) {
                    ShowMessage(MsgType.Error, string.Format("测试出现异常：{0}", ee.Message));
                    Bundle.log.WriteLog(LogLevel.Error, "类:FrmMain,方法：StartTest", ee.Message + ee.StackTrace);
                }

                TimesCounter.Stop();
                // Milliseconds are turned into minutes, e.g. 150000 ms gives 150 s and then 2.5
                // minutes.
                testMin = (TimesCounter.ElapsedMilliseconds / 1000.00f) / 60.00f;
                this.BeginInvoke(new Action(() =>
                {
                    labRemainTime.Text = string.Format("测试结束，共计耗时{0}分钟", Math.Round(testMin, 2));
                }));

                try {
                    // The DUT shutdown call depends on whether the product name contains "YZH16A".
                    // Both calls pass thirdByte, which is set to 0 above.
                    if (currFileNode.Belleno.Product.Contains("YZH16A")) {
                        SerialClient.DUT_Transmitter_Ctrol(thirdByte, 0, 85);  //YZH16A关闭DUT
                    } else {
                        SerialClient.DUT_Transmitter_Ctrol1(thirdByte, 0);  //关闭DUT
                    }
                } catch (Exception ee) {
                    ShowMessage(MsgType.Error, ee.Message);
                }
                SerialClient.SerialClose();//关闭串口

                // The same countx test as at start-up decides which supply gets turned off, so the
                // supply switched on is the one switched off.
                if (countx > 1) {
                    DCPower.Write("GLOBal:OUTPut:STATe 0\n");
                    DCPower.Query("*OPC?\n");
                    DCPower.Close();

                    ShowMessage(MsgType.Info, string.Format("关闭6YYC信号源，关闭串口，关闭外部TDK电源.", 1));
                } else {
                    rainwormPower.powerOnoff(RainwormPower.State.OFF); //内部关闭电源
                    ShowMessage(MsgType.Info, string.Format("关闭6YYC信号源，关闭串口，关闭内部蚯蚓电源.", 1));
                }

                // Once a run has started, the controls disabled in BtnStart_Click are re-enabled
                // only here, after the supply has been switched off.
                this.Invoke(new Action(() => {
                    BtnLoadBellenoConfig.Enabled = true;
                    BtnStart.Enabled = true;
                    tbSerials.Enabled = true;
                }));
            });
            task.Start();//task线程开启 
        }

        /// <summary>
        /// Public and callable from any thread, since the rebinding is marshalled to the UI thread.
        /// Clearing DataSource first forces the grid to rebind even when the same table is passed
        /// again.
        /// </summary>
        public void DataTableFlush(DataTable data) {
            this.Invoke(new Action(() => {
                dgvTestData.DataSource = null;
                dgvTestData.DataSource = data;
            }));
        }


        /// <summary>
        /// Asks the Belleno to stop and turns off all eight supply switches at once. It does not
        /// wait for the task to finish, and the serial box stays disabled until the task re-enables
        /// it.
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e) {
            if (currFileNode != null)
                currFileNode.Belleno.Stop();
            IsRuning = false;
            // A run still finishing enables them itself once its supply is off.
            BtnStart.Enabled = task == null || task.IsCompleted;
            BtnLoadBellenoConfig.Enabled = task == null || task.IsCompleted;
            labRemainTime.Text = "已停止测试。";

            for (int i = 0; i < 8; i++)
                dio.SupplySwitch(i + 1, DioControlClass.State.OFF); //开关初始化
        }

        /// <summary>
        /// Runs the device check again first, so the dialog shows the device state at the moment it
        /// is opened.
        /// </summary>
        private void BtnDevice_Click(object sender, EventArgs e) {
            if (currFileNode != null) {
                currFileNode.Belleno.CheckDevices();
            }
            frmDevice.ShowDialog();
        }

        /// <summary>
        /// ShowDialog is modal, so the error count and the button are reset only after the operator
        /// closes the message window.
        /// </summary>
        private void BtnMessage_Click(object sender, EventArgs e) {
            frmMsg.ShowDialog();
            errorCount = 0;
            BtnMessage.ForeColor = Color.Black;
            BtnMessage.Text = "消息";
        }

        private void advTree1_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e) {

        }

        private void tsmChannel_Click(object sender, EventArgs e) {
            displayTree(true);
        }

        private void tmsTestNode_Click(object sender, EventArgs e) {
            displayTree(false);
        }

        private void tsmSelectAll_Click(object sender, EventArgs e) {
            checkAllNode(true);
        }

        private void tsmUnSelecteAll_Click(object sender, EventArgs e) {
            checkAllNode(false);
        }
        /// <summary>
        /// Covers only two levels, the groups and their direct children. treeCanSelect is cleared
        /// so a group's check event does not set its children a second time. Each child's own check
        /// event still updates its TestNode, because that branch of advTree1_AfterCheck ignores the
        /// flag.
        /// </summary>
        void checkAllNode(bool isChecked) {
            treeCanSelect = false;
            foreach (Node pNode in advTree1.Nodes) {
                pNode.Checked = isChecked;
                if (pNode.Nodes.Count > 0) {
                    foreach (Node node in pNode.Nodes) {
                        node.Checked = isChecked;
                    }
                }
            }
            treeCanSelect = true;
        }

        /// <summary>
        /// Builds a two-level tree. Group nodes have Tag null, and child nodes carry their TestNode
        /// in Tag. A group is checked when any of its children is selected.
        /// </summary>
        void displayTree(bool isOrderByChannel) {
            if (currFileNode == null) return;
            this.isOrderByChannel = isOrderByChannel;
            advTree1.BeginUpdate();
            treeCanSelect = false;
            advTree1.Nodes.Clear();
            IEnumerable<string> results = null;
            if (isOrderByChannel) {
                // Distinct gives one group per channel or name, in the order of first appearance
                // in TestNodes.
                results = currFileNode.Belleno.TestNodes.Select(x => x.Channel).ToList().Distinct();
            } else {
                results = currFileNode.Belleno.TestNodes.Select(x => x.Name).ToList().Distinct();
            }
            if (results == null)
                return;
            List<TestNode> nodes = null;
            foreach (string chName in results) {
                Node pNode = new Node();
                pNode.Text = chName;
                pNode.CheckBoxVisible = true;
                pNode.Tag = null;
                if (isOrderByChannel) {
                    nodes = currFileNode.Belleno.TestNodes.Where(x => x.Channel == chName).ToList();
                } else {
                    nodes = currFileNode.Belleno.TestNodes.Where(x => x.Name == chName).ToList();
                }

                foreach (TestNode node in nodes) {
                    Node subNode = new Node();
                    if (isOrderByChannel) {
                        subNode.Text = node.Name;
                    } else {
                        subNode.Text = node.Channel;
                    }
                    subNode.CheckBoxVisible = true;
                    if (node.IsSelected) {
                        subNode.Checked = true;
                        pNode.Checked = true;
                    }
                    subNode.Tag = node;
                    pNode.Nodes.Add(subNode);
                }
                advTree1.Nodes.Add(pNode);
            }

            //直接显示节点名称
            if (advTree1.Nodes.Count == 1) {
                Node root = advTree1.Nodes[0];
                advTree1.Nodes.Clear();
                if (root.Nodes.Count == 1) {
                    advTree1.Nodes.Add(root.Nodes[0]);
                } else {
                    foreach (Node n in root.Nodes) {
                        advTree1.Nodes.Add(n);
                    }
                }
            }
            treeCanSelect = true;
            advTree1.EndUpdate();
            advTree1.Refresh();
            advTree1.ExpandAll();
        }

        /// <summary>
        /// A checked node with Tag null is a group, and while treeCanSelect is set its check state
        /// is copied to every child. A node with a TestNode in Tag writes the check state back to
        /// that node's IsSelected, so cascaded child checks also update the selection that Belleno
        /// uses.
        /// </summary>
        private void advTree1_AfterCheck(object sender, AdvTreeCellEventArgs e) {
            if (treeCanSelect && e.Cell.Parent.Tag == null) {
                foreach (Node x in e.Cell.Parent.Nodes) {
                    x.Checked = e.Cell.Checked;
                }
            } else if (e.Cell.Parent.Tag != null) {
                TestNode node = (TestNode)e.Cell.Parent.Tag;
                node.IsSelected = e.Cell.Checked;
            }
        }

        private void dgvTestData_CellContentClick(object sender, DataGridViewCellEventArgs e) {

        }

        private void tbTester_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// A new, non-modal window is opened on every click.
        /// </summary>
        private void btnDebugging_Click(object sender, EventArgs e) {
            DebuggingForm _DebuggingForm = new DebuggingForm();
            _DebuggingForm.Show();
        }

        private void btnProductForm_Click(object sender, EventArgs e) {
            ProductForm _ProductForm = new ProductForm();
            _ProductForm.Show();
        }

        /// <summary>
        /// Enter appends the trimmed text. Insert puts it before the selected entry. Delete removes
        /// the selected entry after confirmation and selects the first one left. Esc clears the
        /// list after confirmation. Duplicates are refused with an exact, case-sensitive
        /// comparison, and the list never grows past 8, one entry per channel.
        /// </summary>
        private void tbSerials_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) //enter回车
            {
                if (tbSerials.Text != "") {
                    string TextStr = tbSerials.Text.Trim();
                    bool identicalData = false;
                    for (int i = 0; i < tbSerials.Items.Count; i++) {
                        if (string.Compare(TextStr, tbSerials.Items[i].ToString()) == 0) {
                            identicalData = true;
                            // A duplicate entry also turns the form's background blue.
                            this.BackColor = System.Drawing.Color.Blue;
                            MessageBox.Show("已经有相同项，添加无效");
                        }
                    }
                    if (identicalData == false) {
                        if (tbSerials.Items.Count < 8) {
                            tbSerials.Items.Add(TextStr);
                            tbSerials.Text = "";
                        } else {
                            MessageBox.Show("已有8套产品的编号，添加无效");
                        }
                    }
                } else {
                    MessageBox.Show("未输入产品编号，添加无效");
                }
            }
            if (e.KeyCode == Keys.Insert) //insert插入
            {
                if (tbSerials.Items.Count != 0) //判读此时产品编号中是否有编号
                {
                    if (tbSerials.SelectedItem != null) {
                        string SelectValue = tbSerials.SelectedItem.ToString();
                        if (tbSerials.Text != "") {
                            string TextStr = tbSerials.Text.Trim();
                            bool identicalData = false;
                            for (int j = 0; j < tbSerials.Items.Count; j++)   //查找当前编号是否已经存在
                            {
                                if (string.Compare(TextStr, tbSerials.Items[j].ToString()) == 0) {
                                    identicalData = true;
                                    this.BackColor = System.Drawing.Color.Blue;
                                    MessageBox.Show("已经有相同项，插入无效");
                                }
                            }
                            if (identicalData == false) {
                                if (tbSerials.Items.Count < 8) {
                                    // IndexOf finds where the selected value sits, so the new
                                    // number takes that position and the selected one moves down
                                    // by one.
                                    tbSerials.Items.Insert(tbSerials.Items.IndexOf(SelectValue), TextStr);//找出当前选择项的值插入
                                    tbSerials.Text = "";
                                } else {
                                    MessageBox.Show("已有8套产品的编号，插入无效");
                                }
                            }
                        } else {
                            MessageBox.Show("未输入产品编号,插入无效");
                        }
                    } else {
                        MessageBox.Show("未选中需要插入的位置,插入无效");
                    }
                } else {
                    MessageBox.Show("产品编号为空，插入无效");
                }
            }
            if (e.KeyCode == Keys.Delete) //delete删除
            {
                if (tbSerials.Items.Count != 0) //判断此时产品编号中是否有编号
                {
                    if (tbSerials.SelectedItem != null) {
                        string SelectValue = tbSerials.SelectedItem.ToString();
                        var value = MessageBox.Show("是否删除当前编号？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel);
                        if (value == System.Windows.Forms.DialogResult.OK) {
                            tbSerials.Items.Remove(SelectValue);
                            if (tbSerials.Items.Count != 0) {
                                tbSerials.SelectedItem = tbSerials.Items[0];
                            }
                        }
                    } else {
                        MessageBox.Show("未选中需要删除的产品编号，删除无效");
                    }
                } else {
                    MessageBox.Show("产品编号为空，删除无效");
                }
            }
            if (e.KeyCode == Keys.Escape) //esc全部删除
            {
                if (tbSerials.Items.Count != 0) //判断此时产品编号中是否有编号
                {
                    var value = MessageBox.Show("是否删除全部编号？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (value == System.Windows.Forms.DialogResult.OK) {
                        tbSerials.Items.Clear();
                    }
                } else {
                    MessageBox.Show("产品编号为空，删除无效");
                }
            }
            // This runs after every key, including keys that changed nothing. The array is rebuilt
            // from the current list, all channel flags are cleared, and flags 0 to N-1 are set for
            // N entries. For example, three serials enable channels 1 to 3 and leave 4 to 8 off.
            ProductSeries = new string[tbSerials.Items.Count];
            Array.Clear(ProdEnabCh, 0, ProdEnabCh.Length);
            if (ProductSeries.Length != 0) {
                tbSerials.Items.CopyTo(ProductSeries, 0);//倒换取序列号
                for (int i = 0; i < ProductSeries.Length; i++) //测试通过致能
                {
                    ProdEnabCh[i] = true;
                }
            }
        }
    }
}
