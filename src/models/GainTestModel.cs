/*
 * Checks that two named instruments are available, then copies settings from the node's parameters
 * into the result tables: the first three frequencies into the test table and the channel delay
 * into the manual table. If either instrument is missing or fewer than three frequencies are
 * configured, the run shows an error message and returns false.
 */
using System.Collections.Generic;
using AppLibs.Devices;
using DallaRia.com;

namespace DallaRia.models
{
    public class GainTestModel : BaseModel
    {
        public GainTestModel()
        {
            TemplateName = "增益测试模板";
        }

        public override bool Run(TestNode parameters, List<TestNode> nodes)
        {
            IVISA sg = belleno.GetDevice("信号源1");
            IVISA sa = belleno.GetDevice("频谱仪");
            if (sg == null || sa == null)
            {
                ShowMessage(MsgType.Error, $"仪器不齐全，{parameters.Channel}/{parameters.Name}无法运行");
                return false;
            }

            int[] freq = parameters.Parameters.GetParameterToArray<int>("频率");
            int delay = parameters.Parameters.GetParameter<int>("通道延迟");
            // The table writes below need at least three entries.
            if (freq == null || freq.Length < 3)
            {
                ShowMessage(MsgType.Error, $"配置文件中频率参数为空，{parameters.Channel}/{parameters.Name}无法运行");
                return false;
            }

            // Row 0, columns 4 to 6 take freq[0] to freq[2], and any further entries are ignored.
            belleno.SetTestTableCellValue(0, 4, true, freq[0]);

            belleno.SetTestTableCellValue(0, 5, true, freq[1]);

            belleno.SetTestTableCellValue(0, 6, true, freq[2]);

            belleno.SetManualTableCellValue(0, 2, true, delay);

            if (IsRuning == false) return false;

            return true;
        }
    }
}
