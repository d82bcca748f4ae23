/*
 * Checks the ToolCommFilter play builders. These cover 3D numbers from per-position picks or typed
 * text, with or without the request flag FilterName_zhizuxuan. They also cover double-colour and
 * seven-number combinations of bases and bankers with their count limits, joined P5 numbers, and
 * the 3D and P3 draw lists, newest first.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Lottery.TrendTool.Tests
{
    /// <summary>
    /// ToolCommFilter：选号组合与开奖号码
    /// </summary>
    public class ToolCommFilterTests
    {
        #region 3D
        [Fact]
        public void GetBase3DNumber_CrossesPicksOrTakesEachTypedNumberOnce()
        {
            // Empty query string, so no FilterName_zhizuxuan flag is read.
            RequestScope.Set();
            // The picks cross into 2 × 1 × 2 = 4 plays and the typed "123" is not added. With no
            // first-position pick, the typed text is used instead: space, CRLF and full-width
            // space separate entries, the repeated 123 counts once, and "12" and "abc" give
            // nothing.
            Assert.Equal(new[] { "1,3,4", "1,3,5", "2,3,4", "2,3,5" }, ToolCommFilter.GetBase3DNumber("1,2", "3", "4,5", "123"));
            Assert.Equal(new[] { "1,2,3", "3,2,1" }, ToolCommFilter.GetBase3DNumber("", "3", "4", "123 123\r\n321　12 abc"));
        }

        [Fact]
        public void GetBase3DNumber_ZhiZuXuanRequestKeepsOneOfEachDigitSet()
        {
            RequestScope.Set("FilterName_zhizuxuan", "1");
            // With the flag set, 123, 321 and 312 share one digit set, so only the first one seen,
            // 1,2,3, stays.
            Assert.Equal(new[] { "1,2,3", "4,5,6" }, ToolCommFilter.GetBase3DNumber(null, null, null, "123 321 456 312"));
            Assert.Equal(new[] { "1,2,3" }, ToolCommFilter.GetBase3DZuXuanNumber("", "123,231"));
        }

        [Fact]
        public void GetBase3DZuXuanNumber_GivesEveryOrderOfPicksOrTypedNumbersOnce()
        {
            RequestScope.Set();
            List<string> plays = ToolCommFilter.GetBase3DZuXuanNumber("1,2,3", "");
            // 27 = 3³ ordered triples of the three picks, including repeats such as 3,3,1; typed
            // numbers below keep their own order.
            Assert.Equal(27, plays.Count);
            Assert.Contains("3,3,1", plays);
            Assert.Equal(new[] { "1,2,3", "4,5,6" }, ToolCommFilter.GetBase3DZuXuanNumber("", "123 123\r\n456"));
        }
        #endregion

        #region 双色球 七乐彩
        [Fact]
        public void GetBaseSsqNumber_CombinesBasesWithBankers()
        {
            string[] bases = { "01", "02", "03", "04", "05", "06", "07" };
            // "".Split(',') is a one-element array holding "", which counts as no banker, so 7
            // bases give C(7,6) = 7 plays.
            List<string> plays = ToolCommFilter.GetBaseSsqNumber(bases, "".Split(','));
            Assert.Equal(7, plays.Count);
            Assert.Contains("01,02,03,04,05,06", plays);

            plays = ToolCommFilter.GetBaseSsqNumber(bases, new[] { "33" });
            // With banker 33, each play takes 5 of the 7 bases: C(7,5) = 21.
            Assert.Equal(21, plays.Count);
            Assert.All(plays, p => Assert.EndsWith(",33", p));
            Assert.Equal(7, ToolCommFilter.GetBaseSsqNumber(bases, null).Count);
            Assert.Equal(7, ToolCommFilter.GetBaseSsqNumber(bases, new string[0]).Count);
        }

        [Theory]
        [InlineData(6, 0, "没有胆码时，只能选择7到13个基本号码")]
        [InlineData(16, 1, "有一个胆码时，只能选择7到15个基本号码")]
        [InlineData(18, 2, "有两个胆码时，只能选择7到17个基本号码")]
        [InlineData(7, 3, "胆码只能选择0到2个")]
        public void GetBaseSsqNumber_CountsOutsideTheLimitsGiveTheMessage(int baseCount, int bankerCount, string message)
        {
            string[] bases = Enumerable.Range(1, baseCount).Select(n => n.ToString("00")).ToArray();
            string[] bankers = bankerCount == 0 ? new[] { "" } : Enumerable.Range(20, bankerCount).Select(n => n.ToString()).ToArray();
            Assert.Equal(new[] { message }, ToolCommFilter.GetBaseSsqNumber(bases, bankers));
        }

        [Fact]
        public void GetBaseQlcNumber_CombinesSevenNumberPlays()
        {
            string[] bases = { "01", "02", "03", "04", "05", "06", "07", "08" };
            List<string> plays = ToolCommFilter.GetBaseQlcNumber(bases, new[] { "" });
            // C(8,7) = 8 plays without a banker and C(8,6) = 28 with one.
            Assert.Equal(8, plays.Count);
            Assert.Contains("01,02,03,04,05,06,08", plays);
            Assert.Equal(28, ToolCommFilter.GetBaseQlcNumber(bases, new[] { "30" }).Count);
            Assert.Equal(8, ToolCommFilter.GetBaseQlcNumber(bases, null).Count);
        }

        [Fact]
        public void GetBaseQlcNumber_KeepsEveryPlayAtSevenNumbers()
        {
            string[] bases = { "01", "02", "03", "04", "05" };
            // Five bases can't fill a 7-number play, so the list is empty; six bankers leave one
            // base per play, giving C(5,1) = 5.
            Assert.Empty(ToolCommFilter.GetBaseQlcNumber(bases, new[] { "" }));
            List<string> plays = ToolCommFilter.GetBaseQlcNumber(bases, new[] { "20", "21", "22", "23", "24", "25" });
            Assert.Equal(5, plays.Count);
            Assert.All(plays, p => Assert.Equal(7, p.Split(',').Length));
            Assert.Equal(new[] { "胆码只能选择0到6个" }, ToolCommFilter.GetBaseQlcNumber(bases, new[] { "20", "21", "22", "23", "24", "25", "26" }));
        }
        #endregion

        #region 排列5
        [Fact]
        public void GetBaseP5Number_JoinsFrontAndBackOnTheSharedDigit()
        {
            // Repeats count once, and only 345 starts with 3, the last digit of 123. With the
            // third argument "1", the swapped front 2,1,3,4,5 is also produced.
            Assert.Equal(new[] { "1,2,3,4,5" }, ToolCommFilter.GetBaseP5Number("123 123", "345 445", "0", "0"));
            List<string> plays = ToolCommFilter.GetBaseP5Number("123", "345", "1", "0");
            Assert.Equal(new[] { "1,2,3,4,5", "2,1,3,4,5" }, plays);
        }
        #endregion

        #region 开奖号码
        [Fact]
        public void Get3DList_GivesDrawsNewestFirst()
        {
            // The draw data holds 1,2,3, then 4,5,6, then 7,8,9, with 2024001 and 2024002 as the
            // terms of the first two. One argument caps the count, two bound the term range, and 0
            // as the second argument includes every draw from 2024002 on.
            Assert.Equal(new[] { "7,8,9", "4,5,6", "1,2,3" }, ToolCommFilter.Get3DList());
            Assert.Equal(new[] { "7,8,9", "4,5,6" }, ToolCommFilter.Get3DList(2));
            Assert.Equal(new[] { "4,5,6", "1,2,3" }, ToolCommFilter.Get3DList(2024001, 2024002));
            Assert.Equal(new[] { "7,8,9", "4,5,6" }, ToolCommFilter.Get3DList(2024002, 0));
        }

        [Fact]
        public void GetP3List_GivesTheFirstThreeDigitsNewestFirst()
        {
            // Only the first three digits of each P3 open code are kept.
            Assert.Equal(new[] { "5,5,1", "6,7,8", "1,2,3" }, ToolCommFilter.GetP3List());
            Assert.Equal(new[] { "5,5,1" }, ToolCommFilter.GetP3List(1));
            Assert.Equal(new[] { "6,7,8", "1,2,3" }, ToolCommFilter.GetP3List(2024001, 2024002));
            Assert.Equal(new[] { "5,5,1", "6,7,8" }, ToolCommFilter.GetP3List(2024002, 0));
        }
        #endregion
    }
}
