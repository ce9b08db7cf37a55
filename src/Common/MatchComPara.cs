using System;
using System.Collections.Generic;

namespace DallaRia.Common
{
    // 匹配程控僵配置
    public class ComMatchParameter
    {
        public string SN { set; get; }
        public string ComPort { set; get; }
        public string ThirdByte { set; get; }
        public string FourthByte { set; get; }
        public string freqpoint { set; get; }
    }

    /// <summary>
    /// Keys are the SN column text from the sheet.
    /// </summary>
    public class MatchComPara
    {
        public Dictionary<string, ComMatchParameter> ComParameters;

        public MatchComPara()
        {
            ComParameters = new Dictionary<string, ComMatchParameter>();
        }

        /// <summary>
        /// Returns null for an empty or unknown name instead of throwing.
        /// </summary>
        public string GetComPort(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            if (!ComParameters.ContainsKey(name))
                return null;

            string value = ComParameters[name].ComPort.Trim();

            return value;

        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown name, unlike GetComPort.
        /// </summary>
        public string  GetThirdByte(string name)
        {
            string value = ComParameters[name].ThirdByte.Trim();

            return value;
        }

        public string GetFourthByte(string name)
        {
            string value = ComParameters[name].FourthByte.Trim();

            return value;
        }

        public string Getfreqpoint(string name)
        {
            string value = ComParameters[name].freqpoint.Trim();

            return value;
        }
    }

}
