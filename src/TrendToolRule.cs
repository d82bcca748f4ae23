/*
 * Derives a feature of a candidate lottery number given as comma-separated values, such as a sum,
 * span, parity pattern, pair set or ratio, and tests it against the filter values the user picked.
 * NumberIsNeed trims the number to an optional position range, picks a rule by FilterType, and
 * passes the rule's strings to IncludeFilter for the keep-or-drop answer. The SpecialFilter
 * methods instead edit a whole candidate list in place. They read their settings from a JObject
 * through GetContentsData, keyed by child item ids fetched from Caches. The matrix options (中六保五,
 * 中七保六, 5保4) build tickets by indexing the chosen base numbers with a table of 1-based positions.
 */
using Lottery.Common;
using Lottery.Data;
using Lottery.Data.Caches;
using Lottery.Entity;
using Lottery.Entity.TrendTool;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lottery.TrendTool
{
    /// <summary>
    /// 走势工具规则算法
    /// </summary>
    public class TrendToolRule
    {


        #region 一般方式过滤方法
        /// <summary>
        /// 排号规则
        /// </summary>
        /// <param name="oneNumber">单号,例:1,2,3,4</param>
        /// <param name="isInclude">是否包含</param>
        /// <param name="filterData">过滤数据</param>
        /// <param name="content">走势工具条件内容对象</param>
        /// <returns></returns>
        public static bool NumberIsNeed(string oneNumber, bool isInclude, List<string> filterData, TrendToolInfo content, FilterType filterType)
        {
            //结果是否满足规则
            bool result = false;

            // Stays empty when filterType matches no case. IncludeFilter then returns true in
            // include mode, because nothing overlaps, and false otherwise.
            List<string> results = new List<string>();

            // Only the rules that receive numSplits see the position slice below. Rules that
            // receive oneNumber always work on every position.
            List<string> numSplits = new List<string>(oneNumber.Split(','));

            // The slice applies only when both bounds are set (not -1) and ordered. For example,
            // IndexStart 1 and IndexEnd 3 on "1,2,3,4,5" skip 1 and take 3, leaving 2,3,4.
            // Otherwise all positions are kept.
            if (content.IndexStart != -1 && content.IndexEnd != -1 && content.IndexEnd >= content.IndexStart)
            {
                int skip = content.IndexStart;
                int take = content.IndexEnd - content.IndexStart + 1;
                numSplits = numSplits.Skip(skip).Take(take).ToList();
            }

            // Each case fills results with the strings that IncludeFilter compares to filterData.
            // Those strings must therefore be written the same way the filter values are, for
            // example two-digit sums or "a:b" ratios.
            switch (filterType)
            {
                #region case
                case FilterType.ShaHao_Filter:          //杀号过滤和不定位杀
                    // Re-applies the same slice to oneNumber and returns the raw digits, so
                    // filterData is matched against the digits themselves.
                    results = Filter_ShaHaoRule(oneNumber, isInclude, filterData, content);
                    break;
                case FilterType.ShunZhi_Filter:         //顺子过滤
                    // Returns its own bool straight away and skips IncludeFilter, so isInclude has
                    // no effect on this filter.
                    result = Filter_ShunZhiRule(oneNumber, isInclude, filterData);
                    return result;
                case FilterType.ErMaHeFilter:           //二码和过滤
                    results = Filter_ErMaHeRule(oneNumber);
                    break;
                case FilterType.ErMaChaFilter:          //二码差过滤
                    results = Filter_ErMaChaRule(oneNumber);
                    break;
                case FilterType.ErMaFilter:             //二码过滤
                    results = Filter_ErMaRule(oneNumber);
                    break;
                case FilterType.Filter012:              //012路过滤
                    results = Filter_Filter012Rule(oneNumber);
                    break;
                case FilterType.HeZhiFilter:            //和值过滤
                    results = Filter_HeZhiRule(oneNumber);
                    break;
                case FilterType.HeWeiFilter:            //和尾过滤
                    results = Filter_HeWeiRule(oneNumber);
                    break;
                case FilterType.KuaDuFilter:            //跨度过滤
                    results = Filter_KuaDuRule(oneNumber);
                    break;
                case FilterType.DaZhongXiaoFilter:      //大中小过滤
                    results = Filter_DaZhongXiaoRule(oneNumber);
                    break;
                case FilterType.DaXiaoFilter:           //大小过滤
                    results = Filter_DaXiaoRule(oneNumber);
                    break;
                case FilterType.JiOuFilter:             //奇偶过滤
                    results = Filter_JiOuRule(oneNumber);
                    break;
                case FilterType.ZhiHeFilter:            //质合过滤
                    results = Filter_ZhiHeRule(oneNumber);
                    break;
                case FilterType.ProportionOfJiOu:       //奇偶比过滤
                    results = Filter_ProportionOfJiOuRule(numSplits);
                    break;

                case FilterType.ZuXuan_ZhiHeFilter:         //质合过滤(组3)-(3D)
                    results = Filter_ZuXuan_ZhiHeRule(oneNumber);
                    break;
                case FilterType.ZuXuan_JiOuFilter:          //奇偶过滤(组3)-(3D)
                    results = Filter_ZuXuan_JiOuRule(oneNumber);
                    break;
                case FilterType.ZuXuan_DaXiaoFilter:        //大小过滤(组3)-(3D)
                    results = Filter_ZuXuan_DaXiaoRule(oneNumber);
                    break;
                case FilterType.ZuXuan_Filter012:           //012路过滤(组3)-(3D)
                    results = Filter_ZuXuan_Filter012Rule(oneNumber);
                    break;

                case FilterType.HeZhi012Filter:      //和值012路过滤
                    results = Filter_HeZhi012Rule(oneNumber);
                    break;

                case FilterType.P5ZhuHe_012:                    //0路组合式形态过滤
                    results = Filter_P5ZhuHe0Rule(oneNumber);
                    break;
                case FilterType.P5ZhuHe_1:                      //1路组合式形态过滤
                    results = Filter_P5ZhuHe1Rule(oneNumber);
                    break;
                case FilterType.P5ZhuHe_2:                      //2路组合式形态过滤
                    results = Filter_P5ZhuHe2Rule(oneNumber);
                    break;

                case FilterType.AcErFilter:                     //AC值过滤
                    results = Filter_ErAcRule(numSplits);
                    break;

                case FilterType.SW_FirstJiOuFilter:                     //首位奇偶性
                    results = Filter_FirstJiOuFilter(numSplits);
                    break;
                case FilterType.WS_LastJiOuFilter:                      //末位奇偶性
                    results = Filter_LastJiOuFilter(numSplits);
                    break;

                case FilterType.ProportionOfZhiHe:                      //质合比
                    results = Filter_ProportionOfZhiHeRule(numSplits);
                    break;
                case FilterType.hzSpanFilter:                           //和值过滤区
                    results = Filter_hzSpanFilter(numSplits, filterData);
                    break;
                case FilterType.LianHaoCount:                           //连号组数
                    results = Filter_LianHaoCountRule(numSplits, content);
                    break;

                case FilterType.TzCount:                           //单注中尾数不相同的投注号码
                    results = Filter_TzCountRule(numSplits);
                    break;

                case FilterType.ProportionOfDaXiao:                     //大小比
                    results = Filter_ProportionOfDxRule(numSplits, content);
                    break;
                #endregion
            }

            // Applies the include or exclude sense to the rule's strings. ShunZhi_Filter is the
            // only case that never gets here.
            result = IncludeFilter(isInclude, results, filterData);

            return result;
        }
        #endregion

        #region 枚举项可用规则【按照枚举项进行名称排序】

        #region 组3后面的定位 功能

        /// <summary>
        /// Counts how many values are in {1,2,3,5,7}, matching exact strings, and names the mix for
        /// a three-digit number. For example, "2,4,7" gives z=2, which is 两质一合. A count above 3
        /// matches no case and yields a list holding "".
        /// </summary>
        [ToolFunctionAttr("质合过滤-组选-(3D)", FilterType.ZuXuan_ZhiHeFilter)]
        public static List<string> Filter_ZuXuan_ZhiHeRule(string number)
        {
            var zhihe = new List<string> { "1", "2", "3", "5", "7" };
            var numbers = number.Split(',');
            string _content = "";
            int z = 0;
            foreach (var n in numbers)
            {
                if (zhihe.Contains(n))
                {
                    z++;
                }
            }
            // Cases 0 to 3 cover every count for three values. The label describes the mix without
            // regard to position.
            switch (z)
            {
                case 0:
                    _content = "全合"; break;
                case 1:
                    _content = "两合一质"; break;
                case 2:
                    _content = "两质一合"; break;
                case 3:
                    _content = "全质"; break;
            }

            return new List<string> { _content };
        }

        /// <summary>
        /// Counts odd digits by exact string match against 1,3,5,7,9. For example, "1,4,6" gives 1,
        /// which is 两偶一奇. "0" and any unlisted string count as even.
        /// </summary>
        [ToolFunctionAttr("奇偶过滤-组选-(3D)", FilterType.ZuXuan_JiOuFilter)]
        public static List<string> Filter_ZuXuan_JiOuRule(string number)
        {
            var jiou = new List<string> { "1", "3", "5", "7", "9" };
            var numbers = number.Split(',');
            string _content = "";
            int z = 0;
            foreach (var n in numbers)
            {
                if (jiou.Contains(n))
                {
                    z++;
                }
            }
            switch (z)
            {
                case 0:
                    _content = "全偶"; break;
                case 1:
                    _content = "两偶一奇"; break;
                case 2:
                    _content = "两奇一偶"; break;
                case 3:
                    _content = "全奇"; break;
            }

            return new List<string> { _content };
        }

        /// <summary>
        /// Counts values from 5 to 9 as 大 and the rest as 小, ignoring order. For example, "0,5,9"
        /// gives 2, which is 两大一小.
        /// </summary>
        [ToolFunctionAttr("大小过滤-组选-(3D)", FilterType.ZuXuan_DaXiaoFilter)]
        public static List<string> Filter_ZuXuan_DaXiaoRule(string number)
        {
            List<string> results = new List<string>();
            var dx = new List<string> { "5", "6", "7", "8", "9" };
            var numbers = number.Split(',');
            string _content = "";
            int z = 0;
            foreach (var n in numbers)
            {
                if (dx.Contains(n))
                {
                    z++;
                }
            }
            switch (z)
            {
                case 0:
                    _content = "全小"; break;
                case 1:
                    _content = "两小一大"; break;
                case 2:
                    _content = "两大一小"; break;
                case 3:
                    _content = "全大"; break;
            }
            results.Add(_content);

            return results;
        }

        /// <summary>
        /// Tallies each value's remainder mod 3. int.Parse throws on a non-numeric part.
        /// </summary>
        [ToolFunctionAttr("012路过滤-组选-(3D)", FilterType.ZuXuan_Filter012)]
        public static List<string> Filter_ZuXuan_Filter012Rule(string Number)
        {
            var numbers = Number.Split(',');
            string _content = "";
            int num0 = 0, num1 = 0, num2 = 0;
            foreach (var n in numbers)
            {
                var val = int.Parse(n);
                if (val % 3 == 0 ) num0++;
                if (val % 3 == 1 ) num1++;
                if (val % 3 == 2 ) num2++;
            }
            // The checks run in this order: two or more 0s first, then 1s, then 2s. For three
            // values, falling through all of them means one of each residue. For example, "3,6,4"
            // gives "2个0", "1,4,7" gives "3个1" and "0,1,2" gives "各1个".
            if (num0 == 3) _content = "3个0";
            else if (num0 == 2) _content = "2个0";
            else if (num1 == 3) _content = "3个1";
            else if (num1 == 2) _content = "2个1";
            else if (num2 == 3) _content = "3个2";
            else if (num2 == 2) _content = "2个2";
            else _content = "各1个";

            return new List<string> { _content };
        }
        #endregion

        #region 其他方式过滤 功能

        #region P3,P5,3D 公用走势图
        /// <summary>
        /// Builds one positional pattern string: 7–9 give 大, 3–6 give 中, and anything else,
        /// including 0–2 or an unlisted string, gives 小. For example, "1,5,8" gives "小中大".
        /// </summary>
        [ToolFunctionAttr("大中小过滤-(3D,P3)", FilterType.DaZhongXiaoFilter)]
        public static List<string> Filter_DaZhongXiaoRule(string number)
        {
            var daList = new List<string> { "7", "8", "9" };
            var zhongList = new List<string> { "3", "4", "5", "6" };
            var numbers = number.Split(',');
            var resultStr = "";
            foreach (var n in numbers)
            {
                if (daList.Contains(n))
                {
                    resultStr += "大";
                }
                else if (zhongList.Contains(n))
                {
                    resultStr += "中";
                }
                else
                {
                    resultStr += "小";
                }
            }

            return new List<string> { resultStr };
        }

        /// <summary>
        /// Builds a positional string with 5–9 as 大 and everything else as 小. For example, "2,5,9"
        /// gives "小大大".
        /// </summary>
        [ToolFunctionAttr("大小过滤-(3D,P3)", FilterType.DaXiaoFilter)]
        public static List<string> Filter_DaXiaoRule(string number)
        {
            var daxiaoList = new List<string> { "5", "6", "7", "8", "9" };
            var numbers = number.Split(',');
            var resultStr = "";
            List<string> results = new List<string>();
            foreach (var n in numbers)
            {
                if (daxiaoList.Contains(n))
                {
                    resultStr += "大";
                }
                else
                {
                    resultStr += "小";
                }
            }
            results.Add(resultStr);

            return results;
        }
        #endregion

        #region 数字统计比例: 格式 A1:A2

        /// <summary>
        /// Returns "big:small" counts over the sliced values. A value counts as 大 only when
        /// strictly above the threshold.
        /// </summary>
        [ToolFunctionAttr("大小比(数字类型比例,例:1:2)", FilterType.ProportionOfDaXiao)]
        public static List<string> Filter_ProportionOfDxRule(List<string> numSplits, TrendToolInfo content)
        {
            int szDaXiao = 0;
            // Id 150 uses threshold 6 and every other id uses 18. With threshold 6, "3,7,6,9,1"
            // has 7 and 9 above it, giving "2:3".
            if (content.Id == 150) //排列5
            {
                szDaXiao = 6;
            }
            else
            {
                szDaXiao = 18;//(PK10)
            }
            int daCount = 0, xiaoCount = 0;
            foreach (string val in numSplits)
            {
                if (TypeConverter.StrToInt(val) > szDaXiao)
                {
                    daCount++;
                }
                else
                {
                    xiaoCount++;
                }
            }

            List<string> results = new List<string>();
            results.Add(daCount + ":" + xiaoCount);
            return results;
        }

        [ToolFunctionAttr("连号组数", FilterType.LianHaoCount)]
        public static List<string> Filter_LianHaoCountRule(List<string> numSplits, TrendToolInfo content)
        {
            int lhCount = 0;
            // Counts adjacent pairs, in the given order, where the next value is exactly one more
            // than the previous. A run of three counts as 2. For example, "3,4,5,9" gives "2连号",
            // and descending steps such as "5,4" are not counted. The content argument is not read
            // here.
            for (int i = 0; i < numSplits.Count; i++)
            {
                if (i > 0 && (Convert.ToInt32(numSplits[i]) - Convert.ToInt32(numSplits[i - 1]) == 1))
                {
                    lhCount++;
                }
            }
            List<string> results = new List<string>();

            if (lhCount == 0)
            {
                results.Add("无连号");
            }
            else
            {
                results.Add(lhCount + "连号");
            }

            return results;
        }

        [ToolFunctionAttr("每注中尾数不相同的投注号码", FilterType.TzCount)]
        public static List<string> Filter_TzCountRule(List<string> numSplits)
        {
            // Collects the distinct last digits (value mod 10) and returns how many there are. For
            // example, "03,13,25" has last digits 3, 3 and 5, giving "2".
            List<int> items = new List<int>();
            for (int i = 0; i < numSplits.Count; i++)
            {
                if (!items.Contains(TypeConverter.StrToInt(numSplits[i]) % 10))
                {
                    items.Add(TypeConverter.StrToInt(numSplits[i]) % 10);
                }
            }

            List<string> results = new List<string>();
            results.Add(items.Count.ToString());
            return results;
        }

        #endregion

        #region 杀号过滤

        /// <summary>
        /// 杀号过滤
        /// </summary>
        /// <param name="OneNumber"></param>
        /// <param name="IsInclude"></param>
        /// <param name="FilterData"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        [ToolFunctionAttr("杀号过滤和不定位杀过滤-(3D,P3,P5)", FilterType.ShaHao_Filter)]
        public static List<string> Filter_ShaHaoRule(string OneNumber, bool IsInclude, List<string> FilterData, TrendToolInfo content)
        {
            List<string> numSplits = new List<string>(OneNumber.Split(','));
            if (content.IndexStart != -1 && content.IndexEnd != -1 && content.IndexEnd >= content.IndexStart)
            {
                int skip = content.IndexStart;
                int take = content.IndexEnd - content.IndexStart + 1;
                numSplits = numSplits.Skip(skip).Take(take).ToList();
            }

            return numSplits;
        }
        #endregion

        #region 和值过滤区
        /// <summary>
        /// 和值过滤区
        /// </summary>
        /// <param name="numSplits"></param>
        /// <param name="FilteData"></param>
        /// <returns></returns>
        [ToolFunctionAttr("和值过滤（区间段）", FilterType.hzSpanFilter)]
        public static List<string> Filter_hzSpanFilter(List<string> numSplits, List<string> FilteData)
        {
            // FilteData must hold at least one value, because Min and Max throw on an empty
            // sequence. Its smallest and largest values bound an inclusive range.
            List<int> filterList = new List<int>();
            foreach (var item in FilteData)
            {
                filterList.Add(TypeConverter.StrToInt(item));
            }
            int currentHz = 0;
            foreach (var item in numSplits)
            {
                currentHz += TypeConverter.StrToInt(item);
            }

            List<string> results = new List<string>();
            // When the sum falls in the range, the range minimum is returned, and it matches as
            // long as that value appears in filterData in the same written form. For example,
            // filterData "10","15" with a sum of 12 returns "10". Outside the range the result is
            // "", which matches only an empty filter value.
            if (currentHz >= filterList.Min() && currentHz <= filterList.Max())
            {
                results.Add(filterList.Min().ToString());
            }
            else
            {
                results.Add("");
            }

            return results;
        }
        #endregion

        #region 二码差过滤
        /// <summary>
        /// 二码差过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("二码差过滤-(3D,P3)", FilterType.ErMaChaFilter)]
        public static List<string> Filter_ErMaChaRule(string number)
        {
            // Takes every unordered pair (i<j) and collects the absolute differences as distinct
            // strings, so they can be compared with filterData. For example, "1,4,6" gives 3, 5
            // and 2.
            var numbers = new List<string>(number.Split(','));
            List<string> results = new List<string>();
            for (int i = 0; i < numbers.Count; i++)
            {
                for (int j = i + 1; j < numbers.Count; j++)
                {
                    string s = Math.Abs(int.Parse(numbers[i]) - int.Parse(numbers[j])).ToString();//这里要变为字符串
                    if (!results.Contains(s)) results.Add(s);
                }
            }

            return results;
        }
        #endregion

        #region 二码和过滤
        /// <summary>
        /// 二码和过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("二码和过滤-(3D,P3)", FilterType.ErMaHeFilter)]
        public static List<string> Filter_ErMaHeRule(string number)
        {
            // Collects the distinct sums of every unordered pair as strings. For example, "1,4,6"
            // gives 5, 7 and 10.
            var numbers = new List<string>(number.Split(','));
            List<string> results = new List<string>();
            for (int i = 0; i < numbers.Count; i++)
            {
                for (int j = i + 1; j < numbers.Count; j++)
                {
                    string s = (int.Parse(numbers[i]) + int.Parse(numbers[j])).ToString();  //这里要变为字符串
                    if (!results.Contains(s)) results.Add(s);
                }
            }

            return results;
        }
        #endregion

        #region 首位奇偶性
        /// <summary>
        /// 首位奇偶性规则
        /// </summary>
        /// <param name="numSplits"></param>
        /// <returns></returns>
        [ToolFunctionAttr("首位奇偶过滤", FilterType.SW_FirstJiOuFilter)]
        public static List<string> Filter_FirstJiOuFilter(List<string> numSplits)
        {
            // The sliced list must not be empty. The parity is coded as "1" for odd and "2" for
            // even, and filter values must use the same codes.
            string firstStr = numSplits[0];
            string firstStrParity = ""; //首位奇偶性

            if (TypeConverter.StrToInt(firstStr) % 2 == 0)
            {
                firstStrParity = "2";
            }
            else
            {
                firstStrParity = "1";
            }
            List<string> result = new List<string>();
            result.Add(firstStrParity);

            return result;
        }
        #endregion

        #region 末位奇偶性
        /// <summary>
        /// 末位奇偶性规则
        /// </summary>
        /// <param name="numSplits"></param>
        /// <returns></returns>
        [ToolFunctionAttr("末位奇偶过滤", FilterType.WS_LastJiOuFilter)]
        public static List<string> Filter_LastJiOuFilter(List<string> numSplits)
        {
            // Reads the last value of the slice, so the slice must keep at least one value. The
            // parity is coded as "1" for odd and "2" for even.
            string lastStr = numSplits[numSplits.Count-1];
            string lastStrParity = ""; //末位奇偶性
            //末位
            if (TypeConverter.StrToInt(lastStr) % 2 == 0)
            {
                lastStrParity = "2";
            }
            else
            {
                lastStrParity = "1";
            }

            List<string> result = new List<string>();
            result.Add(lastStrParity);

            return result;
        }
        #endregion

        #region 二码过滤
        /// <summary>
        /// 二码过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("二码过滤-(3D,P3)", FilterType.ErMaFilter)]
        public static List<string> Filter_ErMaRule(string number)
        {
            // Each pair is sorted before joining with no separator, so 5,1 and 1,5 both give "15".
            // For example, "5,1,5" yields {"15","55"}. The sort compares strings, not numbers.
            var numbers = new List<string>(number.Split(','));
            var results = new List<string>();
            for (int i = 0; i < numbers.Count; i++)
            {
                for (int j = i + 1; j < numbers.Count; j++)
                {
                    var s = string.Empty;
                    var cc = new List<string> { numbers[i], numbers[j] };
                    cc.Sort();
                    s = cc[0] + cc[1];
                    if (!results.Contains(s)) results.Add(s);
                }
            }
            return results;
        }
        #endregion

        #region 012路过滤
        /// <summary>
        /// 012路过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("012路过滤-(3D,P3))", FilterType.Filter012)]
        public static List<string> Filter_Filter012Rule(string number)
        {
            // Builds a positional residue pattern from each value mod 3. For example, "3,4,8"
            // gives "012".
            var numbers = number.Split(',');
            var resultStr = "";
            foreach (var n in numbers)
            {
                var val = int.Parse(n) % 3;
                resultStr += val.ToString();
            }

            List<string> results = new List<string>();
            results.Add(resultStr);

            return results;
        }
        #endregion

        #region 和值过滤
        /// <summary>
        /// 和值过滤
        /// </summary> 
        /// <param name="OneNumber"></param>
        /// <returns></returns>
        [ToolFunctionAttr("和值过滤-(3D,P3)", FilterType.HeZhiFilter)]
        public static List<string> Filter_HeZhiRule(string OneNumber)
        {
            // Sums all values and formats the result with at least two digits. For example, a sum
            // of 7 becomes "07", so single-digit sums in filterData need a leading zero.
            var numbers = OneNumber.Split(',');
            var num = 0;
            foreach (var n in numbers)
            {
                num += Convert.ToInt32(n);
            }

            List<string> result = new List<string>();
            var rs = num.ToString("00");

            result.Add(rs);
            return result;
        }
        #endregion

        #region 和尾过滤
        /// <summary>
        /// 和尾过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("和尾过滤-(3D,P3,P5)", FilterType.HeWeiFilter)]
        public static List<string> Filter_HeWeiRule(string number)
        {
            // Keeps only the last character of the decimal sum. For example, 4+5+9=18 gives "8".
            var numbers = number.Split(',');
            int num = 0; string rs;
            foreach (var n in numbers)
            {
                num += Convert.ToInt32(n);
            }
            rs = num.ToString();
            List<string> results = new List<string>();
            var result = rs.Substring(rs.Length - 1, 1);
            results.Add(result);

            return results;
        }
        #endregion

        #region 顺子过滤
        /// <summary>
        /// 顺子过滤
        /// </summary>
        /// <param name="OneNumber"></param>
        /// <param name="IsInclude"></param>
        /// <param name="FilterData"></param>
        /// <returns></returns>
        [ToolFunctionAttr("顺子过滤-(3D,P3)", FilterType.ShunZhi_Filter)]
        public static bool Filter_ShunZhiRule(string OneNumber, bool IsInclude, List<string> FilterData)
        {
            // FilterData must be non-empty. Its first value is a mode code of the kind
            // GetContentsData produces for this filter: "0" for no filtering, "1" for a full run
            // and "3" for a partial run.
            string content = FilterData.First();

            if (content == "0") return false;
            // Sorts the values numerically and compares only the first three, so the number needs
            // at least three parts. A true result means the number fits the chosen pattern.
            var numbers = new List<string>(OneNumber.Split(',')).OrderBy(x => int.Parse(x)).ToList();
            int a = Math.Abs(Convert.ToInt32(numbers[0]) - Convert.ToInt32(numbers[1]));
            int b = Math.Abs(Convert.ToInt32(numbers[1]) - Convert.ToInt32(numbers[2]));
            // A full run needs both gaps equal to 1. For example, "5,3,4" sorts to 3,4,5 and gives
            // true. Mode "3" only needs one gap of 1, so "1,2,7" gives true.
            if (content == "1")
            {
                if (a == b && a == 1)
                {
                    return true;
                }
            }
            else if (content == "3")
            {
                if (a == 1 || b == 1)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 跨度过滤
        /// <summary>
        /// 跨度过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("跨度过滤-(3D,P3)", FilterType.KuaDuFilter)]
        public static List<string> Filter_KuaDuRule(string number)
        {
            // Sorts the values numerically and returns the largest minus the smallest. For
            // example, "2,9,5" gives "7".
            var numbers = new List<string>(number.Split(',')).OrderBy(x => int.Parse(x)).ToList();
            var num = int.Parse(numbers[numbers.Count - 1]) - int.Parse(numbers[0]);

            List<string> result = new List<string>();
            var rs = num.ToString();
            result.Add(rs);
            return result;
        }
        #endregion

        #region 质合过滤
        /// <summary>
        /// 质合过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("质合过滤-(3D,P3)", FilterType.ZhiHeFilter)]
        public static List<string> Filter_ZhiHeRule(string number)
        {
            // Builds a positional string with 1,2,3,5,7 as 质 and every other value, including 0,
            // as 合. For example, "1,4,7" gives "质合质".
            var zhihe = new List<string> { "1", "2", "3", "5", "7" };
            var numbers = number.Split(',');
            var resultStr = "";
            foreach (var n in numbers)
            {
                if (zhihe.Contains(n))
                {
                    resultStr += "质";
                }
                else
                {
                    resultStr += "合";
                }
            }

            List<string> result = new List<string>();
            result.Add(resultStr);
            return result;
        }
        #endregion

        #region 奇偶过滤
        /// <summary>
        /// 奇偶过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("奇偶过滤-(3D,P3)", FilterType.JiOuFilter)]
        public static List<string> Filter_JiOuRule(string number)
        {
            // Builds a positional string of 奇 and 偶 by exact string match. For example, "2,3,8"
            // gives "偶奇偶".
            var jiou = new List<string> { "1", "3", "5", "7", "9" };
            var numbers = number.Split(',');
            var resultStr = "";
            foreach (var n in numbers)
            {
                if (jiou.Contains(n))
                {
                    resultStr += "奇";
                }
                else
                {
                    resultStr += "偶";
                }
            }
            List<string> result = new List<string>();
            result.Add(resultStr);
            return result;
        }


        #endregion

        #region 奇偶比过滤
        /// <summary>
        /// 奇偶比过滤规则
        /// </summary>
        /// <param name="numSplits"></param>
        /// <returns></returns>
        [ToolFunctionAttr("奇偶比过滤(数字类型比例,例:1:2)", FilterType.ProportionOfJiOu)]
        public static List<string> Filter_ProportionOfJiOuRule(List<string> numSplits)
        {
            // Returns the odd count first, then the even count, over the sliced values. For
            // example, "1,2,3,5" gives "3:1".
            int ji = 0; int ou = 0;

            foreach (string val in numSplits)
            {
                if (TypeConverter.StrToInt(val) % 2 == 0)
                {
                    ou++;
                }
                else
                {
                    ji++;
                }
            }

            List<string> results = new List<string>();
            results.Add(ji + ":" + ou);
            return results;


        }
        #endregion

        #region AC值过滤

        /// <summary>
        /// AC值过滤规则
        /// </summary>
        /// <param name="numSplits"></param>
        /// <returns></returns>
        [ToolFunctionAttr("AC值过滤", FilterType.AcErFilter)]
        public static List<string> Filter_ErAcRule(List<string> numSplits)
        {
            // GetCombination returns every pair "a,b" of the values, with each pair of positions
            // taken once.
            List<string> arr = GetCombination(numSplits, 2);

            ArrayList result = new ArrayList();
            // ac counts distinct absolute differences. ArrayList.Contains compares the boxed ints
            // by value, so repeated differences are not counted twice.
            int ac = 0;
            for (int i = 0; i < arr.Count; i++)
            {
                string[] item = arr[i].Split(',');
                int num = Math.Abs(Convert.ToInt32(item[0]) - Convert.ToInt32(item[1]));
                if (!result.Contains(num))
                {
                    ac++;
                    result.Add(num);
                }
            }
            List<string> results = new List<string>();
            // The AC value is the distinct-difference count minus (n-1). For example, "1,2,4,8"
            // has the differences 1,3,7,2,6,4, which are 6 distinct values, so the result is
            // 6-3=3.
            results.Add((ac - (numSplits.Count - 1)).ToString());

            return results;
        }

        /// <summary>
        /// Maps each value to its position and lets SelectN build the combinations. Dictionary.Add
        /// throws ArgumentException if data holds the same value twice. For example, [a,b,c] with
        /// count 2 yields "a,b", "a,c" and "b,c".
        /// </summary>
        static List<string> GetCombination(List<string> data, int count)
        {
            //循环条件
            Dictionary<string, int> dd = new Dictionary<string, int>();
            List<string> output = new List<string>();
            for (int i = 0; i < data.Count; i++)
            {
                //定义循环的条件
                dd.Add(data[i], i);
            }
            // Starts at level 1. With count 2 the first pass writes the pairs directly to output.
            SelectN(dd, data, count, 1, ref output);
            return output;
        }

        /// <summary>
        /// Extends each partial combination only with values at later positions than its stored
        /// index, so no combination repeats in a different order. Levels below count-1 go into ee
        /// for the next round. At the last level the results go to output instead, which leaves ee
        /// empty and ends the recursion.
        /// </summary>
        static void SelectN(Dictionary<string, int> dd, List<string> data, int count, int times, ref List<string> output)
        {
            //  创建临时存储排列基数
            Dictionary<string, int> ee = new Dictionary<string, int>();
            foreach (var entry in dd)
            {
                for (int i = (entry.Value + 1); i < data.Count; i++)
                {
                    if (times < count - 1)
                    {
                        ee.Add(entry.Key + "," + data[i], i);
                    }
                    else
                    {
                        output.Add(entry.Key + "," + data[i]);
                    }
                }
            }
            //递归终止的条件
            times += 1;
            if (ee.Count > 0) SelectN(ee, data, count, times, ref output);
        }
        #endregion

        #region 质合比
        /// <summary>
        /// 质合比
        /// </summary>
        /// <param name="numSplits"></param>
        /// <returns></returns>
        [ToolFunctionAttr("质合比(数字类型比例,例:1:2)", FilterType.ProportionOfZhiHe)]
        public static List<string> Filter_ProportionOfZhiHeRule(List<string> numSplits)
        {
            // The list holds 1 and the primes up to 31. Any value in it counts as 质, and every
            // other value, including 0, counts as 合. For example, "1,4,9,11" gives "2:2".
            int[] zhihe = new int[] { 1, 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31 };

            int zh = 0; int he = 0;
            foreach (string val in numSplits)
            {
                if (zhihe.Contains(TypeConverter.StrToInt(val)))
                {
                    zh++;
                }
                else
                {
                    he++;
                }
            }

            List<string> results = new List<string>();
            results.Add(zh + ":" + he);
            return results;
        }
        #endregion

        #region 和值012路过滤
        /// <summary>
        /// 和值012路过滤
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("和值012路过滤-(P5)", FilterType.HeZhi012Filter)]
        public static List<string> Filter_HeZhi012Rule(string number)
        {
            // Returns the sum mod 3 as "0", "1" or "2". For example, "3,4,8" sums to 15 and gives
            // "0". These codes match what GetContentsData makes of the 路和值 labels.
            var numbers = number.Split(',');
            var num = 0;
            foreach (var n in numbers)
            {
                num += Convert.ToInt32(n);
            }
            List<string> result = new List<string>();
            var rs = (num % 3).ToString();

            result.Add(rs);
            return result;
        }
        #endregion

        #region 0路组合式形态
        /// <summary>
        /// 0路组合式形态
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("0路组合式形态过滤-(P5)", FilterType.P5ZhuHe_012)]
        public static List<string> Filter_P5ZhuHe0Rule(string number)
        {
            // Sums the values and delegates with lu 0. The 1路 and 2路 variants below differ only in
            // the lu they pass.
            string results = string.Empty;
            var numbers = new List<string>(number.Split(','));
            var data = 0;
            foreach (var n in numbers)
            {
                data += Convert.ToInt32(n);
            }
            results = P5ZhuHe012Rule(data, 0, numbers);
            List<string> result = new List<string> { results };
            return result;
        }

        /// <summary>
        /// 1路组合式形态
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("1路组合式形态过滤-(P5)", FilterType.P5ZhuHe_1)]
        public static List<string> Filter_P5ZhuHe1Rule(string number)
        {
            string results = string.Empty;
            var numbers = new List<string>(number.Split(','));
            var data = 0;
            foreach (var n in numbers)
            {
                data += Convert.ToInt32(n);
            }
            // Passes lu 1, so a number whose sum is not 1 mod 3 gets "".
            results = P5ZhuHe012Rule(data, 1, numbers);
            List<string> result = new List<string> { results };
            return result;
        }

        /// <summary>
        /// 2路组合式形态
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [ToolFunctionAttr("2路组合式形态过滤-(P5)", FilterType.P5ZhuHe_2)]
        public static List<string> Filter_P5ZhuHe2Rule(string number)
        {
            string results = string.Empty;
            var numbers = new List<string>(number.Split(','));
            var data = 0;
            foreach (var n in numbers)
            {
                data += Convert.ToInt32(n);
            }
            // Passes lu 2. For example, "1,4,5,7,9" sums to 26, and 26 mod 3 = 2, so it qualifies
            // here.
            results = P5ZhuHe012Rule(data, 2, numbers);
            List<string> result = new List<string> { results };
            return result;
        }

        #endregion


        #region 组合选项-特殊方式
        /// <summary>
        /// 组合选项-特殊方式
        /// </summary>
        /// <param name="numbers"></param>
        /// <param name="ft"></param>
        /// <param name="isSave"></param>
        /// <param name="jObject"></param>
        [ToolFunctionAttr("组合选项-特殊方法-(3D,P3)", FilterType.ZuHeFilter)]
        public static void SpecialFilter_ZuHeFilter(ref List<string> numbers, FilterType ft, bool isSave, JObject jObject)
        {
            // Each checkbox value is mapped to the number of equal digit pairs in a three-digit
            // number: 组六 = 0 pairs, 组三 = 1 pair, 豹子 = 3 pairs. Two equal pairs cannot occur among
            // three digits. A key missing from jObject, or no jObject, reads as "".
            string baoZiStr = "";
            // These are the JObject keys checked for group-type choices. Any combination of them
            // may be set.
            string[] zuheJiaTypeNames = new string[]
            {
                "zuhe3",
                "zuhe6",
                "baozi"
            };
            foreach (var typeName in zuheJiaTypeNames)
            {
                // Other non-empty values pass through unchanged and must parse as integers at the
                // split step below.
                var value = jObject?[typeName]?.ToString() ?? "";
                if (value == "组三") value = "1";
                else if (value == "组六") value = "0";
                else if (value == "豹子") value = "3";
                // Collects the chosen pair counts. For example, choosing 组三 and 组六 builds "1,0,".
                baoZiStr += string.IsNullOrEmpty(value) ? "" : (value + ",");
            }
            // An empty string means no group type was chosen, so the type step leaves the list as
            // it is.
            if (!string.IsNullOrEmpty(baoZiStr))
            {
                int val = 0;
                List<string> values;
                for (int i = 0; i < numbers.Count; i++)
                {
                    values = new List<string>(numbers[i].Split(','));
                    val = 0;
                    // Each candidate needs at least three parts. For example, "3,3,5" gives val 1
                    // (组三), "3,3,3" gives 3 (豹子) and "1,2,3" gives 0 (组六).
                    if (values[0] == values[1]) val += 1;
                    if (values[1] == values[2]) val += 1;
                    if (values[0] == values[2]) val += 1;

                    var pairCounts = new List<int>(baoZiStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
                    if (!pairCounts.Contains(val))
                    {
                        // Removing at i and then stepping i back makes the loop revisit the
                        // element that slid into slot i. The other in-place filters use the same
                        // step.
                        numbers.RemoveAt(i);
                        i--;
                    }
                }
            }

            // "组选" or "1" turns on de-duplication by digit set. The first candidate in each set is
            // kept and later permutations are dropped. For example, "3,5,3" is removed after
            // "5,3,3", since both sort to "3,3,5".
            var zuhe = jObject?["zuhe"]?.ToString() ?? "";
            if ("组选" == zuhe) zuhe = "1";
            if (zuhe == "1")
            {
                List<string> no = new List<string>();
                for (int i = 0; i < numbers.Count; i++)
                {
                    var info = new List<string>(numbers[i].Split(','));
                    info.Sort();
                    var str = string.Join(",", info.ToArray());
                    if (!no.Contains(str))
                    {
                        no.Add(str);
                    }
                    else
                    {
                        numbers.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        #endregion

        #region 胆码过滤
        /// <summary>
        /// 胆码过滤规则
        /// </summary>
        /// <param name="id"></param>
        /// <param name="numbers"></param>
        /// <param name="filterType"></param>
        /// <param name="isSave"></param>
        /// <param name="jObject"></param>
        [ToolFunctionAttr("胆码过滤和不定位胆码过滤-(3D,P3)", FilterType.DanMa_Filter)]
        public static void SpecialFilter_DanMa(int id, ref List<string> numbers, FilterType filterType, bool isSave, JObject jObject)
        {
            // An empty list returns at once, before any cache lookup.
            if (numbers.Count < 1) return;
            TrendToolInfo toolInfo = new TrendToolInfo();
            toolInfo.Id = id;
            // Fetches the child items of the tool id from the cache. Only CheckItem entries with a
            // parent (ParentID not -1) are treated as 胆码 inputs.
            List<TrendToolInfo> list = Caches.GetTrendToolChildList(toolInfo).ToList();
            List<TrendToolInfo> toolChildInfoList = list.FindAll(x => x.FilterCodeType == FilterCodeType.CheckItem && x.ParentID != -1);
            // Three items mean positional mode, with the first, second and third items in list
            // order applying to positions 0, 1 and 2. Any count other than 1 or 3 leaves the list
            // unchanged.
            if (toolChildInfoList.Count == 3)
            {
                string LeftContents = GetContentsData(toolChildInfoList[0], filterType, jObject);
                string CenterContents = GetContentsData(toolChildInfoList[1], filterType, jObject);
                string RightContents = GetContentsData(toolChildInfoList[2], filterType, jObject);

                // All three inputs empty means no filtering.
                if ((LeftContents + CenterContents + RightContents).Length < 1)
                    return;

                for (int i = 0; i < numbers.Count; i++)
                {
                    string newno = numbers[i];

                    string[] nums = newno.Split(',');

                    // A candidate survives when any non-empty position input contains that
                    // position's digit, tested with an ordinal substring search. For example, Left
                    // "1,5" keeps "5,0,2". Each candidate needs at least three parts.
                    bool isMatch = (!string.IsNullOrEmpty(LeftContents) && LeftContents.IndexOf(nums[0], StringComparison.Ordinal) != -1)
                        || (!string.IsNullOrEmpty(CenterContents) && CenterContents.IndexOf(nums[1], StringComparison.Ordinal) != -1)
                        || (!string.IsNullOrEmpty(RightContents) && RightContents.IndexOf(nums[2], StringComparison.Ordinal) != -1);

                    if (!isMatch)
                    {
                        numbers.RemoveAt(i);
                        i--;
                    }
                }
            }
            else if (toolChildInfoList.Count == 1)
            {
                // Single-item mode ignores position. A blank input leaves the list unchanged.
                string Contents = GetContentsData(toolChildInfoList[0], filterType, jObject);
                if (string.IsNullOrWhiteSpace(Contents))
                {
                    return;
                }
                List<string> content = Contents.Split(',').ToList();
                for (int i = 0; i < numbers.Count; i++)
                {
                    List<string> nums = numbers[i].Split(',').ToList();
                    // Keeps a candidate that shares at least one exact value with the chosen list.
                    // For example, the choice "2,7" keeps "1,7,9" and drops "1,3,9".
                    if (!content.Intersect(nums).Any())
                    {
                        numbers.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        #endregion

        #region 双色球中六保五选项
        /// <summary>
        /// 双色球中六保五选项
        /// </summary>
        /// <param name="id"></param>
        /// <param name="numbers"></param>
        /// <param name="filterType"></param>
        /// <param name="isSave"></param>
        /// <param name="jObject"></param>
        [ToolFunctionAttr("双色球中六保五", FilterType.ZlBwFilter)]
        public static void SpecialFilter_ZlBwFilter(int id, ref List<string> numbers, FilterType filterType, bool isSave, JObject jObject)
        {
            TrendToolInfo toolInfo = new TrendToolInfo();
            toolInfo.Id = id;

            List<TrendToolInfo> list = Caches.GetTrendToolChildList(toolInfo).ToList();
            // Unlike the 胆码 filter, this does not check ParentID. At least one CheckItem must
            // exist, or the index [0] throws.
            List<TrendToolInfo> toolChildInfoList = list.FindAll(x => x.FilterCodeType == FilterCodeType.CheckItem);
            string Contents = GetContentsData(toolChildInfoList[0],filterType,jObject);
            List<string> content = Contents.Split(',').ToList();
            // No chosen numbers leaves the list unchanged.
            if (string.IsNullOrEmpty(Contents))
                return;
            if (content.Count < 8 || content.Count > 20)
            {
                // An out-of-range count is reported by appending this message as an extra entry in
                // numbers, not by throwing.
                numbers.Add("红球基本号只能是8至20个，请返回重新选号...");
                return;
            }
            ///红6蓝1中4(不改变结果)

            #region 算码方法
            string strR = string.Empty;

            // StringBuilder.Replace changes the builder it is called on and returns that same
            // builder. The line breaks in the referenced table therefore become five-space runs in
            // place.
            StringBuilder strBuilder = TrendChartBaseCode.BASE_SSQ_CODE;

            strBuilder = strBuilder.Replace("\n", "     ");
            // The table is split into comma-separated blocks, and c-8 picks the block for the
            // chosen count. For example, 8 chosen numbers use block 0 and 20 use block 12.
            string[] IChk = strBuilder.ToString().Split(',');

            int c = content.Count;
            // The five-space runs, which were line breaks, become '+' row separators inside the
            // chosen block.
            string[] IChks1 = IChk[c - 8].Replace("     ", "+").Split('+');

            int iChr = 0;
            int iMod = 6;
            for (int i = 0; i < IChks1.Length; i++)
            {
                // Each row is split on single spaces, and empty tokens are skipped. Every
                // remaining token is a 1-based index into content, so a token of 1 takes the first
                // chosen number.
                string[] IChks2 = IChks1[i].Replace(" ", "+").Split('+');
                for (int j = 0; j < IChks2.Length; j++)
                {
                    if (IChks2[j].Trim().Length > 0)
                    {
                        iChr++;
                        strR += content[Convert.ToInt32(IChks2[j]) - 1];
                        // Every sixth number closes a ticket with '+', and the others are joined
                        // with ','. For example, six tokens give "a,b,c,d,e,f+".
                        if (iChr % iMod == 0)
                        {
                            strR += "+";
                        }
                        else
                        {
                            strR += ",";
                        }
                    }
                }
            }

            // Drops the trailing separator left by the last number, then splits the result into
            // tickets.
            strR = strR.Substring(0, strR.Length - 1);

            string[] strings = strR.Split('+');
            foreach (string s in strings)
            {
                // Tickets are appended after any entries already in numbers.
                numbers.Add(s);
            }
            #endregion
        }

        /// <summary>
        /// The setting is read from jObject under "FilterName_" plus the item id, with all spaces
        /// removed. A missing key, or no jObject, reads as "".
        /// </summary>
        private static string GetContentsData(TrendToolInfo content, FilterType filterType, JObject jObject)
        {
            string filterName = "FilterName_" + content.Id;
            string Contents = (jObject?[filterName]?.ToString() ?? "").Trim().Replace(" ", "");
            // Maps display labels to the codes the rules compare against. For HeZhi012Filter,
            // unmatched text stays as read. For ShunZhi_Filter, anything other than the two
            // labels, including "", becomes "0". Every other filter type gets the text as read.
            switch (filterType)
            {
                case FilterType.HeZhi012Filter:     //和值012路过滤
                    if (Contents == "0路和值")
                    {
                        Contents = "0";
                    }
                    else if (Contents == "1路和值")
                    {
                        Contents = "1";
                    }
                    else if (Contents == "2路和值")
                    {
                        Contents = "2";
                    }
                    break;
                case FilterType.ShunZhi_Filter:     //顺子过滤
                    if ("过滤顺子" == Contents)
                    {
                        Contents = "1";
                    }
                    else if ("过滤半顺子" == Contents)
                    {
                        Contents = "3";
                    }
                    else
                        Contents = "0";
                    break;
            }
            return Contents;
        }
        #endregion

        #region 七乐彩中七保六选项
        /// <summary>
        /// Works like the 中六保五 option with a different base table and seven numbers per ticket. The
        /// main difference is that an empty choice is reported as a message entry instead of
        /// returning silently.
        /// </summary>
        [ToolFunctionAttr("七乐彩中七保六", FilterType.ZqBlFilter)]
        public static void SpecialFilter_ZqBlFilter(int id, ref List<string> numbers, FilterType filterType, bool isSave, JObject jObject)
        {
            TrendToolInfo toolInfo = new TrendToolInfo();
            toolInfo.Id = id;

            List<TrendToolInfo> list = Caches.GetTrendToolChildList(toolInfo).ToList();
            List<TrendToolInfo> toolChildInfoList = list.FindAll(x => x.FilterCodeType == FilterCodeType.CheckItem);
            string Contents = GetContentsData(toolChildInfoList[0], filterType, jObject);
            List<string> content = Contents.Split(',').ToList();

            ///红8蓝1中7(不改变结果)
            string[] strings = Contents.Split(',');
            // Contents is split before this check, but only the emptiness test decides whether the
            // message is added.
            if (string.IsNullOrEmpty(Contents))
            {
                numbers.Add("没有选择红球基本号码，请重新选择...");
                return;
            }
            // Accepts 8 to 20 chosen numbers, so c-8 below indexes a block from 0 to 12.
            if (strings.Length < 8 || strings.Length > 20)
            {
                numbers.Add("红球基本号只能是8至20个，请返回重新选号...");
                return;
            }

            #region 算码

            string strR = string.Empty;

            StringBuilder strBuilder = TrendChartBaseCode.BSAE_QLC_CODE;

            strBuilder = strBuilder.Replace("\n", "     ");
            string[] IChk = strBuilder.ToString().Split(',');

            int c = content.Count;

            string[] IChks1 = IChk[c - 8].Replace("     ", "+").Split('+');

            int iChr = 0;
            // Every seventh number closes a ticket.
            int iMod = 7;
            for (int i = 0; i < IChks1.Length; i++)
            {
                string[] IChks2 = IChks1[i].Replace(" ", "+").Split('+');
                for (int j = 0; j < IChks2.Length; j++)
                {
                    if (IChks2[j].Trim().Length > 0)
                    {
                        iChr++;
                        strR += content[Convert.ToInt32(IChks2[j]) - 1];
                        if (iChr % iMod == 0)
                        {
                            strR += "+";
                        }
                        else
                        {
                            strR += ",";
                        }
                    }
                }
            }

            strR = strR.Substring(0, strR.Length - 1);

            string[] articles = strR.Split('+');

            // The finished tickets are appended after any existing entries.
            numbers.AddRange(articles);
            #endregion

        }
        #endregion

        #region 大乐透5保4旋转矩阵
        /// <summary>
        /// Builds 5-number tickets from 7 to 18 chosen numbers using the base table. Unlike the
        /// other two matrix options, it replaces numbers instead of appending to it.
        /// </summary>
        [ToolFunctionAttr("大乐透5保4旋转矩阵", FilterType.Dlt5b4Filter)]
        public static void SpecialFilter_Dlt5b4Filter(int id, ref List<string> numbers, FilterType filterType, bool isSave, JObject jObject)
        {
            string strR = string.Empty;

            TrendToolInfo toolInfo = new TrendToolInfo();
            toolInfo.Id = id;

            List<TrendToolInfo> list = Caches.GetTrendToolChildList(toolInfo).ToList();
            List<TrendToolInfo> toolChildInfoList = list.FindAll(x => x.FilterCodeType == FilterCodeType.CheckItem);

            string Contents = GetContentsData(toolChildInfoList[0], filterType, jObject);
            string[] dltItemsl = Contents.Split(',');

            ///红7蓝1中5(不改变结果)
            if (string.IsNullOrEmpty(Contents))
            {
                numbers.Add("没有选择红球基本号码，请重新选择...");
                return;
            }
            // An out-of-range count is reported as an appended message entry.
            if (dltItemsl.Length < 7 || dltItemsl.Length > 18)
            {
                numbers.Add("红球基本号只能是7至18个，请返回重新选号...");
                return;
            }

            ///计算方法

            StringBuilder strBuilder = TrendChartBaseCode.BASE_DLT_CODE;

            strBuilder = strBuilder.Replace("\n", "     ");
            string[] IChk = strBuilder.ToString().Split(',');

            // Length-7 picks the block, so 7 chosen numbers use block 0. The split is on the text
            // "/n". Because line breaks are already five spaces, the row breaks are handled by the
            // inner space split, whose empty tokens are skipped.
            string[] IChks1 = IChk[dltItemsl.Length - 7].Replace("/n", "+").Split('+');
            int iChr = 0;
            for (int i = 0; i < IChks1.Length; i++)
            {
                string[] IChks2 = IChks1[i].Replace(" ", "+").Split('+');
                for (int j = 0; j < IChks2.Length; j++)
                {
                    if (IChks2[j].Trim().Length > 0)
                    {
                        iChr++;
                        strR += dltItemsl[Convert.ToInt32(IChks2[j]) - 1];
                        // Every fifth number closes a ticket with '+'.
                        if (iChr % 5 == 0)
                        {
                            strR += "+";
                        }
                        else
                        {
                            strR += ",";
                        }
                    }
                }
            }
            // Assigning through ref replaces the caller's list. RemoveEmptyEntries drops the empty
            // piece after the final '+'.
            numbers = strR.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
        #endregion

        #region 和选通用方法
        /// <summary>
        /// 运算排列数字
        /// </summary>
        /// <param name="data">和选数</param>
        /// <param name="lu">几路</param>
        /// <param name="nums">号码</param>
        /// <returns></returns>
        static private string P5ZhuHe012Rule(int data, int lu, List<string> nums)
        {
            // Returns "" unless the sum's residue mod 3 equals lu, which sends non-matching
            // numbers to an empty result.
            string results = string.Empty;
            if (data % 3 == lu)
            {
                int num;
                List<int> datas = new List<int>();
                for (int i = 0; i < nums.Count; i++)
                {
                    num = Convert.ToInt32(nums[i]) % 3;
                    datas.Add(num);
                }
                // Sorting the residues makes the pattern ignore position. For example, "1,4,5,7,9"
                // has residues 1,1,2,1,0, which give "01112" for lu 2.
                datas.Sort();
                try
                {
                    // Only the first five sorted residues are used. With fewer than five values,
                    // the index throws, the catch writes the message to the console and "" is
                    // returned.
                    results = datas[0].ToString() + datas[1].ToString() + datas[2].ToString() + datas[3].ToString() + datas[4].ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return results;
        }
        #endregion

        #endregion

        #endregion

        #region 公用过滤方法
        /// <summary>
        /// 检查是否包含
        /// </summary>
        /// <param name="isInclude"></param>
        /// <param name="results"></param>
        /// <param name="filterList"></param>
        /// <returns></returns>
        private static bool IncludeFilter(bool isInclude, List<string> results, List<string> filterList)
        {
            // Include mode returns true only when none of the rule's strings appear in the filter
            // values. Exclude mode returns true when at least one does. For example, filter {"07"}
            // and results {"07"} give false in include mode and true in exclude mode. Matching is
            // exact string equality.
            bool result = false;
            if (isInclude)
            {
                if (!filterList.Intersect(results).Any())
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                if (filterList.Intersect(results).Any())
                {
                    result = true;
                }
            }

            return result;
        }

        #endregion
    }
}
