/*
 * Pins the values that the TrendToolRule.Filter_* rules compute for single numbers: 3D shapes and
 * sums, P5 route patterns, ratios, AC values and run counts of multi-number plays, sequence
 * checks, and the ShaHao position range. It also checks how NumberIsNeed turns a value and the
 * ticked options into a drop decision.
 */
using Lottery.Entity.TrendTool;
using System.Collections.Generic;
using Xunit;

namespace Lottery.TrendTool.Tests
{
    /// <summary>
    /// TrendToolRule.Filter_*：过滤条件算出的值
    /// </summary>
    public class TrendToolRuleTests
    {
        private static List<string> Split(string number)
        {
            return new List<string>(number.Split(','));
        }

        #region 3D形态
        [Fact]
        public void ThreeDigitShapes()
        {
            // 1 counts as 质, as 质合质 for 1,4,7 shows, so here 2 and 7 are 质 and 4 is 合.
            Assert.Equal(new[] { "两质一合" }, TrendToolRule.Filter_ZuXuan_ZhiHeRule("2,4,7"));
            Assert.Equal(new[] { "两奇一偶" }, TrendToolRule.Filter_ZuXuan_JiOuRule("1,4,9"));
            Assert.Equal(new[] { "两大一小" }, TrendToolRule.Filter_ZuXuan_DaXiaoRule("2,6,8"));
            // Routes are digit mod 3: 3, 6, 4 give 0, 0, 1, while 1, 5, 9 give 1, 2, 0.
            Assert.Equal(new[] { "2个0" }, TrendToolRule.Filter_ZuXuan_Filter012Rule("3,6,4"));
            Assert.Equal(new[] { "各1个" }, TrendToolRule.Filter_ZuXuan_Filter012Rule("1,5,9"));
            Assert.Equal(new[] { "小中大" }, TrendToolRule.Filter_DaZhongXiaoRule("1,5,8"));
            Assert.Equal(new[] { "小大小" }, TrendToolRule.Filter_DaXiaoRule("4,5,0"));
            Assert.Equal(new[] { "奇偶奇" }, TrendToolRule.Filter_JiOuRule("1,4,9"));
            Assert.Equal(new[] { "质合质" }, TrendToolRule.Filter_ZhiHeRule("1,4,7"));
            Assert.Equal(new[] { "210" }, TrendToolRule.Filter_Filter012Rule("2,7,9"));
            // A sum of 5 is padded to two digits; 9,9,9 sums to 27 with tail 7; the span of 3,9,1
            // is 9 - 1 = 8.
            Assert.Equal(new[] { "05" }, TrendToolRule.Filter_HeZhiRule("1,4,0"));
            Assert.Equal(new[] { "7" }, TrendToolRule.Filter_HeWeiRule("9,9,9"));
            Assert.Equal(new[] { "8" }, TrendToolRule.Filter_KuaDuRule("3,9,1"));
            // Pairs are taken as (1st,2nd), (1st,3rd), (2nd,3rd), giving sums 5, 10, 13 and
            // differences 3, 8, 5.
            Assert.Equal(new[] { "5", "10", "13" }, TrendToolRule.Filter_ErMaHeRule("1,4,9"));
            Assert.Equal(new[] { "3", "8", "5" }, TrendToolRule.Filter_ErMaChaRule("1,4,9"));
            // Each pair is written with its digits ascending and repeats collapse: 37, 37, 33
            // leave 37 and 33.
            Assert.Equal(new[] { "37", "33" }, TrendToolRule.Filter_ErMaRule("7,3,3"));
        }
        #endregion

        #region 排列5 012路
        [Fact]
        public void Pailie5Routes()
        {
            Assert.Equal(new[] { "0" }, TrendToolRule.Filter_HeZhi012Rule("1,2,3,4,5"));
            // The sorted routes of 2,4,6,7,9 come back only from P5ZhuHe1; P5ZhuHe0 gives 01122
            // for 1,2,3,4,5, whose sum is 15.
            Assert.Equal(new[] { "00112" }, TrendToolRule.Filter_P5ZhuHe1Rule("2,4,6,7,9"));
            Assert.Equal(new[] { "" }, TrendToolRule.Filter_P5ZhuHe0Rule("2,4,6,7,9"));
            Assert.Equal(new[] { "" }, TrendToolRule.Filter_P5ZhuHe2Rule("2,4,6,7,9"));
            Assert.Equal(new[] { "01122" }, TrendToolRule.Filter_P5ZhuHe0Rule("1,2,3,4,5"));
            Assert.Equal(new[] { "" }, TrendToolRule.Filter_P5ZhuHe2Rule("1,1,0"));
        }
        #endregion

        #region 多号码的比例和个数
        [Fact]
        public void RatiosAndCountsOfMultiNumberPlays()
        {
            Assert.Equal(new[] { "2:3" }, TrendToolRule.Filter_ProportionOfDxRule(Split("3,7,9,6,1"), new TrendToolInfo { Id = 150 }));
            Assert.Equal(new[] { "2:4" }, TrendToolRule.Filter_ProportionOfDxRule(Split("01,18,19,33,07,06"), new TrendToolInfo { Id = 9 }));
            Assert.Equal(new[] { "2:1" }, TrendToolRule.Filter_ProportionOfJiOuRule(Split("1,4,9")));
            Assert.Equal(new[] { "2:2" }, TrendToolRule.Filter_ProportionOfZhiHeRule(Split("2,9,11,33")));
            // The distinct differences 3, 5, 8 number 3, minus (3 - 1) = AC 1.
            Assert.Equal(new[] { "1" }, TrendToolRule.Filter_ErAcRule(Split("1,4,9")));
            // Runs count only upward in the given order: 03-04 and 04-05 make 2, while 05,04 has
            // none.
            Assert.Equal(new[] { "2连号" }, TrendToolRule.Filter_LianHaoCountRule(Split("03,04,05,09"), null));
            Assert.Equal(new[] { "无连号" }, TrendToolRule.Filter_LianHaoCountRule(Split("05,04"), null));
            Assert.Equal(new[] { "2" }, TrendToolRule.Filter_TzCountRule(Split("12,22,5")));
            Assert.Equal(new[] { "1" }, TrendToolRule.Filter_FirstJiOuFilter(Split("01,04")));
            Assert.Equal(new[] { "2" }, TrendToolRule.Filter_LastJiOuFilter(Split("01,04")));
            // Sum 12 lies in 10..15 (given as 15,10) and gives "10"; sum 13, outside 10..12, gives
            // an empty string.
            Assert.Equal(new[] { "10" }, TrendToolRule.Filter_hzSpanFilter(Split("4,8"), Split("15,10")));
            Assert.Equal(new[] { "" }, TrendToolRule.Filter_hzSpanFilter(Split("4,9"), Split("10,12")));
        }
        #endregion

        #region 顺子 杀号
        [Fact]
        public void ShunZhiDropsFullOrHalfSequences()
        {
            // Option 1 flags a full run in any order, option 3 also flags a pair of consecutive
            // digits, and option 0 flags nothing.
            Assert.True(TrendToolRule.Filter_ShunZhiRule("6,4,5", true, Split("1")));
            Assert.False(TrendToolRule.Filter_ShunZhiRule("2,3,8", true, Split("1")));
            Assert.True(TrendToolRule.Filter_ShunZhiRule("2,3,8", true, Split("3")));
            Assert.False(TrendToolRule.Filter_ShunZhiRule("1,3,5", true, Split("3")));
            Assert.False(TrendToolRule.Filter_ShunZhiRule("4,5,6", true, Split("0")));
        }

        [Fact]
        public void ShaHaoTakesTheDigitsOfItsPositionRange()
        {
            TrendToolInfo tenths = new TrendToolInfo { IndexStart = 1, IndexEnd = 1 };
            // tenths covers index 1 only, so just the middle digit is taken; the default -1 range
            // takes all three digits.
            Assert.Equal(new[] { "2" }, TrendToolRule.Filter_ShaHaoRule("1,2,3", true, Split("2"), tenths));
            Assert.Equal(new[] { "1", "2", "3" }, TrendToolRule.Filter_ShaHaoRule("1,2,3", true, Split("2"), new TrendToolInfo()));
            // 包含：值不在所选中时去掉；排除：值在所选中时去掉；范围外的数字不算
            Assert.False(TrendToolRule.NumberIsNeed("1,2,3", true, Split("2"), tenths, FilterType.ShaHao_Filter));
            // A true result means the number is dropped.
            Assert.True(TrendToolRule.NumberIsNeed("2,1,3", true, Split("2"), tenths, FilterType.ShaHao_Filter));
            Assert.True(TrendToolRule.NumberIsNeed("1,2,3", false, Split("2"), tenths, FilterType.ShaHao_Filter));
            // Places 0 to 2 of 1,3,4,6,8 are 1,3,4, an odd:even ratio of 2:1, which is ticked, so
            // the number stays.
            Assert.False(TrendToolRule.NumberIsNeed("1,3,4,6,8", true, Split("2:1"), new TrendToolInfo { IndexStart = 0, IndexEnd = 2 }, FilterType.ProportionOfJiOu));
        }
        #endregion
    }
}
