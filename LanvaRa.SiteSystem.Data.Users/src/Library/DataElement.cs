/*
 * Wraps a single XML node and hands it back through Node.
 */
using System.Xml;

namespace LanvaRa.SiteSystem.Library
{
	public class DataElement
	{
		private XmlNode m_Node;
		public XmlNode Node
		{
			get
			{
				return m_Node;
			}
		}
		public DataElement(XmlNode node)
		{
			m_Node = node;
		}
	}
}
