/*
 * Wraps XmlSerializer to write objects as XML to a file, stream or string and to read them back
 * from a string or stream, using shared encoding and reader settings.
 */
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Nordeno.BuildProcessor.ClientTools
{
    internal static class XmlIO
    {
        #region Internal methods

        /// <summary>
        /// Emits a UTF-8 byte order mark and throws on invalid characters instead of replacing
        /// them.
        /// </summary>
        private static readonly Encoding _defaultEncoding = new UTF8Encoding(true, true);

        public static void SaveObjectToFile(string path, object obj)
        {
            using (var stream = new StreamWriter(path, false, _defaultEncoding))
            {
                SaveObject(stream, obj);
            }
        }

        public static void SaveObjectToStream(Stream stream, object obj)
        {
            // Disposing the StreamWriter also closes the caller's stream.
            using (var streamWriter = new StreamWriter(stream, _defaultEncoding))
            {
                SaveObject(streamWriter, obj);
            }
        }

        public static string SaveObjectToString(object obj)
        {
            using (var stringWriter = new StringWriter(CultureInfo.InvariantCulture))
            {
                // StringWriter reports UTF-16, so the returned text declares utf-16 encoding.
                SaveObject(stringWriter, obj);
                stringWriter.Flush();
                return stringWriter.ToString();
            }
        }

        private static void SaveObject(TextWriter writer, object obj)
        {
            // Uses the runtime type, so an object passed as a base type is written as its actual
            // class; a null obj throws NullReferenceException.
            XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
            xmlSerializer.Serialize(writer, obj);
        }

        public static T LoadObjectFromString<T>(string xmlContent)
        {
            using (var stream = new StringReader(xmlContent))
            {
                return LoadObject<T>(stream);
            }
        }

        public static T LoadObjectFromStream<T>(Stream stream)
        {
            // Detects the encoding from a byte order mark, and disposing the reader closes the
            // given stream.
            using (var streamReader = new StreamReader(stream, true))
            {
                return LoadObject<T>(streamReader);
            }
        }

        private static T LoadObject<T>(TextReader reader)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            // Prohibiting DTDs makes any input with a DOCTYPE throw, and the null resolver keeps
            // external resources from being fetched.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var xmlReader = XmlReader.Create(reader, settings))
            {
                return (T)xmlSerializer.Deserialize(xmlReader);
            }
        }

        #endregion
    }
}
