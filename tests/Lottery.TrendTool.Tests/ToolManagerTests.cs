/*
 * Runs ToolManager against the tool pages shipped with the library. It renders page 1, filters the
 * 1000 three-digit numbers or P5 lists through general conditions, shape options and bankers, and
 * checks the wheel pages 3 to 5 against their count messages and a covering property. Form mimics
 * a browser post, and RequestScope supplies the query-string settings that some conditions read.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Lottery.TrendTool.Tests
{
    /// <summary>
    /// ToolManager 在随库发布的工具页上
    /// </summary>
    public class ToolManagerTests
    {
        /// <summary>
        /// Every string from 0,0,0 to 9,9,9, one digit per comma-separated place; for example, 5
        /// becomes 0,0,5.
        /// </summary>
        private static readonly List<string> AllThreeDigits = Enumerable.Range(0, 1000).Select(n => string.Join(",", n.ToString("000").ToCharArray())).ToList();

        /// <summary>
        /// 像浏览器一样提交页面的每个字段(空值)，再填上所选
        /// </summary>
        private static JObject Form(int pageId, params string[] nameValues)
        {
            JObject form = new JObject();
            // Every name attribute in the rendered page first becomes an empty field, so untouched
            // conditions arrive as "" as in a real post; the given pairs then overwrite them.
            foreach (Match m in Regex.Matches(new ToolManager().CreateHTML(pageId, false), "name=\"([^\"]+)\""))
                form[m.Groups[1].Value] = "";
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                form[nameValues[i]] = nameValues[i + 1];
            return form;
        }

        private static List<string> Run(int pageId, List<string> numbers, params string[] nameValues)
        {
            // Hands RunFilter a fresh copy, never the shared list itself.
            return new ToolManager().RunFilter(pageId, new List<string>(numbers), Form(pageId, nameValues));
        }

        /// <summary>
        /// 开出的号码都在所选号码中时，总有一注至少中 size-1 个
        /// </summary>
        private static void AssertPromise(string[] chosen, List<string> tickets, int size)
        {
            // Builds each size-element subset of chosen exactly once, starting from an empty draw,
            // because each step only appends an entry ordinally greater than the last one. For 10
            // chosen and size 6 that gives C(10,6) = 210 draws, and each needs a ticket sharing at
            // least 5 of its numbers.
            IEnumerable<IEnumerable<string>> draws = new[] { Enumerable.Empty<string>() };
            for (int i = 0; i < size; i++)
                draws = draws.SelectMany(d => chosen.Where(c => string.CompareOrdinal(c, d.LastOrDefault() ?? "") > 0).Select(c => d.Append(c)));
            Assert.All(draws, d => Assert.Contains(tickets, t => t.Split(',').Intersect(d).Count() >= size - 1));
        }

        #region 页面
        [Fact]
        public void CreateHTML_RendersPanelsWithTheirFieldsInside()
        {
            string html = new ToolManager().CreateHTML(1, false);
            int panel = html.IndexOf("<legend>和值</legend>");
            Assert.True(panel > 0);
            Assert.Contains("三位数字之和", html);
            int field = html.IndexOf("id=\"FilterName_30_27\" value=\"27\"");
            // The field for value 27 must lie between the panel's legend and the next </fieldset>,
            // that is, inside the panel.
            Assert.True(field > panel && field < html.IndexOf("</fieldset>", panel));
            Assert.Contains("name=\"FilterName_29\" id=\"FilterName_29_1\" value=\"排除选中\"", html);
            Assert.DoesNotContain("#@@", html);
        }
        #endregion

        #region 一般条件
        [Fact]
        public void RunFilter_KeepsOrDropsTheTickedValues()
        {
            List<string> kept = Run(1, AllThreeDigits, "FilterName_30", ",06,09");
            // Digit sums 6 and 9 occur in 28 and 55 of the numbers respectively.
            Assert.Equal(28 + 55, kept.Count);
            Assert.All(kept, n => Assert.Contains(n.Split(',').Sum(int.Parse), new[] { 6, 9 }));

            RequestScope.Set("FilterName_29", "排除选中");
            // With FilterName_29 set to 排除选中 in the query string, the same ticks drop those 83
            // numbers instead.
            Assert.Equal(1000 - 83, Run(1, AllThreeDigits, "FilterName_30", ",06,09").Count);
            RequestScope.Set();
            Assert.Equal(1000, Run(1, AllThreeDigits, "FilterName_30", "不限").Count);
        }

        [Fact]
        public void RunFilter_SkipsConditionsThatWereNotSubmitted()
        {
            // Without a form every condition is skipped; FilterName_7 = ",1" alone keeps the 1000
            // - 9³ = 271 numbers that contain a 1.
            Assert.Equal(1000, new ToolManager().RunFilter(1, new List<string>(AllThreeDigits)).Count);
            Assert.Equal(271, new ToolManager().RunFilter(1, new List<string>(AllThreeDigits), new JObject { ["FilterName_7"] = ",1" }).Count);
        }

        [Fact]
        public void RunFilter_ShaHaoLimitsTheDigitsToItsPositions()
        {
            // n[2] is the middle digit of "a,b,c".
            Assert.All(Run(1, AllThreeDigits, "FilterName_11", ",5"), n => Assert.Equal('5', n[2]));
            Assert.Equal(271, Run(1, AllThreeDigits, "FilterName_13", ",5").Count);
            RequestScope.Set("FilterName_9", "排除选中");
            // Excluding 5 there removes its 100 numbers, leaving 900.
            Assert.Equal(900, Run(1, AllThreeDigits, "FilterName_11", ",5").Count);
            RequestScope.Set();
        }

        [Fact]
        public void RunFilter_ReadsTheLabelsOfShunZiAndHeZhi012()
        {
            // 48 = 8 runs of three consecutive digits × 6 orders each.
            Assert.Equal(1000 - 48, Run(1, AllThreeDigits, "FilterName_15", "过滤顺子").Count);
            Assert.DoesNotContain("2,3,8", Run(1, AllThreeDigits, "FilterName_15", "过滤半顺子"));
            Assert.Equal(1000, Run(1, AllThreeDigits, "FilterName_15", "不限").Count);

            List<string> p5 = new List<string> { "1,2,3,4,5", "2,4,6,7,9", "0,0,0,0,2" };
            // Digit sums 15, 28 and 2 fall in routes 0, 1 and 2, so only the middle number is
            // dropped.
            Assert.Equal(new[] { "1,2,3,4,5", "0,0,0,0,2" }, Run(2, p5, "FilterName_103", ",0路和值,2路和值"));
            Assert.Equal(new[] { "2,4,6,7,9" }, Run(2, p5, "FilterName_109", ",00112"));
            Assert.Equal(new[] { "2,4,6,7,9" }, Run(2, p5, "FilterName_150", ",2:3"));
        }
        #endregion

        #region 组合选项 胆码
        [Fact]
        public void RunFilter_ZuHeKeepsTheChosenShapes()
        {
            // Exactly one pair: 10 pair digits × 9 other digits × 3 places = 270; adding the 10
            // triples gives 280.
            Assert.Equal(270, Run(1, AllThreeDigits, "zuhe3", "组三").Count);
            Assert.Equal(280, Run(1, AllThreeDigits, "zuhe3", "组三", "baozi", "豹子").Count);
            // 组选 keeps the first number met for each digit set, so the 720 all-distinct numbers
            // shrink to C(10,3) = 120.
            Assert.Equal(120, Run(1, AllThreeDigits, "zuhe6", "组六", "zuhe", "组选").Count);
            Assert.Equal(new[] { "1,2,3", "1,1,2" }, Run(1, new List<string> { "1,2,3", "3,2,1", "1,1,2", "2,1,1" }, "zuhe", "组选"));
        }

        [Fact]
        public void RunFilter_DanMaByPositionOrAnywhere()
        {
            Assert.Equal(190, Run(1, AllThreeDigits, "FilterName_3", ",1", "FilterName_4", ",2").Count);
            Assert.Equal(271, Run(1, AllThreeDigits, "FilterName_7", ",1").Count);
            // 1000 - 8³, the numbers holding a 1 or a 2.
            Assert.Equal(1000 - 512, Run(1, AllThreeDigits, "FilterName_7", ",1,2").Count);
        }
        #endregion

        #region 旋转矩阵
        [Fact]
        public void RunFilter_SsqWheelKeepsItsPromiseAndIsFiltered()
        {
            string[] chosen = { "01", "05", "09", "12", "16", "20", "23", "28", "30", "33" };
            // The tickets come from FilterName_202 alone, since the candidate list is empty; 7
            // chosen numbers give the range message instead.
            List<string> tickets = Run(3, new List<string>(), "FilterName_202", string.Join(",", chosen));
            Assert.All(tickets, t => Assert.Equal(6, t.Split(',').Distinct().Intersect(chosen).Count()));
            AssertPromise(chosen, tickets, 6);
            Assert.Equal(new[] { "红球基本号只能是8至20个，请返回重新选号..." }, Run(3, new List<string>(), "FilterName_202", string.Join(",", chosen.Take(7))));

            List<string> ac = Run(3, new List<string>(), "FilterName_202", string.Join(",", chosen), "FilterName_205", ",7,8");
            // The AC condition must remove some tickets but not all of them.
            Assert.InRange(ac.Count, 1, tickets.Count - 1);
            Assert.All(ac, t => Assert.Contains(TrendToolRule.Filter_ErAcRule(t.Split(',').ToList())[0], new[] { "7", "8" }));
        }

        [Fact]
        public void RunFilter_QlcWheelKeepsItsPromiseOrGivesItsMessage()
        {
            string[] chosen = { "01", "02", "03", "04", "05", "06", "07", "08", "09" };
            List<string> tickets = Run(4, new List<string>(), "FilterName_302", string.Join(",", chosen));
            Assert.All(tickets, t => Assert.Equal(7, t.Split(',').Distinct().Intersect(chosen).Count()));
            AssertPromise(chosen, tickets, 7);
            Assert.Equal(new[] { "红球基本号只能是8至20个，请返回重新选号..." }, Run(4, new List<string>(), "FilterName_302", "01,02,03,04,05,06,07"));
        }

        [Fact]
        public void RunFilter_DltMatrixReplacesTheListOrGivesItsMessage()
        {
            string[] chosen = { "01", "04", "07", "11", "15", "22", "29", "35" };
            // The single candidate does not survive; the output holds only 5-number tickets drawn
            // from chosen.
            List<string> tickets = Run(5, new List<string> { "candidate" }, "FilterName_402", string.Join(",", chosen));
            Assert.All(tickets, t => Assert.Equal(5, t.Split(',').Distinct().Intersect(chosen).Count()));
            AssertPromise(chosen, tickets, 5);
            Assert.Equal(new[] { "红球基本号只能是7至18个，请返回重新选号..." }, Run(5, new List<string>(), "FilterName_402", string.Join(",", chosen.Take(6))));
        }
        #endregion
    }
}
