namespace SYSCommon.Enum.CommonEnum
{
    /// <summary>
    /// 产品类型，名字用作通讯连接的键
    /// </summary>
    public enum ProductTypeEnum
    {
        /// <summary>
        /// 定价交收
        /// </summary>
        TimebargainDelivery
    }
}
