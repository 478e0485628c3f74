/*
 * Compresses a byte range into an LZ77-style stream of literal runs and back-references, ending
 * with the bytes 17, 0, 0. CompressRange moves a pointer through the input and asks FindMatch for
 * a match, using a hash table of earlier positions. Each match is written one step late, so
 * WriteCopy can pack the count of the literals that follow it into its first byte. WriteLiterals,
 * WriteCopy and WriteLengthOpcode all write through the shared output stream, which CompressRange
 * sets.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace App.Compression;

internal class LzCompressor
{
	private unsafe byte* start;

	private unsafe byte* end;

	private unsafe byte* literalStart;

	private unsafe byte* current;

	private byte[] source;

	private Stream output;

	private unsafe byte*[] hashTable;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private unsafe void WriteLiterals(int count)
	{
		if (count > 0)
		{
			if (count > 3)
			{
				// With count - 1 as the length and threshold 17, ten literals write the single
				// byte 7, and twenty literals write 0 then 2 through WriteExtendedLength. Runs of
				// three or fewer get no opcode, because WriteCopy already stored their count in
				// the preceding copy.
				WriteLengthOpcode(0, count - 1, 17);
			}
			byte* ptr = literalStart;
			for (int i = 0; i < count; i++)
			{
				output.WriteByte(*ptr);
				ptr = ptr + 1;
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WriteCopy(int offset, int length, int literalCount)
	{
		if (literalCount < 0)
		{
			literalCount = 0;
		}
		int first = 0;
		int second = 0;
		// Short form, for example length 5 at offset 100: offset becomes 99, first = 6 << 4 | 3 <<
		// 2 = 108, and second = 24.
		if (length < 15 && offset <= 1024)
		{
			offset--;
			first = (length + 1 << 4) | ((offset & 3) << 2);
			second = offset >> 2;
		}
		else
		{
			if (offset <= 16384)
			{
				offset--;
				// Offset 2000 with length 20 writes opcode 50. After the byte cast, the first byte
				// is 60 (the low six bits, 15, shifted by two) and the second byte is 31.
				WriteLengthOpcode(32, length, 33);
			}
			else
			{
				// Offsets above 16384 are stored relative to 16384. FindMatch caps offsets at
				// 32767, so what remains fits the same two bytes.
				offset -= 16384;
				WriteLengthOpcode(16, length, 9);
			}
			first = ((offset & 0xFF) << 2);
			second = offset >> 6;
		}
		if (literalCount < 4)
		{
			first |= literalCount;
		}
		output.WriteByte((byte)first);
		output.WriteByte((byte)second);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WriteExtendedLength(int length)
	{
		if (length <= 0)
		{
			throw new ArgumentException("length of a lengthening command cannot be 0", "lank");
		}
		// Each zero byte stands for 255 more, so 600 writes 0, 0, 90, while exactly 255 writes a
		// single 255.
		while (length > 255)
		{
			length -= 255;
			output.WriteByte(0);
		}
		output.WriteByte((byte)length);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public unsafe void InitializeHashTable()
	{
		hashTable = new byte*[32768];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Compress(byte[] source, Stream target)
	{
		CompressRange(source, 0, source.Length, target);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public unsafe void CompressRange(byte[] source, int offset, int length, Stream target)
	{
		if (hashTable == null)
		{
			InitializeHashTable();
		}
		this.source = source;
		output = target;
		fixed (byte* ptr = source)
		{
			start = ptr + offset;
			end = start + length;
			literalStart = start;
			// Starting four bytes in makes the first literal run at least four long, so it always
			// gets its own opcode. The loop stops 19 bytes short of the end, and that tail goes
			// out as the final literal run.
			current = start + 4;
			int previousLength = 0;
			int previousOffset = 0;
			int matchLength = 0;
			int matchOffset = 0;
			while (current < end - 19)
			{
				if (!FindMatch(ref matchLength, ref matchOffset))
				{
					current = current + 1;
					continue;
				}
				int literalCount = (int)(current - literalStart);
				if (previousLength != 0)
				{
					WriteCopy(previousOffset, previousLength, literalCount);
				}
				WriteLiterals(literalCount);
				current += matchLength;
				literalStart = current;
				previousLength = matchLength;
				previousOffset = matchOffset;
			}
			int remaining = (int)(end - literalStart);
			if (previousLength != 0)
			{
				WriteCopy(previousOffset, previousLength, remaining);
			}
			WriteLiterals(remaining);
			target.WriteByte(17);
			target.WriteByte(0);
			target.WriteByte(0);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private unsafe bool FindMatch(ref int matchLength, ref int matchOffset)
	{
		matchLength = 0;
		byte b0 = *current;
		byte b1 = current[1];
		byte b2 = current[2];
		byte b3 = current[3];
		int hash = Hash(b0, b1, b2, b3);
		byte* candidate = hashTable[hash];
		matchOffset = (int)(current - candidate);
		// An empty slot is null, which lies below start. A slot outside the current range or more
		// than 32767 bytes back is rejected, and the slot is repointed at current.
		if (candidate < start || candidate >= end || matchOffset > 32767)
		{
			hashTable[hash] = current;
			return false;
		}
		// For a far candidate whose fourth byte differs, a second slot built from the low 11 hash
		// bits is tried. XOR with 16415 keeps that slot at 18431 or below, inside the table.
		if (matchOffset > 1024 && b3 != candidate[3])
		{
			hash &= 2047;
			hash ^= 16415;
			candidate = hashTable[hash];
			matchOffset = (int)(current - candidate);
			if (candidate < start || candidate >= end || matchOffset > 32767 || (matchOffset > 1024 && b3 != candidate[3]))
			{
				hashTable[hash] = current;
				return false;
			}
		}
		if (b0 != *candidate || b1 != candidate[1] || b2 != candidate[2])
		{
			hashTable[hash] = current;
			return false;
		}
		matchLength = 3;
		byte* previous = candidate + 3;
		for (byte* next = current + 3; next < end; next++)
		{
			if (*previous != *next)
			{
				break;
			}
			matchLength++;
			previous++;
		}
		hashTable[hash] = current;
		return matchLength >= 3;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static int Hash(byte a, byte b, byte c, byte d)
	{
		int num = ((((d << 6) ^ c) << 5 ^ b) << 5) ^ a;
		num += num >> 5;
		return num & 0x7FFF;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void WriteLengthOpcode(int opcode, int length, int threshold)
	{
		if (length <= 0)
		{
			throw new ArgumentException("offset length must be greater than 0", "ly");
		}
		if (threshold <= 0)
		{
			throw new ArgumentException("length of match must be greater than 0", "match");
		}
		if (length <= threshold)
		{
			opcode = (opcode | (length - 2));
			output.WriteByte((byte)opcode);
		}
		else
		{
			output.WriteByte((byte)opcode);
			WriteExtendedLength(length - threshold);
		}
	}
}
