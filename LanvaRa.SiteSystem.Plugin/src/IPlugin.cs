/*
 * Add-on contract: name, settable host and process, setup, teardown.
 */
namespace LanvaRa.SiteSystem.Plugin
{
	public interface IPlugin
	{
		string Name
		{
			get;
		}

		IPluginHost Host
		{
			get; set;
		}

		Process Process
		{
			get; set;
		}

		void Initialize();

		void Dispose();
	}
}
