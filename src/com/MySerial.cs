/*
 * Base serial helper. Init opens a port at 9600 8N1, and writeAndRead sends a frame with a CRC
 * appended and returns whatever reply arrives within 150 ms. crc16 computes that checksum and is
 * also used by subclasses. Init must run before writeAndRead, because the port object is only
 * created there.
 */
using System;
using System.IO.Ports;

namespace DallaRia.com
{
    public class MySerial
    {
        private SerialPort serial;

        public bool IsOpen
        {
            get
            {
                if (serial == null)
                    return false;
                return serial.IsOpen;
            }

        }

        public MySerial()
        {
        }

        public virtual void portClose()
        {

        }

        /// <summary>
        /// SerialPort.Open throws when the port cannot be opened, so a failure shows up as an
        /// exception rather than a false return.
        /// </summary>
        public bool Init(string com)
        {
            serial = new SerialPort();
            serial.PortName = com;
            serial.BaudRate = 9600;
            serial.DataBits = 8;
            serial.StopBits = StopBits.One;
            serial.Parity = Parity.None;
            serial.ReadTimeout = 1000;
            serial.Open();
            return serial.IsOpen;
        }


        /// <summary>
        /// Returns null for null data or when nothing has arrived after the fixed 150 ms wait; a
        /// slower reply may come back cut short.
        /// </summary>
        public virtual byte[] writeAndRead(byte[] data)
        {
            if (data == null)
                return null;
            // 清空输入缓冲区，防止收到上次生成的数据
            if (serial.BytesToRead > 0)
                serial.DiscardInBuffer();
            byte[] crcData = crc16(data);
            byte[] buffer1 = new byte[data.Length + 2];
            Array.Copy(data, buffer1, data.Length);
            buffer1[data.Length] = crcData[0];
            buffer1[data.Length + 1] = crcData[1];
            serial.Write(buffer1, 0, buffer1.Length);
            System.Threading.Thread.Sleep(150);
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
        /** \brief 使用CRC16校验，低位在前
         *  \param data 要计算的数组
         *  \return 得到的校验和
         */
        public byte[] crc16(byte[] data)
        {
            // Reflected CRC-16 with polynomial 0xA001, start value 0xFFFF and no final XOR. The
            // low byte goes to index 0, so crc 0x1234 gives {0x34, 0x12}. An empty array yields
            // 0xFF, 0xFF.
            byte[] crcData = new byte[2];
            ushort crc = 0xFFFF;
            for (int i = 0; i < data.Length; i++)
            {
                crc = (ushort)(crc ^ Convert.ToUInt16(data[i]));
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x01) == 0x01)
                    {
                        crc = (ushort)(crc >> 1);
                        crc = (ushort)(crc ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            crcData[1] = (byte)((crc & 0xFF00) >> 8);//交换高低字节
            crcData[0] = (byte)(crc & 0x00FF);

            return crcData;
        }
    }
}
