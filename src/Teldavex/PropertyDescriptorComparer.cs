/*
 * Comparer keyed on a component property descriptor; the one-argument constructor defaults to
 * descending order, and the property's type goes to the base comparer, which compares the
 * property's values.
 */
using System.ComponentModel;

namespace Teldavex {
	public class PropertyDescriptorComparer : GenericComparer
	{
		public readonly PropertyDescriptor Prop;

		public PropertyDescriptorComparer (PropertyDescriptor Prop) :
			this (Prop, true)
		{
		}

		public PropertyDescriptorComparer (PropertyDescriptor Prop, bool Descending) :
			base (Prop.PropertyType)
		{
			this.Prop = Prop;
			this.Descending = Descending;
		}

		protected internal override object GetValue (object o) => Prop.GetValue (o);
	}
}
