/*
 * Writes a dictionary the same way as DictionaryWriter, under type code 500. After the base
 * trailer's owner and entry handles, it appends one extra handle given at construction.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using App.Dwg.Dictionaries;
using BitStreams;

namespace App.Dwg.ExtendedDictionaries;

internal class ExtendedDictionaryWriter : DictionaryWriter
{
	private int defaultEntryHandle;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ExtendedDictionaryWriter(int defaultEntryHandle, int handle, int ownerHandle, short cloningFlag, byte hardOwnerFlag, params object[] dictionary)
		: base(handle, ownerHandle, cloningFlag, hardOwnerFlag, dictionary)
	{
		this.defaultEntryHandle = defaultEntryHandle;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		// The base trailer runs first, so the extra handle lands after every entry handle.
		base.WriteTrailerData(item, handles, writer);
		writer.WriteHandle(5, defaultEntryHandle);
	}

	public override short Type => 500;
}
