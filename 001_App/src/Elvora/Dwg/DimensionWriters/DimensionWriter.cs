/*
 * Serializes the fields shared by every dimension entity, plus its style overrides, into a bit
 * stream, and leaves each subclass to append its own geometry and report its Type. WriteEntityData
 * writes the common header and is called first by each subclass override, which then writes its
 * points. WriteExtraData turns the entity's defined dimension variables into a numbered dictionary
 * through XrecordStyle and wraps it in an extended-data block tagged "DSTYLE". WriteEntityExtra
 * writes two handles: one looked up for the entity's own style and one fixed per writer. The
 * handles dictionary passed in must already map each style, block and linetype that is found in
 * the drawing and referenced by the dimension.
 */
using System;
using System.Collections.Generic;

using Elvora.Dwg;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using BitStreams;
using EntityCodecs;
using ao;

namespace Elvora.Dwg.DimensionWriters
{
    abstract class DimensionWriter : EntityWriter
    {
        /// <summary>
        /// Handle written as the second style reference for every entity this writer emits,
        /// independent of each dimension's own DimensionStyle.
        /// </summary>
        private int dimstyleHandle;

        public DimensionWriter(int dimstyleHandle)
        {
            this.dimstyleHandle = dimstyleHandle;
        }


        /// <summary>
        /// Builds a map from numeric keys to override values for each dimension variable the entity
        /// defines. Values are converted per variable: distances to float, switches from bool to 0
        /// or 1, counts and modes to int, colors through CadColor, and names of blocks, styles and
        /// linetypes to long handles. Each cast unboxes, so a stored value of a different type
        /// throws InvalidCastException. Names with no case here are skipped.
        /// </summary>
        private static Dictionary<short, object> XrecordStyle(DwgDimension dim, Dictionary<object, int> handles)
        {
            Dictionary<short, object> xdict = new Dictionary<short, object>();

            // Each case fills a key that no other case uses, so different variables never
            // overwrite each other's entries.
            foreach (KeyValuePair<string, object> item in dim.GetDefinedVariables())
            {
                switch (item.Key)
                {
                    case "DIMPOST":
                        xdict[3] = (string)item.Value;
                        break;
                    case "DIMAPOST":
                        xdict[4] = (string)item.Value;
                        break;
                    // Arrow blocks resolve to a handle under 342: a UserDefined arrow looks up the
                    // block named by the dimension's DIM_BLK_Name variable, and any other arrow
                    // type looks up the block named by GetArrowName. When the lookup yields null,
                    // 0L is stored; a found block must have an entry in handles, or the indexer
                    // throws KeyNotFoundException.
                    case "DIMBLK":
                        {
                            if ((AcDimArrowheadType)item.Value == AcDimArrowheadType.UserDefined)
                            {
                                // The name is read from the dimension itself through its indexer,
                                // not from item.Value, which only says the arrow is user-defined.
                                DwgBlock block = dim.Drawing.Blocks[((string)dim[DwgDimensionStyle.DIM_BLK_Name])];
                                if(block != null)
                                    xdict[342] = (long)handles[(object)block];
                                else
                                    xdict[342] = 0L;
                            }
                            else
                            {
                                DwgBlock block = dim.Drawing.Blocks[DwgDimensionStyle.GetArrowName((AcDimArrowheadType)item.Value)];
                                if(block != null)
                                    xdict[342] = (long)handles[(object)block];
                                else
                                    xdict[342] = 0L;
                            }
                        }
                        break;
                    // Same resolution as DIMBLK, using DIM_BLK1_Name for a user-defined arrow and
                    // storing under 343.
                    case "DIMBLK1":
                        {
                            if ((AcDimArrowheadType)item.Value == AcDimArrowheadType.UserDefined)
                            {
                                DwgBlock block = dim.Drawing.Blocks[((string)dim[DwgDimensionStyle.DIM_BLK1_Name])];
                                if(block != null)
                                    xdict[343] = (long)handles[(object)block];
                                else
                                    xdict[343] = 0L;
                            }
                            else
                            {
                                DwgBlock block = dim.Drawing.Blocks[DwgDimensionStyle.GetArrowName((AcDimArrowheadType)item.Value)];
                                if(block != null)
                                    xdict[343] = (long)handles[(object)block];
                                else
                                    xdict[343] = 0L;
                            }
                        }
                        break;
                    // Same again for the second arrow, with DIM_BLK2_Name and key 344.
                    case "DIMBLK2":
                        {
                            if ((AcDimArrowheadType)item.Value == AcDimArrowheadType.UserDefined)
                            {
                                DwgBlock block = dim.Drawing.Blocks[((string)dim[DwgDimensionStyle.DIM_BLK2_Name])];
                                if(block != null)
                                    xdict[344] = (long)handles[(object)block];
                                else
                                    xdict[344] = 0L;
                            }
                            else
                            {
                                DwgBlock block = dim.Drawing.Blocks[DwgDimensionStyle.GetArrowName((AcDimArrowheadType)item.Value)];
                                if(block != null)
                                    xdict[344] = (long)handles[(object)block];
                                else
                                    xdict[344] = 0L;
                            }
                        }
                        break;
                    // Distance and scale variables are unboxed as float; WriteExtraData later
                    // widens them to double, so 0.18f is written as about 0.180000007.
                    case "DIMASZ":
                        xdict[40] = (float)item.Value;
                        break;
                    case "DIMEXO":
                        xdict[41] = (float)item.Value;
                        break;
                    case "DIMEXE":
                        xdict[42] = (float)item.Value;
                        break;
                    case "DIMDLI":
                        xdict[43] = (float)item.Value;
                        break;
                    case "DIMTXT":
                        xdict[44] = (float)item.Value;
                        break;
                    case "DIMCEN":
                        xdict[45] = (float)item.Value;
                        break;
                    case "DIMGAP":
                        xdict[46] = (float)item.Value;
                        break;
                    case "DIMTM":
                        xdict[47] = (float)item.Value;
                        break;
                    case "DIMTP":
                        xdict[48] = (float)item.Value;
                        break;
                    case "DIMTSZ":
                        xdict[49] = (float)item.Value;
                        break;
                    case "DIMALTF":
                        xdict[140] = (float)item.Value;
                        break;
                    case "DIMLFAC":
                        xdict[141] = (float)item.Value;
                        break;
                    case "DIMTVP":
                        xdict[142] = (float)item.Value;
                        break;
                    case "DIMTFAC":
                        xdict[143] = (float)item.Value;
                        break;
                    case "DIMRND":
                        xdict[144] = (float)item.Value;
                        break;
                    case "DIMDLE":
                        xdict[145] = (float)item.Value;
                        break;
                    case "DIMTP2":
                        xdict[146] = (float)item.Value;
                        break;
                    case "DIMTM2":
                        xdict[147] = (float)item.Value;
                        break;
                    case "DIMSCALE":
                        xdict[148] = (float)item.Value;
                        break;
                    // Precision, unit and mode variables are unboxed directly as int and stored
                    // unchanged.
                    case "DIMDEC":
                        xdict[69] = (int)item.Value;
                        break;
                    // Colors arrive as compressed int values and are converted to an index color
                    // before storing; WriteExtraData emits only int, float, string and long
                    // values, so the result reaches the stream only if it is one of those types.
                    case "DIMCLRD":
                        xdict[70] = CadColor.FromCompressValue((int)item.Value).ToIndexColor();
                        break;
                    // Bool switches become 1 for true and 0 for false through Convert.ToInt32.
                    case "DIMTOH":
                        xdict[71] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMSE1":
                        xdict[72] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMSE2":
                        xdict[73] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMTOL":
                        xdict[74] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMLIM":
                        xdict[75] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMTIH":
                        xdict[76] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMTOFL":
                        xdict[77] = (int)item.Value;
                        break;
                    case "DIMZIN":
                        xdict[78] = (int)item.Value;
                        break;
                    case "DIMAZIN":
                        xdict[79] = (int)item.Value;
                        break;
                    case "DIMALT":
                        xdict[170] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMALTD":
                        xdict[171] = (int)item.Value;
                        break;
                    case "DIMALTZ":
                        xdict[172] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMALTTZ":
                        xdict[173] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMTZIN":
                        xdict[174] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMUPT":
                        xdict[175] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMALTRND":
                        xdict[176] = (float)item.Value;
                        break;
                    case "DIMCLRE":
                        xdict[177] = CadColor.FromCompressValue((int)item.Value).ToIndexColor();
                        break;
                    case "DIMCLRT":
                        xdict[178] = CadColor.FromCompressValue((int)item.Value).ToIndexColor();
                        break;
                    case "DIMADEC":
                        xdict[179] = (int)item.Value;
                        break;
                    case "DIMFRAC":
                        xdict[271] = (int)item.Value;
                        break;
                    case "DIMLUNIT":
                        xdict[272] = (int)item.Value;
                        break;
                    case "DIMDSEP":
                        xdict[273] = (int)item.Value;
                        break;
                    case "DIMTMOVE":
                        xdict[274] = (int)item.Value;
                        break;
                    case "DIMJUST":
                        xdict[275] = (int)item.Value;
                        break;
                    case "DIMSD1":
                        xdict[276] = (int)item.Value;
                        break;
                    case "DIMSD2":
                        xdict[277] = (int)item.Value;
                        break;
                    // Only the first character of the string is kept, as its UTF-16 code, so "1"
                    // stores 49; a null or empty string adds no entry.
                    case "DIMTOLJ":
                        {
                            string s = (string)item.Value;
                            if (s != null && s.Length > 0)
                            {
                                xdict[278] = (int)s[0];
                            }
                        }
                        break;
                    case "DIMAUNIT":
                        xdict[279] = (int)item.Value;
                        break;
                    case "DIMJUST2":
                        xdict[280] = (int)item.Value;
                        break;
                    case "DIMSD":
                        xdict[281] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMUPT2":
                        xdict[282] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMTXTDIRECTION":
                        xdict[283] = (int)item.Value;
                        break;
                    case "DIMALTMD":
                        xdict[284] = (int)item.Value;
                        break;
                    case "DIMALTTD":
                        xdict[285] = (int)item.Value;
                        break;
                    case "DIMOFZ":
                        xdict[286] = (int)item.Value;
                        break;
                    case "DIMUNITS":
                        xdict[288] = Convert.ToInt32((bool)item.Value);
                        break;
                    case "DIMFXLON":
                        xdict[289] = (int)item.Value;
                        break;
                    case "DIMFXL":
                        xdict[290] = Convert.ToInt32((bool)item.Value);
                        break;
                    // A style name that is found maps to its own handle, and an unknown name falls
                    // back to the drawing's Standard style, so key 340 is set whenever DIMSTYLE is
                    // defined.
                    case "DIMSTYLE":
                        {
                            string style = (string)item.Value;
                            if (dim.Drawing.Styles[style] != null)
                            {
                                xdict[340] = (long)handles[(object)dim.Drawing.Styles[style]];
                            }
                            else
                            {
                                xdict[340] = (long)handles[(object)dim.Drawing.Styles.Standard];
                            }
                        }
                        break;
                    // Unlike DIMSTYLE there is no fallback: a linetype name not found in the
                    // drawing leaves key 345 unset, and the same holds for 346 and 347 below.
                    case "DIMLTYPE":
                        {
                            string line = ((string)item.Value);
                            if (dim.Drawing.Linetypes[line] != null)
                                xdict[345] = (long)handles[(object)dim.Drawing.Linetypes[line]];
                        }
                        break;
                    case "DIMLTEX1":
                        {
                            string line = ((string)item.Value);
                            if (dim.Drawing.Linetypes[line] != null)
                                xdict[346] = (long)handles[(object)dim.Drawing.Linetypes[line]];
                        }
                        break;
                    case "DIMLTEX2":
                        {
                            string line = ((string)item.Value);
                            if (dim.Drawing.Linetypes[line] != null)
                                xdict[347] = (long)handles[(object)dim.Drawing.Linetypes[line]];
                        }
                        break;
                    case "DIMLWD":
                        xdict[371] = (int)item.Value;
                        break;
                    case "DIMLWE":
                        xdict[372] = (int)item.Value;
                        break;
                }
            }

            // An empty dictionary means the dimension defines none of the handled variables, and
            // WriteExtraData then writes nothing.
            return xdict;
        }

        /// <summary>
        /// Emits the style overrides as an extended-data list: a 1000 entry holding "DSTYLE", a
        /// 1002 '{', one pair per override, and a closing 1002 '}'. Each pair is the variable's key
        /// under 1070 followed by its value under a code chosen by the value's runtime type. The
        /// entity argument must be a DimensionRecord whose GetEntity returns a DwgDimension.
        /// </summary>
        protected override void WriteExtraData(object entity, BitWriter writer, Dictionary<object, int> handles)
        {
            DimensionRecord dim = (DimensionRecord)entity;
            Dictionary<short, object> xRecord = XrecordStyle((DwgDimension)dim.GetEntity(), handles);
            // Nothing at all is written when there are no overrides, not even the empty braces.
            if (xRecord.Count > 0)
            {
                List<KeyValuePair<short, object>> xdata = new List<KeyValuePair<short, object>>();
                xdata.Add(new KeyValuePair<short, object>((short)1000, "DSTYLE"));
                xdata.Add(new KeyValuePair<short, object>((short)1002, '{'));

                // Pairs follow the dictionary's enumeration order.
                foreach (var data in xRecord)
                {
                    // The runtime type decides the value's code: int goes under 1070 narrowed to
                    // short, float under 1040 as double, string under 1000, and a long handle
                    // under 1005. Example: DIMASZ 0.25f yields (1070, 40) then (1040, 0.25).
                    // Values of any other type are dropped together with their key.
                    if (data.Value is int)
                    {
                        xdata.Add(new KeyValuePair<short, object>((short)1070, (short)(data.Key)));
                        xdata.Add(new KeyValuePair<short, object>((short)1070, (short)(int)data.Value));
                    }
                    else if (data.Value is float)
                    {
                        xdata.Add(new KeyValuePair<short, object>((short)1070, (short)(data.Key)));
                        xdata.Add(new KeyValuePair<short, object>((short)1040, (double)(float)data.Value));
                    }
                    else if (data.Value is string)
                    {
                        xdata.Add(new KeyValuePair<short, object>((short)1070, (short)(data.Key)));
                        xdata.Add(new KeyValuePair<short, object>((short)1000, data.Value));
                    }
                    else if (data.Value is long)
                    {
                        xdata.Add(new KeyValuePair<short, object>((short)1070, (short)(data.Key)));
                        xdata.Add(new KeyValuePair<short, object>((short)1005, (long)data.Value));
                    }
                }
                xdata.Add(new KeyValuePair<short, object>((short)1002, '}'));
                // The assembled list goes to the inherited WriteExtendedData together with the
                // fixed argument 18.
                WriteExtendedData(18, xdata, writer);
            }
        }

        /// <summary>
        /// Writes the fields every dimension shares, in a fixed order that subclasses extend by
        /// calling this first and appending their own fields. Several slots carry constants rather
        /// than entity data: the unit Z vector, zero doubles, Vector3D.One, the shorts 5 and 1, and
        /// an empty 2D point.
        /// </summary>
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgDimension dim = (DwgDimension)entity;
            // The first point is always the unit Z vector, whatever the dimension's own
            // orientation.
            Vector3D ocs = Vector3D.UnitZ;
            writer.WritePoint3D(ocs);

            writer.WriteRawPoint2D(dim.TextDefinitionPoint);

            writer.WriteBitDouble(dim.Elevation);

            // The flag byte always has bit 2 set and adds bit 1 when the text position is not
            // user-defined, giving 3 for an automatic position and 2 for a user-defined one.
            int attachPoint = 0;
            if (dim.UserDefindTextPosition == false)
                attachPoint |= 1;
            int dimtype = attachPoint | 2;
            writer.WriteRawByte((byte)dimtype);

            writer.WriteTextString(dim.TextOverride);

            writer.WriteBitDouble(dim.TextRotation);
            writer.WriteBitDouble(0.0);

            writer.WritePoint3D(Vector3D.One);
            writer.WriteBitDouble(0.0);
            writer.WriteBitShort((short)5);
            writer.WriteBitShort((short)1);
            // Line spacing and the measured value come from the entity; everything else in this
            // tail is fixed.
            writer.WriteBitDouble(dim.LineSpacing);
            writer.WriteBitDouble(dim.Measurement);
            writer.WriteRawPoint2D(Vector2D.Empty);
        }

        /// <summary>
        /// Writes two handles with the same code 5: first the entity's own DimensionStyle, looked
        /// up in handles and so required to be present there, then the writer-wide dimstyleHandle
        /// given to the constructor.
        /// </summary>
        protected override void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter writer)
        {
            DwgDimension dim = (DwgDimension)entity;
            writer.WriteHandle(5, handles[dim.DimensionStyle]);
            writer.WriteHandle(5, dimstyleHandle);
        }
    }
}
