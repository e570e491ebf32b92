/*
 * Generic base for the record lists in replies. It exposes a protected List<T> through a getter,
 * and T is the record type.
 */
using System.Collections.Generic;

namespace TimebargainProtocol.Zenvovel.VO
{
    /// <summary>
    /// 定价响应的记录集合基类，T为记录的类型
    /// </summary>
    public abstract class TimebargainResultList<T>
    {
        protected List<T> REC;

        /// <summary>
        /// 记录
        /// </summary>
        public List<T> ResultCollection
        {
            // Returns the list object itself rather than a copy; nothing in this class assigns
            // REC.
            get { return REC; }
        }
    }
}
