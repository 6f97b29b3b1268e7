/*
 * Compares two objects with a sequence of comparers, returning the first nonzero result, or 0 when
 * all agree or the sequence is empty.
 */
using System.Collections;
using System.Collections.Generic;

namespace Teldavex
{
	public static class ObjectExtensions
	{
		public static int Compare (this IEnumerable<IComparer> cmp, object x, object y)
		{
			foreach (IComparer comparer in cmp)
			{
				int c = comparer.Compare (x, y);
				if (c != 0)
					return c;
			}
			return 0;
		}
	}
}
