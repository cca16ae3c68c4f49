using System.Globalization;
using System.Resources;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// The library's strings, from its embedded resource.
	/// </summary>
	internal static class SR
	{
		private static readonly ResourceManager resources = new ResourceManager(typeof(SR));

		/// <summary>
		/// The named string, formatted with the arguments.
		/// </summary>
		internal static string GetString(string name, params object[] args)
		{
			string format = resources.GetString(name, CultureInfo.CurrentUICulture);
			return string.Format(CultureInfo.CurrentCulture, format, args);
		}
	}
}
