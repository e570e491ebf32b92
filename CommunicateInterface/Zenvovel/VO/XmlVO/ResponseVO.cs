namespace CommunicateInterface.Zenvovel.VO.XmlVO
{
    /// <summary>
    /// XML响应包基类
    /// </summary>
    public abstract class ResponseVO
    {
    }
}
