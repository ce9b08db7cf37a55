/*
 * Holds one named test parameter as text. Copy returns a memberwise clone, and since every
 * property is a string, the clone shares nothing mutable with the original.
 */
namespace DallaRia.com
{
    public class ParameterNode
    {
        /// <summary>
        /// 0：测试参数名称
        /// </summary>
        public string Name { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// 2：初始值
        /// </summary>
        public string StrValue { get; set; }

        /// <summary>
        /// 3：标记
        /// </summary>
        public string Mark { get; set; }

        public ParameterNode Copy()
        {
            return (ParameterNode)this.MemberwiseClone();
        }
    }
}
