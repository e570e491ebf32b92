/*
 * Holds one delivery node record as a name and a time, both strings. Each is exposed as a
 * read-only property over a private field, and nothing in this class assigns either field.
 */
namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收节点时间记录
    /// </summary>
    public class DeliveryNodeTimeResultCollectionVO
    {
        private string NN;
        private string NT;

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName
        {
            get { return NN; }
        }

        /// <summary>
        /// 节点时间
        /// </summary>
        public string NodeTime
        {
            get { return NT; }
        }
    }
}
