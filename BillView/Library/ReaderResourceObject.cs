/*
 * Looks up display text in the bill resource manager and falls back to the key itself, so
 * "ShowItems" with no resource entry shows as "ShowItems".
 */
using System.Resources;
using BillService;

namespace BillView.Library
{
    /// <summary>
    /// 读仓单资源文件
    /// </summary>
    public static class ReaderResourceObject
    {
        /// <summary>
        /// 按键读资源字符串，无资源管理器或无此字符串时为键本身
        /// </summary>
        public static string GetResourceString(string key)
        {
            ResourceManager resourceManager = BillMemoryData.GetInstance().BillResourceManager;
            string text = resourceManager == null ? null : resourceManager.GetString(key);
            return text ?? key;
        }
    }
}
