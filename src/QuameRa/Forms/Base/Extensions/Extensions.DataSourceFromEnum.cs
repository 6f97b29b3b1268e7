/*
 * Fills WinForms combo boxes and grid combo cells and columns with the items from
 * EnumItem<T>.GetEnumListItem(), binding each control's value to the item's Value and its shown
 * text to Display. Each overload sorts the items by the caller's string or int key, or by Display
 * when no key is given, then drops any values listed in Exclude before assigning the list as the
 * control's DataSource. One ComboBox variant binds through a BindingSource and offers no
 * exclusion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WooManager.Enums;

namespace QuameRa.Forms.Base.Extensions
{
    public static partial class Extensions
    {
        /// <summary>
        /// Wraps the sorted items in a BindingSource so the control binds through it rather than to
        /// the list directly.
        /// </summary>
        public static void DataSourceFromEnumWithBindingSource<T>(this ComboBox cb, Func<EnumItem<T>, string> orderBy = null) where T : struct
        {
            BindingSource bindingSource = new BindingSource();
            // With AllowNew false, the binding source refuses to add new items.
            bindingSource.AllowNew = false;

            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            // A null orderBy falls back to sorting alphabetically by Display. ToList materializes
            // the order, so later enumeration sees a fixed snapshot.
            if (orderBy != null) bindingSource.DataSource = EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList();
            else bindingSource.DataSource = EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            cb.DataSource = bindingSource;
        }

        /// <summary>
        /// Builds a fresh list on each call, so removing excluded items never touches another
        /// control's list.
        /// </summary>
        public static void DataSourceFromEnum<T>(this ComboBox cb, Func<EnumItem<T>, string> orderBy = null, List<T> Exclude = null ) where T : struct
        {
            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            // Calls GetEnumListItem once, in whichever branch the null check picks, and sorts by
            // orderBy or by Display.
            var lst = orderBy != null ? EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList() : EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            if ( Exclude != null)
            {
                foreach (var x in Exclude)
                {
                    // Only the first item whose Value equals x is removed, and excluded values
                    // that are not present are ignored. For example, items [A, B, C] with Exclude
                    // [B, X] leave [A, C].
                    int index = lst.FindIndex(y => y.Value.Equals(x));
                    if (index >= 0) lst.RemoveAt(index);
                }
            }
            cb.DataSource = lst;
        }
        /// <summary>
        /// Same steps as the ComboBox overload, applied to a single grid cell's item list.
        /// </summary>
        public static void DataSourceFromEnum<T>(this DataGridViewComboBoxCell cb, Func<EnumItem<T>, string> orderBy = null, List<T> Exclude = null) where T : struct
        {
            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            var lst = orderBy != null ? EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList() : EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            if (Exclude != null)
            {
                foreach (var x in Exclude)
                {
                    int index = lst.FindIndex(y => y.Value.Equals(x));
                    if (index >= 0) lst.RemoveAt(index);
                }
            }
            cb.DataSource = lst;
        }
        /// <summary>
        /// Same steps for a grid column, so every cell in the column shares this item list.
        /// </summary>
        public static void DataSourceFromEnum<T>(this DataGridViewComboBoxColumn cb, Func<EnumItem<T>, string> orderBy = null, List<T> Exclude = null) where T : struct
        {
            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            var lst = orderBy != null ? EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList() : EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            if (Exclude != null)
            {
                foreach (var x in Exclude)
                {
                    int index = lst.FindIndex(y => y.Value.Equals(x));
                    if (index >= 0) lst.RemoveAt(index);
                }
            }
            cb.DataSource = lst;
        }


        /// <summary>
        /// Takes an integer sort key. orderBy has no default here, but passing null still falls
        /// back to ordering by Display.
        /// </summary>
        public static void DataSourceFromEnum<T>(this ComboBox cb, Func<EnumItem<T>, int> orderBy, List<T> Exclude = null) where T : struct
        {
            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            var lst = orderBy != null ? EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList() : EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            if (Exclude != null)
            {
                foreach (var x in Exclude)
                {
                    int index = lst.FindIndex(y => y.Value.Equals(x));
                    if (index >= 0) lst.RemoveAt(index);
                }
            }
            cb.DataSource = lst;
        }
        /// <summary>
        /// Integer-key variant for a grid column. Exclusion works the same way as in the string-key
        /// overloads.
        /// </summary>
        public static void DataSourceFromEnum<T>(this DataGridViewComboBoxColumn cb, Func<EnumItem<T>, int> orderBy, List<T> Exclude = null) where T : struct
        {
            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            var lst = orderBy != null ? EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList() : EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            if (Exclude != null)
            {
                foreach (var x in Exclude)
                {
                    int index = lst.FindIndex(y => y.Value.Equals(x));
                    if (index >= 0) lst.RemoveAt(index);
                }
            }
            cb.DataSource = lst;
        }
        /// <summary>
        /// Integer-key variant for a single grid cell.
        /// </summary>
        public static void DataSourceFromEnum<T>(this DataGridViewComboBoxCell cb, Func<EnumItem<T>, int> orderBy, List<T> Exclude = null) where T : struct
        {
            cb.ValueMember = "Value";
            cb.DisplayMember = "Display";
            var lst = orderBy != null ? EnumItem<T>.GetEnumListItem().OrderBy(orderBy).ToList() : EnumItem<T>.GetEnumListItem().OrderBy(x => x.Display).ToList();
            if (Exclude != null)
            {
                foreach (var x in Exclude)
                {
                    int index = lst.FindIndex(y => y.Value.Equals(x));
                    if (index >= 0) lst.RemoveAt(index);
                }
            }
            cb.DataSource = lst;
        }
    }
}
