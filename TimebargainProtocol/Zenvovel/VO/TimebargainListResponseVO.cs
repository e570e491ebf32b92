/*
 * Adds a record collection of any type L, held in RESULTLIST and read through ResultList, beside
 * the typed result kept by the base.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 带记录集合的定价响应VO基类，L为记录集合的类型
    /// </summary>
    public abstract class TimebargainListResponseVO<T, L> : TimebargainBaseResponseVO<T> where T : ResultVO
    {
        protected L RESULTLIST;

        /// <summary>
        /// 返回记录集合
        /// </summary>
        public L ResultList
        {
            get { return RESULTLIST; }
        }
    }
}
