using System;

namespace TELTATRO.CoreKit
{
	public class Url
	{
		private Uri mUri;

		public Url(string url)
		{
			mUri = new Uri(url);
		}

		/// <summary>
		/// The local file path of a file URL.
		/// </summary>
		public string ToFileSystemPath()
		{
			return mUri.LocalPath;
		}
	}
}
