/*
 * Extends ResultVO with a floating profit and loss calculation type, which is parsed from private
 * text to int with ConvertType on each read of PLCountType.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO
{
    /// <summary>
    /// 市场信息查询结果
    /// </summary>
    public class MarketInfoResultVO : ResultVO
    {
        private string PLT;

        /// <summary>
        /// 浮动盈亏计算方式
        /// </summary>
        public int PLCountType
        {
            get { return ConvertType.StrToInt(PLT); }
        }
    }
}
