/*
 * Base of every object and entity writer: WriteObject turns one object into a framed record and
 * appends it to a BinaryWriter. The record is built in a shared BitWriter that is reset on each
 * call. It holds the type code, a reserved 32-bit slot for the data length in bits, the object's
 * handle, optional extra data, and the header and trailer data from subclasses. The slot is then
 * filled in place, a CRC is computed over the size prefix and the bytes, and the handle is mapped
 * to the record's stream offset. WriteExtendedData packs a list of coded values into the bit
 * stream.
 */
namespace ObjectCodecs
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using BitStreams;
    using w;
    using ca;
    using Elvora.Cad.Foundation;
    using System.IO;
    
    
    abstract class DwgObjectWriter
    {
        public abstract int GetHandle(object entity, Dictionary<object, int> handles);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void WriteObject(object entity, Dictionary<object, int> handles, BinaryWriter writer, BitWriter bitWriter, List<KeyValuePair<int, int>> map)
        {
            int handle = GetHandle(entity, handles);
            // Reset starts the shared BitWriter over for this object.
            bitWriter.Reset();
            bitWriter.WriteBitShort(Type);
            // Bit position of the reserved slot. The zero written by WriteRawLong holds its place
            // until the length is known.
            int sizeBitPosition = bitWriter.BitLength;
            bitWriter.WriteRawLong(0);
            bitWriter.WriteHandle(0, handle);
            WriteExtraData(entity, bitWriter, handles);
            bitWriter.WriteBitShort(0);
            WriteHeaderData(entity, handles, bitWriter);
            // The length written into the slot counts bits up to the end of the header data, so
            // the trailer's handles fall outside it.
            int dataBitLength = bitWriter.BitLength;
            WriteTrailerData(entity, handles, bitWriter);
            int size;
            byte[] bytes = bitWriter.GetBuffer(out size);
            // The length is spliced in low byte first at a bit offset that need not be byte
            // aligned. Each of its bytes is split: its top 8-shift bits fill the rest of the
            // current byte, and its low shift bits start the next. Adding works as OR because the
            // slot bits are zero. With sizeBitPosition 19, index is 2 and shift is 3: byte 2 keeps
            // its first 3 bits, and byte 6 merges the last 3 length bits with the bits that
            // follow. With shift 0, left ends as 0 and the last byte is unchanged.
            int index = sizeBitPosition / 8;
            int shift = sizeBitPosition % 8;
            byte left = bytes[index];
            for (int part = 0; part < 4; ++part)
            {
                byte value = (byte)(dataBitLength >> (8 * part));
                bytes[index] = (byte)(left + (value >> shift));
                left = (byte)(value << (8 - shift));
                ++index;
            }
            bytes[index] = (byte)(left + bytes[index]);
            // The CRC runs over the modular-short size and then the finished bytes, after the
            // length has been filled in, so it covers the final length.
            CompressedBlockWriter crc = new CompressedBlockWriter();
            crc.Reset(0xC0C1);
            BlockSelector.AddModularShortToCrc(crc, size);
            crc.AddRange(bytes, 0, size);
            // The offset is taken before the size prefix is written, so each map entry points at
            // the start of the record.
            map.Add(new KeyValuePair<int, int>(handle, (int)writer.BaseStream.Position));
            BlockSelector.WriteModularShort(writer, size);
            writer.Write(bytes, 0, size);
            writer.Write(crc.GetCrc());
        }
        
        protected abstract void WriteHeaderData(object entity, Dictionary<object, int> handles, BitWriter writer);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void WriteExtraData(object entity, BitWriter writer, Dictionary<object, int> handles)
        {
        }
        
        protected abstract void WriteTrailerData(object entity, Dictionary<object, int> handles, BitWriter writer);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void WriteExtendedData(int entityHandle, List<KeyValuePair<short, object>> extended, BitWriter writer)
        {
            // Values are first collected in a MemoryStream, so their total byte count is known
            // before anything reaches the bit stream. ToArray is called after the BinaryWriter is
            // disposed, which MemoryStream allows.
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(stream))
                {
                    foreach (KeyValuePair<short, object> item in extended)
                    {
                        // Keys are stored as 1000 plus the code, so key 1070 gives code 70. Each
                        // value is written as its code byte followed by a layout that depends on
                        // the code, and any unlisted code throws ArgumentOutOfRangeException.
                        int code = item.Key - 1000;
                        binaryWriter.Write((byte)code);
                        switch (code)
                        {
                            case 0:
                            {
                                // Text longer than 65535 bytes in the writer's encoding is cut to
                                // its first 65535 bytes, which is the most a ushort length can
                                // hold. The code page byte goes between the length and the text.
                                byte[] text = writer.Encoding.GetBytes((string)item.Value);
                                if (text.Length > 65535)
                                {
                                    byte[] source = text;
                                    text = new byte[65535];
                                    for (int i = 0; i < text.Length; ++i)
                                    {
                                        text[i] = source[i];
                                    }
                                }
                                binaryWriter.Write((ushort)text.Length);
                                binaryWriter.Write((byte)writer.CodePage);
                                binaryWriter.Write(text);
                                break;
                            }
                            case 2:
                            {
                                char brace = (char)item.Value;
                                // Only '{' and '}' are accepted, written as 0 and 1.
                                if (brace == '{')
                                {
                                    binaryWriter.Write((byte)0);
                                }
                                else
                                {
                                    if (brace == '}')
                                    {
                                        binaryWriter.Write((byte)1);
                                    }
                                    else
                                    {
                                        throw new ArgumentOutOfRangeException("extended");
                                    }
                                }
                                break;
                            }
                            case 3:
                            {
                                // Written most significant byte first, unlike the short and int
                                // codes below, which are written least significant byte first.
                                long value = (long)item.Value;
                                binaryWriter.Write((byte)(value >> 56));
                                binaryWriter.Write((byte)(value >> 48));
                                binaryWriter.Write((byte)(value >> 40));
                                binaryWriter.Write((byte)(value >> 32));
                                binaryWriter.Write((byte)(value >> 24));
                                binaryWriter.Write((byte)(value >> 16));
                                binaryWriter.Write((byte)(value >> 8));
                                binaryWriter.Write((byte)(value));
                                break;
                            }
                            case 4:
                            {
                                byte[] buffer = (byte[])item.Value;
                                // Byte arrays are limited to 255 bytes because their length is
                                // written as a single byte.
                                if (buffer.Length > 255)
                                {
                                    throw new ArgumentOutOfRangeException("extended");
                                }
                                binaryWriter.Write((byte)buffer.Length);
                                binaryWriter.Write(buffer);
                                break;
                            }
                            case 5:
                            {
                                long value = (long)item.Value;
                                binaryWriter.Write((byte)(value >> 56));
                                binaryWriter.Write((byte)(value >> 48));
                                binaryWriter.Write((byte)(value >> 40));
                                binaryWriter.Write((byte)(value >> 32));
                                binaryWriter.Write((byte)(value >> 24));
                                binaryWriter.Write((byte)(value >> 16));
                                binaryWriter.Write((byte)(value >> 8));
                                binaryWriter.Write((byte)(value));
                                break;
                            }
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            {
                                Vector3D point = (Vector3D)item.Value;
                                binaryWriter.Write(point.X);
                                binaryWriter.Write(point.Y);
                                binaryWriter.Write(point.Z);
                                break;
                            }
                            case 40:
                            case 41:
                            case 42:
                            {
                                binaryWriter.Write((double)item.Value);
                                break;
                            }
                            case 70:
                            {
                                short value = (short)item.Value;
                                binaryWriter.Write((byte)value);
                                binaryWriter.Write((byte)(value >> 8));
                                break;
                            }
                            case 71:
                            {
                                int value = (int)item.Value;
                                binaryWriter.Write((byte)value);
                                binaryWriter.Write((byte)(value >> 8));
                                binaryWriter.Write((byte)(value >> 16));
                                binaryWriter.Write((byte)(value >> 24));
                                break;
                            }
                            default:
                            {
                                throw new ArgumentOutOfRangeException("extended");
                            }
                        }
                    }
                }
                byte[] data = stream.ToArray();
                // An empty list writes nothing at all, not even the length or the handle.
                if (data.Length > 0)
                {
                    writer.WriteBitShort((short)data.Length);
                    writer.WriteHandle(5, entityHandle);
                    for (int i = 0; i < data.Length; ++i)
                    {
                        writer.WriteRawByte(data[i]);
                    }
                }
            }
        }
        
        /// <summary>
        /// Written first in every record by WriteObject.
        /// </summary>
        abstract public short Type
        {
            get;
        }
    }
}
