namespace LanvaRa.SiteSystem.Library
{
	public static class Common
	{
		public static string CleanToSafeString(string value)
		{
			//Drop the quotes, so that the value can not break an XPath look-up
			return value.Replace("'", string.Empty).Replace("\"", string.Empty);
		}
	}
}
