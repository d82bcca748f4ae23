using Microsoft.AspNetCore.Http;

namespace Lottery.Common
{
    /// <summary>
    /// 当前Web请求的参数读取
    /// </summary>
    public class WRequest
    {
        #region 请求参数
        /// <summary>
        /// 当前请求中 name 的值：先查询字符串，再表单；没有该值或没有当前请求时为 ""。
        /// 当前请求由 ASP.NET Core 的 HttpContextAccessor 提供(站点用 AddHttpContextAccessor 注册)。
        /// </summary>
        /// <param name="name">参数名</param>
        /// <returns></returns>
        public static string GetString(string name)
        {
            HttpRequest request = new HttpContextAccessor().HttpContext?.Request;
            if (request == null)
                return "";
            string value = request.Query[name];
            if (string.IsNullOrEmpty(value) && request.HasFormContentType)
                value = request.Form[name];
            return value ?? "";
        }
        #endregion
    }
}
