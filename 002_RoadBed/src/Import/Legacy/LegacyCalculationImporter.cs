/*
 * Reads a legacy, line-oriented text calculation file into a CalculationSession. Import opens the
 * file and uses its first line to pick a format, and only one format is actually parsed.
 * LoadProjectOdnVersion26 then reads the remaining lines strictly in sequence, one field per
 * ReadLine, and a version number near the top decides which optional blocks are present. Parsed
 * values go into the session's GeneralCalculation through AppendValue, and layer records become
 * reinforcement items in a freshly cleared settings group. Non-fatal problems are collected in the
 * shared errors list during parsing and are shown together in one warning box afterwards.
 */
using System;
using System.Collections.Generic;
using Calculations.Sessions;
using ReinforcementItems;
using ReinforcementGroups;
using System.Text;
using System.IO;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Construction;
using Messages;
using System.Windows.Forms;
using Solutions3;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using LayerSolver;

namespace Import.Legacy
{
	/// <summary>
	/// Per-import state lives in errors, which Import clears first, so one instance can be reused
	/// for several files in turn.
	/// </summary>
	internal class LegacyCalculationImporter
	{
		/// <summary>
		/// Header kinds recognised by OdnVersionDetect; Import parses only Version0.
		/// </summary>
		private enum OdnVersion
		{
			Version0,
			Version1,
			Version2
		}

		/// <summary>
		/// One layer record, read as six consecutive lines: a name, four numbers, and a material
		/// key that is -1 when its line is not an integer.
		/// </summary>
		private struct LoadingRecord
		{
			public string Name;
			public double Length;
			public double Width;
			public double Depth;
			public double Thickness;
			public int MaterialKey;
		}

		/// <summary>
		/// One pavement record from the version &gt; 11 block, read as eighteen lines in field
		/// order; after reading, only Id is used, as a key for skipping matching layer records.
		/// </summary>
		private struct MaterialRecord
		{
			public int Id;
			public double Modulus;
			public double PoissonRatio;
			public double Cohesion;
			public double Friction;
			public double Density;
			public double Strength;
			public double Stiffness;
			public double Cost;
			public double Ratio;
			public double Limit;
			public double Height;
			public double Span;
			public double Offset;
			public int Kind;
			public double Factor;
			public double Reserve;
			public double Weight;
		}

		/// <summary>
		/// Warnings collected while parsing; cleared at the start of each Import and shown together
		/// after a parse that completes.
		/// </summary>
		private List<string> errors;

		/// <summary>
		/// Matches the file's first line to a format by exact string equality; any other header
		/// throws ArgumentOutOfRangeException, which aborts Import before the session is touched.
		/// </summary>
		private OdnVersion OdnVersionDetect(string line)
		{
			if (line == FieldNames.sPictureNumber)
				return OdnVersion.Version1;
			if (line == FieldNames.sRoadBedTemperaturesNumber)
				return OdnVersion.Version0;
			if (line == FieldNames.sAsphaltTemperaturesNumber)
				return OdnVersion.Version2;
			throw new ArgumentOutOfRangeException();
		}

		/// <summary>
		/// Codes outside 0 to 5, including negative ones, fall back to 0.98, the same factor as
		/// code 0.
		/// </summary>
		private double GetRelSoilDensityFactor(int pavementConditions)
		{
			switch (pavementConditions)
			{
				case 0:
					return 0.98;
				case 1:
					return 0.95;
				case 2:
					return 0.90;
				case 3:
					return 0.85;
				case 4:
					return 0.80;
				case 5:
					return 0.70;
				default:
					return 0.98;
			}
		}

		/// <summary>
		/// Parses everything after the header. The stream is a fixed sequence of lines, so every
		/// read, including the discarded ones, must stay in place: adding or removing a ReadLine
		/// shifts all later fields. Fields read with TryParse are skipped when unreadable, but
		/// counts and ids read with int.Parse or Convert.ToInt32 throw and abort the import midway,
		/// after some values have already been appended.
		/// </summary>
		private void LoadProjectOdnVersion26(StreamReader sr, CalculationSession session)
		{
			SolutionBase nonPrimitives = session.GetSolution();
			RoadBedCollection<RoadBed.Calculations.Loadings.Loading> loadings = nonPrimitives.CreateModule("#LOADINGS#").GetObject<RoadBedCollection<RoadBed.Calculations.Loadings.Loading>>();
			RoadBedCollection<Material> materials = nonPrimitives.CreateModule("#MATERIALS#").GetObject<RoadBedCollection<Material>>();
			RoadBedCollection<ReductionFactors> rfs = nonPrimitives.CreateModule("#REDUCTION_FACTORS#").GetObject<RoadBedCollection<ReductionFactors>>();
			// Index 0 maps legacy ground type codes to loading names, index 1 maps positions to
			// intensity factor names, and index 2 maps legacy material codes to material ids.
			Dictionary<int, string>[] gosts_dics = nonPrimitives.CreateModule("#GOSTS_DICTIONARIES#").GetObject<Dictionary<int, string>[]>();
			Dictionary<int, string> old_DodType_dic = gosts_dics[0];
			Dictionary<int, string> new_IntensityKoeffType_dic = gosts_dics[1];
			Dictionary<int, string> new_MaterialType_dic = gosts_dics[2];

			// File format revision. Each later block is present only when version exceeds its
			// threshold; for example, a version 5 file has the version > 4 block but not the
			// drainage block gated by version > 5. Versions above 13 throw before anything is
			// written.
			int version = Convert.ToInt32(sr.ReadLine());

			if (version > 13)
			{
				throw new System.NotSupportedException();
			}

			// Discarded line, read only to keep the following fields aligned.
			sr.ReadLine();
			// The session is unlocked before GeneralCalculation is fetched and written to.
			session.SetLocked(false);
			GeneralCalculation gc = PavementUtilities.GetGeneralCalculation(session);
			// Not changed below, so this same value is the one appended at the end.
			CalculationOptions calculation_options = CalculationOptions.BDDynLoadType;

			int t;
			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sZone, (Zone)t);
			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sTerraType, (TerraType)t);
			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sReliefType, (ReliefType)t);
			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sCategory, (Category)t);
			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sStrips, (Strips)t);
			// Only codes below 3 are accepted for the strip number, and only non-negative codes
			// for the road bed type on the next line; rejected lines are still consumed.
			if (int.TryParse(sr.ReadLine(), out t) && t < 3)
				gc.AppendValue(FieldNames.sStripNumber, (StripNumber)t);
			if (int.TryParse(sr.ReadLine(), out t) && t >= 0)
				gc.AppendValue(FieldNames.sRoadBedType, (RoadBedType)t);
			if (version > 1)
			{
				if (int.TryParse(sr.ReadLine(), out t))
					gc.AppendValue(FieldNames.sRegionDaysNumber, (RegionDaysNumber)t);
				if (int.TryParse(sr.ReadLine(), out t))
					gc.AppendValue(FieldNames.sEarthBedType, (EarthBedType)t);
			}
			double? td = null;
			if (version > 2)
			{
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sTerreMeasurementDepth, td.Value);
			}
			if (version > 3)
			{
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sUroveMeasurementDepth, td.Value);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sUrovePositinError, td.Value);
				if (int.TryParse(sr.ReadLine(), out t))
					gc.AppendValue(FieldNames.sCompactionFactor, (CompactionFactor)t);
			}
			sr.ReadLine();
			// Raw legacy ground type code, -1 when unreadable; it is remapped further down before
			// being used as a key into dictionary 0.
			int odn_ground_type;
			if (!int.TryParse(sr.ReadLine(), out odn_ground_type))
				odn_ground_type = -1;
			td = ValueConverter.StrToFloatNullable(sr.ReadLine());
			if (td != null)
				gc.AppendValue(FieldNames.sMiddleTemperature, td.Value);
			td = ValueConverter.StrToFloatNullable(sr.ReadLine());
			if (td != null)
				gc.AppendValue(FieldNames.sClimateMiddleTemperature, td.Value);
			LoadingOptions loading_options = LoadingOptions.Empty;
			if (int.TryParse(sr.ReadLine(), out t) && t != 0)
				loading_options |= LoadingOptions.IgnoreRfKoefType;

			// User reduction factors from the module collection; their count decides how many
			// intensity lines are read below.
			ReductionFactors rf = rfs[FieldNames.sUserReductionFactors];

			// A missing set, or one without exactly six entries, is replaced by a new set of six
			// default user values. Because the loop below reads one line per entry, this keeps
			// that part of the file at six lines.
			if (rf == null || rf.Count != 6)
			{
				rf = new ReductionFactors(FieldNames.sUserReductionFactors);
				rf.Name = Resources.sDefaultODNReductionFactorsName;
				rf.Add(Resources.sAuto1, new ReductionFactor() { HasUserValue = true, UserValue = 0.005 });
				rf.Add(Resources.sAuto2, new ReductionFactor() { HasUserValue = true, UserValue = 0.2 });
				rf.Add(Resources.sAuto3, new ReductionFactor() { HasUserValue = true, UserValue = 0.7 });
				rf.Add(Resources.sAuto4, new ReductionFactor() { HasUserValue = true, UserValue = 1.25 });
				rf.Add(Resources.sAuto5, new ReductionFactor() { HasUserValue = true, UserValue = 0.7 });
				rf.Add(Resources.sAuto6, new ReductionFactor() { HasUserValue = true, UserValue = 1.5 });
			}

			gc.AppendValue(FieldNames.sRfKoeftypes, rf.Handle);

			// Entry names come by position from dictionary 1, so it needs keys 0 to rf.Count - 1;
			// an unreadable value becomes 0.
			List<IntensityValue> IntensityKoeffs = new List<IntensityValue>(rf.Count);
			for (int i = 0; i < rf.Count; i++)
			{
				string name = new_IntensityKoeffType_dic[i];
				ReductionFactor value = rf[name];
				IntensityKoeffs.Add(new IntensityValue(name, value, ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault()));
			}
			if (int.TryParse(sr.ReadLine(), out t) && t != 0)
				loading_options |= LoadingOptions.TransportOnly;
			gc.AppendValue(FieldNames.sIntensityKoefs, IntensityKoeffs);
			td = ValueConverter.StrToFloatNullable(sr.ReadLine());
			if (td != null)
				gc.AppendValue(FieldNames.sDirectIntensity, td.Value);
			td = ValueConverter.StrToFloatNullable(sr.ReadLine());
			if (td != null)
				gc.AppendValue(FieldNames.sOppositeIntensity, td.Value);

			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sGorizDistrNumber, t);
			if (int.TryParse(sr.ReadLine(), out t))
				gc.AppendValue(FieldNames.sVertDistrNumber, t);
			if (int.TryParse(sr.ReadLine(), out t) && t != 0)
				loading_options |= LoadingOptions.UseFailurePercent;
			td = ValueConverter.StrToFloatNullable(sr.ReadLine());
			if (td != null)
				gc.AppendValue(FieldNames.sFailurePercent, td);
			// Layer count; int.Parse throws on a non-numeric line. Each layer then takes six
			// lines, so np = 3 consumes 18 lines.
			int np = int.Parse(sr.ReadLine());
			List<LoadingRecord> roadBasements = new List<LoadingRecord>(np);

			for (int i = 0; i < np; i++)
			{
				LoadingRecord p = new LoadingRecord();
				p.Name = sr.ReadLine();
				p.Length = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
				p.Width = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
				p.Depth = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
				p.Thickness = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
				if (int.TryParse(sr.ReadLine(), out t))
					p.MaterialKey = t;
				else
					p.MaterialKey = -1;
				roadBasements.Add(p);
			}
			if (version > 4)
			{
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sRelativeHumidity, td.Value);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sSoilHumidity, td.Value);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sMoistureCoeff, td.Value);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sAsphaltTemperature, td.Value);
				// Each flag line sets one bit when it holds a nonzero integer; if both are unset,
				// 0 is appended.
				ArrangementsType arr_types = 0;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					arr_types |= ArrangementsType.SoilHumWetLevel;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					arr_types |= ArrangementsType.HotClimateB3;
				gc.AppendValue(FieldNames.sArrangementsType, arr_types);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sHotClimateConsN, td.Value);
				// Unlike most fields here, an unreadable value is appended as 0 instead of being
				// skipped; the three height and depth fields in the next block behave the same
				// way.
				gc.AppendValue(FieldNames.sCoeffAbCb, ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault());
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sCoeffD1, td.Value);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sCoeffVd1, td.Value);
				if (int.TryParse(sr.ReadLine(), out t))
					gc.AppendValue(FieldNames.sChoiceOfDefaultIntersection, (CrossRoadType)t);
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sShouldersDirectTemperature, td.Value);
			}

			if (version > 5)
			{
				DrainageType drainage_type = DrainageType.Empty;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					drainage_type |= DrainageType.Side;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					drainage_type |= DrainageType.Middle;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					drainage_type |= DrainageType.Drainage;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					drainage_type |= DrainageType.Pipes;
				gc.AppendValue(FieldNames.sDrainageType, drainage_type);
				gc.AppendValue(FieldNames.sShouldersHeight, ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault());
				gc.AppendValue(FieldNames.sDitchHeight, ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault());
				gc.AppendValue(FieldNames.sDitchDepth, ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault());
			}
			if (version > 6)
			{
				gc.AppendValue(FieldNames.sProjectName, sr.ReadLine());
				gc.AppendValue(FieldNames.sSectionNumber, sr.ReadLine());
			}
			if (version > 8)
			{
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sReliabilityFactor, td.Value);
			}
			// Stays 0 for files up to version 9 and also when its line is unreadable.
			int isGOST55379_4 = 0;
			if (version > 9)
			{
				if (!int.TryParse(sr.ReadLine(), out isGOST55379_4))
					isGOST55379_4 = 0;
			}

			// Remaps the ground code. With flag 0 and version below 8, the code is incremented, so
			// raw 2 in a version 7 file becomes 3 and an unreadable -1 becomes 0. With a nonzero
			// flag, 5 is added, so raw 2 becomes 7.
			if (isGOST55379_4 == 0)
			{
				if (version < 8)
					++odn_ground_type;
			}
			else
				odn_ground_type += 5;
			ConstructionOptions construction_options = ConstructionOptions.Empty;
			if (version > 10)
			{
				sr.ReadLine();
				// Selector values 0, 1 and 2 each add one stick determination option; any other
				// value adds none.
				if (int.TryParse(sr.ReadLine(), out t))
				{
					if (t == 0)
						construction_options |= ConstructionOptions.BDStickDeterminationByType;
					if (t == 1)
						construction_options |= ConstructionOptions.BDStickDeterminationByPercentageOfTimeOfScattering;
					if (t == 2)
						construction_options |= ConstructionOptions.BDStickDeterminationByStrnPercentagecheckability;
				}
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					construction_options |= ConstructionOptions.UseFailurePercent;
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					construction_options |= ConstructionOptions.UseReliabilityFactor;
				td = ValueConverter.StrToFloatNullable(sr.ReadLine());
				if (td != null)
					gc.AppendValue(FieldNames.sReliabilityFactor, td.Value);
				if (int.TryParse(sr.ReadLine(), out t) && t != 0)
					construction_options |= ConstructionOptions.UseEdgeRutting;
			}

			Dictionary<int, MaterialRecord> pavments = new Dictionary<int, MaterialRecord>();
			// Pavement records are keyed by Id, so a later duplicate replaces an earlier one. The
			// second list that follows has five lines per entry and is read only to skip it; np =
			// 2 discards 10 lines.
			if (version > 11)
			{
				np = Convert.ToInt32(sr.ReadLine());
				for (int i = 0; i < np; i++)
				{
					MaterialRecord p = new MaterialRecord();
					p.Id = Convert.ToInt32(sr.ReadLine());
					p.Modulus = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.PoissonRatio = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Cohesion = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Friction = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Density = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Strength = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Stiffness = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Cost = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Ratio = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Limit = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Height = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Span = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Offset = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Kind = Convert.ToInt32(sr.ReadLine());
					p.Factor = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Reserve = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					p.Weight = ValueConverter.StrToFloatNullable(sr.ReadLine()).GetValueOrDefault();
					pavments[p.Id] = p;
				}
				sr.ReadLine();
				np = Convert.ToInt32(sr.ReadLine());
				for (int i = 0; i < np; i++)
				{
					sr.ReadLine();
					sr.ReadLine();
					sr.ReadLine();
					sr.ReadLine();
					sr.ReadLine();
				}
			}

			CalculationType calc_type = CalculationType.Undefined;
			if (version > 12)
			{
				if (int.TryParse(sr.ReadLine(), out t))
					calc_type = (CalculationType)t;
				if (int.TryParse(sr.ReadLine(), out t))
				{
					// A zero on this line adds TransportOnly only for traffic calculations; the
					// line is consumed either way.
					if (calc_type == CalculationType.Traffic)
					{
						if (t == 0)
							loading_options |= LoadingOptions.TransportOnly;
					}
				}
				if (int.TryParse(sr.ReadLine(), out t) && t > 0)
					construction_options |= ConstructionOptions.UseStrnFactor;
				// With a defined calculation type, ground code 0 becomes 1 and every other code
				// becomes Int32.MaxValue, so the lookup below finds a name only if dictionary 0
				// has that key.
				if (calc_type != CalculationType.Undefined)
				{
					if (odn_ground_type == 0)
						odn_ground_type = 1;
					else
						odn_ground_type = Int32.MaxValue;
				}
			}

			Loading loading = null;
			string loadingName;
			// The code resolves to a name through dictionary 0 and then to a loading by name; the
			// two listed names also queue a warning that Import shows at the end.
			if (old_DodType_dic.TryGetValue(odn_ground_type, out loadingName))
			{
				if (loadingName.Equals(RoadBed.Properties.Resources.D9_GostValueName, StringComparison.InvariantCultureIgnoreCase) ||
					 loadingName.Equals(RoadBed.Properties.Resources.D9_BOGostValueName, StringComparison.InvariantCultureIgnoreCase))
				{
					errors.Add(RoadBed.Properties.Resources.sOldGostLoadingReplace);
				}
				loading = loadings[loadingName];
			}

			// Without a resolved loading, the calculation falls back to loading coefficients and
			// no sLoading value is appended.
			if (loading == null)
				loading_options |= LoadingOptions.UseLoadingKoefficients;
			else
				gc.AppendValue(FieldNames.sLoading, loading);

			gc.AppendValue(FieldNames.sCalculationType, calc_type);
			gc.AppendValue(FieldNames.sLoadingOptions, loading_options);
			gc.AppendValue(FieldNames.sCalculationOptions, calculation_options);

			// Existing settings are cleared and replaced by a single group named with variant
			// index 1.
			session.GetSettings().Clear();
			ReinforcementGroup container = session.GetSettings().AddGroup();
			container.SetName(string.Format(Resources.sDefaultVariantName, 1));
			for (int i = 0; i < roadBasements.Count; i++)
			{
				LoadingRecord tmpp = roadBasements[i];
				Material m = null;
				MaterialRecord rm;
				// Layer records whose material key matches a pavement id read above are skipped.
				// Other records need a key in dictionary 2 and a matching material, otherwise they
				// add no item and no warning.
				if (pavments.TryGetValue(tmpp.MaterialKey, out rm))
					continue;
				string materialId;
				if (new_MaterialType_dic.TryGetValue(tmpp.MaterialKey, out materialId))
				{
					m = materials[materialId];
					if (m != null)
						m = m.Clone(materialId);
				}
				if (m != null)
				{
					if (m is RoadBedAsphalt)
						((RoadBedAsphalt) m).StrengthReductionFactor = 0.8;

					container.Add(
						new ReinforcementItem()
						{
							Material = m,
							LayerType = LayerType.AsphaltConcreteLayer,
							Thickness = tmpp.Width,
							Weight = tmpp.Length,
							Pitch = tmpp.Width,
							Length = tmpp.Thickness,
							Offset = tmpp.Depth
						});
				}
			}
			// One construction layer per item, in group order, built from each item's Thickness
			// and Length with 0.0 as the last argument.
			List<ConstructionLayer> construction_layer_options = new List<ConstructionLayer>(container.GetCount());
			for (int i = 0; i < container.GetCount(); i++)
			{
				ReinforcementItem value = container.GetItem(i);
				construction_layer_options.Add(new ConstructionLayer(value.Material, LayerType.AsphaltConcreteLayer, value.Thickness, value.Length, 0.0));
			}

			gc.AppendValue(FieldNames.sConstructionOptions, construction_options);
			gc.AppendValue(FieldNames.sConstructionLayerOptions, construction_layer_options);
		}

		/// <summary>
		/// Entry point: detects the format, parses it into the session, then shows any collected
		/// warnings.
		/// </summary>
		public void Import(string fileName, CalculationSession session)
		{
			// Clearing first keeps warnings from a previous file out of this import.
			errors.Clear();

			// Uses the platform's default encoding; the finally block disposes the reader on every
			// path, including the exceptions for unsupported headers.
			StreamReader sr = new StreamReader(fileName, Encoding.Default);
			try
			{
				OdnVersion odn_version = OdnVersionDetect(sr.ReadLine());

				switch (odn_version)
				{
					case OdnVersion.Version0:
						LoadProjectOdnVersion26(sr, session);
						break;
					case OdnVersion.Version1:
						// Version1 and Version2 headers are recognised but not parsed; both fail
						// with FormatException.
						throw new FormatException();
					case OdnVersion.Version2:
						throw new FormatException();
				}
				// Warnings are shown only when parsing completes; if an exception is thrown, the
				// collected warnings are not displayed.
				if (errors.Count > 0)
				{
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < errors.Count; i++)
					{
						sb.AppendLine(errors[i]);
					}
					MessageBoxes.ShowMessageWithOptions(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			finally
			{
				if (sr != null)
					sr.Dispose();
			}
		}

		/// <summary>
		/// Creates the errors list that Import clears and fills.
		/// </summary>
		public LegacyCalculationImporter()
		{
			errors = new List<string>();
		}
	}
}
