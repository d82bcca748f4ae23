namespace Lottery.Common
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public class TypeConverter
    {
        /// <summary>
        /// 字符串转为整数，不是整数时为 0
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <returns></returns>
        public static int StrToInt(string str)
        {
            int.TryParse(str, out int result);
            return result;
        }
    }
}
