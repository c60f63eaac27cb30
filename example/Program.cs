/*
 * Runs a demonstration: builds users and their groups inside an in-memory XML document, prints the
 * XML, looks a user up by login and lists its groups, then removes a user and prints again. It
 * then has PluginServices find and load add-ons, prints each one, looks one up by name and closes
 * them all. ExamplePlugin is an add-on that only reports its initialize and dispose calls on the
 * console.
 */
using System;
using System.Xml;
using LanvaRa.SiteSystem.Data.Users;
using LanvaRa.SiteSystem.Plugin;
using LanvaRa.SiteSystem.Plugin.Types;

namespace LanvaRa.SiteSystem.Example
{
	public class ExamplePlugin : IPlugin
	{
		private IPluginHost m_Host;
		private Process m_Process;

		public string Name
		{
			get
			{
				return "ExamplePlugin";
			}
		}

		public IPluginHost Host
		{
			get
			{
				return m_Host;
			}
			set
			{
				m_Host = value;
			}
		}

		public Process Process
		{
			get
			{
				return m_Process;
			}
			set
			{
				m_Process = value;
			}
		}

		public void Initialize()
		{
			Console.WriteLine("ExamplePlugin: initialized");
		}

		public void Dispose()
		{
			Console.WriteLine("ExamplePlugin: disposed");
		}
	}

	public class Program
	{
		public static void Main()
		{
			//Users and their groups, kept in an XML document
			XmlDocument document = new XmlDocument();
			document.LoadXml("<users/>");
			UserList users = new UserList(document.DocumentElement);
			User ann = users.Create("ann");
			ann.Password = "ann-secret";
			ann.GroupList.Create("admins");
			ann.GroupList.Create("editors");
			users.Create("bob").Password = "bob-secret";
			Console.WriteLine(document.OuterXml);

			User found = users["ann"];
			Console.WriteLine("Found " + found.Login + ", in the groups:");
			// Stops at the first index that gives null, since an index past the end yields null
			// rather than throwing, as the tests check.
			for (int index = 0; found.GroupList[index] != null; index++)
				Console.WriteLine("  " + found.GroupList[index].Name);
			users.Remove("bob");
			Console.WriteLine(document.OuterXml);

			//Add-ons, found in the program's own folder
			PluginServices services = new PluginServices();
			services.FindPlugins(new Process());
			foreach (AvailablePlugin plugin in services.AvailablePlugins)
				Console.WriteLine("Loaded " + plugin.Instance.Name + " from " + plugin.AssemblyPath);
			Console.WriteLine("Found by name: " + services.AvailablePlugins.Find("ExamplePlugin").AssemblyPath);
			services.ClosePlugins();
		}
	}
}
