/*
 * Harmonic suppression test that takes all behaviour from its base class and only sets its
 * template name.
 */
using AppLibs.Devices;
using DallaRia.com;

namespace DallaRia.models
{
    /// <summary>
    /// 谐波抑制
    /// </summary>
    class HarmonicSuppression : HarmonicSupperssion
    {
        public HarmonicSuppression()
        {
            TemplateName = "谐波抑制测试";
        }
    }
}
