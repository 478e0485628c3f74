/*
 * Writes the layer table object, then the objects it refers to: a dictionary with filter and
 * layer-state entries, the layer filter tree, and one record per saved layer state. WriteObject
 * runs these steps in order, and each appends to the same writer, bitWriter and map. Several
 * objects sit at fixed offsets from a collection's mapped handle, so those neighbouring handles
 * must be reserved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App.Dwg.Dictionaries;
using App.Startup;
using BitStreams;
using ck;
using cl;
using OwnedCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;

namespace LayersWriting
{
    internal class LayersWriter : OwnedObjectWriter
    {
        public const int ObjectVersion = 2;
        public static readonly LayersWriter Instance;

        /// <inheritdoc />
        public override void WriteObject(
            object                      item,
            Dictionary<object, int>     handles,
            BinaryWriter                writer,
            BitWriter                   bitWriter,
            List<KeyValuePair<int, int>> map)
        {
            // When FeatureFlags.xn(248) returns true, nothing is written, not even the base
            // object.
            if (FeatureFlags.xn(248)) return;
            base.WriteObject(item, handles, writer, bitWriter, map);
            var lyrs = (DwgLayers)item;
            // lyrId becomes the handle of the dictionary below, owned by 2, the handle GetHandle
            // returns for this table. Filters and layer states then use lyrId as their owner.
            var lyrId = handles[lyrs];
            // layers need the filters and layerstates handle
            new DictionaryWriter(lyrId, 2, 1, 1, new object[]
            {
                "{ACAD_LAYER_FILTERS",
                handles[lyrs.Drawing.Filters] + 1,
                "{ACAD_LAYERSTATES",
                handles[lyrs.Drawing.LayerStates]
            }).WriteObject(null, handles, writer, bitWriter, map);
            // The filter dictionary is written at handles[Filters] + 1, the same value the entry
            // above points to.
            GenerateFilters(lyrs.Drawing.Filters, lyrId, handles, writer, bitWriter, map);
            // layer states
            GenerateLayerStates(lyrs.Drawing.LayerStates, lyrId, handles, writer, bitWriter, map);
        }

        private void GenerateLayerStates(
            DwgLayersStates             lst,
            int                         ownerHandle,
            Dictionary<object, int>     handles,
            BinaryWriter                writer,
            BitWriter                   bitWriter,
            List<KeyValuePair<int, int>> map)
        {
            // When FeatureFlags.xn(252) returns true, neither the dictionary nor any state record
            // is written.
            if (FeatureFlags.xn(252)) return;
            var stateEntries = new List<object>();
            // Builds flat name/handle pairs. For example, states "A" and "B" give ["A", hA, "B",
            // hB], the same layout as the dictionary in WriteObject.
            for (var n = 0; n < lst.Count; n++)
            {
                var ns = lst[n];
                stateEntries.Add(ns.Name);
                stateEntries.Add(handles[ns]);
            }
            var dlst   = handles[lst];
            new DictionaryWriter(dlst, ownerHandle, 1, 1, 
                stateEntries.ToArray()
            ).WriteObject(null, handles, writer, bitWriter, map);
            for (var n = 0; n < lst.Count; n++)
            {
                var ns = lst[n];
                var map2 = new List<KeyValuePair<short, object>>();

                // Each state record starts with five fixed entries keyed 280, 91, 301, 290 and
                // 302. After them comes one group of entries for each layer in the state.
                map2.Add(new KeyValuePair<short, object>(280, (byte)1));

                map2.Add(new KeyValuePair<short, object>(91,
                    (int)ns.RestoreLayerProperties));

                map2.Add(new KeyValuePair<short, object>(
                    301, ns.Description));  // desc

                map2.Add(new KeyValuePair<short, object>(290, (byte)0));

                map2.Add(new KeyValuePair<short, object>(
                    302, ns.ActiveLayer));

                foreach (var lsi in ns)
                {
                    map2.Add(new KeyValuePair<short, object>(8, lsi.Name));
                    var flg = 0;
                    // These bits differ from those LayerWriter uses for the same properties. For
                    // example, a hidden, plottable layer gives 1 | 8 = 9.
                    if (lsi.Visible == false)
                        flg |= 1; // 0001
                    if (lsi.Enable == false)
                        flg |= 4; // 0100 
                    if (lsi.Plottable)
                        flg |= 8; // 1,000
                    map2.Add(new KeyValuePair<short, object>(90, flg));
                    map2.Add(new KeyValuePair<short, object>(
                        62, (short)lsi.Color.ToIndexColor()));
                    map2.Add(new KeyValuePair<short, object>(
                        370, (short)lsi.Lineweight));
                    map2.Add(new KeyValuePair<short, object>(
                        6, lsi.Linetype.Name)); // Line type Name
                    var c = lsi.Color;
                    // The 92 entry, the color as an ARGB int, is added only when ColorIndex is -1.
                    if (c.ColorIndex == -1)
                    {
                        map2.Add(new KeyValuePair<short, object>(92,
                            lsi.Color.Win32Color.ToArgb()));
                    }
                }

                new DxfObjectRecord(handles[ns], dlst, 0, 1,
                    map2
                ).WriteObject(null, handles, writer, bitWriter, map);
            }
        }

        private void GenerateFilters(
            DwgLayersFilters             f,
            int                         ownerHandle,
            Dictionary<object, int>     handles,
            BinaryWriter                writer,
            BitWriter                   bitWriter,
            List<KeyValuePair<int, int>> map)
        {
            // The whole filter tree, at every depth, is written only when FeatureFlags.xn(256)
            // returns true.
            if (FeatureFlags.xn(256))
            {
                var fitems = new List<object>();
                // Keys come from position: "filter1", "filter2" and so on. The filter's own name
                // goes into the record's 300 entry.
                var i = 1;
                foreach (var flt in f)
                {
                    fitems.Add($"filter{i}");
                    fitems.Add(handles[flt.Filters]);
                    i++;
                }
                // Let H = handles[flt.Filters]. The filter record goes at H, the child dictionary
                // at H + 2, and the nested collection's dictionary at H + 1. For example, H = 40
                // writes the record at 40 and the child dictionary at 42, pointing to 41. The
                // recursive call then writes the dictionary at 41, owned by 42.
                new DictionaryWriter(handles[f] + 1, ownerHandle, 1, 1, fitems.ToArray() 
                ).WriteObject(null, handles, writer, bitWriter, map); 

                foreach (var flt in f)
                {
                    // The copy is used only to count nested filters. If it is empty, child stays 0
                    // and no recursion happens.
                    var filst = new List<DwgLayersFilter>(flt.Filters);
                    var child = 0;
                    if (filst.Count > 0)
                        child = handles[flt.Filters] + 2;

                    var map2 = new List<KeyValuePair<short, object>>();
                    map2.Add(new KeyValuePair<short, object>(1, 
                        "AcDbLayerFilter" )); 
                    map2.Add(new KeyValuePair<short, object>(90, 1)); 
                    map2.Add(new KeyValuePair<short, object>(300, 
                        flt.Name));
                    map2.Add(new KeyValuePair<short, object>(301, 
                        GetXmlFilterDescriptor(flt)));
                    
                    new DxfObjectRecord(handles[flt.Filters], 
                        handles[f] + 1, 
                        child, 1, map2)
                        .WriteObject(null, handles, writer, bitWriter, map);

                    if (filst.Count > 0)
                    {
                        new DictionaryWriter(child, handles[flt.Filters], 1, 1, new object[]
                            {
                                "{ACAD_FILTER", handles[flt.Filters] + 1
                            }).WriteObject(null, handles, writer, bitWriter, map);

                        GenerateFilters(flt.Filters, child, handles, writer,
                            bitWriter, map);
                    }
                }
            }
        }

        private static string GetXmlFilterDescriptor(DwgLayersFilter f)
        {
            var sb = new System.Text.StringBuilder();

            // Equation texts are joined with single spaces and empty ones are skipped. For
            // example, "USED(on)", "" and "NAME(\"A\")" give USED(on) NAME("A").
            foreach (var fe in f.Equations)
            {
                var sx = GetEquationText(fe);
                if (!string.IsNullOrEmpty(sx))
                {
                    if (sb.Length != 0)
                        sb.Append(" ");
                    sb.Append(sx);
                }
            }

            if (sb.Length == 0)
                return "LAYERVISIBILITY(off)"; // default

            return sb.ToString();
        }

        private static string GetEquationText(
            DwgLayersFilterEquation f)
        {
            // The builder is always created, and the color, linetype, lineweight and plot part
            // below runs whether or not the flag is set.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The used, name, visibility and frozen terms are added only when FeatureFlags.xn(260)
            // returns false.
            if (!FeatureFlags.xn(260))
            {
                sb = new System.Text.StringBuilder();

                if (f.Used != null)
                    sb.Append(String.Format(
                        "USED({0})", f.Used.Value ? "on" : "off"));

                if (!String.IsNullOrEmpty(f.Name))
                {
                    // Terms are joined with " & ". For example, Used = true, Name = "A" and Color
                    // = "1" give USED(on) & NAME("A") & COLOR("1").
                    if (sb.Length != 0)
                        sb.Append(" & ");
                    sb.Append(String.Format(
                        "NAME(\"{0}\")", f.Name)
                    );
                }

                #region LAYERVISABILITY

                // The values are inverted: Visible true writes LAYERVISIBILITY(off), and Enable
                // true writes LAYERFROZEN(off).
                if (f.Visible != null)
                {
                    if (sb.Length != 0)
                        sb.Append(" & ");
                    sb.Append(String.Format(
                        "LAYERVISIBILITY({0})",
                        !f.Visible.Value ? "on" : "off"
                    ));
                }

                if (f.Enable != null)
                {
                    if (sb.Length != 0)
                        sb.Append(" & ");
                    sb.Append(String.Format(
                        "LAYERFROZEN({0})",
                        !f.Enable.Value ? "on" : "off"));
                }

                #endregion
            }
            {
                // color
                if (!String.IsNullOrEmpty(f.Color))
                {
                    if (sb.Length != 0)
                        sb.Append(" & ");

                    sb.Append(String.Format(
                        "COLOR(\"{0}\")", f.Color));
                }

                // linetype
                if (!String.IsNullOrEmpty(f.Linetype))
                {
                    if (sb.Length != 0)
                        sb.Append(" & ");

                    sb.Append(String.Format(
                        "LINETYPE(\"{0}\")", f.Linetype));
                }

                // lineweight
                if (!String.IsNullOrEmpty(f.Lineweight))
                {
                    if (sb.Length != 0)
                        sb.Append(" & ");

                    sb.Append(String.Format(
                        "LINEWEIGHT(\"{0}\")", f.Lineweight));
                }

                // PlottingFlag
                if (f.Plottable != null)
                {
                    if (sb.Length != 0)
                        sb.Append(" & ");

                    // A null Plottable adds no term. An equation with no terms returns an empty
                    // string.
                    sb.Append(String.Format(
                        "PLOT({0})",
                        f.Plottable.Value ? "silk" : "invisible"));
                }

                return sb.ToString();
            }
        }

        public override short Type
        {
            get { return 50; }
        }

        public override int GetHandle(object item, Dictionary<object, int> handles)
        {
            // Fixed handle 2, the owner each LayerWriter trailer writes.
            return 2;
        }

        public override int GetOwnerHandle(object item, Dictionary<object, int> handles)
        {
            return handles[item];
        }

        protected override int GetHandleCount(object item)
        {
            var lyrs=(DwgLayers)item;
            // Must equal the number of handles WriteTrailerData appends after the base trailer,
            // which is one per layer.
            return lyrs.Count;
        }

        protected override void WriteTrailerData(object item, Dictionary<object, int> handles, BitWriter writer)
        {
            base.WriteTrailerData(item, handles, writer);
            var lyrs = (DwgLayers)item;
            for (var i = 0; i < lyrs.Count; i++)
            {
                writer.WriteHandle(2, handles[lyrs[i]]);
            }
        }

        public LayersWriter()
        {
            WarmupHelper.Warmup();
        }

        static LayersWriter()
        {
            WarmupHelper.Warmup();
            Instance = new LayersWriter();
        }
    }
}
