using System;
using System.Linq;
using DallaRia.com;
using DallaRia.Common;

namespace DallaRia.views
{
    /// <summary>
    /// 产品界面: lists the frequency points of 串口控制.xlsx and drives the unit's control port.
    /// </summary>
    public partial class ProductForm : System.Windows.Forms.Form
    {
        MatchComPara comPara;
        TransmitterSerialPort serialClient = new TransmitterSerialPort();
        bool portOpen = false;

        public ProductForm()
        {
            InitializeComponent();
        }

        private void ProductForm_Load(object sender, EventArgs e)
        {
            comPara = new SerialConfig().LoadComWorkBook();
            if (comPara != null)
                dgvPoints.DataSource = comPara.ComParameters.Values.ToList();
        }

        /// <summary>
        /// Sends the control frame of the chosen point, as the automatic run does: 第3个字节 and the
        /// point's 第4个字节, on the port of point 1.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (dgvPoints.CurrentRow == null) return;
            ComMatchParameter point = (ComMatchParameter)dgvPoints.CurrentRow.DataBoundItem;
            SendFourthByte(Convert.ToByte(point.FourthByte.Trim(), 16));
        }

        /// <summary>
        /// Switches the unit's output off (第4个字节 0x00) and closes the port.
        /// </summary>
        private void BtnOff_Click(object sender, EventArgs e)
        {
            if (comPara == null) return;
            SendFourthByte(0x00);
            serialClient.SerialClose();
            portOpen = false;
        }

        void SendFourthByte(byte fourthByte)
        {
            if (!portOpen)
            {
                serialClient.SerialOpen(comPara.GetComPort("1"));
                portOpen = true;
            }
            serialClient.DUT_Transmitter_Ctrol1(Convert.ToByte(comPara.GetThirdByte("1"), 16), fourthByte);
        }
    }
}
