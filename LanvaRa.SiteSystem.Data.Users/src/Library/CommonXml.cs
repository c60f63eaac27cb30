/*
 * Helpers that read and write child elements and attributes of XML nodes, turning missing ones
 * into new elements or empty strings.
 */
using System.Xml;

namespace LanvaRa.SiteSystem.Library
{
	public static class CommonXml
	{
		public static XmlNode GetNode(XmlNode node, string name)
		{
			//Get the child element, creating it when it is missing
			XmlNode childNode = node[name];
			if (childNode == null)
			{
				childNode = node.OwnerDocument.CreateElement(name);
				node.AppendChild(childNode);
			}
			return childNode;
		}
		public static string GetAttributeValue(XmlNode node, string name)
		{
			XmlAttribute attribute = node.Attributes[name];
			if (attribute != null)
				return attribute.Value;
			else
				return string.Empty;
		}
		public static void SetAttributeValue(XmlNode node, string name, string value)
		{
			((XmlElement)node).SetAttribute(name, value);
		}
	}
}
