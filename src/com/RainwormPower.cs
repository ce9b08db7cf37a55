/*
 * Sends fixed 9-byte command frames over COM4 at 9600 baud, 8 data bits, no parity and one stop
 * bit, opened in the constructor. powerWriteRead appends the two bytes from crc16 to each frame,
 * waits, and returns whatever came back, or null. powerOnoff and powerSetting ignore replies,
 * while LockKey and UnlockKey compare the reply with an expected 8-byte echo.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace DallaRia.com
{
    public class RainwormPower : MySerial
    {
        public enum State : int { ON = 0, OFF = 1};

        SerialPort serial = null;

        //串口相关函数
        public RainwormPower()
        {
            serial = new SerialPort();

            serial.PortName = "COM4";
            serial.BaudRate = 9600;
            serial.DataBits = 8;
            serial.StopBits = StopBits.One;
            serial.Parity = Parity.None;
            serial.ReadTimeout = 1000;
            serial.RtsEnable = true;

            // The port name is fixed, so construction throws from Open when COM4 cannot be opened.
            if (!serial.IsOpen)
            {
                serial.Open();
            }
        }

        public override void portClose()
        {
            serial.Close();
        }

        public byte[] powerWriteRead(byte[] data, int delay = 100)
        {
            if (data == null) return null;
                        
            // Stale input is discarded so that the bytes read after the wait follow this frame.
            if (serial.BytesToRead > 0) serial.DiscardInBuffer();

            // The check bytes go after the data in the order crc16 returns them, so a 9-byte
            // command becomes an 11-byte frame.
            byte[] crc = crc16(data);
            byte[] crc_data = new byte[data.Length + 2];
            Array.Copy(data, crc_data, data.Length);
            crc_data[data.Length] = crc[0];
            crc_data[data.Length + 1] = crc[1];

            serial.Write(crc_data, 0, crc_data.Length);
            Thread.Sleep(delay);

            // Unlike PcmControl.WriteRead, an empty reply gives null rather than an empty array.
            if (serial.BytesToRead > 0)
            {
                byte[] r = new byte[serial.BytesToRead];

                serial.Read(r, 0, r.Length);

                return r;
            }
            else
            {
                return null;
            }
        }

        //电源相关函数

        //power操作函数
        public void powerOnoff(State st)
        {
            // The two frames differ only in their last byte, 0x01 versus 0x00.
            byte[] cmdOpen = { 0x00, 0x10, 0x10, 0x04, 0x00, 0x01, 0x02, 0x00, 0x01 };
            byte[] cmdClose = { 0x00, 0x10, 0x10, 0x04, 0x00, 0x01, 0x02, 0x00, 0x00 };

            if (st == State.ON)
            {
                //打开电源
                powerWriteRead(cmdOpen);
            }
            else
            {
                //关闭电源
                powerWriteRead(cmdClose);
            }
        }

        public void powerSetting(double volt, double curr)
        {
            int hex_volt;
            int hex_curr;
        
            //设置电压命令
            byte[] cmdSetVolt = { 0x00, 0x10, 0x00, 0x00, 0x00, 0x01, 0x02, 0x00, 0x00 };
            //设置电流命令
            byte[] cmdSetCur = { 0x00, 0x10, 0x00, 0x01, 0x00, 0x01, 0x02, 0x00, 0x00 };

            // Values are scaled by 100 and sent as two bytes, high first: volt 12.5 becomes 1250 =
            // 0x04E2, so bytes 7 and 8 are 0x04 and 0xE2. Only the low 16 bits are kept, and the
            // cast truncates.
            hex_volt = (int)(volt * 100);
            cmdSetVolt[7] = (byte)((hex_volt & 0xff00) >> 8);
            cmdSetVolt[8] = (byte)(hex_volt & 0x00ff);

            hex_curr = (int)(curr * 100);
            cmdSetCur[7] = (byte)((hex_curr & 0xff00) >> 8);
            cmdSetCur[8] = (byte)(hex_curr & 0x00ff);
           
            // The current frame is sent before the voltage frame, and neither reply is checked.
            powerWriteRead(cmdSetCur);
            powerWriteRead(cmdSetVolt);
        }

        //power锁定/解锁
        //lock the panel key
        public bool LockKey()
        {
            bool receiveLock = false;
            byte[] cmdLock = { 0x00, 0x10, 0x00, 0x06, 0x00, 0x01, 0x02, 0x00, 0x01 };
            byte[] excmdLock = { 0x00, 0x10, 0x00, 0x06, 0x00, 0x01, 0xe0, 0x19 };
            
            // Returns true only when the reply starts with the whole expected echo, byte for byte;
            // no reply gives false.
            byte[] receiveData = powerWriteRead(cmdLock);
            if (receiveData != null)
            {
                if (receiveData.Length >= excmdLock.Length)
                {
                    receiveLock = true;
                    for (int i = 0; i < excmdLock.Length; i++)
                    {
                        if (excmdLock[i] != receiveData[i])
                            receiveLock = false;
                    }
                }
                else
                {
                    receiveLock = false;
                }
            }

            return receiveLock;

        }


        //power锁定/解锁
        //unlock the panel key
        public bool UnlockKey()
        {
            bool receiveLock = false;
            // Differs from LockKey's command only in the last byte, and expects the same 8-byte
            // echo.
            byte[] cmdLock = { 0x00, 0x10, 0x00, 0x06, 0x00, 0x01, 0x02, 0x00, 0x00 };
            byte[] excmdLock = { 0x00, 0x10, 0x00, 0x06, 0x00, 0x01, 0xe0, 0x19 };

            byte[] receiveData = powerWriteRead(cmdLock);
            if (receiveData != null)
            {
                if (receiveData.Length >= excmdLock.Length)
                {
                    receiveLock = true;
                    // Every byte is compared with no early exit, so one mismatch leaves the result
                    // false; a reply shorter than 8 bytes is also false.
                    for (int i = 0; i < excmdLock.Length; i++)
                    {
                        if (excmdLock[i] != receiveData[i])
                            receiveLock = false;
                    }
                }
                else
                {
                    receiveLock = false;
                }
            }

            return receiveLock;
        }
    }
}
