/*
 * Makes a generic dictionary serializable by XmlSerializer, which cannot handle dictionaries on
 * its own. Each entry is written as a KeyValuePair element holding a Key and a Value element, and
 * each of those contains the key or value serialized by its own type's serializer. ReadXml reads
 * back exactly that layout.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Melvovex.Container
{
    public class DictionaryData<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The reader starts on the dictionary's own element. For an empty element such as
        /// "&lt;Items /&gt;", the single Read consumes it entirely and there is no end tag, so
        /// returning here is required. Otherwise entries are read until the parent's end tag, which
        /// the final ReadEndElement consumes. MoveToContent skips whitespace between entries.
        /// Entries go through Add, so a duplicate key throws.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            bool empty = reader.IsEmptyElement;
            reader.Read();

            if (empty)
            {
                return;
            }

            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("KeyValuePair");
                reader.ReadStartElement("Key");
                var key = (TKey) keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("Value");
                var value = (TValue) valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                base.Add(key, value);
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the entries; the caller's XmlSerializer writes the enclosing element.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            foreach (var key in this.Keys)
            {
                writer.WriteStartElement("KeyValuePair");
                writer.WriteStartElement("Key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("Value");
                valueSerializer.Serialize(writer, this[key]);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
