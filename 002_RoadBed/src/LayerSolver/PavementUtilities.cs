/*
 * Helpers for a pavement layer solver: texture brushes for drawing layer patterns, name sets built
 * from collections, and factories that pick a material wrapper by the material's runtime type.
 * They also run the document's calculations against a substituted list of layers.
 * ExecuteWithLayers places the given layers under the override key of the general calculation,
 * runs ExecuteCalculations and then writes a layer list back in a finally block; SearchSolutions
 * and RunVariantCalculations both build on it. SearchSolutions enumerates height combinations
 * through Recurse under a progress dialog and sorts by price. RunVariantCalculations evaluates one
 * layer list per reinforcement group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Drawing;

using RoadBed.FoundationClasses;
using Documents;
using ReinforcementItems;
using ReinforcementGroups;
using ReinforcementLists;
using Messages;
using Dialogs.Progress;
using Wrappers = RoadBed.Wrappers;
using FoundationClasses = RoadBed.FoundationClasses;

namespace LayerSolver
{
    // Inside the namespace, so the alias is not in conflict with the global namespace Calculations.
    using Calculations = RoadBed.Calculations;

    internal static partial class PavementUtilities
    {
#region Fields

        /// <summary>
        /// The brushes are created once in the static constructor and shared by every
        /// DrawLayerPattern call, so all drawing reuses the same brush objects.
        /// </summary>
        public static readonly TextureBrush AsphaltBrush;
        public static readonly TextureBrush AltAsphaltBrush;
        public static readonly TextureBrush StoneBrush;
        public static readonly TextureBrush SandBrush;

        //Высота мазка асфальта
        public static readonly Int32 AsphaltBrushHeight;
#endregion

        /// <summary>
        /// Runs once, before any member of the class is first used, and builds each brush from an
        /// embedded image resource.
        /// </summary>
        static PavementUtilities()
        {
            AsphaltBrush = new TextureBrush(RoadBed.Properties.Resources.iAsphaltBrush);
            AltAsphaltBrush = new TextureBrush(RoadBed.Properties.Resources.iAsphaltBrush2);
            StoneBrush = new TextureBrush(RoadBed.Properties.Resources.iStoneBrush);
            SandBrush = new TextureBrush(RoadBed.Properties.Resources.iSandBrush);
            // The image height is kept so that the Asphalt_clamp pattern fills a band exactly one
            // tile high instead of the whole rectangle.
            AsphaltBrushHeight = RoadBed.Properties.Resources.iAsphaltBrush.Height;
        }

        #region Static methods

        /// <summary>
        /// DBNull becomes default(T), which is null for reference types and zero for numbers. Any
        /// other value is cast directly, so a boxed value of another type throws; for example, a
        /// boxed Int32 read as Double raises InvalidCastException, and a null cast to a value type
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetValueOrDefault<T>(Object value)
        {
            if (value is DBNull)
                return default(T);
            return (T)value;
        }
        /// <summary>
        /// Visits the items by index and adds each generated name. The HashSet keeps one entry per
        /// distinct string under the default case-sensitive comparison, so two items named "A"
        /// yield one entry and "A" and "a" yield two. An empty collection gives an empty set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HashSet<String> ToNameSet<T>(this RoadBedCollection<T> collection, Func<T, String> generator) where T : HandledObject
        {
            HashSet<String> result = new HashSet<String>();
            for (Int32 i = 0; i < collection.Count; i++)
                result.Add(generator(collection[i]));
            return result;
        }
        /// <summary>
        /// Set of loading names, built by ToNameSet from each loading's Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HashSet<String> LoadingNames(this RoadBedCollection<RoadBed.Calculations.Loadings.Loading> collection)
        {
            return collection.ToNameSet(l => l.Name);
        }
        /// <summary>
        /// Set of reduction factor names, built by ToNameSet from each item's Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HashSet<String> ReductionFactorNames(this RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors> collection)
        {
            return collection.ToNameSet(l => l.Name);
        }
        /// <summary>
        /// Builds the set from each item's Name through ToNameSet, the same way
        /// ReductionFactorNames does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HashSet<String> AltReductionFactorNames(this RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors> collection)
        {
            return collection.ToNameSet(l => l.Name);
        }

        /// <summary>
        /// Tests the material against each type in turn and returns an editing wrapper for the
        /// first match, passing the validator set through. The order matters if any of these types
        /// derive from one another. A null material or an unlisted type matches no test and yields
        /// null, so callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Wrappers.MaterialWrapper CreateMaterialWrapper(Calculations.Materials.Material SourceObject, HashSet<String> validator)
        {
            if (SourceObject is Calculations.Materials.RoadBedAsphalt)
                return new AsphaltWrappers.AsphaltMaterialWrapper(SourceObject as Calculations.Materials.RoadBedAsphalt, validator);
            if (SourceObject is Calculations.Materials.RoadBedLinkedGround)
                return new GroundProperties.LinkedGroundMaterial(SourceObject as Calculations.Materials.RoadBedLinkedGround, validator);
            if (SourceObject is Calculations.Materials.RoadBedNotLinkedGround)
                return new App.Materials.Editing.NotLinkedGroundMaterialWrapper(SourceObject as Calculations.Materials.RoadBedNotLinkedGround, validator);
            if (SourceObject is Calculations.Materials.RoadBedStone)
                return new RoadBed.StoneViews.RoadBedStoneWrapper(SourceObject as Calculations.Materials.RoadBedStone, validator);
            if (SourceObject is Calculations.Materials.RoadBedGeosynthetics)
                return new Wrappers.RoadBedGeosyntheticsWrapper(SourceObject as Calculations.Materials.RoadBedGeosynthetics, validator);
            if (SourceObject is Calculations.Materials.RoadBedConcrete)
                return new RoadBed.ConcreteWrappers.ConcreteMaterialWrapper(SourceObject as Calculations.Materials.RoadBedConcrete, validator);
            if (SourceObject is Calculations.Materials.RoadbedReinforcedConcrete)
                return new ReinforcedConcreteEditing.ReinforcedConcreteWrapper(SourceObject as Calculations.Materials.RoadbedReinforcedConcrete, validator);
            if (SourceObject is Calculations.Materials.RoadbedPCP)
                return new RoadBed.PcpWrappers.PcpMaterialWrapper(SourceObject as Calculations.Materials.RoadbedPCP, validator);
            return null;
        }
        /// <summary>
        /// Two separate tables. When the document is a CalculationSolution, only linked ground, not
        /// linked ground and stone get wrappers, and every other material returns null. Otherwise
        /// eight material types are handled. IsBrigadeMode reaches only the linked ground wrapper,
        /// and IsForPtl reaches the linked ground and stone wrappers. The geosynthetics wrapper
        /// receives whether the document is a CalculationSession.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Wrappers.MaterialDynamicWrapper CreateDynamicWrapper(CalculationDocument ucsPoint, Calculations.Materials.Material SourceObject, Boolean IsBrigadeMode, Boolean IsForPtl)
        {
            if( ucsPoint is CalculationSolutions.CalculationSolution)
            {
                if (SourceObject is Calculations.Materials.RoadBedLinkedGround)
                    return new Wrappers.RoadBedLinkedGroundGost71244_2024DynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedLinkedGround);
                if (SourceObject is Calculations.Materials.RoadBedNotLinkedGround)
                    return new Wrappers.RoadBedNotLinkedGroundGost71244_2024DynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedNotLinkedGround);
                if (SourceObject is Calculations.Materials.RoadBedStone)
                    return new Wrappers.RoadBedStoneGost71244_2024DynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedStone);
            }
            else
            {
                if (SourceObject is Calculations.Materials.RoadBedAsphalt)
                    return new Wrappers.RoadBedAsphaltDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedAsphalt);
                if (SourceObject is Calculations.Materials.RoadBedLinkedGround)
                    return new Wrappers.RoadBedLinkedGroundDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedLinkedGround, IsBrigadeMode, IsForPtl);
                if (SourceObject is Calculations.Materials.RoadBedNotLinkedGround)
                    return new Wrappers.RoadBedNotLinkedGroundDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedNotLinkedGround);
                if (SourceObject is Calculations.Materials.RoadBedStone)
                    return new Wrappers.RoadBedStoneDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedStone, IsForPtl);
                if (SourceObject is Calculations.Materials.RoadBedGeosynthetics)
                    return new Wrappers.RoadBedGeosyntheticsDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedGeosynthetics, ucsPoint is CalculationSessions2.CalculationSession);
                if (SourceObject is Calculations.Materials.RoadBedConcrete)
                    return new Wrappers.RoadBedConcreteDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadBedConcrete);
                if (SourceObject is Calculations.Materials.RoadbedReinforcedConcrete)
                    return new Wrappers.RoadBedReinforcedConcreteDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadbedReinforcedConcrete);
                if (SourceObject is Calculations.Materials.RoadbedPCP)
                    return new Wrappers.RoadBedPCPDynamicWrapper(ucsPoint, SourceObject as Calculations.Materials.RoadbedPCP);
            }
            return null;
        }
        /// <summary>
        /// Same type dispatch as CreateMaterialWrapper, but it builds read-only presentation
        /// wrappers and takes no validator. Null or an unlisted type returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Wrappers.MaterialReadOnlyWrapper CreateReadOnlyWrapper(Calculations.Materials.Material SourceObject)
        {
            if (SourceObject is Calculations.Materials.RoadBedAsphalt)
                return new AsphaltPresentation.AsphaltReadOnlyWrapper(SourceObject as Calculations.Materials.RoadBedAsphalt);
            if (SourceObject is Calculations.Materials.RoadBedLinkedGround)
                return new Presentation.Materials.LinkedGroundWrapper(SourceObject as Calculations.Materials.RoadBedLinkedGround);
            if (SourceObject is Calculations.Materials.RoadBedNotLinkedGround)
                return new App.Materials.ReadOnly.NotLinkedGroundReadOnlyWrapper(SourceObject as Calculations.Materials.RoadBedNotLinkedGround);
            if (SourceObject is Calculations.Materials.RoadBedStone)
                return new RoadBed.Presentation.RoadBedStoneWrapper(SourceObject as Calculations.Materials.RoadBedStone);
            if (SourceObject is Calculations.Materials.RoadBedGeosynthetics)
                return new Wrappers.RoadBedGeosyntheticsReadOnlyWrapper(SourceObject as Calculations.Materials.RoadBedGeosynthetics);
            if (SourceObject is Calculations.Materials.RoadBedConcrete)
                return new RoadBed.ConcreteReadOnly.ConcreteReadOnlyWrapper(SourceObject as Calculations.Materials.RoadBedConcrete);
            if (SourceObject is Calculations.Materials.RoadbedReinforcedConcrete)
                return new ReinforcedConcreteReadOnly.ReinforcedConcreteReadOnlyWrapper(SourceObject as Calculations.Materials.RoadbedReinforcedConcrete);
            if (SourceObject is Calculations.Materials.RoadbedPCP)
                return new RoadBed.PcpReadOnly.PcpReadOnlyWrapper(SourceObject as Calculations.Materials.RoadbedPCP);
            return null;
        }

        /// <summary>
        /// Returns null when the document has no Manager, or when the calculation registered as
        /// "GeneralCalculation" is not a GeneralCalculation, because the as cast yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Calculations.General.GeneralCalculation GetGeneralCalculation(this CalculationDocument Solution)
        {
            return Solution.Manager != null ? Solution.Manager.GetCalculation("GeneralCalculation") as Calculations.General.GeneralCalculation : null;
        }
        /// <summary>
        /// The result is cleared first so that values from an earlier run cannot leak into this
        /// one. The description is appended before execution. Without a Manager the method returns
        /// false and leaves the result empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean ExecuteCalculations(CalculationDocument Solution, String[] calculations, FoundationClasses.CalculationResult Result)
        {
            Result.Clear();
            var manager = Solution.Manager;
            if (manager != null)
            {
                Result.AppendValue(RoadBed.Common.cDescription, Solution.GetSolution().Description);
                return manager.Execute(Result, calculations);
            }
            return false;
        }
        /// <summary>
        /// Runs the calculations with a substituted layer list and restores the state afterwards.
        /// Result is a fresh object only when the "Layers" value exists. Otherwise Result is null
        /// and the method returns false, so callers must check the return value before reading
        /// Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean ExecuteWithLayers(CalculationDocument Solution, String[] calculations, IList<Calculations.Construction.ConstructionLayer> layers, out FoundationClasses.CalculationResult Result)
        {
            var general = GetGeneralCalculation(Solution);
            IList<Calculations.Construction.ConstructionLayer> current_layers;
            // The current "Layers" value is read before anything is overridden, because it is the
            // list written back in the finally block.
            if (!general.TryGetValue<IList<Calculations.Construction.ConstructionLayer>>("Layers", out current_layers))
            {
                Result = null;
                return false;
            }
            // The override is stored on the shared general calculation itself, so any run that
            // starts before the finally block also sees these layers.
            general.AppendValue(RoadBed.Common.cOverrideLayers, layers);
            Result = new FoundationClasses.CalculationResult();
            try
            {
                return ExecuteCalculations(Solution, calculations, Result);
            }
            finally
            {
                // Writes the document's own "Layers" list back under the override key, even when
                // execution throws. After the call, the override therefore matches the document's
                // layers, whatever it held before.
                general.AppendValue(RoadBed.Common.cOverrideLayers, current_layers);
            }
        }

        /// <summary>
        /// Depth-first walk over every dimension. It fills current[index] and recurses into the
        /// next index, and at a leaf it passes the shared current array to the callback. The array
        /// is the same instance on every call and is overwritten, so the callback must copy
        /// anything it keeps. Non-null callback results are collected. Cancellation is checked on
        /// entry and after each step, so a request stops the walk early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Recurse(Double[] max, Double[] min, Double[] step, Double[] current, Int32 index, List<SolutionResult> results, Func<bool> cancel, Func<Double[], SolutionResult?> calculated)
        {
            if (!(cancel != null && cancel())) 
            {
                if (index < current.Length)
                {
                    Double m = max[index];
                    Double n = min[index];
                    Double s = step[index];
                    // Values start at min and advance by step while below max, and then max itself
                    // is visited. For example, min 10, max 20, step 5 gives 10, 15, 20, and step 4
                    // gives 10, 14, 18, 20.
                    if (m > n && s > 0)
                    {
                        Double t = n;
                        while (t < m)
                        {
                            current[index] = t;
                            t += s;
                            Recurse(max, min, step, current, index + 1, results, cancel, calculated);
                            if (cancel != null && cancel())
                                return;
                        }
                        current[index] = m;
                        Recurse(max, min, step, current, index + 1, results, cancel, calculated);
                    }
                    else
                    {
                        // When max does not exceed min, or step is not positive, the dimension is
                        // fixed at min and visited once.
                        current[index] = n;
                        Recurse(max, min, step, current, index + 1, results, cancel, calculated);
                    }
                }
                else if (calculated != null)
                {
                    SolutionResult? result = calculated(current);
                    if (result != null)
                        results.Add(result.Value);
                }
            }
        }

        /// <summary>
        /// Formats the counter into the format string, starting at 1, and compares the candidate
        /// with every group name, ignoring case. It moves to the next number on any match. With
        /// groups "Variant 1" and "variant 2" and format "Variant {0}", it returns "Variant 3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GenerateUniqueName(this ReinforcementGroupList list, String format)
        {
            Int32 counter = 0;
            String name;
            Boolean exists;
            Int32 i;
            do
            {
                name = string.Format(format, ++counter);
                exists = false;
                i = 0;
                while (i < list.GetCount())
                {
                    if (list.GetGroup(i).GetName().Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        exists = true;
                        break;
                    }
                    i++;
                }
            }
            while (exists);
            return name;
        }
        /// <summary>
        /// Fills the rectangle with the texture for the pattern. Asphalt, stone and sand are
        /// outlined in black. Asphalt uses the alternate brush when full_brush is set.
        /// Asphalt_solid and unlisted patterns draw nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawLayerPattern(Rectangle rect, Graphics g, LayerPattern shape, Boolean full_brush)
        {
            switch (shape)
            {
                case LayerPattern.Asphalt:
                    if (full_brush)
                        g.FillRectangle(AltAsphaltBrush, rect);
                    else
                        g.FillRectangle(AsphaltBrush, rect);
                    g.DrawRectangle(Pens.Black, rect);
                    break;
                case LayerPattern.Asphalt_solid:
                    break;
                case LayerPattern.Stone:
                    g.FillRectangle(StoneBrush, rect);
                    g.DrawRectangle(Pens.Black, rect);
                    break;
                case LayerPattern.Sand:
                    g.FillRectangle(SandBrush, rect);
                    g.DrawRectangle(Pens.Black, rect);
                    break;
                case LayerPattern.Asphalt_clamp:
                    // The band height is always the brush image height, whatever rect.Height is,
                    // and no outline is drawn.
                    g.FillRectangle(AsphaltBrush, rect.Left, rect.Top, rect.Width, AsphaltBrushHeight);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Multiplies, for each dimension with a non-zero step, the truncated count of whole steps
        /// plus one. Dimensions with a zero step count as one. For min 10, max 20, step 5 the
        /// factor is 2 + 1 = 3; for step 4, 10/4 truncates to 2 and the factor is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 CountStepCombinations(Double[] max, Double[] min, Double[] step) 
        {
            Int32 total = 1;
            for (Int32 i = 0; i < max.Length; i++)
            {
                if (step[i] == 0)
                    continue;
                total *= (Int32)Math.Truncate((max[i] - min[i]) / step[i]) + 1;
            }
            return total;
        }

        /// <summary>
        /// Layer heights, total price and total height come from the layers and are always filled.
        /// MinReductionCoefficient starts at -1 as a "none found yet": the first value found
        /// replaces it, and later values are combined with Math.Min. Without an options value, the
        /// result holds only layer totals, displacement 0 and coefficient -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SolutionResult GetCalulateResult(FoundationClasses.CalculationResult result, IList<Calculations.Construction.ConstructionLayer> layers)
        {
            SolutionResult res = new SolutionResult();
            res.TotalPrice = res.TotalHeight = res.TotalDisplacement = 0.0;
            res.MinReductionCoefficient = -1;
            res.LayerHeights = new Double[layers.Count];

            for (Int32 ii = 0; ii < layers.Count; ii++)
            {
                Calculations.Construction.ConstructionLayer layer = layers[ii];
                res.LayerHeights[ii] = layer.Height;
                res.TotalPrice += layer.FullPrice;
                res.TotalHeight += layer.Height;
            }

            Calculations.General.CalculationOptions options;
            if (!result.TryGetValue<Calculations.General.CalculationOptions>(RoadBed.Common.cOptionsName, out options))
                return res;

            // With the Loading option, TotalDisplacement is the average of the sources that are
            // present: cKpr, cMaxKpr and the smallest Kpr of each of the two item lists. For
            // example, cKpr 0.9 and a list minimum of 1.1 give (0.9 + 1.1) / 2 = 1.0. The Kzap
            // values feed the minimum coefficient.
            if ((options & Calculations.General.CalculationOptions.Loading) == Calculations.General.CalculationOptions.Loading)
            {
                Int32 item_count = 0;
                Double cur;
                if (result.TryGetValue<Double>(Calculations.Displacements.Model.cKpr, out cur))
                {
                    res.TotalDisplacement += cur;
                    item_count++;
                }
                if (result.TryGetValue<Double>(Calculations.Displacements.Model.cKzap, out cur))
                {
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = cur;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, cur);
                }
                if (result.TryGetValue<Double>(Calculations.Strength.RoadBedStrength.cMaxKpr, out cur))
                {
                    res.TotalDisplacement += cur;
                    item_count++;
                }
                if (result.TryGetValue<Double>(Calculations.Strength.RoadBedStrength.cMinKzap, out cur))
                {
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = cur;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, cur);
                }

                // The list contributes its smallest Kpr as one averaged item, while every item's
                // Kzap enters the minimum coefficient.
                var max_list = result.GetValue<List<Calculations.Strength.DisplCalculationItem>>(Calculations.Strength.RoadBedStrength.cStrengthMaxDispl, null);
                if (max_list != null && max_list.Count > 0)
                {
                    Double tmp = max_list[0].Kpr;
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = max_list[0].Kzap;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, max_list[0].Kzap);
                    for (Int32 ii = 1; ii < max_list.Count; ii++)
                    {
                        tmp = Math.Min(tmp, max_list[ii].Kpr);
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, max_list[ii].Kzap);
                    }
                    res.TotalDisplacement += tmp;
                    item_count++;
                }
                var bkpr_max_list = result.GetValue<List<Calculations.Strength.DisplCalculationItem>>(Calculations.Strength.RoadBedStrength.cStrengthBkprMaxDispl, null);
                if (bkpr_max_list != null && bkpr_max_list.Count > 0)
                {
                    Double tmp = bkpr_max_list[0].Kpr;
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = bkpr_max_list[0].Kzap;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, bkpr_max_list[0].Kzap);
                    for (Int32 ii = 1; ii < bkpr_max_list.Count; ii++)
                    {
                        tmp = Math.Min(tmp, bkpr_max_list[ii].Kpr);
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, bkpr_max_list[ii].Kzap);
                    }
                    res.TotalDisplacement += tmp;
                    item_count++;
                }

                // The guard avoids dividing by zero; with no sources, TotalDisplacement stays 0.
                if (item_count > 0)
                    res.TotalDisplacement /= item_count;
            }
            else
            {
                // Without the Loading option, TotalDisplacement is the minimum of the sources
                // present, not their average. The flag tracks whether a value has been set, so the
                // first source is taken as is. For example, cMaxKpr 1.2 and cStrengthMaxDisplMax
                // 0.95 give 0.95.
                Boolean set = false;
                Double cur;
                if (result.TryGetValue<Double>(Calculations.Displacements.Model.cMaxKpr, out cur))
                {
                    res.TotalDisplacement = cur;
                    set = true;
                }
                if (result.TryGetValue<Double>(Calculations.Strength.RoadBedStrength.cMinKzap, out cur))
                {
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = cur;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, cur);
                }
                if (result.TryGetValue<Double>(Calculations.Strength.RoadBedStrength.cStrengthMaxDisplMax, out cur))
                {
                    res.TotalDisplacement = set ? Math.Min(cur, res.TotalDisplacement) : cur;
                    set = true;
                }
                if (result.TryGetValue<Double>(Calculations.Strength.RoadBedStrength.cMinKzapAll, out cur))
                {
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = cur;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, cur);
                }

                var max_list = result.GetValue<List<Calculations.Strength.DisplCalculationItem>>(Calculations.Strength.RoadBedStrength.cStrengthMaxDispl, null);
                if (max_list != null && max_list.Count > 0)
                {
                    Double tmp = max_list[0].Kpr;
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = max_list[0].Kzap;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, max_list[0].Kzap);
                    for (Int32 ii = 1; ii < max_list.Count; ii++)
                    {
                        tmp = Math.Min(tmp, max_list[ii].Kpr);
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, max_list[ii].Kzap);
                    }
                    res.TotalDisplacement = set ? Math.Min(tmp, res.TotalDisplacement) : tmp;
                    set = true;
                }
                var bkpr_max_list = result.GetValue<List<Calculations.Strength.DisplCalculationItem>>(Calculations.Strength.RoadBedStrength.cStrengthBkprMaxDispl, null);
                if (bkpr_max_list != null && bkpr_max_list.Count > 0)
                {
                    Double tmp = bkpr_max_list[0].Kpr;
                    if (res.MinReductionCoefficient < 0)
                        res.MinReductionCoefficient = bkpr_max_list[0].Kzap;
                    else
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, bkpr_max_list[0].Kzap);
                    for (Int32 ii = 1; ii < bkpr_max_list.Count; ii++)
                    {
                        tmp = Math.Min(tmp, bkpr_max_list[ii].Kpr);
                        res.MinReductionCoefficient = Math.Min(res.MinReductionCoefficient, bkpr_max_list[ii].Kzap);
                    }
                    res.TotalDisplacement = set ? Math.Min(tmp, res.TotalDisplacement) : tmp;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns an empty list when there is no general calculation or no "Layers" value.
        /// Otherwise it tries every height combination described by min, max and step. A
        /// combination is kept only when it runs without errors, and the list is sorted cheapest
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<SolutionResult> SearchSolutions(CalculationDocument solution, String[] calculations, Double[] min, Double[] max, Double[] step)
        {
            List<SolutionResult> results = new List<SolutionResult>();
            var general = GetGeneralCalculation(solution);
            if (general == null)
                return results;
            // Progress is spread over the expected number of combinations. With 400 combinations
            // each one adds 0.25, so the accumulator below reports one step every fourth
            // combination.
            float percent_per_step = 100f / PavementUtilities.CountStepCombinations(max, min, step);
            float precent_cnt = 0f;
            IList<Calculations.Construction.ConstructionLayer> old_layers;

            if (!general.TryGetValue<IList<Calculations.Construction.ConstructionLayer>>("Layers", out old_layers))
                return results;

            ProgressDialog.RunWithProgress(RoadBed.Properties.Resources.sRecurse, true, () =>
            {
                PavementUtilities.Recurse(max, min, step, new Double[max.Length], 0, results, 
                            () => ProgressDialog.IsCancelRequested,
                            (heights) =>
                            {
                                precent_cnt += percent_per_step;
                                if (precent_cnt >= 1f)
                                {
                                    precent_cnt = 0;
                                    ProgressDialog.ReportStep(1);
                                }
                                // Each candidate layer keeps the material, type, price and age
                                // factor of the layer at the same position and replaces only its
                                // height. The dimension count must therefore not exceed the number
                                // of existing layers.
                                List<Calculations.Construction.ConstructionLayer> layer_list = new List<Calculations.Construction.ConstructionLayer>(heights.Length);
                                for (Int32 i = 0; i < heights.Length; i++)
                                {
                                    Calculations.Construction.ConstructionLayer old = old_layers[i];
                                    layer_list.Add(new Calculations.Construction.ConstructionLayer(old.Material, old.LayerType, heights[i], old.Price, old.AgeFactor));
                                }
                                FoundationClasses.CalculationResult result;
                                // Results with errors are dropped, as are runs that could not
                                // start.
                                if (PavementUtilities.ExecuteWithLayers(solution, calculations, layer_list, out result) && !result.HasErrors)
                                    return PavementUtilities.GetCalulateResult(result, layer_list);
                                return null;
                            });
            });
            // Sorting happens only after the progress dialog returns, so a cancelled search still
            // returns the combinations found so far, sorted.
            results.Sort(new ResultComparer());

            return results;
        }

        /// <summary>
        /// The first pass builds one layer list per reinforcement group, using item thickness as
        /// height. It keeps running trial calculations until one reports a Pavement construction.
        /// From that point exclude_id is removed from the calculation names used in the second
        /// pass, which runs every variant and collects its result. It returns false only when the
        /// user stops after a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean RunVariantCalculations(CalculationDocument solution, ReinforcementGroupList layers, String[] calculations, String exclude_id, out String[] vcalculations, out KeyValuePair<String, IList<Calculations.Construction.ConstructionLayer>>[] variants, out IList<SolutionResult> results)
        {
            variants = new KeyValuePair<String, IList<Calculations.Construction.ConstructionLayer>>[layers.GetCount()];
            Boolean draw_alowed = true;
            for (Int32 ii = 0; ii < layers.GetCount(); ii++)
            {
                ReinforcementGroup contour = layers.GetGroup(ii);
                List<Calculations.Construction.ConstructionLayer> construction = new List<Calculations.Construction.ConstructionLayer>();
                for (Int32 jj = 0; jj < contour.GetCount(); jj++)
                {
                    ReinforcementItem obj = contour.GetItem(jj);
                    construction.Add(new Calculations.Construction.ConstructionLayer(obj.Material, obj.LayerType, obj.Thickness, obj.Length, 0));
                }
                // Once a Pavement construction is found, the remaining groups are only built, not
                // trial-run.
                if (draw_alowed)
                {
                    FoundationClasses.CalculationResult result;
                    if (ExecuteWithLayers(solution, calculations, construction, out result))
                    {
                        Calculations.General.ConstructionType con_type;
                        if (result.TryGetValue<Calculations.General.ConstructionType>(RoadBed.Common.cConstruction, out con_type) && (con_type == RoadBed.Calculations.General.ConstructionType.Pavement))
                            draw_alowed = false;
                    }
                }
                variants[ii] = new KeyValuePair<String, IList<Calculations.Construction.ConstructionLayer>>(contour.GetName(), construction);
            }

            // The second pass uses the document's enabled calculation names rather than the
            // calculations argument, which serves only the trial runs.
            vcalculations = solution.Calculations.GetEnabledCalculationNames();
            if (!draw_alowed)
            {
                List<String> new_calcs = new List<String>(vcalculations.Length);
                for (Int32 ii = 0; ii < vcalculations.Length; ii++)
                {
                    // An ordinal, case-sensitive match, so only names equal to exclude_id exactly
                    // are removed.
                    if (vcalculations[ii].Equals(exclude_id))
                        continue;
                    new_calcs.Add(vcalculations[ii]);
                }
                vcalculations = new_calcs.ToArray();
            }

            results = new List<SolutionResult>(variants.Length);
            for (Int32 ii = 0; ii < variants.Length; ii++)
            {
                FoundationClasses.CalculationResult result;
                if (ExecuteWithLayers(solution, vcalculations, variants[ii].Value, out result))
                {
                    SolutionResult res = PavementUtilities.GetCalulateResult(result, variants[ii].Value);
                    // LayerIndex records the group position, so a result stays tied to its variant
                    // even when earlier variants failed and were skipped.
                    res.LayerIndex = ii;
                    results.Add(res);
                }
                else if (MessageBoxes.ShowMessageWithOptions(String.Format(RoadBed.Properties.Resources.sVariantCalculationErrorContinue, layers.GetGroup(ii).GetName()), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.No)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Turns line feeds into the platform newline, then removes opening assembly tags
        /// (case-insensitive, and Singleline lets a tag span lines). It next removes self-closing
        /// tags containing "File", then trailing whitespace before each newline, and finally
        /// closing assembly tags in exact case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String StripMarkup(String input)
        {
            String manifest = "<.*?File.*?/>";
            String output = input.Replace("\x0A", Environment.NewLine);
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("<" + "assembly" + ".*?>", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            output = r.Replace(output, string.Empty);
            output = System.Text.RegularExpressions.Regex.Replace(output, manifest, string.Empty);
            // \s also matches line breaks and the match is greedy, so runs of blank lines
            // collapse. For example, "a  \r\n\r\nb" becomes "a\r\nb" where the newline is CRLF.
            output = System.Text.RegularExpressions.Regex.Replace(output, @"\s*" + Environment.NewLine, Environment.NewLine, System.Text.RegularExpressions.RegexOptions.Multiline);
            String result = output.Replace("</" + "assembly" + ">", string.Empty);
            return result;
        }
#endregion
#region Вложенные типы

        /// <summary>
        /// One evaluated layer set. LayerIndex is set only by RunVariantCalculations and is
        /// otherwise 0. MinReductionCoefficient is -1 when no coefficient was found. Copies of the
        /// struct share the same LayerHeights array.
        /// </summary>
        public struct SolutionResult  
        {
            public Int32 LayerIndex;            
            public Double[] LayerHeights;
            public Double TotalDisplacement;
            public Double MinReductionCoefficient;
            public Double TotalPrice;       // Полная стоимость ДО
            public Double TotalHeight; // Общая толщина ДО
        }
        /// <summary>
        /// Orders by total price, then by layer heights compared position by position. It indexes y
        /// by x's length, so y needs at least as many heights as x; this holds in SearchSolutions,
        /// where every result has one height per dimension.
        /// </summary>
        private class ResultComparer : IComparer<SolutionResult>
        {
            public Int32 Compare(SolutionResult x, SolutionResult y)
            {
                Int32 compare = ValueConverter.CompareValue(x.TotalPrice, y.TotalPrice);
                if (compare == 0)
                    for (Int32 ii = 0; ii < x.LayerHeights.Length; ii++)
                    {
                        compare = ValueConverter.CompareValue(x.LayerHeights[ii], y.LayerHeights[ii]);
                        if (compare != 0)
                            break;
                    }
                return compare;
            }
        }
#endregion
    }
}
