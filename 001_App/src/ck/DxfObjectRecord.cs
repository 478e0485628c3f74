using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using BitStreams;
using ObjectCodecs;
using Elvora.Cad.Foundation;

namespace ck
{
    /// <summary>
    /// Writes an XRecord (type 79): a list of DXF group codes and values under a given handle, owned by a dictionary,
    /// with an optional extension dictionary. Each value is stored by its own type: a string as length, code page and
    /// bytes, a byte, short, int, long or double as raw little-endian bytes, a point as three doubles.
    /// </summary>
    internal class DxfObjectRecord : DwgObjectWriter
    {
        private int handle;

        private int ownerHandle;

        private int extensionDictionaryHandle;

        private short cloningFlag;

        private List<KeyValuePair<short, object>> values;

        /// <summary>
        /// cloningFlag is narrowed to a short here, so a value outside -32768..32767 wraps before
        /// it is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DxfObjectRecord(int handle, int ownerHandle, int extensionDictionaryHandle, int cloningFlag, List<KeyValuePair<short, object>> values)
        {
            this.handle = handle;
            this.ownerHandle = ownerHandle;
            this.extensionDictionaryHandle = extensionDictionaryHandle;
            this.cloningFlag = (short)cloningFlag;
            this.values = values;
        }

        /// <summary>
        /// The reactor count and the extension dictionary flag written here must match the handles
        /// WriteTrailerData writes. For version 7 and above, no extension dictionary gives flag
        /// true and no trailer handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object item, Dictionary<object, int> handles, BitWriter writer)
        {
            // The owner is also the one reactor, as in DictionaryWriter.
            writer.WriteBitLong(ownerHandle == 0 ? 0 : 1);
            // Versions up to 6 write no flag. Their trailer always writes the extension dictionary
            // handle, even 0.
            if ((int)writer.Version > 6)
            {
                writer.WriteBool(extensionDictionaryHandle == 0);
            }
            // The values are encoded in full before the size is written, because the size comes
            // first. An unsupported value type throws here, after the reactor count has already
            // been written.
            byte[] data = GetData(writer);
            writer.WriteBitLong(data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                writer.WriteRawByte(data[i]);
            }
            writer.WriteBitShort(cloningFlag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] GetData(BitWriter writer)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryWriter binaryWriter = new BinaryWriter(stream);
                foreach (KeyValuePair<short, object> item in values)
                {
                    binaryWriter.Write(item.Key);
                    object value = item.Value;
                    // A null value is written as an empty string: length 0, the code page byte,
                    // and no text bytes.
                    if (value == null || value is string)
                    {
                        byte[] text = writer.Encoding.GetBytes((string)value ?? string.Empty);
                        // Example: "AB" in a single-byte encoding takes 2 (group code) + 2
                        // (length) + 1 (code page) + 2 = 7 bytes. A double takes 2 + 8 = 10, and a
                        // point 2 + 24 = 26.
                        binaryWriter.Write((short)text.Length);
                        // Only the low byte of the code page is kept.
                        binaryWriter.Write((byte)writer.CodePage);
                        binaryWriter.Write(text);
                    }
                    else if (value is byte)
                        binaryWriter.Write((byte)value);
                    else if (value is bool)
                        binaryWriter.Write((byte)((bool)value ? 1 : 0));
                    else if (value is short)
                        binaryWriter.Write((short)value);
                    else if (value is int)
                        binaryWriter.Write((int)value);
                    else if (value is long)
                        binaryWriter.Write((long)value);
                    else if (value is double)
                        binaryWriter.Write((double)value);
                    else if (value is Vector3D)
                    {
                        Vector3D point = (Vector3D)value;
                        binaryWriter.Write(point.X);
                        binaryWriter.Write(point.Y);
                        binaryWriter.Write(point.Z);
                    }
                    else
                        throw new ArgumentOutOfRangeException("values");
                }
                // Flushes so every value is in the stream before ToArray copies it.
                binaryWriter.Flush();
                return stream.ToArray();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
        {
            // The owner handle is always written, even when 0. When non-zero it is written a
            // second time as the one reactor counted in the header.
            writer.WriteHandle(4, ownerHandle);
            if (ownerHandle != 0)
            {
                writer.WriteHandle(4, ownerHandle);
            }
            if ((int)writer.Version < 7 || extensionDictionaryHandle != 0)
            {
                writer.WriteHandle(3, extensionDictionaryHandle);
            }
        }

        public override short Type => 79;

        /// <summary>
        /// Always the handle given to the constructor; the handles map is not consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object item, Dictionary<object, int> handles)
        {
            return handle;
        }
    }
}
