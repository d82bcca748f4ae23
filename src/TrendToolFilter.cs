/*
 * Narrows a list of candidate number strings by applying, in turn, each active top-level filter
 * configured for a page, using the selections the page submitted as a JObject. RunPageFilter sends
 * each filter either to a dedicated TrendToolRule method or to RunFilter. RunFilter reads each
 * child condition's selection through GetContentsData and removes the numbers that
 * TrendToolRule.NumberIsNeed flags. The same list is passed by ref throughout, so each filter sees
 * only what earlier filters left, and the order returned by the cache decides the sequence.
 */
using Lottery.Data.Caches;
using Lottery.Entity.TrendTool;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lottery.TrendTool
{
    /// <summary>
    /// 预测工具筛选处理
    /// </summary>
    public class TrendToolFilter
    {
        /// <summary>
        /// 进行条件过滤
        /// </summary>
        /// <param name="pageId">运行的分析工具界面ID</param>
        /// <param name="numbers">需要过滤的数据</param>
        /// <param name="jObject">已经在界面上选择的条件</param>
        /// <returns>过滤筛选后的列表</returns>
        public static List<string> RunPageFilter(int pageId, List<string> numbers, JObject jObject)
        {
            // ParentID -1 limits this to top-level filters; their child conditions are loaded only
            // in the default branch.
            var ls = Caches.GetTrendToolList(new TrendToolInfo { PageID = pageId, ParentID = -1, Status = FilterStatus.Normal }).ToList();
            foreach (var item in ls)
            {
                switch (item.FilterFunEnum)
                {
                    // Filters marked NoSetUp leave the list unchanged.
                    case FilterType.NoSetUp:
                        break;
                    case FilterType.ZuHeFilter:
                        TrendToolRule.SpecialFilter_ZuHeFilter(ref numbers, item.FilterFunEnum, item.IsSaveData, jObject);
                        break;
                    case FilterType.ZL_BW_Frequency:
                        TrendToolRule.SpecialFilter_ZlBwFilter(item.Id, ref numbers, item.FilterFunEnum, item.IsSaveData, jObject);
                        break;
                    case FilterType.ZQBL:
                        TrendToolRule.SpecialFilter_ZqBlFilter(item.Id, ref numbers, item.FilterFunEnum, item.IsSaveData, jObject);
                        break;
                    case FilterType.DLT_ZHoumaOffset:
                        TrendToolRule.SpecialFilter_Dlt5b4Filter(item.Id, ref numbers, item.FilterFunEnum, item.IsSaveData, jObject);
                        break;
                    case FilterType.DanMa:
                        TrendToolRule.SpecialFilter_DanMa(item.Id, ref numbers, item.FilterFunEnum, item.IsSaveData, jObject);
                        break;
                    default://根据条件进行筛选
                        var freInfo = new TrendToolInfo { Id = item.Id };
                        // Generic filters keep their conditions as child records of the tool,
                        // looked up by its Id.
                        List<TrendToolInfo> childs = Caches.GetTrendToolChildList(freInfo).ToList();
                        RunFilter(childs, ref numbers, item.FilterFunEnum, item.IsSaveData, jObject);
                        break;
                }
            }
            return numbers;
        }

        /// <summary>
        /// 按照条件过滤器进行过滤条件
        /// </summary>
        /// <param name="childs">条件</param>
        /// <param name="numbers">需要过滤的集合</param>
        private static void RunFilter(List<TrendToolInfo> childs, ref List<string> numbers, FilterType filterType, bool isSave, JObject jObject)
        {
            // This check runs only once, so if one condition empties the list, later conditions
            // still reach RunSave when saving is on.
            if (numbers.Count < 1)
                return;
            // Only the first IsInclude child is used, and its data is shared by every condition
            // below.
            var includeItem = childs.Find(x => x.FilterCodeType == FilterCodeType.IsInclude);
            var includeData = ToolCommFilter.GetIncludeData(includeItem);
            var itemContents = childs.FindAll(x => x.FilterCodeType == FilterCodeType.ItemContent);
            foreach (var content in itemContents)
            {
                var contentData = GetContentsData(content, filterType, jObject);
                // Empty means no selection for this condition, so it removes nothing.
                if (string.IsNullOrEmpty(contentData))
                    continue;
                if (IsAllow(contentData))
                    continue;

                // RemoveEmptyEntries drops the trailing comma that GetContentsData leaves, so
                // "0,2," yields ["0","2"].
                List<string> conts = new List<string>(contentData.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                if (conts.Count < 1)
                    continue;

                //保存统计数据
                if (isSave)
                {
                    // Saving receives only the include data and this selection, not the remaining
                    // numbers.
                    TrendToolSave.RunSave(includeData, conts, filterType);
                }

                //开始核心的过滤条件处理 
                for (int i = 0; i < numbers.Count; i++)
                {
                    var number = numbers[i];
                    // A true result means the number fails this condition and is dropped.
                    bool isNeed = TrendToolRule.NumberIsNeed(number, includeData, conts, content, filterType);
                    if (isNeed)
                    {
                        numbers.RemoveAt(i);
                        // After RemoveAt the next number shifts into index i, so i steps back. For
                        // example, removing b from [a,b,c] at i=1 sets i to 0, and the loop's i++
                        // then visits c at index 1.
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// 判断条件是否为不限，如果为不限那么也不需要再进行筛选处理 单独判断是为了增加效率，不让过滤方法去做重复操作
        /// </summary>
        /// <param name="contentData"></param>
        /// <returns></returns>
        private static bool IsAllow(string contentData)
        {
            // The value is compared after spaces are stripped, so " 不限 " also matches, and that
            // condition is skipped.
            return contentData == "不限";
        }

        /// <summary>
        /// 从界面获取过滤器的数据
        /// </summary>
        /// <returns></returns>
        private static string GetContentsData(TrendToolInfo content, FilterType filterType, JObject jObject)
        {
            // The key matches the control name TrendToolHtml writes, FilterName_ plus the
            // condition Id.
            string paraname = "FilterName_" + content.Id;
            // Spaces are stripped so the value matches the fixed labels compared below. A missing
            // "FilterName_{Id}" key, or no jObject, reads as "".
            string contentData = (jObject?[paraname]?.ToString() ?? "").Trim().Replace(" ", "");
            switch (filterType)
            {
                case FilterType.SZQHE:
                    // Each known label maps to its digit plus a comma, so "0路和值,2路和值" becomes
                    // "0,2,". Unknown labels are dropped, and if none match the result is empty
                    // and RunFilter skips the condition.
                    var splits = contentData.Split(new char[] { ',' }).ToList();
                    contentData = "";
                    foreach (var item in splits)
                    {
                        if (item == "0路和值")
                            contentData += "0,";
                        else if (item == "1路和值")
                            contentData += "1,";
                        else if (item == "2路和值")
                            contentData += "2,";
                    }
                    break;
                case FilterType.SzQSShunZi://顺子
                    // Any other value, including no selection, becomes "0", so this condition is
                    // never skipped as empty.
                    if ("过滤顺子" == contentData )
                        contentData = "1";
                    else if ("过滤半顺子" == contentData)
                        contentData = "3";
                    else
                        contentData = "0";
                    break;
            }
            return contentData;
        }
    }
}
