using System;
using System.Globalization;
using System.Resources;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// Looks up the string whose key is id in the .NET resources that belong to a type; where none
	/// holds it, the given s.
	/// </summary>
	public class StringManager
	{
		public static string Get(Type type, int id, string s)
		{
			return Lookup(type, id, CultureInfo.CurrentUICulture, true) ?? s;
		}

		/// <summary>
		/// The first of the given languages whose own resources hold the string.
		/// </summary>
		public static string Get(StringList langs, Type type, int id, string s)
		{
			foreach (string lang in langs)
			{
				string found = Lookup(type, id, new CultureInfo(lang), false);
				if (found != null)
				{
					return found;
				}
			}
			return s;
		}

		public static string GetSL(Type type, int id, string s)
		{
			return Lookup(type, id, CultureInfo.InstalledUICulture, true) ?? s;
		}

		private static string Lookup(Type type, int id, CultureInfo culture, bool tryParents)
		{
			try
			{
				ResourceSet set = new ResourceManager(type).GetResourceSet(culture, true, tryParents);
				return set == null ? null : set.GetString(id.ToString());
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}
	}
}
