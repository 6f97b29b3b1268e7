/*
 * Compares values of one type in ascending order, or descending when Descending is set. Nulls come
 * first; IComparable values compare themselves, anything else compares by its text. GetValue picks
 * what is compared from each object: the object itself here.
 */
using System;
using System.Collections;

namespace Teldavex
{
	public class GenericComparer : IGenericComparer
	{
		public readonly Type Type;

		public bool Descending { get; set; }

		public GenericComparer (Type type)
		{
			this.Type = type;
		}

		protected internal virtual object GetValue (object o)
		{
			return o;
		}

		public int Compare (object x, object y)
		{
			object a = GetValue (x), b = GetValue (y);
			int c;
			if (a == null || b == null)
				c = (a == null ? 0 : 1) - (b == null ? 0 : 1);
			else if (a is IComparable)
				c = ((IComparable)a).CompareTo (b);
			else
				c = string.Compare (a.ToString (), b.ToString (), StringComparison.CurrentCulture);
			return Descending ? -c : c;
		}

		public new bool Equals (object x, object y)
		{
			return Compare (x, y) == 0;
		}

		public IGenericComparer ThenBy (GenericComparer cmp)
		{
			return new GenericComparers { this, cmp };
		}
	}
}
