/*
 * Builds the HTML form controls for a page's filters from cached TrendToolInfo records, nesting
 * child filters inside their parent's markup. GetToolsHtml renders each top-level filter in
 * ToolOrder through GetToolHtml. GetToolHtml renders the parent with GetHTML, then fills its
 * #@@paracontent placeholder with each child's markup, recursing for children that have children
 * of their own. GetHTML fills a record's template and names its controls FilterName_ plus the
 * record Id, the key that TrendToolFilter reads back from the submitted JObject.
 */
using Lottery.Data.Caches;
using Lottery.Entity.TrendTool;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Lottery.TrendTool
{
    /// <summary>
    /// html 构造
    /// </summary>
    public class TrendToolHtml
    {
        /// <summary>
        /// These are the placeholders substituted in templates; content marks where child markup is
        /// inserted.
        /// </summary>
        private static string name = "#@@paraname";
        private static string id = "#@@paraid";
        private static string value = "#@@paravalue";
        private static string content = "#@@paracontent";

        /// <summary>
        /// 模板HTML集合
        /// </summary>
        protected static Dictionary<int, string> TemplateHtml = new Dictionary<int, string>();

        /// <summary>
        /// All members are static, and this private constructor prevents instances.
        /// </summary>
        private TrendToolHtml() { }

        /// <summary>
        /// 获取 pageId 控件HTML
        /// </summary>
        /// <returns></returns>
        /// <param name="pageId"></param>
        public static string GetToolsHtml(int pageId)
        {
            StringBuilder sb = new StringBuilder();
            // No ParentID condition is applied, so records at every level load at once and the
            // tree is built from this list.
            var ls = Caches.GetTrendToolList(new TrendToolInfo { PageID = pageId, Status = FilterStatus.Normal }).ToList();
            var parents = ls.FindAll(x => x.ParentID == -1).OrderBy(o => o.ToolOrder).ToList();
            foreach (var parent in parents)
            {
                var items = ls.FindAll(x => x.PageID == parent.PageID).OrderBy(o => o.ParentID).ThenBy(o => o.ToolOrder).ToList();
                sb.Append(GetToolHtml(parent.Id, items));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 获取控件HTML
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="childList"></param>
        /// <returns></returns>
        public static string GetToolHtml(int parentId, List<TrendToolInfo> childList)
        {
            StringBuilder sb = new StringBuilder();
            //父类
            var _parent = childList.Find(x => x.Id == parentId);
            var childs = childList.FindAll(x => x.ParentID == parentId).OrderBy(o => o.ToolOrder).ToList();
            // When there are children, the parent's item list ends with the content placeholder.
            sb.Append(GetHTML(_parent, childs.Count > 0));//生成父类的HTML

            //子类
            for (int i = 0; i < childs.Count; i++)
            {
                var child = childs[i];
                var childNext = childList.FindAll(x => x.ParentID == child.Id);
                string p1 = "";
                if (childNext.Count > 0)
                {
                    // The recursive call returns markup with its own placeholders already
                    // resolved.
                    p1 = GetToolHtml(child.Id, childList);
                }
                else
                {
                    p1 = GetHTML(child, childNext.Count > 0);
                }
                // Each child replaces the placeholder and adds a fresh one unless it is last. With
                // two children, P#@@paracontent becomes PC0#@@paracontent, then PC0C1.
                sb.Replace(content, p1 + (i + 1 == childs.Count ? "" : content));
            }
            return sb.ToString();
        }

        private static string GetHTML(TrendToolInfo entity, bool isCreateChildItem)
        {
            // Stored HTML is returned as is, so no placeholders, not even the control name, are
            // substituted in it.
            if (!string.IsNullOrEmpty(entity.HTML))
            {
                return entity.HTML.Trim();
            }
            string Title_Replace = "#@@Title";
            string Item_Replace = "#@@Content";
            string Remark_Replace = "#@@Remark";
            var parentModel = entity.TemplateHTML;
            List<string> itemValues = new List<string>();
            if (!string.IsNullOrEmpty(entity.ItemValue.Trim()))
                itemValues = entity.ItemValue.Split(new char[] { ',' }).ToList();

            if (!string.IsNullOrEmpty(entity.Title))
                parentModel = parentModel.Replace(Title_Replace, entity.Title);
            else
                parentModel = parentModel.Replace(Title_Replace, "");

            // A greedy match from the first { to the last } on one line gives the per-option
            // template, which is then cut out of the parent template. With no match the option
            // template is empty.
            var match = Regex.Match(parentModel, @"\{(.*)\}", RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);
            string childModel = match.Groups[1].Value;
            parentModel = parentModel.Replace("{" + childModel + "}", "");

            StringBuilder childSb = new StringBuilder();
            for (int i = 0; i < itemValues.Count; i++)
            {
                string childTxt = "";
                if (string.IsNullOrEmpty(entity.HTML))
                    childTxt = childModel.Replace(value, itemValues[i]);
                else
                    childTxt = entity.HTML;
                // Each option gets a unique id but shares one name. For Id 7 and ItemValue "大,小",
                // the ids are FilterName_7_0 and FilterName_7_1 and both are named FilterName_7.
                childTxt = childTxt.Replace(id, "FilterName_" + entity.Id + "_" + i);
                childTxt = childTxt.Replace(name, "FilterName_" + entity.Id);

                childSb.Append(childTxt);
            }

            if (isCreateChildItem)
            {
                childSb.Append(content);
            }

            parentModel = parentModel.Replace(Item_Replace, childSb.ToString());
            if (!string.IsNullOrEmpty(entity.Remark))
                parentModel = parentModel.Replace(Remark_Replace, entity.Remark);
            else
            {
                parentModel = parentModel.Replace(Remark_Replace, "");
            }
            // This also resolves name placeholders outside the option template, such as in the
            // title or remark text.
            parentModel = parentModel.Replace(name, "FilterName_" + entity.Id);
            return parentModel;
        }
    }
}
