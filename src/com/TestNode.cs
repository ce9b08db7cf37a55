/*
 * Holds test items and their parameter sets. TestParameters keeps named ParameterNode entries
 * whose text values GetParameter<T> and GetParameterToArray<T> convert to numbers, booleans or
 * strings, with a 0x prefix selecting base 16. It also keeps an initial table and a working test
 * table that ResetTestTable rebuilds from it. TestNode describes one item with its channel,
 * frequency point and parameters. TestNode.Copy deep-copies the parameters and initial table, so a
 * copy can be edited without touching the source.
 */
using System;
using DallaRia.models;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;

namespace DallaRia.com
{
    /// <summary>
    /// 测试参数节点
    /// </summary>
    public class TestParameters
    {
        /// <summary>
        /// Keyed by parameter name with the default, case-sensitive string comparer.
        /// </summary>
        public Dictionary<string, ParameterNode> Parameters; 
        /// <summary>
        /// Template for TestTable; in the code here it is read only by ResetTestTable and Copy.
        /// </summary>
        public DataTable InitialTable;
        /// <summary>
        /// Working copy of InitialTable, replaced wholesale by ResetTestTable; it is null whenever
        /// InitialTable is null at reset.
        /// </summary>
        public DataTable TestTable;


        public TestParameters()
        {
            Parameters = new Dictionary<string, ParameterNode>();

        }

        /// <summary>
        /// An empty or unknown name returns default(T) (0, false or null), which callers cannot
        /// tell apart from a stored zero. A type not handled below also returns default(T).
        /// </summary>
        public T GetParameter<T>(string name)
        {
            if (string.IsNullOrEmpty(name))
                return default(T);
            if (!Parameters.ContainsKey(name))
                return default(T);

            // The value is trimmed but not lowercased, so the StartsWith check is case-sensitive:
            // 0x1F takes the base-16 branch, while 0X1F goes to the decimal parse, which throws
            // FormatException.
            string value = Parameters[name].StrValue.Trim();
            T ret = default(T);

            // Each branch boxes the converted value to object before casting to T, the only cast
            // C# allows from a concrete type to a type parameter.
            if (typeof(T) == typeof(int))
            {
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToInt32(value);
                }
                else
                {
                    // Base-16 conversion accepts the 0x prefix and reads the bits as two's
                    // complement, e.g. 0x1F gives 31 and 0xFFFFFFFF gives -1.
                    ret = (T)(object)Convert.ToInt32(value, 16);
                }
            }
            else if (typeof(T) == typeof(string))
            {
                ret = (T)(object)value;
            }
            else if (typeof(T) == typeof(uint))
            {
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToUInt32(value);
                }
                else
                {
                    ret = (T)(object)Convert.ToUInt32(value, 16);
                }
            }
            else if (typeof(T) == typeof(Int16))
            {
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToInt16(value);
                }
                else
                {
                    ret = (T)(object)Convert.ToInt16(value, 16);
                }
            }
            else if (typeof(T) == typeof(UInt16))
            {
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToUInt16(value);
                }
                else
                {
                    ret = (T)(object)Convert.ToUInt16(value, 16);
                }
            }
            else if (typeof(T) == typeof(byte))
            {
                // Out-of-range input throws OverflowException in either branch, e.g. 256 or 0x100.
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToByte(value);
                }
                else
                {
                    ret = (T)(object)Convert.ToByte(value, 16);
                }
            }
            else if (typeof(T) == typeof(bool))
            {
                // Accepts only true or false, in any letter case; 1 or 0 throws FormatException.
                ret = (T)(object)Convert.ToBoolean(value);
            }
            else if (typeof(T) == typeof(long))
            {
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToInt64(value);
                }
                else
                {
                    ret = (T)(object)Convert.ToInt64(value, 16);
                }
            }
            else if (typeof(T) == typeof(ulong))
            {
                if (!value.StartsWith("0x"))
                {
                    ret = (T)(object)Convert.ToUInt64(value);
                }
                else
                {
                    ret = (T)(object)Convert.ToUInt64(value, 16);
                }
            }
            else if (typeof(T) == typeof(double))
            {
                // Parsed with the current culture's decimal separator.
                ret = (T)(object)Convert.ToDouble(value);
            }

            return ret;

        }

        /// <summary>
        /// Splits on commas after turning each full-width comma into an ASCII one, so 1，2,3 yields
        /// three items; an empty or unknown name returns null.
        /// </summary>
        public T[] GetParameterToArray<T>(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!Parameters.ContainsKey(name))
                return null;

            string value = Parameters[name].StrValue.Replace('，', ',');
            return StringToArray<T>(value, ',');
        }

        /// <summary>
        /// Returns the stored node itself, so any change to it shows in this parameter set.
        /// </summary>
        public ParameterNode GetParameter(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!Parameters.ContainsKey(name))
                return null;

            return Parameters[name];
        }

        /// <summary>
        /// DataTable.Copy duplicates structure and rows, so edits to TestTable never reach
        /// InitialTable.
        /// </summary>
        public void ResetTestTable()
        {
            TestTable = null;
            if (InitialTable != null)
            {
                TestTable = InitialTable.Copy();
            }
        }

        public TestParameters Copy()
        {
            TestParameters param = new TestParameters();

            // InitialTable is copied before ResetTestTable runs, so the new TestTable comes from
            // the initial data; any results in this object's TestTable are not carried over.
            param.InitialTable = InitialTable != null ? InitialTable.Copy() : null;
            param.ResetTestTable();

            foreach (var p in Parameters)
            {
                // A null node becomes an empty ParameterNode, so the copy never holds null values.
                if (p.Value != null)
                {
                    param.Parameters.Add(p.Key, p.Value.Copy());
                }
                else
                {
                    param.Parameters.Add(p.Key, new ParameterNode());
                }
            }

            return param;
        }

        private T[] StringToArray<T>(string str, char SeparateChar)
        {
            if (str == null)
                return null;

            string[] items = str.Split(SeparateChar);
            if (items == null || items.Length == 0)
                return null;

            // Each item is lowercased and trimmed, so here 0X1F is read as hex and string results
            // come back lowercased. Empty or blank items end up empty and make every numeric or
            // bool conversion throw FormatException, as with the trailing comma in "1,2,".
            for (int i = 0; i < items.Length; i++)
            {
                if (!string.IsNullOrEmpty(items[i]))
                    items[i] = items[i].ToLower().Trim();
            }
                

            // An unhandled T leaves every element at default(T), still with one element per item.
            T[] tItems = new T[items.Length];

            if (typeof(T) == typeof(int))
            {
                for (int i = 0; i < items.Length; i++)
                {

                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToInt32(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToInt32(items[i], 16);
                    }
                }


            }
            else if (typeof(T) == typeof(string))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    tItems[i] = (T)(object)items[i];
                }


            }
            else if (typeof(T) == typeof(uint))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToUInt32(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToUInt32(items[i], 16);
                    }

                }
            }
            else if (typeof(T) == typeof(Int16))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToInt16(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToInt16(items[i], 16);
                    }

                }
            }
            else if (typeof(T) == typeof(UInt16))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToUInt16(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToUInt16(items[i], 16);
                    }

                }
            }
            else if (typeof(T) == typeof(byte))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToByte(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToByte(items[i], 16);
                    }

                }
            }
            else if (typeof(T) == typeof(bool))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    tItems[i] = (T)(object)Convert.ToBoolean(items[i]);
                }
            }
            else if (typeof(T) == typeof(long))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToInt64(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToInt64(items[i], 16);
                    }

                }
            }
            else if (typeof(T) == typeof(ulong))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!items[i].StartsWith("0x"))
                    {
                        tItems[i] = (T)(object)Convert.ToUInt64(items[i]);
                    }
                    else
                    {
                        tItems[i] = (T)(object)Convert.ToUInt64(items[i], 16);
                    }

                }
            }
            else if (typeof(T) == typeof(double))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    tItems[i] = (T)(object)Convert.ToDouble(items[i]);
                }
            }

            return tItems;
        }
    }

    /// <summary>
    /// DisplayName supplies the caption that data-bound grids show for a property; properties
    /// without it show their own name.
    /// </summary>
    public class TestNode
    {
        [DisplayName("产品通道")]
        public string Channel { get; set; }

        [DisplayName("测试指标")]
        public string Name { get; set; }

        public bool IsSelected { get; set; }

        public string Template { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// 参数配置页
        /// </summary>
        public string ParaConfigTable { get; set; }
        public TestParameters Parameters { get; set; }

        public BaseModel TestModel { get; set; }

        /// <summary>
        /// 中心频率
        /// </summary>
        [DisplayName("中心频率")]
        public double CenterFreq { get; set; }

        /// <summary>
        /// 频点索引号
        /// </summary>
        [DisplayName("频点索引")]
        public int PointIndex { get; set; }

        /// <summary>
        /// 频点总数
        /// </summary>
        [DisplayName("频点总数")]
        public int PointTotal { get; set; }

        /// <summary>
        /// MemberwiseClone shares every reference, so Parameters is replaced with its own deep copy
        /// and TestModel is cleared, leaving the copy without a model until one is assigned.
        /// </summary>
        public virtual TestNode Copy()
        {
            TestNode node = (TestNode)this.MemberwiseClone();
            if (Parameters != null)
            {
                node.Parameters = Parameters.Copy();
            }

            node.TestModel = null;

            return node;
        }

    }

}
