namespace Lottery.Entity.TrendTool
{
    /// <summary>
    /// 走势工具条目：一个面板，或面板下的一个字段
    /// </summary>
    public class TrendToolInfo
    {
        #region 属性
        /// <summary>编号，界面字段名为 FilterName_{Id}</summary>
        public int Id { get; set; }
        /// <summary>所属工具页</summary>
        public int PageID { get; set; }
        /// <summary>父级编号，页面顶层面板为 -1</summary>
        public int ParentID { get; set; }
        /// <summary>状态</summary>
        public FilterStatus Status { get; set; }
        /// <summary>过滤器类型</summary>
        public FilterType FilterFunEnum { get; set; }
        /// <summary>是否保存统计数据</summary>
        public bool IsSaveData { get; set; }
        /// <summary>字段类型</summary>
        public FilterCodeType FilterCodeType { get; set; }
        /// <summary>起始位置(从0开始)，-1 为全部</summary>
        public int IndexStart { get; set; } = -1;
        /// <summary>结束位置(含)，-1 为全部</summary>
        public int IndexEnd { get; set; } = -1;
        /// <summary>排序</summary>
        public int ToolOrder { get; set; }
        /// <summary>固定HTML，有值时不用模板</summary>
        public string HTML { get; set; }
        /// <summary>模板HTML</summary>
        public string TemplateHTML { get; set; }
        /// <summary>选项值，逗号分隔</summary>
        public string ItemValue { get; set; } = "";
        /// <summary>标题</summary>
        public string Title { get; set; }
        /// <summary>说明</summary>
        public string Remark { get; set; }
        #endregion
    }

    /// <summary>
    /// 条目状态
    /// </summary>
    public enum FilterStatus
    {
        /// <summary>正常</summary>
        Normal = 0
    }

    /// <summary>
    /// 字段类型
    /// </summary>
    public enum FilterCodeType
    {
        /// <summary>包含/排除选择</summary>
        IsInclude = 0,
        /// <summary>条件内容</summary>
        ItemContent,
        /// <summary>选号项(胆码、保号)</summary>
        CheckItem
    }
}
