/*
 * Builds three lookup tables of ticket patterns, each generated once on first access and then
 * cached as a string. Each public property returns a new StringBuilder built from the cached text,
 * so every caller gets its own builder. BuildCode walks every combination of positions in
 * lexicographic order. It keeps a combination unless some kept ticket can be reached by swapping a
 * single position.
 */
using Newtonsoft.Json;
using Lottery.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lottery.TrendTool
{
    public partial class TrendChartBaseCode
    {
        public TrendChartBaseCode()
        {

        }

        #region 旋转矩阵表
        // 每张表在第一次用到时生成一次
        private static readonly Lazy<string> ssqCode = new Lazy<string>(() => BuildCode(6, 8, 20));
        private static readonly Lazy<string> qlcCode = new Lazy<string>(() => BuildCode(7, 8, 20));
        private static readonly Lazy<string> dltCode = new Lazy<string>(() => BuildCode(5, 7, 18));

        /// <summary>
        /// 双色球中六保五：选 8 到 20 个红球，第 n-8 行，每注 6 个位置
        /// </summary>
        public static StringBuilder BASE_SSQ_CODE { get { return new StringBuilder(ssqCode.Value); } }

        /// <summary>
        /// 七乐彩中七保六：选 8 到 20 个号码，第 n-8 行，每注 7 个位置
        /// </summary>
        public static StringBuilder BSAE_QLC_CODE { get { return new StringBuilder(qlcCode.Value); } }

        /// <summary>
        /// 大乐透5保4：选 7 到 18 个前区号码，第 n-7 行，每注 5 个位置
        /// </summary>
        public static StringBuilder BASE_DLT_CODE { get { return new StringBuilder(dltCode.Value); } }

        /// <summary>
        /// 生成旋转矩阵表：每个选号个数一行，行间用 ','，注间用 '\n'，注内为从 1 开始的位置，用 ' ' 分隔。
        /// 按顺序遍历 1..n 中每组 size 个位置，与已保留的每一注都不只差一个位置时保留，
        /// 所以开出的 size 个号码都在所选号码中时，总有一注至少中 size-1 个。
        /// </summary>
        /// <param name="size">每注号码个数</param>
        /// <param name="minCount">最少选号个数</param>
        /// <param name="maxCount">最多选号个数</param>
        /// <returns></returns>
        private static string BuildCode(int size, int minCount, int maxCount)
        {
            List<string> rows = new List<string>();
            for (int n = minCount; n <= maxCount; n++)
            {
                // One flag per subset bitmask of the n positions, so the table has 2^n entries,
                // about a million when n is 20.
                bool[] kept = new bool[1 << n];
                List<string> tickets = new List<string>();
                int[] pos = Enumerable.Range(0, size).ToArray();
                int k = 0;
                while (k >= 0)
                {
                    // Bit p is set for each chosen position; the first combination {0..5} gives
                    // 63.
                    int mask = pos.Sum(p => 1 << p);
                    bool near = false;
                    // A combination is rejected when replacing one chosen p with an unchosen q
                    // gives a kept mask, meaning a kept ticket already shares size-1 positions
                    // with it. With n = 8 and size = 6, {0,1,2,3,4,6} is dropped because swapping
                    // 6 for 5 gives 63.
                    foreach (int p in pos)
                        for (int q = 0; q < n && !near; q++)
                            near = (mask & (1 << q)) == 0 && kept[mask ^ (1 << p) ^ (1 << q)];
                    if (!near)
                    {
                        kept[mask] = true;
                        tickets.Add(string.Join(" ", pos.Select(p => p + 1)));
                    }
                    // 下一组位置
                    for (k = size - 1; k >= 0 && pos[k] == n - size + k; k--) ;
                    // k is the rightmost slot still below its maximum n-size+k, and -1 ends the
                    // loop after the last combination. With n = 8 and size = 6, {0,1,2,3,4,7}
                    // becomes {0,1,2,3,5,6}.
                    if (k >= 0)
                    {
                        pos[k]++;
                        for (int j = k + 1; j < size; j++)
                            pos[j] = pos[j - 1] + 1;
                    }
                }
                rows.Add(string.Join("\n", tickets));
            }
            // Row i covers minCount + i chosen numbers.
            return string.Join(",", rows);
        }
        #endregion
    }
}
