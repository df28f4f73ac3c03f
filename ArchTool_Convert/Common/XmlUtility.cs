/*
 * Loads an XML file and reads one attribute from the first node an XPath selects.
 */
using System.IO;
using System.Xml;

namespace ArchTool_Convert.Common
{
    public static class XmlUtility
    {
        /// <summary>
        /// 返回xpath处第一个节点的attribute属性值，没有时返回空字符串
        /// </summary>
        public static string GetNodeinnerText(string path, string xpath, string attribute)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = File.OpenRead(path))
            {
                doc.Load(fs);
            }
            // A non-element match such as an attribute node becomes null here, so that also yields
            // an empty string.
            XmlElement node = doc.SelectSingleNode(xpath) as XmlElement;
            return node == null ? string.Empty : node.GetAttribute(attribute);
        }
    }
}
