namespace Lottery.Entity.TrendTool
{
    /// <summary>
    /// 过滤器类型：每个走势工具条目由它决定执行哪一个规则
    /// </summary>
    public enum FilterType
    {
        #region 一般过滤
        /// <summary>未设置，不过滤</summary>
        NoSetUp = 0,
        /// <summary>杀号过滤和不定位杀</summary>
        ShaHao_Filter,
        /// <summary>顺子过滤</summary>
        ShunZhi_Filter,
        /// <summary>二码和过滤</summary>
        ErMaHeFilter,
        /// <summary>二码差过滤</summary>
        ErMaChaFilter,
        /// <summary>二码过滤</summary>
        ErMaFilter,
        /// <summary>012路过滤</summary>
        Filter012,
        /// <summary>和值过滤</summary>
        HeZhiFilter,
        /// <summary>和尾过滤</summary>
        HeWeiFilter,
        /// <summary>跨度过滤</summary>
        KuaDuFilter,
        /// <summary>大中小过滤</summary>
        DaZhongXiaoFilter,
        /// <summary>大小过滤</summary>
        DaXiaoFilter,
        /// <summary>奇偶过滤</summary>
        JiOuFilter,
        /// <summary>质合过滤</summary>
        ZhiHeFilter,
        /// <summary>奇偶比</summary>
        ProportionOfJiOu,
        /// <summary>质合过滤-组选</summary>
        ZuXuan_ZhiHeFilter,
        /// <summary>奇偶过滤-组选</summary>
        ZuXuan_JiOuFilter,
        /// <summary>大小过滤-组选</summary>
        ZuXuan_DaXiaoFilter,
        /// <summary>012路过滤-组选</summary>
        ZuXuan_Filter012,
        /// <summary>和值012路过滤</summary>
        HeZhi012Filter,
        /// <summary>0路组合式形态</summary>
        P5ZhuHe_012,
        /// <summary>1路组合式形态</summary>
        P5ZhuHe_1,
        /// <summary>2路组合式形态</summary>
        P5ZhuHe_2,
        /// <summary>AC值过滤</summary>
        AcErFilter,
        /// <summary>首位奇偶性</summary>
        SW_FirstJiOuFilter,
        /// <summary>末位奇偶性</summary>
        WS_LastJiOuFilter,
        /// <summary>质合比</summary>
        ProportionOfZhiHe,
        /// <summary>和值过滤区间</summary>
        hzSpanFilter,
        /// <summary>连号组数</summary>
        LianHaoCount,
        /// <summary>尾数不相同的个数</summary>
        TzCount,
        /// <summary>大小比</summary>
        ProportionOfDaXiao,
        #endregion

        #region 特殊过滤
        /// <summary>组合选项(组三/组六/豹子/组选)</summary>
        ZuHeFilter,
        /// <summary>胆码过滤和不定位胆码过滤</summary>
        DanMa_Filter,
        /// <summary>双色球中六保五</summary>
        ZlBwFilter,
        /// <summary>七乐彩中七保六</summary>
        ZqBlFilter,
        /// <summary>大乐透5保4旋转矩阵</summary>
        Dlt5b4Filter,
        #endregion

        #region 别名：同一过滤器在界面数据中的名称
        /// <summary>和值012路(排列5)，即 HeZhi012Filter</summary>
        SZQHE = HeZhi012Filter,
        /// <summary>顺子，即 ShunZhi_Filter</summary>
        SzQSShunZi = ShunZhi_Filter,
        /// <summary>中六保五，即 ZlBwFilter</summary>
        ZL_BW_Frequency = ZlBwFilter,
        /// <summary>中七保六，即 ZqBlFilter</summary>
        ZQBL = ZqBlFilter,
        /// <summary>大乐透5保4，即 Dlt5b4Filter</summary>
        DLT_ZHoumaOffset = Dlt5b4Filter,
        /// <summary>胆码，即 DanMa_Filter</summary>
        DanMa = DanMa_Filter,
        #endregion
    }
}
