/*
 * Turns calculation enums and a few plain values into the strings that reports print, taking
 * nearly every string from the ReportProperties resources. Flag enums (drainage, calculation,
 * loading, construction and arrangement options) become a comma-separated list of the texts of the
 * set flags, in the order the checks appear, and None has its own resource. Single-choice enums go
 * through a switch that throws ArgumentOutOfRangeException for any value without a case. The class
 * has no fields, so the methods share no state and can be called in any order. Report section keys
 * and integer arrays have their own small converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RoadBed.Calculations.General;
using RoadBed.Reports;
namespace Labels
{
    // Declared inside the namespace: at file level the alias clashes with 002's own namespace Calculations.
    using Calculations = RoadBed.Calculations;

    /// <summary>
    /// Партия конвертируемых свойств
    /// </summary>
    static class ReportLabels
    {
        /// <summary>
        /// Преобразование вида отвода/дренажа поверхностной воды в читаемую строку
        /// </summary>
        public static string DrainageTypeText(DrainageType value)
        {
            // None is tested first and gets its own resource text, so the flag checks below only
            // run for a nonzero value. A nonzero value whose set bits match none of the four
            // checked flags falls through to an empty string, not to the None text.
            if (value == DrainageType.None)
                return ReportProperties.sDrainageTypeNone;
            else
            {
                // The list is built by appending the text of each matched flag. The Length check
                // before each Append writes ", " only between items, so Drainage | Lag gives the
                // drainage text, then ", ", then the lag text, with no leading or trailing
                // separator.
                var sb = new StringBuilder();
                // Each test masks the value and compares the result with the whole flag, so a
                // multi-bit flag counts only when all of its bits are set. The order of these
                // blocks fixes the order of the words in the report.
                if ((value & DrainageType.Drainage) == DrainageType.Drainage)
                {
                    // Length is still zero at this first check, so no separator goes before the
                    // first item. Because every block has the same guard, any block may come first
                    // without changing the separator handling.
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sDrainageTypeDrainage);
                }
                // Trench is tested after Drainage, so when both are set the trench text follows
                // the drainage text.
                if ((value & DrainageType.Trench) == DrainageType.Trench)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sDrainageTypeTrench);
                }
                // Lag is third in the list, appearing after any drainage and trench texts that
                // were matched.
                if ((value & DrainageType.Lag) == DrainageType.Lag)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sDrainageTypeLag);
                }
                // Absorption is checked last, so when it is set it always ends the list.
                if ((value & DrainageType.Absorption) == DrainageType.Absorption)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sDrainageTypeAbsorption);
                }
                // The result holds one entry per matched flag: with three flags set it has three
                // texts and two separators, and with all four set it has four texts and three
                // separators.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Преобразование полос к геометрии в читаемую строку
        /// </summary>
        public static string StripsText(Strips value)
        {
            // Each Strips member maps to one resource. The three crossing members use the
            // sCrossing… resources rather than the sStrips… family, so a crossing value prints
            // crossing text.
            switch (value)
            {
                case Strips.One:
                    return ReportProperties.sStripsOne;
                case Strips.Two:
                    return ReportProperties.sStripsTwo;
                case Strips.Three:
                    return ReportProperties.sStripsThree;
                case Strips.Four:
                    return ReportProperties.sStripsFour;
                case Strips.Five:
                    return ReportProperties.sStripsFive;
                case Strips.Six:
                    return ReportProperties.sStripsSix;
                // CrossingMoreThanThree uses sCrossingMoreThanThree, whose name lacks the sStrips
                // prefix used by the numbered cases.
                case Strips.CrossingMoreThanThree:
                    return ReportProperties.sCrossingMoreThanThree;
                case Strips.CrossingOne:
                    return ReportProperties.sCrossingOne;
                case Strips.CrossingTwo:
                    return ReportProperties.sCrossingTwo;
                // Any Strips value without a case, including an integer cast to the enum, throws
                // ArgumentOutOfRangeException with no parameter name. Adding a member to Strips
                // therefore needs a matching case here before it can reach a report.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование опции расчета в читаемую строку
        /// </summary>
        public static string CalculationOptionsText(CalculationOptions value)
        {
            // This follows the same pattern as DrainageTypeText. None gets its own text, and
            // otherwise the matched options are joined with ", " in the order they are tested
            // below.
            if (value == CalculationOptions.None)
                return ReportProperties.sCalculationOptionsNone;
            else
            {
                var sb = new StringBuilder();
                // The nomogram option comes first in the output whenever it is set, because it is
                // tested first.
                if ((value & CalculationOptions.UseNomogrammForTwoLevelModuleCalculation) == CalculationOptions.UseNomogrammForTwoLevelModuleCalculation)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sCalculationOptionsUseNomogrammForTwoLevelModuleCalculation);
                }
                // UseModn is tested on its own mask, so it is listed whether or not the nomogram
                // option is also set.
                if ((value & CalculationOptions.UseModn) == CalculationOptions.UseModn)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sCalculationOptionsUseModn);
                }
                // The two geosynthetics options are tested separately. If both bits are set, both
                // texts appear, the 2010 one before the 2008 one.
                if ((value & CalculationOptions.UseGeosynteticsODM218_5_003_2010) == CalculationOptions.UseGeosynteticsODM218_5_003_2010)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sCalculationOptionsUseGeosynteticsODM218_5_003_2010);
                }
                if ((value & CalculationOptions.UseGeosynteticsODM218_5_002_2008) == CalculationOptions.UseGeosynteticsODM218_5_002_2008)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sCalculationOptionsUseGeosynteticsODM218_5_002_2008);
                }
                
                // A nonzero value with none of the four tested bits yields an empty string, not
                // the None text.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Преобразование опции нагрузки в читаемую строку
        /// </summary>
        public static string LoadingOptionsText(LoadingOptions value)
        {
            // None maps to its own resource. Any other value becomes the matched loading options
            // joined by ", ".
            if (value == LoadingOptions.None)
                return ReportProperties.sLoadingOptionsNone;
            else
            {
                var sb = new StringBuilder();
                // The single-wheel option is tested first, so it leads the list when present.
                if ((value & LoadingOptions.SingleBallonWhell) == LoadingOptions.SingleBallonWhell)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sLoadingOptionsSingleBallonWhell);
                }
                // UseNp and UseSummNp are tested independently, so a value carrying both lists
                // both texts side by side, UseNp first.
                if ((value & LoadingOptions.UseNp) == LoadingOptions.UseNp)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sLoadingOptionsUseNp);
                }
                if ((value & LoadingOptions.UseSummNp) == LoadingOptions.UseSummNp)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sLoadingOptionsUseSummNp);
                }
                // UseOtherLoading is tested last and so always ends the list when it is set.
                if ((value & LoadingOptions.UseOtherLoading) == LoadingOptions.UseOtherLoading)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sLoadingOptionsUseOtherLoading);
                }

                // This returns an empty string when the nonzero value has none of the four tested
                // bits.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Преобразование опций конструкции в читаемую строку
        /// </summary>
        public static string ConstructionOptionsText(Calculations.Construction.ConstructionOptions value)
        {
            // Construction options are reached through the Calculations alias declared at the top
            // of the namespace. None gets its own resource, and every other value becomes a
            // comma-separated list of up to ten option texts.
            if (value == Calculations.Construction.ConstructionOptions.None)
                return ReportProperties.sConstructionOptionsNone;
            else
            {
                // Each of the ten blocks below appends one resource when its flag is fully
                // present. With UseEfact and Pins set, the result is the UseEfact text, then ", ",
                // then the Pins text.
                var sb = new StringBuilder();
                if ((value & Calculations.Construction.ConstructionOptions.UseEfact) == Calculations.Construction.ConstructionOptions.UseEfact)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sConstructionOptionsUseEfact);
                }
                // UseRequired is tested independently of UseEfact, so both texts appear if both
                // bits are set.
                if ((value & Calculations.Construction.ConstructionOptions.UseRequired) == Calculations.Construction.ConstructionOptions.UseRequired)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sConstructionOptionsUseRequired);
                }
                // KprCompare is third, so its text follows any UseEfact and UseRequired texts.
                if ((value & Calculations.Construction.ConstructionOptions.KprCompare) == Calculations.Construction.ConstructionOptions.KprCompare)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sConstructionOptionsKprCompare);
                }
                // From here on the resources drop the sConstructionOptions prefix and use the
                // option's own name, such as sWaterprofingMaterialsInCurb, spelled as in the enum.
                if ((value & Calculations.Construction.ConstructionOptions.WaterprofingMaterialsInCurb) == Calculations.Construction.ConstructionOptions.WaterprofingMaterialsInCurb)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sWaterprofingMaterialsInCurb);
                }
                // ConcreteMinimumHeightMR uses the resource sConcreteMinimumHeightMR under the
                // same name.
                if ((value & Calculations.Construction.ConstructionOptions.ConcreteMinimumHeightMR) == Calculations.Construction.ConstructionOptions.ConcreteMinimumHeightMR)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sConcreteMinimumHeightMR);
                }
                // Unreinforced, LongitudinalReinforce and CrossReinforce are tested independently,
                // so the output lists whichever of them are set, several at once if need be.
                if ((value & Calculations.Construction.ConstructionOptions.Unreinforced) == Calculations.Construction.ConstructionOptions.Unreinforced)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sUnreinforced);
                }
                if ((value & Calculations.Construction.ConstructionOptions.LongitudinalReinforce) == Calculations.Construction.ConstructionOptions.LongitudinalReinforce)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sLongitudinalReinforce);
                }
                if ((value & Calculations.Construction.ConstructionOptions.CrossReinforce) == Calculations.Construction.ConstructionOptions.CrossReinforce)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sCrossReinforce);
                }
                // ParboiledConcrete is listed after all the reinforcement texts when it is set.
                if ((value & Calculations.Construction.ConstructionOptions.ParboiledConcrete) == Calculations.Construction.ConstructionOptions.ParboiledConcrete)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sParboiledConcrete);
                }
                // Pins is the last flag tested, so its text always ends the list when present.
                if ((value & Calculations.Construction.ConstructionOptions.Pins) == Calculations.Construction.ConstructionOptions.Pins)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sPins);
                }
                
                // This returns the joined texts, or an empty string if the nonzero value has none
                // of the ten tested bits.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Преобразование числа и типа полосы в читаемую строку
        /// </summary>
        public static string StripNumberText(StripNumber value)
        {
            // Only the first three strip numbers have text.
            switch (value)
            {
                case StripNumber.First:
                    return ReportProperties.sStripNumberFirst;
                case StripNumber.Second:
                    return ReportProperties.sStripNumberSecond;
                case StripNumber.Third:
                    return ReportProperties.sStripNumberThird;
                default:
                    // Any other StripNumber value, including one cast from an out-of-range
                    // integer, throws ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// преобразование фактора уплотнения
        /// </summary>
        public static string CompactionFactorText(CompactionFactor value)
        {
            // Each CompactionFactor range maps to one resource. The lowest range uses skless_090,
            // and the others use ResourceTextK… names.
            switch (value)
            {
                // In this variant k101_100 maps to ResourceTextK101To100.
                // CompactionFactorExtendedText and CompactionFactorAltText map the same member to
                // ResourceTextK103To100.
                case CompactionFactor.k101_100:
                    return ReportProperties.ResourceTextK101To100;
                case CompactionFactor.k101_098:
                    return ReportProperties.ResourceTextK101To098;
                case CompactionFactor.k097_095:
                    return ReportProperties.ResourceTextK097To095;
                case CompactionFactor.k094_090:
                    return ReportProperties.ResourceTextK094To090;
                case CompactionFactor.kless_090:
                    return ReportProperties.skless_090;
                default:
                    // A value outside the five listed ranges throws rather than printing any text.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// преобразование фактора уплотнения
        /// </summary>
        public static string CompactionFactorExtendedText(CompactionFactor value)
        {
            // This differs from CompactionFactorText only in the k101_100 case, which here returns
            // ResourceTextK103To100. The other four members return the same resources in both
            // methods.
            switch (value)
            {
                case CompactionFactor.k101_100:
                    return ReportProperties.ResourceTextK103To100;
                case CompactionFactor.k101_098:
                    return ReportProperties.ResourceTextK101To098;
                case CompactionFactor.k097_095:
                    return ReportProperties.ResourceTextK097To095;
                case CompactionFactor.k094_090:
                    return ReportProperties.ResourceTextK094To090;
                case CompactionFactor.kless_090:
                    return ReportProperties.skless_090;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// преобразование фактора уплотнения
        /// </summary>
        public static string CompactionFactorAltText(CompactionFactor value)
        {
            // This differs from CompactionFactorExtendedText only in the k101_098 case, which
            // returns ResourceTextK099To098 instead of ResourceTextK101To098. The three lower
            // ranges match both other variants.
            switch (value)
            {
                case CompactionFactor.k101_100:
                    return ReportProperties.ResourceTextK103To100;
                case CompactionFactor.k101_098:
                    return ReportProperties.ResourceTextK099To098;
                case CompactionFactor.k097_095:
                    return ReportProperties.ResourceTextK097To095;
                case CompactionFactor.k094_090:
                    return ReportProperties.ResourceTextK094To090;
                case CompactionFactor.kless_090:
                    return ReportProperties.skless_090;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// преобразование фактора уплотнения
        /// </summary>
        public static string GostCompactionFactorText(GostP71244_CompactionFactor value)
        {
            // Each GostP71244_CompactionFactor member maps to a ResourceTextK… resource named by
            // the first number in the member name. GostCompactionShortText maps the same members
            // to resources without the K.
            switch (value)
            {
                // From098To0975 and From096To0975 share the second number in their names but get
                // different resources, keyed on the first number.
                case GostP71244_CompactionFactor.From098To0975:
                    return ReportProperties.ResourceTextK098;
                case GostP71244_CompactionFactor.From096To0975:
                    return ReportProperties.ResourceTextK096;
                case GostP71244_CompactionFactor.From095To0947:
                    return ReportProperties.ResourceTextK095;
                case GostP71244_CompactionFactor.From093To0923:
                    return ReportProperties.ResourceTextK093;
                case GostP71244_CompactionFactor.From092To0887:
                    return ReportProperties.ResourceTextK092;
                case GostP71244_CompactionFactor.From090To088:
                    return ReportProperties.ResourceTextK090;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        /// <summary>
        /// Преобразование числа дней в читаемую строку
        /// </summary>
        public static string RegionDaysNumberText(RegionDaysNumber value)
        {
            // Unlike the other converters, this returns fixed identifier strings written in the
            // code rather than ReportProperties resources. The caller receives these literal names
            // exactly as they stand.
            switch (value)
            {
                case RegionDaysNumber.DaysNumberLess200:
                    return "ConvertLessThan200Days";
                case RegionDaysNumber.DaysNumber200_500:
                    return "Convert200to500Days";
                case RegionDaysNumber.DaysNumber500_1200:
                    return "Convert500to1200Days";
                case RegionDaysNumber.DaysNumber1200_2500:
                    return "Convert1200to2500Days";
                case RegionDaysNumber.DaysNumber2500_5000:
                    return "Convert2500to5000Days";
                case RegionDaysNumber.DaysNumber5000_10000:
                    return "Convert5000to10000Days";
                // The three Higher members each return their own string, so 10000, 12000 and 16000
                // stay distinct in the output.
                case RegionDaysNumber.DaysNumberHigher10000:
                    return "ConvertMore10000Days";
                case RegionDaysNumber.DaysNumberHigher12000:
                    return "ConvertMore12000Days";
                case RegionDaysNumber.DaysNumberHigher16000:
                    return "ConvertMore16000Days";
                default:
                    // Any RegionDaysNumber value without a case throws, like the resource-based
                    // converters.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование категорий в русский текст с приставкой
        /// </summary>
        public static string CategoryRomanText(Category value)
        {
            switch (value)
            {
                case Category.I:
                    return ReportProperties.sCategoryIk;
                case Category.II:
                    return ReportProperties.sCategoryIIk;
                case Category.III:
                    return ReportProperties.sCategoryIIIk;
                case Category.IV:
                    return ReportProperties.sCategoryIVk;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование категории в читаемый текст
        /// </summary>
        public static string CategoryText(Category value)
        {
            // This covers fourteen categories, including the lettered and split ones, each with
            // its own resource.
            switch (value)
            {
                case Category.I:
                    return ReportProperties.sCategoryI;
                case Category.II:
                    return ReportProperties.sCategoryII;
                case Category.III:
                    return ReportProperties.sCategoryIII;
                case Category.IV:
                    return ReportProperties.sCategoryIV;
                case Category.V:
                    return ReportProperties.sCategoryV;
                // IV_AN and IV_BN map to the resources ending in _p, while IV_AH and IV_BH further
                // down map to those ending in _n. Because the enum names and resource suffixes
                // differ, pair them through this switch, not by spelling.
                case Category.IV_AN:
                    return ReportProperties.sCategoryIVA_p;
                case Category.IV_BN:
                    return ReportProperties.sCategoryIVB_p;
                case Category.VA:
                    return ReportProperties.sCategoryVA;
                case Category.VB:
                    return ReportProperties.sCategoryVB;
                // The I_A, I_B and I_V sub-categories keep the same names in the enum and in the
                // resources.
                case Category.I_A:
                    return ReportProperties.sCategoryI_A;
                case Category.I_B:
                    return ReportProperties.sCategoryI_B;
                case Category.I_V:
                    return ReportProperties.sCategoryI_V;
                case Category.IV_AH:
                    return ReportProperties.sCategoryIVA_n;
                case Category.IV_BH:
                    return ReportProperties.sCategoryIVB_n;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа дорожки в читаемый текста
        /// </summary>
        public static string RoadBedTypeText(RoadBedType value)
        {
            // There are four bed types, each with one resource. ComparsionRoadBedTypeText returns
            // these same resources for its matching members.
            switch (value)
            {
                case RoadBedType.Capital:
                    return ReportProperties.sRoadBedTypeCapital;
                case RoadBedType.Lightweight:
                    return ReportProperties.sRoadBedTypeLightweight;
                case RoadBedType.Transitional:
                    return ReportProperties.sRoadBedTypeTransitional;
                case RoadBedType.Bottom:
                    return ReportProperties.sRoadBedTypeBottom;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа зоны в читаемый текст
        /// </summary>
        public static string ZoneText(Zone value)
        {
            // Every Zone member listed here returns its own resource. ZoneTitlePair below handles
            // the same fourteen members.
            switch (value)
            {
                // Each zone maps to its own resource string, the member named by the same zone
                // number as the resource (004's Zone_II_5 for sZoneII5).
                case Zone.Zone_II_5:
                    return ReportProperties.sZoneII5;
                case Zone.Zone_II_6:
                    return ReportProperties.sZoneII6;
                case Zone.Zone_III_1:
                    return ReportProperties.sZoneIII1;
                case Zone.Zone_III_2:
                    return ReportProperties.sZoneIII2;
                case Zone.Zone_III_3:
                    return ReportProperties.sZoneIII3;
                case Zone.Zone_IV:
                    return ReportProperties.sZoneIV;
                case Zone.Zone_V:
                    return ReportProperties.sZoneV;
                case Zone.Zone_I_1:
                    return ReportProperties.sZoneI1;
                case Zone.Zone_I_2:
                    return ReportProperties.sZoneI2;
                case Zone.Zone_I_3:
                    return ReportProperties.sZoneI3;
                case Zone.Zone_II_1:
                    return ReportProperties.sZoneII1;
                case Zone.Zone_II_2:
                    return ReportProperties.sZoneII2;
                case Zone.Zone_II_3:
                    return ReportProperties.sZoneII3;
                case Zone.Zone_II_4:
                    return ReportProperties.sZoneII4;
                default:
                    // A zone without a case throws, so a new Zone member also needs a case in
                    // ZoneTitlePair.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа зоны в пару строк для отчета
        /// </summary>
        public static KeyValuePair<string, string> ZoneTitlePair(Zone value)
        {
            // Returns a pair of fixed strings for each zone (members named as in ZoneText). For IV and V the second string is
            // empty, so callers must accept an empty Value.
            switch (value)
            {
                // Each call builds a new pair from two string literals. All fourteen Key strings
                // differ, so Key alone identifies the zone.
                case Zone.Zone_II_5:
                    return new KeyValuePair<string, string>("he", "u08c");
                case Zone.Zone_II_6:
                    return new KeyValuePair<string, string>("li", "u08d");
                case Zone.Zone_III_1:
                    return new KeyValuePair<string, string>("r3", "u09c");
                case Zone.Zone_III_2:
                    return new KeyValuePair<string, string>("m5", "u0ag");
                case Zone.Zone_III_3:
                    return new KeyValuePair<string, string>("v1", "u0am");
                case Zone.Zone_IV:
                    return new KeyValuePair<string, string>("bp", "");
                case Zone.Zone_V:
                    return new KeyValuePair<string, string>("fn", "");
                // Zone_I_1 gets the same Value string as Zone_III_3 above, so Value alone cannot
                // tell these two zones apart.
                case Zone.Zone_I_1:
                    return new KeyValuePair<string, string>("q3", "u0am");
                case Zone.Zone_I_2:
                    return new KeyValuePair<string, string>("u8", "u0ah");
                case Zone.Zone_I_3:
                    return new KeyValuePair<string, string>("td", "u0ak");
                case Zone.Zone_II_1:
                    return new KeyValuePair<string, string>("nt", "u0an");
                case Zone.Zone_II_2:
                    return new KeyValuePair<string, string>("hx", "u0ao");
                case Zone.Zone_II_3:
                    return new KeyValuePair<string, string>("fz", "u0ap");
                case Zone.Zone_II_4:
                    return new KeyValuePair<string, string>("aw", "u0be");
                default:
                    // A zone without a case throws ArgumentOutOfRangeException, as ZoneText does.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование вида грунта в читаемый текст
        /// </summary>
        public static string TerraTypeText(TerraType value)
        {
            // Only three soil types have text, and any other TerraType value throws.
            switch (value)
            {
                case TerraType.Type1:
                    return ReportProperties.sTerraType1;
                case TerraType.Type2:
                    return ReportProperties.sTerraType2;
                case TerraType.Type3:
                    return ReportProperties.sTerraType3;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование рельефа в читаемый текст
        /// </summary>
        public static string ReliefTypeText(ReliefType value)
        {
            // The three relief kinds map one-to-one to resources, and other values throw.
            switch (value)
            {
                case ReliefType.Plain:
                    return ReportProperties.sReliefTypePlain;
                case ReliefType.Foothill:
                    return ReportProperties.sReliefTypeFoothill;
                case ReliefType.Mountain:
                    return ReportProperties.sReliefTypeMountain;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа земляного полотна в читаемый текст
        /// </summary>
        public static string EarthBedTypeText(EarthBedType value)
        {
            // Fill, Cut and ZeroPlaces each have a resource, and no other EarthBedType value is
            // accepted.
            switch (value)
            {
                case EarthBedType.Fill:
                    return ReportProperties.sEarthBedTypeFill;
                case EarthBedType.Cut:
                    return ReportProperties.sEarthBedTypeCut;
                case EarthBedType.ZeroPlaces:
                    return ReportProperties.sEarthBedTypeZeroPlaces;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа перекрестка в читаемый текст
        /// </summary>
        public static string CrossRoadTypeText(CrossRoadType value)
        {
            // Only two crossroad types are handled; any other value throws.
            switch (value)
            {
                case CrossRoadType.Splayed:
                    return ReportProperties.sCrossRoadTypeSplayed;
                case CrossRoadType.Ridged:
                    return ReportProperties.sCrossRoadTypeRidged;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа построения в читаемый текст
        /// </summary>
        public static string ConstructionTypeText(ConstructionType value)
        {
            // There are five construction types, each with its own resource. PCP maps to
            // sConstructionTypePCP, with the name as it stands.
            switch (value)
            {
                case ConstructionType.Soft:
                    return ReportProperties.sConstructionTypeSoft;
                case ConstructionType.SemiRigid:
                    return ReportProperties.sConstructionTypeSemiRigid;
                case ConstructionType.Rigid:
                    return ReportProperties.sConstructionTypeRigid;
                case ConstructionType.PCP:
                    return ReportProperties.sConstructionTypePCP;
                case ConstructionType.ReinforcedConcrete:
                    return ReportProperties.sConstructionTypeReinforcedConcrete;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа ширнирования слоёв в читаемый текст
        /// </summary>
        public static string ArrangementsTypeText(ArrangementsType value)
        {
            // None has its own text. Other values list the matched arrangements joined by ", ".
            if (value == ArrangementsType.None)
                return ReportProperties.sArrangementsTypeNone;
            else
            {
                var sb = new StringBuilder();
                if ((value & ArrangementsType.MonolithicLayers) == ArrangementsType.MonolithicLayers)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sArrangementsTypeMonolithicLayers);
                }
                // Both monolithic-layer flags are tested with their own masks, and each one that
                // is set adds its own text, so a value holding both lists both.
                if ((value & ArrangementsType.MonolithicLayers_1_0) == ArrangementsType.MonolithicLayers_1_0)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sArrangementsTypeMonolithicLayers10);
                }
                // StrengtheningSides is tested last and ends the list whenever it is set.
                if ((value & ArrangementsType.StrengtheningSides) == ArrangementsType.StrengtheningSides)
                {
                    if (sb.Length > 0) sb.Append(", ");
                    sb.Append(ReportProperties.sArrangementsTypeStrengtheningSides);
                }
                
                // This is empty if the nonzero value has none of the three tested bits.
                return sb.ToString();
            }
        }

        /// <summary>
        /// преобразование заголовка формы в локальный текст
        /// </summary>
        public static string ReportSectionName(string value)
        {
            // Keys are compared with string.Equals, which is ordinal and case-sensitive, so
            // "generaldata" finds no match; a null argument throws NullReferenceException at this
            // first call. Any key not listed, for example "Summary", is returned unchanged. The
            // key "BendSton" must be spelled exactly that way to reach sBendStone.
            if (value.Equals("GeneralData"))
                return ReportProperties.sGeneralData;
            else if (value.Equals("LoadingCalculation"))
                return ReportProperties.sLoadingCalculation;
            else if (value.Equals("ConstructionCalculation"))
                return ReportProperties.sConstructionCalculation;
            else if (value.Equals("Absorption"))
                return ReportProperties.sAbsorption;
            else if (value.Equals("Lag"))
                return ReportProperties.sLag;
            else if (value.Equals("Trench"))
                return ReportProperties.sTrench;
            else if (value.Equals("Drainage"))
                return ReportProperties.sDrainage;
            else if (value.Equals("Frost"))
                return ReportProperties.sFrost;
            else if (value.Equals("Bend"))
                return ReportProperties.sBend;
            else if (value.Equals("BendSton"))
                return ReportProperties.sBendStone;
            else if (value.Equals("Deflect"))
                return ReportProperties.sDeflect;
            else if (value.Equals("Displ"))
                return ReportProperties.sDispl;
            else if (value.Equals("Static"))
                return ReportProperties.sStatic;
            else if (value.Equals("Deform"))
                return ReportProperties.sDeform;
            else if (value.Equals("Rutting"))
                return ReportProperties.sRutting;
            else if (value.Equals("Wear"))
                return ReportProperties.sWear;
            else
                return value;
        }

        /// <summary>
        /// Преобразование области в читаемый текст
        /// </summary>
        public static string ProvinceText(Calculations.Reniforcment.Province province)
        {
            // Each province maps to the resource named for its listed city (004's Province names its members by
            // that city). A province added to the enum throws here until a case is added for it.
            switch (province)
            {
                // The cases follow neither alphabetical nor any other visible order, so find a
                // province by its member name rather than by position. The enum is reached through
                // the alias as Calculations.Reniforcment, spelled as it stands.
                case Calculations.Reniforcment.Province.Arhangelsk:
                    return ReportProperties.sArhangelsk;
                case Calculations.Reniforcment.Province.Vladimir:
                    return ReportProperties.sVladimir;
                case Calculations.Reniforcment.Province.Vologda:
                    return ReportProperties.sVologda;
                case Calculations.Reniforcment.Province.Kaliningrad:
                    return ReportProperties.sKaliningrad;
                case Calculations.Reniforcment.Province.Kaluga:
                    return ReportProperties.sKaluga;
                case Calculations.Reniforcment.Province.Kirov:
                    return ReportProperties.sKirov;
                case Calculations.Reniforcment.Province.Kostroma:
                    return ReportProperties.sKostroma;
                case Calculations.Reniforcment.Province.Murmansk:
                    return ReportProperties.sMurmansk;
                case Calculations.Reniforcment.Province.NarjanMar:
                    return ReportProperties.sNarjanMar;
                case Calculations.Reniforcment.Province.NizhnijNovgorod:
                    return ReportProperties.sNizhnijNovgorod;
                case Calculations.Reniforcment.Province.Novgorod:
                    return ReportProperties.sNovgorod;
                case Calculations.Reniforcment.Province.Perm:
                    return ReportProperties.sPerm;
                case Calculations.Reniforcment.Province.Petrozavodsk:
                    return ReportProperties.sPetrozavodsk;
                case Calculations.Reniforcment.Province.Pskov:
                    return ReportProperties.sPskov;
                case Calculations.Reniforcment.Province.Rjazan:
                    return ReportProperties.sRjazan;
                case Calculations.Reniforcment.Province.SanktPeterburg:
                    return ReportProperties.sSanktPeterburg;
                case Calculations.Reniforcment.Province.Smolensk:
                    return ReportProperties.sSmolensk;
                case Calculations.Reniforcment.Province.Syktyvkar:
                    return ReportProperties.sSyktyvkar;
                case Calculations.Reniforcment.Province.Tula:
                    return ReportProperties.sTula;
                case Calculations.Reniforcment.Province.Tver:
                    return ReportProperties.sTver;
                case Calculations.Reniforcment.Province.Tambov:
                    return ReportProperties.sTambov;
                case Calculations.Reniforcment.Province.Orjol:
                    return ReportProperties.sOrjol;
                case Calculations.Reniforcment.Province.Moskva:
                    return ReportProperties.sMoskva;
                case Calculations.Reniforcment.Province.Ivanovo:
                    return ReportProperties.sIvanovo;
                case Calculations.Reniforcment.Province.Lipeck:
                    return ReportProperties.sLipeck;
                case Calculations.Reniforcment.Province.Kursk:
                    return ReportProperties.sKursk;
                case Calculations.Reniforcment.Province.Jaroslavl:
                    return ReportProperties.sJaroslavl;
                case Calculations.Reniforcment.Province.Majkop:
                    return ReportProperties.sMajkop;
                case Calculations.Reniforcment.Province.Mahachkala:
                    return ReportProperties.sMahachkala;
                case Calculations.Reniforcment.Province.Nazran:
                    return ReportProperties.sNazran;
                case Calculations.Reniforcment.Province.Nalchik:
                    return ReportProperties.sNalchik;
                case Calculations.Reniforcment.Province.Cherkessk:
                    return ReportProperties.sCherkessk;
                case Calculations.Reniforcment.Province.Vladikavkaz:
                    return ReportProperties.sVladikavkaz;
                case Calculations.Reniforcment.Province.RostovnaDonu:
                    return ReportProperties.sRostovnaDonu;
                case Calculations.Reniforcment.Province.Voronezh:
                    return ReportProperties.sVoronezh;
                case Calculations.Reniforcment.Province.Volgograd:
                    return ReportProperties.sVolgograd;
                case Calculations.Reniforcment.Province.Belgorod:
                    return ReportProperties.sBelgorod;
                case Calculations.Reniforcment.Province.Brjansk:
                    return ReportProperties.sBrjansk;
                case Calculations.Reniforcment.Province.Astrahan:
                    return ReportProperties.sAstrahan;
                case Calculations.Reniforcment.Province.Stavropol:
                    return ReportProperties.sStavropol;
                case Calculations.Reniforcment.Province.Krasnodar:
                    return ReportProperties.sKrasnodar;
                case Calculations.Reniforcment.Province.Groznyj:
                    return ReportProperties.sGroznyj;
                case Calculations.Reniforcment.Province.Jelista:
                    return ReportProperties.sJelista;
                case Calculations.Reniforcment.Province.Izhevsk:
                    return ReportProperties.sIzhevsk;
                case Calculations.Reniforcment.Province.Uljanovsk:
                    return ReportProperties.sUljanovsk;
                case Calculations.Reniforcment.Province.Penza:
                    return ReportProperties.sPenza;
                case Calculations.Reniforcment.Province.Saransk:
                    return ReportProperties.sSaransk;
                case Calculations.Reniforcment.Province.JoshkarOla:
                    return ReportProperties.sJoshkarOla;
                case Calculations.Reniforcment.Province.Kazan:
                    return ReportProperties.sKazan;
                case Calculations.Reniforcment.Province.Cheboksary:
                    return ReportProperties.sCheboksary;
                case Calculations.Reniforcment.Province.Samara:
                    return ReportProperties.sSamara;
                case Calculations.Reniforcment.Province.Saratov:
                    return ReportProperties.sSaratov;
                case Calculations.Reniforcment.Province.Orenburg:
                    return ReportProperties.sOrenburg;
                case Calculations.Reniforcment.Province.Ekaterinburg:
                    return ReportProperties.sEkaterinburg;
                case Calculations.Reniforcment.Province.GornoAltajsk:
                    return ReportProperties.sGornoAltajsk;
                case Calculations.Reniforcment.Province.Barnaul:
                    return ReportProperties.sBarnaul;
                case Calculations.Reniforcment.Province.Kemerovo:
                    return ReportProperties.sKemerovo;
                case Calculations.Reniforcment.Province.Krasnojarsk:
                    return ReportProperties.sKrasnojarsk;
                case Calculations.Reniforcment.Province.Dudiinka:
                    return ReportProperties.sDudiinka;
                case Calculations.Reniforcment.Province.Kyzyl:
                    return ReportProperties.sKyzyl;
                case Calculations.Reniforcment.Province.Novosibirsk:
                    return ReportProperties.sNovosibirsk;
                case Calculations.Reniforcment.Province.Omsk:
                    return ReportProperties.sOmsk;
                case Calculations.Reniforcment.Province.Tjumen:
                    return ReportProperties.sTjumen;
                case Calculations.Reniforcment.Province.Cheljabinsk:
                    return ReportProperties.sCheljabinsk;
                case Calculations.Reniforcment.Province.Tomsk:
                    return ReportProperties.sTomsk;
                case Calculations.Reniforcment.Province.Kurgan:
                    return ReportProperties.sKurgan;
                case Calculations.Reniforcment.Province.HantyMansijsk:
                    return ReportProperties.sHantyMansijsk;
                case Calculations.Reniforcment.Province.Kudymkar:
                    return ReportProperties.sKudymkar;
                case Calculations.Reniforcment.Province.Salehard:
                    return ReportProperties.sSalehard;
                case Calculations.Reniforcment.Province.UlanUdje:
                    return ReportProperties.sUlanUdje;
                case Calculations.Reniforcment.Province.Jakutsk:
                    return ReportProperties.sJakutsk;
                case Calculations.Reniforcment.Province.Blagoveshhensk:
                    return ReportProperties.sBlagoveshhensk;
                case Calculations.Reniforcment.Province.Irkutsk:
                    return ReportProperties.sIrkutsk;
                case Calculations.Reniforcment.Province.Magadan:
                    return ReportProperties.sMagadan;
                case Calculations.Reniforcment.Province.Chita:
                    return ReportProperties.sChita;
                case Calculations.Reniforcment.Province.Aginskoe:
                    return ReportProperties.sAginskoe;
                case Calculations.Reniforcment.Province.UstOrdynskij:
                    return ReportProperties.sUstOrdynskij;
                case Calculations.Reniforcment.Province.Habarovsk:
                    return ReportProperties.sHabarovsk;
                case Calculations.Reniforcment.Province.Vladivostok:
                    return ReportProperties.sVladivostok;
                case Calculations.Reniforcment.Province.Palana:
                    return ReportProperties.sPalana;
                case Calculations.Reniforcment.Province.Tura:
                    return ReportProperties.sTura;
                case Calculations.Reniforcment.Province.JuzhnoSahalinsk:
                    return ReportProperties.sJuzhnoSahalinsk;
                case Calculations.Reniforcment.Province.Anadyr:
                    return ReportProperties.sAnadyr;
                case Calculations.Reniforcment.Province.PetropavlovskKamchatskij:
                    return ReportProperties.sPetropavlovskKamchatskij;
                case Calculations.Reniforcment.Province.Birobidzhan:
                    return ReportProperties.sBirobidzhan;
                case Calculations.Reniforcment.Province.Ufa:
                    return ReportProperties.sUfa;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// преобразование регина в читаемый текст
        /// </summary>
        public static string RegionText(Calculations.Reniforcment.Region region)
        {
            // Ten regions each return the resource with the member's name and an s prefix. As in
            // ProvinceText, any value without a case throws ArgumentOutOfRangeException.
            switch (region)
            {
                case Calculations.Reniforcment.Region.Centralnyj:
                    return ReportProperties.sCentralnyj;
                case Calculations.Reniforcment.Region.Dalnevostochnyj:
                    return ReportProperties.sDalnevostochnyj;
                case Calculations.Reniforcment.Region.Juzhnyj:
                    return ReportProperties.sJuzhnyj;
                case Calculations.Reniforcment.Region.JugoVolzhskij:
                    return ReportProperties.sJugoVolzhskij;
                case Calculations.Reniforcment.Region.Uralskij:
                    return ReportProperties.sUralskij;
                case Calculations.Reniforcment.Region.VostochnoSibirskij:
                    return ReportProperties.sVostochnoSibirskij;
                case Calculations.Reniforcment.Region.SeveroZapadnyj:
                    return ReportProperties.sSeveroZapadnyj;
                case Calculations.Reniforcment.Region.SredneVolzhskij:
                    return ReportProperties.sSredneVolzhskij;
                case Calculations.Reniforcment.Region.Zapadnyj:
                    return ReportProperties.sZapadnyj;
                case Calculations.Reniforcment.Region.ZapadnoSibirskij:
                    return ReportProperties.sZapadnoSibirskij;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа дорожки в читаемый текста
        /// </summary>
        public static string ComparsionRoadBedTypeText(Calculations.Comparsion.ComparsionRoadBedType value)
        {
            // This uses the same four sRoadBedType… resources as RoadBedTypeText, so both enums
            // print identical text for matching members; only the enum type differs.
            switch (value)
            {
                case Calculations.Comparsion.ComparsionRoadBedType.Capital:
                    return ReportProperties.sRoadBedTypeCapital;
                case Calculations.Comparsion.ComparsionRoadBedType.Lightweight:
                    return ReportProperties.sRoadBedTypeLightweight;
                case Calculations.Comparsion.ComparsionRoadBedType.Transitional:
                    return ReportProperties.sRoadBedTypeTransitional;
                case Calculations.Comparsion.ComparsionRoadBedType.Bottom:
                    return ReportProperties.sRoadBedTypeBottom;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа покрытия в читаемый текст
        /// </summary>
        public static string ComparsionCarpetTypeText(Calculations.Comparsion.ComparsionCarpetType value)
        {
            // Four carpet kinds each map to an sCarpet… resource, and other values throw.
            switch (value)
            {
                case Calculations.Comparsion.ComparsionCarpetType.CementeConcrete:
                    return ReportProperties.sCarpetCementeConcrete;
                case Calculations.Comparsion.ComparsionCarpetType.AsphaltConcrete:
                    return ReportProperties.sCarpetAsphaltConcrete;
                case Calculations.Comparsion.ComparsionCarpetType.Stone:
                    return ReportProperties.sCarpetStone;
                case Calculations.Comparsion.ComparsionCarpetType.Gravel:
                    return ReportProperties.sCarpetGravel;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа асфальтобетона в читаемый текст
        /// </summary>
        public static string ComparsionAsphaltTypeText(Calculations.Comparsion.ComparsionAsphaltType value)
        {
            // Six asphalt types are covered: the four lettered grades plus StoneAndMastik and
            // Polymer.
            switch (value)
            {
                case Calculations.Comparsion.ComparsionAsphaltType.A:
                    return ReportProperties.sComparsionAsphaltTypeA;
                case Calculations.Comparsion.ComparsionAsphaltType.B:
                    return ReportProperties.sComparsionAsphaltTypeB;
                case Calculations.Comparsion.ComparsionAsphaltType.V:
                    return ReportProperties.sComparsionAsphaltTypeV;
                case Calculations.Comparsion.ComparsionAsphaltType.D:
                    return ReportProperties.sComparsionAsphaltTypeD;
                case Calculations.Comparsion.ComparsionAsphaltType.StoneAndMastik:
                    return ReportProperties.sComparsionAsphaltTypeStoneAndMastik;
                case Calculations.Comparsion.ComparsionAsphaltType.Polymer:
                    return ReportProperties.sComparsionAsphaltTypePolymer;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Преобразование типа сравнения в читаемый текст
        /// </summary>
        public static string ComparsionTypeText(Calculations.Comparsion.ComparsionType value)
        {
            // Only Length and Area are accepted; any other ComparsionType value throws.
            switch (value)
            {
                case Calculations.Comparsion.ComparsionType.Length:
                    return ReportProperties.sComparsionTypeLength;
                case Calculations.Comparsion.ComparsionType.Area:
                    return ReportProperties.sComparsionTypeArea;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// конвертация массива в строку
        /// </summary>
        public static string JoinNumbers(int[] list)
        {
            // An empty array returns string.Empty without building anything, and a null array
            // throws when Length is read.
            if (list.Length > 0)
            {
                var sb = new StringBuilder();
                // The first number goes in without a separator and each later one is preceded by
                // ", ". So {3, 7, 12} becomes "3, 7, 12", and a single-element array {5} becomes
                // "5".
                sb.Append(list[0]);
                for (int i = 1; i < list.Length; i++)
                {
                    sb.Append(", ");
                    sb.Append(list[i]);
                }
                return sb.ToString();
            }
            // This is reached only for a zero-length array.
            return string.Empty;
        }

        /// <summary>
        /// преобразование фактора уплотнения
        /// </summary>
        public static string GostCompactionShortText(GostP71244_CompactionFactor value)
        {
            // This handles the same six members as GostCompactionFactorText but maps them to the
            // ResourceText… resources, which lack the K in their names. Both methods throw for any
            // member without a case, so a new enum member needs a case in each.
            switch (value)
            {
                case GostP71244_CompactionFactor.From098To0975:
                    return ReportProperties.ResourceText098;
                case GostP71244_CompactionFactor.From096To0975:
                    return ReportProperties.ResourceText096;
                case GostP71244_CompactionFactor.From095To0947:
                    return ReportProperties.ResourceText095;
                case GostP71244_CompactionFactor.From093To0923:
                    return ReportProperties.ResourceText093;
                case GostP71244_CompactionFactor.From092To0887:
                    return ReportProperties.ResourceText092;
                case GostP71244_CompactionFactor.From090To088:
                    return ReportProperties.ResourceText090;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
