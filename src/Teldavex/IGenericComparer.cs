/*
 * A comparer that can be chained: ThenBy adds a comparer consulted when this one finds a tie.
 */
using System.Collections;

namespace Teldavex
{
	public interface IGenericComparer : IComparer
	{
		bool Equals (object x, object y);

		IGenericComparer ThenBy (GenericComparer cmp);
	}
}
