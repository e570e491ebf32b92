/*
 * Serializes a request object into an XML string by reflection. A ZENVOVEL root holds one REQ
 * element, whose name attribute is the protocol name. SetObjToXmlStr then walks the object's
 * non-public instance fields recursively: strings become text elements, generic collections one
 * element per item, and other class-typed fields nested elements. Value-type fields are not
 * written.
 */
using System;
using System.Xml;
using System.Reflection;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace CommunicateHttpXML.Util
{
    public class RequestVOTransformToXML
    {
        public static string RequestVOTransformToXMLStr(RequestVO reqVO)
        {
            // The root is built from a fixed template, and doc.InnerXml returns it together with
            // this declaration.
            string strRequest = @"<?xml version='1.0' encoding='gb2312'?><ZENVOVEL></ZENVOVEL>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strRequest.Trim());
            XmlNode xn = doc.SelectSingleNode("ZENVOVEL");
            XmlElement xe1 = doc.CreateElement("REQ");
            xe1.SetAttribute("name", reqVO.GetProtocolName());
            SetObjToXmlStr(reqVO, doc, xe1);
            xn.AppendChild(xe1);
            return doc.InnerXml;
        }
        private static void SetObjToXmlStr(object sourceObj, XmlDocument xmlDoc, XmlElement xe1)
        {
            // With these flags GetFields returns non-public instance fields of the runtime type;
            // private fields declared on base classes are not included.
            BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
            //存储该类中的所有字段
            FieldInfo[] ffs = sourceObj.GetType().GetFields(bf);
            foreach (FieldInfo ff in ffs)
            {
                //字段类型： 字符串 
                if (ff.FieldType.Name.Equals("String"))
                {
                    //如果字符串全为大写的则为节点，默认作为属性处理
                    if (ff.Name.EndsWith(ff.Name.ToUpper()))
                    {
                        XmlElement XE = xmlDoc.CreateElement(ff.Name);
                        object value = ff.GetValue(sourceObj);
                        if ((value != null) && (!string.IsNullOrEmpty(value.ToString())))
                        {
                            XE.InnerText = value.ToString();
                            xe1.AppendChild(XE);
                        }
                    }
                }
                else if (ff.FieldType.IsGenericType)//泛型
                {
                    XmlElement XE = null;
                    //泛型类型
                    Type type = ff.FieldType;
                    //泛型对象
                    object dArg = ff.GetValue(sourceObj);
                    // Count and the get_Item indexer are looked up by name, so the field's type
                    // must expose both; each non-null item gets its own element named after the
                    // field.
                    int nCount = Convert.ToInt32(type.GetProperty("Count").GetValue(dArg, null));
                    for (int i = 0; i < nCount; i++)
                    {
                        XE = xmlDoc.CreateElement(ff.Name);
                        object dLArg = type.GetMethod("get_Item").Invoke(dArg, new object[] { i });
                        if (dLArg != null)
                        {
                            SetObjToXmlStr(dLArg, xmlDoc, XE);
                            xe1.AppendChild(XE);
                        }
                    }
                }
                else if (ff.FieldType.IsClass)
                {
                    // String is tested first, so this branch sees only other reference types; any
                    // non-null object adds its element even when it writes no children.
                    XmlElement XE = xmlDoc.CreateElement(ff.Name);
                    object value = ff.GetValue(sourceObj);
                    if (value != null)
                    {
                        SetObjToXmlStr(value, xmlDoc, XE);
                        xe1.AppendChild(XE);
                    }
                }
            }
        }
    }
}
