namespace HaspAssistant
{
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    
    public partial class JsonReader
    {
        /// <summary>
        /// Reads the stream in chunks of the buffer's size. Leading whitespace is skipped here, so
        /// the first ReadValue starts on a meaningful byte, as every later one does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonReader(Stream stream)
        {
            this.stream = stream;
            this.builder = new StringBuilder();
            this.buffer = new byte[4096];
            this.length = this.stream.Read(this.buffer, 0, this.buffer.Length);
            this.position = 0;
            if (this.length == 0)
            {
                this.position = -1;
            }
            this.SkipWhitespace();
        }
        
        /// <summary>
        /// Reads a string body; the opening quote has already been consumed and the closing quote
        /// is consumed here. It returns null for end of input, a bad UTF-8 sequence or an unknown
        /// escape. The escapes are those JsonWriter writes, plus \/ and \u followed by four hex digits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ReadString()
        {
            this.builder.Length = 0;
            while (true)
            {
                char current = this.ReadChar();
                switch (current)
                {
                    case '\0':
                        return null;
                    case '"':
                        return this.builder.ToString();
                    case '\\':
                        {
                            current = this.ReadChar();
                            switch (current)
                            {
                                case '"':
                                case '\\':
                                case '/':
                                    this.builder.Append(current);
                                    break;
                                case 'n':
                                    this.builder.Append('\n');
                                    break;
                                case 'r':
                                    this.builder.Append('\r');
                                    break;
                                case 't':
                                    this.builder.Append('\t');
                                    break;
                                case 'v':
                                    this.builder.Append('\v');
                                    break;
                                case 'b':
                                    this.builder.Append('\b');
                                    break;
                                case 'f':
                                    this.builder.Append('\f');
                                    break;
                                case 'a':
                                    this.builder.Append('\a');
                                    break;
                                case 'u':
                                    {
                                        int code = 0;
                                        for (int index = 0; index < 4; index++)
                                        {
                                            char digit = this.ReadChar();
                                            if (!Uri.IsHexDigit(digit))
                                            {
                                                return null;
                                            }
                                            code = code * 16 + Uri.FromHex(digit);
                                        }
                                        this.builder.Append((char)code);
                                        break;
                                    }
                                default:
                                    return null;
                            }
                            break;
                        }
                    default:
                        this.builder.Append(current);
                        break;
                }
            }
        }
    }
}
