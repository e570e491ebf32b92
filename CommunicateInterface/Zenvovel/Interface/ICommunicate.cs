using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace CommunicateInterface.Zenvovel.Interface
{
    /// <summary>
    /// 与交易中心通讯的接口
    /// </summary>
    public interface ICommunicate
    {
        /// <summary>
        /// 根据RequestVO返回ResponseVO
        /// </summary>
        ResponseVO GetRepsonseVOByRequestVO(RequestVO reqVO);

        /// <summary>
        /// 根据BinaryRequestVO返回BinaryResponseVO
        /// </summary>
        BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO reqVO);
    }
}
