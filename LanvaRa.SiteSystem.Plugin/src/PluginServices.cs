/*
 * Scans a folder for DLL files, loads each as an assembly and keeps an instance of every public,
 * non-abstract type that implements IPlugin. Each instance receives this host and the given
 * process, is initialized, then added to the shared collection. Scanning again or calling
 * ClosePlugins disposes the current instances and empties that collection.
 */
using System;
using System.Reflection;
using System.IO;
using LanvaRa.SiteSystem.Plugin.Types;

namespace LanvaRa.SiteSystem.Plugin
{
	public interface IPluginHost
	{
		AvailablePlugins AvailablePlugins
		{
			get; set;
		}
	}

	public class PluginServices : IPluginHost
	{
		private AvailablePlugins colAvailablePlugins = new AvailablePlugins();

		public PluginServices()
		{
		}

		public AvailablePlugins AvailablePlugins
		{
			get	{	return colAvailablePlugins; }
			set	{	colAvailablePlugins = value; }
		}

		public void FindPlugins(Process process)
		{
			// Searches the application's base directory.
			FindPlugins(process, AppDomain.CurrentDomain.BaseDirectory);
		}

		public void FindPlugins(Process process, string Path)
		{
			// Closing first means a second scan replaces the earlier list, and the earlier
			// add-ons are disposed.
			ClosePlugins();

			// Only files directly in the folder are listed; subfolders are not searched.
			string[] FilesToSearch = Directory.GetFiles(Path);
			string FileName;
			FileInfo fileInfo;

			foreach (string filePath in FilesToSearch)
			{
				FileName = filePath;
				fileInfo = new FileInfo(FileName);

				// The extension check ignores case, so a file ending in ".DLL" is loaded too.
				if (fileInfo.Extension.Equals(".dll", StringComparison.OrdinalIgnoreCase))
				{
					AddPlugin(FileName, process);
				}
			}
		}

		public void ClosePlugins()
		{
			// Each instance is disposed before the list is cleared.
			foreach (AvailablePlugin plugin in colAvailablePlugins)
			{
				plugin.Instance.Dispose();
				plugin.Instance = null;
			}

			colAvailablePlugins.Clear();
		}

		private void AddPlugin(string FileName, Process process)
		{
			Assembly Asm;
			Type[] Types;

			try
			{
				Asm = Assembly.LoadFrom(FileName);
				Types = Asm.GetTypes();
			}
			catch (Exception e) when (e is BadImageFormatException || e is FileLoadException || e is ReflectionTypeLoadException)
			{
				// Not a loadable .NET assembly, such as a native library: skip it.
				return;
			}
			Type typeInterface;

			// One assembly can yield several add-ons, one per matching type.
			foreach (Type type in Types)
			{
				if (type.IsPublic)
				{
					if (!(type.IsAbstract))
					{
						// Matches by full interface name, ignoring case, rather than by type
						// identity.
						typeInterface = type.GetInterface("LanvaRa.SiteSystem.Plugin.IPlugin", true);

						if (typeInterface != null)
						{
							AvailablePlugin newPlugin = new AvailablePlugin();

							newPlugin.AssemblyPath = FileName;
							// Creation needs a public parameterless constructor on the type.
							newPlugin.Instance = (IPlugin)Activator.CreateInstance(Asm.GetType(type.ToString()));
							// Host and Process are set first so Initialize can use them.
							newPlugin.Instance.Host = this;
							newPlugin.Instance.Process = process;
							newPlugin.Instance.Initialize();

							colAvailablePlugins.Add(newPlugin);
							newPlugin = null;
						}

						typeInterface = null;
					}
				}
			}

			Asm = null;
		}
	}
}
