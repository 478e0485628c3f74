using System;

namespace RoadBed.Properties
{
    /// <summary>
    /// Module names of the material libraries that the layer type editors open through
    /// CreateModule. Like the program's other resource strings, each returns its own entry name.
    /// </summary>
    internal static class AppResources
    {
        internal static string sFlexibleRoadBedCalculations_Flexible_Materials_Key
        {
            get { return "sFlexibleRoadBedCalculations_Flexible_Materials_Key"; }
        }

        internal static string sFlexibleRoadBedCalculations_Flexible_Pavements_Key
        {
            get { return "sFlexibleRoadBedCalculations_Flexible_Pavements_Key"; }
        }

        internal static string sGost71244_2024RoadBedCalculations_Flexible_Materials_Key
        {
            get { return "sGost71244_2024RoadBedCalculations_Flexible_Materials_Key"; }
        }

        internal static string sGost71244_2024RoadBedCalculations_Flexible_Pavements_Key
        {
            get { return "sGost71244_2024RoadBedCalculations_Flexible_Pavements_Key"; }
        }
    }
}
