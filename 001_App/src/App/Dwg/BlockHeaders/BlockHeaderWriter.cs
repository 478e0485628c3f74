/*
 * Writes a block's header object. The header part codes the block as model space, paper space or
 * other, writes fixed default values, then writes the block's name. The trailer writes handle
 * references ending with the drawing's Layer0. This object's handle is one above the block's own
 * entry in the handle map.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BitStreams;
using ca;
using cl;
using ObjectCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;

namespace App.Dwg.BlockHeaders;

internal class BlockHeaderWriter : DwgObjectWriter
{
	public static readonly BlockHeaderWriter Instance = new BlockHeaderWriter();

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteHeaderData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		writer.WriteBit(0);
		DwgBlock block = (DwgBlock)item;
		DwgBlock modelSpace;
		DwgBlock paperSpace;
		// The two-bit code written next is 2 for the model-space block, 1 for the paper-space
		// block and 0 for any other block.
		BlockSelector.GetSpaceBlocks(block.Drawing, out modelSpace, out paperSpace);
		if (block == modelSpace)
		{
			writer.WriteTwoBits(2);
		}
		else if (block == paperSpace)
		{
			writer.WriteTwoBits(1);
		}
		else
		{
			writer.WriteTwoBits(0);
		}
		writer.WriteBitLong(0);
		if ((int)writer.Version > 6)
		{
			writer.WriteBit(1);
		}
		else
		{
			writer.WriteBit(0);
		}
		writer.WriteCmColor(CadColor.ByLayer);
		writer.WriteBitDouble(1.0);
		writer.WriteBit(0);
		writer.WriteBit(0);
		writer.WriteBit(0);
		writer.WriteBit(0);
		writer.WriteBitShort(0);
		writer.WriteRawByte(29);
		// Paper or model blocks other than ModelSpace get a fixed name from FeatureFlags instead
		// of their own name.
		if (block.IsPaperOrModel && block != block.Drawing.Blocks.ModelSpace)
		{
			writer.WriteTextString(FeatureFlags.GetString(9950));
			return;
		}
		writer.WriteTextString(((DwgNamedObject)block).Name);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
	{
		DwgBlock block = (DwgBlock)item;
		DwgBlock modelSpace;
		DwgBlock paperSpace;
		BlockSelector.GetSpaceBlocks(block.Drawing, out modelSpace, out paperSpace);
		// Only blocks that are neither space block get this reference. It points at handle + 1,
		// the same value GetHandle returns.
		if (block != modelSpace && block != paperSpace)
		{
			int handle = handles[item];
			writer.WriteHandleReference(3, handle + 1, handle);
		}
		if ((int)writer.Version < 7)
		{
			writer.WriteHandle(3, 0);
			writer.WriteHandle(4, 0);
			writer.WriteHandle(4, 0);
		}
		writer.WriteHandle(5, handles[block.Drawing.Layers.Layer0]);
	}

	public override short Type => 4;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override int GetHandle(object item, Dictionary<object, int> handles)
	{
		// The block must already be in the map, or the indexer throws KeyNotFoundException.
		return handles[item] + 1;
	}
}
