/*
 * Declares an empty class; it adds no members or behavior.
 */
namespace TELTATRO.CoreKit
{
	public class Controller
	{
	}
}
