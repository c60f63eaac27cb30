/*
 * Manages group elements under one parent XML node. Create appends a new group element and then
 * names it. The two indexers find a group by position or by name with an XPath query and wrap the
 * node they find in a new Group. The Remove overloads use those indexers, so a missing group is
 * simply ignored.
 */
using System.Xml;

namespace LanvaRa.SiteSystem.Data.Users
{
	public class GroupList : LanvaRa.SiteSystem.Library.DataElementList
	{
		public GroupList(XmlNode parentNode) : base(parentNode)
		{
		}
		public Group Create(string name)
		{
			//Create the group
			XmlNode groupNode = Document.CreateElement("group");
			ParentNode.AppendChild(groupNode);
			Group group = new Group(groupNode);
			group.Name = name;
			return group;
		}
		public void Remove(int index)
		{
			Group group = this[index];
			if (group != null)
				ParentNode.RemoveChild(group.Node);
		}
		public void Remove(string name)
		{
			Group group = this[name];
			if (group != null)
				ParentNode.RemoveChild(group.Node);
		}
		public void Clear()
		{
			// XmlNode.RemoveAll drops every child of the parent and also the parent's own
			// attributes, not just group elements.
			ParentNode.RemoveAll();
		}
		public Group this[int index]
		{
			get
			{
				// XPath positions start at 1, so index 0 becomes group[1]. A negative index or one
				// past the end matches no node, and the indexer returns null.
				string xmlPath = string.Format("group[{0}]", index + 1);
				XmlNode groupNode = ParentNode.SelectSingleNode(xmlPath);
				if (groupNode!=null)
				{
					Group group = new Group(groupNode);
					return group;
				}
				else 
					return null;
			}
		}
		public Group this[string name]
		{
			get
			{
				// The name is cleaned the same way the Name setter cleans it, so the stored and
				// searched forms agree. When names repeat, only the first match is returned.
				string xmlPath = string.Format("group[@name='{0}']", LanvaRa.SiteSystem.Library.Common.CleanToSafeString(name));
				XmlNode groupNode = ParentNode.SelectSingleNode(xmlPath);
				if (groupNode!=null)
				{
					Group group = new Group(groupNode);
					return group;
				}
				else 
					return null;
			}
		}
	}
}
