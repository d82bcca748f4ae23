/*
 * Tags a method with a description and a FilterType. A method can carry it at most once, and
 * methods overriding it do not inherit it.
 */
using Lottery.Entity.TrendTool;
using System;

namespace Lottery.TrendTool
{
    /// <summary>
    /// 工具功能特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false,Inherited = false)]
    public class ToolFunctionAttr :Attribute
    {
        public String Name;
        public FilterType FilterType;

        /// <summary>
        /// 过滤器－特性
        /// </summary>
        /// <param name="name">过滤函数描述</param>
        /// <param name="itemType">过滤函数类型</param>
        public ToolFunctionAttr(string name,FilterType itemType)
        {
            this.Name = name;
            this.FilterType = itemType;
        }
    }
     
}
