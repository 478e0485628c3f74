/*
 * Reads and writes a calculation solution to and from a ConfigNode tree through the shared
 * singleton Instance. LoadFromDocument and SaveToDocument both handle four things: the general
 * calculation's input values, the enabled flag of each calculation, the reinforcement groups, and
 * the solution's current index, status and lock flag. General-calculation inputs are stored as
 * named entries. Loading clears them and then calls AppendValue once per key. Saving calls
 * TryGetValue once per key and writes only the entries it finds. Nested data (loading, traffic
 * intensities, construction layers, reinforcement items) is handed to the loading,
 * reduction-factor and material serializers. Every element name is fetched at run time with
 * ResourceLookup.GetString by numeric id, so load and save stay compatible only while their ids
 * resolve to matching names.
 */
using System;
using System.Collections.Generic;
using App.Serialization.ReductionFactors;
using App.Tree;
using CalculationModel;
using CalculationSolutions2;
using Documents3;
using LayerSolver;
using LoadingDocuments;
using Localization;
using MaterialDocuments;
using ReinforcementGroups;
using ReinforcementItems;
using ReinforcementLists;
using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Properties;
using Serialization;

namespace RoadBed.Persistence4
{
    #region Class CalculationSerializer

    //--------------------------------------------------------------------

    /// <summary>
    /// Сохраняет и загружает решение расчета.
    /// </summary>
    internal class CalculationSerializer : DocumentMapper<CalculationSolution>
    {
        #region Vars

        /// <summary>
        /// Главная инстанция.
        /// </summary>
        public static readonly CalculationSerializer Instance = new CalculationSerializer();

        /// <summary>
        /// 
        /// </summary>
        private static readonly string[] sPnstAut4Names = {
                                        Resources.sPnstAuto1,
                                        Resources.sPnstAuto2,
                                        Resources.sPnstAuto3,
                                        Resources.sPnstAuto4,
                                        Resources.sPnstAuto5,
                                        Resources.sPnstAuto6,
                                        Resources.sPnstAuto7,
                                        Resources.sPnstAuto8,
                                        Resources.sPnstAuto9,
                                        Resources.sPnstAuto10,
                                        Resources.sPnstAuto11,
                                        Resources.sPnstAuto12,
                                        Resources.sPnstAuto13
                                    };
        
        /// <summary>
        /// 
        /// </summary>
        private static readonly double[,] dPnstAut4Factors = new double[,] {
                                        { 0.01, 0.6, 2.49, 3.62, 1.81, 2.15, 2.39, 4.13, 6.48, 
                                          4.7, 7.94, 8.47, 0.75 },
                                        { 0.02, 1.11, 3.18, 4.41, 2.98, 4.03, 3.62, 5.56, 7.42, 
                                          6.15, 8.93, 9.94, 1.46 } };
        #endregion

        #region Public methods

        /// <summary>
        /// Загружает решение из документа.
        /// </summary>
        /// <param name="node">Секция документа.</param>
        /// <param name="solution">Заполняемое решение.</param>
        public override void LoadFromDocument(ConfigNode node, CalculationSolution solution)
        {
            // General-calculation inputs are restored only when the solution holds a general
            // calculation. When it has none, the node's scalar values for it are skipped, and the
            // remaining sections below still load.
            var calc = PavementUtilities.GetGeneralCalculation(solution);
            if (calc != null)
            {
                LoadGeneralCalculation(calc, node);
            }
            // Reinforcement groups are loaded into the solution settings. A missing child passes
            // null here, and LoadReinforcements then leaves a single default group.
            LoadReinforcements(node.FindChild(ResourceLookup.GetString(853366)), solution.GetSettings());
            // A missing states child passes null, and LoadCalculationStates then does nothing, so
            // each calculation keeps whatever enabled flag it already had.
            LoadCalculationStates(node.FindChild(ResourceLookup.GetString(853386)), solution.Calculations);
            // Absent values fall back to index 0 and status 0. The lock flag defaults to true, so
            // a document without it opens locked.
            solution.CurrentCalculation = node.GetInt(ResourceLookup.GetString(853426), 0);
            solution.SetStatus(node.GetInt(ResourceLookup.GetString(853466), 0));
            solution.SetLocked(node.GetBool(ResourceLookup.GetString(853498), true));
        }

        /// <summary>
        /// Сохраняет решение в документ.
        /// </summary>
        /// <param name="node">Секция документа.</param>
        /// <param name="solution">Сериализуемое решение.</param>
        public override void SaveToDocument(ConfigNode node, CalculationSolution solution)
        {
            // Mirrors loading: general-calculation inputs are written only when the solution has a
            // general calculation, so a solution without one produces no scalar input elements at
            // this level.
            var calc = PavementUtilities.GetGeneralCalculation(solution);
            if (calc != null)
            {
                SaveGeneralCalculation(calc, node);
            }
            // States and reinforcements each get a fresh child. They are written in a different
            // order than they are read, but loading finds each with FindChild by name, not by
            // position.
            SaveCalculationStates(node.AddChild(ResourceLookup.GetString(853538)), solution.Calculations);
            SaveReinforcements(node.AddChild(ResourceLookup.GetString(853578)), solution.GetSettings());
            // These three scalars are the ones LoadFromDocument reads back with the defaults 0, 0
            // and true.
            node.AddInt(ResourceLookup.GetString(853598), solution.CurrentCalculation);
            node.AddInt(ResourceLookup.GetString(853638), solution.GetStatus());
            node.AddBool(ResourceLookup.GetString(853670), solution.GetLocked());
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Загружает признаки включения расчетов.
        /// </summary>
        private void LoadCalculationStates(ConfigNode node, CalculationCollection calculations)
        {
            // A null node means the document has no states section, and the calculations keep
            // their current flags.
            if (node != null)
            {
                // Each calculation is matched by its name in the collection, not by position. A
                // calculation whose name has no stored flag becomes disabled, because the default
                // passed to GetBool is false.
                for (var index = 0; index < calculations.GetCount(); index++)
                {
                    var group = calculations.GetCalculation(index);
                    group.SetEnabled(node.GetBool(calculations.GetCalculationName(index), false));
                }
            }
        }

        /// <summary>
        /// Сохраняет признаки включения расчетов.
        /// </summary>
        private void SaveCalculationStates(ConfigNode node, CalculationCollection calculations)
        {
            // Writes one boolean per calculation, keyed by that calculation's name, so the section
            // holds GetCount() entries in collection order.
            for (var index = 0; index < calculations.GetCount(); index++)
            {
                var group = calculations.GetCalculation(index);
                node.AddBool(calculations.GetCalculationName(index), group.IsEnabled());
            }
        }

        /// <summary>
        /// Загружает исходные данные общего расчета.
        /// </summary>
        private void LoadGeneralCalculation(GeneralCalculation calc, ConfigNode node)
        {
            // Clearing first makes the loaded set replace any values the calculation already held
            // instead of merging with them. Each AppendValue below adds one named entry.
            calc.Clear();
            // These two string entries are always appended. When the node lacks them they are
            // empty strings, so both keys exist after every load.
            calc.AppendValue(ResourceLookup.GetString(844732),
                node.GetString(ResourceLookup.GetString(844758), String.Empty));
            calc.AppendValue(ResourceLookup.GetString(844782),
                node.GetString(ResourceLookup.GetString(844808), String.Empty));

            // These nullable holders are reused for every optional value. Each read yields a value
            // or null, and only a value leads to AppendValue, so a key missing from the document
            // stays absent from the calculation instead of getting a default.
            int? intValue;
            double? doubleValue;
            bool? boolValue;

            intValue = node.GetNullableInt(ResourceLookup.GetString(844832));
            if (intValue.HasValue)
            {
                // The stored integer is cast straight to the enum. C# enum casts do no range
                // check, so a number matching no member still becomes an entry.
                calc.AppendValue(ResourceLookup.GetString(844872), (CalculationOptions)intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(844914));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(844956), (ConstructionOptions)intValue.Value);
            }
            // CalculationType is the only enum here that is always present after loading. A
            // missing value becomes default(CalculationType), the enum value 0.
            intValue = node.GetNullableInt(ResourceLookup.GetString(845000));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845034), (CalculationType)intValue.Value);
            }
            else
            {
                calc.AppendValue(ResourceLookup.GetString(845070), default(CalculationType));
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845106));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845118), (Zone)intValue.Value);
            }
            // Two TerraType values are read from separate keys into separate entries.
            // SaveGeneralCalculation writes the second one back using these same two ids with
            // their roles swapped.
            intValue = node.GetNullableInt(ResourceLookup.GetString(845130));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845152), (TerraType)intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845176));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845198), (TerraType)intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845222));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845246), (ReliefType)intValue.Value);
            }
            // Double inputs follow the same rule as the integers: appended as plain double entries
            // when present, skipped when absent, with no range check here.
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(845272));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845286), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(845322));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845366), doubleValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845414));
            if (intValue.HasValue)
            {
                // RegionDaysNumber is stored as an integer and restored by cast, like the other
                // enums in this method.
                calc.AppendValue(ResourceLookup.GetString(845450), (RegionDaysNumber)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(845490));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845532), doubleValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845576));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845596), (Category)intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845616));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845632), (Strips)intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845648));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845674), (RoadBedType)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(845702));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845730), doubleValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845760));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845788), (EarthBedType)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(845820));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845850), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(845882));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845908), doubleValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(845936));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(845972), (CompactionFactor)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846010));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846066), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846124));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846146), doubleValue.Value);
            }
            // Optional flags use GetNullableBool, so a missing flag stays absent instead of
            // turning into false.
            boolValue = node.GetNullableBool(ResourceLookup.GetString(846170));
            if (boolValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846222), boolValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846276));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846314), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846362));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846406), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846460));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846500), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846550));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846592), doubleValue.Value);
            }

            // Нагрузка.
            Loading loading = null;
            // The loading is read only when its child is present. It is built from the string
            // found under the child's name key and then filled by the loading serializer. The
            // local reference is kept because the intensity section below chooses its table row
            // from the loading's Handle.
            if (!node.IsEmpty(ResourceLookup.GetString(846644)))
            {
                var loadingNode = node.FindChild(ResourceLookup.GetString(846662));
                loading = new Loading(loadingNode.GetString(ResourceLookup.GetString(846680), String.Empty));
                LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingNode, loading);
                calc.AppendValue(ResourceLookup.GetString(846696), loading);
            }
            // The loading options enum is independent of the loading child above and is appended
            // even when no loading was read.
            intValue = node.GetNullableInt(ResourceLookup.GetString(846714));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846746), (LoadingOptions)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846780));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846810), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846844));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846874), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846908));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846932), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846958));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846974), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(846992));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(846998), doubleValue.Value);
            }
            // These three integer entries are kept as plain ints without an enum cast.
            // SaveGeneralCalculation reads them back with TryGetValue<int>.
            intValue = node.GetNullableInt(ResourceLookup.GetString(847004));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847010), intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(847016));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847026), intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(847036));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847058), intValue.Value);
            }

            // Интенсивности движения.
            var intensityName = node.GetString(ResourceLookup.GetString(847082), ResourceLookup.GetString(847130));
            var intensities = new List<IntensityValue>();
            // The path depends on whether this key is missing. If it is missing, intensities are
            // read from a list section if one exists, and may then be replaced from an argument
            // section. If it is present, the stored name is kept and the list section is read
            // directly.
            if (node.IsEmpty(ResourceLookup.GetString(847144)))
            {
                if (!node.IsEmpty(ResourceLookup.GetString(847178)))
                {
                    // Each matching child supplies a name (default empty), a ReductionFactor
                    // filled by ReductionFactorSerializer from its own child, and a numeric value
                    // (default 0.0).
                    var intensitiesNode = node.FindChild(ResourceLookup.GetString(847220));
                    foreach (var child in intensitiesNode.Children)
                    {
                        // Children are filtered by name using invariant-culture, case-insensitive
                        // comparison, so children of other kinds in the same section are skipped.
                        if (child.Name.Equals(ResourceLookup.GetString(847262),
                            StringComparison.InvariantCultureIgnoreCase))
                        {
                            var factor = new ReductionFactor();
                            ReductionFactorSerializer.Instance.LoadFromDocument(
                                child.FindChild(ResourceLookup.GetString(847278)), factor);
                            intensities.Add(new IntensityValue(
                                child.GetString(ResourceLookup.GetString(847312), String.Empty),
                                factor,
                                child.GetDouble(ResourceLookup.GetString(847324), 0.0)));
                        }
                    }
                }
                // When both a loading and an argument section exist, the list read just above is
                // discarded and rebuilt from the static name and factor tables. The argument
                // section therefore wins over a list section.
                if (loading != null && !node.IsEmpty(ResourceLookup.GetString(847338)))
                {
                    intensities.Clear();
                    int row;
                    // The loading's Handle picks the factor row and the intensity name: a match
                    // selects row 0 and one looked-up name, and any other handle selects row 1 and
                    // another.
                    if (loading.Handle.Equals(ResourceLookup.GetString(847388)))
                    {
                        intensityName = ResourceLookup.GetString(847402);
                        row = 0;
                    }
                    else
                    {
                        intensityName = ResourceLookup.GetString(847424);
                        row = 1;
                    }
                    var argumentsNode = node.FindChild(ResourceLookup.GetString(847446));
                    // column counts only the matching children, so each one indexes sPnstAut4Names
                    // and dPnstAut4Factors in document order. Both tables hold 13 entries per row.
                    var column = 0;
                    foreach (var child in argumentsNode.Children)
                    {
                        if (child.Name.Equals(ResourceLookup.GetString(847496),
                            StringComparison.InvariantCultureIgnoreCase))
                        {
                            // For example, with a matching handle (row 0), the third matching
                            // child gets column 2, so its name is Resources.sPnstAuto3 and its
                            // factor is dPnstAut4Factors[0, 2] = 2.49. Under row 1 the factor
                            // would be 3.18. The value comes from the child itself and defaults to
                            // 0.0.
                            intensities.Add(new IntensityValue(
                                sPnstAut4Names[column],
                                dPnstAut4Factors[row, column],
                                child.GetDouble(ResourceLookup.GetString(847512), 0.0)));
                            column++;
                        }
                    }
                }
                // The intensity name is appended whichever list was built, and even when no list
                // was built at all.
                calc.AppendValue(ResourceLookup.GetString(847526), intensityName);
            }
            else
            {
                // In this case the stored name is kept as read. The list comes only from the list
                // section, and the static tables and the loading's handle play no part.
                calc.AppendValue(ResourceLookup.GetString(847578), intensityName);
                var intensitiesNode = node.FindChild(ResourceLookup.GetString(847630));
                foreach (var child in intensitiesNode.Children)
                {
                    if (child.Name.Equals(ResourceLookup.GetString(847664),
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        var factor = new ReductionFactor();
                        ReductionFactorSerializer.Instance.LoadFromDocument(
                            child.FindChild(ResourceLookup.GetString(847680)), factor);
                        intensities.Add(new IntensityValue(
                            child.GetString(ResourceLookup.GetString(847714), String.Empty),
                            factor,
                            child.GetDouble(ResourceLookup.GetString(847726), 0.0)));
                    }
                }
            }
            // An empty list adds no entry, so a calculation without intensities has no such key.
            // The list is stored as an array, which SaveGeneralCalculation later reads as
            // IList<IntensityValue>.
            if (intensities.Count > 0)
            {
                calc.AppendValue(ResourceLookup.GetString(847740), intensities.ToArray());
            }

            // This integer is appended as a plain int, while the next two are cast to
            // SafetyPercent and TrafficSpeed.
            intValue = node.GetNullableInt(ResourceLookup.GetString(847776));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847802), intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(847830));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847856), (SafetyPercent)intValue.Value);
            }
            intValue = node.GetNullableInt(ResourceLookup.GetString(847884));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847908), (TrafficSpeed)intValue.Value);
            }
            boolValue = node.GetNullableBool(ResourceLookup.GetString(847934));
            if (boolValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(847956), boolValue.Value);
            }
            // DrainageType and the doubles after it follow the same optional-append pattern:
            // present values become entries, missing ones are skipped.
            intValue = node.GetNullableInt(ResourceLookup.GetString(847980));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848008), (DrainageType)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848038));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848070), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848104));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848148), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848196));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848236), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848280));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848320), doubleValue.Value);
            }
            // ArrangementsType is restored by integer cast, so its numeric values must stay stable
            // for older documents to load correctly.
            intValue = node.GetNullableInt(ResourceLookup.GetString(848364));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848392), (ArrangementsType)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848420));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848456), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848494));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848516), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848540));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848576), doubleValue.Value);
            }
            // CrossRoadType is also restored by integer cast and is followed by a run of optional
            // doubles.
            intValue = node.GetNullableInt(ResourceLookup.GetString(848614));
            if (intValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848644), (CrossRoadType)intValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848678));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848714), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848752));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848788), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848826));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848852), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848880));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848904), doubleValue.Value);
            }
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(848930));
            if (doubleValue.HasValue)
            {
                calc.AppendValue(ResourceLookup.GetString(848958), doubleValue.Value);
            }
            // Unlike the optional flags above, this flag is always appended and defaults to true
            // when missing.
            calc.AppendValue(ResourceLookup.GetString(848988),
                node.GetBool(ResourceLookup.GetString(849014), true));

            // Слои конструкции.
            if (!node.IsEmpty(ResourceLookup.GetString(849038)))
            {
                // Layers are read in document order, and every child of the layers section is
                // treated as a layer without filtering by name. Each one gets its material from
                // MaterialListSerializer, a LayerType parsed from text, and three doubles that
                // each default to 0.0.
                var layers = new List<ConstructionLayer>();
                var layersNode = node.FindChild(ResourceLookup.GetString(849054));
                foreach (var layerNode in layersNode.Children)
                {
                    var material = MaterialListSerializer.LoadMaterial(
                        layerNode.FindChild(ResourceLookup.GetString(849070)));
                    // LayerType is stored as its member name (Enum.GetName when saving), so it is
                    // parsed back from text. A looked-up default string is used when the attribute
                    // is missing, and default(LayerType) is passed as the fallback.
                    var type = VersionedSerializer.ParseEnum<LayerType>(
                        layerNode.GetString(ResourceLookup.GetString(849090), ResourceLookup.GetString(849102)),
                        default(LayerType));
                    layers.Add(new ConstructionLayer(
                        material,
                        type,
                        layerNode.GetDouble(ResourceLookup.GetString(849112), 0.0),
                        layerNode.GetDouble(ResourceLookup.GetString(849128), 0.0),
                        layerNode.GetDouble(ResourceLookup.GetString(849142), 0.0)));
                }
                // A layers section with no children adds no entry, which leaves the calculation in
                // the same state as having no section.
                if (layers.Count > 0)
                {
                    calc.AppendValue(ResourceLookup.GetString(849164), layers);
                }
            }
        }

        /// <summary>
        /// Сохраняет исходные данные общего расчета.
        /// </summary>
        private void SaveGeneralCalculation(GeneralCalculation calc, ConfigNode node)
        {
            // These out-variables are reused by every TryGetValue. A value is written only when
            // TryGetValue succeeds, so entries the calculation lacks leave no element in the
            // document.
            string text;
            double number;
            int integer;
            bool flag;

            if (calc.TryGetValue<string>(ResourceLookup.GetString(849206), out text))
            {
                node.AddString(ResourceLookup.GetString(849232), text);
            }
            if (calc.TryGetValue<string>(ResourceLookup.GetString(849256), out text))
            {
                node.AddString(ResourceLookup.GetString(849282), text);
            }
            CalculationType calculationType;
            if (calc.TryGetValue<CalculationType>(ResourceLookup.GetString(849306), out calculationType))
            {
                // Enums are written as their integer value, which LoadGeneralCalculation casts
                // back to the same enum.
                node.AddInt(ResourceLookup.GetString(849342), (int)calculationType);
            }
            CalculationOptions calculationOption;
            if (calc.TryGetValue<CalculationOptions>(ResourceLookup.GetString(849376), out calculationOption))
            {
                node.AddInt(ResourceLookup.GetString(849418), (int)calculationOption);
            }
            ConstructionOptions constructionOptions;
            if (calc.TryGetValue<ConstructionOptions>(ResourceLookup.GetString(849458), out constructionOptions))
            {
                node.AddInt(ResourceLookup.GetString(849502), (int)constructionOptions);
            }
            Zone zone;
            if (calc.TryGetValue<Zone>(ResourceLookup.GetString(849544), out zone))
            {
                node.AddInt(ResourceLookup.GetString(849556), (int)zone);
            }
            TerraType terraType;
            if (calc.TryGetValue<TerraType>(ResourceLookup.GetString(849568), out terraType))
            {
                node.AddInt(ResourceLookup.GetString(849592), (int)terraType);
            }
            // This pair uses the load side's ids with their roles swapped: the entry key that
            // LoadGeneralCalculation appends to becomes the lookup here, and its node key becomes
            // the element written.
            if (calc.TryGetValue<TerraType>(ResourceLookup.GetString(845198), out terraType))
            {
                node.AddInt(ResourceLookup.GetString(845176), (int)terraType);
            }
            ReliefType reliefType;
            if (calc.TryGetValue<ReliefType>(ResourceLookup.GetString(849614), out reliefType))
            {
                node.AddInt(ResourceLookup.GetString(849640), (int)reliefType);
            }
            // Doubles are written under their own keys. Writing keeps no particular order relative
            // to loading, because loading looks up every value by key.
            if (calc.TryGetValue<double>(ResourceLookup.GetString(849664), out number))
            {
                node.AddDouble(ResourceLookup.GetString(849700), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(849714), out number))
            {
                node.AddDouble(ResourceLookup.GetString(849762), number);
            }
            RegionDaysNumber regionDays;
            if (calc.TryGetValue<RegionDaysNumber>(ResourceLookup.GetString(849806), out regionDays))
            {
                node.AddInt(ResourceLookup.GetString(849846), (int)regionDays);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(849882), out number))
            {
                node.AddDouble(ResourceLookup.GetString(849926), number);
            }
            Category category;
            if (calc.TryGetValue<Category>(ResourceLookup.GetString(849968), out category))
            {
                node.AddInt(ResourceLookup.GetString(849988), (int)category);
            }
            Strips strips;
            if (calc.TryGetValue<Strips>(ResourceLookup.GetString(850008), out strips))
            {
                node.AddInt(ResourceLookup.GetString(850024), (int)strips);
            }
            RoadBedType roadbedType;
            if (calc.TryGetValue<RoadBedType>(ResourceLookup.GetString(850040), out roadbedType))
            {
                node.AddInt(ResourceLookup.GetString(850068), (int)roadbedType);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850094), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850124), number);
            }
            EarthBedType earthbedType;
            if (calc.TryGetValue<EarthBedType>(ResourceLookup.GetString(850152), out earthbedType))
            {
                node.AddInt(ResourceLookup.GetString(850184), (int)earthbedType);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850212), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850244), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850274), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850302), number);
            }
            CompactionFactor compactionFactor;
            if (calc.TryGetValue<CompactionFactor>(ResourceLookup.GetString(850328), out compactionFactor))
            {
                node.AddInt(ResourceLookup.GetString(850366), (int)compactionFactor);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850402), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850460), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850516), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850540), number);
            }
            // Boolean inputs are written only if present, which matches the nullable reads that
            // leave missing flags absent.
            if (calc.TryGetValue<bool>(ResourceLookup.GetString(850562), out flag))
            {
                node.AddBool(ResourceLookup.GetString(850616), flag);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850668), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850716), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850754), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850808), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850852), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850902), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(850942), out number))
            {
                node.AddDouble(ResourceLookup.GetString(850994), number);
            }
            // A plain int entry, written without enum conversion and read back on load as an int.
            if (calc.TryGetValue<int>(ResourceLookup.GetString(851036), out integer))
            {
                node.AddInt(ResourceLookup.GetString(851064), integer);
            }
            SafetyPercent safetyPercent;
            if (calc.TryGetValue<SafetyPercent>(ResourceLookup.GetString(851090), out safetyPercent))
            {
                node.AddInt(ResourceLookup.GetString(851118), (int)safetyPercent);
            }
            TrafficSpeed trafficSpeed;
            if (calc.TryGetValue<TrafficSpeed>(ResourceLookup.GetString(851144), out trafficSpeed))
            {
                node.AddInt(ResourceLookup.GetString(851170), (int)trafficSpeed);
            }
            if (calc.TryGetValue<bool>(ResourceLookup.GetString(851194), out flag))
            {
                node.AddBool(ResourceLookup.GetString(851218), flag);
            }
            Loading loading;
            // The loading is written into its own new child by the loading serializer.
            // LoadGeneralCalculation reads that child back only when it is present.
            if (calc.TryGetValue<Loading>(ResourceLookup.GetString(851240), out loading))
            {
                LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(
                    node.AddChild(ResourceLookup.GetString(851258)), loading);
            }
            LoadingOptions loadingOption;
            if (calc.TryGetValue<LoadingOptions>(ResourceLookup.GetString(851276), out loadingOption))
            {
                node.AddInt(ResourceLookup.GetString(851310), (int)loadingOption);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(851342), out number))
            {
                node.AddDouble(ResourceLookup.GetString(851376), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(851406), out number))
            {
                node.AddDouble(ResourceLookup.GetString(851440), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(851470), out number))
            {
                node.AddDouble(ResourceLookup.GetString(851496), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(851520), out number))
            {
                node.AddDouble(ResourceLookup.GetString(851538), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(851554), out number))
            {
                node.AddDouble(ResourceLookup.GetString(851560), number);
            }
            // These three plain int entries correspond to the three integer reads that
            // LoadGeneralCalculation appends without a cast.
            if (calc.TryGetValue<int>(ResourceLookup.GetString(851566), out integer))
            {
                node.AddInt(ResourceLookup.GetString(851572), integer);
            }
            if (calc.TryGetValue<int>(ResourceLookup.GetString(851578), out integer))
            {
                node.AddInt(ResourceLookup.GetString(851588), integer);
            }
            if (calc.TryGetValue<int>(ResourceLookup.GetString(851598), out integer))
            {
                node.AddInt(ResourceLookup.GetString(851622), integer);
            }
            // The intensity name is written only when the calculation holds it as a string.
            // Loading substitutes a looked-up default when it is absent.
            if (calc.TryGetValue<string>(ResourceLookup.GetString(851644), out text))
            {
                node.AddString(ResourceLookup.GetString(851696), text);
            }

            // Интенсивности движения.
            IList<IntensityValue> intensities;
            // Intensities are fetched as IList<IntensityValue>; the array stored on load
            // implements that interface. Each one becomes a child holding a name, a
            // reduction-factor child and a value, which is the list-section form that loading
            // reads with ReductionFactorSerializer.
            if (calc.TryGetValue<IList<IntensityValue>>(ResourceLookup.GetString(851744), out intensities))
            {
                var intensitiesNode = node.AddChild(ResourceLookup.GetString(851780));
                for (var index = 0; index < intensities.Count; index++)
                {
                    var intensity = intensities[index];
                    var intensityNode = intensitiesNode.AddChild(ResourceLookup.GetString(851822));
                    intensityNode.AddString(ResourceLookup.GetString(851838), intensity.Name);
                    ReductionFactorSerializer.Instance.SaveToDocument(
                        intensityNode.AddChild(ResourceLookup.GetString(851850)), intensity.Factor);
                    intensityNode.AddDouble(ResourceLookup.GetString(851884), intensity.Value);
                }
            }

            DrainageType drainageType;
            // The remaining enums and doubles use the same write-if-present pattern as above.
            if (calc.TryGetValue<DrainageType>(ResourceLookup.GetString(851898), out drainageType))
            {
                node.AddInt(ResourceLookup.GetString(851928), (int)drainageType);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(851956), out number))
            {
                node.AddDouble(ResourceLookup.GetString(851990), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852022), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852070), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852114), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852158), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852198), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852242), number);
            }
            ArrangementsType arrangements;
            if (calc.TryGetValue<ArrangementsType>(ResourceLookup.GetString(852282), out arrangements))
            {
                node.AddInt(ResourceLookup.GetString(852310), (int)arrangements);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852338), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852376), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852412), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852436), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852458), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852496), number);
            }
            CrossRoadType crossRoadType;
            if (calc.TryGetValue<CrossRoadType>(ResourceLookup.GetString(852532), out crossRoadType))
            {
                node.AddInt(ResourceLookup.GetString(852566), (int)crossRoadType);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852596), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852634), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852670), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852708), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852744), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852772), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852798), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852824), number);
            }
            if (calc.TryGetValue<double>(ResourceLookup.GetString(852848), out number))
            {
                node.AddDouble(ResourceLookup.GetString(852878), number);
            }
            bool extremelyHumidity;
            // A flag written only when present, using its own local variable instead of the shared
            // flag.
            if (calc.TryGetValue<bool>(ResourceLookup.GetString(852906), out extremelyHumidity))
            {
                node.AddBool(ResourceLookup.GetString(852932), extremelyHumidity);
            }

            // Слои конструкции.
            IList<ConstructionLayer> layers;
            // Layers are written one child per layer in list order. LayerType is written by name
            // through Enum.GetName so that ParseEnum can restore it, and each material goes into
            // its own child through MaterialListSerializer.
            if (calc.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(852956), out layers))
            {
                var layersNode = node.AddChild(ResourceLookup.GetString(852998));
                for (var index = 0; index < layers.Count; index++)
                {
                    var layerNode = layersNode.AddChild(ResourceLookup.GetString(853014));
                    var layer = layers[index];
                    layerNode.AddDouble(ResourceLookup.GetString(853028), layer.Height);
                    layerNode.AddDouble(ResourceLookup.GetString(853044), layer.Price);
                    layerNode.AddDouble(ResourceLookup.GetString(853058), layer.AgeFactor);
                    layerNode.AddString(ResourceLookup.GetString(853080),
                        Enum.GetName(typeof(LayerType), layer.LayerType));
                    MaterialListSerializer.SaveMaterial(
                        layerNode.AddChild(ResourceLookup.GetString(853092)), layer.Material);
                }
            }
        }

        /// <summary>
        /// Загружает группы армирования.
        /// </summary>
        private void LoadReinforcements(ConfigNode node, ReinforcementGroupList groups)
        {
            // The group list is cleared first, so loading replaces any existing groups, including
            // when the node is null.
            groups.Clear();
            if (node != null)
            {
                foreach (var groupNode in node.Children)
                {
                    // Each child of the section becomes a new group named from an attribute. Every
                    // child of a group node is read as an item, with no filtering by element name.
                    var group = groups.AddGroup();
                    group.SetName(groupNode.FindAttribute(ResourceLookup.GetString(853112)).Value);
                    foreach (var itemNode in groupNode.Children)
                    {
                        var item = new ReinforcementItem();
                        item.Material = MaterialListSerializer.LoadMaterial(
                            itemNode.FindChild(ResourceLookup.GetString(853124)));
                        // LayerType is read as text and parsed, using a looked-up default string
                        // and default(LayerType) as the fallback, the same way the construction
                        // layers are read.
                        item.LayerType = VersionedSerializer.ParseEnum<LayerType>(
                            itemNode.GetString(ResourceLookup.GetString(853144), ResourceLookup.GetString(853156)),
                            default(LayerType));
                        // Each of the five dimensions defaults to 0.0 independently when missing.
                        item.Thickness = itemNode.GetDouble(ResourceLookup.GetString(853166), 0.0);
                        item.Length = itemNode.GetDouble(ResourceLookup.GetString(853182), 0.0);
                        item.Weight = itemNode.GetDouble(ResourceLookup.GetString(853196), 0.0);
                        item.Pitch = itemNode.GetDouble(ResourceLookup.GetString(853206), 0.0);
                        item.Offset = itemNode.GetDouble(ResourceLookup.GetString(853216), 0.0);
                        // Items are added in document order, so their index order inside the group
                        // matches the order SaveReinforcements wrote them.
                        group.Add(item);
                    }
                }
            }
            // This guarantees at least one group. With no section, or a section with no children,
            // a single group is created and named by formatting sDefaultVariantName with the
            // number 1.
            if (groups.GetCount() == 0)
            {
                var defaultGroup = groups.AddGroup();
                defaultGroup.SetName(String.Format(Resources.sDefaultVariantName, 1));
            }
        }

        /// <summary>
        /// Сохраняет группы армирования.
        /// </summary>
        private void SaveReinforcements(ConfigNode node, ReinforcementGroupList groups)
        {
            // Groups and items are written in index order. The group name is stored as an
            // attribute, which LoadReinforcements reads with FindAttribute, and the items become
            // the group node's children.
            for (var groupIndex = 0; groupIndex < groups.GetCount(); groupIndex++)
            {
                var group = groups.GetGroup(groupIndex);
                var groupNode = node.AddChild(ResourceLookup.GetString(853228));
                groupNode.AddAttribute(ResourceLookup.GetString(853246), group.GetName());
                for (var itemIndex = 0; itemIndex < group.GetCount(); itemIndex++)
                {
                    var item = group.GetItem(itemIndex);
                    var itemNode = groupNode.AddChild(ResourceLookup.GetString(853258));
                    // Item fields are written in a different order than they are read, which is
                    // fine because loading looks each one up by key. LayerType is written as its
                    // member name so that ParseEnum can read it back.
                    itemNode.AddString(ResourceLookup.GetString(853272),
                        Enum.GetName(typeof(LayerType), item.LayerType));
                    itemNode.AddDouble(ResourceLookup.GetString(853284), item.Thickness);
                    itemNode.AddDouble(ResourceLookup.GetString(853300), item.Length);
                    itemNode.AddDouble(ResourceLookup.GetString(853314), item.Weight);
                    itemNode.AddDouble(ResourceLookup.GetString(853324), item.Pitch);
                    itemNode.AddDouble(ResourceLookup.GetString(853334), item.Offset);
                    // The material goes into its own child, which LoadReinforcements passes to
                    // MaterialListSerializer.LoadMaterial.
                    MaterialListSerializer.SaveMaterial(
                        itemNode.AddChild(ResourceLookup.GetString(853346)), item.Material);
                }
            }
        }

        #endregion
    }

    //--------------------------------------------------------------------

    #endregion
}
