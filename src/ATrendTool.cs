/*
 * Abstract base for trend tools. Subclasses must render a page's tool HTML and filter a list of
 * numbers for a page, both keyed by pageId.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Lottery.TrendTool
{
    /// <summary>
    /// 走势工具基类
    /// </summary>
    public abstract class ATrendTool : ITrendTool
    {
        #region 抽象方法
        public abstract string CreateHTML(int pageId, bool isPreview, int pageGroup);

        public abstract List<string> RunFilter(int pageId, List<string> numbers, JObject jObject, int pageGroup);

        #endregion
    }
}
