namespace App.Json
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// A JSON object: named members stored as boxed values, the counterpart of global::Json.JsonArray.
    /// Strings, ints, doubles, bools, null, nested objects and arrays are kept as read.
    /// </summary>
    class JsonObject
    {
        /// <summary>
        /// Boxed values are bool, int, double, string, null, JsonObject or global::Json.JsonArray,
        /// as ReadObject stores them.
        /// </summary>
        private Dictionary<string, object> items;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonObject()
        {
            this.items = new Dictionary<string, object>();
        }
        
        /// <summary>
        /// A missing member gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetString(string name)
        {
            object value;
            if (this.items.TryGetValue(name, out value))
            {
                // A member of another type throws InvalidCastException here; one stored as JSON
                // null gives null, as a missing one does.
                return (string)value;
            }
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonObject GetObject(string name)
        {
            object value;
            if (this.items.TryGetValue(name, out value))
            {
                // Same rules as GetString: a non-object member throws on the cast, and a null
                // member gives null.
                return (JsonObject)value;
            }
            return null;
        }
        
        /// <summary>
        /// A missing member gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetInt(string name)
        {
            object value;
            if (this.items.TryGetValue(name, out value))
            {
                // Unboxing is exact: a member read as a double, or stored as null, throws here
                // instead of converting.
                return (int)value;
            }
            return 0;
        }
        
        /// <summary>
        /// The members themselves, not a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, object> AsDictionary()
        {
            // Changes made through the dictionary change this object and what WriteObject later
            // writes.
            return this.items;
        }
        
        /// <summary>
        /// Writes only the members. The caller is responsible for the enclosing braces, in the
        /// same way JsonArray.WriteContents leaves the brackets to its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteObject(Json2.JsonWriter writer, JsonObject obj)
        {
            // A value of any type not listed below is skipped without output. Members come out in
            // the dictionary's enumeration order.
            foreach (KeyValuePair<string, object> item in obj.items)
            {
                object value = item.Value;
                if (value == null)
                {
                    writer.WriteNamedNull(item.Key);
                }
                else if (value is bool)
                {
                    writer.WriteNamedBool(item.Key, (bool)value);
                }
                else if (value is int)
                {
                    writer.WriteNamedInt(item.Key, (int)value);
                }
                else if (value is double)
                {
                    writer.WriteNamedDouble(item.Key, (double)value);
                }
                else if (value is String)
                {
                    writer.WriteNamedString(item.Key, (String)value);
                }
                else if (value is JsonObject)
                {
                    // The nested object's braces come from BeginNamedObject and EndObject; the
                    // recursive call writes only its members.
                    writer.BeginNamedObject(item.Key);
                    WriteObject(writer, (JsonObject)value);
                    writer.EndObject();
                }
                else if (value is global::Json.JsonArray)
                {
                    writer.BeginNamedArray(item.Key);
                    global::Json.JsonArray.WriteContents(writer, (global::Json.JsonArray)value);
                    writer.EndArray();
                }
            }
        }
        
        /// <summary>
        /// Reads members until the closing brace and fills the object in place. The reader may
        /// stand just past the opening brace (JsonArray.ReadArray hands it on so) or at the start
        /// of the text (the sign-in responses); in that case the brace is read here first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadObject(HaspAssistant.JsonReader reader, JsonObject obj)
        {
            HaspAssistant.JsonToken token;
            Object value;
            string name;
            // False until the opening brace or a first member is seen; after that, an opening
            // brace where a member or the closing brace should be is an error.
            bool opened = false;
            for (; ; )
            {
                while (reader.ReadName(out name))
                {
                    opened = true;
                    token = reader.ReadValue(out value);
                    switch (token)
                    {
                        // A closing token in value position, as in "a": }, is malformed and aborts
                        // the whole read.
                        case HaspAssistant.JsonToken.Error:
                        case HaspAssistant.JsonToken.ObjectEnd:
                        case HaspAssistant.JsonToken.ArrayEnd:
                            {
                                throw new FormatException();
                            }
                        case HaspAssistant.JsonToken.Boolean:
                            {
                                // A repeated name overwrites the earlier value, so the last one
                                // read wins.
                                obj.items[name] = (bool)value;
                                break;
                            }
                        case HaspAssistant.JsonToken.Integer:
                            {
                                obj.items[name] = (int)value;
                                break;
                            }
                        case HaspAssistant.JsonToken.Double:
                            {
                                obj.items[name] = (double)value;
                                break;
                            }
                        case HaspAssistant.JsonToken.String:
                            {
                                obj.items[name] = (String)value;
                                break;
                            }
                        case HaspAssistant.JsonToken.Null:
                            {
                                obj.items[name] = null;
                                break;
                            }
                        case HaspAssistant.JsonToken.ObjectBegin:
                            {
                                JsonObject child = new JsonObject();
                                // The child is stored before it is filled, so when a
                                // FormatException leaves the read, obj already holds the partly
                                // read child.
                                obj.items[name] = child;
                                ReadObject(reader, child);
                                break;
                            }
                        case HaspAssistant.JsonToken.ArrayBegin:
                            {
                                global::Json.JsonArray array = new global::Json.JsonArray();
                                obj.items[name] = array;
                                global::Json.JsonArray.ReadArray(reader, array);
                                break;
                            }
                    }
                }
                // After the last member only the closing brace may follow; for an empty object
                // "{}" this is the first token read past the brace.
                token = reader.ReadValue(out value);
                if (token == HaspAssistant.JsonToken.ObjectEnd)
                {
                    return;
                }
                // Accepted only before any member, as the object's own opening brace; the members
                // are then read on the next pass.
                if (token == HaspAssistant.JsonToken.ObjectBegin && !opened)
                {
                    opened = true;
                    continue;
                }
                throw new FormatException();
            }
        }
    }
}
