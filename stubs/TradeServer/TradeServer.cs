// Stand-in for the trade centre, an outside server that can't be had here: it answers the
// client's XML requests from data.xml by the generic rules of the wire protocol.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace TradeServer
{
    /// <summary>
    /// 交易中心替身：按data.xml应答XML请求
    /// </summary>
    public class TradeServer
    {
        /// <summary>
        /// 默认监听地址
        /// </summary>
        private const string DefaultPrefix = "http://127.0.0.1:16900/";
        private static readonly string[] fixedTags = { "U", "SI", "PN", "PS", "SF", "ISD", "AD", "OT", "UT" };
        private readonly Encoding encoding = Encoding.GetEncoding("GBK");
        private readonly XmlDocument data = new XmlDocument();
        private readonly object dataLock = new object();
        /// <summary>
        /// 计算或修改数据的协议：请求字段、保存的REP、应答的REP
        /// </summary>
        private readonly Dictionary<string, Action<Dictionary<string, string>, XmlElement, XmlElement>> handlers =
            new Dictionary<string, Action<Dictionary<string, string>, XmlElement, XmlElement>>();
        private HttpListener listener;

        /// <summary>
        /// 读取数据文件，默认为程序目录下的data.xml
        /// </summary>
        public TradeServer(string dataPath = null)
        {
            data.Load(dataPath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            handlers["systime_query"] = (fields, stored, rep) =>
            {
                Child(Child(rep, "RESULT"), "CD").InnerText = DateTime.Now.ToString("yyyyMMdd");
                Child(Child(rep, "RESULT"), "CT").InnerText = DateTime.Now.ToString("HH:mm:ss");
            };
            handlers["deliveryaddress_def"] = ChangeDeliveryAddress;
            handlers["timebargain_orderdelivery"] = PlaceDeliveryOrder;
            handlers["timebargain_deliverywithdraw"] = (fields, stored, rep) =>
            {
                string orderNo;
                fields.TryGetValue("OID", out orderNo);
                XmlElement row = StoredRow("timebargain_deliveryorder_query", "OID", orderNo, rep, "交收委托单不存在：");
                if (row != null)
                {
                    row.ParentNode.RemoveChild(row);
                }
            };
        }

        /// <summary>
        /// 在保存的交收委托单中加一行：下一个委托单号，请求的商品和申请数量
        /// </summary>
        private void PlaceDeliveryOrder(Dictionary<string, string> fields, XmlElement stored, XmlElement rep)
        {
            XmlElement orders = (XmlElement)data.SelectSingleNode("DATA/REP[@name='timebargain_deliveryorder_query']/RESULTLIST");
            long next = orders.SelectNodes("REC/OID").OfType<XmlNode>().Select(n => long.Parse(n.InnerText)).DefaultIfEmpty(0).Max() + 1;
            XmlElement row = (XmlElement)orders.AppendChild(data.CreateElement("REC"));
            Child(row, "OID").InnerText = next.ToString();
            string commodity, quantity;
            fields.TryGetValue("COI", out commodity);
            fields.TryGetValue("AQ", out quantity);
            Child(row, "COI").InnerText = commodity ?? string.Empty;
            Child(row, "QTY").InnerText = quantity ?? string.Empty;
        }

        /// <summary>
        /// 取保存的协议name中tag为value的行；没有时应答-2和消息
        /// </summary>
        private XmlElement StoredRow(string name, string tag, string value, XmlElement rep, string message)
        {
            XmlElement row = data.SelectNodes("DATA/REP[@name='" + name + "']/RESULTLIST/REC").OfType<XmlElement>()
                .FirstOrDefault(r => Text(r, tag) == value);
            if (row == null)
            {
                Child(Child(rep, "RESULT"), "RETCODE").InnerText = "-2";
                Child(Child(rep, "RESULT"), "MESSAGE").InnerText = message + value;
            }
            return row;
        }

        /// <summary>
        /// 删除(OT为1)或更新(OT为2)保存的提货地址；地址ID不存在时返回-2
        /// </summary>
        private void ChangeDeliveryAddress(Dictionary<string, string> fields, XmlElement stored, XmlElement rep)
        {
            string addressID, operateType;
            fields.TryGetValue("AI", out addressID);
            fields.TryGetValue("OT", out operateType);
            XmlElement row = StoredRow("deliveryaddress_query", "AI", addressID, rep, "提货地址不存在：");
            if (row != null && operateType == "1")
            {
                row.ParentNode.RemoveChild(row);
            }
            else if (row != null)
            {
                foreach (KeyValuePair<string, string> field in fields.Where(f => !fixedTags.Contains(f.Key)))
                {
                    Child(row, field.Key).InnerText = field.Value;
                }
            }
        }

        /// <summary>
        /// 在指定地址上开始监听
        /// </summary>
        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start(listener);
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void Stop()
        {
            listener.Close();
        }

        private void Listen(object state)
        {
            HttpListener current = (HttpListener)state;
            while (current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = current.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string request;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, encoding))
                {
                    request = reader.ReadToEnd();
                }
                byte[] reply = encoding.GetBytes(Answer(request));
                context.Response.ContentType = "text/xml; charset=GBK";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// 由请求XML计算应答XML
        /// </summary>
        private string Answer(string requestXml)
        {
            string name = string.Empty;
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XmlDocument request = new XmlDocument();
                request.LoadXml(requestXml);
                XmlElement req = (XmlElement)request.SelectSingleNode("ZENVOVEL/REQ");
                name = req.GetAttribute("name");
                foreach (XmlElement field in req.ChildNodes.OfType<XmlElement>().Where(e => !e.HasChildNodes || e.FirstChild is XmlText))
                {
                    fields[field.Name] = field.InnerText;
                }
            }
            catch (XmlException exp)
            {
                return Failure(name, "请求格式错误：" + exp.Message);
            }
            lock (dataLock)
            {
                XmlElement stored = data.SelectNodes("DATA/REP").OfType<XmlElement>().FirstOrDefault(r => r.GetAttribute("name") == name);
                if (stored == null)
                {
                    return Failure(name, "未知的协议：" + name);
                }
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("ZENVOVEL");
                doc.AppendChild(root);
                XmlElement rep = (XmlElement)root.AppendChild(doc.ImportNode(stored, true));
                XmlElement result = Child(rep, "RESULT");
                if (result.SelectSingleNode("RETCODE") == null)
                {
                    Child(result, "RETCODE").InnerText = "0";
                }
                XmlElement list = rep.SelectSingleNode("RESULTLIST") as XmlElement;
                if (list != null)
                {
                    ApplyRows(list, fields);
                    Child(result, "TTLREC").InnerText = list.SelectNodes("REC").Count.ToString();
                    Page(list, fields);
                }
                Action<Dictionary<string, string>, XmlElement, XmlElement> handler;
                if (handlers.TryGetValue(name, out handler))
                {
                    handler(fields, stored, rep);
                }
                return doc.OuterXml;
            }
        }

        private static void ApplyRows(XmlElement list, Dictionary<string, string> fields)
        {
            List<XmlElement> rows = list.SelectNodes("REC").OfType<XmlElement>().ToList();
            string start, end;
            bool range = fields.TryGetValue("ET", out end);
            foreach (KeyValuePair<string, string> field in fields.Where(f => !fixedTags.Contains(f.Key) && f.Value != string.Empty
                && !(range && (f.Key == "ST" || f.Key == "ET"))))
            {
                if (rows.Any(r => r.SelectSingleNode(field.Key) != null))
                {
                    rows = rows.Where(r => Text(r, field.Key) == field.Value).ToList();
                }
            }
            if (range)
            {
                fields.TryGetValue("ST", out start);
                rows = rows.Where(r => r.SelectSingleNode("TD") == null || (string.CompareOrdinal(Text(r, "TD"), start ?? string.Empty) >= 0
                    && string.CompareOrdinal(Text(r, "TD"), end) <= 0)).ToList();
            }
            string sortField;
            if (fields.TryGetValue("SF", out sortField) && sortField != string.Empty)
            {
                double number;
                bool numeric = rows.All(r => double.TryParse(Text(r, sortField), out number));
                IEnumerable<XmlElement> sorted = numeric
                    ? rows.OrderBy(r => double.Parse(Text(r, sortField))).ToList()
                    : rows.OrderBy(r => Text(r, sortField), StringComparer.Ordinal).ToList();
                string isd, ad;
                if ((fields.TryGetValue("ISD", out isd) && isd == "-1") || (fields.TryGetValue("AD", out ad) && ad == "1"))
                {
                    sorted = sorted.Reverse();
                }
                rows = sorted.ToList();
            }
            foreach (XmlNode row in list.SelectNodes("REC"))
            {
                list.RemoveChild(row);
            }
            rows.ForEach(r => list.AppendChild(r));
        }

        private static void Page(XmlElement list, Dictionary<string, string> fields)
        {
            string pn, ps;
            int page, size;
            if (fields.TryGetValue("PN", out pn) && fields.TryGetValue("PS", out ps)
                && int.TryParse(pn, out page) && int.TryParse(ps, out size) && page > 0 && size > 0)
            {
                List<XmlNode> rows = list.SelectNodes("REC").OfType<XmlNode>().ToList();
                for (int i = 0; i < rows.Count; i++)
                {
                    if (i < (page - 1) * size || i >= page * size)
                    {
                        list.RemoveChild(rows[i]);
                    }
                }
            }
        }

        private static string Text(XmlNode row, string tag)
        {
            XmlNode node = row.SelectSingleNode(tag);
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// 取子节点，没有时新建
        /// </summary>
        private static XmlElement Child(XmlElement parent, string name)
        {
            XmlElement child = parent.SelectSingleNode(name) as XmlElement;
            return child ?? (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }

        private static string Failure(string name, string message)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement rep = (XmlElement)doc.AppendChild(doc.CreateElement("ZENVOVEL")).AppendChild(doc.CreateElement("REP"));
            rep.SetAttribute("name", name);
            XmlElement result = (XmlElement)rep.AppendChild(doc.CreateElement("RESULT"));
            Child(result, "RETCODE").InnerText = "-1";
            Child(result, "MESSAGE").InnerText = message;
            return doc.OuterXml;
        }

        /// <summary>
        /// 在第一个参数(默认http://127.0.0.1:16900/)上运行，回车停止
        /// </summary>
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            TradeServer server = new TradeServer();
            server.Start(prefix);
            Console.WriteLine("TradeServer listening on " + prefix);
            if (Console.In.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
