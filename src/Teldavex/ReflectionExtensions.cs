/*
 * Extension methods that treat fields and properties alike, reading, writing and typing either one
 * through a single MemberInfo, plus typed custom-attribute lookup.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;

namespace Teldavex
{

	public static class ReflectionExtensions
	{
		[DebuggerHidden]
		public static object GetValue(this MemberInfo mi, object o)
		{
			// Members that are neither properties nor fields, such as methods, yield null.
			if (mi is PropertyInfo)
				return ((PropertyInfo)mi).GetValue (o, null);
			else if (mi is FieldInfo)
				return ((FieldInfo)mi).GetValue (o);
			else
				return null;
		}

		[DebuggerHidden]
		public static object GetValue(this PropertyInfo pi, object o)
		{
			return pi.GetValue (o, null);
		}

		public static Type GetMemberType(this MemberInfo mi)
		{
			// Same rule: other member kinds give null.
			if (mi is PropertyInfo)
				return ((PropertyInfo)mi).PropertyType;
			else if (mi is FieldInfo)
				return ((FieldInfo)mi).FieldType;
			else
				return null;
		}

		public static bool GetIsWritable(this MemberInfo mi)
		{
			// Read-only and constant fields report false; any member that is not a field is taken as
			// a property and answers with CanWrite.
			if (mi is FieldInfo)
				return !((FieldInfo)mi).IsInitOnly && !((FieldInfo)mi).IsLiteral;
			else
				return ((PropertyInfo)mi).CanWrite;
		}

		public static IEnumerable<MemberInfo> GetFieldsAndProperties(this Type type)
		{
			MemberInfo[] fields, properties;
			// Only public members, both static and instance, are returned, with fields first and
			// properties after.
			fields = type.GetFields ();
			properties = type.GetProperties ();
			return fields.Concat (properties);
		}

		[DebuggerHidden]
		public static void SetValue(this MemberInfo mi, object obj, object value)
		{
			// Anything that is not a property is cast as a field.
			if (mi is PropertyInfo)
				((PropertyInfo)mi).SetValue (obj, value, null);
			else
				((FieldInfo)mi).SetValue (obj, value);
		}

		public static IEnumerable<T> GetAttributes<T>(this System.Reflection.ICustomAttributeProvider cap)
		{
			// Inherited attributes are included, and each is cast to T.
			return cap.GetCustomAttributes (typeof(T), true).Select (a => (T)a);
		}

		public static T GetAttribute<T>(this ICustomAttributeProvider cap) where T : Attribute
		{
			// Null when the member carries no such attribute.
			return cap.GetAttributes<T> ().FirstOrDefault ();
		}
	}
}
