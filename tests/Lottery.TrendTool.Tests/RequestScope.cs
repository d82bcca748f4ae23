/*
 * Gives a test a current request whose query string holds the given name/value pairs. It stores a
 * DefaultHttpContext through a new HttpContextAccessor, which is where WRequest.GetString reads
 * it.
 */
using Microsoft.AspNetCore.Http;

namespace Lottery.TrendTool.Tests
{
    /// <summary>
    /// 测试用：让 WRequest 读到一个带查询字符串的当前请求
    /// </summary>
    internal static class RequestScope
    {
        /// <summary>
        /// 设当前请求的查询字符串为 name=value 各对
        /// </summary>
        public static void Set(params string[] nameValues)
        {
            QueryString query = QueryString.Empty;
            // A trailing name with no value is ignored; with no arguments the query stays empty.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                query = query.Add(nameValues[i], nameValues[i + 1]);
            DefaultHttpContext context = new DefaultHttpContext();
            context.Request.QueryString = query;
            new HttpContextAccessor().HttpContext = context;
        }
    }
}
