/*
 * Converts between objects and XML strings with XmlSerializer, using UTF-8 for the bytes in both
 * directions.
 */
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace MovieMaker.Config.Extensions
{
    public static class XmlExtensions
    {
        public static TObject ToObjectFromXml<TObject>(this string str) where TObject : class
        {
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                // Malformed XML makes Deserialize throw. The "as" only gives null if the result is
                // not a TObject.
                return serializer.Deserialize(ms) as TObject;
            }
        }

        public static string ToXml<TObject>(this TObject obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping an empty prefix to an empty namespace stops xsi and xsd declarations
                // being written on the root element.
                ns.Add("", "");
                XmlSerializer serializer = new XmlSerializer(typeof(TObject));
                serializer.Serialize(ms, obj, ns);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
