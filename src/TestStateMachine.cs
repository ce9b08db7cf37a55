namespace DallaRia
{
    public delegate void DltCellValueChanged(int row, int cell, bool ok, object value);

    public delegate void DltShowMsg(com.MsgType msgType, string msg);

    /// <summary>
    /// Reports the current channel, point index, frequency total, center frequency and test
    /// minutes.
    /// </summary>
    public delegate void DltRemainTime(string channel, int point, int FrequencyNumber, double CenterFreq, double testMin);

    /// <summary>
    /// 添加一行数据到表格中
    /// </summary>
    /// <param name="series"></param>
    /// <param name="name"></param>
    /// <param name="lower"> 可为null </param>
    /// <param name="upper">可为null</param>
    /// <param name="testval"></param>
    /// <param name="result"></param>
    public delegate void DltCellValueAdd(string series, string name, string systemch, string lower, string upper, string testval, string result);

    public delegate void DltCurrentSeries(string series);
}
