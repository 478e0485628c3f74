// Stand-in for Elvora.FoundationClasses.DynamicDictionary of the maker's Elvora.FoundationClasses library (not in this
// repo): a named-value bag (text, whole numbers, nested bags) that 002's sign-in code fills from JSON (Parse), keeps
// as text (ToString / the string constructor, an XML form) and reads back (Get*).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Elvora.FoundationClasses.Json;

namespace Elvora.FoundationClasses
{
    public class DynamicDictionary
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public DynamicDictionary()
        {
        }

        /// <summary>
        /// Rebuilds a bag from the text ToString gave.
        /// </summary>
        public DynamicDictionary(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);
            Read(document.DocumentElement, this);
        }

        /// <summary>The named values themselves.</summary>
        public Dictionary<string, object> Items
        {
            get { return values; }
        }

        public void SetString(string name, string value)
        {
            values[name] = value;
        }

        public void SetInt(string name, int value)
        {
            values[name] = value;
        }

        public void SetDictionary(string name, DynamicDictionary value)
        {
            values[name] = value;
        }

        /// <summary>Null when the name is missing or holds no text.</summary>
        public string GetString(string name)
        {
            object value;
            values.TryGetValue(name, out value);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>0 when the name is missing or holds no number.</summary>
        public int GetInt(string name)
        {
            object value;
            if (values.TryGetValue(name, out value) && (value is int || value is double))
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            return 0;
        }

        /// <summary>Null when the name is missing or holds no bag.</summary>
        public DynamicDictionary GetDictionary(string name)
        {
            object value;
            values.TryGetValue(name, out value);
            return value as DynamicDictionary;
        }

        /// <summary>
        /// Reads one JSON object from the reader into the bag: text, numbers, true/false and nested objects;
        /// arrays are skipped.
        /// </summary>
        public static void Parse(JsonReader reader, DynamicDictionary target)
        {
            object value;
            if (reader.ReadValue(out value) == JsonToken.ObjectBegin)
                ParseMembers(reader, target);
        }

        private static void ParseMembers(JsonReader reader, DynamicDictionary target)
        {
            string name;
            object value;
            while (reader.ReadName(out name))
            {
                JsonToken token = reader.ReadValue(out value);
                switch (token)
                {
                    case JsonToken.String:
                    case JsonToken.Integer:
                    case JsonToken.Double:
                        target.values[name] = value;
                        break;
                    case JsonToken.Boolean:
                        target.values[name] = (bool)value ? 1 : 0;
                        break;
                    case JsonToken.Null:
                        target.values.Remove(name);
                        break;
                    case JsonToken.ObjectBegin:
                        DynamicDictionary inner = new DynamicDictionary();
                        ParseMembers(reader, inner);
                        target.values[name] = inner;
                        break;
                    case JsonToken.ArrayBegin:
                        reader.SkeepValue();
                        break;
                    default:
                        return;
                }
            }
            reader.ReadValue(out value);
        }

        public override string ToString()
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(Write(document, "d", null, this));
            return document.OuterXml;
        }

        private static XmlElement Write(XmlDocument document, string kind, string name, object value)
        {
            XmlElement element = document.CreateElement(kind);
            if (name != null)
                element.SetAttribute("n", name);
            DynamicDictionary bag = value as DynamicDictionary;
            if (bag != null)
            {
                foreach (KeyValuePair<string, object> pair in bag.values)
                {
                    string childKind = pair.Value is DynamicDictionary ? "d" : (pair.Value is int ? "i" : (pair.Value is double ? "f" : "s"));
                    element.AppendChild(Write(document, childKind, pair.Key, pair.Value));
                }
            }
            else
                element.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
            return element;
        }

        private static void Read(XmlElement element, DynamicDictionary target)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                    continue;
                string name = child.GetAttribute("n");
                switch (child.Name)
                {
                    case "d":
                        DynamicDictionary inner = new DynamicDictionary();
                        Read(child, inner);
                        target.values[name] = inner;
                        break;
                    case "i":
                        target.values[name] = int.Parse(child.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case "f":
                        target.values[name] = double.Parse(child.InnerText, CultureInfo.InvariantCulture);
                        break;
                    default:
                        target.values[name] = child.InnerText;
                        break;
                }
            }
        }
    }
}
