using System;

using TELTATRO.CommonInterfacesKit;	// ISpellCheckEngine, SpellingError
using TELTATRO.SpellCheckSSCEKit;	// SSCEWrapper

namespace TELTATRO.SpellCheckSSCEKit.Example
{
	/// <summary>
	/// Does the host program's part: sets the engine to the language args[0] and checks the other
	/// arguments.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			ISpellCheckEngine engine = new SSCEWrapper();
			engine.InitForLanguage(args[0]);
			Console.WriteLine("CanSpellCheck: " + engine.CanSpellCheck);
			for (int i = 1; i < args.Length; i++)
			{
				if (engine.SpellCheck(args[i]) == SpellingError.NoError)
				{
					Console.WriteLine(args[i] + ": NoError");
				}
				else
				{
					Console.WriteLine(args[i] + ": Misspelled -> " + string.Join(", ", engine.Suggest(args[i])));
				}
			}
		}
	}
}
