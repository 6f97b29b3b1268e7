/*
 * Writes an object graph as binary: nulls, strings, numbers, bool, char, DateTime, enums, byte
 * arrays, lists and arrays, and nested objects through their public writable instance members
 * (which ones, the field mode chooses). SimpleObjectDeserializer reads it back.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Teldavex.IO
{
	public enum SimpleObjectFieldSerializationMode
	{
		FieldsAndProperties,
		FieldsOnly,
		PropertiesOnly
	}

	internal enum SimpleObjectTag : byte
	{
		Null, Primitive, DateTime, Enum, Bytes, List, Object
	}

	public class SimpleObjectSerializer
	{
		private readonly object obj;
		private readonly SimpleObjectFieldSerializationMode mode;

		public SimpleObjectSerializer (object o) : this (o, IOFunctions.DefaultFieldSerialization)
		{
		}

		public SimpleObjectSerializer (object o, SimpleObjectFieldSerializationMode mode)
		{
			this.obj = o;
			this.mode = mode;
		}

		public byte[] Serialize ()
		{
			using (MemoryStream s = new MemoryStream ())
			{
				SerializeTo (s);
				return s.ToArray ();
			}
		}

		public void SerializeTo (Stream s)
		{
			BinaryWriter w = new BinaryWriter (s);
			Write (w, obj);
			w.Flush ();
		}

		private static MemberInfo[] GetMembers (Type t, SimpleObjectFieldSerializationMode mode)
		{
			return t.GetFieldsAndProperties ()
				.Where (m => m is FieldInfo ? !((FieldInfo)m).IsStatic && mode != SimpleObjectFieldSerializationMode.PropertiesOnly
					: ((PropertyInfo)m).CanRead && !((PropertyInfo)m).GetGetMethod ().IsStatic && ((PropertyInfo)m).GetIndexParameters ().Length == 0
					  && mode != SimpleObjectFieldSerializationMode.FieldsOnly)
				.Where (m => m.GetIsWritable ())
				.ToArray ();
		}

		private void Write (BinaryWriter w, object o)
		{
			if (o == null)
			{
				w.Write ((byte)SimpleObjectTag.Null);
				return;
			}
			Type t = o.GetType ();
			if (t.IsEnum)
			{
				w.Write ((byte)SimpleObjectTag.Enum);
				w.Write (t.AssemblyQualifiedName);
				w.Write (Convert.ToInt64 (o));
			}
			else if (o is DateTime)
			{
				w.Write ((byte)SimpleObjectTag.DateTime);
				w.Write (((DateTime)o).ToBinary ());
			}
			else if (t.IsPrimitive || o is string || o is decimal)
			{
				w.Write ((byte)SimpleObjectTag.Primitive);
				w.Write ((byte)Type.GetTypeCode (t));
				w.Write (o is double || o is float ? ((IFormattable)o).ToString ("R", System.Globalization.CultureInfo.InvariantCulture)
					: Convert.ToString (o, System.Globalization.CultureInfo.InvariantCulture));
			}
			else if (o is byte[])
			{
				w.Write ((byte)SimpleObjectTag.Bytes);
				w.Write (((byte[])o).Length);
				w.Write ((byte[])o);
			}
			else if (o is IList)
			{
				IList list = (IList)o;
				w.Write ((byte)SimpleObjectTag.List);
				w.Write (t.AssemblyQualifiedName);
				w.Write (list.Count);
				foreach (object item in list)
					Write (w, item);
			}
			else
			{
				MemberInfo[] members = GetMembers (t, mode);
				w.Write ((byte)SimpleObjectTag.Object);
				w.Write (t.AssemblyQualifiedName);
				w.Write (members.Length);
				foreach (MemberInfo m in members)
				{
					w.Write (m.Name);
					Write (w, m.GetValue (o));
				}
			}
		}
	}
}
