/*
 * Reads a line-based calculation file into a reinforcement document. ImportFile checks the header
 * line and a format version of at most 4, then reads fields in strict file order and writes each
 * parsed setting into the document's general calculation with AppendValue. Layer and loading-entry
 * blocks are first buffered into private structs, then matched against the solution's materials
 * through an index-to-key alias table and turned into construction layers. Reference collections
 * and alias tables come from modules created on the document's solution. FindLoading resolves a
 * loading from an old index alias, or builds one from q and p.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RoadBed.Calculations;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Reniforcment;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using System.Runtime.CompilerServices;
using Localization;
using Bootstrap;
using LayerSolver;
using ReinforcementDocuments;
using ReinforcementGroups;
using ReinforcementItems;

namespace RoadBedImport
{
	internal class CalculationFileReader
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public CalculationFileReader()
		{
			TypeInitializer.Trigger();
		}

        /// <summary>
        /// Returns the loading stored under the alias for index. Failing that, when both q and p
        /// are given, it builds a new loading under a fresh GUID key, with static, dynamic and C
        /// values derived from q and p; this loading is not added to loadings. It returns null when
        /// ltx reports true or when neither route applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private Loading FindLoading(RoadBedCollection<Loading> loadings, Dictionary<int, string> old_aliaces, int index, double? q, double? p)
        {
			if (ResourceLookup.ltx(0x13BC))
			{
			}
			else
			{
				string aliace;
				if (old_aliaces.TryGetValue(index, out aliace))
				{
					Loading l = loadings[aliace];
					if (l != null)
					{
						return l;
					}
				}
				if (p != null && q != null)
				{
					Loading l1 = new Loading(Guid.NewGuid().ToString());

					l1.Name = Resources.sUnknowLoading;
					l1.Description = Resources.sUnknowLoadingDescription;
					l1.P = p.Value;
					l1.Q = q.Value;
					l1.Dstatic = Loading.CalcDstatic(q.Value, p.Value);
					l1.Ddynamic = Loading.CalcDdynamic(q.Value, p.Value);
					l1.C = Loading.CalcC(q.Value);

					return l1;
				}
			}
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ImportFile(string path, ReinforcementDocument document)
        {
			// When ltx returns true, nothing is read and the document is left unchanged.
			if (ResourceLookup.ltx(0x140C))
			{
			}
			else
			{
				StreamReader sr = new StreamReader(path, Encoding.Default);
			// The finally block disposes the reader on every path, including the format and
			// version exceptions below.
			try
			{
				string line = sr.ReadLine();
				// A missing or mismatched first line throws FormatException before the document is
				// touched.
				if (line == null || !line.Equals(ResourceLookup.lty(872906)))
				{
					throw new FormatException();
				}
				// Convert.ToInt32 gives 0 for a null line and throws FormatException on
				// non-numeric text. Versions up to 4 pass, and later blocks are gated on version >
				// 1, > 2 and > 3.
				int version = Convert.ToInt32(sr.ReadLine());
				if (version > 4)
				{
					throw new NotSupportedException();
				}
				// The line is consumed to keep the following reads aligned; its value is not used
				// below, and the same holds for a2.
				string cn = sr.ReadLine();

				// The document is disabled before any values are written, and nothing in this
				// method enables it again.
				document.SetEnabled(false);
				var prj = document.GetSolution();

				var loadings = prj.CreateModule(ResourceLookup.lty(872918)).GetObject<RoadBedCollection<Loading>>();
				var materials = prj.CreateModule(ResourceLookup.lty(872938)).GetObject<RoadBedCollection<Material>>();
				var reductions = prj.CreateModule(ResourceLookup.lty(872960)).GetObject<RoadBedCollection<ReductionFactors>>();
				// The alias tables map old numeric indices to collection keys. Slot 1 keys
				// reduction factors and slot 2 keys materials in the code below.
				var old_aliases = prj.CreateModule(ResourceLookup.lty(872992)).GetObject<Dictionary<int, string>[]>();
				var old_loadings = old_aliases[0];
				var old_reductions = old_aliases[1];
				var old_materials = old_aliases[2];

				GeneralCalculation gc = PavementUtilities.GetGeneralCalculation(document);
				gc.AppendValue(ResourceLookup.lty(873018), (CalculationOptions)19);
				int ival;
				// An integer setting is appended only when its line parses. An unparsable line is
				// still consumed, so the setting is skipped and later fields stay aligned.
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873060), (Province)ival);
				string a2 = sr.ReadLine();
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873080), (Zone)ival);
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873092), (Category)ival);
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873112), (Strips)ival);
				// If its line doesn't parse, type stays at value 0, which still selects the first
				// reduction set below.
				RoadBedType type = (RoadBedType)0;
				if (int.TryParse(sr.ReadLine(), out ival))
				{
					type = (RoadBedType)ival;
					gc.AppendValue(ResourceLookup.lty(873128), type);
				}
				string loadingName = ResourceLookup.lty(873156);
				// Only an explicit 0 switches to the alternate loading name; a missing or
				// different value keeps the default.
				if (int.TryParse(sr.ReadLine(), out ival) && ival == 0)
				{
					loadingName = ResourceLookup.lty(873170);
				}
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873186), (ReliefType)ival);
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873212), (TerraType)ival);
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873236), (EarthBedType)ival);
				gc.AppendValue(ResourceLookup.lty(873268), sr.ReadLine());
				// Float settings follow the same pattern: when StrToFloatNullable returns null,
				// the setting is left out.
				double? temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873294), temp.Value);
				temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873328), temp.Value);
				temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873362), temp.Value);
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873368), ival);
				if (int.TryParse(sr.ReadLine(), out ival))
					gc.AppendValue(ResourceLookup.lty(873374), ival);
				temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873384), temp.Value);
				temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873410), temp.Value);
				temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873436), temp.Value);
				temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (temp.HasValue)
					gc.AppendValue(ResourceLookup.lty(873454), temp.Value);
				LoadingOptions opts = (LoadingOptions)0;
				// Any nonzero flag adds bit 4 to the loading options. Later flags OR further bits
				// into opts2.
				if (int.TryParse(sr.ReadLine(), out ival) && ival != 0)
				{
					opts = opts | (LoadingOptions)4;
				}
				ConstructionOptions opts2 = (ConstructionOptions)0;
				if (int.TryParse(sr.ReadLine(), out ival) && ival != 0)
				{
					opts2 = opts2 | (ConstructionOptions)1;
				}
				// The count defaults to 0 when invalid, giving an empty list. Each layer takes
				// four lines, so a count of 2 consumes 8 lines.
				if (!int.TryParse(sr.ReadLine(), out ival))
					ival = 0;
				List<LayerEntry> asphalt = new List<LayerEntry>(ival);
				LayerEntry layer;
				int parsed;
				for (int I = 0; I < ival; I = I + 1)
				{
					layer = default(LayerEntry);
					layer.Title = sr.ReadLine();
					// Missing numbers become 0.0 and an unparsable material index becomes -1. A
					// layer whose index has no alias is dropped later.
					layer.Thickness = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					layer.Offset = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					if (int.TryParse(sr.ReadLine(), out parsed))
						layer.MaterialIndex = parsed;
                    else
						layer.MaterialIndex = -1;
					asphalt.Add(layer);
				}
				// Each loading entry takes six lines, so a count of 3 consumes 18 lines.
				if (!int.TryParse(sr.ReadLine(), out ival))
					ival = 0;
				List<LoadingEntry> entries = new List<LoadingEntry>(ival);
				LoadingEntry entry;
				for (int I = 0; I < ival; I = I + 1)
				{
					entry = default(LoadingEntry);
					entry.Title = sr.ReadLine();
					entry.Thickness = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					entry.Density = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					entry.Strength = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					entry.Coefficient = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					if (int.TryParse(sr.ReadLine(), out parsed))
						entry.MaterialIndex = parsed;
					else
						entry.MaterialIndex = -1;
					entries.Add(entry);
				}
				ReductionFactors rf = null;
				// The road bed type picks a reduction-factor set. Any other type value leaves rf
				// null.
				switch (type)
				{
				case (RoadBedType)0:
					rf = reductions[ResourceLookup.lty(873490)];
					break;
				case (RoadBedType)1:
					rf = reductions[ResourceLookup.lty(873516)];
					break;
				case (RoadBedType)2:
					rf = reductions[ResourceLookup.lty(873550)];
					break;
				default:
					break;
				}
				IList<IntensityValue> itn = null;
				// The count includes a header pair that is read and thrown away. For example, a
				// count of 4 reads 2 discarded lines and then 3 key/value pairs. Keys missing from
				// rf are skipped.
				if (int.TryParse(sr.ReadLine(), out ival) && rf != null)
				{
					itn = new List<IntensityValue>(rf.Count);
					sr.ReadLine();
					sr.ReadLine();
					for (int I = 1; I < ival; I = I + 1)
					{
						string key = sr.ReadLine();
						double iK = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
						ReductionFactor gRF;
						if (rf.TryGetValue(key, out gRF))
							itn.Add(new IntensityValue(key, gRF, iK));
					}
				}
				else
				{
					// When the count doesn't parse or rf is null, the same lines are read and
					// discarded so later fields stay aligned. An unparsed count leaves ival at 0,
					// so only the two header lines are read.
					sr.ReadLine();
					sr.ReadLine();
					for (int I = 1; I < ival; I = I + 1)
					{
						sr.ReadLine();
						sr.ReadLine();
					}
				}
				if (version > 1)
				{
					if (int.TryParse(sr.ReadLine(), out ival))
						gc.AppendValue(ResourceLookup.lty(873586), ival);
					if (int.TryParse(sr.ReadLine(), out ival) && ival != 0)
					{
						opts2 = opts2 | (ConstructionOptions)2;
					}
					temp = ValueConverter.StrToFloatNullable(sr.ReadLine());
					if (temp.HasValue)
						gc.AppendValue(ResourceLookup.lty(873600), temp.Value);
				}
				if (version > 2)
				{
					// From version 3 on, a mode line (default 1) is followed by six coefficients.
					// Mode 0 replaces rf with a fixed set and rebuilds itn, pairing each factor,
					// keyed through old_reductions by position, with the coefficient at the same
					// position.
					if (!int.TryParse(sr.ReadLine(), out ival))
						ival = 1;
					double[] cM = new double[6];
					cM[0] = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					cM[1] = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					cM[2] = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					cM[3] = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					cM[4] = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					cM[5] = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					if (ival == 0)
					{
						rf = reductions[ResourceLookup.lty(873634)];
						itn = new List<IntensityValue>(6);
						for (int I = 0; I < rf.Count; I = I + 1)
						{
							string key = old_reductions[I];
							ReductionFactor factor = rf[key];
							itn.Add(new IntensityValue(key, factor, cM[I]));
						}
					}
				}
				// rf is stored by its handle, while itn is stored even when it is null.
				if (rf != null)
					gc.AppendValue(ResourceLookup.lty(873658), ((HandledObject)rf).Handle);
				gc.AppendValue(ResourceLookup.lty(873710), itn);
				if (version > 3)
				{
					if (int.TryParse(sr.ReadLine(), out ival) && ival != 0)
					{
						opts2 = opts2 | (ConstructionOptions)4;
					}
				}
				gc.AppendValue(ResourceLookup.lty(873746), opts2);
				Loading loading;
				// If the chosen loading name is absent, bit 8 is added to opts instead of storing
				// a loading. opts is appended afterwards, so the stored value includes that bit.
				if (loadings.TryGetValue(loadingName, out loading))
					gc.AppendValue(ResourceLookup.lty(873790), loading);
				else
					opts = opts | (LoadingOptions)8;
				gc.AppendValue(ResourceLookup.lty(873808), opts);
				// Existing groups are cleared and replaced by a single new group that holds the
				// imported entries.
				document.GetGroups().Clear();
				ReinforcementGroup group = document.GetGroups().AddGroup();
				for (int I = 0; I < entries.Count; I = I + 1)
				{
					LoadingEntry @struct = entries[I];
					Material m = null;
					string materialKey;
					// Each matched material is cloned under its key before use. Entries with no
					// alias, or whose key finds no material, are skipped.
					if (old_materials.TryGetValue(@struct.MaterialIndex, out materialKey))
					{
						m = materials[materialKey];
						if (m != null)
							m = m.Clone(materialKey);
					}
					if (m == null)
						continue;
					ReinforcementItem item = new ReinforcementItem()
					{
						Material = m,
						LayerType = (LayerType)0,
						Thickness = @struct.Density,
						Weight = @struct.Thickness,
						Pitch = @struct.Density,
						Length = @struct.Coefficient,
						Offset = @struct.Strength
					};
					group.Add(item);
				}
				// Roadway layers are built from the group's items, not from entries, so skipped
				// entries are absent. Each layer uses the item's Thickness and Length with a zero
				// last argument.
				List<ConstructionLayer> roadWay = new List<ConstructionLayer>(group.GetCount());
				for (int I = 0; I < group.GetCount(); I = I + 1)
				{
					ReinforcementItem t = group.GetItem(I);
					roadWay.Add(new ConstructionLayer(t.Material, (LayerType)1, t.Thickness, t.Length, 0.0));
				}
				gc.AppendValue(ResourceLookup.lty(873842), roadWay);
				roadWay = new List<ConstructionLayer>(asphalt.Count);
				for (int I = 0; I < asphalt.Count; I = I + 1)
				{
					LayerEntry @struct = asphalt[I];
					Material m = null;
					string materialKey = null;
					if (old_materials.TryGetValue(@struct.MaterialIndex, out materialKey))
					{
						m = materials[materialKey];
						if (m != null)
							m = m.Clone(materialKey);
					}
					if (m == null)
						continue;
					// Asphalt materials get a strength reduction factor of 0.8 on the cloned
					// instance.
					if (m is RoadBedAsphalt)
					{
						((RoadBedAsphalt)m).StrengthReductionFactor = 0.8;
					}
					// Asphalt layers take their thickness and offset from the file, with the
					// middle argument fixed at 0.0.
					ConstructionLayer asph = new ConstructionLayer(m, (LayerType)0, @struct.Thickness, 0.0, @struct.Offset);
					roadWay.Add(asph);
				}
				gc.AppendValue(ResourceLookup.lty(873884), roadWay);
			}
			finally
			{
				if (sr != null)
				{
					((IDisposable)sr).Dispose();
				}
			}
			}
		}

		/// <summary>
		/// Holds one six-line loading entry until materials can be resolved. Fields are read in
		/// this order: title, thickness, density, strength, coefficient, material index.
		/// </summary>
		private struct LoadingEntry
		{
			public string Title;

			public double Thickness;

			public double Density;

			public double Strength;

			public double Coefficient;

			public int MaterialIndex;
		}

		/// <summary>
		/// Holds one four-line asphalt layer, read in this order: title, thickness, offset,
		/// material index.
		/// </summary>
		private struct LayerEntry
		{
			public string Title;

			public double Thickness;

			public double Offset;

			public int MaterialIndex;
		}
    }
}
