/*
 * Writes a dictionary object from a flat params array of alternating name strings and handle ints,
 * with its own handle and owner handle fixed at construction. The header writes the entry count
 * and the names, and the trailer writes the owner handle and one handle per entry in the same
 * order. GetHandle returns the stored handle and ignores the map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BitStreams;
using ObjectCodecs;

namespace App.Dwg.Dictionaries;

internal class DictionaryWriter : DwgObjectWriter
{
	private int handle;

	private int ownerHandle;

	private object[] entries;

	private short cloningFlag;

	private byte hardOwnerFlag;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public DictionaryWriter(int handle, int ownerHandle, short cloningFlag, byte hardOwnerFlag, params object[] dictionary)
	{
		// Names sit at even indexes and handles at odd ones, so ("A", 5, "B", 9) gives two
		// entries. An odd length would leave a name without a handle.
		if (dictionary.Length % 2 != 0)
		{
			throw new ArgumentOutOfRangeException("dictionary must have an even number of entries");
		}
		this.handle = handle;
		this.ownerHandle = ownerHandle;
		entries = dictionary;
		this.cloningFlag = cloningFlag;
		this.hardOwnerFlag = hardOwnerFlag;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteHeaderData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		// A zero owner writes 0 here, and the trailer then writes the owner handle once. A nonzero
		// owner writes 1, and the trailer writes the owner twice.
		if (ownerHandle == 0)
		{
			writer.WriteBitLong(0);
		}
		else
		{
			writer.WriteBitLong(1);
		}
		if ((int)writer.Version > 6)
		{
			writer.WriteBit(1);
		}
		writer.WriteBitLong(entries.Length / 2);
		writer.WriteBitShort(cloningFlag);
		writer.WriteRawByte(hardOwnerFlag);
		for (int i = 0; i < entries.Length / 2; i++)
		{
			writer.WriteTextString((string)entries[i * 2]);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		writer.WriteHandle(4, ownerHandle);
		if (ownerHandle != 0)
		{
			writer.WriteHandle(4, ownerHandle);
		}
		if ((int)writer.Version < 7)
		{
			writer.WriteHandle(3, 0);
		}
		for (int i = 0; i < entries.Length / 2; i++)
		{
			// The cast throws InvalidCastException if an odd-index entry is not a boxed int.
			writer.WriteHandle(2, (int)entries[i * 2 + 1]);
		}
	}

	public override short Type => 42;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int GetHandle(object item, Dictionary<object, int> handles)
	{
		return handle;
	}
}
