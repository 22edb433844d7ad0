using System;
using System.IO;
using System.Xml;

using TELTATRO.CoreKit;	// UrlList, Url

namespace TELTATRO.XmlKit
{
	/// <summary>
	/// Lists the dictionaries of each language, as Languages.xml in the program's folder names them.
	/// </summary>
	public class XmlLanguageManager
	{
		public static readonly XmlLanguageManager Shared = new XmlLanguageManager();

		private XmlDocument mDoc = new XmlDocument();

		private XmlLanguageManager()
		{
			mDoc.Load(Path.Combine(AppContext.BaseDirectory, "Languages.xml"));
		}

		/// <summary>
		/// The dictionary URLs of a language; empty for a language that the file doesn't list.
		/// </summary>
		public UrlList GetDictionaries(string lang)
		{
			UrlList files = new UrlList();
			foreach (XmlElement l in mDoc.GetElementsByTagName("Language"))
			{
				if (l.GetAttribute("name") == lang)
				{
					foreach (XmlElement d in l.GetElementsByTagName("Dictionary"))
					{
						files.Add(new Url(d.InnerText.Trim()));
					}
				}
			}
			return files;
		}
	}
}
