using System.Xml;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Index helpers for Lua, which cannot index an XmlNodeList itself.
    /// </summary>
    public static class XmlUtils
    {
        /// <summary>
        /// Parses the text asset assetName of bundle abName, as the start reads the Views.
        /// </summary>
        public static XmlDocument LoadXml(string abName, string assetName)
        {
            TextAsset textAsset = Facade.Instance.GetManager<ResourceManager>("ResourceManager").LoadAsset<TextAsset>(abName, assetName, false, false, false);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(textAsset.text);
            return doc;
        }

        public static XmlNodeList GetNodeList(XmlNode node)
        {
            return node.ChildNodes;
        }

        public static XmlNodeList GetNodeList(XmlNodeList list, int index)
        {
            return list[index].ChildNodes;
        }

        public static XmlNodeList GetNodeList(XmlDocument doc, int index)
        {
            return doc.ChildNodes[index].ChildNodes;
        }

        public static XmlNode GetNode(XmlNodeList list, int index)
        {
            return list[index];
        }

        /// <summary>
        /// The attribute's value, or null when the node has no such attribute.
        /// </summary>
        public static string GetNodeAttributeValue(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            return attribute == null ? null : attribute.Value;
        }
    }
}
