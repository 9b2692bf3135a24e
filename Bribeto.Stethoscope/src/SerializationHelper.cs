using System.IO;
using System.Xml.Serialization;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Reads the XML that a recording file (.thtsteth) holds.
	/// </summary>
	public static class SerializationHelper {
		public static T XmlDeserialize<T>(Stream stream) {
			var serializer = new XmlSerializer(typeof(T));
			return (T)serializer.Deserialize(stream);
		}
	}
}
