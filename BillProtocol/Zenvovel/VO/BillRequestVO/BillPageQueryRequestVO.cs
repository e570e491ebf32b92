using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    /// <summary>
    /// 仓单分页列表查询请求包基类
    /// </summary>
    public abstract class BillPageQueryRequestVO : BillSessionRequestVO
    {
        /// <summary>
        /// 当前页号
        /// </summary>
        protected string PN;
        /// <summary>
        /// 每页记录的条数
        /// </summary>
        protected string PS;
        /// <summary>
        /// 排序字段
        /// </summary>
        protected string SF;
        /// <summary>
        /// 排序方向：0升序，1降序
        /// </summary>
        protected string AD;

        /// <summary>
        /// 当前页号
        /// </summary>
        public long CurrentPag
        {
            get { return ConvertType.StrToLong(PN); }
            set { PN = value.ToString(); }
        }

        /// <summary>
        /// 排序方向：0升序，1降序
        /// </summary>
        public short IsAscDesc
        {
            get { return ConvertType.StrToShort(AD); }
            set { AD = value.ToString(); }
        }

        /// <summary>
        /// 每页记录的条数
        /// </summary>
        public int PagNum
        {
            get { return ConvertType.StrToInt(PS); }
            set { PS = value.ToString(); }
        }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortFiled
        {
            get { return SF; }
            set { SF = value; }
        }
    }
}
