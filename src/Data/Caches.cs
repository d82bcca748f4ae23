/*
 * Loads tool entries, 3D draws and P3 draws from JSON files under App_Data in the run directory
 * the first time each list is asked for. Each list is then kept in a static field for the rest of
 * the process. The tool-entry queries filter and order that one shared list. A read that throws
 * leaves its field null, so the next call reads the file again.
 */
using Lottery.Entity.Lottery;
using Lottery.Entity.TrendTool;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lottery.Data.Caches
{
    /// <summary>
    /// 数据缓存：走势工具条目和开奖号码，从运行目录 App_Data 下的 JSON 文件读取一次
    /// </summary>
    public class Caches
    {
        private static List<TrendToolInfo> trendTools;
        private static List<FC3DInfo> fc3dList;
        private static List<TCP3Info> tcp3List;

        #region 走势工具
        /// <summary>
        /// 工具页 filter.PageID 中状态为 filter.Status 的条目；filter.ParentID 不为 0 时只取其下级，按 ToolOrder 排序
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <returns></returns>
        public static List<TrendToolInfo> GetTrendToolList(TrendToolInfo filter)
        {
            // ParentID 0 in the filter means any parent: for example, PageID 1 with ParentID 0
            // returns every entry of page 1 that has the given status.
            return GetTrendTools().Where(x => x.PageID == filter.PageID && x.Status == filter.Status
                && (filter.ParentID == 0 || x.ParentID == filter.ParentID)).OrderBy(o => o.ToolOrder).ToList();
        }

        /// <summary>
        /// 父级为 filter.Id 的条目，按 ToolOrder 排序
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <returns></returns>
        public static List<TrendToolInfo> GetTrendToolChildList(TrendToolInfo filter)
        {
            // Matches on Id alone; the filter's PageID and Status are not checked.
            return GetTrendTools().Where(x => x.ParentID == filter.Id).OrderBy(o => o.ToolOrder).ToList();
        }

        private static List<TrendToolInfo> GetTrendTools()
        {
            return trendTools ??= Read<TrendToolInfo>("TrendTool.json");
        }
        #endregion

        #region 开奖号码
        /// <summary>
        /// 福彩3D开奖号码(FC3D.json)
        /// </summary>
        /// <returns></returns>
        public static List<FC3DInfo> GetFC3DList()
        {
            return fc3dList ??= Read<FC3DInfo>("FC3D.json");
        }

        /// <summary>
        /// 体彩排列3开奖号码(TCP3.json)
        /// </summary>
        /// <returns></returns>
        public static List<TCP3Info> GetTCP3List()
        {
            return tcp3List ??= Read<TCP3Info>("TCP3.json");
        }
        #endregion

        private static List<T> Read<T>(string fileName)
        {
            // Resolved against AppContext.BaseDirectory, not the working directory.
            string path = Path.Combine(AppContext.BaseDirectory, "App_Data", fileName);
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
        }
    }
}
