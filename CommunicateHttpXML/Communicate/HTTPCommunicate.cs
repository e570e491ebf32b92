/*
 * Sends request objects over HTTP to one of two configured URLs and turns each reply into the
 * matching response object, either through an XML string or a binary stream. Both overloads ask
 * the request whether to use the safe URL, fail when the chosen URL is empty, and send with the
 * cookie table held by the instance. They then replace that table with the returned cookies and
 * pass it to CookieHandle.SetExploreCookie, so later calls carry cookies from earlier ones. A null
 * request throws ArgumentException, while failures during the exchange are logged and return null.
 */
using System;
using System.Collections;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using CommunicateHttpXML.Util;
using UtilLog.Log;
using UtilWeb.Interface;
using UtilWeb.Util;
using UtilWeb.VO;
using UtilLog.Enum;


namespace CommunicateHttpXML.Communicate
{
    /// <summary>
    /// HTTP与交易中心通讯
    /// </summary>
    public class HTTPCommunicate : ICommunicate
    {
        /// <summary>
        /// Cookies
        /// </summary>
        private Hashtable htCookies;
        /// <summary>
        /// Receives request and response dumps and error messages; callers may swap it through
        /// LoggerWrite.
        /// </summary>
        private Logger loggerWrite;
        /// <summary>
        /// 客户端编码方式
        /// </summary>
        private string encodingType = "GBK";
        /// <summary>
        /// 通讯路径
        /// </summary>
        private string communicationUrl;
        /// <summary>
        /// 安全通讯路径
        /// </summary>
        private string safeCommunicationUrl;
        /// <summary>
        /// 初始化
        /// </summary>
        public HTTPCommunicate(string url, string safeUrl, ELogIdentify logIdentify)
        {
            //设置Cookies
            htCookies = new Hashtable();
            // Neither URL is checked here; an empty one only fails when a request that selects it
            // is sent.
            communicationUrl = url;
            safeCommunicationUrl = safeUrl;
            //日志对象
            loggerWrite = new Logger(logIdentify);
        }
        /// <summary>
        /// 写日志类
        /// </summary>
        public Logger LoggerWrite
        {
            get { return loggerWrite; }
            set { loggerWrite = value; }
        }
        /// <summary>
        /// 设置通讯地址
        /// </summary>
        public string CommunicationUrl
        {
            get { return communicationUrl; }
            set { communicationUrl = value; }
        }
        /// <summary>
        /// 设置安全通讯地址
        /// </summary>
        public string SafeCommunicationUrl
        {
            get { return safeCommunicationUrl; }
            set { safeCommunicationUrl = value; }
        }
        /// <summary>
        /// 根据RequestVO返回ResponseVO
        /// </summary>
        /// <param name="reqVO">请求VO对象</param>
        /// <returns>请求包完成返回VO对象</returns>
        public ResponseVO GetRepsonseVOByRequestVO(RequestVO reqVO)
        {
            if (reqVO == null)
            {
                throw new ArgumentException("获取返回包出错，请求包reqVO不能为空！！！");
            }
            // This is a process-wide static setting affecting every ServicePointManager
            // connection; the binary overload does not set it and uses whatever value is already
            // in effect.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            //根据发送过来的参数进行初始化
            ResponseVO repVO = reqVO.GetResponseVO();
            string strResponse = string.Empty;
            string strUrl = string.Empty;
            try
            {
                if (reqVO.IsSafeCommunicateUrl())
                {
                    strUrl = safeCommunicationUrl;
                }
                else
                {
                    strUrl = communicationUrl;
                }
                // The exception is caught below, so an empty URL ends as a logged error and a null
                // result rather than propagating.
                if (string.IsNullOrEmpty(strUrl))
                {
                    throw new Exception("通讯路径为空！！！");
                }
                string strRequest = RequestVOTransformToXML.RequestVOTransformToXMLStr(reqVO);
                loggerWrite.Info(reqVO.ToString());
                ResponseStringVO HttpRepVO = UtilHttpCommunicate.GetResponseString(strUrl, strRequest, encodingType, htCookies);
                if (HttpRepVO != null)
                {
                    // The cookie table is replaced, not merged, with whatever the reply carried.
                    htCookies = HttpRepVO.HtCookie;
                    //每次正确登陆后更新Cookie信息
                    CookieHandle.SetExploreCookie(strUrl, htCookies);
                    strResponse = HttpRepVO.ResponseStr;
                    // An empty reply body returns null without logging an error.
                    if (string.IsNullOrEmpty(strResponse))
                    {
                        return null;
                    }
                    //设置ResponseVO属性值
                    XMLTransformToResponseVO.XMLStrTransformToResponseVO(strResponse, ref repVO);
                    loggerWrite.Info(repVO.ToString());
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exp)
            {
                // Only the message is logged, and the caller sees the same null as for an empty
                // reply.
                loggerWrite.Error(exp.Message);
                return null;
            }
            return repVO;
        }

        /// <summary>
        /// 根据BinaryRequestVO返回BinaryResponseVO
        /// </summary>
        /// <param name="reqVO">请求VO对象</param>
        /// <returns>请求包完成返回VO对象</returns>
        public BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO reqVO)
        {
            if (reqVO == null)
            {
                throw new ArgumentException("二进制获取返回包出错，请求包reqVO不能为空！！！");
            }
            //根据发送过来的参数进行初始化
            BinaryResponseVO repVO = reqVO.GetBinaryResponseVO();
            string strUrl = string.Empty;
            try
            {
                if (reqVO.IsSafeCommunicateUrl())
                {
                    strUrl = safeCommunicationUrl;
                }
                else
                {
                    strUrl = communicationUrl;
                }
                if (string.IsNullOrEmpty(strUrl))
                {
                    throw new Exception("通讯路径为空！！！");
                }
                loggerWrite.Info(reqVO.ToString());
                ISendBinaryRequestStream sendBinaryRequest = new SendBinaryRequestStream(reqVO);
                // The helper calls sendBinaryRequest to write the request body onto the outgoing
                // stream.
                ResponseStreamVO HttpRepVO = UtilHttpCommunicate.GetResponseBinaryReader(strUrl, sendBinaryRequest, htCookies);
                if (HttpRepVO != null)
                {
                    htCookies = HttpRepVO.HtCookie;
                    //每次正确登陆后更新Cookie信息
                    CookieHandle.SetExploreCookie(strUrl, htCookies);
                    // A reply without a reader returns null even though the cookies above have
                    // already been updated.
                    if (HttpRepVO.ResponseBinaryReader != null)
                    {
                        // The response object reads its own fields from the reader.
                        repVO.SetValue(HttpRepVO.ResponseBinaryReader);
                        loggerWrite.Info(repVO.ToString());
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exp)
            {
                loggerWrite.Error(exp.Message);
                return null;
            }
            return repVO;
        }
    }
}
