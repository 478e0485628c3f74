/*
 * Packs DWG object data into a MemoryStream bit by bit, most significant bit first. A partial byte
 * is held in buf, and cpos counts its filled bits. Every compound encoder (bit shorts, bit
 * doubles, handles, strings, colours) is built on WriteBit and WriteRawByte, so raw bytes can
 * start at any bit offset. Version-dependent encoders branch on the AcadVersion given to the
 * constructor. The output methods flush the partial byte with zero padding, so calling one in the
 * middle of an object puts padding before any later bits.
 */
using System;
using System.IO;
using System.Text;

using at;
using cl;
using Elvora.Cad.Foundation;

namespace BitStreams
{
	/// <summary>
	/// 表示DWG对象的位流书写器
	/// </summary>
	class BitWriter
	{
		#region Fields
		private AcadVersion version;
		private MemoryStream stream;
		/// <summary>
		/// Pending bits not yet written to the stream; filled from bit 7 downward, with unfilled
		/// bits left zero.
		/// </summary>
		private byte buf;
		/// <summary>
		/// Number of bits already placed in buf; 0 to 7 between calls.
		/// </summary>
		private int cpos;
		private Encoding encoding;
		private short codePage;
		#endregion

		#region Constructor
		public BitWriter(AcadVersion version, Encoding encoding, short codePage)
		{
			this.stream = new MemoryStream();
			this.version = version;
			this.encoding = encoding;
			this.codePage = codePage;
		}
		#endregion

		#region Properties
		public short CodePage
		{
			get { return codePage; }
		}

		public AcadVersion Version
		{
			get { return version; }
		}

		public Encoding Encoding
		{
			get { return encoding; }
		}

		/// <summary>
		/// A partial byte goes out with its unused low bits zero, and the writer is then
		/// byte-aligned again.
		/// </summary>
		private void FlushByte()
		{
			if (cpos > 0)
			{
				stream.WriteByte(buf);

				buf = 0;
				cpos = 0;
			}
		}

		public int BitLength
		{
			// Flushed bytes times eight plus pending bits; 3 bytes written with cpos 5 gives 29.
			get { return (int)(stream.Length * 8 + cpos); }
		}
		#endregion

		#region Methods
		public byte[] ToByteArray()
		{
			FlushByte();
			return stream.ToArray();
		}

		public byte[] GetBuffer(out int length)
		{
			FlushByte();
			length = (int)stream.Length;
			// This is the stream's internal buffer, which may be longer than length; only the
			// first length bytes are output.
			return stream.GetBuffer();
		}

		public void WriteTo(Stream target)
		{
			FlushByte();
			stream.WriteTo(target);
		}

		public void Reset()
		{
			// Flushing first clears buf and cpos, so no pending bits carry over into the emptied
			// stream.
			FlushByte();
			stream.SetLength(0);
		}

		public void WriteBit(byte value)
		{
			if (value > 1)
				throw new ArgumentOutOfRangeException(FeatureFlags.xo(9878));

			// Places the bit at position 7-cpos; writing 1, 0, 1 from a clean state leaves buf at
			// 0b10100000 with cpos 3.
			buf = (byte)(buf + (value << (7 - cpos)));
			cpos++;
			if (cpos == 8)
			{
				cpos = 0;
				stream.WriteByte(buf);
				buf = 0;
			}
		}

		public void WriteBool(bool value)
		{
			WriteBit(value ? (byte)1 : (byte)0);
		}

		public void WriteTwoBits(byte value)
		{
			if (value > 3)
				throw new ArgumentOutOfRangeException(FeatureFlags.xo(9892));

			WriteBool((value & 2) == 2);
			WriteBool((value & 1) == 1);
		}

		public void WriteBitShort(short value)
		{
			// A two-bit prefix selects the form: 10 for 0, 11 for 256, 01 plus one byte for 1 to
			// 255, and 00 plus a little-endian short for everything else, negatives included. The
			// value 7 costs 10 bits and 300 costs 18.
			if (value == 0)
			{
				WriteBit(1);
				WriteBit(0);
			}
			else if (value == 256)
			{
				WriteBit(1);
				WriteBit(1);
			}
			else if (value > 0 && value < 256)
			{
				WriteBit(0);
				WriteBit(1);
				WriteRawByte((byte)value);
			}
			else
			{
				WriteBit(0);
				WriteBit(0);
				WriteRawShort(value);
			}
		}

		public void WriteBitLong(int value)
		{
			// Uses the same prefixes as WriteBitShort except that 11 is never emitted; any
			// negative value, such as the colour words below, takes the 00 path with four raw
			// bytes.
			if (value == 0)
			{
				WriteBit(1);
				WriteBit(0);
			}
			else if (value > 0 && value < 256)
			{
				WriteBit(0);
				WriteBit(1);
				WriteRawByte((byte)value);
			}
			else
			{
				WriteBit(0);
				WriteBit(0);
				WriteRawLong(value);
			}
		}

		public void WriteBitDouble(double value)
		{
			// 10 stands for 0, 01 for 1, and 00 is followed by the full eight-byte double; -0.0
			// compares equal to 0 and is written as 10.
			if (value == 0)
			{
				WriteBit(1);
				WriteBit(0);
			}
			else if (value == 1)
			{
				WriteBit(0);
				WriteBit(1);
			}
			else
			{
				WriteBit(0);
				WriteBit(0);
				WriteRawDouble(value);
			}
		}

		public void WritePoint2D(Vector2D point)
		{
			WriteBitDouble(point.X);
			WriteBitDouble(point.Y);
		}

		public void WritePoint3D(Vector3D point)
		{
			WriteBitDouble(point.X);
			WriteBitDouble(point.Y);
			WriteBitDouble(point.Z);
		}

		public void WriteRawByte(byte value)
		{
			if (cpos == 0)
			{
				stream.WriteByte(value);
				return;
			}

			// When unaligned, the value's top 8-cpos bits complete buf, which is written, and its
			// low cpos bits become the new pending bits, so cpos is unchanged. With cpos 3 and
			// value 0xFF, buf gains 0x1F and then keeps 0xE0.
			buf = (byte)(buf + (value >> cpos));
			stream.WriteByte(buf);
			buf = (byte)(value << (8 - cpos));
		}

		public void WriteRawShort(short value)
		{
			// Little-endian: low byte first.
			WriteRawByte((byte)value);
			WriteRawByte((byte)(value >> 8));
		}

		public void WriteRawDouble(double value)
		{
			ulong bits = (ulong)BitConverter.DoubleToInt64Bits(value);
			for (int i = 0; i < 8; i++)
				WriteRawByte((byte)(bits >> (8 * i)));
		}

		public void WriteRawPoint2D(Vector2D point)
		{
			WriteRawDouble(point.X);
			WriteRawDouble(point.Y);
		}

		public void WriteRawPoint3D(Vector3D point)
		{
			WriteRawDouble(point.X);
			WriteRawDouble(point.Y);
			WriteRawDouble(point.Z);
		}

		public void WriteRawLong(int value)
		{
			WriteRawByte((byte)value);
			WriteRawByte((byte)(value >> 8));
			WriteRawByte((byte)(value >> 16));
			WriteRawByte((byte)(value >> 24));
		}

		public void WriteModularShort(int value)
		{
			// Sends 15 bits per short, lowest group first, and sets bit 15 on every short except
			// the last; 0x12345 becomes 0xA345 then 0x0002. A negative int is encoded as its
			// unsigned value.
			uint rest = (uint)value;
			while (rest >= 0x8000u)
			{
				WriteRawShort((short)(rest | 0x8000u));
				rest >>= 15;
			}
			WriteRawShort((short)rest);
		}

		public void WriteModularChar(int value)
		{
			// Sends 7 bits per byte, lowest group first, with bit 7 marking that another byte
			// follows; 300 becomes 0xAC then 0x02.
			uint rest = (uint)value;
			while (rest >= 0x80u)
			{
				WriteRawByte((byte)(rest | 0x80u));
				rest >>= 7;
			}
			WriteRawByte((byte)rest);
		}

		public void WriteExtrusion(Vector3D extrusion)
		{
			// Before AC1015 the three components are always written as bit doubles; from AC1015 a
			// lone 1 bit stands for (0,0,1), and a 0 bit comes before explicitly written
			// components.
			if (version < AcadVersion.AC1015)
			{
				WriteBitDouble(extrusion.X);
				WriteBitDouble(extrusion.Y);
				WriteBitDouble(extrusion.Z);
				return;
			}

			if (extrusion.X == 0 && extrusion.Y == 0 && extrusion.Z == 1)
			{
				WriteBit(1);
				return;
			}

			WriteBit(0);
			WriteBitDouble(extrusion.X);
			WriteBitDouble(extrusion.Y);
			WriteBitDouble(extrusion.Z);
		}

		public void WriteDefaultExtrusion()
		{
			// Produces the same bits WriteExtrusion gives for (0,0,1).
			if (version < AcadVersion.AC1015)
			{
				WriteBitDouble(0);
				WriteBitDouble(0);
				WriteBitDouble(1);
				return;
			}

			WriteBit(1);
		}

		public void WriteBitDoubleWithDefault(double value, double defaultValue)
		{
			// Two-bit code: 00 means equal to defaultValue; 01 means the upper 32 bits match and
			// only the low 4 bytes follow; 10 means the top 16 bits match and bytes 5 and 6 come
			// before the low 4; 11 means a full raw double.
			if (value == defaultValue)
			{
				WriteTwoBits(0);
				return;
			}

			ulong bits = (ulong)BitConverter.DoubleToInt64Bits(value);
			ulong defaultBits = (ulong)BitConverter.DoubleToInt64Bits(defaultValue);

			if ((bits >> 48) == (defaultBits >> 48))
			{
				// For example, bits 0x3FF0000000000001 against a default of 1.0
				// (0x3FF0000000000000) share the upper 32 bits, so code 01 is followed by bytes 01
				// 00 00 00.
				if (((bits >> 32) & 0xFFFF) == ((defaultBits >> 32) & 0xFFFF))
				{
					WriteTwoBits(1);
					for (int i = 0; i < 4; i++)
						WriteRawByte((byte)(bits >> (8 * i)));
					return;
				}

				WriteTwoBits(2);
				WriteRawByte((byte)(bits >> 32));
				WriteRawByte((byte)(bits >> 40));
				for (int i = 0; i < 4; i++)
					WriteRawByte((byte)(bits >> (8 * i)));
				return;
			}

			WriteTwoBits(3);
			WriteRawDouble(value);
		}

		public void WriteVector3DDelta(Vector3D value, Vector3D defaultValue)
		{
			WriteBitDoubleWithDefault(value.X, defaultValue.X);
			WriteBitDoubleWithDefault(value.Y, defaultValue.Y);
			WriteBitDoubleWithDefault(value.Z, defaultValue.Z);
		}

		public void WriteThickness(double thickness)
		{
			// Before AC1015 thickness is a plain bit double; from AC1015 a single 1 bit means
			// zero.
			if (version < AcadVersion.AC1015)
			{
				WriteBitDouble(thickness);
				return;
			}

			if (thickness == 0)
			{
				WriteBit(1);
				return;
			}

			WriteBit(0);
			WriteBitDouble(thickness);
		}

		public void WriteHandle(byte code, int handle)
		{
			// The length starts at 4 and drops while the top byte is zero; handle 0 gets length 0
			// and no bytes.
			byte length = 4;
			if ((byte)(handle >> 24) == 0)
			{
				length--;
				if ((byte)(handle >> 16) == 0)
				{
					length--;
					if ((byte)(handle >> 8) == 0)
					{
						length--;
						if ((byte)handle == 0)
							length--;
					}
				}
			}

			// The code sits in the high nibble and the length in the low nibble, followed by bytes
			// most significant first; handle 0x1A2 with code 5 gives 0x52, 0x01, 0xA2.
			WriteRawByte((byte)(length + (code << 4)));
			for (int i = length - 1; i >= 0; i--)
				WriteRawByte((byte)(handle >> (8 * i)));
		}

		public void WriteHandleReference(byte code, int ownerHandle, int handle)
		{
			// Handle 0 keeps the given code with no bytes. Owner+1 and owner-1 become codes 6 and
			// 8 with no bytes, larger handles use code 10 with the offset, and smaller ones use
			// code 12. Owner 0x50 with handle 0x58 gives 0xA1, 0x08.
			if (handle == 0)
				WriteHandle(code, 0);
			else if (handle == ownerHandle + 1)
				WriteHandle(6, 0);
			else if (handle == ownerHandle - 1)
				WriteHandle(8, 0);
			else if (handle > ownerHandle)
				WriteHandle(10, handle - ownerHandle);
			else
				WriteHandle(12, ownerHandle - handle);
		}

		public void WriteAsciiString(string value)
		{
			if (value.Length == 0)
			{
				WriteBitShort(0);
				return;
			}

			byte[] bytes = encoding.GetBytes(value);
			// The length counts encoded bytes, so text that encodes to more than 32767 bytes is
			// cut at that byte count.
			int length = bytes.Length > 32767 ? 32767 : bytes.Length;
			WriteBitShort((short)length);
			for (int i = 0; i < length; i++)
				WriteRawByte(bytes[i]);
		}

		public void WriteUnicodeString(string value)
		{
			// The length counts UTF-16 code units, each written as two little-endian bytes; units
			// past 32767 are dropped.
			int length = value.Length > 32767 ? 32767 : value.Length;
			WriteBitShort((short)length);
			byte[] bytes = System.Text.Encoding.Unicode.GetBytes(value);
			for (int i = 0; i < length * 2; i++)
				WriteRawByte(bytes[i]);
		}

		public void WriteTextString(string value)
		{
			// Versions before AC1021 use the constructor's encoding; later versions use UTF-16.
			if (version < AcadVersion.AC1021)
				WriteAsciiString(value);
			else
				WriteUnicodeString(value);
		}

		public void WriteCmColor(CadColor color)
		{
			if (version < AcadVersion.AC1018)
			{
				WriteBitShort((short)color.ToIndexColor());
				return;
			}

			// From AC1018 a nonnegative ColorIndex is still written as the index alone.
			if (color.ColorIndex >= 0)
			{
				WriteBitShort((short)color.ToIndexColor());
				return;
			}

			// For true colour, bit 15 flags the index, and a BitLong follows with 0xC2 over
			// 0xRRGGBB; R 0x12, G 0x34, B 0x56 give 0xC2123456.
			WriteBitShort((short)(color.ToIndexColor() | 0x8000));
			int rgb = color.Win32Color.B + (color.Win32Color.G << 8) + (color.Win32Color.R << 16);
			WriteBitLong(rgb | unchecked((int)0xC2000000));
		}

		public void WriteEntityColor(CadColor color)
		{
			if (version < AcadVersion.AC1018)
			{
				WriteBitShort((short)color.ToIndexColor());
				return;
			}

			// From AC1018 the index slot is 0, and the BitLong's top byte selects the kind: 0xC1
			// for index 0, 0xC0 for 256, 0xC3 plus the index for other indexes, and 0xC2 plus RGB
			// for true colour.
			WriteBitShort(0);
			int index = color.ColorIndex;
			if (index >= 0)
			{
				if (index == 0)
					WriteBitLong(unchecked((int)0xC1000000));
				else if (index == 256)
					WriteBitLong(unchecked((int)0xC0000000));
				else
					WriteBitLong(color.ColorIndex | unchecked((int)0xC3000000));
			}
			else
			{
				int rgb = color.Win32Color.B + (color.Win32Color.G << 8) + (color.Win32Color.R << 16);
				WriteBitLong(rgb | unchecked((int)0xC2000000));
			}
			WriteRawByte(0);
		}
		#endregion
	}
}
