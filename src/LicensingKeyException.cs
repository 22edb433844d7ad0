/*
 * Exception type that holds only a message, passed unchanged to Exception.
 */
using System;

namespace TELTATRO.SpellCheckSSCEKit
{
	public class LicensingKeyException : Exception
	{
		public LicensingKeyException(string msg)
			: base(msg)
		{
		}
	}
}
