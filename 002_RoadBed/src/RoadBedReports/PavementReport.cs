/*
 * Turns one CalculationResult into report data: single values, repeat tables and true/false
 * condition flags in DefaultContext, plus lists of per-layer contexts in Contexts. The constructor
 * only stores the result, and InitalizeValues does all the work, so the result must be supplied
 * before InitalizeValues runs. InitalizeValues first clears both collections, then calls the
 * Append and Add helpers in a fixed sequence. Each helper looks a key up in the result, formats
 * what it finds with ValueConverter or ReportLabels, and stores it under a report key. The later
 * part turns the presence or absence of optional result keys into pairs and groups of flags that
 * choose which text sections appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RoadBed.FoundationClasses;
using RoadBed.Calculations;
using RoadBed.Reports;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Strength;
using StrengthReports;
using Labels;
using Localization;

namespace RoadBedReports
{
    /// <summary>
    /// Builds on ReportValueHelpers and uses its DefaultContext, Contexts and Append helpers. Only
    /// the result held in status is new state here, and it stays the same for the life of the
    /// instance.
    /// </summary>
    class PavementReport : ReportValueHelpers
    {
        /// <summary>
        /// Set once by the constructor and read by InitalizeValues. It is null until then, so
        /// InitalizeValues would fail on its first GetValue call if it ran before construction.
        /// </summary>
        private CalculationResult status = null;

        /// <summary>
        /// A missing code falls back to default(Category), the enum's zero member, so a
        /// Roman-numeral text is written under the code in every case.
        /// </summary>
        protected static void AppendCategoryValue(Context context, CalculationResult status, string code)
        {
           context.Values.AppendValue(code, ReportLabels.CategoryRomanText(status.GetValue<Category>(code, default(Category))));
        }

        /// <summary>
        /// Writes to DefaultContext, which makes it the form InitalizeValues uses for the pavement
        /// category.
        /// </summary>
        protected void AppendCategoryToDefault(CalculationResult status, string code)
        {
            AppendCategoryValue(DefaultContext, status, code);
        }

		/// <summary>
		/// Builds one Context per displacement item and stores the array in Contexts under code1,
		/// so a template can repeat a block once per layer. The list of items comes from code, and
		/// captions come from the shared MODL_CONSTRUCTION_CAPTIONS list. The format string must
		/// hold a {0} placeholder for the safety factor.
		/// </summary>
		private void AppendStrenghtResults(CalculationResult status, string code, string code1, string format)
		{
			var displResult = status.GetValue<IList<SP37_13330_2012_DisplCalculationItem>>(code, null);
			var materialParameters = status.GetValue<IList<MaterialParametersLayer>>("MODL_CONSTRUCTION_CAPTIONS", null);

			// If either list is missing, the else branch stores an empty array under code1. The
			// key is present in both cases, and the per-layer block then repeats zero times.
			if ((displResult != null) && (materialParameters != null))
			{
				var options = status.GetValue<CalculationOptions>("OPTS_MODEL", default(CalculationOptions));
				var contexts = new Context[displResult.Count];

				for (int i = 0; i < displResult.Count; ++i)
				{
					var context = new Context();
					var item = displResult[i];
					// item.Index selects the layer in the captions list, not i. Each Index must be
					// a valid position in materialParameters, or the lookup throws.
					var material = materialParameters[item.Index];

					context.Values.AppendValue("MODL_DISPL_CONSTRUCTION_CAPTION", material.Caption);
					context.Values.AppendValue("MODL_DISPL_E_ON_BOTTOM", ValueConverter.FloatToStr(item.Ev, 2));
					context.Values.AppendValue("MODL_DISPL_E_ON_TOP", ValueConverter.FloatToStr(item.En, 2));
					context.Values.AppendValue("MODL_DISPL_HEIGHT", ValueConverter.FloatToStr(item.Height, 2));
					context.Values.AppendValue("MODL_DISPL_CN", ValueConverter.FloatToStr(item.Cn, 5));
					context.Values.AppendValue("MODL_DISPL_GAMMA", ValueConverter.FloatToStr(item.Gamma, 3));
					// This value is derived, not read. With Ev = 120 and Height = 0.5 it is 120 ×
					// 0.5 = 60, shown with two decimals.
					context.Values.AppendValue("MODL_DISPL_G_TOP", ValueConverter.FloatToStr(item.Ev * item.Height, 2));
					// The same Height as MODL_DISPL_HEIGHT, stored under a second key so the
					// template can print it twice.
					context.Values.AppendValue("MODL_DISPL_HEIGHT_1", ValueConverter.FloatToStr(item.Height, 2));
					context.Values.AppendValue("MODL_DISPL_TAKTIV", ValueConverter.FloatToStr(item.Tactive, 5));
					context.Values.AppendValue("MODL_DISPL_TDOP", ValueConverter.FloatToStr(item.Tpr, 5));
					context.Values.AppendValue("MODL_DISPL_KD", ValueConverter.FloatToStr(item.Kd, 2));
					context.Values.AppendValue("MODL_DISPL_KDOP", ValueConverter.FloatToStr(item.Kpr, 5));
					context.Values.AppendValue("MODL_DISPL_NOPKOEFF", ValueConverter.FloatToStr(item.Kzap, 2));
					context.Values.AppendValue("MODL_DISPL_PHI", ValueConverter.FloatToStr(item.Phi, 3));

					// When the check finished, Kzap rounded to two decimals goes into the {0} slot
					// of format. When it did not, the fixed failure text is shown in its place.
					if (item.CalcDone)
					{
						context.Values.AppendValue("MODL_DISPL_CALC_DONE", string.Format(format, ValueConverter.FloatToStr(item.Kzap, 2)));
					}
					else
					{
						context.Values.AppendValue("MODL_DISPL_CALC_DONE", ReportProperties.sCalculationFailed);
					}
                    
                    //Ev
                    string[] repeatColumn = { "COMRP_TABLE_NUM", "COMRP_TABLE_HEIGHT", 
                                                "COMRP_TABLE_E_MODUL_VALUE","COMRP_TABLE_VALUE"};
                    // Rows are numbered from 1 by q + 1, so a layer with three Ev entries gives
                    // rows 1, 2 and 3. The container is sized to the list, and an empty list gives
                    // an empty table.
                    SimpleRepeatContainer evTables = new SimpleRepeatContainer(repeatColumn, item.EvItems.Count);
                    for (int q = 0; q < item.EvItems.Count; ++q)
                    {
                        SummCalculationItem Repeat = item.EvItems[q];
                        evTables.AppendValues((q + 1).ToString(), ValueConverter.FloatToStr(Repeat.Height, 2), ValueConverter.FloatToStr(Repeat.E, 2), ValueConverter.FloatToStr(Repeat.Value, 3));
                    }
                    context.Tables.Add("MODL_DISPL_TABLE_EV", evTables);
                    
                    //Averagered            
                    SimpleRepeatContainer averageredTables = new SimpleRepeatContainer(repeatColumn, item.EmiddleItems.Count);
                    for (int q = 0; q < item.EmiddleItems.Count; ++q)
                    {
                        SummCalculationItem Repeat = item.EmiddleItems[q];
                        averageredTables.AppendValues((q + 1).ToString(), ValueConverter.FloatToStr(Repeat.Height, 2), ValueConverter.FloatToStr(Repeat.E, 2), ValueConverter.FloatToStr(Repeat.Value, 3));
                    }
                    context.Tables.Add("MODL_DISPL_TABLE_EVMIDDLE", averageredTables);
                    
					// Each slot of contexts is filled in list order, so the array matches
					// displResult one to one.
					contexts[i] = context;
				}

				Contexts.Add(code1, contexts);
			}
			else
			{
				Contexts.Add(code1, new Context[0]);
			}
		}

		/// <summary>
		/// Only stores the result, and nothing is computed here. The report values appear when
		/// InitalizeValues runs.
		/// </summary>
		public PavementReport(CalculationResult statusArg)
			: base()
        {
            status = statusArg;
        }
 
        /// <summary>
        /// Builds one table with a row for each material layer, in list order, and adds it to the
        /// given context under code. For each layer it gathers every strength item whose LayerIndex
        /// equals the layer's position and whose Cryteria is in ConditionKeys. Several matches
        /// stack inside one cell. wearValue is added only to the first layer's height. isDssCalc
        /// changes only the last layer's height cell.
        /// </summary>
        private static void AppendStrenghtResults(Context context, CalculationResult status, string code, string code1, double? wearValue, bool isDssCalc)
        {            
            var strengthItems = status.GetValue<IList<ResultCalculationItem>>(code, null);
			var materialParameters = status.GetValue<IList<MaterialParametersLayer>>("MODL_CONSTRUCTION_CAPTIONS", null);

            if ((strengthItems != null) && (materialParameters != null))
            {
                string[] repeatColumn = new string[]
                {
                    "MODL_CONSTRUCTION_TABLE_NUM", 
                    "MODL_CONSTRUCTION_TABLE_CAPTION", 
                    "MODL_CONSTRUCTION_TABLE_HEIGHT",                     
                    "MODL_CONSTRUCTION_CRYTERIA", 
                    "MODL_CONSTRUCTION_CRYTERIA_MIN", 
                    "MODL_CONSTRUCTION_CRYTERIA_RESULT",
                    "MODL_CONSTRUCTION_CRYTERIA_KPR",
                    "MODL_CONSTRUCTION_CRYTERIA_KRT",
                    "MODL_CONSTRUCTION_CRYTERIA_KZAP"
                };

                // Sized from the number of layers, since each layer gives exactly one row even
                // when no criterion matches it.
                var results = new SimpleRepeatContainer(repeatColumn, materialParameters.Count);

                for (int i = 0; i < materialParameters.Count; ++i)
                {
					var item = materialParameters[i];
                    // The six strings start empty and grow as matches are found. A layer with no
                    // match ends with six empty cells.
                    string cryteria = string.Empty;
                    string minValue = string.Empty;
                    string resultValue = string.Empty;
                    string kprValue = string.Empty;
                    string kprtrValue = string.Empty;
                    string kzapValue = string.Empty;

					// The full strength list is scanned again for every layer. The cost is layers
					// × items, and the row order follows the item order in the list.
					for (int n = 0; n < strengthItems.Count; ++n)
                    {
                        var strengthItem = strengthItems[n];
                        if ((strengthItem.LayerIndex == i) && (ConditionKeys.Contains(strengthItem.Cryteria)))
                        {
                            // A separator goes before every match except the first, and the same
                            // step runs for all six columns so their lines stay aligned. With two
                            // matches A and B each cell holds "A", a newline, then "B", and line
                            // two of every column belongs to B.
                            if (cryteria.Length > 0)
                            {
                                cryteria += Environment.NewLine;
                                minValue += Environment.NewLine;
                                resultValue += Environment.NewLine;
                                kprValue += Environment.NewLine;
                                kprtrValue += Environment.NewLine;
                                kzapValue += Environment.NewLine;                                
                            }

                            cryteria += ReportLabels.ReportSectionName(strengthItem.Cryteria);
                            // The numeric fields are added in their default string form, not
                            // through ValueConverter, so they are not rounded the way the other
                            // report numbers are.
                            minValue += strengthItem.MinValue;
                            resultValue += strengthItem.RealValue;
                            kprValue += strengthItem.Kpr;
                            kprtrValue += strengthItem.Kprtr;
                            kzapValue += strengthItem.Kzap;
                        }
                    }

                    // Only layer 0 takes the wear value. With Height 5 and wear 2 its cell reads
                    // 7, since the height is formatted with no decimals. A null wearValue, as in
                    // the only call here, leaves every height as stored.
                    double height = ((i == 0) && wearValue.HasValue)
                        ? (item.Height + wearValue.Value)
                        : item.Height;

                    string[] row = 
                    {
                        (i + 1).ToString(),
                        item.Caption,
                        ValueConverter.FloatToStr(height, 0),
                        cryteria,
                        minValue,
                        resultValue,
                        kprValue,
                        kprtrValue,
                        kzapValue
                    };

					// A geosynthetic layer always shows fixed text in the height column in place
					// of a number. This check comes first, so a geosynthetic last layer keeps that
					// text even in a DSS calculation.
					if (item.Material is RoadBedGeosynthetics)
					{
						row[2] = "опт.";
					}
					else
					{
						// Only the last row, at position Count − 1, is changed, and only when
						// isDssCalc is set.
						if ((isDssCalc) && (i == materialParameters.Count - 1))
						{
							row[2] = "1,1";
						}
					}

                    results.AppendValues(row);
                }

                // The rows are sorted with SortOrderComparer.Ascending only after all of them are
                // appended, so the shown order may differ from the layer numbering in column one.
                results.Sort(SortOrderComparer.Ascending);

                // The table is stored under code, the same key that supplied the strength list.
                context.Tables.Add(code, results);
            }
        }

        /// <summary>
        /// When the code is missing, CompactionFactor.DefaultValue, member 4 (the other copies write (CompactionFactor)4), is used, so the value is always
        /// written.
        /// </summary>
        private static void AppendCompactionFactorResult(Context context, CalculationResult status, string code)
        {
            var compaction = status.GetValue<CompactionFactor>(code, (CompactionFactor)4);
            context.Values.AppendValue(code, ReportLabels.CompactionFactorAltText(compaction));
        }

        /// <summary>
        /// Writes to DefaultContext, and the fallback from the static form applies unchanged.
        /// </summary>
        private void AppendCompactionFactorResult(CalculationResult status, string code)
        {
            AppendCompactionFactorResult(DefaultContext, status, code);
        }

        /// <summary>
        /// Reads the loading list from code and the reduction factors from codeForward. It builds
        /// one row per loading entry and stores the table under codeBackward. Nothing is added when
        /// either list is missing.
        /// </summary>
        protected static void AddIntensityTable(Context context, CalculationResult status, string code, string codeForward, string codeBackward)
        {
			var forwardLoading = status.GetValue<IList<SP37_13330_2012IntensityValue>>(code, null);
			var reductionFactor = status.GetValue<IList<SP37_13330_2012ReductionFactorValue>>(codeForward, null);

			if ((reductionFactor != null) && (forwardLoading != null))
			{
				string[] repeatColumn = { "COMRP_NORM_PRESSURE_TABLE_RULE", 
                                          "COMRP_NORM_PRESSURE_TABLE_KPR", 
                                          "COMRP_NORM_PRESSURE_TABLE_KOR",
                                          "COMRP_NORM_PRESSURE_TABLE_PCONST", 
                                          "COMRP_NORM_PRESSURE_TABLE_PCALC"}; 
			    
                // The capacity comes from the reduction list, but the loop runs over the loading
                // list and reads reductionFactor[i]. The reduction list must therefore be at least
                // as long as the loading list.
                var pressureTables = new SimpleRepeatContainer(repeatColumn, reductionFactor.Count);
				for(int i = 0; i < forwardLoading.Count; ++i)
				{
					var loadingValue = forwardLoading[i];
					var reduction = reductionFactor[i];

					// The last column is the sum of the two parts. With ForwardResult 0.45 and
					// BackwardResult 0.30 it reads 0.75, while the two factors are shown to four
					// decimals.
					pressureTables.AppendValues(loadingValue.Name, 
                                                ValueConverter.FloatToStr(reduction.ForwardKoeff, 4),
                                                ValueConverter.FloatToStr(reduction.BackwardKoeff, 4),
                                                ValueConverter.FloatToStr(loadingValue.Value, 2),
                                                ValueConverter.FloatToStr(reduction.BackwardResult + reduction.ForwardResult, 2));
				}

				context.Tables.Add(codeBackward, pressureTables);
			}
        }

        /// <summary>
        /// This is the form InitalizeValues calls. Its call passes the KOR key as the factor source
        /// and stores the table under the KPR key.
        /// </summary>
        protected void AddIntensityTableToDefault(CalculationResult status, string code, string codeForward, string codeBackward)
        {
            AddIntensityTable(DefaultContext, status, code, codeForward, codeBackward);
        }

        /// <summary>
        /// Fills the whole report in one pass. Clearing both collections first means a repeated
        /// call rebuilds from empty and does not build on entries left by an earlier run.
        /// </summary>
        protected override void InitalizeValues()
        {
            var Status = status;
            DefaultContext.Clear();
            Contexts.Clear();

            AppendBoolValueFromResult(Status, ResourceLookup.lty(636910), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            AppendBoolValueFromResult(Status, ResourceLookup.lty(636962), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            AppendBoolValueFromResult(Status, ResourceLookup.lty(637014), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            AppendBoolValueFromResult(Status, ResourceLookup.lty(637076), ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(Status, ResourceLookup.lty(637134), ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(Status, ResourceLookup.lty(637184), ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(Status, ResourceLookup.lty(637238), ReportProperties.sFrostCalculationDone, ReportProperties.sFrostCalculationFailed);

			// A false or missing flag gives the failure text. When the flag is set but the DH
			// value is missing, the fallback 0 is formatted into the success text.
			if (status.GetValue<bool>(ResourceLookup.lty(637286), false))
			{
				var dhResult = status.GetValue<double>("COMRP_RESULT_MODUL_DESIGN_MODULE_DH", 0);
				DefaultContext.Values.AppendValue("COMRP_RESULT_MODUL_DESIGN_MODULE_DH", 
					string.Format(ReportProperties.sBendCalculationDone, ValueConverter.FloatToStr(dhResult, 2)));
			}
			else
			{
				DefaultContext.Values.AppendValue("COMRP_RESULT_MODUL_DESIGN_MODULE_DH", ReportProperties.sCalculationFailed);
			}

			// Same pattern as the DH block, using the DX flag, the DX value and the deflection
			// success format.
			if (status.GetValue<bool>(ResourceLookup.lty(637446), false))
			{
				var dxResult = status.GetValue<double>("COMRP_RESULT_MODUL_DESIGN_MODULE_DX", 0);
				DefaultContext.Values.AppendValue("COMRP_RESULT_MODUL_DESIGN_MODULE_DX",
					string.Format(ReportProperties.sDeflectCalculationDone, ValueConverter.FloatToStr(dxResult, 2)));
			}
			else
			{
				DefaultContext.Values.AppendValue("COMRP_RESULT_MODUL_DESIGN_MODULE_DX", ReportProperties.sCalculationFailed);
			}

			AppendBoolValueFromResult(Status, "COMRP_RESULT_STRENGTH_ASPHALT_CONCRETE", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
			AppendBoolValueFromResult(Status, "COMRP_RESULT_STRENGHT_OPTION_WITH_PAVEMENT", ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(637728), 2);
			AppendIntValueFromResult(Status, ResourceLookup.lty(637760));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(637802), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(637870), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(637904), 2);
            // The intensity table goes to DefaultContext under COMRP_RESULT_NORM_PRESSURE_KPR, the
            // third key, with reduction factors read from the KOR key.
            AddIntensityTableToDefault(Status, "COMRP_RESULT_NORM_PRESSURE_RESULT", "COMRP_RESULT_NORM_PRESSURE_KOR", "COMRP_RESULT_NORM_PRESSURE_KPR");
			AppendDrainageTypeFromResult(Status, ResourceLookup.lty(638080));
			AppendStringValueFromResult(Status, ResourceLookup.lty(638110));
			AppendStringValueFromResult(Status, ResourceLookup.lty(638136));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638162), 2);
			AppendCalculationOptionsFromResult(Status, ResourceLookup.lty(638206));
			AppendConstructionOptionsFromResult(Status, ResourceLookup.lty(638248));
			AppendRegionDaysNumberFromResult(Status, ResourceLookup.lty(638292));
			// The category is looked up under the same key it is written to, so the template reads
			// MODL_MATERIAL_PAVEMENT.
			AppendCategoryToDefault(Status, "MODL_MATERIAL_PAVEMENT");
			AppendRoadBedTypeFromResult(Status, ResourceLookup.lty(638352));
			AppendIntValueFromResult(Status, ResourceLookup.lty(638380));
			AppendZoneFromResult(Status, ResourceLookup.lty(638390));
			AppendTerraTypeFromResult(Status, ResourceLookup.lty(638402));
			AppendReliefTypeFromResult(Status, ResourceLookup.lty(638426));
			AppendEarthBedTypeFromResult(Status, ResourceLookup.lty(638452));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638484), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638514), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638550), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638584), 2);
			AppendArrangementsTypeFromResult(Status, ResourceLookup.lty(638622));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638650), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638694), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638738), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638776), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638800), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638838), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638886), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638914), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(638940), 2);
			AppendCrossRoadTypeFromResult(Status, ResourceLookup.lty(638970));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639004), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639042), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639074), 2);

			// The compaction factor is written to DefaultContext under its own code, with the
			// fallback factor when the code is missing.
			AppendCompactionFactorResult(Status, "COMRP_RESULT_COMPACT_ASPHALT_CONCRETE");
			AppendConstructionTypeFromResult(Status, ResourceLookup.lty(639140));

			var Constructions = Status.GetValue<IList<MaterialParametersLayer>>("MODL_CONSTRUCTION_CAPTIONS", null);
            // These flags are always added as false here. No later step in this method sets them
            // again.
            DefaultContext.Conditions.Add("MODL_NO_WEARASPHALTCONCRETE", false);
			DefaultContext.Conditions.Add("MODL_NO_COMPACTION_FACTOR_LEAN_CONCRETE", false);
            DefaultContext.Conditions.Add("MODL_NO_COMPACTION_STABILIZED_MATERIAL", false);
			DefaultContext.Conditions.Add(ResourceLookup.lty(639320), false);

            AppendLayerTable(DefaultContext, Status, "MODL_BUILDING_REGION_NUMBER", 0, null, true);

			AppendFloatValueFromResult(Status, ResourceLookup.lty(639404), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639432), 5);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639460), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639524), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639556), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639590), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639638), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639662), 4);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639686), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639710), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639754), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639832), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639894), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(639966), 5);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640004), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640034), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640064), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640092), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640136), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640156), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640196), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640270), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640328), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640396), 5);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640430), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640456), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640480), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640506), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640546), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640600), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640622), 2);
			AppendIntValueFromResult(Status, ResourceLookup.lty(640650));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640676), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640720), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640766), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640802), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640852), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640932), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(640974), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641038), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641110), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641136), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641168), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641198), 2);
			AppendIntValueFromResult(Status, ResourceLookup.lty(641240));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641280), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641296), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641320), 4);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641338), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641356), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641372), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641390), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641408), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641426), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641458), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641476), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641498), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641522), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641550), 2);
			AppendSummTableFromResult(Status, ResourceLookup.lty(641576));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641600), 2);
			AppendSummTableFromResult(Status, ResourceLookup.lty(641632));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641662), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641682), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641704), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641728), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641746), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641772), 2);
			AppendSummTableFromResult(Status, ResourceLookup.lty(641814));
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641844), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641896), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641938), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641968), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(641998), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642024), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642056), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642092), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642120), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642152), 3);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642178), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642208), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642236), 2);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642262), 4);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642290), 4);
			AppendFloatValueFromResult(Status, ResourceLookup.lty(642318), 4);

			// Fills Contexts under COMRP_RESULT_NORM_DISPL_UNBOUND_MATERIAL, so the per-layer
			// displacement blocks exist even when the result has no displacement list.
			AppendStrenghtResults(Status, "COMRP_RESULT_NORM_DISPL_ASPHALT_CONCRETE", "COMRP_RESULT_NORM_DISPL_UNBOUND_MATERIAL", ReportProperties.sDisplCalculationDone);
			// No wear value is passed, and the DSS flag follows the loading option. In a DSS
			// calculation the last layer's height cell, unless it is a geosynthetic, reads "1,1".
			AppendStrenghtResults(DefaultContext, Status, "MODL_STRENGTH_PLANE_SUBGRADE_CONSTRUCTION", "MODL_STRENGTH_CONSTRUCTION_MODUL", null,
				(Status.GetValue<LoadingOptions>("MODL_LOADING_OPTION", default(LoadingOptions)) & LoadingOptions.StaticDynamicSupport) == LoadingOptions.StaticDynamicSupport);

			AppendStringValueFromResult(Status, "MODL_SUBGRADE_APPLICATION_MODE");

			// The option is read again here, with the same key and default as in the strength call
			// above. The label and the flags below therefore agree with how that table was built.
			var loadingOptions = Status.GetValue<LoadingOptions>("MODL_LOADING_OPTION", default(LoadingOptions));
			DefaultContext.Values.AppendValue("MODL_LOADING_OPTION_VALUE", ReportLabels.LoadingOptionsText(loadingOptions));

			// This is a bit test, so other option bits do not matter. If the value holds the
			// StaticDynamicSupport bit, the DSS flag is true and both wheel flags are false. A
			// missing option gives default(LoadingOptions), and the wheel case follows.
			var designConnector = (loadingOptions & LoadingOptions.StaticDynamicSupport) == LoadingOptions.StaticDynamicSupport;

			// MODL_CONSTRUCTION_OPTION_WHEEL and MODL_LOAD_SLAV_WHEEL always share one value, and
			// it is the opposite of the DSS flag.
			DefaultContext.Conditions.Add("MODL_CONSTRUCTION_OPTION_WHEEL", (designConnector == false));
			DefaultContext.Conditions.Add("MODL_CONSTRUCTION_OPTION_DSS", designConnector);
			DefaultContext.Conditions.Add("MODL_LOAD_SLAV_WHEEL", (designConnector == false));

			// Three cases come out of this block. Without HD, both wear flags are false. With HD
			// and a wear value, VALID is true and the five building values are written. With HD
			// and no wear value, INVALID is true.
			if (Status.HasValue("MODL_PARAM_HD"))
			{
				AppendFloatValueFromResult(Status, "MODL_PARAM_HD", 3);

				if (Status.HasValue("MODL_WEAR_VALUE"))
				{
					DefaultContext.Conditions.Add("MODL_WEAR_VALUE_IS_INVALID", false);
					DefaultContext.Conditions.Add("MODL_WEAR_VALUE_IS_VALID", true);
					AppendFloatValueFromResult(Status, "MODL_BUILDING_T", 2);
					AppendFloatValueFromResult(Status, "MODL_BUILDING_G", 2);
					AppendFloatValueFromResult(Status, "MODL_BUILDING_AVERAGE_T", 2);
					AppendFloatValueFromResult(Status, "MODL_BUILDING_E", 3);
					AppendFloatValueFromResult(Status, "MODL_BUILDING_MID_SQUARE_MODUL", 3);
				}
				else
				{
					DefaultContext.Conditions.Add("MODL_WEAR_VALUE_IS_INVALID", true);
					DefaultContext.Conditions.Add("MODL_WEAR_VALUE_IS_VALID", false);
				}
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_WEAR_VALUE_IS_INVALID", false);
				DefaultContext.Conditions.Add("MODL_WEAR_VALUE_IS_VALID", false);
			}

			// Only presence decides these three flags. The values behind the keys are not read
			// here.
			if (Status.HasValue("MODL_WET_GAIN_ASPHALT_CONCRETE"))
			{
				DefaultContext.Conditions.Add("MODL_WET_GAIN_ASPHALT_CONCRETE_VALID", true);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_WET_GAIN_ASPHALT_CONCRETE_VALID", false);
			}

			if (Status.HasValue("MODL_PHP_VALUE"))
			{
				DefaultContext.Conditions.Add("MODL_PHP_VALUE_HAS_VALUE", true);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_PHP_VALUE_HAS_VALUE", false);
			}

			if (Status.HasValue("MODL_CONSTRUCTION_DMG"))
			{
				DefaultContext.Conditions.Add("MODL_CONSTRUCTION_DMG_IS_VALID", true);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_CONSTRUCTION_DMG_IS_VALID", false);
			}

			// This and the later blocks keyed on an outer result value follow one pattern. The
			// outer key gates the section, and the inner key decides whether a stored string is
			// shown and its flag is true, or whether the opposite flag is true. If the outer key
			// is missing, both flags are false.
			if (Status.HasValue("MODL_МАТЕРИАЛ_УПЛОТНЕННОГО_ГРУНТА"))
			{
				var hasValue = Status.HasValue(ResourceLookup.lty(643704));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(643754));
				}
				DefaultContext.Conditions.Add("MODL_МАТЕРИАЛ_УПЛОТНЕННОГО_ГРУНТА_IS_VALID", hasValue);
				DefaultContext.Conditions.Add(ResourceLookup.lty(643850), !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add(ResourceLookup.lty(643898), false);
				DefaultContext.Conditions.Add("MODL_МАТЕРИАЛ_УПЛОТНЕННОГО_ГРУНТА_IS_VALID", false);
			}

			// The MODL_HB section. The MODL_DOP_H2O value takes priority, and when it is present
			// the three soil flags below are all false.
			if (Status.HasValue("MODL_HB"))
			{
				var hasDopH2O = Status.HasValue("MODL_DOP_H2O");
				if (hasDopH2O)
				{
					AppendStringValueFromResult(Status, "MODL_DOP_H2O");
				}
				DefaultContext.Conditions.Add("MODL_DOP_H2O_IS_VALID", hasDopH2O);

				var drainage = Status.GetValue<DrainageType>("MODL_METHOD_OSUSH", default(DrainageType));

				if (hasDopH2O)
				{
					DefaultContext.Conditions.Add("MODL_GLIN_IS_VALID", false);
					DefaultContext.Conditions.Add("MODL_KRUPNOOSK_IS_VALID", false);
					DefaultContext.Conditions.Add("MODL_PESCH_IS_VALID", false);
				}
				else
				{
					// A missing drainage value counts as true, which sets KRUPNOOSK and clears
					// GLIN. These two flags are always opposite in this branch.
					bool isDrainage = Status.GetValue<bool>("MODL_DRAINAGE_VALUE", true);
					DefaultContext.Conditions.Add("MODL_GLIN_IS_VALID", !isDrainage);
					DefaultContext.Conditions.Add("MODL_KRUPNOOSK_IS_VALID", isDrainage);

					var dist = Status.GetValue<double>("MODL_PESCH_DIST", 0);
					var dist1 = Status.GetValue<double>("MODL_PESCH_DIST1", 0);

					// The flag is true when MODL_PESCH_DIST ≥ 0 and MODL_PESCH_DIST1 ≤ 0. For
					// example, 0.2 and −0.1 give true, and 0.2 and 0.1 give false. Both keys
					// missing read as 0 and 0, which gives true.
					DefaultContext.Conditions.Add("MODL_PESCH_IS_VALID", ((dist >= 0)&&(dist1 <= 0)));
				}
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_DOP_H2O_IS_VALID", false);
				DefaultContext.Conditions.Add("MODL_GLIN_IS_VALID", false);
				DefaultContext.Conditions.Add("MODL_KRUPNOOSK_IS_VALID", false);
				DefaultContext.Conditions.Add("MODL_PESCH_IS_VALID", false);
			}

			if (Status.HasValue("MODL_PARAM_HKRUPN"))
			{
				// When this inner value is present, the stored string is shown and every method
				// flag in the section is set false.
				var hasValue = Status.HasValue(ResourceLookup.lty(644940));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(644986));
				}
				DefaultContext.Conditions.Add("MODL_PARAM_HKRUPN_IS_VALID", hasValue);
				DefaultContext.Conditions.Add("MODL_HKRUPN_IS_VALID", !hasValue);

				if (hasValue)
				{
					DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KAI", false);
					DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KV", false);
					DefaultContext.Conditions.Add("MODL_HKRUPN_ОБОЧ_IS_VALID", false);
					DefaultContext.Conditions.Add("MODL_METHODS_RESULT_IS_VALID", false);
				}
				else
				{
					var limit = Status.GetValue<double>(ResourceLookup.lty(645470), 0);
					// A limit of 10 or more, for example 12, selects the ОБОЧ section and clears
					// KAI and KV. Below 10, for example 5, ОБОЧ is false and the cross-road type
					// picks KAI or KV. A missing limit reads as 0, which takes the lower branch.
					if (limit >= 10)
					{
						DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KAI", false);
						DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KV", false);
						DefaultContext.Conditions.Add("MODL_HKRUPN_ОБОЧ_IS_VALID", true);
					}
					else
					{
						DefaultContext.Conditions.Add("MODL_HKRUPN_ОБОЧ_IS_VALID", false);
						// If the road type is missing, it counts as KategIV, which switches on the
						// KAI section.
						// CrossRoadType's values under another model version's names: KategIV is Splayed, KategV Ridged.
						var crossroadType = Status.GetValue<CrossRoadType>("MODL_CROSSROAD_TYPE", CrossRoadType.Splayed);
						DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KAI", crossroadType == CrossRoadType.Splayed);
						DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KV", crossroadType == CrossRoadType.Ridged);
					}

					var dist = Status.GetValue<double>("MODL_PESCH_DIST", 0);
					var dist1 = Status.GetValue<double>("MODL_PESCH_DIST1", 0);

					// This uses the same distance test as MODL_PESCH_IS_VALID and is evaluated
					// whichever way the limit went.
					DefaultContext.Conditions.Add("MODL_METHODS_RESULT_IS_VALID", ((dist >= 0) && (dist1 <= 0)));
				}
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_HKRUPN_IS_VALID", false);
				DefaultContext.Conditions.Add("MODL_PARAM_HKRUPN_IS_VALID", false);
				DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KAI", false);
				DefaultContext.Conditions.Add("MODL_METHODS_VALUE_KV", false);
				DefaultContext.Conditions.Add("MODL_HKRUPN_ОБОЧ_IS_VALID", false);
				DefaultContext.Conditions.Add("MODL_METHODS_RESULT_IS_VALID", false);
			}

			// Same gated pattern, with MODL_ML_PESCH_VALUE as the outer key.
			if (Status.HasValue("MODL_ML_PESCH_VALUE"))
			{
				var hasValue = Status.HasValue(ResourceLookup.lty(646726));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(646766));
				}
				DefaultContext.Conditions.Add("MODL_ML_PESCH_VALUE_IS_VALID", hasValue);
				DefaultContext.Conditions.Add(ResourceLookup.lty(646842), !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_ML_PESCH_VALUE_IS_VALID", false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(646916), false);
			}

			if (Status.HasValue("MODL_PARAM_ML_KRUPN"))
			{
				// When the inner value is present, the stored string is shown and every option
				// flag is false. Otherwise the sign of a stored number and the stored choice
				// select the sub-sections.
				var hasValue = Status.HasValue(ResourceLookup.lty(647000));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(647038));
					DefaultContext.Conditions.Add("MODL_ML_KRUPN_IS_VALID", true);
					DefaultContext.Conditions.Add(ResourceLookup.lty(647110), false);
					DefaultContext.Conditions.Add(ResourceLookup.lty(647146), false);
					DefaultContext.Conditions.Add(ResourceLookup.lty(647172), false);
					DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_MIN", false);
					DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_IRREGLAR", false);
					DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_WORST", false);
				}
				else
				{
					DefaultContext.Conditions.Add("MODL_ML_KRUPN_IS_VALID", false);
					DefaultContext.Conditions.Add(ResourceLookup.lty(647326), true);
					// Strictly greater than 0. A value of 0, or a missing one, makes the second
					// flag true.
					var isPositive = Status.GetValue<double>(ResourceLookup.lty(647362), 0) > 0;
					DefaultContext.Conditions.Add(ResourceLookup.lty(647380), isPositive);
					DefaultContext.Conditions.Add(ResourceLookup.lty(647406), !isPositive);
					// The fallback −1 matches none of 0, 1 or 2, so a missing choice leaves all
					// three option flags false.
					var calcOption = Status.GetValue<int>("MODL_ML_KRUPN_CHOISE", -1);
					DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_MIN", calcOption == 0);
					DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_IRREGLAR", calcOption == 1);
					DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_WORST", calcOption == 2);
				}
			}
			else
			{
				DefaultContext.Conditions.Add(ResourceLookup.lty(647564), false);
				DefaultContext.Conditions.Add("MODL_ML_KRUPN_IS_VALID", false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(647634), false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(647660), false);
				DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_MIN", false);
				DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_IRREGLAR", false);
				DefaultContext.Conditions.Add("MODL_ML_КРУПН_OPT_WORST", false);
			}

			if (Status.HasValue("MODL_PARM_ML_GLIN"))
			{
				// The MODL_ML_GLIN_IS_VALID flag is added after the inner if/else, so it is set
				// whichever branch runs and always equals hasValue.
				var hasValue = Status.HasValue(ResourceLookup.lty(647832));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(647876));
					DefaultContext.Conditions.Add(ResourceLookup.lty(647920), false);
					DefaultContext.Conditions.Add(ResourceLookup.lty(647962), false);
					DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_НЕПРЕРЫВ", false);
					DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_ПРЕРЫВ", false);
					DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_ПРЕРЫВ_С_ТОРФ", false);
				}
				else
				{
					DefaultContext.Conditions.Add(ResourceLookup.lty(648106), true);
					DefaultContext.Conditions.Add(ResourceLookup.lty(648148), false);
					// Unlike the MODL_ML_KRUPN_CHOISE block, the fallback here is 0. A missing
					// choice therefore selects the НЕПРЕРЫВ option, not none of them.
					var calcOption = Status.GetValue<int>("MODL_ML_GLIN_CHOISE", 0);
					DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_НЕПРЕРЫВ", calcOption == 0);
					DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_ПРЕРЫВ", calcOption == 1);
					DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_ПРЕРЫВ_С_ТОРФ", calcOption == 2);
				}
				DefaultContext.Conditions.Add("MODL_ML_GLIN_IS_VALID", hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_ML_GLIN_IS_VALID", false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(648416), false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(648458), false);
				DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_НЕПРЕРЫВ", false);
				DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_ПРЕРЫВ", false);
				DefaultContext.Conditions.Add("MODL_ML_GLIN_OPT_ПРЕРЫВ_С_ТОРФ", false);
			}

			// The last three blocks repeat the gated pattern for their own outer and inner keys.
			if (Status.HasValue("MODL_PARAM_KGMATSUSH"))
			{
				var hasValue = Status.HasValue(ResourceLookup.lty(648650));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(648690));
				}
				DefaultContext.Conditions.Add("MODL_PARAM_KGMATSUSH_IS_VALID", hasValue);
				DefaultContext.Conditions.Add(ResourceLookup.lty(648766), !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_PARAM_KGMATSUSH_IS_VALID", false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(648840), false);
			}

			if (Status.HasValue("MODL_PARAM_HGPESCH"))
			{
				var hasValue = Status.HasValue(ResourceLookup.lty(648928));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(648970));
				}
				DefaultContext.Conditions.Add("MODL_PARAM_HGPESCH_IS_VALID", hasValue);
				DefaultContext.Conditions.Add(ResourceLookup.lty(649050), !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_PARAM_HGPESCH_IS_VALID", false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(649128), false);
			}

			// The final block of the method. The flags for the local-material section depend only
			// on whether the two keys are present.
			if (Status.HasValue("MODL_MATERIAL_LOCAL_MATERIAL"))
			{
				var hasValue = Status.HasValue(ResourceLookup.lty(649226));
				if (hasValue)
				{
					AppendStringValueFromResult(Status, ResourceLookup.lty(649276));
				}
				DefaultContext.Conditions.Add("MODL_MATERIAL_LOCAL_MATERIAL_IS_VALID", hasValue);
				DefaultContext.Conditions.Add(ResourceLookup.lty(649372), !hasValue);
			}
			else
			{
				DefaultContext.Conditions.Add("MODL_MATERIAL_LOCAL_MATERIAL_IS_VALID", false);
				DefaultContext.Conditions.Add(ResourceLookup.lty(649466), false);
			}
		}
    }
}
