/*
 * Message window that prints queued TestMessage lists into a text box. ShowMsg keeps a reference
 * to the caller's list and, only while the form is visible, appends every message and then empties
 * that list. While the form is hidden the messages wait and are printed when VisibleChanged fires.
 * Text updates are marshalled to the UI thread with Invoke when called from another thread.
 */
using System;
using System.Collections.Generic;
using DallaRia.com;

namespace DallaRia.views
{
    /// <summary>
    /// 主界面消息框
    /// </summary>
    public partial class FrmMsg : System.Windows.Forms.Form
    {
        List<TestMessage> frmMainMsgs;
        /// <summary>
        /// Batch number printed before each line. It rises once per printing ShowMsg call, not once
        /// per message, and ClearMsg resets it to 1.
        /// </summary>
        int index = 1;
        public FrmMsg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 清空按钮
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Only the text is cleared; the batch number keeps counting.
            this.richTextBox1.Clear();
        }
        /// <summary>
        /// 显示测试消息数据
        /// </summary>
        public void ShowMsg(List<TestMessage> msgs)
        {
            if (msgs == null)
                return;
            this.frmMainMsgs = msgs;
            if (this.Visible)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => {
                        // Past 1,024,000 characters the box is emptied before the new batch is
                        // appended.
                        if (this.richTextBox1.Text.Length > 1024 * 1000) //字符串上限
                        {
                            this.richTextBox1.Clear();
                        }
                        foreach (TestMessage msg in msgs)
                        {
                            this.richTextBox1.AppendText(string.Format("{0} {1}:{2}{3}", index.ToString(), msg.type.ToString(), msg.message, Environment.NewLine));
                        }
                        index++;
                        // Emptying the caller's list marks its messages as shown, so a later call
                        // does not print them again.
                        msgs.Clear();
                    }));
                }
                else
                {
                    if (richTextBox1.Text.Length > 1024 * 1000) //字符串上限
                        richTextBox1.Clear();
                    foreach (TestMessage msg in msgs)
                    {
                        this.richTextBox1.AppendText(string.Format("{0} {1}:{2}{3}", index.ToString(), msg.type.ToString(), msg.message, Environment.NewLine));
                    }
                    index++;
                    msgs.Clear();
                }
            }
        }
        /// <summary>
        /// 清空消息
        /// </summary>
        public void ClearMsg()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => {
                    this.richTextBox1.Clear();
                }));
            } else
            {
                this.richTextBox1.Clear();
            }
            // index is reset on the calling thread, after the text box has been cleared.
            this.index =1;
        }

        private void FrmMsg_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                ShowMsg(this.frmMainMsgs);
            }
        }
    }
}
