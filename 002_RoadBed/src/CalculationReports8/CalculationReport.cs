/*
 * Turns one CalculationResult into the named values and true/false conditions that a report
 * template reads. The constructor stores the result. The InitalizeValues override calls Clear on
 * DefaultContext and Contexts, then appends values key by key through inherited helpers. Next it
 * decides which geosynthetic table set gets data, once for the plain keys and once for the "_v2"
 * keys. Finally it derives lettered condition flags from the loading options, the calculation type
 * and which keys the result holds. Every branch adds the same set of condition keys, so the
 * template finds each key defined whichever path runs.
 */
namespace CalculationReports8
{
	using RoadBed.FoundationClasses;
	using RoadBed.Reports;
	using RoadBed.Report.Templates;
	using Labels;
	using StrengthReports;

	using Calculations = RoadBed.Calculations;
	using General = RoadBed.Calculations.General;

	/// <summary>
	/// Inherits DefaultContext, Contexts, the Append helpers and the InitalizeValues hook from
	/// ReportValueHelpers; everything written here lands in those inherited contexts.
	/// </summary>
	internal class CalculationReport : ReportValueHelpers
	{
		/// <summary>
		/// Set once by the constructor and read only by InitalizeValues, so the null initializer
		/// never survives construction.
		/// </summary>
		private CalculationResult calcRes = null;

		/// <summary>
		/// Only stores the result; nothing is read or formatted until InitalizeValues runs.
		/// </summary>
		public CalculationReport(CalculationResult data)
		{
			calcRes = data;
		}

		/// <summary>
		/// Forwards to AppendLayerTable on DefaultContext with int.MaxValue, a null double? and
		/// true as fixed arguments. In this class it is called only once, for "Value053".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitalizeValuesFrom(CalculationResult data, string prefix)
			=> AppendLayerTable(DefaultContext, data, prefix, int.MaxValue, default(double?), true);

		/// <summary>
		/// Writes the compaction factor as label text; when the result holds no value under the
		/// prefix, the first member (another version's default Compatison) is written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected static void WriteCompactionFactor(TemplateReportBuilder.Context c, 
			CalculationResult data, string prefix)
		{
			// The same key is used to read the factor and, on the next line, to write its label
			// text, so the template finds the label under the key the calculation used.
			Calculations.General.CompactionFactor v = data.GetValue<Calculations.General.CompactionFactor>(prefix, default(Calculations.General.CompactionFactor));
			c.Values.AppendValue(prefix, ReportLabels.CompactionFactorText(v));
		}

		/// <summary>
		/// Binds the static writer to DefaultContext, so InitalizeValues can call it like the other
		/// instance helpers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void AddCompactionFactor(CalculationResult data, string prefix)
		{
			WriteCompactionFactor(DefaultContext, data, prefix);
		}

		//
		// Функция устанавливает все необходимые поля для формирования отчета.
		//
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void InitalizeValues()
		{
			RoadBed.FoundationClasses.CalculationResult data = this.calcRes;
			// Both Clear calls come before any append or Conditions.Add, so each key below is
			// written into a freshly cleared state on every run.
			DefaultContext.Clear();
			Contexts.Clear();

			// Each table key gets a pair of texts, one for success and one for failure. The keys
			// on this line and the next two, plus the "Табл3_Ф"–"Табл5_Ф" and "ТаблА" keys further
			// down, use the general pair.
			AppendBoolValueFromResult(data, "Табл12_Ф", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
			AppendBoolValueFromResult(data, "Табл1_Ф", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
			AppendBoolValueFromResult(data, "Табл2_Ф", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

			// "Табл14_Ф" through "Табл19_Ф" use the drainage text pair instead of the general one.
			AppendBoolValueFromResult(data, "Табл14_Ф", ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
			AppendBoolValueFromResult(data, "Табл16_Ф", ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
			AppendBoolValueFromResult(data, "Табл18_Ф", ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
			AppendBoolValueFromResult(data, "Табл19_Ф", ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
			// "Табл21_Ф" is the only key here paired with the frost texts.
			AppendBoolValueFromResult(data, "Табл21_Ф", ReportProperties.sFrostCalculationDone, ReportProperties.sFrostCalculationFailed);

			AppendBoolValueFromResult(data, "Табл3_Ф", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
			AppendBoolValueFromResult(data, "Табл4_Ф", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
			AppendBoolValueFromResult(data, "Табл5_Ф", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

			AppendBoolValueFromResult(data, "ТаблА", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

			// The trailing integer is a per-key argument passed straight to the helper. Most keys
			// pass 2, and a few pass 3 or 5.
			AppendFloatValueFromResult(data, "Value001", 2);
			AppendFloatValueFromResult(data, "Value002", 2);
			AppendFloatValueFromResult(data, "Value003", 2);
			AppendFloatValueFromResult(data, "Value004", 2);
			AppendFloatValueFromResult(data, "Value005", 3);
			AppendIntValueFromResult(data, "Value006");
			AppendFloatValueFromResult(data, "Value007", 2);
			AppendFloatValueFromResult(data, "Value008", 2);
			AppendDrainageTypeFromResult(data, "Value009");
			AppendStringValueFromResult(data, "Value010");
			AppendStringValueFromResult(data, "Value011");
			AppendFloatValueFromResult(data, "Value012", 2);
			AppendCalculationOptionsFromResult(data, "Value013");
			AppendConstructionOptionsFromResult(data, "Value014");
			AppendFloatValueFromResult(data, "Value015", 2);
			AppendFloatValueFromResult(data, "Value016", 2);
			AppendLoadingDetailsFromResult(data, "Value017");
			// One call fills three keys at once, unlike the single-key helpers around it.
			AppendIntensityTableFromResult(data, "Value018", "Value019", "Value020");
			AppendStripsFromResult(data, "Value021");
			AppendStripNumberFromResult(data, "Value022");
			AppendRegionDaysNumberFromResult(data, "Value023");
			AppendCategoryFromResult(data, "Value024");
			AppendRoadBedTypeFromResult(data, "Value025");
			AppendFloatValueFromResult(data, "Value026", 2);
			AppendIntValueFromResult(data, "Value027");
			AppendIntValueFromResult(data, "Value028");
			AppendZoneFromResult(data, "Value029");
			AppendTerraTypeFromResult(data, "Value030");
			AppendReliefTypeFromResult(data, "Value031");
			AppendEarthBedTypeFromResult(data, "Value032");
			AppendFloatValueFromResult(data, "Value033", 2);
			AppendFloatValueFromResult(data, "Value034", 3);
			AppendFloatValueFromResult(data, "Value035", 2);
			AppendFloatValueFromResult(data, "Value036", 2);
			AppendArrangementsTypeFromResult(data, "Value037");
			AppendFloatValueFromResult(data, "Value038", 2);
			AppendFloatValueFromResult(data, "Value039", 2);
			AppendFloatValueFromResult(data, "Value040", 2);
			AppendFloatValueFromResult(data, "Value041", 2);
			AppendFloatValueFromResult(data, "Value042", 2);
			AppendFloatValueFromResult(data, "Value043", 2);
			AppendFloatValueFromResult(data, "Value044", 2);
			AppendFloatValueFromResult(data, "Value045", 2);
			AppendFloatValueFromResult(data, "Value046", 2);
			AppendCrossRoadTypeFromResult(data, "Value047");
			AppendFloatValueFromResult(data, "Value048", 2);
			AppendFloatValueFromResult(data, "Value049", 2);
			AppendFloatValueFromResult(data, "Value050", 2);
			// Writes through the static WriteCompactionFactor path rather than an inherited Append
			// helper.
			AddCompactionFactor(data, "Value051");
			AppendConstructionTypeFromResult(data, "Value052");
			// The only layer table in the report, routed through InitalizeValuesFrom.
			InitalizeValuesFrom(data, "Value053");
			AppendFloatValueFromResult(data, "Value054", 2);
			AppendFloatValueFromResult(data, "Value055", 5);
			AppendFloatValueFromResult(data, "Value056", 2);
			AppendFloatValueFromResult(data, "Value057", 2);
			AppendFloatValueFromResult(data, "Value058", 2);
			AppendFloatValueFromResult(data, "Value059", 2);
			AppendFloatValueFromResult(data, "Value060", 2);
			AppendFloatValueFromResult(data, "Value061", 2);
			AppendFloatValueFromResult(data, "Value062", 2);
			AppendFloatValueFromResult(data, "Value063", 2);
			AppendFloatValueFromResult(data, "Value064", 2);
			AppendFloatValueFromResult(data, "Value065", 5);
			AppendFloatValueFromResult(data, "Value066", 2);
			AppendFloatValueFromResult(data, "Value067", 2);
			AppendFloatValueFromResult(data, "Value068", 2);
			AppendFloatValueFromResult(data, "Value069", 2);
			AppendFloatValueFromResult(data, "Value070", 2);
			AppendFloatValueFromResult(data, "Value071", 2);
			AppendFloatValueFromResult(data, "Value072", 2);
			AppendFloatValueFromResult(data, "Value073", 2);
			AppendFloatValueFromResult(data, "Value074", 2);
			AppendFloatValueFromResult(data, "Value075", 5);
			AppendFloatValueFromResult(data, "Value076", 2);
			AppendFloatValueFromResult(data, "Value077", 2);
			AppendFloatValueFromResult(data, "Value078", 2);
			AppendFloatValueFromResult(data, "Value079", 2);
			AppendFloatValueFromResult(data, "Value080", 2);
			AppendFloatValueFromResult(data, "Value081", 2);
			AppendFloatValueFromResult(data, "Value082", 2);
			AppendFloatValueFromResult(data, "Value083", 2);
			AppendFloatValueFromResult(data, "Value084", 2);
			AppendFloatValueFromResult(data, "Value085", 5);
			AppendFloatValueFromResult(data, "Value086", 2);
			AppendFloatValueFromResult(data, "Value087", 2);
			AppendFloatValueFromResult(data, "Value088", 2);
			AppendFloatValueFromResult(data, "Value089", 2);
			AppendIntValueFromResult(data, "Value090");
			AppendFloatValueFromResult(data, "Value091", 2);
			AppendFloatValueFromResult(data, "Value092", 2);
			AppendFloatValueFromResult(data, "Value093", 2);
			AppendFloatValueFromResult(data, "Value094", 2);
			AppendFloatValueFromResult(data, "Value095", 2);
			AppendFloatValueFromResult(data, "Value096", 2);
			AppendFloatValueFromResult(data, "Value097", 2);
			AppendFloatValueFromResult(data, "Value098", 2);
			AppendFloatValueFromResult(data, "Value099", 2);
			AppendFloatValueFromResult(data, "Value100", 2);
			AppendDeformTableFromResult(data, "Value101");
			AppendSummTableFromResult(data, "Value102");
			AppendFloatValueFromResult(data, "Value103", 3);
			AppendFloatValueFromResult(data, "Value104", 2);
			AppendFloatValueFromResult(data, "Value105", 2);
			AppendFloatValueFromResult(data, "Value106", 2);
			AppendFloatValueFromResult(data, "Value107", 2);
			AppendFloatValueFromResult(data, "Value108", 2);
			AppendFloatValueFromResult(data, "Value109", 2);

			// Read once here and reused by the "_v2" block below. If the key is missing it falls
			// back to None, which fails the UseNewApproachForBases test.
			Calculations.General.CalculationOptions calcOpts = data.GetValue<Calculations.General.CalculationOptions>("ТаблВ.ЗнениеОпцииОсадкаТелаНасыпи", Calculations.General.CalculationOptions.None);
			Calculations.Strength.GeosynteticValues geoVals = data.GetValue<Calculations.Strength.GeosynteticValues>(
				"ТаблВ.ThicknessOfGeosinteticsH_geo_Z_and_Zzerno", null);
			// Without geosynthetic data, both table kinds are still called, with null, so their
			// keys exist either way.
			if (geoVals != null)
			{
				// The masked test is true only when every bit of UseNewApproachForBases is set in
				// calcOpts. For example, with None it is false and the data goes to the simple
				// tables.
				if ((calcOpts & Calculations.General.CalculationOptions.UseNewApproachForBases) == Calculations.General.CalculationOptions.UseNewApproachForBases)
				{
					// Exactly one of the two table kinds receives geoVals; the other gets null
					// under its own suffix.
					AppendGeosyntheticTables(DefaultContext, geoVals, "_ПравилоОсадкиТелаНасыпи");
					AppendGeosyntheticSimpleTables(DefaultContext, null, "_ПравилоОсадкиОснован");
				}
				else
				{
					// Here the order is reversed: the simple tables are written before the full
					// tables.
					AppendGeosyntheticSimpleTables(DefaultContext, geoVals, "_ПравилоОсадкиОснован");
					AppendGeosyntheticTables(DefaultContext, null, "_ПравилоОсадкиТелаНасыпи");
				}
			}
			else
			{
				AppendGeosyntheticTables(DefaultContext, null, "_ПравилоОсадкиТелаНасыпи");
				AppendGeosyntheticSimpleTables(DefaultContext, null, "_ПравилоОсадкиОснован");
			}

			AppendFloatValueFromResult(data, "Value110", 2);
			AppendFloatValueFromResult(data, "Value111", 2);
			AppendFloatValueFromResult(data, "Value112", 2);
			AppendFloatValueFromResult(data, "Value113", 2);
			AppendFloatValueFromResult(data, "Value114", 3);
			AppendFloatValueFromResult(data, "Value115", 3);
			AppendFloatValueFromResult(data, "Value116", 3);
			AppendFloatValueFromResult(data, "Value117", 2);
			this.AddEqualityConditionFromResult<bool>(data, "Value118", "Value119", true);
			AppendFloatValueFromResult(data, "Value120", 2);
			AppendFloatValueFromResult(data, "Value121", 2);
			AppendFloatValueFromResult(data, "Value122", 2);
			AppendFloatValueFromResult(data, "Value123", 2);
			AppendFloatValueFromResult(data, "Value124", 2);
			AppendFloatValueFromResult(data, "Value125", 2);
			AppendFloatValueFromResult(data, "Value126", 2);
			AppendFloatValueFromResult(data, "Value127", 2);
			AppendFloatValueFromResult(data, "Value128", 2);
			AppendFloatValueFromResult(data, "Value129", 2);
			AppendFloatValueFromResult(data, "Value130", 2);
			AppendFloatValueFromResult(data, "Value131", 2);
			AppendFloatValueFromResult(data, "Value132", 2);
			AppendFloatValueFromResult(data, "Value133", 2);
			AppendFloatValueFromResult(data, "Value134", 2);
			AppendFloatValueFromResult(data, "Value135", 2);
			AppendFloatValueFromResult(data, "Value136", 2);
			AppendFloatValueFromResult(data, "Value137", 2);
			AppendDeformTableFromResult(data, "Value138");
			AppendFloatValueFromResult(data, "Value139", 2);
			AppendFloatValueFromResult(data, "Value140", 2);
			AppendFloatValueFromResult(data, "Value141", 2);
			AppendFloatValueFromResult(data, "Value142", 2);
			AppendFloatValueFromResult(data, "Value143", 2);

			// Reuses geoVals for a second key and reuses calcOpts from the first read, so both
			// blocks follow the same approach flag.
			geoVals = data.GetValue<Calculations.Strength.GeosynteticValues>("ТаблВ.ThicknessOfGeosinteticsH_geo_Z_and_Zzerno_v2", null);
			if (geoVals != null)
			{
				if ((calcOpts & Calculations.General.CalculationOptions.UseNewApproachForBases) == Calculations.General.CalculationOptions.UseNewApproachForBases)
				{
					// Mirrors the earlier selection, but with "_v2" suffixes, so the two sets of
					// keys never overlap.
					AppendGeosyntheticTables(DefaultContext, geoVals, "_ПравилоОсадкиТелаНасыпи_v2");
					AppendGeosyntheticSimpleTables(DefaultContext, null, "_ПравилоОсадкиОснован_v2");
				}
				else
				{
					AppendGeosyntheticSimpleTables(DefaultContext, geoVals, "_ПравилоОсадкиОснован_v2");
					AppendGeosyntheticTables(DefaultContext, null, "_ПравилоОсадкиТелаНасыпи_v2");
				}
			}
			else
			{
				AppendGeosyntheticTables(DefaultContext, null, "_ПравилоОсадкиТелаНасыпи_v2");
				AppendGeosyntheticSimpleTables(DefaultContext, null, "_ПравилоОсадкиОснован_v2");
			}

			AppendFloatValueFromResult(data, "Value144", 2);
			AppendFloatValueFromResult(data, "Value145", 2);
			AppendFloatValueFromResult(data, "Value146", 2);
			AppendFloatValueFromResult(data, "Value147", 2);
			AppendDisplacementTables(data, "Value148", "Value149");
			AppendFloatValueFromResult(data, "Value150", 2);
			AppendDisplacementTables(data, "Value151", "Value152");
			AppendResultTableFromResult(data, "Value153", "Value154");
			AppendStringValueFromResult(data, "Value155");

			// If the key is missing, the value is None, so both the Dynamic and Repeated tests
			// below come out false.
			General.LoadingOptions loadOpts = data.GetValue<General.LoadingOptions>("Value156", General.LoadingOptions.None);
			DefaultContext.Values.AppendValue("Value157", ReportLabels.LoadingOptionsText(loadOpts));
			// Defaults to Design, so a result without this key takes the Design branch for the L
			// conditions and, further down, sets O2 rather than O3.
			General.CalculationType calcType = data.GetValue<General.CalculationType>("Value158", General.CalculationType.Design);
			bool isDynamic;
			bool isRepeated;
			// For Design, L1–L4 come from the flags and L5–L6 are false. For any other type, L1–L4
			// are false and L5–L6 depend on the type.
			if (calcType == General.CalculationType.Design)
			{
				// Each flag is a masked equality test, so a combined value such as
				// Dynamic|Repeated sets both.
				isDynamic = (loadOpts & General.LoadingOptions.Dynamic) == General.LoadingOptions.Dynamic;
				isRepeated = (loadOpts & General.LoadingOptions.Repeated) == General.LoadingOptions.Repeated;
				// Example: Dynamic alone gives L1 false, L2 true, L3 false, L4 true.
				// Dynamic|Repeated gives L1 false, L2 false, L3 true, L4 false. L1 and L2 are
				// never both true, and L3 and L4 are always opposite.
				DefaultContext.Conditions.Add("ConditionL1", !isDynamic && !isRepeated);
				DefaultContext.Conditions.Add("ConditionL2", !isRepeated && isDynamic);
				DefaultContext.Conditions.Add("ConditionL3", isRepeated);
				DefaultContext.Conditions.Add("ConditionL4", !isRepeated);
				DefaultContext.Conditions.Add("ConditionL5", false);
				DefaultContext.Conditions.Add("ConditionL6", false);
			}
			else
			{
				// Not Design, so L1–L4 are false whatever the loading flags are.
				DefaultContext.Conditions.Add("ConditionL1", false);
				DefaultContext.Conditions.Add("ConditionL2", false);
				DefaultContext.Conditions.Add("ConditionL3", false);
				DefaultContext.Conditions.Add("ConditionL4", false);
				// Reconstruction turns off all six L conditions.
				if (calcType == General.CalculationType.Reconstruction)
				{
					DefaultContext.Conditions.Add("ConditionL5", false);
					DefaultContext.Conditions.Add("ConditionL6", false);
				}
				else
				{
					// Any remaining type sets exactly one of L5 and L6, depending only on the
					// Dynamic bit; Repeated is not checked here.
					isDynamic = (loadOpts & General.LoadingOptions.Dynamic) == General.LoadingOptions.Dynamic;
					DefaultContext.Conditions.Add("ConditionL5", !isDynamic);
					DefaultContext.Conditions.Add("ConditionL6", isDynamic);
				}
			}

			// H1 is true exactly when "Value159" exists. H2 needs both "Value159" and "Value160".
			if (data.HasValue("Value159"))
			{
				DefaultContext.Conditions.Add("ConditionH1", true);
				AppendFloatValueFromResult(data, "Value159", 3);
				if (data.HasValue("Value160"))
				{
					DefaultContext.Conditions.Add("ConditionH2", true);
					AppendFloatValueFromResult(data, "Value160", 3);
					// Value161–Value164 are appended only when "Value160" exists; their own
					// presence is not tested first.
					AppendFloatValueFromResult(data, "Value161", 3);
					AppendFloatValueFromResult(data, "Value162", 3);
					AppendFloatValueFromResult(data, "Value163", 3);
					AppendFloatValueFromResult(data, "Value164", 3);
				}
				else
				{
					DefaultContext.Conditions.Add("ConditionH2", false);
				}
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionH1", false);
				DefaultContext.Conditions.Add("ConditionH2", false);
			}

			// Plain presence flags, with no value appended.
			DefaultContext.Conditions.Add("ConditionE1", data.HasValue("Value165"));
			DefaultContext.Conditions.Add("ConditionE2", data.HasValue("Value166"));
			DefaultContext.Conditions.Add("ConditionE3", data.HasValue("Value167"));

			// Shared by the lettered blocks below and reassigned in each, so every block tests its
			// own inner key.
			bool hasValue;
			double minValue;
			double maxValue;
			// Pattern for G and the blocks after it: if the outer key is missing, X1 and X2 are
			// both false. If the outer key exists, X1 is true and the inner string is appended
			// when the inner key exists; otherwise X2 is true. X1 and X2 are never both true.
			if (data.HasValue("Value168"))
			{
				hasValue = data.HasValue("Value169");
				if (hasValue)
					AppendStringValueFromResult(data, "Value169");
				DefaultContext.Conditions.Add("ConditionG1", hasValue);
				DefaultContext.Conditions.Add("ConditionG2", !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionG2", false);
				DefaultContext.Conditions.Add("ConditionG1", false);
			}

			// Same pattern as G, plus I3, which can be true only when the outer key exists and the
			// inner key is missing.
			if (data.HasValue("Value170"))
			{
				hasValue = data.HasValue("Value171");
				if (hasValue)
					AppendStringValueFromResult(data, "Value171");
				DefaultContext.Conditions.Add("ConditionI1", hasValue);
				DefaultContext.Conditions.Add("ConditionI2", !hasValue);
				if (hasValue)
				{
					DefaultContext.Conditions.Add("ConditionI3", false);
				}
				else
				{
					minValue = data.GetValue<double>("Value172", 0d);
					maxValue = data.GetValue<double>("Value173", 0d);
					// If either key is missing it reads as 0d. With both missing, 0 >= 0 and 0 <=
					// 0, so I3 is true. For example, min -1 and max 0 gives false, while min 0.5
					// and max -0.2 gives true.
					DefaultContext.Conditions.Add("ConditionI3", minValue >= 0d && maxValue <= 0d);
				}
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionI2", false);
				DefaultContext.Conditions.Add("ConditionI1", false);
				DefaultContext.Conditions.Add("ConditionI3", false);
			}

			if (data.HasValue("Value174"))
			{
				hasValue = data.HasValue("Value175");
				if (hasValue)
					AppendStringValueFromResult(data, "Value175");
				DefaultContext.Conditions.Add("ConditionJ1", hasValue);
				DefaultContext.Conditions.Add("ConditionJ2", !hasValue);
				if (hasValue)
				{
					DefaultContext.Conditions.Add("ConditionJ3", false);
				}
				else
				{
					minValue = data.GetValue<double>("Value172", 0d);
					maxValue = data.GetValue<double>("Value173", 0d);
					DefaultContext.Conditions.Add("ConditionJ3", minValue >= 0d && maxValue <= 0d);
				}
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionJ1", false);
				DefaultContext.Conditions.Add("ConditionJ2", false);
				DefaultContext.Conditions.Add("ConditionJ3", false);
			}

			// Same outer and inner pattern. When the inner key is missing, K3–K6 come from a
			// limit, a cross-road type and the shared min/max test.
			if (data.HasValue("Value176"))
			{
				hasValue = data.HasValue("Value177");
				if (hasValue)
					AppendStringValueFromResult(data, "Value177");
				DefaultContext.Conditions.Add("ConditionK1", hasValue);
				DefaultContext.Conditions.Add("ConditionK2", !hasValue);
				if (hasValue)
				{
					DefaultContext.Conditions.Add("ConditionK3", false);
					DefaultContext.Conditions.Add("ConditionK4", false);
					DefaultContext.Conditions.Add("ConditionK5", false);
					DefaultContext.Conditions.Add("ConditionK6", false);
				}
				else
				{
					// If the key is missing, limit is 0, so the cross-road branch runs.
					double limit = data.GetValue<double>("Value178", 0d);
					// At 10 or more only K5 is true among K3–K5. For example, 10 gives K5 true,
					// while 9.99 lets the cross-road type decide.
					if (limit >= 10d)
					{
						DefaultContext.Conditions.Add("ConditionK3", false);
						DefaultContext.Conditions.Add("ConditionK4", false);
						DefaultContext.Conditions.Add("ConditionK5", true);
					}
					else
					{
						DefaultContext.Conditions.Add("ConditionK5", false);
						// CrossRoadType's values under another model version's names: DifferentLevels is Splayed, SameLevel Ridged.
						General.CrossRoadType crossRoad = data.GetValue<General.CrossRoadType>("Value179", General.CrossRoadType.Splayed);
						// If "Value179" is missing, the default value makes K3 true. A value other
						// than these two leaves both K3 and K4 false.
						DefaultContext.Conditions.Add("ConditionK3", crossRoad == General.CrossRoadType.Splayed);
						DefaultContext.Conditions.Add("ConditionK4", crossRoad == General.CrossRoadType.Ridged);
					}
					// K6 is computed after either limit branch, so it does not depend on the
					// limit.
					minValue = data.GetValue<double>("Value172", 0d);
					maxValue = data.GetValue<double>("Value173", 0d);
					DefaultContext.Conditions.Add("ConditionK6", minValue >= 0d && maxValue <= 0d);
				}
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionK2", false);
				DefaultContext.Conditions.Add("ConditionK1", false);
				DefaultContext.Conditions.Add("ConditionK3", false);
				DefaultContext.Conditions.Add("ConditionK4", false);
				DefaultContext.Conditions.Add("ConditionK5", false);
				DefaultContext.Conditions.Add("ConditionK6", false);
			}

			// Same two-flag pattern as G, with no extra conditions.
			if (data.HasValue("Value180"))
			{
				hasValue = data.HasValue("Value181");
				if (hasValue)
					AppendStringValueFromResult(data, "Value181");
				DefaultContext.Conditions.Add("ConditionM1", hasValue);
				DefaultContext.Conditions.Add("ConditionM2", !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionM1", false);
				DefaultContext.Conditions.Add("ConditionM2", false);
			}

			if (data.HasValue("Value182"))
			{
				hasValue = data.HasValue("Value183");
				if (hasValue)
					AppendStringValueFromResult(data, "Value183");
				// Read whether or not the inner key exists, but used only when it is missing. If
				// "Value184" is missing, the default makes N3 true.
				General.ConstructionType construction = data.GetValue<General.ConstructionType>("Value184", General.ConstructionType.Embankment);
				if (hasValue)
				{
					DefaultContext.Conditions.Add("ConditionN3", false);
					DefaultContext.Conditions.Add("ConditionN4", false);
					DefaultContext.Conditions.Add("ConditionN5", false);
				}
				else
				{
					// Of N3–N5, at most one is true. All three are false if the construction value
					// is none of these three.
					DefaultContext.Conditions.Add("ConditionN3", construction == General.ConstructionType.Embankment);
					DefaultContext.Conditions.Add("ConditionN4", construction == General.ConstructionType.ZeroMark);
					DefaultContext.Conditions.Add("ConditionN5", construction == General.ConstructionType.Cutting);
				}
				DefaultContext.Conditions.Add("ConditionN1", hasValue);
				DefaultContext.Conditions.Add("ConditionN2", !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionN2", false);
				DefaultContext.Conditions.Add("ConditionN3", false);
				DefaultContext.Conditions.Add("ConditionN4", false);
				DefaultContext.Conditions.Add("ConditionN5", false);
				DefaultContext.Conditions.Add("ConditionN1", false);
			}

			// O5 copies the inner-key presence. O4 is false on every path.
			if (data.HasValue("Value185"))
			{
				hasValue = data.HasValue("Value186");
				// With the inner string present, O1–O4 are all false and only O5 is true.
				if (hasValue)
				{
					AppendStringValueFromResult(data, "Value186");
					DefaultContext.Conditions.Add("ConditionO1", false);
					DefaultContext.Conditions.Add("ConditionO2", false);
					DefaultContext.Conditions.Add("ConditionO3", false);
					DefaultContext.Conditions.Add("ConditionO4", false);
				}
				else
				{
					// Uses calcType from the earlier read, so exactly one of O2 and O3 is true.
					// For example, a missing "Value158" gives Design, so O2 is true.
					DefaultContext.Conditions.Add("ConditionO2", calcType == General.CalculationType.Design);
					DefaultContext.Conditions.Add("ConditionO3", calcType != General.CalculationType.Design);
					DefaultContext.Conditions.Add("ConditionO1", true);
					DefaultContext.Conditions.Add("ConditionO4", false);
				}
				DefaultContext.Conditions.Add("ConditionO5", hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionO5", false);
				DefaultContext.Conditions.Add("ConditionO2", false);
				DefaultContext.Conditions.Add("ConditionO3", false);
				DefaultContext.Conditions.Add("ConditionO1", false);
				DefaultContext.Conditions.Add("ConditionO4", false);
			}

			// Same two-flag pattern as G and M.
			if (data.HasValue("Value187"))
			{
				hasValue = data.HasValue("Value188");
				if (hasValue)
					AppendStringValueFromResult(data, "Value188");
				DefaultContext.Conditions.Add("ConditionP1", hasValue);
				DefaultContext.Conditions.Add("ConditionP2", !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionP1", false);
				DefaultContext.Conditions.Add("ConditionP2", false);
			}

			// Last block, again the two-flag pattern; Q1 and Q2 are both false when "Value189" is
			// missing.
			if (data.HasValue("Value189"))
			{
				hasValue = data.HasValue("Value190");
				if (hasValue)
					AppendStringValueFromResult(data, "Value190");
				DefaultContext.Conditions.Add("ConditionQ1", hasValue);
				DefaultContext.Conditions.Add("ConditionQ2", !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("ConditionQ1", false);
				DefaultContext.Conditions.Add("ConditionQ2", false);
			}
		}
	}
}
