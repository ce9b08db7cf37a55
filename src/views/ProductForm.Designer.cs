namespace DallaRia.views
{
    partial class ProductForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvPoints = new System.Windows.Forms.DataGridView();
            this.colSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnSend = new System.Windows.Forms.Button();
            this.BtnOff = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPoints
            // 
            this.dgvPoints.AllowUserToAddRows = false;
            this.dgvPoints.AllowUserToDeleteRows = false;
            this.dgvPoints.AutoGenerateColumns = false;
            this.dgvPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSN,
            this.colFreq});
            this.dgvPoints.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvPoints.Location = new System.Drawing.Point(0, 0);
            this.dgvPoints.MultiSelect = false;
            this.dgvPoints.Name = "dgvPoints";
            this.dgvPoints.ReadOnly = true;
            this.dgvPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPoints.Size = new System.Drawing.Size(420, 300);
            this.dgvPoints.TabIndex = 0;
            // 
            // colSN
            // 
            this.colSN.DataPropertyName = "SN";
            this.colSN.HeaderText = "序号";
            this.colSN.Name = "colSN";
            // 
            // colFreq
            // 
            this.colFreq.DataPropertyName = "freqpoint";
            this.colFreq.HeaderText = "频点(MHz)";
            this.colFreq.Name = "colFreq";
            this.colFreq.Width = 200;
            // 
            // BtnSend
            // 
            this.BtnSend.Location = new System.Drawing.Point(60, 315);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(138, 43);
            this.BtnSend.TabIndex = 1;
            this.BtnSend.Text = "发送频点";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // BtnOff
            // 
            this.BtnOff.Location = new System.Drawing.Point(222, 315);
            this.BtnOff.Name = "BtnOff";
            this.BtnOff.Size = new System.Drawing.Size(138, 43);
            this.BtnOff.TabIndex = 2;
            this.BtnOff.Text = "关闭输出";
            this.BtnOff.UseVisualStyleBackColor = true;
            this.BtnOff.Click += new System.EventHandler(this.BtnOff_Click);
            // 
            // ProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 375);
            this.Controls.Add(this.BtnOff);
            this.Controls.Add(this.BtnSend);
            this.Controls.Add(this.dgvPoints);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产品界面";
            this.Load += new System.EventHandler(this.ProductForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoints)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvPoints;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.Button BtnOff;
    }
}
