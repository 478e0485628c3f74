using System;
using System.Collections.Generic;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using ao;
using BitStreams;
using DwgEntityWriters;
using EntityCodecs;
using LayerRecords;

namespace App.Dwg.Inserts
{
    /// <summary>
    /// Writes a block reference (type 7), then its attributes and, when there are any, a closing
    /// sequence end object.
    /// </summary>
    class InsertSerializer : EntityWriter
    {
        public static readonly InsertSerializer Instance = new InsertSerializer();

        public override void WriteObject(Object obj, Dictionary<Object, Int32> handles, System.IO.BinaryWriter writer, BitWriter dxf, List<KeyValuePair<Int32, Int32>> map)
        {
            base.WriteObject(obj, handles, writer, dxf, map);
            DimensionRecord record = (DimensionRecord)obj;
            DwgInsert insert = (DwgInsert)record.GetEntity();
            if (insert.HasAttribs)
            {
                List<IAttrib> attribs = new List<IAttrib>(insert.Attribs);
                for (int i = 0; i < attribs.Count; i++)
                {
                    DwgAttrib attrib = (DwgAttrib)attribs[i];
                    // Attributes are moved into drawing space only while they are written, then
                    // moved back, so the held data is left in block space.
                    attrib.Transform(insert.Matrix);
                    AttribEntityWriter attribSupport = new AttribEntityWriter(insert, attribs, i);
                    attribSupport.WriteObject(null, handles, writer, dxf, map);
                    attrib.Transform(insert.InvertMatrix);
                }
                // The sequence end is written at insert handle + 1, which the trailer below also
                // points to.
                EntityLayerRecord sequen = new EntityLayerRecord(handles[insert] + 1);
                sequen.WriteObject(insert, handles, writer, dxf, map);
            }
        }

        protected override void WriteEntityData(DwgEntity entity, BitWriter dxf)
        {
            DwgInsert insert = (DwgInsert)entity;
            dxf.WritePoint3D(insert.Position);
            // Two-bit scale code: 3 means all scales are 1, 1 means X is 1, 2 means all three are
            // equal, 0 means each one is stored.
            if (insert.Scale.Equals(Vector3D.One))
            {
                // 三個位置都是1，故無資料存入。
                dxf.WriteTwoBits((Byte)3);
            }
            else if (insert.Scale.X == 1.0)
            {
                dxf.WriteTwoBits((Byte)1);
                dxf.WriteBitDoubleWithDefault(insert.Scale.Y, 1.0);
                dxf.WriteBitDoubleWithDefault(insert.Scale.Z, 1.0);
            }
            else if ((insert.Scale.X == insert.Scale.Y) &&
                (insert.Scale.Y == insert.Scale.Z))
            {
                dxf.WriteTwoBits((Byte)2);
                dxf.WriteRawDouble(insert.Scale.X);
            }
            else
            {
                dxf.WriteTwoBits((Byte)0);
                dxf.WriteRawDouble(insert.Scale.X);
                // Y and Z are written against X as their default, so values equal to X take less
                // space.
                dxf.WriteBitDoubleWithDefault(insert.Scale.Y, insert.Scale.X);
                dxf.WriteBitDoubleWithDefault(insert.Scale.Z, insert.Scale.X);
            }
            dxf.WriteBitDouble(insert.Rotation);
            dxf.WritePoint3D(new Vector3D(0, 0, 1)); // normal
            dxf.WriteBool(insert.HasAttribs);
            // Versions above 6 write the attribute count here; older ones instead give first and
            // last attribute handles in the trailer.
            if (((int)dxf.Version > 6) && insert.HasAttribs)
            {
                List<IAttrib> attribs = new List<IAttrib>(insert.Attribs);
                dxf.WriteBitLong(attribs.Count);
            }
        }

        protected override void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter dxf)
        {
            DwgInsert insert = (DwgInsert)entity;
            dxf.WriteHandle(5, handles[insert.Block]);
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter dxf)
        {
            base.WriteTrailerData(obj, handles, dxf);
            DimensionRecord record = (DimensionRecord)obj;
            DwgInsert insert = (DwgInsert)record.GetEntity();
            if (insert.HasAttribs)
            {
                List<IAttrib> attribs = new List<IAttrib>(insert.Attribs);
                // Older versions link only the first and last attribute; this needs at least one
                // attribute, or the first one read fails.
                if ((int)dxf.Version < 7)
                {
                    dxf.WriteHandle(4, handles[attribs[0]]);
                    dxf.WriteHandle(4, handles[attribs[attribs.Count - 1]]);
                }
                else
                {
                    for (int i = 0; i < attribs.Count; i++)
                    {
                        dxf.WriteHandle(3, handles[attribs[i]]);
                    }
                }
                // The sequence end object is always last, at insert handle + 1.
                dxf.WriteHandle(3, handles[insert] + 1);
            }
        }

        public override short Type
        {
            get { return 7; }
        }
    }
}
