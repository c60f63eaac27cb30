/*
 * Wraps an XML element as a group whose name lives in its name attribute, and every written name
 * passes through CleanToSafeString first.
 */
namespace LanvaRa.SiteSystem.Data.Users
{
	public class Group : LanvaRa.SiteSystem.Library.DataElement
	{
		public string Name
		{
			get
			{
				return LanvaRa.SiteSystem.Library.CommonXml.GetAttributeValue(Node, "name");
			}
			set
			{
				LanvaRa.SiteSystem.Library.CommonXml.SetAttributeValue(Node, "name", LanvaRa.SiteSystem.Library.Common.CleanToSafeString(value));
			}
		}
		public Group(System.Xml.XmlNode node) : base(node)
		{
		}
	}
}
