using Lottery.Entity.Trend;
using Newtonsoft.Json;
using Lottery.Data.Trend;
using Lottery.Common;

namespace Lottery.TrendTool
{
    public partial class TrendChartBaseCode
    {
        public TrendChartBaseCode()
        {

        }
    }
}
