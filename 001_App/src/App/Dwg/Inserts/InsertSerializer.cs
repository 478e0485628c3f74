/*
 * Writes a block insert entity and, when it has attributes, the attribute entities and a closing
 * record after it. WriteEntityData packs the scale in one of four compact forms and flags the
 * attributes. The entity's extra data points to the block. The trailer lists attribute handles in
 * a version-dependent way and ends with the closing record's handle, the insert's handle plus one.
 */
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
    class InsertSerializer : EntityWriter
    {
        public static readonly InsertSerializer Instance = new InsertSerializer();

        public override void WriteObject(Object obj, Dictionary<Object, Int32> handles, System.IO.BinaryWriter writer, BitWriter bitWriter, List<KeyValuePair<Int32, Int32>> map)
        {
            // The insert itself is written first, then each attribute, then the closing record;
            // that is the order these objects take in the output.
            base.WriteObject(obj, handles, writer, bitWriter, map);
            DimensionRecord record = (DimensionRecord)obj;
            DwgInsert insert = (DwgInsert)record.GetEntity();
            if (insert.HasAttribs)
            {
                // The attributes are copied into a list once so each can be addressed by index and
                // passed with its position to AttribEntityWriter.
                List<IAttrib> attribs = new List<IAttrib>(insert.Attribs);
                for (int i = 0; i < attribs.Count; i++)
                {
                    DwgAttrib attrib = (DwgAttrib)attribs[i];
                    // The insert matrix is applied only for the write and undone afterwards with
                    // the inverse matrix, so the attribute ends where it began unless the write
                    // throws in between.
                    attrib.Transform(insert.Matrix);
                    AttribEntityWriter attribSupport = new AttribEntityWriter(insert, attribs, i);
                    attribSupport.WriteObject(null, handles, writer, bitWriter, map);
                    attrib.Transform(insert.InvertMatrix);
                }
                // The closing record gets the insert's handle plus one, the same handle the
                // trailer writes last.
                EntityLayerRecord sequen = new EntityLayerRecord(handles[insert] + 1);
                sequen.WriteObject(insert, handles, writer, bitWriter, map);
            }
        }

        protected override void WriteEntityData(DwgEntity entity, BitWriter bitWriter)
        {
            DwgInsert insert = (DwgInsert)entity;
            bitWriter.WritePoint3D(insert.Position);
            if (insert.Scale.Equals(Vector3D.One))
            {
                // 三個位置都是1，故無資料存入。
                bitWriter.WriteTwoBits((Byte)3);
            }
            else if (insert.Scale.X == 1.0)
            {
                // X is exactly 1, so only Y and Z follow, each compressed against a default of 1.
                // For example, (1,3,1) writes flag 1, then 3, then the default marker.
                bitWriter.WriteTwoBits((Byte)1);
                bitWriter.WriteBitDoubleWithDefault(insert.Scale.Y, 1.0);
                bitWriter.WriteBitDoubleWithDefault(insert.Scale.Z, 1.0);
            }
            else if ((insert.Scale.X == insert.Scale.Y) &&
                (insert.Scale.Y == insert.Scale.Z))
            {
                // A uniform scale such as (2,2,2) stores one raw double. Because of the checks
                // above, this branch never sees all ones or X equal to 1.
                bitWriter.WriteTwoBits((Byte)2);
                bitWriter.WriteRawDouble(insert.Scale.X);
            }
            else
            {
                // In the general case X is stored raw, and Y and Z are compressed against X.
                bitWriter.WriteTwoBits((Byte)0);
                bitWriter.WriteRawDouble(insert.Scale.X);
                bitWriter.WriteBitDoubleWithDefault(insert.Scale.Y, insert.Scale.X);
                bitWriter.WriteBitDoubleWithDefault(insert.Scale.Z, insert.Scale.X);
            }
            bitWriter.WriteBitDouble(insert.Rotation);
            bitWriter.WritePoint3D(new Vector3D(0, 0, 1)); // normal
            bitWriter.WriteBool(insert.HasAttribs);
            // The attribute count is written only for versions above 6 when the insert has
            // attributes.
            if (((int)bitWriter.Version > 6) && insert.HasAttribs)
            {
                List<IAttrib> attribs = new List<IAttrib>(insert.Attribs);
                bitWriter.WriteBitLong(attribs.Count);
            }
        }

        protected override void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            DwgInsert insert = (DwgInsert)entity;
            // The block must be in the handle map, or the lookup throws KeyNotFoundException.
            bitWriter.WriteHandle(5, handles[insert.Block]);
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter bitWriter)
        {
            base.WriteTrailerData(obj, handles, bitWriter);
            DimensionRecord record = (DimensionRecord)obj;
            DwgInsert insert = (DwgInsert)record.GetEntity();
            if (insert.HasAttribs)
            {
                List<IAttrib> attribs = new List<IAttrib>(insert.Attribs);
                // Versions below 7 store only the first and last attribute handles; later versions
                // list every attribute. Both forms end with the closing record's handle.
                if ((int)bitWriter.Version < 7)
                {
                    bitWriter.WriteHandle(4, handles[attribs[0]]);
                    bitWriter.WriteHandle(4, handles[attribs[attribs.Count - 1]]);
                }
                else
                {
                    for (int i = 0; i < attribs.Count; i++)
                    {
                        bitWriter.WriteHandle(3, handles[attribs[i]]);
                    }
                }
                bitWriter.WriteHandle(3, handles[insert] + 1);
            }
        }

        /// <summary>
        /// This fixed code is reported through the base writer for inserts.
        /// </summary>
        public override short Type
        {
            get { return 7; }
        }
    }
}
