/*
 * Static helpers that forward each lookup to StringManager, adding this class's type alongside the
 * id and s unchanged.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.SpellCheckSSCEKit
{
	internal abstract class StringResources : StringManager
	{
		public static string Get(int id, string s)
		{
			return StringManager.Get(typeof(StringResources), id, s);
		}
		/// <summary>
		/// Same lookup, with the langs list also passed through.
		/// </summary>
		public static string Get(StringList langs, int id, string s)
		{
			return StringManager.Get(langs, typeof(StringResources), id, s);
		}

		public static string GetSL(int id, string s)
		{
			return StringManager.GetSL(typeof(StringResources), id, s);
		}
	}
}
