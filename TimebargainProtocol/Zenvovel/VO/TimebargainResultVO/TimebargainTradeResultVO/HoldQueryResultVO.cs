/*
 * Extends ResultVO with an update time string, which is returned exactly as stored. It is the
 * result type of both the position detail and position summary replies.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO
{
    /// <summary>
    /// 持仓明细及汇总查询结果
    /// </summary>
    public class HoldQueryResultVO : ResultVO
    {
        private string UT;

        /// <summary>
        /// 数据更新时间，下次增量查询时送回
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
        }
    }
}
