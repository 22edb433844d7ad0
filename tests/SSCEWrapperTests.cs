/*
 * Tests SSCEWrapper through ISpellCheckEngine with xUnit: each test builds an engine for one
 * language, then checks words, suggestions, or whether checking is possible at all.
 */
using Xunit;

using TELTATRO.CommonInterfacesKit;	// ISpellCheckEngine, SpellingError
using TELTATRO.CoreKit;	// StringList

namespace TELTATRO.SpellCheckSSCEKit.Tests
{
	public class SSCEWrapperTests
	{
		private static ISpellCheckEngine Engine(string lang)
		{
			ISpellCheckEngine engine = new SSCEWrapper();
			engine.InitForLanguage(lang);
			return engine;
		}

		[Fact]
		public void SpellCheckTellsDictionaryWordsFromMisspelledOnes()
		{
			ISpellCheckEngine engine = Engine("en");
			Assert.True(engine.CanSpellCheck);
			Assert.Equal(SpellingError.NoError, engine.SpellCheck("world"));
			Assert.Equal(SpellingError.Misspelled, engine.SpellCheck("helo"));
		}

		[Fact]
		public void SuggestGivesAtMostEightCorrections()
		{
			ISpellCheckEngine engine = Engine("en");
			StringList sl = engine.Suggest("teh");
			Assert.InRange(sl.Count, 1, 8);
			Assert.DoesNotContain("", sl);
			Assert.Contains("the", sl);
			// A word with no near match must give an empty list rather than fail.
			Assert.Empty(engine.Suggest("xqzwvjkp"));
		}

		[Fact]
		public void NoUsableDictionaryLeavesCanSpellCheckFalse()
		{
			// Each language must leave CanSpellCheck false rather than throw, since neither yields
			// a usable dictionary.
			Assert.False(Engine("xx").CanSpellCheck);
			Assert.False(Engine("gone").CanSpellCheck);
		}
	}
}
