/*
 * Device check dialog. ShowDevices binds the given device nodes to the grid and fills the last
 * column's drop-down with every device the host reports. Picking an entry copies its handle and
 * model into the neighbouring columns, and rows whose node State is false are painted red. The
 * continue and cancel handlers set DialogResult and hide the form instead of closing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppLibs.Devices;
using DallaRia.com;
namespace DallaRia.views
{
    /// <summary>
    /// 检查设备在线状态
    /// </summary>
    public partial class FrmDevice : Form
    {
        List<DeviceParameter> devs;
        bool canEdit = true;
        public FrmDevice()
        {
            InitializeComponent();
            this.dataGridViewX1.AutoGenerateColumns = false;
        }
        public void ShowDevices(IList<DeviceNode> devices)
        {
            // If no device host service is found, the grid and drop-down are left as they were.
            IDeviceHost idh = Bundle.host.GetFirstOrDefaultService<IDeviceHost>();
            if (idh != null)
            {
                devs = idh.GetAllDevices();
                dataGridViewX1.DataSource = null;               
                dataGridViewX1.DataSource = devices;
                // Drop-down entries are DeviceParameter objects, shown by DeviceModel with
                // DeviceHandle as the cell value; the change handler looks that handle up.
                colDeviceModel.DisplayMember = "DeviceModel";
                colDeviceModel.ValueMember = "DeviceHandle";
                colDeviceModel.Items.Clear();
                foreach (DeviceParameter d in devs)
                {
                    colDeviceModel.Items.Add(d);
                }
            }
        }

        private void dataGridViewX1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //改变句柄
            if (e.RowIndex >= 0 && e.ColumnIndex == 4 && canEdit)
            {
                if (devs == null || devs.Count <= 0)
                    return;
                canEdit = false;
                string handle = dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                DeviceParameter node = devs.FirstOrDefault(x => x.DeviceHandle == handle);
                if (node != null)
                {
                    dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value = node.DeviceHandle;
                    dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex - 2].Value = node.DeviceModel;
                }
                canEdit = true;
            }
        }

        private void dataGridViewX1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (dataGridViewX1.DataSource == null)
                return;
            // DataSource must be an IList<DeviceNode>, as ShowDevices sets it, or this cast
            // throws.
            IList<DeviceNode> nodes = (IList<DeviceNode>)dataGridViewX1.DataSource;
            if (e.RowIndex >= 0 && !nodes[e.RowIndex].State)
            {
                dataGridViewX1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
            }
            else
            {
                // Resetting to Color.Empty removes the red once a row's state becomes true.
                dataGridViewX1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Visible = false;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Visible = false;
        }
    }
}
