/*
 * Sends short command frames starting with the bytes EB 90 over a single serial port at 115200
 * baud, 8 data bits, odd parity and one stop bit. SerialOpen sets up the port. The two
 * DUT_Transmitter_Ctrol methods reopen it if needed and write a 4- or 5-byte frame, and
 * SerialClose closes it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DallaRia.com
{
    public class TransmitterSerialPort
    {
        /// <summary>
        /// One port instance is reused by every call, so SerialOpen can change its settings only
        /// while it is closed; a call while it is open leaves it as it is.
        /// </summary>
        SerialPort sp = new SerialPort();

        public void SerialOpen(String PORT)
        {
            if (sp.IsOpen) return;
            sp.PortName = PORT;
            sp.BaudRate = 115200;
            sp.DataBits = 8;
            sp.StopBits = StopBits.One;
            sp.Parity = Parity.Odd;
            sp.ReadTimeout = 1000;
            sp.RtsEnable = true;

            try
            {
                if (!sp.IsOpen)
                {
                    sp.Open();
                }
            }
            catch (Exception e)
            {
                // An open failure is only written to the console, and the port stays closed until
                // a later open succeeds.
                Console.WriteLine("open err:" + e.Message);
            }
        }

        public void DUT_Transmitter_Ctrol1(byte ModeSelect, byte FreqSelect)
        {
            byte[] mOut;
            
            try
            {
                // Reopens with the current settings; if SerialOpen was never called, these are
                // SerialPort's defaults (COM1, 9600 baud).
                if (!sp.IsOpen)
                {
                    sp.Open();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("open err:" + e.Message);
            }

            mOut = new byte[4];
            int Rx_Index = 0;

            mOut[Rx_Index++] = 0xEB;
            mOut[Rx_Index++] = 0x90;
            mOut[Rx_Index++] = ModeSelect;
            mOut[Rx_Index++] = FreqSelect;

            try
            {
                // A write failure, including one on a port that is still closed, shows a message
                // box and then throws a new Exception carrying only the original message text.
                sp.Write(mOut, 0, mOut.Length);
            }
            catch (Exception e)
            {
                MessageBox.Show("串口控制频点失败:" + e.Message);

                throw new Exception("write com error msg:" + e.Message);
            }

        }

        public void DUT_Transmitter_Ctrol(byte ModeSelect, byte FreqSelect ,byte FskSet)
        {
            //#数据头 ;模式选择(如先设置27M时钟输出给常见源，等会在设置FSK模式);输出频点(DB9534芯片) ;八位[38400波特率  2FSK+AM解调设置字节]
            //#Hex:EB90 31 22 FF 
            //# dec 235 144 49 34

            byte[] mOut;

            try
            {
                if (!sp.IsOpen)
                {
                    sp.Open();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("open err:" + e.Message);
            }

            mOut = new byte[5];
            int Rx_Index = 0;

            mOut[Rx_Index++] = 0xEB;
            mOut[Rx_Index++] = 0x90;
            mOut[Rx_Index++] = ModeSelect;
            mOut[Rx_Index++] = FreqSelect;
            // Same as DUT_Transmitter_Ctrol1, with FskSet appended as a fifth byte.
            mOut[Rx_Index++] = FskSet;
 
            try
            {
                sp.Write(mOut, 0, mOut.Length);
            }
            catch (Exception e)
            {
                MessageBox.Show("串口控制频点失败:" + e.Message);
                throw new Exception("write com error msg:" + e.Message);
            }

        }

        public void SerialClose()
        {
            // Closing keeps the settings, so a later control call reopens the same port.
            sp.Close();

        }

    }

}
