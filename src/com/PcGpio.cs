/*
 * Sends two data bytes through raw port I/O imported from inpout32.dll. Every transaction uses the
 * same sequence: 255 to 0x0F100, a command value to 0x0F103, 0x40 to 0x0F104, the data to 0x0F105
 * and 0x48 to 0x0F102, then polling 0x0F100 for 0x42. InitSetOut sends command values 6 and 7 with
 * data 0. WriteOut sends commands 2 and 3 carrying the two bytes that SwitchControl and the two
 * All methods build.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace DallaRia.com
{
    public class PcGpio
    {
        public PcGpio()
        {
        }

        /// <summary>
        /// The process must be able to load inpout32.dll; otherwise the first call throws
        /// DllNotFoundException.
        /// </summary>
        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        public static extern void Out32(ushort add, ushort dat);

        [DllImport("inpout32.dll", EntryPoint = "Inp32")]
        public static extern ushort Inp32(ushort add);

        public void InitSetOut()
        {
            Out32(0x0F100, 255);
            Out32(0x0F103, 6);
            Out32(0x0F104, 0x40);
            Out32(0x0F105, 0);
            Out32(0x0F102, 0x48);
            // Polls up to 100 times about 1 ms apart, then moves on whether or not 0x42 appeared;
            // no outcome is reported to the caller.
            for (int i = 0; i < 100; i++)
            {
                ushort a = Inp32(0x0F100);

                if (a == 0x42)
                {
                    break;
                }

                Thread.Sleep(1);
            }

            Out32(0x0F100, 255);
            Out32(0x0F103, 7);
            Out32(0x0F104, 0x40);
            Out32(0x0F105, 0);
            Out32(0x0F102, 0x48);
            for (int i = 0; i < 100; i++)
            {
                ushort a = Inp32(0x0F100);

                if (a == 0x42)
                {
                    break;
                }

                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// dat must hold at least two values; dat[0] goes with command value 2 and dat[1] with
        /// command value 3, in that order.
        /// </summary>
        public void WriteOut(ushort[] dat)
        {
            Out32(0x0F100, 255);
            Out32(0x0F103, 2);
            Out32(0x0F104, 0x40);
            Out32(0x0F105, dat[0]);
            Out32(0x0F102, 0x48);
            for (int i = 0; i < 100; i++)
            {
                ushort a = Inp32(0x0F100);

                if (a == 0x42)
                {
                    break;
                }

                Thread.Sleep(1);

            }

            Out32(0x0F100, 255);
            Out32(0x0F103, 3);
            Out32(0x0F104, 0x40);
            Out32(0x0F105, dat[1]);
            Out32(0x0F102, 0x48);
            for (int i = 0; i < 100; i++)
            {
                ushort a = Inp32(0x0F100);

                if (a == 0x42)
                {
                    break;
                }

                Thread.Sleep(1);
            }


        }

        public void SwitchControl(int ch)
        {
            ushort[] sw = new ushort[2];
            // First remaps channels 1 to 8 onto other numbers in the same range; any other value
            // passes through unchanged.
            int newCh = ch ;
            switch(ch)
            {
                case 1:
                    newCh =7 ;
                    break;
                case 2:
                    newCh =  5;
                    break;
                case 3:
                    newCh =3 ;
                    break;
                case 4:
                    newCh =1 ;
                    break;
                case 5:
                    newCh =8 ;
                    break;
                case 6:
                    newCh = 6;
                    break;
                case 7:
                    newCh = 4;
                    break;
                case 8:
                    newCh = 2;
                    break;
                default:
                    newCh = ch;
                    break;
            }

            // Each of 1 to 8 sets a single bit in one of the two bytes, e.g. ch 1 becomes 7,
            // giving sw = {0x00, 0x20}. Any other value clears both bytes.
            switch (newCh)
            {
                case 1:// 10nb1
                    sw[0] = 0x02;
                    sw[1] = 0x00;
                    break;
                case 2:// 10nb2
                    sw[0] = 0x08;
                    sw[1] = 0x00;
                    break;
                case 3:// 10nb3
                    sw[0] = 0x20;
                    sw[1] = 0x00;
                    break;
                case 4:// 10nb4
                    sw[0] = 0x80;
                    sw[1] = 0x00;
                    break;
                case 5:// 10nb5
                    sw[0] = 0x00;
                    sw[1] = 0x02;
                    break;
                case 6:// 10nb6
                    sw[0] = 0x00;
                    sw[1] = 0x08;
                    break;
                case 7:// 10nb7
                    sw[0] = 0x00;
                    sw[1] = 0x20;
                    break;
                case 8:// 10nb8
                    sw[0] = 0x00;
                    sw[1] = 0x80;
                    break;
                default:
                    sw[0] = 0x00;
                    sw[1] = 0x00;
                    break;
            }

            this.WriteOut(sw);
        }

        /// <summary>
        /// Both bytes zero, the same output an out-of-range channel gives.
        /// </summary>
        public void AllSwitchAttenuator()
        {
            ushort[] sw = new ushort[2];
            this.WriteOut(sw);
        }

        public void AllSwitchBandstopft()
        {
            // Both bytes 255, so every bit is set.
            ushort[] sw = new ushort[2] { 255, 255 };
            this.WriteOut(sw);
        }


    }
}
