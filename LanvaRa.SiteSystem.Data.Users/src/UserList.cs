using System.Xml;

namespace LanvaRa.SiteSystem.Data.Users
{
	public class UserList : LanvaRa.SiteSystem.Library.DataElementList
	{
		public UserList(XmlNode parentNode) : base(parentNode)
		{
		}
		public User Create(string login)
		{
			//Create the owner
			XmlNode ownerNode = Document.CreateElement("user");
			ParentNode.AppendChild(ownerNode);
			User owner = new User(ownerNode);
			owner.Login = login;
			return owner;
		}
		public void Remove(int index)
		{
			User owner = this[index];
			if (owner != null)
				ParentNode.RemoveChild(owner.Node);
		}
		public void Remove(string name)
		{
			User owner = this[name];
			if (owner != null)
				ParentNode.RemoveChild(owner.Node);
		}
		public User this[int index]
		{
			get
			{
				string xmlPath = string.Format("user[{0}]", index + 1);
				XmlNode ownerNode = ParentNode.SelectSingleNode(xmlPath);
				if (ownerNode!=null)
				{
					User owner = new User(ownerNode);
					return owner;
				}
				else 
					return null;
			}
		}
		public User this[string name]
		{
			get
			{
				string xmlPath = string.Format("user[login='{0}']", LanvaRa.SiteSystem.Library.Common.CleanToSafeString(name));
				XmlNode ownerNode = ParentNode.SelectSingleNode(xmlPath);
				if (ownerNode!=null)
				{
					User owner = new User(ownerNode);
					return owner;
				}
				else 
					return null;
			}
		}
	}
}
