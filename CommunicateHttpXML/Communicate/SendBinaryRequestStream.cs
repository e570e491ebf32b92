/*
 * Lets a BinaryRequestVO act as an ISendBinaryRequestStream, so the HTTP helper can ask it to
 * write the request body onto the outgoing stream. The request comes from the constructor or the
 * BinaryRequest property.
 */
using System;
using System.IO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using UtilWeb.Interface;

namespace CommunicateHttpXML.Communicate
{
    public class SendBinaryRequestStream : ISendBinaryRequestStream
    {

        BinaryRequestVO binaryRequest;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendBinaryRequestStream()
        { }
        public SendBinaryRequestStream(BinaryRequestVO binaryRequest)
        { this.binaryRequest = binaryRequest; }

        public void SendBinaryRequest(Stream stream)
        {
            // The check runs at send time, so an instance built with the parameterless constructor
            // fails only if BinaryRequest is still null when the stream is written.
            if (binaryRequest == null)
            {
                throw new ArgumentException("请求包不能为空！！！");
            }
            this.binaryRequest.SendRequestVO(stream);
        }

        public BinaryRequestVO BinaryRequest
        {
            get
            {
                return binaryRequest;
            }
            set
            {
                binaryRequest = value;
            }
        }
    }
}
