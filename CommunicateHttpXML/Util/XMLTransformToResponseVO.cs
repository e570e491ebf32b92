/*
 * Fills a response object from a reply XML string by reflection, mirroring the request serializer.
 * The REP element under the root goes to SetValue, which matches each non-public instance field
 * with child elements of the same name. Strings take the inner text, while arrays and generic
 * collections get one new instance per matching element. Other class fields get one new instance
 * built from the first match. Each new instance is filled by the same method recursively, and
 * value-type fields keep their current values.
 */
using System;
using System.Collections;
using System.Xml;
using System.Reflection;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace CommunicateHttpXML.Util
{
    /// <summary>
    /// 通信包回报XML转ResponseVO对象
    /// </summary>
    public class XMLTransformToResponseVO
    {
        /// <summary>
        /// 回报包的XML格式转换成回报包的ReponseVO格式
        /// </summary>
        /// <param name="responseXmlStr">回报包的XML格式</param>
        /// <param name="repVO"></param>
        public static void XMLStrTransformToResponseVO(string responseXmlStr, ref ResponseVO repVO)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // reply.
            doc.XmlResolver = null;
            doc.LoadXml(responseXmlStr.Trim());
            // The reply must have ZENVOVEL at the root with a REP child; if ZENVOVEL is missing the
            // chained call throws, and a missing REP leaves the object untouched.
            XmlNode xn = doc.SelectSingleNode("ZENVOVEL").SelectSingleNode("REP");
            SetValue(repVO, xn);
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="sourceObj"></param>
        /// <param name="xn"></param>
        private static void SetValue(Object sourceObj, XmlNode xn)
        {
            // A null node, such as a missing REP, leaves the object with whatever values it
            // already held.
            if (xn == null)
            {
                return;
            }
            try
            {
                BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
                //存储该类中的所有字段
                FieldInfo[] ffs = sourceObj.GetType().GetFields(bf);
                foreach (FieldInfo ff in ffs)
                {
                    //String类型 
                    if (ff.FieldType.Name.Equals("String"))
                    {
                        string nodeName = ff.Name;
                        //安全性考虑
                        if (xn.SelectSingleNode(nodeName) != null)
                        {
                            ff.SetValue(sourceObj, xn.SelectSingleNode(nodeName).InnerText);
                        }
                    }
                    else if (ff.FieldType.IsArray)//数组
                    {
                        // Each child with the field's name becomes one array element built by the
                        // element type's parameterless constructor; with no such child the field
                        // becomes an empty array, replacing its old value.
                        XmlNodeList xnl = xn.SelectNodes(ff.Name);
                        if (xnl == null)
                        {
                            return;
                        }
                        Type type = ff.FieldType.GetElementType();
                        ArrayList arrayList = new ArrayList();
                        for (int i = 0; i < xnl.Count; i++)
                        {
                            Object ele = Activator.CreateInstance(type);
                            SetValue(ele, xnl.Item(i));
                            arrayList.Add(ele);
                        }
                        ff.SetValue(sourceObj, arrayList.ToArray(type));
                    }
                    else if (ff.FieldType.IsGenericType)//泛型
                    {
                        XmlNodeList xnl = xn.SelectNodes(ff.Name);
                        if (xnl == null)
                        {
                            return;
                        }
                        Type type = ff.FieldType;
                        // Only the first type argument is used as the item type. The collection
                        // comes from its parameterless constructor and is filled through an Add
                        // method taking that type, as List<T> provides.
                        Type[] typeArguments = ff.FieldType.GetGenericArguments();
                        Type typeP1 = typeArguments[0];
                        Object dArg = Activator.CreateInstance(ff.FieldType);
                        for (int i = 0; i < xnl.Count; i++)
                        {
                            Object dLArg = Activator.CreateInstance(typeP1);
                            SetValue(dLArg, xnl.Item(i));
                            type.GetMethod("Add", new Type[] { typeP1 }).Invoke(dArg, new Object[] { dLArg });
                        }
                        ff.SetValue(sourceObj, dArg);
                    }
                    else if (ff.FieldType.IsClass)//非字符串、类
                    {
                        XmlNodeList xnl = xn.SelectNodes(ff.Name);
                        if (xnl == null)
                        {
                            return;
                        }
                        Object value = Activator.CreateInstance(ff.FieldType);
                        // Only the first match is used. With no match, Item(0) is null and
                        // SetValue returns at once, yet the field still receives the new, unfilled
                        // instance.
                        SetValue(value, xnl.Item(0));
                        ff.SetValue(sourceObj, value);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
