/*
 * A typed list of loaded add-ons built on CollectionBase.
 */
using System;
using System.Collections;
using LanvaRa.SiteSystem.Plugin;

namespace LanvaRa.SiteSystem.Plugin.Types
{
	public class AvailablePlugins : CollectionBase
	{
		public void Add(AvailablePlugin pluginToAdd)
		{
			List.Add(pluginToAdd);
		}

		public void Remove(AvailablePlugin pluginToRemove)
		{
			List.Remove(pluginToRemove);
		}

		/// <summary>
		/// Returns the first entry whose instance name or assembly path equals the text exactly,
		/// with case, or null when none does.
		/// </summary>
		public AvailablePlugin Find(string pluginNameOrPath)
		{
			AvailablePlugin retValue = null;

			foreach (AvailablePlugin plugin in List)
			{
				if (plugin.Instance.Name.Equals(pluginNameOrPath) ||
					plugin.AssemblyPath.Equals(pluginNameOrPath))
				{
					retValue = plugin;
					break;
				}
			}

			return retValue;
		}

	}
}
