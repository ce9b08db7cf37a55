/*
 * Stores spreadsheet rows of port settings keyed by their SN text, as filled by
 * SerialConfig.LoadComWorkBook. GetComPort returns null for an empty or unknown name, while the
 * other getters index the dictionary directly and throw KeyNotFoundException for an unknown name.
 */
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

    public class MatchComPara
    {
        public Dictionary<string, ComMatchParameter> ComParameters;

        public MatchComPara()
        {
            ComParameters = new Dictionary<string, ComMatchParameter>();
        }

        public string GetComPort(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            if (!ComParameters.ContainsKey(name))
                return null;

            return ComParameters[name].ComPort.Trim();

        }

        /// <summary>
        /// Every getter trims the stored text; rows read by SerialConfig hold empty strings, not
        /// null, for blank cells.
        /// </summary>
        public string  GetThirdByte(string name)
        {
            return ComParameters[name].ThirdByte.Trim();
        }

        public string GetFourthByte(string name)
        {
            return ComParameters[name].FourthByte.Trim();
        }

        public string Getfreqpoint(string name)
        {
            return ComParameters[name].freqpoint.Trim();
        }
    }

}
