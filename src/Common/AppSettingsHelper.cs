using System;
using System.Configuration;
using System.IO;

namespace Torrimex.Navsuite.Common
{
	/// <summary>
	/// Settings read from the appSettings of the program's .config file.
	/// </summary>
	static public class AppSettingsHelper
	{
		/// <summary>
		/// The chart icon folder; a relative path is taken from the program's own folder.
		/// </summary>
		static public string ChartIconLocation
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ChartIconLocation"]); }
		}
	}
}
