using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace WooManager.Enums
{
    /// <summary>
    /// One value of an enum with the text shown for it: its Description attribute, else its name.
    /// </summary>
    public class EnumItem<T> where T : struct
    {
        public T Value { get; set; }
        public string Display { get; set; }

        public static List<EnumItem<T>> GetEnumListItem()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Select(v => new EnumItem<T>
            {
                Value = v,
                Display = typeof(T).GetField(v.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)
                    .Cast<DescriptionAttribute>().FirstOrDefault()?.Description ?? v.ToString()
            }).ToList();
        }
    }
}
