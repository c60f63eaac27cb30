namespace LanvaRa.SiteSystem.Data.Users
{
	public class User : LanvaRa.SiteSystem.Library.DataElement
	{
		private GroupList m_GroupList;
		public GroupList GroupList
		{
			get
			{
				return m_GroupList;
			}
		}
		public string Login
		{
			get
			{
				return LanvaRa.SiteSystem.Library.CommonXml.GetNode(Node, "login").InnerText;
			}
			set
			{
				LanvaRa.SiteSystem.Library.CommonXml.GetNode(Node, "login").InnerText = LanvaRa.SiteSystem.Library.Common.CleanToSafeString(value);
			}
		}
		public string Password
		{
			set
			{
				LanvaRa.SiteSystem.Library.CommonXml.GetNode(Node, "password").InnerText = value.GetHashCode().ToString();
			}
		}
		public User(System.Xml.XmlNode node) : base(node)
		{
			m_GroupList = new GroupList(LanvaRa.SiteSystem.Library.CommonXml.GetNode(node, "groups"));
		}
	}
}
