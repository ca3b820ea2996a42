/*
 * Reads appSettings values by key, giving an empty string for a missing key.
 */
using System.Configuration;

namespace AldaLix
{
	public class AppSettings
	{
		public string GetSetting(string Key)
		{
			return ConfigurationManager.AppSettings[Key] ?? "";
		}
	}
}
