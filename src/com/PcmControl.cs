/*
 * Exchanges bytes with a device on COM5 at 115200 baud, 8 data bits, no parity and one stop bit,
 * opened in the constructor. WriteRead sends raw bytes and returns what arrived after a fixed
 * wait. Setting and DataSend wrap their arguments in frames beginning F0 0F and judge success only
 * by the reply length.
 */
using System.IO.Ports;
using System.Threading;


namespace DallaRia.com
{
    public class PcmControl : MySerial
    {
        private SerialPort serial = null;

        /// <summary>
        /// The port name is fixed, so construction throws from Open when COM5 cannot be opened.
        /// </summary>
        public PcmControl()
        {
            serial = new SerialPort();

            serial.PortName = "COM5";
            serial.BaudRate = 115200;
            serial.DataBits = 8;
            serial.StopBits = StopBits.One;
            serial.Parity = Parity.None;
            serial.ReadTimeout = 1000;
            serial.RtsEnable = true;

            if (!serial.IsOpen)
            {
                serial.Open();
            }
        }

        public override void portClose()
        {
            serial.Close();
        }

        public byte[] WriteRead(byte[] data, int delay = 50)
        {
            if (data == null) return null;

            // Stale input is discarded first so that the bytes read back follow this write.
            if (serial.BytesToRead > 0) serial.DiscardInBuffer();

            serial.Write(data, 0, data.Length);
            Thread.Sleep(delay);

            // Returns whatever arrived within the delay, or nothing; any bytes that come later stay
            // in the buffer until the next call discards them.
            if (serial.BytesToRead > 0)
            {
                byte[] r = new byte[serial.BytesToRead];

                serial.Read(r, 0, r.Length);

                return r;
            }
            else
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Returns null both when the port is closed and when nothing is buffered, unlike
        /// WriteRead's empty array.
        /// </summary>
        public byte[] OnlyRead()
        {
            if(serial.IsOpen)
            {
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
            else
            {
                return null;
            }


        }

        public bool Setting(string mode, string choice, int baudrate)
        {
            //mode UART HDLC
            //choice NONE ODD EVEN  FALL RISE
            int cfg = 0x00;
            // Unmatched mode or choice text adds no bits; a null one throws from ToUpper.
            if (mode.ToUpper() == "UART")
            {
                cfg = cfg | 0x01;
            }
            else if (mode.ToUpper() == "HDLC")
            {
                cfg = cfg | 0x41;
            }

            if (choice.ToUpper() == "ODD")
            {
                cfg = cfg | 0x02;
            }
            else if (choice.ToUpper() == "EVEN")
            {
                cfg = cfg | 0x04;
            }
            else if (choice.ToUpper() == "NONE")
            {
                cfg = cfg | 0x00;
            }
            else if (choice.ToUpper() == "FALL")
            {
                cfg = cfg | 0x08;
            }
            else if (choice.ToUpper() == "RISE")
            {
                cfg = cfg | 0x00;
            }

            // Integer division plus 2, e.g. 115200 baud gives 434 + 2 = 436 = 0x01B4, so sc[6] =
            // 0x01 and sc[7] = 0xB4. A baudrate of 0 throws DivideByZeroException.
            int divisor = 50000000 / baudrate + 2;

            bool ret = false;
            byte[] sc = { 0xF0, 0x0F, 0x02, 0x00, 0x00, 0x03, 0x00, 0xDB, 0x01 };
            sc[8] = (byte)cfg;
            sc[6] = (byte)((divisor & 0xff00) >> 8);
            sc[7] = (byte)(divisor & 0x00ff);

            byte[] w = WriteRead(sc, 50);

            // Any reply of 9 or more bytes counts as success; its content is not checked.
            if ( w.Length >= sc.Length)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Null or empty data returns false without sending anything.
        /// </summary>
        public bool DataSend(byte[] data, int delay = 50)
        {
            bool Ret = false;
            if ((data != null) && (data.Length > 0))
            {
                // The header's last byte is the payload length cast to byte, so lengths above 255
                // wrap.
                byte[] sc = new byte[data.Length + 6]; sc[0] = 0xF0; sc[1] = 0x0F; sc[2] = 0x03; sc[3] = 0x00; sc[4] = 0x00; sc[5] = (byte)data.Length;

                for (int i = 0; i < data.Length; i++)
                {
                    sc[6 + i] = data[i];
                }

                byte[] w = WriteRead(sc, delay);

                // Success means the reply is at least as long as the whole frame, e.g. 9 bytes for
                // a 3-byte payload.
                if ( w.Length >= sc.Length)
                {
                    Ret = true;
                }

            }

            return Ret;


        }

        public void Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }
    }
}
