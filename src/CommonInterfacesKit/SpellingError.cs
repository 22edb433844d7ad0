/*
 * The two outcomes a single word check can report.
 */
namespace TELTATRO.CommonInterfacesKit
{
	public enum SpellingError
	{
		NoError,
		Misspelled
	}
}
