/*
 * Holds one property entry of a delayed-delivery query result as five text fields. Four are
 * exposed as raw strings and one, IR, is converted through ConvertType.StrToShort. ToString writes
 * all five back out as tag-wrapped text. Unlike the other result classes, these fields have no
 * initializer, so they stay null until assigned.
 */
using System.Text;
using UtilCommon;

namespace ReportProtocol.Zenvovel.VO.ReportResultCollectionVO
{
    /// <summary>
    /// 延期交收属性信息查询集合VO
    /// </summary>
    public class DelayorderdlvrpropReportQueryResultCollectionVO
    {
        #region 属性定义
        /// <summary>
        /// 属性编号
        /// </summary>
        public string PropertyID
        {
            get { return PI; }
        }
        /// <summary>
        /// 属性名称
        /// </summary>
        public string PropertyName
        {
            get { return PN; }
        }
        /// <summary>
        /// 属性值
        /// </summary>
        public string PropertyValue
        {
            get { return PV; }
        }
        /// <summary>
        /// 属性分类编号
        /// </summary>
        public string ClassifyPropertyID
        {
            get { return PTI; }
        }
        /// <summary>
        /// 是否用于报价
        /// </summary>
        public short IsMustRead
        {
            // IR is converted again on each read, and its unassigned null value is passed to
            // StrToShort unchanged.
            get { return UtilCommon.ConvertType.StrToShort(IR); }
        }
        #endregion

        #region 定义字段
        /// <summary>
        /// 属性编号
        /// </summary>
        private string PI;
        /// <summary>
        /// 属性名称
        /// </summary>
        private string PN;
        /// <summary>
        /// 属性值
        /// </summary>
        private string PV;
        /// <summary>
        /// 属性分类编号
        /// </summary>
        private string PTI;
        /// <summary>
        /// 是否用于报价
        /// </summary>
        private string IR;
        #endregion



        #region 返回拼接字符串
        /// <summary>
        /// Writes PI, PN, PV, PTI and IR in that order. Concatenating a null string in C# yields
        /// empty text, so an unset field comes out as an empty pair such as &lt;PI&gt;&lt;/PI&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder resultStr = new StringBuilder();
            resultStr.Append("<PI>" + PI + "</PI>");
            resultStr.Append("<PN>" + PN + "</PN>");
            resultStr.Append("<PV>" + PV + "</PV>");
            resultStr.Append("<PTI>" + PTI + "</PTI>");
            resultStr.Append("<IR>" + IR + "</IR>");
            return resultStr.ToString();
        }
        #endregion


    }
}
