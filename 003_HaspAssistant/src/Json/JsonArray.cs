/*
 * Keeps an ordered list of boxed values (bools, numbers, chars, strings, App.Json.JsonObject
 * instances and nested arrays) with typed add and get methods, and converts it to and from JSON
 * text. Parsing runs through HaspAssistant.JsonReader: the string constructor consumes the opening
 * '[', then ReadArray pulls tokens up to the matching ']', recursing into nested arrays and
 * handing objects to App.Json.JsonObject.ReadObject. ToString goes the other way through
 * Json2.JsonWriter, with WriteContents writing the items between brackets supplied by the caller.
 * Equals and GetKind work from the stored boxed types, and GetHashCode from the serialized text.
 */
namespace Json
{
    using System.Reflection;
using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    
    [DefaultMember("Item")]
    class JsonArray : IEnumerable<object>
    {
        /// <summary>
        /// Items in insertion order; most typed getters unbox with a cast, so they need the exact
        /// stored type.
        /// </summary>
        private List<object> items;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray()
        {
            this.items = new List<object>();
        }
        
        /// <summary>
        /// Parses text as a JSON array. The text is encoded as UTF-8 for the reader, and the first
        /// token must be '[', otherwise FormatException is thrown; ReadArray then fills this
        /// instance. Leading whitespace is not skipped, because ReadValue starts at the very first
        /// byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray(String text)
        {
            this.items = new List<object>();
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                HaspAssistant.JsonReader reader = new HaspAssistant.JsonReader(stream);
                object value;
                HaspAssistant.JsonToken token = reader.ReadValue(out value);
                if (token != HaspAssistant.JsonToken.ArrayBegin)
                {
                    throw new FormatException();
                }
                ReadArray(reader, this);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object GetValue(int index)
        {
            return this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCount()
        {
            return this.items.Count;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveItem(int index)
        {
            this.items.RemoveAt(index);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            this.items.Clear();
        }
        
        /// <summary>
        /// Reports the kind of the first item only, so a mixed array is described by item zero. An
        /// empty array, or a first item of a type not listed, reports Object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public e.ValueKind GetKind()
        {
            if (this.items.Count > 0)
            {
                object value = this.items[0];
                if (value is bool)
                {
                    return e.ValueKind.Boolean;
                }
                if (value is byte)
                {
                    return e.ValueKind.Byte;
                }
                if (value is char)
                {
                    return e.ValueKind.Char;
                }
                if (value is Int16)
                {
                    return e.ValueKind.Short;
                }
                if (value is int)
                {
                    return e.ValueKind.Int;
                }
                if (value is long)
                {
                    return e.ValueKind.Long;
                }
                if (value is float)
                {
                    return e.ValueKind.Float;
                }
                if (value is Double)
                {
                    return e.ValueKind.Double;
                }
                if (value is String)
                {
                    return e.ValueKind.String;
                }
                if (value is App.Json.JsonObject)
                {
                    return e.ValueKind.Object;
                }
                if (value is JsonArray)
                {
                    return e.ValueKind.Array;
                }
            }
            return e.ValueKind.Object;
        }
        
        /// <summary>
        /// The getters from here to GetLong unbox with a cast, so the stored type must match
        /// exactly: GetInt on an item added with AddByte throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetBool(int index)
        {
            return (bool)this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte GetByte(int index)
        {
            return (byte)this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Char GetChar(int index)
        {
            return (Char)this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public short GetShort(int index)
        {
            return (short)this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetInt(int index)
        {
            return (int)this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long GetLong(int index)
        {
            return (long)this.items[index];
        }
        
        /// <summary>
        /// Convert.ToSingle, unlike the casts above, accepts any convertible item, so an int parsed
        /// from "3" reads back as 3.0f.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetFloat(int index)
        {
            return Convert.ToSingle(this.items[index]);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDouble(int index)
        {
            return Convert.ToDouble(this.items[index]);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public String GetString(int index)
        {
            return (String)this.items[index];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public App.Json.JsonObject GetObject(int index)
        {
            return (App.Json.JsonObject)this.items[index];
        }
        
        /// <summary>
        /// Returns the first item the predicate accepts, or null if none does. Every item reached
        /// before the match goes through GetObject's cast, so a non-object item earlier in the list
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public App.Json.JsonObject Find(Predicate<App.Json.JsonObject> match)
        {
            for (int index = 0; index < this.GetCount(); index++)
            {
                if (match(this.GetObject(index)))
                {
                    return this.GetObject(index);
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray GetArray(int index)
        {
            return (JsonArray)this.items[index];
        }

        /// <summary>
        /// The value-adding methods return this so calls can be chained; AddObject and AddArray
        /// instead return the new empty child so the caller can fill it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddBool(bool value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddByte(byte value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddChar(Char value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddShort(short value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddInt(int value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddInteger(int value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddFloat(float value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddDouble(double value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddString(String value)
        {
            this.items.Add(value);
            return this;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public App.Json.JsonObject AddObject()
        {
            App.Json.JsonObject value = new App.Json.JsonObject();
            this.items.Add(value);
            return value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonArray AddArray()
        {
            JsonArray value = new JsonArray();
            this.items.Add(value);
            return value;
        }
        
        /// <summary>
        /// Writes the enclosing brackets itself and leaves the items to WriteContents; GetHashCode
        /// depends on this text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            using (StringWriter text = new StringWriter())
            {
                Json2.JsonWriter writer = new Json2.JsonWriter(text);
                writer.BeginArray();
                WriteContents(writer, this);
                writer.EndArray();
                return text.GetStringBuilder().ToString();
            }
        }
        
        /// <summary>
        /// Two arrays are equal when they have the same count, the same kind of first item and
        /// pairwise equal items by each item's own Equals, so nested arrays compare recursively.
        /// Example: [1,2] against [1,2.0] passes the count and kind checks but fails at index 1,
        /// since a boxed int never equals a boxed double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            JsonArray other = obj as JsonArray;
            if (other == null)
            {
                return false;
            }
            if (this.GetCount() != other.GetCount())
            {
                return false;
            }
            if (this.GetKind() != other.GetKind())
            {
                return false;
            }
            for (int index = 0; index < this.GetCount(); index++)
            {
                Object left = this.GetValue(index);
                Object right = other.GetValue(index);
                if (!left.Equals(right))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Arrays whose items serialize to the same text get the same hash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
        
        /// <summary>
        /// Enumerates the stored boxed items directly, in insertion order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<object> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
        
        /// <summary>
        /// Writes only the items. The caller is responsible for the enclosing brackets. Every item
        /// is written with the branch chosen by its own type, so an array of mixed types is
        /// written item by item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteContents(Json2.JsonWriter writer, JsonArray array)
        {
            for (int index = 0; index < array.GetCount(); index++)
            {
                // The branch is chosen from the type of this item, not from item zero.
                object item = array.GetValue(index);
                if (item is bool)
                {
                    writer.WriteBool(array.GetBool(index));
                }
                else if (item is byte)
                {
                    // Byte and short items are widened and written through WriteInt.
                    writer.WriteInt(array.GetByte(index));
                }
                else if (item is Int16)
                {
                    writer.WriteInt(array.GetShort(index));
                }
                else if (item is int)
                {
                    writer.WriteInt(array.GetInt(index));
                }
                else if (item is long)
                {
                    writer.WriteInt((int)array.GetLong(index));
                }
                else if (item is float)
                {
                    writer.WriteDouble(array.GetFloat(index));
                }
                else if (item is Double)
                {
                    writer.WriteDouble(array.GetDouble(index));
                }
                else if (item is char)
                {
                    // A char item is written as a one-character string.
                    writer.WriteString(new String(array.GetChar(index), 1));
                }
                else if (item is String)
                {
                    writer.WriteString(array.GetString(index));
                }
                else if (item is App.Json.JsonObject)
                {
                    // Brackets for nested objects and arrays are written here, around the call
                    // that writes their contents.
                    writer.BeginObject();
                    App.Json.JsonObject.WriteObject(writer, array.GetObject(index));
                    writer.EndObject();
                }
                else if (item is JsonArray)
                {
                    writer.BeginArray();
                    WriteContents(writer, array.GetArray(index));
                    writer.EndArray();
                }
            }
        }
        
        /// <summary>
        /// Reads items up to the ']' that closes this array and appends them in order; the caller
        /// must already have consumed the opening '['. An Error token, or a '}' where an item is
        /// expected, throws FormatException. Nested objects and arrays are added empty first and
        /// then filled, by App.Json.JsonObject.ReadObject or by recursion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadArray(HaspAssistant.JsonReader reader, JsonArray array)
        {
            HaspAssistant.JsonToken token = HaspAssistant.JsonToken.Error;
            Object value = null;
            for (; ; )
            {
                token = reader.ReadValue(out value);
                switch (token)
                {
                    case HaspAssistant.JsonToken.Error:
                    case HaspAssistant.JsonToken.ObjectEnd:
                        {
                            throw new FormatException();
                        }
                    case HaspAssistant.JsonToken.ArrayEnd:
                        {
                            return;
                        }
                    case HaspAssistant.JsonToken.Boolean:
                        {
                            array.AddBool((bool)value);
                            break;
                        }
                    case HaspAssistant.JsonToken.Integer:
                        {
                            array.AddInt((int)value);
                            break;
                        }
                    case HaspAssistant.JsonToken.Double:
                        {
                            array.AddDouble((double)value);
                            break;
                        }
                    case HaspAssistant.JsonToken.String:
                        {
                            array.AddString((String)value);
                            break;
                        }
                    // A JSON null is stored as a new empty JsonObject, so it reads back through
                    // GetObject and serializes as an object.
                    case HaspAssistant.JsonToken.Null:
                        {
                            array.AddObject();
                            break;
                        }
                    case HaspAssistant.JsonToken.ObjectBegin:
                        {
                            App.Json.JsonObject.ReadObject(reader, array.AddObject());
                            break;
                        }
                    case HaspAssistant.JsonToken.ArrayBegin:
                        {
                            ReadArray(reader, array.AddArray());
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// The non-generic enumerator walks the same list as the generic one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)this.items).GetEnumerator();
        }
    }

}
