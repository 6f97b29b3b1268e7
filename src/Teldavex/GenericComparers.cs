/*
 * List of comparers applied in order: Compare returns the first nonzero result, Equals needs every
 * comparer to agree, and ThenBy appends one and returns the list for chaining.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace Teldavex
{
	public class GenericComparers : List<GenericComparer>, IGenericComparer, IComparer, IEqualityComparer
	{
		public new int Compare (object x, object y)
		{
			foreach (IComparer cmp in this)
			{
				int c = cmp.Compare (x, y);
				if (c != 0)
					return c;
			}
			return 0;
		}

		public new bool Equals (object x, object y)
		{
			return this.All(c => c.Equals(x, y));
		}

		public int GetHashCode (object obj)
		{
			// Null hashes to 0. Otherwise the hash is built from what each comparer compares, so
			// objects that Equals finds equal hash alike; text is hashed as Compare compares it.
			if (obj == null)
				return 0;
			int hash = 0;
			foreach (GenericComparer cmp in this)
			{
				object v = cmp.GetValue (obj);
				hash = hash * 31 + (v == null ? 0 : v is IComparable && !(v is string) ? v.GetHashCode () : StringComparer.CurrentCulture.GetHashCode (v.ToString ()));
			}
			return hash;
		}

		public IGenericComparer ThenBy (GenericComparer cmp)
		{
			this.Add (cmp);
			return this;
		}
	}
}
