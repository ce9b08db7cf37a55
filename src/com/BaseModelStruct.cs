/*
 * Pairs a model name with a Type, and holds data only with no behavior.
 */
using System;

namespace DallaRia.com
{
    public class BaseModelStruct
    {
        public string ModelName { get; set; }
        public Type type { get; set; }
    }
}
