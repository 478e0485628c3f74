/*
 * Writes JSON text to a UTF-8 file one token at a time, as the caller issues a sequence of Begin,
 * Add and End calls. Each public call first writes the separator for its position, then its own
 * token. Object members use WriteName, which also writes the quoted key; unnamed values use
 * WriteSeparator. The shared state field tells both helpers whether the last write opened a
 * container, finished a value, or nothing has been written yet. The depth field counts open
 * containers and sets the indentation after each line break. Every Begin must be matched by an
 * End, and the writer must be disposed so the file is flushed and closed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace RoadBed.Tools.Json
{
	public class JsonWriter : System.IDisposable
	{
		private TextWriter writer;

		/// <summary>
		/// Takes three values: 2 until the first write, 1 right after a container is opened, and 0
		/// after any name, value or container end.
		/// </summary>
		private int state;

		/// <summary>
		/// Number of currently open containers. Begin calls add one and End calls subtract one, and
		/// WriteIndent uses it to indent.
		/// </summary>
		private int depth;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonWriter(string fullname)
		{
			// With append false, an existing file at this path is overwritten rather than
			// extended.
			writer = new StreamWriter(fullname, append: false, Encoding.UTF8);
			state = 2;
			depth = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// Disposing the StreamWriter flushes buffered text to the file and closes it; skipping
			// this can leave the end of the output unwritten.
			writer.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginObject(string name, bool newLine)
		{
			// The named form writes a member inside an object, so the key comes before the brace.
			WriteName(name, newLine);
			writer.Write('{');
			state = 1;
			depth++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginObject(string name)
		{
			BeginObject(name, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginObject(bool newLine)
		{
			// The unnamed form is for array elements or the root value, so only a separator comes
			// first.
			WriteSeparator(newLine);
			writer.Write('{');
			state = 1;
			depth++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginObject()
		{
			BeginObject(newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndObject(bool newLine)
		{
			// Depth drops before indenting so the closing token lines up with the line that opened
			// the container. For example, a root object closes at depth 0 with no indent.
			depth--;
			// Closing across lines needs both newLine and something written inside (state 0). An
			// empty container still has state 1 from its Begin call, so it takes the single-write
			// path with no line break.
			bool multiLine = state == 0 && newLine;
			if (!multiLine)
			{
				writer.Write(Localization.ResourceLookup.lty(881618));
				// Setting state 0 means the next sibling gets a comma before it. The multi-line
				// path needs no such step because state is already 0 there.
				state = 0;
				return;
			}
			writer.WriteLine();
			WriteIndent();
			writer.Write('}');
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndObject()
		{
			EndObject(newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginArray(string name, bool newLine)
		{
			WriteName(name, newLine);
			writer.Write('[');
			state = 1;
			depth++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginArray(string name)
		{
			BeginArray(name, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginArray(bool newLine)
		{
			WriteSeparator(newLine);
			writer.Write('[');
			state = 1;
			depth++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BeginArray()
		{
			BeginArray(newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndArray(bool newLine)
		{
			depth--;
			// Same rule as EndObject: an empty array, or one closed with newLine false, is ended
			// by one looked-up write on the current line.
			bool multiLine = state == 0 && newLine;
			if (!multiLine)
			{
				writer.Write(Localization.ResourceLookup.lty(881626));
				state = 0;
				return;
			}
			writer.WriteLine();
			WriteIndent();
			writer.Write(']');
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EndArray()
		{
			EndArray(newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddString(string name, string value, bool newLine)
		{
			// Writes the key, then the value in quotes, escaped the same way as the key.
			WriteName(name, newLine);
			writer.Write('"');
			WriteEscaped(value);
			writer.Write('"');
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddString(string name, string value)
		{
			AddString(name, value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddString(string value, bool newLine)
		{
			WriteSeparator(newLine);
			writer.Write('"');
			WriteEscaped(value);
			writer.Write('"');
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddString(string value)
		{
			AddString(value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddInteger(string name, int value, bool newLine)
		{
			WriteName(name, newLine);
			WriteInteger(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddInteger(string name, int value)
		{
			AddInteger(name, value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddInteger(int value, bool newLine)
		{
			WriteSeparator(newLine);
			WriteInteger(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddInteger(int value)
		{
			AddInteger(value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDouble(string name, double value, bool newLine)
		{
			WriteName(name, newLine);
			WriteDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDouble(string name, double value)
		{
			AddDouble(name, value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDouble(double value, bool newLine)
		{
			WriteSeparator(newLine);
			WriteDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDouble(double value)
		{
			AddDouble(value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddBoolean(string name, bool value, bool newLine)
		{
			WriteName(name, newLine);
			WriteBoolean(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddBoolean(string name, bool value)
		{
			AddBoolean(name, value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddBoolean(bool value, bool newLine)
		{
			WriteSeparator(newLine);
			WriteBoolean(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddBoolean(bool value)
		{
			AddBoolean(value, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNull(string name, bool newLine)
		{
			WriteName(name, newLine);
			WriteNull();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNull(string name)
		{
			AddNull(name, newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNull(bool newLine)
		{
			WriteSeparator(newLine);
			WriteNull();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNull()
		{
			AddNull(newLine: true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteIndent()
		{
			// Depths 0 to 5 each take one fixed write. Deeper levels write the depth-6 text, then
			// one more piece for each level from 6 up to depth minus 1. For example, depth 8 gives
			// the base text plus two extra writes, for levels 6 and 7.
			switch (depth)
			{
			case 0:
				return;
			case 1:
				writer.Write(Localization.ResourceLookup.lty(881634));
				return;
			case 2:
				writer.Write(Localization.ResourceLookup.lty(881646));
				return;
			case 3:
				writer.Write(Localization.ResourceLookup.lty(881666));
				return;
			case 4:
				writer.Write(Localization.ResourceLookup.lty(881694));
				return;
			case 5:
				writer.Write(Localization.ResourceLookup.lty(881730));
				return;
			}
			writer.Write(Localization.ResourceLookup.lty(881774));
			for (int level = 6; level < depth; level++)
			{
				writer.Write(Localization.ResourceLookup.lty(881826));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteName(string name, bool newLine)
		{
			// On a new line, a name that directly follows an opening gets only a line break. In
			// any other state, a comma comes first. The indent then aligns the key with its
			// siblings.
			if (newLine)
			{
				if (state == 1)
				{
					writer.WriteLine();
				}
				else
				{
					writer.Write(',');
					writer.WriteLine();
				}
				WriteIndent();
			}
			else if (state == 1)
			{
				writer.Write(' ');
			}
			else
			{
				writer.Write(Localization.ResourceLookup.lty(881838));
			}
			writer.Write('"');
			WriteEscaped(name);
			writer.Write(Localization.ResourceLookup.lty(881846));
			// The value writers never change state, so setting 0 here makes the call after this
			// member's value start with a comma.
			state = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteSeparator(bool newLine)
		{
			if (newLine)
			{
				// State 2 matches neither case, so the first root value gets no comma or line
				// break, only the empty depth-0 indent.
				switch (state)
				{
				case 0:
					writer.Write(',');
					writer.WriteLine();
					break;
				case 1:
					writer.WriteLine();
					break;
				}
				WriteIndent();
				state = 0;
			}
			else
			{
				switch (state)
				{
				case 0:
					writer.Write(Localization.ResourceLookup.lty(881856));
					break;
				case 1:
					writer.Write(' ');
					break;
				}
				// Both branches end in state 0, so any later value in the same container is
				// separated from this one.
				state = 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteEscaped(string text)
		{
			// start marks where the current run of characters that need no escape begins; such
			// runs are written whole rather than one character at a time.
			int start = 0;
			for (int index = 0; index < text.Length; index++)
			{
				string escape;
				switch (text[index])
				{
				case '\n':
					escape = Localization.ResourceLookup.lty(881864);
					break;
				case '\r':
					escape = Localization.ResourceLookup.lty(881872);
					break;
				case '\t':
					escape = Localization.ResourceLookup.lty(881880);
					break;
				case '\v':
					escape = Localization.ResourceLookup.lty(881888);
					break;
				case '\b':
					escape = Localization.ResourceLookup.lty(881896);
					break;
				case '\f':
					escape = Localization.ResourceLookup.lty(881904);
					break;
				case '\a':
					escape = Localization.ResourceLookup.lty(881912);
					break;
				case '\\':
					escape = Localization.ResourceLookup.lty(881920);
					break;
				case '\'':
					escape = Localization.ResourceLookup.lty(881928);
					break;
				case '"':
					escape = Localization.ResourceLookup.lty(881936);
					break;
				default:
					// Other characters stay in the pending run and are written later in one piece.
					continue;
				}
				// For the input a"b, the quote at index 1 flushes "a", moves start to 2 and writes
				// its escape. The final "b" is written after the loop.
				if (start != index)
				{
					writer.Write(text.Substring(start, index - start));
				}
				start = index + 1;
				writer.Write(escape);
			}
			// Writes whatever unescaped run is left after the last special character. An empty
			// string writes nothing here.
			if (start != text.Length)
			{
				writer.Write(text.Substring(start));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteInteger(int value)
		{
			// InvariantCulture keeps the output free of locale-specific formatting, such as a
			// comma decimal separator or a different minus sign.
			writer.Write(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteDouble(double value)
		{
			writer.Write(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteBoolean(bool value)
		{
			if (value)
			{
				writer.Write(Localization.ResourceLookup.lty(881944));
			}
			else
			{
				writer.Write(Localization.ResourceLookup.lty(881956));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteNull()
		{
			writer.Write(Localization.ResourceLookup.lty(881970));
		}
	}
}
