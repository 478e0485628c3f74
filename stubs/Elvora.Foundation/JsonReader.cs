// Stand-in for Elvora.FoundationClasses.Json.JsonReader/JsonToken of the maker's Elvora.FoundationClasses library
// (not in this repo): a pull reader over a JSON stream, with the members 002's licence and sign-in code calls
// (ReadValue, ReadName, SkeepValue). Numbers without a fraction or exponent come back as int (Integer), others
// as double (Double).
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Elvora.FoundationClasses.Json
{
    public enum JsonToken
    {
        /// <summary>The end of the input.</summary>
        None,
        /// <summary>Text that is not JSON.</summary>
        Error,
        String,
        Integer,
        Double,
        Boolean,
        Null,
        ObjectBegin,
        ObjectEnd,
        ArrayBegin,
        ArrayEnd,
    }

    public class JsonReader
    {
        private readonly TextReader reader;

        public JsonReader(Stream stream)
        {
            this.reader = new StreamReader(stream, Encoding.UTF8);
        }

        /// <summary>
        /// Reads the next value (a separating comma before it is skipped). For ObjectBegin/ArrayBegin only the
        /// bracket is read; the caller reads the members and then the closing bracket.
        /// </summary>
        public JsonToken ReadValue(out object value)
        {
            value = null;
            int c = SkipSpaceAndComma();
            if (c < 0)
                return JsonToken.None;
            switch (c)
            {
                case '{': reader.Read(); return JsonToken.ObjectBegin;
                case '}': reader.Read(); return JsonToken.ObjectEnd;
                case '[': reader.Read(); return JsonToken.ArrayBegin;
                case ']': reader.Read(); return JsonToken.ArrayEnd;
                case '"':
                    string text;
                    if (!ReadString(out text))
                        return JsonToken.Error;
                    value = text;
                    return JsonToken.String;
            }
            StringBuilder word = new StringBuilder();
            while ((c = reader.Peek()) >= 0 && (char.IsLetterOrDigit((char)c) || c == '-' || c == '+' || c == '.'))
                word.Append((char)reader.Read());
            string s = word.ToString();
            if (s == "true" || s == "false")
            {
                value = s == "true";
                return JsonToken.Boolean;
            }
            if (s == "null")
                return JsonToken.Null;
            int i;
            if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i))
            {
                value = i;
                return JsonToken.Integer;
            }
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                value = d;
                return JsonToken.Double;
            }
            return JsonToken.Error;
        }

        /// <summary>
        /// Reads the next member name and its colon. Answers false, reading nothing more, at the end of the
        /// object (the caller then reads ObjectEnd) or at anything that is not a name.
        /// </summary>
        public bool ReadName(out string name)
        {
            name = null;
            int c = SkipSpaceAndComma();
            if (c != '"' || !ReadString(out name))
                return false;
            c = SkipSpace();
            if (c != ':')
                return false;
            reader.Read();
            return true;
        }

        /// <summary>
        /// Skips the rest of the array or object whose opening bracket was just read, and answers the closing
        /// token.
        /// </summary>
        public JsonToken SkeepValue()
        {
            int depth = 1;
            while (true)
            {
                object value;
                int c = SkipSpaceAndComma();
                if (c == '"')
                {
                    string text;
                    if (!ReadString(out text))
                        return JsonToken.Error;
                    if (SkipSpace() == ':')
                        reader.Read();
                    continue;
                }
                JsonToken token = ReadValue(out value);
                if (token == JsonToken.ObjectBegin || token == JsonToken.ArrayBegin)
                    depth++;
                else if (token == JsonToken.ObjectEnd || token == JsonToken.ArrayEnd)
                {
                    if (--depth == 0)
                        return token;
                }
                else if (token == JsonToken.None || token == JsonToken.Error)
                    return token;
            }
        }

        private int SkipSpace()
        {
            int c;
            while ((c = reader.Peek()) >= 0 && char.IsWhiteSpace((char)c))
                reader.Read();
            return c;
        }

        private int SkipSpaceAndComma()
        {
            int c;
            while ((c = reader.Peek()) >= 0 && (char.IsWhiteSpace((char)c) || c == ','))
                reader.Read();
            return c;
        }

        private bool ReadString(out string text)
        {
            StringBuilder sb = new StringBuilder();
            text = null;
            reader.Read();
            while (true)
            {
                int c = reader.Read();
                if (c < 0)
                    return false;
                if (c == '"')
                    break;
                if (c != '\\')
                {
                    sb.Append((char)c);
                    continue;
                }
                c = reader.Read();
                switch (c)
                {
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        char[] hex = new char[4];
                        if (reader.Read(hex, 0, 4) != 4)
                            return false;
                        sb.Append((char)int.Parse(new string(hex), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        break;
                    case -1: return false;
                    default: sb.Append((char)c); break;
                }
            }
            text = sb.ToString();
            return true;
        }
    }
}
