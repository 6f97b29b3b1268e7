/*
 * Reads back what SimpleObjectSerializer wrote; the object is in Object once constructed.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace Teldavex.IO
{
	public class SimpleObjectDeserializer
	{
		public readonly object Object;

		public SimpleObjectDeserializer (BinaryReader reader)
		{
			Object = Read (reader);
		}

		private static object Read (BinaryReader r)
		{
			switch ((SimpleObjectTag)r.ReadByte ())
			{
				case SimpleObjectTag.Null:
					return null;
				case SimpleObjectTag.Enum:
					return Enum.ToObject (Type.GetType (r.ReadString (), true), r.ReadInt64 ());
				case SimpleObjectTag.DateTime:
					return DateTime.FromBinary (r.ReadInt64 ());
				case SimpleObjectTag.Primitive:
					TypeCode code = (TypeCode)r.ReadByte ();
					return Convert.ChangeType (r.ReadString (), code, System.Globalization.CultureInfo.InvariantCulture);
				case SimpleObjectTag.Bytes:
					return r.ReadBytes (r.ReadInt32 ());
				case SimpleObjectTag.List:
				{
					Type t = Type.GetType (r.ReadString (), true);
					int count = r.ReadInt32 ();
					if (t.IsArray)
					{
						Array array = Array.CreateInstance (t.GetElementType (), count);
						for (int i = 0; i < count; i++)
							array.SetValue (Read (r), i);
						return array;
					}
					IList list = (IList)Activator.CreateInstance (t);
					for (int i = 0; i < count; i++)
						list.Add (Read (r));
					return list;
				}
				case SimpleObjectTag.Object:
				{
					Type t = Type.GetType (r.ReadString (), true);
					object o = Activator.CreateInstance (t, true);
					var members = t.GetFieldsAndProperties ().ToList ();
					int count = r.ReadInt32 ();
					for (int i = 0; i < count; i++)
					{
						string name = r.ReadString ();
						object value = Read (r);
						members.First (x => x.Name == name).SetValue (o, value);
					}
					return o;
				}
				default:
					throw new InvalidDataException ("Unknown tag in serialized data");
			}
		}
	}
}
