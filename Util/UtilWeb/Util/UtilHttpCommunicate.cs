/*
 * Sends an HTTP POST and returns the whole reply with a merged cookie table. Both public methods
 * go through Post, which takes a callback that writes the request body. GetResponseString encodes
 * text with a named encoding and decodes the reply with the same one, while
 * GetResponseBinaryReader lets an ISendBinaryRequestStream write raw bytes and wraps the buffered
 * reply in a BinaryReader.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using UtilWeb.Interface;
using UtilWeb.VO;

namespace UtilWeb.Util
{
    /// <summary>
    /// HTTP POST通讯
    /// </summary>
    public static class UtilHttpCommunicate
    {
        /// <summary>
        /// 以指定编码POST文本，返回回报文本及Cookie
        /// </summary>
        public static ResponseStringVO GetResponseString(string url, string body, string encodingName, Hashtable cookies)
        {
            // Encoding.GetEncoding throws for an unknown name, and the reply is decoded with this
            // same encoding whatever charset the server declares.
            Encoding encoding = Encoding.GetEncoding(encodingName);
            byte[] data = encoding.GetBytes(body);
            Hashtable htCookie;
            byte[] reply = Post(url, stream => stream.Write(data, 0, data.Length), cookies, out htCookie);
            return new ResponseStringVO { ResponseStr = encoding.GetString(reply), HtCookie = htCookie };
        }

        /// <summary>
        /// 由sender写入请求内容，返回回报内容的读取器及Cookie
        /// </summary>
        public static ResponseStreamVO GetResponseBinaryReader(string url, ISendBinaryRequestStream sender, Hashtable cookies)
        {
            Hashtable htCookie;
            byte[] reply = Post(url, sender.SendBinaryRequest, cookies, out htCookie);
            // An empty reply body yields a null reader, so callers have to test for null before
            // reading.
            BinaryReader reader = reply.Length == 0 ? null : new BinaryReader(new MemoryStream(reply));
            return new ResponseStreamVO { ResponseBinaryReader = reader, HtCookie = htCookie };
        }

        private static byte[] Post(string url, Action<Stream> writeBody, Hashtable cookies, out Hashtable htCookie)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // A CookieContainer must be set for response.Cookies to be filled; a new one per
            // request means only the cookies passed in are sent.
            request.CookieContainer = new CookieContainer();
            htCookie = new Hashtable();
            if (cookies != null)
            {
                foreach (DictionaryEntry cookie in cookies)
                {
                    request.CookieContainer.Add(request.RequestUri, new Cookie(cookie.Key.ToString(), Convert.ToString(cookie.Value)));
                    // htCookie starts as a copy of the sent cookies, and reply cookies then
                    // overwrite by name. For example, sending {SID=1, U=a} and receiving SID=2
                    // returns {SID=2, U=a}.
                    htCookie[cookie.Key] = cookie.Value;
                }
            }
            // The request stream must be closed before GetResponse, which the using block ensures.
            using (Stream requestStream = request.GetRequestStream())
            {
                writeBody(requestStream);
            }
            // GetResponse throws WebException for error status codes, so callers get an exception
            // rather than a partial result.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                foreach (Cookie cookie in response.Cookies)
                {
                    htCookie[cookie.Name] = cookie.Value;
                }
                // Buffering the whole body lets the returned reader outlive the disposed response
                // and stream.
                responseStream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
