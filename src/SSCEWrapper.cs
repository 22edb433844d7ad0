using System;
using System.Text;	// StringBuilder
using System.Runtime.InteropServices;	// DllImport
using System.Collections.Generic; // List<>

using TELTATRO.CommonInterfacesKit;	// ISpellCheckEngine, SpellingError
using TELTATRO.CoreKit;	// Controller, StringList, UrlList, Url
using TELTATRO.XmlKit;	// XmlLanguageManager

namespace TELTATRO.SpellCheckSSCEKit
{
	public class SSCEWrapper : Controller, ISpellCheckEngine
	{
		private short mSessionID;

		#region ISpellCheckEngine Members

		public bool CanSpellCheck { get; private set; }

		#endregion

		#region Imported methods

		[DllImport("Resources\\SSCE\\ssce5432.dll")]
		public static extern short SSCE_Suggest(short sid, string word, short depth,
			byte[] suggestions, int sugsize, short[] scores, short nSugg);

		[DllImport("Resources\\SSCE\\ssce5432.dll")]
		public static extern short SSCE_CheckWord(short sid, string word, byte[] otherWord, int osize);

		[DllImport("Resources\\SSCE\\ssce5432.dll")]
		public static extern short SSCE_OpenLex(short sid, string file, int memBudget);

		[DllImport("Resources\\SSCE\\ssce5432.dll")]
		public static extern short SSCE_OpenSession();

		[DllImport("Resources\\SSCE\\ssce5432.dll")]
		public static extern short SSCE_SetKey(uint key);

		/* Many of the methods available by the DLL are left out here, because
		 * we don't really need them */

		#endregion

		// licence key for the spelling engine
		private uint mKey = 0;

		public SSCEWrapper()
		{
			// The key is set only once per process, since smKeySet is static and shared by all
			// instances.
			if (!smKeySet)
			{
				smKeySet = true;
				SSCE_SetKey(mKey);
			}
		}

		private static bool smKeySet;

		#region ISpellCheckEngine Members

		public SpellingError SpellCheck(string word)
		{
			int n = 512;
			byte[] other = new byte[n];

			// Any non-zero result counts as misspelled, whatever its value.
			short rv = SSCE_CheckWord(mSessionID, word, other, n);
			if (rv == 0)
			{
				return SpellingError.NoError;
			}
			else
			{
				return SpellingError.Misspelled;
			}
		}

		public StringList Suggest(string word)
		{
			short depth = 100;
			short nSugg = 8;
			// The length passed to the native call must match this buffer, 2046 bytes.
			byte[] suggestions = new byte[2046];

			SSCE_Suggest(mSessionID, word,
				depth, suggestions, suggestions.Length, new short[nSugg], nSugg);

			// each suggestion is delimited by a '\0' character
			String sugg = Encoding.GetEncoding("Latin1").GetString(suggestions);

			StringList sl = new StringList();
			char prev = '\0';
			StringBuilder sb = new StringBuilder();
			foreach (char c in sugg)
			{
				// Two NUL characters in a row end the list, so any bytes after the terminating
				// double NUL are ignored.
				if ((c == '\0') && (prev == '\0')) break;
				prev = c;
				if (c == '\0')
				{
					string s = sb.ToString();
					// Empty entries are skipped, so the list holds only non-empty suggestions.
					if (s.Length > 0)
					{
						sl.Add(s);
					}
					sb = new StringBuilder();
				}
				else
				{
					sb.Append(c);
				}
			}
			return sl;
		}

		public void InitForLanguage(string lang)
		{
			// A session is opened only once per instance; later calls reuse it and only load more
			// dictionaries.
			if (mSessionID == 0)
			{
				mSessionID = SSCE_OpenSession();

				// Cannot get a session! Maybe all session are already opened?
				int retries = 100;
				// Up to 100 further tries 100 ms apart, so this can block for about 10 seconds and
				// still leave the ID at 0.
				while ((mSessionID == 0) && (retries > 0))
				{
					mSessionID = SSCE_OpenSession();
					System.Threading.Thread.Sleep(100);
					retries--;
				}
			}

			UrlList files = XmlLanguageManager.Shared.GetDictionaries(lang);

			// It becomes true as soon as SSCE_OpenLex opens one dictionary; with none opened, or
			// no session, it stays false.
			CanSpellCheck = false;
			foreach (Url u in files)
			{
				string path = u.ToFileSystemPath();

				if (SSCE_OpenLex(mSessionID, path, 0) >= 0)
				{
					CanSpellCheck = true;
				}
			}
		}

		#endregion
	}
}
