/*
 * Manages user elements under one parent node, like the group list, except that a user is found by
 * the text of its login child rather than by an attribute. Create appends the element before it
 * sets the login. Lookups build a new User wrapper each time.
 */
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
			//Create the user
			XmlNode userNode = Document.CreateElement("user");
			ParentNode.AppendChild(userNode);
			User user = new User(userNode);
			user.Login = login;
			return user;
		}
		public void Remove(int index)
		{
			User user = this[index];
			if (user != null)
				ParentNode.RemoveChild(user.Node);
		}
		public void Remove(string name)
		{
			User user = this[name];
			if (user != null)
				ParentNode.RemoveChild(user.Node);
		}
		public User this[int index]
		{
			get
			{
				// Index 0 maps to user[1], and an index out of range returns null.
				string xmlPath = string.Format("user[{0}]", index + 1);
				XmlNode userNode = ParentNode.SelectSingleNode(xmlPath);
				if (userNode!=null)
				{
					User user = new User(userNode);
					return user;
				}
				else 
					return null;
			}
		}
		public User this[string name]
		{
			get
			{
				// The filter compares the login child's text with the name, cleaned the same way
				// Login cleans stored values.
				string xmlPath = string.Format("user[login='{0}']", LanvaRa.SiteSystem.Library.Common.CleanToSafeString(name));
				XmlNode userNode = ParentNode.SelectSingleNode(xmlPath);
				if (userNode!=null)
				{
					User user = new User(userNode);
					return user;
				}
				else 
					return null;
			}
		}
	}
}
