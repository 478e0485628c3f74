/*
 * Streams JSON text to a TextWriter through a sequence of begin, write and end calls, without
 * building a document in memory. Each public writer first emits whatever the previous token calls
 * for, a comma, a line break with indentation, or a space, and then writes the token, with strings
 * escaped and numbers formatted in the invariant culture. The shared state field records what came
 * last so the next call knows which separator to emit, and depth drives indentation. Callers must
 * pair each Begin call with its matching End call, because depth is only counted, never checked.
 */
using System;
using System.IO;
using System.Globalization;

namespace Json2
{
    class JsonWriter : IDisposable
    {
        TextWriter output;
        /// <summary>
        /// state is 2 before anything has been written, 1 right after an opening brace or bracket,
        /// and 0 after any value, name-value pair or closing brace; depth counts the containers
        /// currently open.
        /// </summary>
        int state, depth;

        public JsonWriter(TextWriter writer)
        {
            this.output = writer;
            // Starting in state 2 lets the first top-level value be written with no comma and no
            // leading line break.
            this.state = 2;
            this.depth = 0;
        }

        public void Dispose()
        {
            // Disposing also closes the TextWriter passed to the constructor, so the caller cannot
            // keep using it afterwards.
            output.Dispose();
        }

        public void BeginNamedObject(string name, bool newLine)
        {
            WriteName(name, newLine);
            output.Write('{');
            // The first entry inside sees state 1 and gets a line break or space but no comma;
            // depth rises first so that entry is indented one level deeper.
            state = 1; depth++;
        }

        public void BeginNamedObject(string name)
        {
            BeginNamedObject(name, true);
        }

        public void BeginObject(bool newLine)
        {
            // The separator goes before the brace so an object inside an array, or after a
            // sibling, gets its comma and indent.
            WriteSeparator(newLine);
            output.Write('{');
            state = 1; depth++;
        }

        public void BeginObject()
        {
            BeginObject(true);
        }

        public void EndObject(bool newLine)
        {
            // Depth drops before any indent is written, so the closing brace lines up with the
            // line that opened the container.
            depth--;
            // An object with nothing inside leaves state at 1 and takes the else branch, giving {}
            // on one line; with newLine false a filled object also closes on the line of its last
            // entry.
            if (state == 0 && newLine)
            {
                output.WriteLine();
                WriteIndent();
                output.Write('}');
            }
            else
            {
                output.Write("}");
                // The closed container now counts as a finished value, so a following sibling gets
                // a comma.
                state = 0;
            }
        }

        public void EndObject()
        {
            EndObject(true);
        }

        public void BeginNamedArray(string name, bool newLine)
        {
            WriteName(name, newLine);
            output.Write('[');
            state = 1; depth++;
        }

        public void BeginNamedArray(string name)
        {
            BeginNamedArray(name, true);
        }

        public void BeginArray(bool newLine)
        {
            WriteSeparator(newLine);
            output.Write('[');
            state = 1; depth++;
        }

        public void BeginArray()
        {
            BeginArray(true);
        }

        public void EndArray(bool newLine)
        {
            // Same rules as EndObject: an empty array comes out as [] and a filled one closes on
            // its own line at the parent's indent.
            depth--;
            if (state == 0 && newLine)
            {
                output.WriteLine();
                WriteIndent();
                output.Write(']');
            }
            else
            {
                output.Write("]");
                state = 0;
            }
        }

        public void EndArray()
        {
            EndArray(true);
        }

        public void WriteNamedString(string name, string value, bool newLine)
        {
            // A null string is written as the JSON literal null, not as an empty string.
            if (value == null)
            {
                WriteNamedNull(name, newLine);
            }
            else
            {
                WriteName(name, newLine);
                output.Write('"');
                WriteEscaped(value);
                output.Write('"');
            }
        }

        public void WriteNamedString(string name, string value)
        {
            WriteNamedString(name, value, true);
        }

        public void WriteString(string value, bool newLine)
        {
            if (value == null)
            {
                WriteNull(newLine);
            }
            else
            {
                // Unnamed strings go through WriteSeparator, so they fit array elements and
                // top-level values.
                WriteSeparator(newLine);
                output.Write('"');
                WriteEscaped(value);
                output.Write('"');
            }
        }

        public void WriteString(string value)
        {
            WriteString(value, true);
        }

        public void WriteNamedInt(string name, int value, bool newLine)
        {
            WriteName(name, newLine);
            WriteIntValue(value);
        }

        public void WriteNamedInt(string name, int value)
        {
            WriteNamedInt(name, value, true);
        }

        public void WriteInt(int value, bool newLine)
        {
            WriteSeparator(newLine);
            WriteIntValue(value);
        }

        public void WriteInt(int value)
        {
            WriteInt(value, true);
        }

        public void WriteNamedDouble(string name, double value, bool newLine)
        {
            WriteName(name, newLine);
            WriteDoubleValue(value);
        }

        public void WriteNamedDouble(string name, double value)
        {
            WriteNamedDouble(name, value, true);
        }

        public void WriteDouble(double value, bool newLine)
        {
            WriteSeparator(newLine);
            WriteDoubleValue(value);
        }

        public void WriteDouble(double value)
        {
            WriteDouble(value, true);
        }

        public void WriteNamedFloat(string name, float value, bool newLine)
        {
            WriteName(name, newLine);
            WriteFloatValue(value);
        }

        public void WriteNamedFloat(string name, float value)
        {
            WriteNamedFloat(name, value, true);
        }

        public void WriteFloat(float value, bool newLine)
        {
            WriteSeparator(newLine);
            WriteFloatValue(value);
        }

        public void WriteFloat(float value)
        {
            WriteFloat(value, true);
        }

        public void WriteNamedBool(string name, bool value, bool newLine)
        {
            WriteName(name, newLine);
            WriteBoolValue(value);
        }

        public void WriteNamedBool(string name, bool value)
        {
            WriteNamedBool(name, value, true);
        }

        public void WriteBool(bool value, bool newLine)
        {
            WriteSeparator(newLine);
            WriteBoolValue(value);
        }

        public void WriteBool(bool value)
        {
            WriteBool(value, true);
        }

        public void WriteNamedNull(string name, bool newLine)
        {
            WriteName(name, newLine);
            WriteNullValue();
        }

        public void WriteNamedNull(string name)
        {
            WriteNamedNull(name, true);
        }

        public void WriteNull(bool newLine)
        {
            WriteSeparator(newLine);
            WriteNullValue();
        }

        public void WriteNull()
        {
            WriteNull(true);
        }

        void WriteIndent()
        {
            // Indents two spaces per open level; depths up to 5 use fixed strings, and deeper
            // levels start from the twelve spaces of level 6 and add two per extra level, so depth
            // 7 gives 12 + 2 = 14 spaces.
            switch (depth)
            {
                case 0: break;
                case 1: output.Write("  "); break;
                case 2: output.Write("    "); break;
                case 3: output.Write("      "); break;
                case 4: output.Write("        "); break;
                case 5: output.Write("          "); break;
                default:
                    output.Write("            ");
                    for (int i = 6; i < depth; i++)
                    {
                        output.Write("  ");
                    }
                    break;
            }
        }

        void WriteName(string name, bool newLine)
        {
            // With newLine, a pair right after an opener starts on a fresh indented line and any
            // other pair gets a comma, then the line break; without it, the pair follows on the
            // same line after a space or a comma and space.
            if (newLine)
            {
                switch (state)
                {
                    case 1: output.WriteLine(); break;
                    default: output.Write(',');  output.WriteLine(); break;
                }
                WriteIndent();
            }
            else
            {
                switch (state)
                {
                    case 1: output.Write(' ');  break;
                    default: output.Write(", "); break;
                }
            }
            // The value after the colon is written directly with no separator call, and state 0
            // here makes the next sibling entry get a comma.
            output.Write('"'); WriteEscaped(name); output.Write("\":"); state = 0;
        }

        void WriteSeparator(bool newLine)
        {
            // With newLine the value is indented even when state is 2, so a top-level value at
            // depth 0 gets no leading spaces.
            if (newLine)
            {
                switch (state)
                {
                    case 0: output.Write(',');  output.WriteLine(); break;
                    case 1: output.WriteLine(); break;
                    case 2: break;
                }
                WriteIndent();
                // Setting state to 0 before the value is written is what makes the following
                // sibling get a comma.
                state = 0;
            }
            else
            {
                switch (state)
                {
                    case 0: output.Write(", "); break;
                    case 1: output.Write(' ');  break;
                    case 2: break;
                }
                state = 0;
            }
        }

        void WriteEscaped(string value)
        {
            // Copies the string in unescaped runs: i marks where the unwritten run starts, and
            // each special character flushes the run up to j, writes its escape and moves i past
            // itself; for the input a"b it writes a, then backslash and quote, then the tail b.
            int i = 0;
            for (int j = 0; j < value.Length; j++)
            {
                switch (value[j])
                {
                    case '\n': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\n");  break; }
                    case '\r': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\r");  break; }
                    case '\t': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\t");  break; }
                    // Vertical tab and bell have no short JSON escape, so they are written as a
                    // backslash-u escape with four hex digits.
                    case '\v': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\u000b");  break; }
                    case '\b': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\b");  break; }
                    case '\f': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\f");  break; }
                    case '\a': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\u0007");  break; }
                    case '\\': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\\\"); break; }
                    case '\"': { if (i != j) output.Write(value.Substring(i, j - i)); i = j + 1; output.Write("\\\""); break; }
                }
            }
            // Flushes the last run; when nothing needed escaping this writes the whole string in
            // one call.
            if (i != value.Length) output.Write(value.Substring(i));
        }

        void WriteIntValue(int value)
        {
            // The invariant culture keeps digits and the minus sign independent of the current
            // locale.
            output.Write(value.ToString(CultureInfo.InvariantCulture));
        }

        void WriteLongValue(long value)
        {
            output.Write(value.ToString(CultureInfo.InvariantCulture));
        }

        void WriteDoubleValue(double value)
        {
            // The invariant culture gives a period as decimal separator, as JSON requires, even
            // where the locale uses a comma.
            var text = value.ToString(CultureInfo.InvariantCulture);
            output.Write(text);
        }

        void WriteFloatValue(float value)
        {
            var text = value.ToString(CultureInfo.InvariantCulture);
            output.Write(text);
        }

        void WriteBoolValue(bool value)
        {
            if (value) output.Write("true");
            else       output.Write("false");
        }

        void WriteNullValue()
        {
            output.Write("null");
        }
    }
}
