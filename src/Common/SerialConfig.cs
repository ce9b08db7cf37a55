/*
 * Loads the port-setting table from the first worksheet of a spreadsheet into a new MatchComPara.
 * LoadComWorkBook scans column 1 for header rows reading 序号. For each one, ReadParameters checks
 * that row's five titles and reads the rows beneath it, and each returned row is added under its
 * SN. Problems are shown in modal message boxes instead of being thrown.
 */
using System;
using Spire.Xls;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DallaRia.Common
{
    public class SerialConfig
    {
        public MatchComPara LoadComWorkBook()
        {
            MatchComPara comPara = new MatchComPara();

            string path = Path.Combine(Bundle.bundle.BundleDir, @"config\串口控制.xlsx");

            // A missing file yields null, not an empty MatchComPara.
            if (!File.Exists(path))
            {
                ShowMessage("找不到串口控制.xlsx");
                return null;
            }

            Workbook workbook = new Workbook();
            workbook.LoadFromFile(path);
            Worksheet sheet = workbook.Worksheets[0];
            int beginRow = 0, blankNames = 0;

            // The post-increment tests the old value, so rows 1 through 200 are visited.
            while (beginRow++ <200)
            {
                string sn = sheet.Range[beginRow, 1].Value2 !=null ? sheet.Range[beginRow, 1].Value2.ToString() : "";
                sn = sn.Trim();

                if (string.IsNullOrEmpty(sn))
                {
                    blankNames++;

                    // Six blank column-1 cells in a row end the scan, e.g. blank rows 10 to 15
                    // stop it at row 15; any non-blank cell resets the count.
                    if (blankNames > 5)
                        break;
                }
                else
                {
                    blankNames = 0;
                }
                    

                // After a block is read, the scan resumes just below the header and revisits its
                // data rows, which match here only if their SN is the header text itself.
                if (sn.Equals("序号"))
                {
                    List<ComMatchParameter> lmp = ReadParameters(sheet, beginRow);

                    foreach (var mp in lmp)
                    {
                        // The first row with a given SN wins; each later one only raises a message
                        // naming the sheet.
                        if (comPara.ComParameters.ContainsKey(mp.SN))
                        {
                            ShowMessage(string.Format("串口控制：{0} 存在同名参数：{1},无法重复添加参数", sheet.Name, mp.SN));
                        }
                        else
                            comPara.ComParameters.Add(mp.SN, mp);
                    }

                }

            }

            return comPara;
        }

        protected void ShowMessage(string msg)
        {
            MessageBox.Show(msg);
        }

        private List<ComMatchParameter> ReadParameters(Worksheet sheet, int rowIndex)
        {
            List<ComMatchParameter> ls = new List<ComMatchParameter>();

            string content1 = sheet.Range[rowIndex, 1].Value2 != null ? sheet.Range[rowIndex, 1].Value2.ToString() : "";
            string content2 = sheet.Range[rowIndex, 2].Value2 != null ? sheet.Range[rowIndex, 2].Value2.ToString() : "";
            string content3 = sheet.Range[rowIndex, 3].Value2 != null ? sheet.Range[rowIndex, 3].Value2.ToString() : "";
            string content4 = sheet.Range[rowIndex, 4].Value2 != null ? sheet.Range[rowIndex, 4].Value2.ToString() : "";
            string content5 = sheet.Range[rowIndex, 5].Value2 != null ? sheet.Range[rowIndex, 5].Value2.ToString() : "";

            // Titles are compared untrimmed, unlike the caller's trimmed check, so a padded 序号
            // passes there and is rejected here.
            if (content1 != "序号" || content2 != "串口号" || content3 != "第3个字节" || content4 != "第4个字节" || content5 != "频点(MHz)")
            {
                ShowMessage("'串口控制'行首标题位置和格式不正确");
                return ls;
            }


            int endRow = rowIndex;
            // Reads at most the 100 rows below the header, stopping at the first empty column-1
            // cell; blank cells become empty strings and nothing is trimmed.
            while (endRow++ < rowIndex + 100)
            {
                content1 = sheet.Range[endRow, 1].Value2 != null ? sheet.Range[endRow, 1].Value2.ToString() : "";
                content2 = sheet.Range[endRow, 2].Value2 != null ? sheet.Range[endRow, 2].Value2.ToString() : "";
                content3 = sheet.Range[endRow, 3].Value2 != null ? sheet.Range[endRow, 3].Value2.ToString() : "";
                content4 = sheet.Range[endRow, 4].Value2 != null ? sheet.Range[endRow, 4].Value2.ToString() : "";
                content5 = sheet.Range[endRow, 5].Value2 != null ? sheet.Range[endRow, 5].Value2.ToString() : "";

                if (string.IsNullOrEmpty(content1))
                {
                    break;
                }

                ComMatchParameter mp = new ComMatchParameter();
                mp.SN = content1;
                mp.ComPort = content2;
                mp.ThirdByte = content3;
                mp.FourthByte = content4;
                mp.freqpoint = content5;
                
                ls.Add(mp);
            }

            return ls;
        }
    }

}
