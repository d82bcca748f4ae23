using Lottery.Entity.TrendTool;
using System.Collections.Generic;

namespace Lottery.TrendTool
{
    /// <summary>
    /// RunSave has an empty body, so calling it stores nothing and has no side effects, whatever
    /// the include flag, data or filter type.
    /// </summary>
    public class TrendToolSave
    {
        /// <summary>
        /// 新方法存储数据
        /// </summary>
        /// <param name="include"></param>
        /// <param name="data"></param>
        /// <param name="ft"></param>
        internal static void RunSave(bool include, List<string> data, FilterType ft)
        {
        }
    }
}
