/*
 * Copies each name=value pair of a cookie table into the WinINet cookie store for a URL by
 * P/Invoke, so WinINet-based pages in this process share the session.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace UtilWeb.Util
{
    /// <summary>
    /// 把会话Cookie交给系统浏览器(WinINet)，使内嵌网页沿用同一会话
    /// </summary>
    public static class CookieHandle
    {
        [DllImport("wininet.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool InternetSetCookie(string url, string cookieName, string cookieData);

        /// <summary>
        /// 设置浏览器Cookie；没有WinINet时(如Mono下)不做任何事
        /// </summary>
        public static void SetExploreCookie(string url, Hashtable cookies)
        {
            if (cookies == null)
            {
                return;
            }
            // The two catches cover systems where wininet.dll or its entry point is missing; the
            // exception comes on the first call, so no cookie is set there.
            try
            {
                foreach (DictionaryEntry cookie in cookies)
                {
                    // With a null cookie name, WinINet takes the whole "name=value" string as the
                    // cookie data.
                    InternetSetCookie(url, null, cookie.Key + "=" + cookie.Value);
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
