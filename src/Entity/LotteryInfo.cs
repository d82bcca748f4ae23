namespace Lottery.Entity.Lottery
{
    /// <summary>
    /// 福彩3D开奖
    /// </summary>
    public class FC3DInfo
    {
        /// <summary>期号，如 2024001</summary>
        public int Term { get; set; }
        /// <summary>开奖号码，每位一个数字</summary>
        public int[] OpenCode { get; set; }
    }

    /// <summary>
    /// 体彩排列3/5开奖
    /// </summary>
    public class TCP3Info
    {
        /// <summary>期号，如 2024001</summary>
        public int Term { get; set; }
        /// <summary>开奖号码，每位一个数字</summary>
        public int[] OpenCode { get; set; }
    }
}
