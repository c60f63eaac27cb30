/*
 * Pairs a loaded add-on instance with the path of the assembly it came from; both are freely
 * settable.
 */
namespace LanvaRa.SiteSystem.Plugin.Types
{
	public class AvailablePlugin
	{
		private string m_AssemblyPath;
		private IPlugin m_Instance;

		public string AssemblyPath
		{
			get
			{
				return m_AssemblyPath;
			}
			set
			{
				m_AssemblyPath = value;
			}
		}

		public IPlugin Instance
		{
			get
			{
				return m_Instance;
			}
			set
			{
				m_Instance = value;
			}
		}
	}
}
