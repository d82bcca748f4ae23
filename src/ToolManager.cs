/*
 * Concrete trend tool that passes both jobs on: CreateHTML asks TrendToolHtml for the page's tools
 * HTML, and RunFilter hands the page, numbers and JSON to TrendToolFilter.
 */
using Lottery.Entity.TrendTool;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Lottery.TrendTool
{
    /// <summary>
    /// 走势工具管理器
    /// </summary>
    public  class ToolManager : ATrendTool, ITrendTool
    {
        /// <summary>
        /// isPreview and pageGroup are not used. The default value applies only when the call goes
        /// through a ToolManager reference.
        /// </summary>
        public override string CreateHTML(int pageId, bool isPreview, int pageGroup=0)
        {
            try
            {
                return TrendToolHtml.GetToolsHtml(pageId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// areaNum is not forwarded, so only pageId, numbers and jObject affect the filter.
        /// </summary>
        public override List<string> RunFilter(int pageId, List<string> numbers, JObject jObject=null, int areaNum=0)
        {
            try
            {
                return TrendToolFilter.RunPageFilter(pageId, numbers, jObject);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
