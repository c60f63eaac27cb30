/*
 * Holds the parent XML node of a list, and reaches its document through that node's owner.
 */
using System.Xml;

namespace LanvaRa.SiteSystem.Library
{
	public class DataElementList
	{
		private XmlNode m_ParentNode;
		public XmlNode ParentNode
		{
			get
			{
				return m_ParentNode;
			}
		}
		public XmlDocument Document
		{
			get
			{
				return m_ParentNode.OwnerDocument;
			}
		}
		public DataElementList(XmlNode parentNode)
		{
			m_ParentNode = parentNode;
		}
	}
}
