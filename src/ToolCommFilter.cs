/*
 * Turns user selections into candidate lottery numbers as comma-separated strings, and reads past
 * draws from the cache. For 3D-style picks it either crosses per-position digit lists or parses a
 * typed list of three-digit numbers, optionally dropping entries whose digits are a reordering of
 * an earlier one. For the two ball games it builds every combination of basic numbers of the size
 * left after the bankers, then appends the bankers and sorts. The five-digit builder links front
 * and back three-digit parts that share a digit. Some paths read request fields through WRequest,
 * so their result depends on the current request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lottery.Common;
using Lottery.Data.Caches;
using Lottery.Entity;
using Lottery.Entity.Lottery;
using Lottery.Entity.TrendTool;

namespace Lottery.TrendTool
{
    /// <summary>
    /// 对块进行操作的公用方法
    /// </summary>
    public class ToolCommFilter
    {
        #region 前三位

        /// <summary>
        /// 直选排列组合前3位
        /// </summary>
        /// <param name="bwString">          百位字符串           </param>
        /// <param name="swString">          十位字符串           </param>
        /// <param name="gwString">          个位字符串           </param>
        /// <param name="dadihao"></param>
        /// <returns></returns>
        public static List<string> GetBase3DNumber(string bwString, string swString, string gwString, string dadihao)
        {
            // Each result entry is one candidate such as "1,3,4", kept in the order it is
            // produced.
            List<string> listNumbers = new List<string>();
            string strptional = String.Empty;
            // The cross product is used only when all three position lists are non-empty; if any
            // one is empty, the other positions are ignored and the typed list in dadihao is used
            // instead.
            if (!string.IsNullOrEmpty(bwString)
                && !string.IsNullOrEmpty(swString)
                && !string.IsNullOrEmpty(gwString))
            {
                strptional = bwString + swString + gwString;
            }
            if (!string.IsNullOrEmpty(strptional))
            {
                if (bwString != null && swString != null && gwString != null)
                {
                    string[] bwArray = bwString.Split(',');
                    string[] swArray = swString.Split(',');
                    string[] gwArray = gwString.Split(',');

                    // Crosses every hundreds choice with every tens and units choice. For "1,2",
                    // "3" and "4,5" this gives 1,3,4; 1,3,5; 2,3,4; 2,3,5.
                    foreach (string bw in bwArray)
                    {
                        foreach (string sw in swArray)
                        {
                            foreach (string gw in gwArray)
                            {
                                listNumbers.Add(bw + "," + sw + "," + gw);
                            }
                        }
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(dadihao))
                {
                    // Line breaks, full-width spaces and plain spaces all become separators, so
                    // "123 456\r\n789" splits into three entries; runs of separators leave empty
                    // entries that the length check drops.
                    dadihao = dadihao.Replace("\r\n", ";");
                    dadihao = dadihao.Replace("　", ";");
                    dadihao = dadihao.Replace(" ", ";");
                    string[] arrNumbers = dadihao.Split(';');
                    foreach (string number in arrNumbers)
                    {
                        int num = 0;
                        // Only three-character entries are kept, and an entry is skipped when its
                        // comma-joined form, such as "1,2,3", is already in the list.
                        if (number.Trim().Length != 3 || listNumbers.Contains(string.Join(",", number.ToCharArray())))
                            continue;
                        // Parsing only confirms the entry is numeric; the original text is then
                        // split one character per slot, so "045" becomes "0,4,5" with its leading
                        // zero kept.
                        if (int.TryParse(number, out num))
                        {
                            string strTemp = string.Empty;
                            for (int i = 0; i < number.Length; i++)
                                strTemp += (i != 0 ? "," : "") +
                                           number.Substring(i, 1);
                            listNumbers.Add(strTemp);
                        }
                    }

                    // When the request field FilterName_zhizuxuan is "1", entries that reorder an
                    // earlier entry's digits are removed, and the first one is kept in its typed
                    // order.
                    string Is_zhizuxuan = WRequest.GetString("FilterName_zhizuxuan");
                    if (Is_zhizuxuan == "1")
                    {
                        //组选去重复操作
                        var listTemp = new List<string>();
                        // Sorting an entry's digits gives a key shared by all of its orderings:
                        // "321" and "123" both map to "1,2,3", so whichever comes later is
                        // removed.
                        for (int i = 0; i < listNumbers.Count; i++)
                        {
                            //将每一条的号码排序，然后加入集合
                            var list = new List<string>(listNumbers[i].Split(','));
                            list.Sort();
                            var strzhuxuan = string.Join(",", list.ToArray());
                            if (!listTemp.Contains(strzhuxuan))
                            {
                                //不包含的话,就加入到集合中
                                listTemp.Add(strzhuxuan);
                            }
                            else
                            {
                                // Stepping the index back after RemoveAt makes the next pass check
                                // the item that slid into this slot, which would otherwise be
                                // skipped.
                                listNumbers.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
            }
            return listNumbers;
        }


        /// <summary>
        /// 组选排列组合前3位
        /// </summary>
        /// <param name="bwString"></param>
        /// <param name="dadihao"></param>
        /// <returns></returns>
        public static List<string> GetBase3DZuXuanNumber(string bwString, string dadihao)
        {
            List<string> listNumbers = new List<string>();
            string strptional = String.Empty;
            if (!string.IsNullOrEmpty(bwString))
            {
                strptional = bwString;
            }
            if (strptional.Length > 0)
            {
                if (bwString != null)
                {
                    // Produces every ordered triple from the one list, repeats included, so n
                    // choices give n³ entries: "1,2" yields 1,1,1; 1,1,2; … 2,2,2, eight in all.
                    string[] bwArray = bwString.Split(',');
                    for (int i = 0; i < bwArray.Length; i++)
                        for (int j = 0; j < bwArray.Length; j++)
                            for (int k = 0; k < bwArray.Length; k++)
                                listNumbers.Add(bwArray[i] + "," + bwArray[j] + "," + bwArray[k]);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(dadihao))
                {
                    // Unlike the direct-pick method, separators are turned into commas here, so
                    // typed numbers may also be separated by commas.
                    dadihao = dadihao.Replace("\r\n", ",");
                    dadihao = dadihao.Replace("　", ",");
                    dadihao = dadihao.Replace(" ", ",");
                    string[] arrNumbers = dadihao.Split(',');
                    for (int i = 0; i < arrNumbers.Length; i++)
                    {
                        int num = 0;
                        // An entry already in the list in its comma-joined form is skipped.
                        if (arrNumbers[i].Trim().Length != 3 || listNumbers.Contains(string.Join(",", arrNumbers[i].ToCharArray())))
                            continue;
                        // Numeric three-character entries are split into single digits, as in
                        // GetBase3DNumber.
                        if (int.TryParse(arrNumbers[i], out num))
                        {
                            string strTemp = string.Empty;
                            for (int j = 0; j < arrNumbers[i].Length; j++)
                                strTemp += (j != 0 ? "," : "") +
                                           arrNumbers[i].Substring(j, 1);
                            listNumbers.Add(strTemp);
                        }
                    }

                    // The same reorder removal as in GetBase3DNumber runs when
                    // FilterName_zhizuxuan is "1".
                    string Is_zhizuxuan = WRequest.GetString("FilterName_zhizuxuan");
                    if (Is_zhizuxuan == "1")
                    {
                        //组选去重复操作
                        var listTemp = new List<string>();
                        for (int i = 0; i < listNumbers.Count; i++)
                        {
                            //将每一条的号码排序，然后加入集合
                            var list = new List<string>(listNumbers[i].Split(','));
                            list.Sort();
                            var strzhuxuan = string.Join(",", list.ToArray());
                            if (!listTemp.Contains(strzhuxuan))
                            {
                                //不包含的话,就加入到集合中
                                listTemp.Add(strzhuxuan);
                            }
                            else
                            {
                                listNumbers.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
            }
            return listNumbers;
        }
        //----------------------------------------------------------------------
        #endregion

        #region 双色球3D-基本数必须是7到output组合
        /// <summary>
        /// 双色球-得到组合
        /// </summary>
        /// <param name="jbs">基本号码</param>
        /// <returns></returns>
        public static List<string> GetBaseSsqNumber(string [] jbs,string [] dms)
        {
            List<string> num = new List<string>();
            ArrayList jbslist = new ArrayList(jbs);
            ArrayList alist = new ArrayList();
            ArrayList comibe = new ArrayList();
            
            int dmCount = 0;
            // Null, empty and [""] bankers all count as none.
            if (dms != null&&dms.Length != 0&&!(string.IsNullOrEmpty(dms[0])))
                dmCount = dms.Length;
            else
                dmCount = 0;
            // The allowed count of basic numbers widens with the bankers: 7–13 with none, 7–15
            // with one, 7–17 with two. A failed check returns a list whose only item is a message,
            // so callers get text instead of numbers; three or more bankers are refused the same
            // way.
            switch (dmCount)
            {
                case 0:
                    if (jbslist.Count < 7 || jbslist.Count > 13)
                    {
                        num.Add("没有胆码时，只能选择7到13个基本号码");
                        return num;
                    }
                    break;
                case 1:
                    if (jbslist.Count < 7 || jbslist.Count > 15)
                    {
                        num.Add("有一个胆码时，只能选择7到15个基本号码");
                        return num;
                    }
                    break;
                case 2:
                    if (jbslist.Count < 7 || jbslist.Count > 17)
                    {
                        num.Add("有两个胆码时，只能选择7到17个基本号码");
                        return num;
                    }
                    break;
                default:
                    num.Add("胆码只能选择0到2个"); 
                    return num;
                    
            }
            
            // Each play holds six numbers, so six minus the banker count are drawn from the
            // basics. With 13 basics and no bankers that is C(13,6) = 1716 entries.
            switch (dmCount)
            {
                case 0:
                    comibe = GetCombination(jbslist, 6);
                    break;
                case 1:
                    comibe = GetCombination(jbslist, 5);
                    break;
                case 2:
                    comibe = GetCombination(jbslist, 4);
                    break;
                case 3:
                    comibe = GetCombination(jbslist, 3);
                    break;
                case 4:
                    comibe = GetCombination(jbslist, 2);
                    break;
                case 5:
                    comibe = GetCombination(jbslist, 1);
                    break;
                default:
                    comibe = GetCombination(jbslist, 6);
                    break;
            }
            //把得到的和胆码相加
            for (int i = 0; i < comibe.Count; i++)
            {
                string get = string.Empty;
                // Each combination string is split back into its numbers and the bankers are
                // appended before sorting.
                alist = Add_jiben_danma(comibe[i].ToString(), dms);
                // ArrayList.Sort compares the items as strings, so the order is textual: "9" sorts
                // after "10" unless the numbers are zero-padded.
                alist.Sort();
                // Joins the sorted numbers with commas and leaves no trailing comma.
                for (int j = 0; j < alist.Count; j++)
                {
                    //得到由逗号分割的string字符串，带往执行程序
                    if (j == alist.Count - 1)
                    {
                        get += alist[j].ToString();
                    }
                    else
                    {
                        get = get + alist[j].ToString() + ",";
                    }
                }
                if(!string.IsNullOrEmpty(get))
                    num.Add(get);
            }
            return num;
        }
        /// <summary>
        /// 递归得到组合
        /// </summary>
        /// <param name="jbslist">集合</param>
        /// <param name="m">m</param>
        /// <returns></returns>
        private static ArrayList GetCombination(ArrayList jbslist, int m)
        {
            // With m equal to 1, the list passed in is returned as it is, each item being a
            // one-number combination; this check runs before the size checks.
            if (m == 1)
            {
                return jbslist;
            }
            else
            {
                ArrayList result = new ArrayList();
                // Fewer than m items give no combination.
                if (jbslist.Count < m)
                    return result;
                // Exactly m items form a single combination, joined with commas.
                if (jbslist.Count == m)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string s in jbslist)
                    {
                        sb.Append(s + ",");
                    }
                    sb.Remove(sb.Length - 1, 1);
                    result.Add(sb.ToString());
                    return result;
                }
                // Splits the work into combinations that start with the first item (the first item
                // plus every (m−1)-combination of the rest) and combinations that skip it (every
                // m-combination of the rest). For [a,b,c] and m = 2 the first branch gives "a,b"
                // and "a,c", and the second gives "b,c".
                string first = jbslist[0].ToString();
                // Removing the first item changes the list that was passed in. Each recursive call
                // gets its own copy, so the removals made deeper down do not leak between the two
                // branches.
                jbslist.RemoveAt(0);
                ArrayList x1 = new ArrayList();
                x1.AddRange(jbslist);
                ArrayList xr1 = GetCombination(x1,m-1);
                foreach (string str in xr1)
                {
                    result.Add(first + "," + str);
                }
                ArrayList x2 = new ArrayList();
                x2.AddRange(jbslist);
                ArrayList xr2 = GetCombination(x2, m);
                result.AddRange(xr2);
                return result;
            }
        }
        /// <summary>
        /// 把得到的和胆码相加
        /// </summary>
        /// <param name="jiben">每一条的基本号码</param>
        /// <returns></returns>
        private static ArrayList Add_jiben_danma(string jiben, string[] dan)
        {
            string[] a;
            ArrayList alist = new ArrayList();
            // The combination string is split back into numbers and the bankers are added after
            // them unsorted; both callers here sort the result.
            a = jiben.Split(',');
            alist.AddRange(a);
            // Null bankers add nothing.
            if (dan != null && dan.Length != 0 && !(string.IsNullOrEmpty(dan[0])))
            {
                alist.AddRange(dan);
            }
            return alist;
        }

        #endregion
        //---------------------------------------------------------------------

        #region 七乐彩

        /// <summary>
        /// 七乐彩-得到组合
        /// </summary>
        /// <param name="jbs">基本号码</param>
        /// <returns></returns>
        public static List<string> GetBaseQlcNumber(string[] jbs,string [] dms)
        {
            List<string> num = new List<string>();
            ArrayList jbslist = new ArrayList(jbs);
            ArrayList alist = new ArrayList();
            ArrayList comibe = new ArrayList();
            int dmCount = 0;
            // Each play is 7 numbers, so with d bankers 7 - d are chosen. More than 6 bankers
            // give the message alone.
            if (dms != null&&dms.Length != 0&&!(string.IsNullOrEmpty(dms[0])))
                dmCount = dms.Length;
            else
                dmCount = 0;
            // Unlike the 双色球 method, the count of basics is not checked. Too few basics for the
            // required size give an empty list: 5 basics with one banker need 6 and yield nothing.
            switch (dmCount)
            {
                case 0:
                    comibe = GetCombination(jbslist, 7);
                    break;
                case 1:
                    comibe = GetCombination(jbslist, 6);
                    break;
                case 2:
                    comibe = GetCombination(jbslist, 5);
                    break;
                case 3:
                    comibe = GetCombination(jbslist, 4);
                    break;
                case 4:
                    comibe = GetCombination(jbslist, 3);
                    break;
                case 5:
                    comibe = GetCombination(jbslist, 2);
                    break;
                case 6:
                    comibe = GetCombination(jbslist, 1);
                    break;
                default:
                    num.Add("胆码只能选择0到6个");
                    return num;
            }
            //把得到的和胆码相加
            for (int i = 0; i < comibe.Count; i++)
            {
                string get = string.Empty;
                alist = Add_jiben_danma(comibe[i].ToString(), dms);
                alist.Sort();
                for (int j = 0; j < alist.Count; j++)
                {
                    //得到由逗号分割的string字符串，带往执行程序
                    if (j == alist.Count - 1)
                    {
                        get += alist[j].ToString();
                    }
                    else
                    {
                        get = get + alist[j].ToString() + ",";
                    }
                }
                if (!string.IsNullOrEmpty(get))
                    num.Add(get);
            }
            return num;
        }
        #endregion

        #region 排列5
        /// <summary>
        /// 排列5[前3,后2]
        /// </summary>
        /// <param name="p5Q">排列5前3位</param>
        /// <param name="p5H">排列5后2位</param>
        /// <param name="q3Type">排列5前三位重选类型</param>
        /// <param name="h3Type">排列5后二位重选类型</param>
        /// <returns></returns>
        public static List<string> GetBaseP5Number(string p5Q, string p5H, string q3Type, string h3Type)
        {
            List<string> retList = new List<string>();//返回结果
            List<string> h3 = new List<string>();//后两位的集合
            List<string> q3temp = new List<string>();//前三位的集合
            // p5Q must not be null, since Replace is called on it directly. Line breaks and plain
            // spaces become commas; full-width spaces are not converted here.
            p5Q = p5Q.Replace("\r\n", ",");
            p5Q = p5Q.Replace(" ", ",");
            string[] aq3Array = p5Q.Split(',');
            for (int i = 0; i < aq3Array.Length; i++)
            {
                // Keeps only entries that are exactly three characters long after trimming, and
                // drops exact repeats.
                if (aq3Array[i].Trim().Length != 3 || q3temp.Contains(aq3Array[i]))
                    continue;
                q3temp.Add(aq3Array[i]);
            }

            // When q3Type is "1", each front entry is replaced by all six orderings of its
            // characters, so "123" adds 123, 132, 213, 231, 312 and 321.
            if (q3Type == "1")
            {
                List<string> q3Array = new List<string>();
                string str1 = string.Empty;
                string str2 = string.Empty;
                string str3 = string.Empty;
                for (int i = 0; i < q3temp.Count; i++)
                {
                    str1 = q3temp[i].Substring(0, 1);
                    str2 = q3temp[i].Substring(1, 1);
                    str3 = q3temp[i].Substring(2, 1);
                    q3Array.Add(str1 + str2 + str3);
                    q3Array.Add(str1 + str3 + str2);
                    q3Array.Add(str2 + str1 + str3);
                    q3Array.Add(str2 + str3 + str1);
                    q3Array.Add(str3 + str1 + str2);
                    q3Array.Add(str3 + str2 + str1);
                }
                q3temp.Clear();
                q3temp = q3Array;
            }
            // Orderings of an entry with a repeated digit collide: "112" produces 112, 121 and 211
            // twice each. This pass drops those repeats again.
            var q3t = new List<string>();
            for (int i = 0; i < q3temp.Count; i++)
            {
                if (q3temp[i].Trim().Length != 3 || q3t.Contains(q3temp[i]))
                    continue;
                q3t.Add(q3temp[i]);
            }
            q3temp.Clear();
            q3temp = q3t;

            //------------------
            p5H = p5H.Replace("\r\n", ",");
            p5H = p5H.Replace(" ", ",");
            string[] ah3Array = p5H.Split(',');
            // Back entries go through the same steps, controlled by h3Type, and are also three
            // characters long. They share their first digit with the front's last digit, so only
            // their last two characters reach the result.
            for (int i = 0; i < ah3Array.Length; i++)
            {
                if (ah3Array[i].Trim().Length != 3 || h3.Contains(ah3Array[i]))
                    continue;
                h3.Add(ah3Array[i]);
            }
            if (h3Type == "1")
            {
                List<string> h3Array = new List<string>();
                string str1 = string.Empty;
                string str2 = string.Empty;
                string str3 = string.Empty;
                for (int i = 0; i < h3.Count; i++)
                {
                    str1 = h3[i].Substring(0, 1);
                    str2 = h3[i].Substring(1, 1);
                    str3 = h3[i].Substring(2, 1);
                    h3Array.Add(str1 + str2 + str3);
                    h3Array.Add(str1 + str3 + str2);
                    h3Array.Add(str2 + str1 + str3);
                    h3Array.Add(str2 + str3 + str1);
                    h3Array.Add(str3 + str1 + str2);
                    h3Array.Add(str3 + str2 + str1);
                }
                h3.Clear();
                h3 = h3Array;
            }

            List<string> h3t = new List<string>();
            for (int i = 0; i < h3.Count; i++)
            {
                if (h3[i].Trim().Length != 3 || h3t.Contains(h3[i]))
                    continue;
                h3t.Add(h3[i]);
            }
            h3.Clear();
            h3 = h3t;
            string result = string.Empty;
            // Every front entry is tried against every back entry, and only pairs that link
            // survive, in front-then-back order. "123" with "345" becomes "1,2,3,4,5", while "123"
            // with "456" gives nothing.
            for (int i = 0; i < q3temp.Count; i++)
            {
                for (int j = 0; j < h3.Count; j++)
                {
                    result = IsConnection(q3temp[i], h3[j]);
                    if (result.Trim().Length > 0)
                    {
                        string strTemp = string.Empty;
                        // The five-character joined number is split one character per slot, with
                        // commas between.
                        for (int k = 0; k < result.Length; k++)
                            strTemp += (k != 0 ? "," : "") +
                                       result.Substring(k, 1);
                        retList.Add(strTemp);
                    }
                }
            }
            return retList;
        }
        /// <summary>
        /// 判断排列5的两个结果是否连接起来(如：123、345 判断结果1为true,则返回结果为12345）
        /// </summary>
        /// <param name="qh">前三位</param>
        /// <param name="hh">后三位</param>
        /// <returns></returns>
        private static string IsConnection(string qh, string hh)
        {
            string result = string.Empty;
            // The front's characters from index 2 on (its third character for a three-character
            // entry) must equal the back's first character; the back's second and third characters
            // are then appended. An empty string means the two do not link.
            if (qh.Substring(2).Equals(hh.Substring(0, 1)))
                result = qh + hh.Substring(1, 2);
            return result;
        }

        #endregion

        #region 3D\P3 开奖号码集合获取

        //3D ---------------------------------------

        /// <summary>
        /// 获取3D历史开奖号码集合
        /// </summary>
        /// <param name="beginTerm">从该期后的数据选择</param>
        /// <param name="endTerm">到该期前结束</param> 
        /// <returns></returns>
        public static List<string> Get3DList(int beginTerm, int endTerm)
        {
            List<string> list = new List<string>();
            List<FC3DInfo> lstFC = new List<FC3DInfo>();
            // Draws are sorted by term, newest first, so every list returned from this region
            // starts with the latest draw.
            lstFC = Caches.GetFC3DList().OrderByDescending(x => x.Term).ToList();
            foreach (FC3DInfo fc3d in lstFC)
            {
                // A positive endTerm bounds the term range inclusively at both ends. Zero or less
                // means no upper bound, so every term from beginTerm on is kept.
                if (endTerm > 0)
                {
                    if (fc3d.Term >= beginTerm && fc3d.Term <= endTerm)
                        list.Add(string.Join(",", fc3d.OpenCode));
                }
                else
                {
                    if (fc3d.Term >= beginTerm)
                        list.Add(string.Join(",", fc3d.OpenCode));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取3D历史开奖号码集合，从最新一期开始取
        /// </summary>
        /// <param name="days">选择最近开奖天数</param>
        /// <returns></returns>
        public static List<string> Get3DList(int days)
        {
            List<string> list = new List<string>();
            IList<FC3DInfo> lstFC = Caches.GetFC3DList().OrderByDescending(x => x.Term).ToList();
            if (lstFC.Count > 0)
            {
                int count = lstFC.Count;
                // Takes the newest min(days, draw count) draws: with 500 cached draws and days =
                // 30 it returns 30. A days value of zero or less gives an empty list.
                count = count > days ? days : count;
                for (int i = 0; i < count; i++)
                {
                    list.Add(string.Join(",", lstFC[i].OpenCode));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取3D历史开奖号码集合，全部历史数据
        /// </summary>
        /// <returns></returns>
        public static List<string> Get3DList()
        {
            // Returns every cached draw, newest first, with no filtering.
            List<string> list = new List<string>();
            IList<FC3DInfo> lstFC = Caches.GetFC3DList().OrderByDescending(x => x.Term).ToList();
            foreach (FC3DInfo fc3d in lstFC)
            {
                list.Add(string.Join(",", fc3d.OpenCode));
            }
            return list;
        }
        //3D ---------------------------------------

        //P3 ---------------------------------------

        /// <summary>
        /// 获取P3历史开奖号码集合
        /// </summary>
        /// <param name="beginTerm">从该期数据选择</param>
        /// <param name="endTerm">到该期结束</param> 
        /// <returns></returns>
        public static List<string> GetP3List(int beginTerm, int endTerm)
        {
            List<string> list = new List<string>();
            // Selects draws the same way as the 3D method, but each entry is built from the first
            // three elements of OpenCode, so every draw's code must have at least three elements.
            IList<TCP3Info> lstFC = Caches.GetTCP3List().OrderByDescending(x => x.Term).ToList();

            foreach (TCP3Info fc in lstFC)
            {
                if (endTerm > 0)
                {
                    if (fc.Term >= beginTerm && fc.Term <= endTerm) //把期数弄成字符串
                    {
                        string str = "";
                        for (int i = 0; i < 3; i++)
                        {
                            // Appends each digit followed by a comma; the trailing comma is
                            // removed before the entry is added.
                            str = str + fc.OpenCode[i] + ",";
                        }
                        list.Add(str.Remove(str.Length - 1));
                    }
                }
                else
                {
                    if (fc.Term >= beginTerm)
                    {
                        string str = "";
                        for (int i = 0; i < 3; i++)
                        {
                            str = str + fc.OpenCode[i] + ",";
                        }
                        list.Add(str.Remove(str.Length - 1));
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// 获取P3历史开奖号码集合，从最新一期取几个
        /// </summary>
        /// <param name="days">选择最近开奖天数</param>
        /// <returns></returns>
        public static List<string> GetP3List(int days)
        {
            List<string> list = new List<string>();
            IList<TCP3Info> lstFC = Caches.GetTCP3List().OrderByDescending(x => x.Term).ToList();

            if (lstFC.Count > 0)
            {
                int count = lstFC.Count;
                // Takes the newest min(days, draw count) draws, as in the 3D version.
                count = count > days ? days : count;

                for (int i = 0; i < count; i++)
                {
                    string str = "";
                    for (int a = 0; a < 3; a++)
                    {
                        str = str + lstFC[i].OpenCode[a] + ",";
                    }
                    list.Add(str.Remove(str.Length - 1));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取P3历史开奖号码集合
        /// </summary>
        /// <returns></returns>
        public static List<string> GetP3List()
        {
            List<string> list = new List<string>();
            IList<TCP3Info> lstFC = Caches.GetTCP3List().OrderByDescending(x => x.Term).ToList();
            // Returns every cached draw, newest first, each built from its first three OpenCode
            // elements.
            foreach (TCP3Info fc in lstFC)
            {
                string str = "";
                for (int i = 0; i < 3; i++)
                {
                    str = str + fc.OpenCode[i] + ",";
                }
                list.Add(str.Remove(str.Length - 1));
            }
            return list;
        }

        //P3 ---------------------------------------

        #endregion

        #region 选用工具

        /// <summary>
        /// 选用内容-返回true代表要
        /// </summary>
        /// <param name="include">字段信息</param>
        /// <returns></returns>
        public static bool GetIncludeData(TrendToolInfo include)
        {
            bool isOk = true;
            if (include != null)
            {
                // The request field name comes from the tool's Id: Id 12 reads "FilterName_12".
                string str = "FilterName_" + include.Id;
                string a = WRequest.GetString(str).Trim();
                // Only the exact value 排除选中 (after trimming) excludes. Any other value, or a null
                // include, keeps the default of true.
                if ("排除选中" == a)
                {
                    isOk = false;
                }
            }
            return isOk;
        }
        #endregion
    }
}
