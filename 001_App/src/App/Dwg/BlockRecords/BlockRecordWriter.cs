/*
 * Writes a block record object. The header writes the block's name (or a fixed FeatureFlags
 * string), its flags, its entity count, base point, xref path and description. The trailer
 * references the block's entities, handle + 1, handle + 2, each insert passed to the constructor,
 * and the layout whose paper space is this block. Version numbers 6 and 7 in writer.Version decide
 * which parts appear.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BitStreams;
using cl;
using ObjectCodecs;
using Elvora.Dwg;
using Elvora.Dwg.Entities;

namespace App.Dwg.BlockRecords;

internal class BlockRecordWriter : DwgObjectWriter
{
	/// <summary>
	/// Inserts referenced in the trailer, in list order. Their count also sets how many 1 bytes the
	/// header writes before its 0 byte.
	/// </summary>
	private List<DwgInsert> inserts;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public BlockRecordWriter(List<DwgInsert> inserts)
	{
		this.inserts = inserts;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteHeaderData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		DwgBlock block = (DwgBlock)item;
		writer.WriteBitLong(0);
		if ((int)writer.Version > 6)
		{
			writer.WriteBit(1);
		}
		// A name with this FeatureFlags prefix is replaced by another fixed string, and this check
		// comes before the paper-or-model case.
		if (((DwgNamedObject)block).Name.StartsWith(FeatureFlags.GetString(9906)))
		{
			writer.WriteTextString(FeatureFlags.GetString(9914));
		}
		else if (block.IsPaperOrModel && block != block.Drawing.Blocks.ModelSpace)
		{
			writer.WriteTextString(FeatureFlags.GetString(9922));
		}
		else
		{
			writer.WriteTextString(((DwgNamedObject)block).Name);
		}
		writer.WriteBit(1);
		writer.WriteBitShort(0);
		writer.WriteBit(0);
		if (((DwgNamedObject)block).IsHiden && !block.IsPaperOrModel)
		{
			writer.WriteBit(1);
		}
		else
		{
			writer.WriteBit(0);
		}
		byte hasAttributes = 0;
		// Stops at the first attribute definition, so an empty block writes 0.
		for (int i = 0; i < block.Count; i++)
		{
			if (block[i] is DwgAttdef)
			{
				hasAttributes = 1;
				break;
			}
		}
		writer.WriteBit(hasAttributes);
		writer.WriteBool(block.IsXref);
		writer.WriteBool(block.IsOverlaid);
		if ((int)writer.Version >= 6)
		{
			writer.WriteBool(block.IsUnloaded);
		}
		// The entity count appears only for versions above 6 and only for non-xref blocks. On
		// those versions the trailer references every entity.
		if ((int)writer.Version > 6 && !block.IsXref)
		{
			writer.WriteBitLong(block.Count);
		}
		writer.WritePoint3D(block.Position);
		writer.WriteTextString(block.XrefPathName);
		List<DwgInsert> list = this.inserts;
		for (int i = list.Count - 1; i >= 0; i--)
		{
			writer.WriteRawByte(1);
		}
		writer.WriteRawByte(0);
		writer.WriteTextString(block.Description);
		writer.WriteBitLong(0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		DwgBlock block = (DwgBlock)item;
		int handle = handles[block];
		writer.WriteHandle(4, 1);
		if ((int)writer.Version < 7)
		{
			writer.WriteHandle(3, 0);
		}
		writer.WriteHandle(5, 0);
		writer.WriteHandle(3, handle + 1);
		// Versions below 7 reference only the first and last entity, or two null handles for an
		// empty block. Newer versions reference each entity in order.
		if ((int)writer.Version < 7)
		{
			if (block.Count > 0)
			{
				writer.WriteHandle(4, handles[block[0]]);
				writer.WriteHandle(4, handles[block[block.Count - 1]]);
			}
			else
			{
				writer.WriteHandle(4, 0);
				writer.WriteHandle(4, 0);
			}
		}
		else
		{
			for (int i = 0; i < block.Count; i++)
			{
				writer.WriteHandle(3, handles[block[i]]);
			}
		}
		writer.WriteHandle(3, handle + 2);
		List<DwgInsert> list = this.inserts;
		for (int i = 0; i < list.Count; i++)
		{
			writer.WriteHandle(4, handles[list[i]]);
		}
		DwgLayout layout = null;
		// The first layout whose PaperSpace is this block is referenced; if there is none, a null
		// handle is written.
		for (int i = 0; i < block.Drawing.Layouts.Count; i++)
		{
			if (block.Drawing.Layouts[i].PaperSpace == block)
			{
				layout = block.Drawing.Layouts[i];
				break;
			}
		}
		if (layout != null)
		{
			writer.WriteHandle(5, handles[layout]);
			return;
		}
		writer.WriteHandle(5, 0);
	}

	public override short Type => 49;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int GetHandle(object item, Dictionary<object, int> handles)
	{
		return handles[item];
	}
}
