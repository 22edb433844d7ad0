/*
 * Contract for a spell checker: set a language, then check words or suggest.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.CommonInterfacesKit
{
	public interface ISpellCheckEngine
	{
		bool CanSpellCheck { get; }

		SpellingError SpellCheck(string word);

		StringList Suggest(string word);

		void InitForLanguage(string lang);
	}
}
