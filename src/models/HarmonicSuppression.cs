using AppLibs.Devices;
using DallaRia.com;

namespace DallaRia.models
{
    /// <summary>
    /// 谐波抑制
    /// </summary>
    public class HarmonicSuppression : BaseModel
    {
        public HarmonicSuppression()
        {
            TemplateName = "谐波抑制测试";
        }

        /// <summary>
        /// Performs no measurement and reports whatever pass state is already set.
        /// </summary>
        public override bool Run(TestNode parameters)
        {
            return IsPassed;
        }
    }
}
