using Lottery.Entity.TrendTool;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Lottery.TrendTool
{
    /// <summary>
    /// Implementations take pageId to select the strategy, and pageGroup to select the game group.
    /// RunFilter returns the candidate schemes that pass the settings in jObject. CreateHTML builds
    /// the trend page.
    /// </summary>
    public interface ITrendTool
    {
        /// <summary>
        /// 生成趋势
        /// </summary>
        /// <returns></returns>
        string CreateHTML(int pageId, bool isPreview,int pageGroup);
        /// <summary>
        ///  执行具体筛选,策略核心方法
        ///  pageId 当前编号  2线升级策略 7互为因果 8平衡复式 10定临界
        /// </summary>
        /// <param name="numbers">方案列表</param>
        /// <param name="jObject">方案参数</param>
        /// <param name="pageGroup">彩种分组</param>
        /// <returns></returns>
        List<string> RunFilter(int pageId, List<string> numbers, JObject jObject, int pageGroup);
    }
}
