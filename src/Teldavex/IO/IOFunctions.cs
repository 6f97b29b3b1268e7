/*
 * Shortcuts around SimpleObjectSerializer and SimpleObjectDeserializer for writing an object to a
 * stream or byte array and reading it back, plus building temporary file paths.
 */
using System;
using Teldavex.IO;
using System.IO;

namespace Teldavex.IO
{
	public static class IOFunctions
	{
		public static SimpleObjectFieldSerializationMode DefaultFieldSerialization;
		public static SimpleObjectSerializer Serialize(object o, Stream s)
		{
			SimpleObjectSerializer sos = new SimpleObjectSerializer(o);
			sos.SerializeTo (s);
			return sos;
		}
		public static byte[] Serialize(object o)
		{
			var sos = new SimpleObjectSerializer (o);
			return sos.Serialize ();
		}

		public static byte[] Serialize(object o, SimpleObjectFieldSerializationMode FieldMode)
		{
			var sos = new SimpleObjectSerializer (o, FieldMode);
			return sos.Serialize ();
		}

		public static object Deserialize(byte[] data)
		{
			// Stream and reader are disposed once the deserializer has produced its Object.
			using (MemoryStream s = new MemoryStream (data))
			{
				using (BinaryReader br = new BinaryReader (s))
				{
					return new SimpleObjectDeserializer (br).Object;
				}
			}
		}

		public static object Deserialize(BinaryReader b)
		{
			return new SimpleObjectDeserializer (b).Object;
		}

		public static string GetTempFile(string Extension)
		{
			// Null makes the system create an empty, uniquely named temp file; otherwise only a
			// GUID-based name with the given extension is built in the temp folder, and no file is
			// created.
			if (Extension == null)
				return Path.GetTempFileName ();
			else
				return Path.Combine (Path.GetTempPath (), Path.ChangeExtension ((Guid.NewGuid ()).ToString (), Extension));
		}
	}
}
