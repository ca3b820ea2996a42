using System.Configuration;

namespace AldaLix
{
	public class AppSettings
	{
		public string GetSetting(string Key)
		{
			string Value = ConfigurationManager.AppSettings[Key];
			return Value == null ? "" : Value;
		}
	}
}
