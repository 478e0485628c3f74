/*
 * Writes one attribute of a DwgInsert, chosen by index into a shared attribute list, as a
 * text-style DWG entity. WriteHeaderData emits the common entity fields and then the text geometry
 * and strings. WriteTrailerData emits the owner, neighbour, layer, linetype and style handles.
 * Both halves read handles from the same dictionary, and before AC1018 both apply the same
 * neighbour test, so the bit in the header matches the references in the trailer.
 */
using System;
using System.Collections.Generic;

using at;
using ca;
using BitStreams;
using ObjectCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;

namespace DwgEntityWriters
{
	class AttribEntityWriter : DwgObjectWriter
	{
		DwgInsert block;
		List<IAttrib> attribs;
		/// <summary>
		/// Position of this writer's attribute in attribs; its neighbours are read at attribIndex-1
		/// and attribIndex+1.
		/// </summary>
		int attribIndex;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="block">DwgInsert</param>
		/// <param name="attribs">属性D组表</param>
		/// <param name="anAttribIndex">要写入的属性在属性D组表中的索引</param>
		public AttribEntityWriter(DwgInsert block, List<IAttrib> attribs, int anAttribIndex)
		:
			base()
		{
			this.block = block;
			this.attribs = attribs;
			this.attribIndex = anAttribIndex;
		}
		#endregion

		/// <summary>
		/// 写数据段
		/// </summary>
		/// <param name="obj">对象</param>
		/// <param name="handles">对象句柄字典</param>
		/// <param name="bw">位流</param>
		protected override void WriteHeaderData(Object obj, Dictionary<Object, int> handles, BitWriter bw)
		{
			WriteCommonData(handles, bw);

			DwgAttrib attrib = (DwgAttrib)attribs[this.attribIndex];

			int bits = 0; // DataFlags
			Vector3D p1 = attrib.Position;
			Vector3D p2 = attrib.TextAlignmentPoint;
			// Gives both points the insertion elevation, so only one Z value is written.
			p2.Z = p1.Z;

			TextAlignment textAlignment = attrib.Justify;
			// Bottom justifications fold into their baseline equivalents; after this,
			// BottomLeft/BottomCenter/BottomRight never reach the swap switch below.
			if (textAlignment == TextAlignment.BottomLeft)
				textAlignment = TextAlignment.Left;
			else if (textAlignment == TextAlignment.BottomCenter)
				textAlignment = TextAlignment.Center;
			else if (textAlignment == TextAlignment.BottomRight)
				textAlignment = TextAlignment.Right;
			// For every alignment except Aligned and Fit the two points swap, so p1, written as
			// the base point, holds the alignment point and p2 holds the position.
			switch (textAlignment)
			{
			case TextAlignment.Aligned:
			case TextAlignment.Fit:
				break;
			default:
				Vector3D p3 = p1;
				p1 = p2;
				p2 = p3;
				break;
			}

			// Each set bit marks an optional field that is written afterwards.
			if (p1.Z != 0)
				bits |= 0x01;
			if (!p1.EqualsEps(p2) || textAlignment == TextAlignment.BottomLeft)
				bits |= 0x02;
			if (attrib.Oblique != 0)
				bits |= 0x04;
			if (attrib.Rotation != 0)
				bits |= 0x08;
			if (attrib.Ratio != 1)
				bits |= 0x10;

			byte bits2 = 0; // DataFlags 2
			if (attrib.Backward)
				bits2 |= 0x02;
			if (attrib.UpsideDown)
				bits2 |= 0x04;

			short hzFlag = 0;
			short vtFlag = 0;
			// Uses the unfolded Justify, so the bottom alignments still get vertical flag 1.
			// TopRight gives hz 2 and vt 3, which set bits 0x40 and 0x80; an alignment not listed
			// leaves both at 0.
			switch (attrib.Justify)
			{
			case TextAlignment.TopCenter:
				hzFlag = 1;
				vtFlag = 3;
				break;
			case TextAlignment.TopLeft:
				hzFlag = 0;
				vtFlag = 3;
				break;
			case TextAlignment.TopRight:
				hzFlag = 2;
				vtFlag = 3;
				break;
			case TextAlignment.MiddleCenter:
				hzFlag = 1;
				vtFlag = 2;
				break;
			case TextAlignment.MiddleLeft:
				hzFlag = 0;
				vtFlag = 2;
				break;
			case TextAlignment.MiddleRight:
				hzFlag = 2;
				vtFlag = 2;
				break;
			case TextAlignment.BottomCenter:
				hzFlag = 1;
				vtFlag = 1;
				break;
			case TextAlignment.BottomLeft:
				hzFlag = 0;
				vtFlag = 1;
				break;
			case TextAlignment.BottomRight:
				hzFlag = 2;
				vtFlag = 1;
				break;
			case TextAlignment.Fit:
				hzFlag = 5;
				vtFlag = 0;
				break;
			case TextAlignment.Left:
				hzFlag = 0;
				vtFlag = 0;
				break;
			case TextAlignment.Center:
				hzFlag = 1;
				vtFlag = 0;
				break;
			case TextAlignment.Right:
				hzFlag = 2;
				vtFlag = 0;
				break;
			case TextAlignment.Aligned:
				hzFlag = 3;
				vtFlag = 0;
				break;
			case TextAlignment.Middle:
				hzFlag = 4;
				vtFlag = 0;
				break;
			}

			if (bits2 != 0)
				bits |= 0x20;
			if (hzFlag != 0)
				bits |= 0x40;
			if (vtFlag != 0)
				bits |= 0x80;

			// The byte is stored complemented, so a set bit in the stream means the field is
			// omitted; with only rotation present, bits is 0x08 and 0xF7 is stored.
			bw.WriteRawByte((byte)~bits);
			if ((bits & 0x01) == 0x01)
				bw.WriteRawDouble(p1.Z);

			// Fields follow in flag order; the 2D base point, height, content and tag are always
			// present.
			bw.WriteRawPoint2D(p1.Pos);
			if ((bits & 0x02) == 0x02)
			{
				// The second point is stored against the first, so a coordinate equal to p1's
				// costs two bits.
				bw.WriteBitDoubleWithDefault(p2.X, p1.X);
				bw.WriteBitDoubleWithDefault(p2.Y, p1.Y);
			}
			bw.WriteDefaultExtrusion();
			bw.WriteThickness(0);
			if ((bits & 0x04) == 0x04)
				bw.WriteRawDouble(attrib.Oblique);
			if ((bits & 0x08) == 0x08)
				bw.WriteRawDouble(attrib.Rotation);
			bw.WriteRawDouble(attrib.Height);
			if ((bits & 0x10) == 0x10)
				bw.WriteRawDouble(attrib.Ratio);

			bw.WriteTextString(attrib.Content);
			if ((bits & 0x20) == 0x20)
				bw.WriteBitShort(bits2);
			if ((bits & 0x40) == 0x40)
				bw.WriteBitShort(hzFlag);
			if ((bits & 0x80) == 0x80)
				bw.WriteBitShort(vtFlag);

			bw.WriteTextString(attrib.TagString);
			bw.WriteBitShort(0);

			// Bit 0x10 of Flags is cleared before the byte is written.
			bw.WriteRawByte((byte)((int)attrib.Flags & ~0x10));
		}

		/// <summary>
		/// 写入实体的公共数据
		/// </summary>
		/// <param name="handles">对象字典</param>
		/// <param name="bw">位流P对象</param>
		private void WriteCommonData(Dictionary<object, int> handles, BitWriter bw)
		{
			DwgEntity entity = (DwgEntity)attribs[this.attribIndex];
			// GetHandle ignores its object argument, so null is passed.
			int curHandle = GetHandle(null, handles);

			bw.WriteBit(0);
			bw.WriteTwoBits(0);
			bw.WriteBitLong(0);

			// Before AC1018, a 1 bit says the previous and next attributes have handles exactly
			// one below and one above this one. The first attribute's previous handle counts as 0,
			// so the bit is 1 there only when its own handle is 1.
			if (bw.Version < AcadVersion.AC1018)
			{
				int pchandle = 0, nxhandle = 0;
				if (this.attribIndex > 0)
					pchandle = handles[attribs[this.attribIndex - 1]];
				if (this.attribIndex < attribs.Count - 1)
					nxhandle = handles[attribs[this.attribIndex + 1]];

				if (pchandle == curHandle - 1 && nxhandle == curHandle + 1)
					bw.WriteBit(1);
				else
					bw.WriteBit(0);
			}
			else
				bw.WriteBit(1);

			bw.WriteCmColor(entity.Color);
			bw.WriteBitDouble(entity.LinetypeScale);

			// Two-bit linetype mode: 00 for ByLayer, 01 for ByBlock, 10 for another system
			// linetype, and 11 for a non-system linetype whose handle WriteCommonHandles adds.
			if (entity.Linetype.IsSystem)
			{
				if (entity.Linetype == entity.Drawing.Linetypes.ByLayer)
				{
					bw.WriteBit(0);
					bw.WriteBit(0);
				}
				else if (entity.Linetype == entity.Drawing.Linetypes.ByBlock)
				{
					bw.WriteBit(0);
					bw.WriteBit(1);
				}
				else
				{
					bw.WriteBit(1);
					bw.WriteBit(0);
				}
			}
			else
			{
				bw.WriteBit(1);
				bw.WriteBit(1);
			}

			bw.WriteBit(0);
			bw.WriteBit(0);

			bw.WriteBitShort(0);

			bw.WriteRawByte(BlockSelector.ToLineweightIndex(entity.Lineweight));
		}

		/// <summary>
		/// 写句柄段
		/// </summary>
		/// <param name="obj">对象</param>
		/// <param name="handles">对象句柄字典</param>
		/// <param name="bw">位流</param>
		protected override void WriteTrailerData(Object obj, Dictionary<Object, int> handles, BitWriter bw)
		{
			DwgAttrib attrib = (DwgAttrib)attribs[this.attribIndex];
			WriteCommonHandles(handles, bw);
			// The style handle comes after the common handles; attrib.Style must have an entry in
			// handles, or the lookup throws KeyNotFoundException.
			bw.WriteHandle(5, handles[attrib.Style]);
		}

		/// <summary>
		/// 写入实体的公共句柄
		/// </summary>
		/// <param name="handles">对象字典</param>
		/// <param name="bw">位流P对象</param>
		private void WriteCommonHandles(Dictionary<object, int> handles, BitWriter bw)
		{
			DwgEntity attrib = (DwgEntity)attribs[this.attribIndex];
			int curHandle = GetHandle(null, handles);

			// The owner is the insert, coded relative to this attribute's handle.
			bw.WriteHandleReference(3, curHandle, handles[this.block]);
			if (bw.Version < AcadVersion.AC1018)
			{
				bw.WriteHandle(3, 0);

				int pchandle = 0, nxhandle = 0;
				if (this.attribIndex > 0)
					pchandle = handles[attribs[this.attribIndex - 1]];
				if (this.attribIndex < attribs.Count - 1)
					nxhandle = handles[attribs[this.attribIndex + 1]];
				// Mirrors the header's neighbour bit: explicit references are written only when
				// that bit was 0, and a missing neighbour is written as handle 0.
				if (pchandle != curHandle - 1 || nxhandle != curHandle + 1)
				{
					bw.WriteHandleReference(4, curHandle, pchandle);
					bw.WriteHandleReference(4, curHandle, nxhandle);
				}
			}
			bw.WriteHandle(5, handles[attrib.Layer]);
			if (!attrib.Linetype.IsSystem)
				bw.WriteHandle(5, handles[attrib.Linetype]);
		}

		/// <summary>
		/// 返回类型代码(Type)
		/// </summary>
		public override short Type
		{
			get { return 2; }
		}

		/// <summary>
		/// 获取对象的句柄
		/// </summary>
		/// <param name="obj">null</param>
		/// <param name="handles">字典</param>
		/// <returns>句柄</returns>
		public override int GetHandle(Object obj, Dictionary<Object, int> handles)
		{
			// Throws KeyNotFoundException if this attribute has no assigned handle.
			return handles[attribs[this.attribIndex]];
		}
	}
}
