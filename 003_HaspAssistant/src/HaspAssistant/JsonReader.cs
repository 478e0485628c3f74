namespace HaspAssistant
{
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    
    public partial class JsonReader
    {
        /// <summary>
        /// Source of the bytes; Advance reads it in chunks of at most the buffer's size into the
        /// start of the buffer.
        /// </summary>
        private Stream stream;
        /// <summary>
        /// Scratch text shared by ReadNumber and cleared at the start of each number.
        /// </summary>
        private StringBuilder builder;
        
        /// <summary>
        /// Holds the current chunk; only the first length bytes are valid.
        /// </summary>
        private byte[] buffer;
        /// <summary>
        /// Index of the current byte in buffer, or -1 once a stream Read returned zero bytes, which
        /// Peek reports as 0.
        /// </summary>
        private int position;
        /// <summary>
        /// Number of valid bytes returned by the last stream Read.
        /// </summary>
        private int length;
        /// <summary>
        /// Zero-based line of the cursor; it is incremented by SkipWhitespace and the comment
        /// skippers at each line break, never by Advance.
        /// </summary>
        private int line;
        
        /// <summary>
        /// Zero-based column of the cursor: Advance adds one per byte, ReadChar takes back the
        /// extra bytes of multi-byte characters, and every line break resets it to 0.
        /// </summary>
        private int column;
        
        /// <summary>
        /// Cursor position captured at the start of the latest ReadValue, ReadName or SkeepValue
        /// call; Line and Row expose it one-based.
        /// </summary>
        private int tokenLine;
        private int tokenColumn;
        
        /// <summary>
        /// Reads one token and returns its kind; value holds a string, int or long, double or bool
        /// for the scalar kinds and stays null otherwise. '{' and '[' return right after the
        /// whitespace that follows them, so the next call reads the first member or item; every
        /// other token goes on to the separator check at the end. Malformed input returns Error at
        /// once, with the cursor left wherever reading stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HaspAssistant.JsonToken ReadValue(out object value)
        {
            HaspAssistant.JsonToken token;
            byte current;
            // The token start is recorded before anything is consumed, so Line and Row point at
            // the first byte of this token.
            this.tokenLine = this.line;
            this.tokenColumn = this.column;
            token = HaspAssistant.JsonToken.Error;
            value = null;
            current = this.Peek();
            switch ((char)current)
            {
                case '"':
                    {
                        // The opening quote is consumed here; ReadString starts on the first
                        // content byte, and a null result means the string could not be read.
                        this.Advance();
                        token = HaspAssistant.JsonToken.String;
                        value = this.ReadString();
                        if (value == null)
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        break;
                    }
                case '-':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    {
                        // The first character is consumed here and handed to ReadNumber, which
                        // starts its text with it, so a leading '-' becomes part of the parsed
                        // number.
                        this.Advance();
                        token = this.ReadNumber(current, out value);
                        if (token == HaspAssistant.JsonToken.Error)
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        break;
                    }
                case 't':
                    {
                        // Match compares the looked-up literal with the input from the current
                        // byte on, consuming each byte that matches; any mismatch returns Error.
                        if (this.Match(Resources2.StringLookup.mo(506)))
                        {
                            value = true;
                            token = HaspAssistant.JsonToken.Boolean;
                        }
                        else
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        break;
                    }
                case 'f':
                    {
                        if (!this.Match(Resources2.StringLookup.mo(518)))
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        value = false;
                        token = HaspAssistant.JsonToken.Boolean;
                        break;
                    }
                case 'n':
                    {
                        // Match leaves every byte it matched consumed even when it fails later, so
                        // the case-insensitive fallback starts at the first mismatching byte, not
                        // at the original 'n'.
                        if (this.Match(Resources2.StringLookup.mo(532)))
                        {
                            token = HaspAssistant.JsonToken.Null;
                        }
                        else
                        {
                            if (this.MatchIgnoreCase(Resources2.StringLookup.mo(544)))
                            {
                                value = double.NaN;
                                token = HaspAssistant.JsonToken.Double;
                            }
                            else
                            {
                                return HaspAssistant.JsonToken.Error;
                            }
                        }
                        break;
                    }
                case 'N':
                    {
                        // An upper-case start is tried only against a separate case-insensitive
                        // literal; on success the token is Double with the value NaN.
                        if (this.MatchIgnoreCase(Resources2.StringLookup.mo(554)))
                        {
                            value = double.NaN;
                            token = HaspAssistant.JsonToken.Double;
                        }
                        else
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        break;
                    }
                case '{':
                    {
                        this.Advance();
                        // The method returns before the separator check because no comma may
                        // follow an opener; only whitespace and comments are skipped.
                        if (!this.SkipWhitespace())
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        return HaspAssistant.JsonToken.ObjectBegin;
                    }
                case '}':
                    {
                        // A closing brace goes through the separator check, so a comma after it is
                        // accepted when another member or item follows.
                        this.Advance();
                        token = HaspAssistant.JsonToken.ObjectEnd;
                        break;
                    }
                case '[':
                    {
                        this.Advance();
                        if (!this.SkipWhitespace())
                        {
                            return HaspAssistant.JsonToken.Error;
                        }
                        return HaspAssistant.JsonToken.ArrayBegin;
                    }
                case ']':
                    {
                        this.Advance();
                        token = HaspAssistant.JsonToken.ArrayEnd;
                        break;
                    }
                default:
                    {
                        return HaspAssistant.JsonToken.Error;
                    }
            }
            // After a complete value, whitespace is skipped and the next byte must be a comma, a
            // closing bracket or the end of input, which Peek reports as 0.
            if (!this.SkipWhitespace())
            {
                return HaspAssistant.JsonToken.Error;
            }
            current = this.Peek();
            if (current != 0)
            {
                // A comma (44) is consumed along with the whitespace after it and must be followed
                // by another value: for "[1,]" the peek after the comma finds ']' (93) and the
                // call returns Error, so trailing commas are rejected.
                if (current == 44)
                {
                    this.Advance();
                    if (!this.SkipWhitespace())
                    {
                        return HaspAssistant.JsonToken.Error;
                    }
                    current = this.Peek();
                    if (current != 93 && current != 125 && current != 0)
                    {
                        return token;
                    }
                    return HaspAssistant.JsonToken.Error;
                }
                // Without a comma, only ']' (93) or '}' (125) may follow; in "[1 2]" the byte '2'
                // reaches here and gives Error.
                if (current != 93 && current != 125)
                {
                    return HaspAssistant.JsonToken.Error;
                }
            }
            return token;
        }
        
        /// <summary>
        /// Reads a member name and the ':' after it, leaving the cursor on the first byte of the
        /// value. Returns false without consuming anything when the next byte is not a quote (34),
        /// which is how callers detect the closing '}' of an object. A false result after that
        /// point means malformed input, with bytes already consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadName(out string name)
        {
             this.tokenLine = this.line;
             this.tokenColumn = this.column;
             name = null;
             if (this.Peek() != 34)
             {
                return false;
             }
             this.Advance();
             name = this.ReadString();
             if (name == null)
             {
                return false;
             }
             // Whitespace and comments are allowed on both sides of the ':' (58); the second
             // skip's result is the method's result.
             if (!this.SkipWhitespace())
             {
                return false;
             }
             if (this.Peek() != 58)
             {
                return false;
             }
             this.Advance();
            return this.SkipWhitespace();
        }
        
        /// <summary>
        /// Reads and discards one complete value, recursing into objects and arrays. Returns
        /// ObjectBegin or ArrayBegin for a skipped container, the scalar's own kind, or Error. A
        /// closing bracket read where a value was expected comes back as ObjectEnd or ArrayEnd,
        /// which is what ends the array loop below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HaspAssistant.JsonToken SkeepValue()
        {
            this.tokenLine = this.line;
            this.tokenColumn = this.column;
            object value;
            string name;
            HaspAssistant.JsonToken token = this.ReadValue(out value);
            if (token == HaspAssistant.JsonToken.ObjectBegin)
            {
                // ReadName returns false at the closing brace without consuming it, so ReadValue
                // must then see ObjectEnd; anything else means the object is malformed.
                while (this.ReadName(out name))
                {
                    if (this.SkeepValue() == HaspAssistant.JsonToken.Error)
                    {
                        return HaspAssistant.JsonToken.Error;
                    }
                }
                if (this.ReadValue(out value) != HaspAssistant.JsonToken.ObjectEnd)
                {
                    return HaspAssistant.JsonToken.Error;
                }
                return HaspAssistant.JsonToken.ObjectBegin;
            }
            if (token == HaspAssistant.JsonToken.ArrayBegin)
            {
                // Each item is skipped recursively until the ']' is read as a token of its own and
                // returned as ArrayEnd.
                while ((token = this.SkeepValue()) != HaspAssistant.JsonToken.ArrayEnd)
                {
                    if (token == HaspAssistant.JsonToken.Error)
                    {
                        return HaspAssistant.JsonToken.Error;
                    }
                }
                return HaspAssistant.JsonToken.ArrayBegin;
            }
            return token;
        }
        
        /// <summary>
        /// One-based line of the start of the last token read.
        /// </summary>
        public int Line
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tokenLine + 1;
            }
        }
        
        /// <summary>
        /// One-based column of the start of the last token read, counted in characters rather than
        /// bytes.
        /// </summary>
        public int Row
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tokenColumn + 1;
            }
        }
        
        /// <summary>
        /// Returns the current byte without consuming it, or 0 at end of input; a 0 byte inside the
        /// data looks the same, and callers treat 0 as the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte Peek()
        {
            if (this.position == -1)
            {
                return 0;
            }
            return this.buffer[this.position];
        }
        
        /// <summary>
        /// Moves one byte forward and counts one column. When the cursor reaches the end of the
        /// valid bytes, the next chunk is read into the start of the buffer, and a Read of zero
        /// bytes marks end of input with position -1. Example: with length 3 and position 2,
        /// Advance makes position 3, refills and resets position to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Advance()
        {
            this.column++;
            this.position++;
            if (this.position == this.length)
            {
                if (this.position != this.buffer.Length)
                {
                    this.length = this.stream.Read(this.buffer, 0, this.buffer.Length);
                    this.position = 0;
                    if (this.length == 0)
                    {
                        this.position = -1;
                    }
                }
                else
                {
                    this.length = this.stream.Read(this.buffer, 0, this.buffer.Length);
                    this.position = 0;
                    if (this.length == 0)
                    {
                        this.position = -1;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the current byte and then advances; at end of input the result is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte ReadByte()
        {
            byte current = this.Peek();
            this.Advance();
            return current;
        }
        
        /// <summary>
        /// Decodes one UTF-8 sequence into a char, consuming the lead byte and all of its
        /// continuation bytes. Returns '\0' both at end of input and for any invalid sequence, and
        /// the comment skippers treat '\0' as failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private char ReadChar()
        {
            byte first;
            byte second;
            byte third;
            byte fourth;
            
            first = this.ReadByte();
            if (first < 128)
            {
                return (char)first;
            }
            // Lead bytes from 128 to 193 are either continuation bytes or two-byte leads that can
            // only encode overlong forms, so they are rejected.
            if (first < 194)
            {
                return '\0';
            }
            if (first < 224)
            {
                second = this.ReadByte();
                // The byte was already counted by Advance; taking it back makes a two-byte
                // character count as one column.
                this.column--;
                // (b ^ 128) >= 64 holds unless the top two bits of b are 10, that is, unless b is
                // a continuation byte; the bytes are consumed before this check either way.
                if ((second ^ 128) >= 64)
                {
                    return '\0';
                }
                // Example: bytes 0xC3 0xA9 give (195 << 6) + 169 - 12416 = 233, which is U+00E9.
                return (char)((first << 6) + second - 12416);
            }
            if (first < 240)
            {
                second = this.ReadByte();
                third = this.ReadByte();
                this.column -= 2;
                if ((second ^ 128) >= 64 || (third ^ 128) >= 64)
                {
                    return '\0';
                }
                // Lead 224 followed by a second byte below 160 would encode a value below 2048,
                // which fits in two bytes, so this overlong form is rejected.
                if (first < 225 && second < 160)
                {
                    return '\0';
                }
                return (char)(((first << 6) + second << 6) + third - 925824);
            }
            if (first < 248)
            {
                second = this.ReadByte();
                third = this.ReadByte();
                fourth = this.ReadByte();
                this.column -= 3;
                if ((second ^ 128) >= 64 || (third ^ 128) >= 64 || (fourth ^ 128) >= 64)
                {
                    return '\0';
                }
                // Lead 240 with a second byte below 144 is likewise an overlong four-byte form and
                // is rejected.
                if (first < 241 && second < 144)
                {
                    return '\0';
                }
                return (char)((((first << 6) + second << 6) + third << 6) + fourth - 63447168);
            }
            byte fifth;
            // Five-byte leads go through the same continuation check and lower-bound test, with
            // four columns taken back.
            if (first < 252)
            {
                second = this.ReadByte();
                third = this.ReadByte();
                fourth = this.ReadByte();
                fifth = this.ReadByte();
                this.column -= 4;
                if ((second ^ 128) >= 64 || (third ^ 128) >= 64 || (fourth ^ 128) >= 64 || (fifth ^ 128) >= 64)
                {
                    return '\0';
                }
                if (first < 249 && second < 136)
                {
                    return '\0';
                }
                return (char)(((((first << 6) + second << 6) + third << 6) + fourth << 6) + fifth - 4194836608L);
            }
            // Six-byte leads follow the same pattern, with five columns taken back.
            if (first < 254)
            {
                second = this.ReadByte();
                third = this.ReadByte();
                fourth = this.ReadByte();
                fifth = this.ReadByte();
                byte sixth = this.ReadByte();
                this.column -= 5;
                if ((second ^ 128) >= 64 || (third ^ 128) >= 64 || (fourth ^ 128) >= 64 || (fifth ^ 128) >= 64 || (sixth ^ 128) >= 64)
                {
                    return '\0';
                }
                if (first < 253 && second < 132)
                {
                    return '\0';
                }
                return (char)((((((first << 6) + second << 6) + third << 6) + fourth << 6) + fifth << 6) + sixth - 4194836608L);
            }
            // Lead bytes 254 and 255 never start a sequence.
            return '\0';
        }
        
        /// <summary>
        /// Collects a number's characters, starting from the already-consumed first one, and parses
        /// them with the invariant culture. Text with a '.' or an exponent becomes a Double;
        /// otherwise it becomes an int if it fits, else a long, both reported as Integer. At most
        /// one '.' and one exponent marker are allowed. Reaching the end of input inside the number
        /// gives Error, so some other byte must follow it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private JsonToken ReadNumber(byte current, out object value)
        {
            bool hasDot;
            bool hasExponent;
            
            value = null;
            // The builder is shared, so it is cleared before the first character is stored.
            this.builder.Length = 0;
            this.builder.Append((char)current);
            hasDot = false;
            hasExponent = false;
            while (true)
            {
                current = this.Peek();
                if (current == 0)
                {
                    return JsonToken.Error;
                }
                if (current >= 128)
                {
                    return JsonToken.Error;
                }
                // Digits, signs and 'x' are always taken; a–f and A–F are taken only once an 'x'
                // is already in the text. Because this test comes before the exponent test, the
                // 'e' in "0x1e" is a hex digit while the 'e' in "1e5" is an exponent.
                if ((48 <= current && current <= 57) || '+' == current || '-' == current || 'x' == current
                    || (this.builder.ToString().IndexOf('x') >= 0 && ((97 <= current && current <= 102) || (65 <= current && current <= 70))))
                {
                    this.builder.Append((char)current);
                    this.Advance();
                    continue;
                }
                if ('E' == current || 'e' == current)
                {
                    if (hasExponent)
                    {
                        return JsonToken.Error;
                    }
                    this.builder.Append((char)current);
                    this.Advance();
                    hasExponent = true;
                    continue;
                }
                if ('.' == current)
                {
                    if (hasDot)
                    {
                        return JsonToken.Error;
                    }
                    this.Advance();
                    this.builder.Append((char)current);
                    hasDot = true;
                    continue;
                }
                // Any other byte ends the number and is left for the separator check in ReadValue.
                break;
            }
            double number;
            if (hasDot || hasExponent)
            {
                // Example: "1.5e3" parses to 1500.0, while "1e" passes the scan but fails TryParse
                // and gives Error.
                if (double.TryParse(this.builder.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
                {
                    value = number;
                    return JsonToken.Double;
                }
                return JsonToken.Error;
            }
            string text = this.builder.ToString().Trim();
            int intValue;
            long longValue;
            // When the text starts with the looked-up prefix, its first two characters are dropped
            // and the rest is parsed as hexadecimal, first as an int and then as a long.
            if (text.StartsWith(Resources2.StringLookup.mo(564)))
            {
                if (int.TryParse(text.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out intValue))
                {
                    value = intValue;
                    return JsonToken.Integer;
                }
                if (long.TryParse(text.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out longValue))
                {
                    value = longValue;
                    return JsonToken.Integer;
                }
                return JsonToken.Error;
            }
            // Example: "123" fits an int, and "3000000000" overflows int and comes back as a long;
            // "1-2" passes the scan but fails both parses and gives Error.
            if (int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out intValue))
            {
                value = intValue;
                return JsonToken.Integer;
            }
            if (long.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out longValue))
            {
                value = longValue;
                return JsonToken.Integer;
            }
            return JsonToken.Error;
        }

        /// <summary>
        /// Works like Match but lower-cases both sides with the invariant culture, so the input may
        /// use any mix of case. Each input byte is compared as a single char.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool MatchIgnoreCase(String expected)
        {
            for (int index = 0; index < expected.Length; index++)
            {
                if (char.ToLowerInvariant((char)this.Peek()) == char.ToLowerInvariant(expected[index]))
                {
                    this.Advance();
                    continue;
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Compares the input with expected one byte at a time, advancing past each byte that
        /// matches. Returns false at the first mismatch, with the bytes matched so far left
        /// consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Match(String expected)
        {
            for (int index = 0; index < expected.Length; index++)
            {
                if ((char)this.Peek() == expected[index])
                {
                    this.Advance();
                    continue;
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Skips spaces, tabs, line breaks and comments, and returns true at the first other byte,
        /// including the 0 reported at end of input. Returns false only for a '/' that does not
        /// start a comment, or for a comment that meets end of input or an invalid UTF-8 sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SkipWhitespace()
        {
            while (true)
            {
                byte current = this.Peek();
                switch ((char)current)
                {
                    case ' ':
                    case '\t':
                        this.Advance();
                        break;
                    // A line break moves to the next line at column 0; "\r\n" counts once because
                    // the '\n' (10) after '\r' is consumed in the same step.
                    case '\n':
                        {
                            this.Advance();
                            this.line++;
                            this.column = 0;
                            break;
                        }
                    case '\r':
                        {
                            this.Advance();
                            if (this.Peek() == 10)
                            {
                                this.Advance();
                            }
                            this.line++;
                            this.column = 0;
                            break;
                        }
                    // The first '/' is consumed before the next byte is checked for '/' (47) or
                    // '*' (42); a lone '/' is an error.
                    case '/':
                        {
                            this.Advance();
                            if (this.Peek() == 47)
                            {
                                this.Advance();
                                if (this.SkipLineComment())
                                {
                                    break;
                                }
                                return false;
                            }
                            if (this.Peek() == 42)
                            {
                                this.Advance();
                                if (this.SkipBlockComment())
                                {
                                    break;
                                }
                                return false;
                            }
                            return false;
                        }
                    default:
                        return true;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SkipBlockComment()
        {
            while (true)
            {
                switch (this.ReadChar())
                {
                    case '\n':
                        this.line++;
                        this.column = 0;
                        break;
                    case '\r':
                        if (this.Peek() == 10)
                        {
                            this.Advance();
                        }
                        this.line++;
                        this.column = 0;
                        break;
                    case '*':
                        if (this.Peek() == 47)
                        {
                            this.Advance();
                            return true;
                        }
                        break;
                    case '\0':
                        return false;
                }
            }
        }
        
        /// <summary>
        /// Consumes characters through the next line break and counts it. A line comment that
        /// reaches end of input without a line break returns false, which makes SkipWhitespace
        /// fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SkipLineComment()
        {
            while (true)
            {
                switch (this.ReadChar())
                {
                    case '\n':
                        this.line++;
                        this.column = 0;
                        return true;
                    case '\r':
                        if (this.Peek() == 10)
                        {
                            this.Advance();
                        }
                        this.line++;
                        this.column = 0;
                        return true;
                    case '\0':
                        return false;
                }
            }
        }
    }
}
