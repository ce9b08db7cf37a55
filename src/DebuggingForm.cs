/*
 * Runs a hand-operated test panel. Every hardware action goes through the shared FrmMain.dio,
 * FrmMain.gpio, FrmMain.rainwormPower and FrmMain.pcm objects. The constructor first drives the
 * switches, the eight supply channels and the internal supply to off, so the hardware matches the
 * unchecked boxes and dark LEDs. It then starts a worker thread that polls the PCM link and stores
 * the latest frame as text in receivedHex. On the UI thread, timer1 copies that text into
 * txtbPcmRd, so the worker never touches a control. Each group of switch check boxes acts as a
 * one-of-many choice, and outgoing PCM bytes are parsed from hex text either on demand or on every
 * timer2 tick.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DallaRia.com;

namespace DallaRia
{
    public partial class DebuggingForm : Form
    {
        /// <summary>
        /// Delegate that points the worker thread at Displaywhile. SeriesPortThread sets it just
        /// before it creates SeriesPortChildThread.
        /// </summary>
        private ThreadStart SeriesPortChildref = null;
        /// <summary>
        /// The receive-loop thread. Its loop has no exit of its own, so the Abort call in
        /// DebuggingForm_FormClosed is the only thing that ends it.
        /// </summary>
        private Thread SeriesPortChildThread = null;
        /// <summary>
        /// Holds the last received frame as hex text. Displaywhile writes it on the worker thread,
        /// and timer1_Tick and btnCleartxtbPcmRd_Click read or reset it on the UI thread. Only
        /// whole-string assignments pass between the threads, and no lock is taken.
        /// </summary>
        private string receivedHex = "";

        /// <summary>
        /// The order matters here. The controls must exist before the hardware is reset, and the
        /// reset must happen before the receive loop starts and before the first mode is chosen.
        /// </summary>
        public DebuggingForm()
        {
            InitializeComponent();
            Thread.Sleep(100);
            // Sends code 0, which is the value every chkAyCh handler sends when its box is
            // cleared. This matches all eight chkAyCh boxes starting unchecked.
            FrmMain.gpio.SwitchControl(0);
            // Channels run 1 to 8, the same numbers the btnPowCh handlers pass to SupplySwitch.
            // Turning them all off here makes the LEDs' initial false value true to the hardware.
            for (int h = 1; h <= 8; h++)
            {
                FrmMain.dio.SupplySwitch(h, DioControlClass.State.OFF);
            }
            // Matches ChkPowerOnOff, which starts unchecked.
            FrmMain.rainwormPower.powerOnoff(RainwormPower.State.OFF);

            SeriesPortThread();     //透传窗口打开即启用多线程接收轮询
            // None of the radio buttons is checked in the designer. Setting this one raises
            // rbtnUartMode_CheckedChanged, which enables the parity group, disables the edge group
            // and selects rbtnNone. That gives the PCM settings a complete starting state.
            rbtnUartMode.Checked = true;

            // The result only sets a message. No control is disabled, so the supply buttons still
            // send their commands when unlocking fails.
            if (!FrmMain.rainwormPower.UnlockKey())
            {
                txtbMsg.Text = "内部蚯蚓电源未连接成功！";
            }
        }
        /// <summary>
        /// 窗口关闭→切换窗口 
        /// 结束所有线程
        /// 
        /// 功  能：
        ///         功能按键取消
        ///         线程进行接收循环取消
        /// 修改时间：2022年7月7日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DebuggingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The field is always set, because the constructor calls SeriesPortThread. Aborting
            // ends the endless poll loop in Displaywhile.
            SeriesPortChildThread.Abort();
        }

        /// <summary>
        /// 通道1电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_1_Click(object sender, EventArgs e)
        {
            // The LED is the only record of this channel's supply state. An unlit LED means the
            // next click sends ON, and a lit one means it sends OFF.
            if (!led1.Value)
            {
                FrmMain.dio.SupplySwitch(1, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(1, DioControlClass.State.OFF);
            }
            // The LED flips after the command, whatever SupplySwitch did. Nothing reads the
            // hardware back, so the LED shows only what was last requested.
            led1.Value = !led1.Value;
        }
        /// <summary>
        /// 通道2电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_2_Click(object sender, EventArgs e)
        {
            // Same toggle as channel 1, using led2 and supply channel 2. Channels 3 to 8 below
            // follow the same pattern with their own LED and number.
            if (!led2.Value)
            {
                FrmMain.dio.SupplySwitch(2, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(2, DioControlClass.State.OFF);
            }
            led2.Value = !led2.Value;
        }
        /// <summary>
        /// 通道3电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_3_Click(object sender, EventArgs e)
        {
            if (!led3.Value)
            {
                FrmMain.dio.SupplySwitch(3, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(3, DioControlClass.State.OFF);
            }
            led3.Value = !led3.Value;
        }
        /// <summary>
        /// 通道4电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_4_Click(object sender, EventArgs e)
        {
            if (!led4.Value)
            {
                FrmMain.dio.SupplySwitch(4, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(4, DioControlClass.State.OFF);
            }
            led4.Value = !led4.Value;
        }
        /// <summary>
        /// 通道5电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_5_Click(object sender, EventArgs e)
        {
            if (!led5.Value)
            {
                FrmMain.dio.SupplySwitch(5, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(5, DioControlClass.State.OFF);
            }
            led5.Value = !led5.Value;
        }
        /// <summary>
        /// 通道6电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_6_Click(object sender, EventArgs e)
        {
            if (!led6.Value)
            {
                FrmMain.dio.SupplySwitch(6, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(6, DioControlClass.State.OFF);
            }
            led6.Value = !led6.Value;
        }
        /// <summary>
        /// 通道7电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_7_Click(object sender, EventArgs e)
        {
            if (!led7.Value)
            {
                FrmMain.dio.SupplySwitch(7, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(7, DioControlClass.State.OFF);
            }
            led7.Value = !led7.Value;
        }
        /// <summary>
        /// 通道8电源开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowCh_8_Click(object sender, EventArgs e)
        {
            if (!led8.Value)
            {
                FrmMain.dio.SupplySwitch(8, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.SupplySwitch(8, DioControlClass.State.OFF);
            }
            led8.Value = !led8.Value;
        }
        /// <summary>
        /// byte数组转换字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string BytesToHexString(byte[] data)
        {
            // A null array returns "". An empty array also returns "", since the loop never runs,
            // so Displaywhile treats both as "nothing received".
            if (data == null)
                return "";
            StringBuilder sb = new StringBuilder(100);
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte becomes two upper-case hex digits plus a space. For example, {0x55,
                // 0xAA} gives "55 AA ".
                sb.Append(data[i].ToString("X2") + " ");
            }
            // The result keeps its trailing space. btnPcmSendx_Click drops the empty token that
            // space leaves, so the text can be sent back unchanged.
            return sb.ToString();
        }
        /// <summary>
        /// 点击按钮后显示电压和电流
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOther_Click(object sender, EventArgs e)
        {
            double[] volt;//8个通道的电压值
            double[] curr;//8个通道的电流值
            double[] power;//8个通道的功率值
            string DeliveredPower = "";//功率容器
            
            // The three reads are separate calls, so voltage, current and power come from three
            // successive queries, not from one snapshot.
            volt = FrmMain.dio.ReadAllVolt();
            curr = FrmMain.dio.ReadAllCurr();
            power = FrmMain.dio.ReadAllPower();

            // Array index i holds channel i+1, so each returned array must hold at least eight
            // values or this indexing throws.
            txtbVoltCh_1.Text = volt[0].ToString();
            txtbCurrCh_1.Text = curr[0].ToString();
            txtbVoltCh_2.Text = volt[1].ToString();
            txtbCurrCh_2.Text = curr[1].ToString();
            txtbVoltCh_3.Text = volt[2].ToString();
            txtbCurrCh_3.Text = curr[2].ToString();
            txtbVoltCh_4.Text = volt[3].ToString();
            txtbCurrCh_4.Text = curr[3].ToString();
            txtbVoltCh_5.Text = volt[4].ToString();
            txtbCurrCh_5.Text = curr[4].ToString();
            txtbVoltCh_6.Text = volt[5].ToString();
            txtbCurrCh_6.Text = curr[5].ToString();
            txtbVoltCh_7.Text = volt[6].ToString();
            txtbCurrCh_7.Text = curr[6].ToString();
            txtbVoltCh_8.Text = volt[7].ToString();
            txtbCurrCh_8.Text = curr[7].ToString();

            //拼接功率
            for (int i = 0; i < 8; i++)
            {
                // Each value ends with ';'. For example, powers 1.5 and 0 on the first two
                // channels start the string "1.5;0;", and the text ends with a separator.
                DeliveredPower += power[i].ToString() + ";";
            }
            txtbMsg.Text = "供电功率：" + DeliveredPower;
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one box clears the other seven, so at most one path is selected at a time.
            if (chkAyCh_1.Checked)
            {
                chkAyCh_2.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_7.Checked = false;
                chkAyCh_8.Checked = false;
                // This call comes after the other boxes are cleared. If clearing a previously
                // checked box raises its handler, that handler sends 0, and this later call leaves
                // path 1 in force.
                FrmMain.gpio.SwitchControl(1);
            }
            else
            {
                // Runs whenever this box goes from checked to unchecked, including when another
                // box's handler clears it. That sends 0, which the other handler's own
                // SwitchControl call then overrides.
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_2_CheckedChanged(object sender, EventArgs e)
        {
            // Same exclusive pattern as channel 1. Channels 3 to 8 below repeat it, each sending
            // its own number 2 to 8.
            if (chkAyCh_2.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_7.Checked = false;
                chkAyCh_8.Checked = false;
                FrmMain.gpio.SwitchControl(2);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAyCh_3.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_2.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_7.Checked = false;
                chkAyCh_8.Checked = false;
                FrmMain.gpio.SwitchControl(3);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAyCh_4.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_2.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_7.Checked = false;
                chkAyCh_8.Checked = false;
                FrmMain.gpio.SwitchControl(4);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAyCh_5.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_2.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_7.Checked = false;
                chkAyCh_8.Checked = false;
                FrmMain.gpio.SwitchControl(5);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAyCh_6.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_2.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_7.Checked = false;
                chkAyCh_8.Checked = false;
                FrmMain.gpio.SwitchControl(6);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_7_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAyCh_7.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_2.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_8.Checked = false;
                FrmMain.gpio.SwitchControl(7);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }
        /// <summary>
        /// 陷/衰切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAyCh_8_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAyCh_8.Checked)
            {
                chkAyCh_1.Checked = false;
                chkAyCh_2.Checked = false;
                chkAyCh_3.Checked = false;
                chkAyCh_4.Checked = false;
                chkAyCh_5.Checked = false;
                chkAyCh_6.Checked = false;
                chkAyCh_7.Checked = false;
                FrmMain.gpio.SwitchControl(8);
            }
            else
            {
                FrmMain.gpio.SwitchControl(0);
            }
        }

        /// <summary>
        /// 八路射频切换功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAllSwitchDo_CheckedChanged(object sender, EventArgs e)
        {
            // Checked switches all eight paths together through AllSwitchBandstopft. Unchecked
            // uses AllSwitchAttenuator.
            if (chkAllSwitchDo.Checked)
            {
                FrmMain.gpio.AllSwitchBandstopft();
                // The per-channel boxes are only disabled, and their Checked values are left as
                // they were. A box checked before this stays checked, greyed out, and sends
                // nothing more.
                chkAyCh_1.Enabled = false;
                chkAyCh_2.Enabled = false;
                chkAyCh_3.Enabled = false;
                chkAyCh_4.Enabled = false;
                chkAyCh_5.Enabled = false;
                chkAyCh_6.Enabled = false;
                chkAyCh_7.Enabled = false;
                chkAyCh_8.Enabled = false;
            }
            else
            {
                // Unchecking also sends AllSwitchAttenuator. It does not send again the path of
                // any chkAyCh box still checked.
                FrmMain.gpio.AllSwitchAttenuator();
                chkAyCh_1.Enabled = true;
                chkAyCh_2.Enabled = true;
                chkAyCh_3.Enabled = true;
                chkAyCh_4.Enabled = true;
                chkAyCh_5.Enabled = true;
                chkAyCh_6.Enabled = true;
                chkAyCh_7.Enabled = true;
                chkAyCh_8.Enabled = true;
            }
        }
        /// <summary>
        /// 一分八开关通道1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_1_CheckedChanged(object sender, EventArgs e)
        {
            // Works like the chkAyCh group, but each box sends its own channel number with ON or
            // OFF. Clearing a box therefore sends OFF for that channel only.
            if (chkStCh_1.Checked)
            {
                chkStCh_2.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_7.Checked = false;
                chkStCh_8.Checked = false;
                // ON is sent after the other boxes are cleared. Any OFF raised for the previously
                // selected channel goes out first, then this ON.
                FrmMain.dio.OneToEight(1, DioControlClass.State.ON);
            }
            else
            {
                // Runs when the user unchecks the box and also when another box's handler clears
                // it.
                FrmMain.dio.OneToEight(1, DioControlClass.State.OFF);
            }

        }

        /// <summary>
        /// 一分八开关通道2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_2.Checked)
            {
                // Same exclusive pattern as channel 1 of this group, with channel 2. Channels 3 to
                // 8 below follow it.
                chkStCh_1.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_7.Checked = false;
                chkStCh_8.Checked = false;
                FrmMain.dio.OneToEight(2, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(2, DioControlClass.State.OFF);
            }

        }
        /// <summary>
        /// 一分八开关通道3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_3.Checked)
            {
                chkStCh_1.Checked = false;
                chkStCh_2.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_7.Checked = false;
                chkStCh_8.Checked = false;
                FrmMain.dio.OneToEight(3, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(3, DioControlClass.State.OFF);
            }

        }
        /// <summary>
        /// 一分八开关通道4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_4.Checked)
            {
                chkStCh_1.Checked = false;
                chkStCh_2.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_7.Checked = false;
                chkStCh_8.Checked = false;
                FrmMain.dio.OneToEight(4, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(4, DioControlClass.State.OFF);
            }

        }
        /// <summary>
        /// 一分八开关通道5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_5_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_5.Checked)
            {
                chkStCh_1.Checked = false;
                chkStCh_2.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_7.Checked = false;
                chkStCh_8.Checked = false;
                FrmMain.dio.OneToEight(5, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(5, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分八开关通道6
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_6_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_6.Checked)
            {
                chkStCh_1.Checked = false;
                chkStCh_2.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_7.Checked = false;
                chkStCh_8.Checked = false;
                FrmMain.dio.OneToEight(6, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(6, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分八开关通道7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_7_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_7.Checked)
            {
                chkStCh_1.Checked = false;
                chkStCh_2.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_8.Checked = false;
                FrmMain.dio.OneToEight(7, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(7, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分八开关通道8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStCh_8_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStCh_8.Checked)
            {
                chkStCh_1.Checked = false;
                chkStCh_2.Checked = false;
                chkStCh_3.Checked = false;
                chkStCh_4.Checked = false;
                chkStCh_5.Checked = false;
                chkStCh_6.Checked = false;
                chkStCh_7.Checked = false;
                FrmMain.dio.OneToEight(8, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToEight(8, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分四开关通道1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxCh_1_CheckedChanged(object sender, EventArgs e)
        {
            // The four-way group uses the same rule as the eight-way group: clear the other three
            // first, then send ON for this channel.
            if (chkBxCh_1.Checked)
            {
                chkBxCh_2.Checked = false;
                chkBxCh_3.Checked = false;
                chkBxCh_4.Checked = false;
                // OneToFour takes channel numbers 1 to 4, one per chkBxCh box.
                FrmMain.dio.OneToFour(1, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToFour(1, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分四开关通道2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxCh_2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxCh_2.Checked)
            {
                chkBxCh_1.Checked = false;
                chkBxCh_3.Checked = false;
                chkBxCh_4.Checked = false;
                FrmMain.dio.OneToFour(2, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToFour(2, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分四开关通道3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxCh_3_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxCh_3.Checked)
            {
                chkBxCh_1.Checked = false;
                chkBxCh_2.Checked = false;
                chkBxCh_4.Checked = false;
                FrmMain.dio.OneToFour(3, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToFour(3, DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 一分四开关通道4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBxCh_4_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxCh_4.Checked)
            {
                chkBxCh_1.Checked = false;
                chkBxCh_2.Checked = false;
                chkBxCh_3.Checked = false;
                FrmMain.dio.OneToFour(4, DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToFour(4, DioControlClass.State.OFF);
            }
        }

        /// <summary>
        /// 一分二开关切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCzCh_CheckedChanged(object sender, EventArgs e)
        {
            // A single two-state switch, so there are no other boxes to clear. Checked sends ON
            // and unchecked sends OFF.
            if (chkCzCh.Checked)
            {
                FrmMain.dio.OneToTwo(DioControlClass.State.ON);
            }
            else
            {
                FrmMain.dio.OneToTwo(DioControlClass.State.OFF);
            }
        }
        /// <summary>
        /// 蚯蚓电源开/关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkPowerOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // The box maps straight to the supply's state. It starts unchecked, which matches the
            // OFF sent in the constructor.
            if (ChkPowerOnOff.Checked)
            {
                FrmMain.rainwormPower.powerOnoff(RainwormPower.State.ON);
            }
            else
            {
                FrmMain.rainwormPower.powerOnoff(RainwormPower.State.OFF);
            }
        }
        /// <summary>
        /// 供电设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowerSetting_Click(object sender, EventArgs e)
        {
            double volt, curr;
            // Both texts must parse, or nothing is sent. TryParse uses the current culture, so the
            // decimal separator follows the system settings. For example, with '.' as the
            // separator, the defaults "28.0" and "1.000" send powerSetting(28.0, 1.0). No range
            // check is made on either value.
            if (double.TryParse(txtbVoltSetValue.Text, out volt) && double.TryParse(txtbCurrSetValue.Text, out curr))
                FrmMain.rainwormPower.powerSetting(volt, curr);
            else
                txtbMsg.Text = "电压或电流设置值不是数字！";
        }

        /// <summary>
        /// 接收配置Form2数据
        /// 方法		 ：Displaywhile
        /// 功  能：
        ///          1.接收消息后显示接收
        ///          2.接收内容改变需要重新显示
        /// 修改时间：2022年7月7日
        /// </summary>
        public void Displaywhile()      //写入Form2窗体后，轮询配置
        {
            // The loop polls roughly every 100 ms and only stops through Thread.Abort. It updates
            // receivedHex only when a read is non-empty and differs from the last frame. An empty
            // read keeps the previous text on screen, and a repeat of the same frame is not shown
            // again until receivedHex is cleared.
            while (true)
            {
                string _str;
                // OnlyRead runs on this worker thread, while DataSend and Setting are called on
                // the UI thread against the same FrmMain.pcm object.
                byte[] ReceiveBytes = FrmMain.pcm.OnlyRead();
                _str = BytesToHexString(ReceiveBytes);
                // After a clear, receivedHex is "". The next non-empty frame, even one identical to
                // the earlier frame, then counts as new and is displayed.
                if (_str != "" && _str != receivedHex)
                {
                    // Only the worker writes a frame here. The text reaches the screen on the next
                    // timer1 tick, which uses the WinForms default interval of 100 ms because the
                    // designer sets no Interval.
                    receivedHex = _str;
                }
                // The sleep sets the poll rate. Frames that arrive and are replaced within one 100
                // ms pass are never seen here.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 多线程初始化
        /// 方法		 ：SeriesPortThread
        /// 修改时间：2022年7月7日
        /// </summary>
        public void SeriesPortThread()
        {
            //串口子线程
            SeriesPortChildref = new ThreadStart(Displaywhile);
            // The thread is a foreground thread with default settings. Calling this method again
            // would start a second loop and overwrite the field, and FormClosed would then abort
            // only the newest one.
            SeriesPortChildThread = new Thread(SeriesPortChildref);
            // Started from the constructor, so polling begins as soon as the form is built.
            SeriesPortChildThread.Start();
        }
        /// <summary>
        /// PCM发送按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPcmSendx_Click(object sender, EventArgs e)
        {
            //按下按键后触发。
            //获取PCM发送数据的值
            string Setvalue = txtbPcmSend.Text;
            // Input is hex bytes separated by spaces, for example "55 AA" becomes {0x55, 0xAA}.
            // Empty tokens from a double or trailing space are skipped, so the output of
            // BytesToHexString can be pasted back in. A value above FF or a non-hex token sends
            // nothing and is reported in txtbMsg.
            if (Setvalue != "" && Setvalue != null)
            {
                //获取数据值后，发送时，将数据空格删除
                string[] Stringvalue = System.Text.RegularExpressions.Regex.Split(Setvalue, " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Where(x => x != "").ToArray();
                // Text of only spaces passes the check above but leaves no tokens. In that case an
                // empty array is still handed to DataSend.
                byte[] SendBytevalue = new byte[Stringvalue.Length];
                try
                {
                    for (int i = 0; i < Stringvalue.Length; i++)
                    {
                        // Base 16 parsing turns "55" into 0x55 and also accepts a "0x" prefix.
                        // "1FF" overflows a byte and "G1" is not hex. Both throw, and the catch
                        // below stops the send before anything goes out.
                        SendBytevalue[i] = Convert.ToByte(Stringvalue[i], 16);
                    }
                }
                catch (Exception ex)
                {
                    txtbMsg.Text = "发送数据格式错误：" + ex.Message;
                    return;
                }
                // The return value of DataSend is shown as text. Nothing else here checks it.
                txtbMsg.Text = FrmMain.pcm.DataSend(SendBytevalue, 0).ToString();
            }
        }
        /// <summary>
        /// 清空接收框的按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCleartxtbPcmRd_Click(object sender, EventArgs e)
        {
            // Clearing works through the shared string, not through the text box. timer1 blanks
            // txtbPcmRd on its next tick, and the next non-empty frame is shown even if it matches
            // the earlier one.
            receivedHex = "";
        }

        /// <summary>
        /// PCM 设置按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPcmSetting_Click(object sender, EventArgs e)
        {
            // These defaults stay in effect when no radio button in a group is checked. In that
            // case, UART with no parity is sent.
            string ModeValue = "UART";      //初始化
            string CheckModeValue = "NONE"; //初始化
            int BaudrateValue = 230400;     //初始化

            // This sets the group enabling again, the same way the mode radio handlers already do.
            // If neither mode is checked, both groups keep their current Enabled state.
            if (rbtnUartMode.Checked && !rbtnHdlcMode.Checked)
            {
                ModeValue = "UART";
                gpbHdlcTr.Enabled = false;
                gpbUartCheck.Enabled = true;
            }
            else if (!rbtnUartMode.Checked && rbtnHdlcMode.Checked)
            {
                ModeValue = "HDLC";
                gpbHdlcTr.Enabled = true;
                gpbUartCheck.Enabled = false;
            }
            // In HDLC mode, any state where rbtnRise is unchecked counts as FALL, even if rbtnFall
            // is unchecked too.
            if (rbtnRise.Checked && rbtnHdlcMode.Checked)
            {
                CheckModeValue = "RISE";
            }
            else if (!rbtnRise.Checked && rbtnHdlcMode.Checked)
            {
                CheckModeValue = "FALL";
            }
            // These branches require UART mode, so they never overwrite the RISE or FALL value
            // chosen above. In UART mode the HDLC branches do nothing.
            if (rbtnOdd.Checked && rbtnUartMode.Checked)
            {
                CheckModeValue = "ODD";
            }
            else if (rbtnEven.Checked && rbtnUartMode.Checked)
            {
                CheckModeValue = "EVEN";
            }
            else if (rbtnNone.Checked && rbtnUartMode.Checked)
            {
                CheckModeValue = "NONE";
            }
            // Unlike the power setting, the baud text goes through int.Parse. Non-numeric or empty
            // text raises an exception here, before Setting is called.
            BaudrateValue = int.Parse(txtbBaudrate.Text);
            // For example, with the defaults after start-up, this sends Setting("UART", "NONE",
            // 230400).
            FrmMain.pcm.Setting(ModeValue, CheckModeValue, BaudrateValue);
        }
        /// <summary>
        /// 改变UART触发的状态切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnUartMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both mode radios share this logic. A switch in the group raises CheckedChanged on
            // the button turning off and on the one turning on, and both runs reach the same
            // result from the current state.
            if (rbtnUartMode.Checked)
            {
                gpbHdlcTr.Enabled = false;
                gpbUartCheck.Enabled = true;
                // Each switch to UART resets parity to none, so an earlier parity choice is not
                // kept.
                rbtnNone.Checked = true;
            }
            else if (rbtnHdlcMode.Checked)
            {
                gpbHdlcTr.Enabled = true;
                gpbUartCheck.Enabled = false;
                // Each switch to HDLC resets the edge choice to rising.
                rbtnRise.Checked = true;
            }
        }
        /// <summary>
        /// 改变HDLC触发的状态切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnHdlcMode_CheckedChanged(object sender, EventArgs e)
        {
            // Identical to rbtnUartMode_CheckedChanged, so the order in which the two events
            // arrive does not change the final state.
            if (rbtnUartMode.Checked)
            {
                gpbHdlcTr.Enabled = false;
                gpbUartCheck.Enabled = true;
                rbtnNone.Checked = true;
            }
            else if (rbtnHdlcMode.Checked)
            {
                gpbHdlcTr.Enabled = true;
                gpbUartCheck.Enabled = false;
                rbtnRise.Checked = true;
            }
        }
        /// <summary>
        /// 触发定时发送的功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTimerEn_CheckedChanged(object sender, EventArgs e)
        {
            // As while typing, only a positive integer is applied; any other text keeps the
            // previous interval, so the box always switches the timer on or off.
            int interval;
            if (int.TryParse(txtbTimer2Num.Text, out interval) && interval > 0)
                timer2.Interval = interval;
            // timer2 has no Interval set in the designer. Text set there raises no TextChanged,
            // because the handler is attached afterwards. Until this box or the text box applies a
            // value, the timer stays at the 100 ms default. With the default "1000", checking the
            // box sends once per second.
            timer2.Enabled = chkTimerEn.Checked;
        }
        /// <summary>
        /// 接收数据刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread, so this is where the worker's text reaches a control. It
            // rewrites the box on each tick even when nothing has changed.
            txtbPcmRd.Text = receivedHex;
        }
        /// <summary>
        /// 定时发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            //获取PCM发送数据的值
            string Setvalue = txtbPcmSend.Text;
            // This uses the same parsing rules as btnPcmSendx_Click. Bad text is reported in
            // txtbMsg on every tick for as long as the timer runs.
            if (Setvalue != "" && Setvalue != null)
            {
                //获取数据值后，发送时，将数据空格删除
                string[] Stringvalue = System.Text.RegularExpressions.Regex.Split(Setvalue, " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Where(x => x != "").ToArray();
                byte[] SendBytevalue = new byte[Stringvalue.Length];
                try
                {
                    for (int i = 0; i < Stringvalue.Length; i++)
                    {
                        // The same hex rules as btnPcmSendx_Click apply. For example, "55 AA"
                        // sends {0x55, 0xAA} on every tick.
                        SendBytevalue[i] = Convert.ToByte(Stringvalue[i], 16);
                    }
                }
                catch (Exception ex)
                {
                    txtbMsg.Text = "发送数据格式错误：" + ex.Message;
                    return;
                }
                // Each tick overwrites txtbMsg, so only the result of the latest send stays
                // visible.
                txtbMsg.Text = FrmMain.pcm.DataSend(SendBytevalue, 0).ToString();
            }
        }
        /// <summary>
        /// 发送时间改变监测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtbTimer2Num_TextChanged(object sender, EventArgs e)
        {
            int interval;
            // Each keystroke that leaves a positive integer takes effect at once, even while the
            // timer runs. Typing "1000" applies 1, 10, 100 and then 1000 ms in turn. Empty text,
            // "0" or negative values are skipped, because Timer.Interval rejects values below 1.
            if (int.TryParse(txtbTimer2Num.Text, out interval) && interval > 0)
            {
                timer2.Interval = interval;
            }
        }
    }
}
