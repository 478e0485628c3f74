// Строки сборки RoadBed.Calculations (Resources.resx). Значение каждой строки - её имя.
namespace RoadBed.Calculations.Properties
{
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                    resourceMan = new ResourceManager("RoadBed.Calculations.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string sCalculationErrorCalculationOptions
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorCalculationOptions", resourceCulture);
            }
        }

        internal static string sCalculationErrorCategory
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorCategory", resourceCulture);
            }
        }

        internal static string sCalculationErrorConstruction
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorConstruction", resourceCulture);
            }
        }

        internal static string sCalculationErrorConstructionType
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorConstructionType", resourceCulture);
            }
        }

        internal static string sCalculationErrorLoading
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorLoading", resourceCulture);
            }
        }

        internal static string sCalculationErrorMaterialHasNoE
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorMaterialHasNoE", resourceCulture);
            }
        }

        internal static string sCalculationErrorRigidStaticCalculation
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorRigidStaticCalculation", resourceCulture);
            }
        }

        internal static string sCalculationErrorSafetyFactor
        {
            get
            {
                return ResourceManager.GetString("sCalculationErrorSafetyFactor", resourceCulture);
            }
        }

        internal static string sCalculationGostP71404_2024AsphaltMKoeff
        {
            get
            {
                return ResourceManager.GetString("sCalculationGostP71404_2024AsphaltMKoeff", resourceCulture);
            }
        }

        internal static string sCalculationGostP71404_2024AsphaltVSOLayer
        {
            get
            {
                return ResourceManager.GetString("sCalculationGostP71404_2024AsphaltVSOLayer", resourceCulture);
            }
        }

        internal static string sCalculationWariningReductionFactorLoadingMismatch
        {
            get
            {
                return ResourceManager.GetString("sCalculationWariningReductionFactorLoadingMismatch", resourceCulture);
            }
        }

        internal static string sCalculationWariningRoadbedLoadingMismatch
        {
            get
            {
                return ResourceManager.GetString("sCalculationWariningRoadbedLoadingMismatch", resourceCulture);
            }
        }

        internal static string sCalculationWarningAsphaltHeightLessMinimal
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningAsphaltHeightLessMinimal", resourceCulture);
            }
        }

        internal static string sCalculationWarningCategoryRoadBedMismatch
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningCategoryRoadBedMismatch", resourceCulture);
            }
        }

        internal static string sCalculationWarningCategorySafetyMismatch
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningCategorySafetyMismatch", resourceCulture);
            }
        }

        internal static string sCalculationWarningRoadBedTypeLayers
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningRoadBedTypeLayers", resourceCulture);
            }
        }

        internal static string sCalculationWarningSandHeightLessMinimal
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningSandHeightLessMinimal", resourceCulture);
            }
        }

        internal static string sCalculationWarningStoneHeightLessMinimal
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningStoneHeightLessMinimal", resourceCulture);
            }
        }

        internal static string sCalculationWarningWearLayers
        {
            get
            {
                return ResourceManager.GetString("sCalculationWarningWearLayers", resourceCulture);
            }
        }

        internal static string sPnstImage17Extrapolated
        {
            get
            {
                return ResourceManager.GetString("sPnstImage17Extrapolated", resourceCulture);
            }
        }

        internal static string sWeakMaterialSuffix
        {
            get
            {
                return ResourceManager.GetString("sWeakMaterialSuffix", resourceCulture);
            }
        }
    }
}
