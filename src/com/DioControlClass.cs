/*
 * Drives a serial-attached digital I/O base and reads measurement channels from it over its own
 * port, opened on COM6 at 9600 8N1 in the constructor. Every switch method ends in DioOutput,
 * which writes a fixed 8-byte frame carrying a channel number and an on/off byte. The selector
 * methods first turn every channel of their group off, then set the chosen one. Read methods build
 * a 6-byte query and let QueryJSY append a CRC and collect the reply. They then check the reply's
 * CRC and scale its 16-bit data words; a failed or corrupt read returns zeros instead of throwing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace DallaRia.com
{
    /// <summary>
    /// 数字底座
    /// </summary>
    public class DioControlClass : MySerial
    {
        /// <summary>
        /// This class's own port; every write and read here goes through it rather than through the
        /// port that MySerial.Init creates.
        /// </summary>
        private SerialPort serial = null;
        /// <summary>
        /// These values are only compared against and never sent: DioOutput writes 0x01 for ON and
        /// 0x00 for OFF whatever the enum numbers are.
        /// </summary>
        public enum State
        {
            ON = 0, OFF = 1
        }
        /// <summary>
        /// Opens the port at construction, so creating this object throws the SerialPort exception
        /// if COM6 is missing or busy; a 50 ms pause follows the open before any frame can be sent.
        /// </summary>
        public DioControlClass()
        {
            serial = new SerialPort();
            serial.PortName = "COM6";
            serial.BaudRate = 9600;
            serial.DataBits = 8;
            serial.StopBits = StopBits.One;
            serial.Parity = Parity.None;
            serial.ReadTimeout = 1000;
            // RTS is asserted here but not in MySerial.Init, the other place a port is configured.
            serial.RtsEnable = true;
            if (serial.IsOpen != true)
            {
                serial.Open();
                System.Threading.Thread.Sleep(50);
            }
        }
        public override void portClose()
        {
            serial.Close();
        }

        /// <summary>
        /// Sent frame: two 0x7E bytes, 0x01, 0x01, the channel at index 4, the state at index 5,
        /// then 0x0D 0x0A. ch is cast to a byte, so only its low 8 bits go out; for example 0x110
        /// becomes 0x10. With the port closed nothing is sent and no error is raised. Each sent
        /// frame is followed by 50 ms, which paces back-to-back switch commands.
        /// </summary>
        public void DioOutput(int ch, State st)//给数字底座指定通道发送开关量
        {
            byte[] txcmd = new byte[8] { 0x7E, 0x7E, 0x01, 0x01, 0x00, 0x01, 0x0D, 0x0A };
            txcmd[4] = (byte)(ch);
            if (st == State.ON)
            {
                txcmd[5] = 0X01;
            }
            else
            {
                txcmd[5] = 0X00;
            }
            if (serial.IsOpen == true)
            {
                serial.Write(txcmd, 0, txcmd.Length);
                System.Threading.Thread.Sleep(50);
            }
        }
        /// <summary>
        /// Takes a 1-based supply channel from 1 to 8 and sends it 0-based, so ch 3 becomes frame
        /// channel 2; anything else only shows a message box and sends nothing.
        /// </summary>
        public void SupplySwitch(int ch, State st)
        {
            if (ch >= 1 && ch <= 8)
            {
                ch--;
                DioOutput(ch, st);
            }
            else
            {
                MessageBox.Show("超出通道号范围", "提示");
            }
        }
        /// <summary>
        /// Selects one of channels 0x10 to 0x17. A ch outside 1 to 8 keeps the default 0x10, which
        /// is the same as ch 1. Passing OFF leaves the whole group off.
        /// </summary>
        public void OneToEight(int ch, State st)
        {
            int channel = 0x10;
            switch (ch)
            {
                case 1://选择内部负载计
                    channel = 0X10;
                    break;
                case 2:
                    channel = 0X11;
                    break;
                case 3:
                    channel = 0X12;
                    break;
                case 4:
                    channel = 0X13;
                    break;
                case 5:
                    channel = 0X14;
                    break;
                case 6:
                    channel = 0X15;
                    break;
                case 7:
                    channel = 0X16;
                    break;
                case 8:
                    channel = 0X17;
                    break;
            }
            // Resetting the whole group first leaves at most one channel commanded on; eight
            // frames at about 55 ms each take roughly 440 ms.
            for (int i = 0; i < 8; i++)//八选一开关复位
            {
                DioOutput(0x10 + i, State.OFF);
                System.Threading.Thread.Sleep(5);
            }
            DioOutput(channel, st);//选择通道
        }
        /// <summary>
        /// 四选一开关
        /// </summary>
        public void OneToFour(int ch, State st)
        {
            // Same pattern as OneToEight over channels 0x0B to 0x0E: a ch outside 1 to 4 falls
            // back to 0x0B, and all four are switched off before the chosen one is set.
            int channel = 0x0B;
            switch (ch)
            {
                case 1:
                    channel = 0X0B;
                    break;
                case 2:
                    channel = 0X0C;
                    break;
                case 3:
                    channel = 0X0D;
                    break;
                case 4:
                    channel = 0X0E;
                    break;
            }
            for (int i = 0; i < 4; i++)//四选一开关复位
            {
                DioOutput(0x0B + i, State.OFF);
                System.Threading.Thread.Sleep(5);
            }
            DioOutput(channel, st);//选择通道
        }
        /// <summary>
        /// 射频四选一开关
        /// </summary>
        public void RfSwitchX(string str)
        {
            // Maps a route name to a selector position. Any unmatched string, null included, calls
            // OneToFour(4, OFF), which after the reset leaves all four channels off.
            if (str == "功率计")//选择通道1功率计
            {
                OneToFour(1, State.ON);
            }
            else if (str == "频谱仪")//选择通道2频谱
            {
                OneToFour(2, State.ON);
            }
            else if (str == "解调入")//选择通道3解调
            {
                OneToFour(3, State.ON);
            }
            else
            {
                OneToFour(4, State.OFF);
            }
        }
        /// <summary>
        /// 射频二选一开关
        /// </summary>
        public void OneToTwo(State st)
        {
            // A single fixed channel 0x0F: st alone picks the route, with no group reset.
            int channel = 0x0F;               
            DioOutput(channel, st);//选择射频通道
        }
        /// <summary>
        /// Request/response on this class's port: stale input is discarded, the crc16 result is
        /// appended low byte first, and after delay ms whatever has arrived is returned. A reply
        /// still in transit after delay comes back cut short, or as null if nothing arrived. Null
        /// data returns null without sending. Unlike DioOutput there is no IsOpen check, so
        /// SerialPort throws on a closed port.
        /// </summary>
        public byte[] QueryJSY(byte[] data, int delay = 150)
        {
            if (data == null)
                return null;
            if (serial.BytesToRead > 0)
                serial.DiscardInBuffer();
            byte[] crcData = crc16(data);
            byte[] buffer1 = new byte[data.Length + 2];
            Array.Copy(data, buffer1, data.Length);
            buffer1[data.Length] = crcData[0];
            buffer1[data.Length + 1] = crcData[1];
            serial.Write(buffer1, 0, buffer1.Length);
            Thread.Sleep(delay);
            if (serial.BytesToRead > 0)
            {
                byte[] buffer2 = new byte[serial.BytesToRead];
                serial.Read(buffer2, 0, buffer2.Length);
                return buffer2;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Reads one voltage register: ch 1 to 8 puts 0x70 to 0x77 into byte 3, and any other ch
        /// reads channel 1. The reply must be at least 7 bytes long. Its CRC is recomputed over
        /// bytes 0 to 4 and compared with bytes 5 and 6. The value is bytes 3 and 4 over 100, so
        /// 0x04 0xD2 = 1234 gives 12.34. A missing, short or corrupt reply returns 0, which looks
        /// the same as a real 0 V reading.
        /// </summary>
        public double ReadVolt(int ch)//读电压变量
        {
            double volt = 0;
            byte[] sendByte = new byte[] { 0x01, 0x03, 0x00, 0x70, 0x00, 0x01 };//发送单个电压 电压序号0x70-0x77
            byte[] receBuffer;//接收缓冲区
            byte[] receData = new byte[5];//接收处理数据缓存区
            switch (ch) //通道选择
            {
                case 1:
                    sendByte[3] = 0x70;//通道1电压
                    break;
                case 2:
                    sendByte[3] = 0x71;//通道2电压
                    break;
                case 3:
                    sendByte[3] = 0x72;//通道3电压
                    break;
                case 4:
                    sendByte[3] = 0x73;//通道4电压
                    break;
                case 5:
                    sendByte[3] = 0x74;//通道5电压
                    break;
                case 6:
                    sendByte[3] = 0x75;//通道6电压
                    break;
                case 7:
                    sendByte[3] = 0x76;//通道7电压
                    break;
                case 8:
                    sendByte[3] = 0x77;//通道8电压
                    break;
                default:
                    sendByte[3] = 0x70;//通道1电压
                    break;
            }
            receBuffer = this.QueryJSY(sendByte, 150);//发送查询并读取电压值
            if (receBuffer == null || receBuffer.Length < 7)
            {
                return volt;
            }
            for (int i = 0; i < 5; i++)//截取收缘一部分数据
            {
                receData[i] = receBuffer[i];
            }
            byte[] crcData1 = crc16(receData);
            if ((receBuffer[5] == crcData1[0]) && (receBuffer[6] == crcData1[1]))//数据校验
            {
                ushort dataTem;
                // Data bytes are combined high byte first, the opposite of the CRC, which is sent
                // and checked low byte first.
                dataTem = (ushort)((receBuffer[3] << 8) + receBuffer[4]);//数据转换
                volt = dataTem / 100.0;//数据缩放
            }
            return volt;
        }
        /// <summary>
        /// Reads all eight voltage registers in one query, with a count of 8 in byte 5. The
        /// expected 21-byte reply holds 3 header bytes, 16 data bytes and 2 CRC bytes. The CRC over
        /// bytes 0 to 18 is checked against bytes 19 and 20. Channel i takes bytes 3+2i and 4+2i
        /// over 100, so index 0 is register 0x70. On failure all eight values stay 0.
        /// </summary>
        public double[] ReadAllVolt()//读电压变量
        {
            double[] volt = new double[8];
            byte[] sendByte = new byte[] { 0x01, 0x03, 0x00, 0x70, 0x00, 0x08 };//发送所有电压 电压序号0x70-0x77
            byte[] receBuffer;//接收缓冲区
            byte[] receData = new byte[19];//接收处理数据缓存区
            receBuffer = this.QueryJSY(sendByte, 150);//发送查询并读取电压值
            if (receBuffer == null || receBuffer.Length < 21)
            {
                return volt;
            }
            for (int i = 0; i < 19; i++)//截取收缘一部分数据
            {
                receData[i] = receBuffer[i];
            }
            byte[] crcData1 = crc16(receData);
            if ((receBuffer[19] == crcData1[0]) && (receBuffer[20] == crcData1[1]))//数据校验
            {
                for (int i = 0; i < 8; i++)
                {
                    ushort dataTem;
                    dataTem = (ushort)((receBuffer[3 + 2 * i] << 8) + receBuffer[4 + 2 * i]);//数据转换
                    volt[i] = dataTem / 100.0;//数据缩放
                }
            }
            return volt;
        }
        /// <summary>
        /// Same exchange as ReadVolt on registers 0x78 to 0x7F but divided by 1000, so raw 1500
        /// gives 1.5. A ch outside 1 to 8 reads channel 1, and any failure returns 0.
        /// </summary>
        public double ReadCurr(int ch)//读电流变量
        {
            double curr = 0;
            byte[] sendByte = new byte[] { 0x01, 0x03, 0x00, 0x78, 0x00, 0x01 };//发送单个电流 电流序号0x78-0x7F
            byte[] receBuffer;//接收缓冲区
            byte[] receData = new byte[5];//接收处理数据缓存区
            switch (ch)//通道选择
            {
                case 1:
                    sendByte[3] = 0x78;//通道1电流
                    break;
                case 2:
                    sendByte[3] = 0x79;//通道2电流
                    break;
                case 3:
                    sendByte[3] = 0x7A;//通道3电流
                    break;
                case 4:
                    sendByte[3] = 0x7B;//通道4电流
                    break;
                case 5:
                    sendByte[3] = 0x7C;//通道5电流
                    break;
                case 6:
                    sendByte[3] = 0x7D;//通道6电流
                    break;
                case 7:
                    sendByte[3] = 0x7E;//通道7电流
                    break;
                case 8:
                    sendByte[3] = 0x7F;//通道8电流
                    break;
                default:
                    sendByte[3] = 0x78;//通道1电流
                    break;
            }
            receBuffer = this.QueryJSY(sendByte, 150);//发送查询并读取电流值
            if (receBuffer == null || receBuffer.Length < 7)
            {
                return curr;
            }
            for (int i = 0; i < 5; i++)//截取收缘一部分数据
            {
                receData[i] = receBuffer[i];
            }
            byte[] crcData1 = crc16(receData);
            if ((receBuffer[5] == crcData1[0]) && (receBuffer[6] == crcData1[1]))//数据校验
            {
                ushort dataTem;
                dataTem = (ushort)((receBuffer[3] << 8) + receBuffer[4]);//数据转换
                curr = dataTem / 1000.0;//数据缩放
            }
            return curr;
        }
        /// <summary>
        /// Bulk form of ReadCurr with the same 21-byte reply layout as ReadAllVolt, each word
        /// divided by 1000.
        /// </summary>
        public double[] ReadAllCurr()//读电流变量
        {
            double[] curr = new double[8];
            byte[] sendByte = new byte[] { 0x01, 0x03, 0x00, 0x78, 0x00, 0x08 };//发送所有电流 电流序号0x78-0x7F
            byte[] receBuffer;//接收缓冲区
            byte[] receData = new byte[19];//接收处理数据缓存区
            receBuffer = this.QueryJSY(sendByte, 150);//发送查询并读取电流值
            if (receBuffer == null || receBuffer.Length < 21)
            {
                return curr;
            }
            for (int i = 0; i < 19; i++)//截取收缘一部分数据
            {
                receData[i] = receBuffer[i];
            }
            byte[] crcData1 = crc16(receData);
            if ((receBuffer[19] == crcData1[0]) && (receBuffer[20] == crcData1[1]))//数据校验
            {              
                for (int i = 0; i < 8; i++)
                {
                    ushort dataTem;
                    dataTem = (ushort)((receBuffer[3 + 2 * i] << 8) + receBuffer[4 + 2 * i]);//数据转换
                    curr[i] = dataTem / 1000.0;//数据缩放
                }
            }
            return curr;
        }
        /// <summary>
        /// Same exchange on registers 0x80 to 0x87. The 16-bit word is returned unscaled, so the
        /// result is always a whole number from 0 to 65535.
        /// </summary>
        public double ReadPower(int ch)//读功率变量
        {
            double power = 0;
            byte[] sendByte = new byte[] { 0x01, 0x03, 0x00, 0x80, 0x00, 0x01 };//发送单个功率 功率序号0x80-0x87
            byte[] receBuffer;//接收缓冲区
            byte[] receData = new byte[5];//接收处理数据缓存区
            switch (ch) //通道选择
            {
                case 1:
                    sendByte[3] = 0x80;//通道1功率
                    break;
                case 2:
                    sendByte[3] = 0x81;//通道2功率
                    break;
                case 3:
                    sendByte[3] = 0x82;//通道3功率
                    break;
                case 4:
                    sendByte[3] = 0x83;//通道4功率
                    break;
                case 5:
                    sendByte[3] = 0x84;//通道5功率
                    break;
                case 6:
                    sendByte[3] = 0x85;//通道6功率
                    break;
                case 7:
                    sendByte[3] = 0x86;//通道7功率
                    break;
                case 8:
                    sendByte[3] = 0x87;//通道8功率
                    break;
                default:
                    sendByte[3] = 0x80;//通道1功率
                    break;
            }
            receBuffer = this.QueryJSY(sendByte, 150);//发送查询并读取功率值
            if (receBuffer == null || receBuffer.Length < 7)
            {
                return power;
            }
            for (int i = 0; i < 5; i++)//截取收缘一部分数据
            {
                receData[i] = receBuffer[i];
            }
            byte[] crcData1 = crc16(receData);
            if ((receBuffer[5] == crcData1[0]) && (receBuffer[6] == crcData1[1]))//数据校验
            {
                ushort dataTem;
                dataTem = (ushort)((receBuffer[3] << 8) + receBuffer[4]);//数据转换
                power = dataTem / 1.0;//数据缩放
            }
            return power;
        }
        /// <summary>
        /// Bulk power read with the ReadAllVolt reply layout and no scaling; a short reply or CRC
        /// mismatch leaves all zeros.
        /// </summary>
        public double[] ReadAllPower()//读功率变量
        {
            double[] power = new double[8];
            byte[] sendByte = new byte[] { 0x01, 0x03, 0x00, 0x80, 0x00, 0x08 };//发送所有功率 功率序号0x80-0x87
            byte[] receBuffer;//接收缓冲区
            byte[] receData = new byte[19];//接收处理数据缓存区
            receBuffer = this.QueryJSY(sendByte, 150);//发送查询并读取功率值
            if (receBuffer == null || receBuffer.Length < 21)
            {
                return power;
            }
            for (int i = 0; i < 19; i++)//截取收缘一部分数据
            {
                receData[i] = receBuffer[i];
            }
            byte[] crcData1 = crc16(receData);
            if ((receBuffer[19] == crcData1[0]) && (receBuffer[20] == crcData1[1]))//数据校验
            {              
                for (int i = 0; i < 8; i++)
                {
                    ushort dataTem;
                    dataTem = (ushort)((receBuffer[3 + 2 * i] << 8) + receBuffer[4 + 2 * i]);//数据转换
                    power[i] = dataTem / 1.0;//数据缩放
                }
            }
            return power;
        }
    }
}
