/*
 * An empty class used as the type of an add-on's Process.
 */
namespace LanvaRa.SiteSystem
{
	public class Process
	{
	}
}
