/*
 * Wraps three ANSI, stdcall entry points of ttsProfileDll.dll that take a path string and a
 * caller-supplied pointer, and offers four path-based helpers for XML files. Each helper loads the
 * file afresh with external resolution turned off, finds the first node matching an XPath
 * expression, reads or changes it, and saves. Every exception is swallowed, so failures are silent
 * and Read falls back to an empty string. An empty attribute argument means the node's text, or
 * the node itself, instead of an attribute.
 */
using System;
using System.Xml;

namespace PublicUntility
{
    public class XmlHelper
    {
        [System.Runtime.InteropServices.DllImport("ttsProfileDll.dll", EntryPoint = "praseDVDMenuXmlFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int praseXMLFile(string xml, IntPtr profile);


        /// <summary>
        /// Bound by its decorated stdcall export name, while the other two use plain export names
        /// that differ from their managed names.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ttsProfileDll.dll", EntryPoint = "_praseXMLFolder@8", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int praseXMLFolder(string xmlFolder, IntPtr gprofile);

        [System.Runtime.InteropServices.DllImport("ttsProfileDll.dll", EntryPoint = "praseDVDXMLFolder", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int praseDVDXMLFolder(string xmlFolder, IntPtr groupDVDInfo);

        /// <summary>
        /// 查找对应的值
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="node">节点名称</param>
        /// <param name="attribute">属性名称</param>
        public static string Read(string path, string node, string attribute)
        {
            // For example, Read(p, "/cfg/lang", "") returns that node's inner text, and with
            // "code" as the attribute it returns that attribute's value. An unmatched node or a
            // missing attribute raises a null reference inside the try, so "" comes back.
            string value = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                value = attribute.Equals("") ? xn.InnerText : xn.Attributes[attribute].Value;
            }
            catch { }
            return value;
        }

        /// <summary>
        /// 插入节点或属性
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="node">父节点名称</param>
        /// <param name="element">节点名称</param>
        /// <param name="attribute">属性名称</param>
        /// <param name="value">值</param>
        public static void Insert(string path, string node, string element, string attribute, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                // With both element and attribute empty, nothing changes but the file is still
                // saved. A named element becomes a new last child holding the value either as text
                // or as the given attribute.
                if (element.Equals(""))
                {
                    if (!attribute.Equals(""))
                    {
                        XmlElement xe = (XmlElement)xn;
                        xe.SetAttribute(attribute, value);
                    }
                }
                else
                {
                    XmlElement xe = doc.CreateElement(element);
                    if (attribute.Equals(""))
                    {
                        xe.InnerText = value;
                    }
                    else
                    {
                        xe.SetAttribute(attribute, value);
                    }
                    xn.AppendChild(xe);
                }
                doc.Save(path);
            }
            catch { }
        }

        /// <summary>
        /// 更新节点或属性
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="node">节点名称</param>
        /// <param name="attribute">属性名称</param>
        /// <param name="value">值</param>
        public static void Update(string path, string node, string attribute, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                XmlElement xe = (XmlElement)xn;
                // Setting InnerText replaces all of the node's children with one text node;
                // SetAttribute adds the attribute when it is missing.
                if (attribute.Equals(""))
                {
                    xe.InnerText = value;
                }
                else
                {
                    xe.SetAttribute(attribute, value);
                }
                doc.Save(path);
            }
            catch { }
        }

        /// <summary>
        /// 删除(节点或属性)
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="node">节点名称</param>
        /// <param name="attribute">属性名称</param>
        public static void Delete(string path, string node, string attribute)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode xn = doc.SelectSingleNode(node);
                // The cast runs before the branch, so if the XPath matches a non-element node the
                // call fails silently, even when it would only remove the node.
                XmlElement xe = (XmlElement)xn;
                if (attribute.Equals(""))
                {
                    xn.ParentNode.RemoveChild(xn);
                }
                else
                {
                    xe.RemoveAttribute(attribute);
                }
                doc.Save(path);
            }
            catch { }
        }
    }
}
