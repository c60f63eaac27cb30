/*
 * Tests add-on discovery against a temporary folder holding a copy of the test assembly plus a
 * text file and a fake DLL. xUnit creates a fresh PluginTests instance for each test, so the
 * constructor builds the folder and runs FindPlugins once before every test, and Dispose deletes
 * the folder afterwards. TestPlugin records whether host and process were set before Initialize
 * ran and whether Dispose was called, which lets the tests check the loading order and the
 * cleanup.
 */
using System;
using System.IO;
using LanvaRa.SiteSystem.Plugin;
using LanvaRa.SiteSystem.Plugin.Types;
using Xunit;

namespace LanvaRa.SiteSystem.Tests
{
	public class TestPlugin : IPlugin
	{
		private IPluginHost m_Host;
		private Process m_Process;
		private bool m_InitializedWithHostAndProcess;
		private bool m_Disposed;

		public string Name
		{
			get
			{
				return "TestPlugin";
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

		public bool InitializedWithHostAndProcess
		{
			get
			{
				return m_InitializedWithHostAndProcess;
			}
		}

		public bool Disposed
		{
			get
			{
				return m_Disposed;
			}
		}

		public void Initialize()
		{
			// True only if FindPlugins set Host and Process before calling Initialize.
			m_InitializedWithHostAndProcess = m_Host != null && m_Process != null;
		}

		public void Dispose()
		{
			m_Disposed = true;
		}
	}

	public class PluginTests : IDisposable
	{
		/// <summary>
		/// A random name under the temp folder gives each test instance its own folder.
		/// </summary>
		private string m_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private string m_CopyPath;
		private PluginServices m_Services = new PluginServices();
		private Process m_Process = new Process();

		public PluginTests()
		{
			//A folder with a copy of this assembly, which holds TestPlugin, and files that are no assembly
			Directory.CreateDirectory(m_Folder);
			string assemblyPath = typeof(TestPlugin).Assembly.Location;
			m_CopyPath = Path.Combine(m_Folder, Path.GetFileName(assemblyPath));
			File.Copy(assemblyPath, m_CopyPath);
			File.WriteAllText(Path.Combine(m_Folder, "notes.txt"), "not an add-on");
			File.WriteAllText(Path.Combine(m_Folder, "native.dll"), "no .NET assembly");
			m_Services.FindPlugins(m_Process, m_Folder);
		}

		public void Dispose()
		{
			Directory.Delete(m_Folder, true);
		}

		[Fact]
		public void FindPluginsLoadsEachAddOnOnce()
		{
			// Only the copied assembly counts; the text file and the DLL that holds no .NET code
			// are skipped.
			AvailablePlugin plugin = (AvailablePlugin)Assert.Single(m_Services.AvailablePlugins);
			Assert.Equal(m_CopyPath, plugin.AssemblyPath);
			Assert.Same(m_Services, plugin.Instance.Host);
			Assert.Same(m_Process, plugin.Instance.Process);
			Assert.True(((TestPlugin)plugin.Instance).InitializedWithHostAndProcess);

			// A second search of the same folder must not add the add-on twice.
			m_Services.FindPlugins(m_Process, m_Folder);
			Assert.Single(m_Services.AvailablePlugins);
		}

		[Fact]
		public void FindReturnsTheAddOnByNameOrPath()
		{
			AvailablePlugin plugin = m_Services.AvailablePlugins.Find("TestPlugin");
			Assert.Equal(m_CopyPath, plugin.AssemblyPath);
			Assert.Same(plugin, m_Services.AvailablePlugins.Find(m_CopyPath));
			Assert.Null(m_Services.AvailablePlugins.Find("Unknown"));
		}

		[Fact]
		public void ClosePluginsDisposesAndEmptiesTheList()
		{
			TestPlugin instance = (TestPlugin)m_Services.AvailablePlugins.Find("TestPlugin").Instance;
			m_Services.ClosePlugins();
			Assert.True(instance.Disposed);
			Assert.Empty(m_Services.AvailablePlugins);
		}
	}
}
