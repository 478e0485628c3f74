/*
 * Declares a single static class holding nothing but public const string values, so there is no
 * state to initialise, no instance to create and no order in which members must be touched. Most
 * values spell out their own identifier. The exceptions are most CONDITION_ names, whose text
 * drops that prefix; the loading and reduction-factor choices, which use short codes; the REPORT_
 * names; and the GS and TENSAR format patterns, which contain placeholders. Names sharing a prefix
 * such as BEND_, DEFLECT_, DRAINAGE_ or TRAFFIC_ are spread over several #region blocks, and those
 * regions only group the source text.
 */
namespace RoadBed.Calculations
{
    /// <summary>
    /// Because the members are const rather than static readonly, each value is embedded wherever
    /// it is used, so another assembly that refers to a member keeps the old text until that
    /// assembly is rebuilt. Any string comparison sees the value, not the identifier. Renaming an
    /// identifier therefore leaves behaviour alone, while editing a value changes which strings
    /// match.
    /// </summary>
    public static class RoadBedConsts
    {
        #region Общее

        public const string SOLUTION_TITLE = "SOLUTION_TITLE";
        /// <summary>
        /// Every _CALCULATION_DONE name in this run has a twin without the suffix in the
        /// error-handling region near the end, for example GENERAL_CALCULATION_DONE and
        /// GENERAL_CALCULATION. The two texts differ, so one never matches the other.
        /// </summary>
        public const string GENERAL_CALCULATION_DONE = "GENERAL_CALCULATION_DONE";
        public const string LOADING_CALCULATION_DONE = "LOADING_CALCULATION_DONE";
        public const string CONSTRUCTION_CALCULATION_DONE = "CONSTRUCTION_CALCULATION_DONE";
        public const string ABSORPTION_CALCULATION_DONE = "ABSORPTION_CALCULATION_DONE";
        public const string LAG_CALCULATION_DONE = "LAG_CALCULATION_DONE";
        public const string TRENCH_CALCULATION_DONE = "TRENCH_CALCULATION_DONE";
        public const string DRAINAGE_CALCULATION_DONE = "DRAINAGE_CALCULATION_DONE";
        public const string FROST_CALCULATION_DONE = "FROST_CALCULATION_DONE";
        public const string BEND_CALCULATION_DONE = "BEND_CALCULATION_DONE";
        public const string DEFORM_CALCULATION_DONE = "DEFORM_CALCULATION_DONE";
        public const string RUTTING_CALCULATION_DONE = "RUTTING_CALCULATION_DONE";
        public const string WEAR_CALCULATION_DONE = "WEAR_CALCULATION_DONE";
        public const string DEFLECT_CALCULATION_DONE = "DEFLECT_CALCULATION_DONE";
        public const string DISPL_CALCULATION_DONE = "DISPL_CALCULATION_DONE";
        public const string STATIC_CALCULATION_DONE = "STATIC_CALCULATION_DONE";
        /// <summary>
        /// This name sits inside the run of _DONE names but carries no suffix, so it has no
        /// counterpart among the error-handling names.
        /// </summary>
        public const string CALCULATION_RESULTS = "CALCULATION_RESULTS";
        public const string TRAFFIC_CALCULATION_DONE = "TRAFFIC_CALCULATION_DONE";
        public const string REINFORCEMENT_CALCULATION_DONE = "REINFORCEMENT_CALCULATION_DONE";
        public const string STRENGTH_CALCULATION_DONE = "STRENGTH_CALCULATION_DONE";
        /// <summary>
        /// This name has no _DONE suffix even though it sits among the _DONE names. Its suffixed
        /// form, FAKE_DRANING_CALCULATION_DONE, is declared further down next to
        /// FAKE_DRANING_ERROR_INFO, and the misspelt prefix is used as it stands.
        /// </summary>
        public const string FAKE_DRANING_CALCULATION = "FAKE_DRANING_CALCULATION";
        public const string BEND_STONE_CALCULATION_DONE = "BEND_STONE_CALCULATION_DONE";

        /// <summary>
        /// LOADING_SUMMNP and LOADING_SUMMNP_UPKEEP each have a _365 variant later in this group,
        /// and LOADING_KC has a _BEND variant. Every such pair has distinct text, so the plain and
        /// varied forms never stand in for each other.
        /// </summary>
        public const string LOADING_NTSL = "LOADING_NTSL";
        public const string LOADING_NP = "LOADING_NP";
        public const string LOADING_N0 = "LOADING_N0";
        public const string LOADING_SUMMNP = "LOADING_SUMMNP";
        public const string LOADING_SUMMNP_UPKEEP = "LOADING_SUMMNP_UPKEEP";
        public const string LOADING_BAND_KOEFF = "LOADING_BAND_KOEFF";
        public const string LOADING_A_KOEFF = "LOADING_A_KOEFF";
        public const string LOADING_DAYS_NUMBER = "LOADING_DAYS_NUMBER";
        public const string LOADING_DEFLECTION_FACTOR = "LOADING_DEFLECTION_FACTOR";
        /// <summary>
        /// LOADING_KC_BEND and the later BEND_KC contain the same tokens in a different order,
        /// which makes them two unrelated strings.
        /// </summary>
        public const string LOADING_KC = "LOADING_KC";
        public const string LOADING_KC_BEND = "LOADING_KC_BEND";
        public const string LOADING_REDUCTION_FACTOR_SUMM_NP = "LOADING_REDUCTION_FACTOR_SUMM_NP";
        public const string LOADING_SUMMNP_UPKEEP_365 = "LOADING_SUMMNP_UPKEEP_365";
        public const string LOADING_SUMMNP_365 = "LOADING_SUMMNP_365";
        public const string LOADING_DEFORM_K = "LOADING_DEFORM_K";

        /// <summary>
        /// CALCULATION_OPTIONS, LOADING_OPTIONS and CONSTRUCTION_OPTIONS are three separate
        /// strings, although they share the _OPTIONS ending.
        /// </summary>
        public const string CALCULATION_TYPE = "CALCULATION_TYPE";
        public const string DRAINAGE_TYPE = "DRAINAGE_TYPE";
        public const string REGION_NAME = "REGION_NAME";
        public const string OBJECT_NAME = "OBJECT_NAME";
        /// <summary>
        /// CALCULATED_AMPLITUDE differs from BEND_CALCULATED_AMPLITUDE, which is declared with the
        /// bend names.
        /// </summary>
        public const string CALCULATED_AMPLITUDE = "CALCULATED_AMPLITUDE";
        public const string CALCULATION_OPTIONS = "CALCULATION_OPTIONS";

        public const string NOMOGRAMM_SELECT_VALUE = "NOMOGRAMM_SELECT_VALUE";
        /// <summary>
        /// USER_NP and USER_SUMMNP have related conditions in the section-1 block:
        /// CONDITION_HAS_USER_NP_ROADBED, CONDITION_HAS_USER_NP_SIDE and
        /// CONDITION_HAS_USER_SUMM_NP. The texts of those conditions begin with HAS_, not USER_ or
        /// CONDITION_.
        /// </summary>
        public const string USER_NP = "USER_NP";
        public const string USER_SUMMNP = "USER_SUMMNP";
        public const string USER_BAND = "USER_BAND";

        /// <summary>
        /// LOADING is the bare prefix shared by every LOADING_ name, but as a complete string it is
        /// equal to none of them.
        /// </summary>
        public const string LOADING = "LOADING";
        public const string LOADING_OTHER_P = "LOADING_OTHER_P";
        public const string LOADING_OTHER_Q = "LOADING_OTHER_Q";
        public const string LOADING_OPTIONS = "LOADING_OPTIONS";

        /// <summary>
        /// INTENSITY_VALUES and REDUCTION_FACTORS_VALUES each have a LIMITATION_ counterpart
        /// declared next to CONSTRUCTION_OPTIONS. REDUCTION_FACTORS_HANDLE and the two REPORT_
        /// names, whose texts are REDUCTION_FACTORS and LIMITATION_REDUCTION_FACTORS, are further
        /// distinct strings.
        /// </summary>
        public const string INTENSITY_VALUES = "INTENSITY_VALUES";
        public const string REDUCTION_FACTORS_VALUES = "REDUCTION_FACTORS_VALUES";

        public const string STRIPS = "STRIPS";
        public const string STRIP_NUMBER = "STRIP_NUMBER";
        public const string REGION_DAYS_NUMBER = "REGION_DAYS_NUMBER";

        public const string CATEGORY = "CATEGORY";
        public const string ROADBED_TYPE = "ROADBED_TYPE";

        /// <summary>
        /// Q and T are single-letter names, used as they stand. T differs from T_VALUE, BEND_T,
        /// RUTTING_T and COMPARSION_T, and Q differs from every prefixed _Q name, because equality
        /// here is whole-string.
        /// </summary>
        public const string Q = "Q";
        public const string T = "T";
        /// <summary>
        /// TSL has an _UPKEEP variant, as LOADING_SUMMNP does. The two texts are separate, so the
        /// upkeep value never replaces the plain one by accident.
        /// </summary>
        public const string TSL = "TSL";
        public const string TSL_UPKEEP = "TSL_UPKEEP";

        /// <summary>
        /// KI_DEFORM, DEFORM_KI and DRAINAGE_KI contain the same KI token, but the word order and
        /// prefix make them three different strings.
        /// </summary>
        public const string KI_DEFORM = "KI_DEFORM";

        /// <summary>
        /// CONSTRUCTION_LAYERS pairs with LAYERS_PARAMS. The EXISTING_ forms of both follow later
        /// in this group, and CONSTRUCTION_LAYERS_PARAMS and DISPL_LAYERS_PARAMS are declared in
        /// later regions as further distinct texts.
        /// </summary>
        public const string CONSTRUCTION_LAYERS = "CONSTRUCTION_LAYERS";

        /// <summary>
        /// Several of these general names have module-prefixed counterparts with different text.
        /// FREEZING_DEPTH pairs with FROST_FREEZING_DEPTH, COMPACTION_FACTOR with
        /// FROST_COMPACTION_FACTOR, and SAFETY_FACTOR with TRAFFIC_SAFETY_FACTOR and
        /// REINFORCEMENT_SAFETY_FACTOR.
        /// </summary>
        public const string ZONE = "ZONE";
        public const string TERRA_TYPE = "TERRA_TYPE";
        public const string RELIEF_TYPE = "RELIEF_TYPE";
        public const string EARTH_BED_TYPE = "EARTH_BED_TYPE";
        public const string SAFETY_FACTOR = "SAFETY_FACTOR";
        public const string MOUND_ELEVATION = "MOUND_ELEVATION";
        public const string SPONGINESS_FACTOR = "SPONGINESS_FACTOR";
        public const string ARRANGEMENTS = "ARRANGEMENTS";
        public const string ABOVE_FRACTURE_GRADE = "ABOVE_FRACTURE_GRADE";
        public const string BELOW_FRACTURE_GRADE = "BELOW_FRACTURE_GRADE";
        /// <summary>
        /// FILTRATION_FACTOR is distinct from DRAINAGE_GEOSYNTHETICS_FILTRATION_FACTOR and from the
        /// CONDITION_FILTRATION_FACTOR_LESS_10 and MORE_10 conditions. Those conditions keep their
        /// CONDITION_ prefix in the text.
        /// </summary>
        public const string FILTRATION_FACTOR = "FILTRATION_FACTOR";
        public const string DELAY_TIME = "DELAY_TIME";
        public const string FILTRATION_LENGTH = "FILTRATION_LENGTH";
        public const string DRAINAGE_BLANKET_GRADE = "DRAINAGE_BLANKET_GRADE";
        public const string TRENCH_WIDTH = "TRENCH_WIDTH";
        public const string PIPE_HEIGHT = "PIPE_HEIGHT";
        public const string PIPE_DIAMETER = "PIPE_DIAMETER";
        public const string CROSS_ROAD_TYPE = "CROSS_ROAD_TYPE";
        public const string CARRIAGEWAY_WIDTH = "CARRIAGEWAY_WIDTH";
        public const string FREEZING_DEPTH = "FREEZING_DEPTH";
        public const string UGV_DISTANCE = "UGV_DISTANCE";
        public const string COMPACTION_FACTOR = "COMPACTION_FACTOR";
        /// <summary>
        /// WEAR_VALUE is one of several wear strings. The others are CONSTRUCTION_WEAR_VALUE, the
        /// later conditions whose texts are HAS_WEAR_VALUE and HAS_WEAR_CALCULATED_VALUE,
        /// WEAR_LAYERS and TOTAL_WEAR_HEIGHT.
        /// </summary>
        public const string WEAR_VALUE = "WEAR_VALUE";
        /// <summary>
        /// The condition CONDITION_HAS_PROTECTED_VALUE has the text HAS_PROTECTED_VALUE, so it
        /// never equals this plain value.
        /// </summary>
        public const string PROTECTED_VALUE = "PROTECTED_VALUE";
        public const string CONSTRUCTION_TYPE = "CONSTRUCTION_TYPE";
        public const string LAYERS_PARAMS = "LAYERS_PARAMS";
        public const string TOTAL_HEIGHT = "TOTAL_HEIGHT";
        public const string NEW_LAYERS_COUNT = "NEW_LAYERS_COUNT";
        public const string CONSTRUCTION_WEAR_VALUE = "CONSTRUCTION_WEAR_VALUE";
        public const string EXISTING_CONSTRUCTION_LAYERS = "EXISTING_CONSTRUCTION_LAYERS";
        public const string EXISTING_LAYERS_PARAMS = "EXISTING_LAYERS_PARAMS";

        public const string TNORM = "TNORM";
        public const string PROVINCE = "PROVINCE";
        public const string TCALC = "TCALC";
        public const string REGION = "REGION";
        /// <summary>
        /// GAMMA_N and OMEGA_N are separate from GAMMA_VALUE and W_VALUE in the layer-parameter
        /// region.
        /// </summary>
        public const string GAMMA_N = "GAMMA_N";
        public const string OMEGA_N = "OMEGA_N";

        /// <summary>
        /// USER_E_FACT and USER_E_REQUIRED parallel TRAFFIC_E_REQUIRED, REINFORCEMENT_E_REQUIRED
        /// and REINFORCEMENT_E_FACT. They also parallel the conditions with texts HAS_E_FACT and
        /// HAS_E_REQUIRED. All of these texts differ.
        /// </summary>
        public const string USER_E_FACT = "USER_E_FACT";
        public const string USER_E_REQUIRED = "USER_E_REQUIRED";

        /// <summary>
        /// FREZ_HEIGHT is used as it stands. The same FREZ token appears in
        /// REINFORCEMENT_E_FACT_FREZ and in the condition with text HAS_E_BEFORE_FREZ.
        /// </summary>
        public const string FREZ_HEIGHT = "FREZ_HEIGHT";

        public const string CONSTRUCTION_OPTIONS = "CONSTRUCTION_OPTIONS";
        public const string LIMITATION_INTENSITY_VALUES = "LIMITATION_INTENSITY_VALUES";
        public const string LIMITATION_REDUCTION_FACTORS_VALUES = "LIMITATION_REDUCTION_FACTORS_VALUES";

        /// <summary>
        /// TRAFFIC_E_FACT_ITEMS is declared apart from the rest of the TRAFFIC_ group.
        /// REINFORCEMENT_E_FACT_ITEMS and REINFORCEMENT_NEW_E_FACT_ITEMS are its counterparts.
        /// </summary>
        public const string TRAFFIC_E_FACT_ITEMS = "TRAFFIC_E_FACT_ITEMS";

        /// <summary>
        /// The TRAFFIC_ and REINFORCEMENT_ groups share nine suffixes: KPR, KPRTR,
        /// DISPL_RESISTANCE_FACTOR, SAFETY_FACTOR, REGION_FACTOR, INTENSITY_FACTOR,
        /// DEFORMATION_FACTOR, E_REQUIRED and BREAK_REASON. TRAFFIC_ adds RELATIVE_STRENGTH_FACTOR,
        /// E_EXIST and the NEW_ and BEFORE_ entries. Because of the prefixes, no two of these
        /// strings coincide.
        /// </summary>
        public const string TRAFFIC_KPR = "TRAFFIC_KPR";
        public const string TRAFFIC_KPRTR = "TRAFFIC_KPRTR";
        public const string TRAFFIC_DISPL_RESISTANCE_FACTOR = "TRAFFIC_DISPL_RESISTANCE_FACTOR";
        public const string TRAFFIC_SAFETY_FACTOR = "TRAFFIC_SAFETY_FACTOR";
        public const string TRAFFIC_RELATIVE_STRENGTH_FACTOR = "TRAFFIC_RELATIVE_STRENGTH_FACTOR";
        public const string TRAFFIC_REGION_FACTOR = "TRAFFIC_REGION_FACTOR";
        public const string TRAFFIC_INTENSITY_FACTOR = "TRAFFIC_INTENSITY_FACTOR";
        public const string TRAFFIC_DEFORMATION_FACTOR = "TRAFFIC_DEFORMATION_FACTOR";
        public const string TRAFFIC_E_REQUIRED = "TRAFFIC_E_REQUIRED";
        public const string TRAFFIC_BREAK_REASON = "TRAFFIC_BREAK_REASON";
        public const string TRAFFIC_E_EXIST = "TRAFFIC_E_EXIST";
        /// <summary>
        /// The NEW_ and BEFORE_ names repeat a plain TRAFFIC_ suffix, for example
        /// NEW_INTENSITY_FACTOR against INTENSITY_FACTOR, and BEFORE_E_EXIST against E_EXIST. Each
        /// text still differs from its plain form.
        /// </summary>
        public const string TRAFFIC_NEW_NP = "TRAFFIC_NEW_NP";
        public const string TRAFFIC_NEW_SUMMNP = "TRAFFIC_NEW_SUMMNP";
        public const string TRAFFIC_NEW_INTENSITY_FACTOR = "TRAFFIC_NEW_INTENSITY_FACTOR";
        public const string TRAFFIC_BEFORE_E_REQUIRED = "TRAFFIC_BEFORE_E_REQUIRED";
        public const string TRAFFIC_BEFORE_E_EXIST = "TRAFFIC_BEFORE_E_EXIST";

        public const string REINFORCEMENT_BREAK_REASON = "REINFORCEMENT_BREAK_REASON";
        public const string REINFORCEMENT_KPR = "REINFORCEMENT_KPR";
        public const string REINFORCEMENT_KPRTR = "REINFORCEMENT_KPRTR";
        public const string REINFORCEMENT_DISPL_RESISTANCE_FACTOR = "REINFORCEMENT_DISPL_RESISTANCE_FACTOR";
        public const string REINFORCEMENT_SAFETY_FACTOR = "REINFORCEMENT_SAFETY_FACTOR";
        public const string REINFORCEMENT_REGION_FACTOR = "REINFORCEMENT_REGION_FACTOR";
        public const string REINFORCEMENT_INTENSITY_FACTOR = "REINFORCEMENT_INTENSITY_FACTOR";
        public const string REINFORCEMENT_DEFORMATION_FACTOR = "REINFORCEMENT_DEFORMATION_FACTOR";
        public const string REINFORCEMENT_E_REQUIRED = "REINFORCEMENT_E_REQUIRED";
        /// <summary>
        /// The E_FACT family here has five members: E_FACT, E_FACT_ITEMS, E_FACT_BEFORE,
        /// E_FACT_FREZ and NEW_E_FACT_ITEMS. KPR_BEFORE follows the same BEFORE pattern for KPR.
        /// </summary>
        public const string REINFORCEMENT_E_FACT = "REINFORCEMENT_E_FACT";
        public const string REINFORCEMENT_E_FACT_ITEMS = "REINFORCEMENT_E_FACT_ITEMS";
        public const string REINFORCEMENT_E_FACT_BEFORE = "REINFORCEMENT_E_FACT_BEFORE";
        public const string REINFORCEMENT_E_FACT_FREZ = "REINFORCEMENT_E_FACT_FREZ";
        public const string REINFORCEMENT_NEW_E_FACT_ITEMS = "REINFORCEMENT_NEW_E_FACT_ITEMS";
        public const string REINFORCEMENT_KPR_BEFORE = "REINFORCEMENT_KPR_BEFORE";
        /// <summary>
        /// The condition CONDITION_HAS_CUSTOM_REINFORCEMENT has the text HAS_CUSTOM_REINFORCEMENT,
        /// which differs from this module name.
        /// </summary>
        public const string CUSTOM_REINFORCEMENT_MODULE = "CUSTOM_REINFORCEMENT_MODULE";

        /// <summary>
        /// The COMPARSION spelling is used as it stands throughout. COMPARSION_ITEMS and the
        /// condition with text COMPARSION_NOT_NEEDED are declared in a later region, and
        /// COMPARSION_NP and COMPARSION_T differ from the general NP and T names.
        /// </summary>
        public const string COMPARSION_VARIANTS = "COMPARSION_VARIANTS";
        public const string COMPARSION_RESULTS = "COMPARSION_RESULTS";
        public const string COMPARSION_DISCOUNT = "COMPARSION_DISCOUNT";
        public const string COMPARSION_TYPE = "COMPARSION_TYPE";
        public const string COMPARSION_VALUE = "COMPARSION_VALUE";
        public const string COMPARSION_AREA = "COMPARSION_AREA";
        public const string COMPARSION_NP = "COMPARSION_NP";
        public const string COMPARSION_T = "COMPARSION_T";
        public const string COMPARSION_BREAK_REASON = "COMPARSION_BREAK_REASON";
        /// <summary>
        /// This name's suffix-free twin, COMPARSION_CALCULATION, sits in the error-handling region
        /// with the other module names.
        /// </summary>
        public const string COMPARSION_CALCULATION_DONE = "COMPARSION_CALCULATION_DONE";

        /// <summary>
        /// The absorption names share the HZAP, HDR, SAND_HEIGHT and BREAK_REASON suffixes with the
        /// drainage, lag and trench groups, and PORE_FILLING_FACTOR with the lag group. Only the
        /// prefix keeps each text distinct.
        /// </summary>
        public const string ABSORPTION_Q = "ABSORPTION_Q";
        public const string ABSORPTION_PORE_FILLING_FACTOR = "ABSORPTION_PORE_FILLING_FACTOR";
        public const string ABSORPTION_HDR = "ABSORPTION_HDR";
        public const string ABSORPTION_HZAP = "ABSORPTION_HZAP";
        public const string ABSORPTION_BREAK_REASON = "ABSORPTION_BREAK_REASON";
        public const string ABSORPTION_SAND_HEIGHT = "ABSORPTION_SAND_HEIGHT";

        /// <summary>
        /// DRAINAGE_Q, DRAINAGE_Q1 and DRAINAGE_Q_RESULT are three separate strings. The PIKE,
        /// HYDROLOGICAL_SUPPLIES, REDUCING_FLOW and WATER_ACCUMULATION factors, together with
        /// Q_RESULT, recur under the LAG_ and TRENCH_ prefixes.
        /// </summary>
        public const string DRAINAGE_Q = "DRAINAGE_Q";
        public const string DRAINAGE_Q1 = "DRAINAGE_Q1";
        public const string DRAINAGE_A = "DRAINAGE_A";
        public const string DRAINAGE_X = "DRAINAGE_X";
        public const string DRAINAGE_PIKE_FACTOR = "DRAINAGE_PIKE_FACTOR";
        public const string DRAINAGE_HZAP = "DRAINAGE_HZAP";
        public const string DRAINAGE_HYDROLOGICAL_SUPPLIES_FACTOR = "DRAINAGE_HYDROLOGICAL_SUPPLIES_FACTOR";
        public const string DRAINAGE_REDUCING_FLOW_FACTOR = "DRAINAGE_REDUCING_FLOW_FACTOR";
        public const string DRAINAGE_WATER_ACCUMULATION_FACTOR = "DRAINAGE_WATER_ACCUMULATION_FACTOR";
        public const string DRAINAGE_Q_RESULT = "DRAINAGE_Q_RESULT";
        /// <summary>
        /// HNAS occurs only here and under TRENCH_.
        /// </summary>
        public const string DRAINAGE_HNAS = "DRAINAGE_HNAS";
        public const string DRAINAGE_HDR = "DRAINAGE_HDR";
        public const string DRAINAGE_BREAK_REASON = "DRAINAGE_BREAK_REASON";
        public const string DRAINAGE_SAND_HEIGHT = "DRAINAGE_SAND_HEIGHT";
        /// <summary>
        /// DRAINAGE_DH and DRAINAGE_A have conditions whose texts are CONDITION_DRAINAGE_DH and
        /// CONDITION_DRAINAGE_A. Unlike most conditions, these keep the CONDITION_ prefix, so each
        /// differs from its plain name only by that prefix.
        /// </summary>
        public const string DRAINAGE_DH = "DRAINAGE_DH";
        public const string DRAINAGE_KUSL = "DRAINAGE_KUSL";
        public const string DRAINAGE_KF = "DRAINAGE_KF";
        public const string DRAINAGE_HISX = "DRAINAGE_HISX";
        public const string DRAINAGE_KI = "DRAINAGE_KI";
        public const string DRAINAGE_KKP = "DRAINAGE_KKP";
        public const string DRAINAGE_KKG = "DRAINAGE_KKG";
        /// <summary>
        /// The text of CONDITION_GEOSYNTHETIC_FILTRATION_FACTOR is this same string with CONDITION_
        /// in front. The identifiers do not line up the same way, so search by text rather than by
        /// identifier.
        /// </summary>
        public const string DRAINAGE_GEOSYNTHETICS_FILTRATION_FACTOR = "DRAINAGE_GEOSYNTHETICS_FILTRATION_FACTOR";

        public const string DRAINAGE_VV = "DRAINAGE_VV";
        public const string DRAINAGE_KN = "DRAINAGE_KN";

        /// <summary>
        /// The lag group repeats the drainage factor suffixes and adds PORE_FILLING_FACTOR, HDR and
        /// SAND_HEIGHT, all under its own prefix.
        /// </summary>
        public const string LAG_Q = "LAG_Q";
        public const string LAG_PIKE_FACTOR = "LAG_PIKE_FACTOR";
        public const string LAG_HZAP = "LAG_HZAP";
        public const string LAG_HYDROLOGICAL_SUPPLIES_FACTOR = "LAG_HYDROLOGICAL_SUPPLIES_FACTOR";
        public const string LAG_REDUCING_FLOW_FACTOR = "LAG_REDUCING_FLOW_FACTOR";
        public const string LAG_WATER_ACCUMULATION_FACTOR = "LAG_WATER_ACCUMULATION_FACTOR";
        public const string LAG_Q_RESULT = "LAG_Q_RESULT";
        public const string LAG_PORE_FILLING_FACTOR = "LAG_PORE_FILLING_FACTOR";
        public const string LAG_HDR = "LAG_HDR";
        public const string LAG_SAND_HEIGHT = "LAG_SAND_HEIGHT";
        public const string LAG_BREAK_REASON = "LAG_BREAK_REASON";

        /// <summary>
        /// TRENCH_1974 has a condition whose text is TRENCH_1974_CALCULATION, declared with the
        /// reinforcement results.
        /// </summary>
        public const string TRENCH_1974 = "TRENCH_1974";
        public const string TRENCH_Q = "TRENCH_Q";
        public const string TRENCH_PIKE_FACTOR = "TRENCH_PIKE_FACTOR";
        public const string TRENCH_HYDROLOGICAL_SUPPLIES_FACTOR = "TRENCH_HYDROLOGICAL_SUPPLIES_FACTOR";
        public const string TRENCH_REDUCING_FLOW_FACTOR = "TRENCH_REDUCING_FLOW_FACTOR";
        public const string TRENCH_WATER_ACCUMULATION_FACTOR = "TRENCH_WATER_ACCUMULATION_FACTOR";
        public const string TRENCH_Q_RESULT = "TRENCH_Q_RESULT";
        public const string TRENCH_SAND_HEIGHT = "TRENCH_SAND_HEIGHT";
        public const string TRENCH_HNAS = "TRENCH_HNAS";
        public const string TRENCH_HDR = "TRENCH_HDR";
        public const string TRENCH_HZAP = "TRENCH_HZAP";
        /// <summary>
        /// TRENCH_HALF_PIPE_DIAMETER differs from PIPE_DIAMETER in the general group.
        /// </summary>
        public const string TRENCH_HALF_PIPE_DIAMETER = "TRENCH_HALF_PIPE_DIAMETER";
        public const string TRENCH_BETA1 = "TRENCH_BETA1";
        public const string TRENCH_L1 = "TRENCH_L1";
        public const string TRENCH_BREAK_REASON = "TRENCH_BREAK_REASON";

        /// <summary>
        /// FAKE_DRANING is used as it stands. ERROR_INFO appears only under this prefix, and
        /// FAKE_DRANING_CALCULATION sits up among the _DONE names.
        /// </summary>
        public const string FAKE_DRANING_ERROR_INFO = "FAKE_DRANING_ERROR_INFO";
        public const string FAKE_DRANING_BREAK_REASON = "FAKE_DRANING_BREAK_REASON";
        public const string FAKE_DRANING_CALCULATION_DONE = "FAKE_DRANING_CALCULATION_DONE";

        /// <summary>
        /// FROST_LPUCH and FROST_LPUCH20 are separate strings. FROST_WEARHTOTAL differs from
        /// TOTAL_WEAR_HEIGHT even though the two share tokens.
        /// </summary>
        public const string FROST_NPUCH = "FROST_NPUCH";
        public const string FROST_FREEZING_DEPTH = "FROST_FREEZING_DEPTH";
        public const string FROST_ADMITTED_LENGTH = "FROST_ADMITTED_LENGTH";
        public const string FROST_UGV_FACTOR = "FROST_UGV_FACTOR";
        public const string FROST_COMPACTION_FACTOR = "FROST_COMPACTION_FACTOR";
        public const string FROST_GRANULOMETRIC_COMPOSITION_FACTOR = "FROST_GRANULOMETRIC_COMPOSITION_FACTOR";
        public const string FROST_WEIGHT_FACTOR = "FROST_WEIGHT_FACTOR";
        public const string FROST_ESTIMATED_WETNESS_FACTOR = "FROST_ESTIMATED_WETNESS_FACTOR";
        public const string FROST_REQUIRED_CONSTRUCTION_HEIGHT = "FROST_REQUIRED_CONSTRUCTION_HEIGHT";
        public const string FROST_LPUCH = "FROST_LPUCH";
        public const string FROST_BREAK_REASON = "FROST_BREAK_REASON";
        public const string FROST_LPUCH20 = "FROST_LPUCH20";
        public const string FROST_K_FACTOR = "FROST_K_FACTOR";
        public const string FROST_FSH = "FROST_FSH";
        public const string FROST_ZDOP = "FROST_ZDOP";
        public const string FROST_ZST = "FROST_ZST";
        public const string FROST_WEARHTOTAL = "FROST_WEARHTOTAL";

        /// <summary>
        /// BEND_ITEMS, BEND_SUMM_E_ITEMS and BEND_SUMM_E_ITEMS_EX open the largest prefix group.
        /// The group continues through the _EX, PLUS and MINUS, armature and branch names that
        /// follow.
        /// </summary>
        public const string BEND_ITEMS = "BEND_ITEMS";
        public const string BEND_SUMM_E_ITEMS = "BEND_SUMM_E_ITEMS";
        public const string BEND_SUMM_E_ITEMS_EX = "BEND_SUMM_E_ITEMS_EX";
        public const string BEND_ELASTIC_CHARACTERISTICS = "BEND_ELASTIC_CHARACTERISTICS";
        public const string BEND_THERMAL_BUCKLING = "BEND_THERMAL_BUCKLING";
        public const string BEND_REINFORCEMENT_TYPE = "BEND_REINFORCEMENT_TYPE";
        public const string BEND_PARBOILED_CONCRETE_FACTOR = "BEND_PARBOILED_CONCRETE_FACTOR";
        public const string BEND_CONCRETE_FATIGUE_FACTOR = "BEND_CONCRETE_FATIGUE_FACTOR";
        public const string BEND_ALPHA = "BEND_ALPHA";
        public const string BEND_M = "BEND_M";
        public const string BEND_SUMMNP = "BEND_SUMMNP";
        public const string BEND_T = "BEND_T";
        public const string BEND_E1 = "BEND_E1";
        public const string BEND_E2 = "BEND_E2";
        public const string BEND_ASPHALT_COUNT = "BEND_ASPHALT_COUNT";
        public const string BEND_ASPHALT_HEIGHT = "BEND_ASPHALT_HEIGHT";
        public const string BEND_SUMM_E = "BEND_SUMM_E";
        public const string BEND_SIGMA = "BEND_SIGMA";
        public const string BEND_SIGMA_SHTRIX = "BEND_SIGMA_SHTRIX";
        public const string BEND_SIGMA_R = "BEND_SIGMA_R";
        public const string BEND_SIGMA_TEMPERATURE = "BEND_SIGMA_TEMPERATURE";
        public const string BEND_SIGMA_HD = "BEND_SIGMA_HD";
        public const string BEND_SIGMA_E1E2 = "BEND_SIGMA_E1E2";
        /// <summary>
        /// BEND_HAS_KA_KNP stands beside BEND_KA and BEND_KNP, and all three also exist with the
        /// _EX suffix.
        /// </summary>
        public const string BEND_HAS_KA_KNP = "BEND_HAS_KA_KNP";
        public const string BEND_KA = "BEND_KA";
        public const string BEND_KNP = "BEND_KNP";
        public const string BEND_RN = "BEND_RN";
        /// <summary>
        /// The KPR, KPRTR and KZAP suffixes recur under the DEFORM_ and DEFLECT_ prefixes. DISPL_,
        /// STATIC_ and BEND_STONE_ carry only KPRTR, and the USERDEFINED_ block has a KPRTR name
        /// for each of BEND, DEFLECT, DISPL and STATIC.
        /// </summary>
        public const string BEND_KPR = "BEND_KPR";
        public const string BEND_KPRTR = "BEND_KPRTR";
        public const string BEND_KZAP = "BEND_KZAP";
        public const string BEND_EQUIVALENT_THICKNESS = "BEND_EQUIVALENT_THICKNESS";
        public const string BEND_KB = "BEND_KB";
        public const string BEND_K1 = "BEND_K1";
        public const string BEND_K2 = "BEND_K2";
        public const string BEND_R0 = "BEND_R0";
        public const string BEND_KU = "BEND_KU";
        public const string BEND_TIME = "BEND_TIME";
        public const string BEND_BTB = "BEND_BTB";
        public const string BEND_RADIUS = "BEND_RADIUS";
        public const string BEND_ASPHALT_RADIUS = "BEND_ASPHALT_RADIUS";
        public const string BEND_Q = "BEND_Q";
        public const string BEND_KSHT = "BEND_KSHT";
        /// <summary>
        /// BEND_R0KU and BEND_R0KU2 differ from BEND_R0 and BEND_KU, and from each other.
        /// </summary>
        public const string BEND_R0KU = "BEND_R0KU";
        public const string BEND_R0KU2 = "BEND_R0KU2";
        public const string BEND_BETON_HEIGHT = "BEND_BETON_HEIGHT";
        public const string BEND_BETON_E = "BEND_BETON_E";
        public const string BEND_ASPHALT_E = "BEND_ASPHALT_E";
        public const string BEND_DELTA_TB = "BEND_DELTA_TB";
        public const string BEND_CALCULATED_AMPLITUDE = "BEND_CALCULATED_AMPLITUDE";

        /// <summary>
        /// Each _EX name in this run except BEND_HAS_EX is a BEND_ name declared above with _EX
        /// appended. Editing a base name's text leaves its _EX twin unchanged, and the reverse is
        /// also true.
        /// </summary>
        public const string BEND_E1_EX = "BEND_E1_EX";
        public const string BEND_E2_EX = "BEND_E2_EX";
        public const string BEND_SIGMA_EX = "BEND_SIGMA_EX";
        public const string BEND_SIGMA_SHTRIX_EX = "BEND_SIGMA_SHTRIX_EX";
        public const string BEND_SIGMA_E1E2_EX = "BEND_SIGMA_E1E2_EX";
        public const string BEND_KPR_EX = "BEND_KPR_EX";
        public const string BEND_KZAP_EX = "BEND_KZAP_EX";
        public const string BEND_HAS_EX = "BEND_HAS_EX";
        public const string BEND_ITEMS_EX = "BEND_ITEMS_EX";
        public const string BEND_ALPHA_EX = "BEND_ALPHA_EX";
        public const string BEND_M_EX = "BEND_M_EX";
        public const string BEND_ASPHALT_HEIGHT_EX = "BEND_ASPHALT_HEIGHT_EX";
        public const string BEND_SUMM_E_EX = "BEND_SUMM_E_EX";
        public const string BEND_HAS_KA_KNP_EX = "BEND_HAS_KA_KNP_EX";
        public const string BEND_KA_EX = "BEND_KA_EX";
        public const string BEND_KNP_EX = "BEND_KNP_EX";
        public const string BEND_K1_EX = "BEND_K1_EX";
        public const string BEND_K2_EX = "BEND_K2_EX";
        public const string BEND_R0_EX = "BEND_R0_EX";
        public const string BEND_RN_EX = "BEND_RN_EX";
        public const string BEND_ASPHALT_COUNT_EX = "BEND_ASPHALT_COUNT_EX";
        public const string BEND_SIGMA_HD_EX = "BEND_SIGMA_HD_EX";
        public const string BEND_MR = "BEND_MR";

        /// <summary>
        /// PLUS and MINUS pairs exist for R, SIGMA and CONCRETE_FATIGUE_FACTOR. The last also has
        /// an unsigned form, BEND_CONCRETE_FATIGUE_FACTOR, and BEND_STONE_FATIGUE_FACTOR is a
        /// further separate string.
        /// </summary>
        public const string BEND_KSH = "BEND_KSH";
        public const string BEND_R_PLUS = "BEND_R_PLUS";
        public const string BEND_R_MINUS = "BEND_R_MINUS";
        public const string BEND_KX = "BEND_KX";
        public const string BEND_KMZ = "BEND_KMZ";
        public const string BEND_SIGMA_PLUS = "BEND_SIGMA_PLUS";
        public const string BEND_SIGMA_MINUS = "BEND_SIGMA_MINUS";
        public const string BEND_CONCRETE_FATIGUE_FACTOR_PLUS = "BEND_CONCRETE_FATIGUE_FACTOR_PLUS";
        public const string BEND_CONCRETE_FATIGUE_FACTOR_MINUS = "BEND_CONCRETE_FATIGUE_FACTOR_MINUS";
        /// <summary>
        /// The armature suffixes E, D, MU, RS and PROTECT each have an ARMATURE_..._VALUE
        /// counterpart in the armature region. N and LS have no such counterpart.
        /// </summary>
        public const string BEND_ARMATURE_E = "BEND_ARMATURE_E";
        public const string BEND_ARMATURE_D = "BEND_ARMATURE_D";
        public const string BEND_ARMATURE_MU = "BEND_ARMATURE_MU";
        public const string BEND_ARMATURE_RS = "BEND_ARMATURE_RS";
        public const string BEND_ARMATURE_PROTECT = "BEND_ARMATURE_PROTECT";
        public const string BEND_H0 = "BEND_H0";
        public const string BEND_FS = "BEND_FS";
        public const string BEND_ARMATURE_N = "BEND_ARMATURE_N";
        public const string BEND_ARMATURE_LS = "BEND_ARMATURE_LS";
        /// <summary>
        /// THETA_0 and COMPRESSED_HEIGHT each have a _CRC variant with different text.
        /// </summary>
        public const string BEND_PSI_C = "BEND_PSI_C";
        public const string BEND_THETA_0 = "BEND_THETA_0";
        public const string BEND_COMPRESSED_HEIGHT = "BEND_COMPRESSED_HEIGHT";
        public const string BEND_MN = "BEND_MN";
        public const string BEND_THETA_0_CRC = "BEND_THETA_0_CRC";
        public const string BEND_COMPRESSED_HEIGHT_CRC = "BEND_COMPRESSED_HEIGHT_CRC";
        public const string BEND_SIGMA_S = "BEND_SIGMA_S";
        public const string BEND_KC = "BEND_KC";
        public const string BEND_NU = "BEND_NU";
        /// <summary>
        /// BEND_AC and BEND_ACRC are separate strings. The CRC token recurs in the _CRC names
        /// above.
        /// </summary>
        public const string BEND_AC = "BEND_AC";
        public const string BEND_ACRC = "BEND_ACRC";
        /// <summary>
        /// RECOMENDATION is spelled as it stands in both recommendation names.
        /// </summary>
        public const string BEND_RECOMENDATION_ITEMS = "BEND_RECOMENDATION_ITEMS";
        public const string BEND_RECOMENDATION_HEIGHT = "BEND_RECOMENDATION_HEIGHT";
        /// <summary>
        /// BEND_E_GR has a DEFLECT_E_GR counterpart, and BEND_FRAC_D has DEFLECT_FRAC_D.
        /// </summary>
        public const string BEND_E_GR = "BEND_E_GR";
        /// <summary>
        /// BEND_BRANCH_INDEX sits beside three branch conditions, whose texts are BEND_BRANCH_0 to
        /// BEND_BRANCH_2. DEFLECT_BRANCH_INDEX has a matching set of three.
        /// </summary>
        public const string BEND_BRANCH_INDEX = "BEND_BRANCH_INDEX";
        public const string BEND_FRAC_D = "BEND_FRAC_D";
        public const string BEND_ASPHATLT_FRAC_D = "BEND_ASPHALT_FRAC_D";

        /// <summary>
        /// The deform names share ECOM with the rutting group and KSH with the bend group.
        /// DEFORM_KI differs from KI_DEFORM, and DEFORM_LAMBDA differs from LAMBDA_DEFORM_VALUE.
        /// </summary>
        public const string DEFORM_ITEMS = "DEFORM_ITEMS";
        public const string DEFORM_KPR = "DEFORM_KPR";
        public const string DEFORM_KZAP = "DEFORM_KZAP";
        public const string DEFORM_KPRTR = "DEFORM_KPRTR";
        public const string DEFORM_LAMBDA = "DEFORM_LAMBDA";
        public const string DEFORM_ECOM = "DEFORM_ECOM";
        public const string DEFORM_ETR = "DEFORM_ETR";
        public const string DEFORM_KI = "DEFORM_KI";
        public const string DEFORM_KSH = "DEFORM_KSH";
        public const string DEFORM_A = "DEFORM_A";
        public const string DEFORM_B = "DEFORM_B";

        /// <summary>
        /// RUTTING_DEFORM_ITEMS differs from DEFORM_ITEMS. This group's break reason is declared
        /// after the deflect group.
        /// </summary>
        public const string RUTTING_ITEMS = "RUTTING_ITEMS";
        public const string RUTTING_DEFORM_ITEMS = "RUTTING_DEFORM_ITEMS";
        public const string RUTTING_ECOM = "RUTTING_ECOM";
        public const string RUTTING_S = "RUTTING_S";
        public const string RUTTING_HK = "RUTTING_HK";
        public const string RUTTING_HTR = "RUTTING_HTR";
        public const string RUTTING_T = "RUTTING_T";

        public const string WEAR_ITEMS = "WEAR_ITEMS";
        public const string WEAR_KNR = "WEAR_KNR";
        public const string WEAR_HS = "WEAR_HS";

        /// <summary>
        /// The E_MIN strings are E_MIN, E_MIN_CALCULATED_KOEFF, E_MIN_CALCULATED and E_MIN_TABLE.
        /// Conditions with texts DEFLECT_E_MIN_ROADBED and DEFLECT_E_MIN_SIDE follow later, and
        /// WEAK_E_MIN is a separate string.
        /// </summary>
        public const string DEFLECT_ITEMS = "DEFLECT_ITEMS";
        public const string DEFLECT_E_MIN = "DEFLECT_E_MIN";
        public const string DEFLECT_E_HEIGHT = "DEFLECT_E_HEIGHT";
        public const string DEFLECT_E_SUMM = "DEFLECT_E_SUMM";
        public const string DEFLECT_E_MIN_CALCULATED_KOEFF = "DEFLECT_E_MIN_CALCULATED_KOEFF";
        public const string DEFLECT_E_MIN_CALCULATED = "DEFLECT_E_MIN_CALCULATED";
        public const string DEFLECT_E_MIN_TABLE = "DEFLECT_E_MIN_TABLE";
        public const string DEFLECT_E_COM = "DEFLECT_E_COM";
        public const string DEFLECT_E_M = "DEFLECT_E_M";
        public const string DEFLECT_E_GR = "DEFLECT_E_GR";
        public const string DEFLECT_FRAC_D = "DEFLECT_FRAC_D";
        public const string DEFLECT_KPR = "DEFLECT_KPR";
        public const string DEFLECT_KZAP = "DEFLECT_KZAP";
        public const string DEFLECT_KPRTR = "DEFLECT_KPRTR";
        public const string DEFLECT_BRANCH_INDEX = "DEFLECT_BRANCH_INDEX";
        public const string DEFLECT_BREAK_REASON = "DEFLECT_BREAK_REASON";

        /// <summary>
        /// The deform, rutting and wear break reasons sit here, away from their own groups.
        /// BEND_BREAK_REASON sits even further down, in a later general region.
        /// </summary>
        public const string DEFORM_BREAK_REASON = "DEFORM_BREAK_REASON";

        public const string RUTTING_BREAK_REASON = "RUTTING_BREAK_REASON";

        public const string WEAR_BREAK_REASON = "WEAR_BREAK_REASON";

        /// <summary>
        /// The DISPL_ group holds SUMM_ITEMS, SUMM_M_ITEMS, three numbered KOEFF names and KPRTR.
        /// STATIC_SUMM_ITEMS mirrors the first of these.
        /// </summary>
        public const string DISPL_ITEMS = "DISPL_ITEMS";

        public const string DISPL_SUMM_ITEMS = "DISPL_SUMM_ITEMS";
        public const string DISPL_SUMM_M_ITEMS = "DISPL_SUMM_M_ITEMS";
        public const string DISPL_KOEFF1 = "DISPL_KOEFF1";
        public const string DISPL_KOEFF2 = "DISPL_KOEFF2";
        public const string DISPL_KOEFF3 = "DISPL_KOEFF3";
        public const string DISPL_KPRTR = "DISPL_KPRTR";
        public const string DISPL_BREAK_REASON = "DISPL_BREAK_REASON";

        /// <summary>
        /// STATIC_CN_STABILIZED and STATIC_PHI_STABILIZED also begin with STATIC_ but are declared
        /// with the stabilized-base names, so the prefix alone does not place a string in this
        /// group.
        /// </summary>
        public const string STATIC_ITEMS = "STATIC_ITEMS";

        public const string STATIC_SUMM_ITEMS = "STATIC_SUMM_ITEMS";

        public const string STATIC_KPRTR = "STATIC_KPRTR";
        public const string STATIC_BREAK_REASON = "STATIC_BREAK_REASON";

        /// <summary>
        /// The BEND_STONE_ prefix extends BEND_, yet every text here is distinct. For example,
        /// BEND_STONE_ASPHALT_HEIGHT differs from BEND_ASPHALT_HEIGHT, and BEND_STONE_SUMM_E
        /// differs from BEND_SUMM_E.
        /// </summary>
        public const string BEND_STONE_FATIGUE_FACTOR = "BEND_STONE_FATIGUE_FACTOR";
        public const string BEND_STONE_ITEMS = "BEND_STONE_ITEMS";
        public const string BEND_STONE_KPRTR = "BEND_STONE_KPRTR";
        public const string BEND_STONE_BREAK_REASON = "BEND_STONE_BREAK_REASON";
        public const string BEND_STONE_ASPHALT_HEIGHT = "BEND_STONE_ASPHALT_HEIGHT";
        public const string BEND_STONE_SUMM_E = "BEND_STONE_SUMM_E";
        #endregion

        #region Разработка 1 - Данные
        #region Доп город
        /// <summary>
        /// TOTAL_WEAR_HEIGHT sits alone in its own nested region. Its tokens differ in order from
        /// FROST_WEARHTOTAL.
        /// </summary>
        public const string TOTAL_WEAR_HEIGHT = "TOTAL_WEAR_HEIGHT";
        #endregion
        #endregion

        #region Разработка 1 - Данные

        #region Дорожная одежда - Общие данные, нагрузка
        /// <summary>
        /// ZONE_NUMBER and ZONE_SUBNUMBER differ from the plain ZONE name.
        /// </summary>
        public const string ZONE_NUMBER = "ZONE_NUMBER";
        public const string ZONE_SUBNUMBER = "ZONE_SUBNUMBER";

        /// <summary>
        /// NAME_VALUE and DESCRIPTION_VALUE each have a LOADING_ variant with separate text.
        /// </summary>
        public const string NAME_VALUE = "NAME_VALUE";
        public const string DESCRIPTION_VALUE = "DESCRIPTION_VALUE";

        public const string LOADING_NAME_VALUE = "LOADING_NAME_VALUE";
        public const string LOADING_DESCRIPTION_VALUE = "LOADING_DESCRIPTION_VALUE";

        /// <summary>
        /// LOADING_Q_VALUE pairs with a _DYNAMIC form, and the D values come in _DYNAMIC and
        /// _STATIC forms. Each has its own text.
        /// </summary>
        public const string LOADING_Q_VALUE = "LOADING_Q_VALUE";
        public const string LOADING_Q_DYNAMIC_VALUE = "LOADING_Q_DYNAMIC_VALUE";
        public const string LOADING_P_VALUE = "LOADING_P_VALUE";
        public const string LOADING_C_VALUE = "LOADING_C_VALUE";

        public const string LOADING_D_DYNAMIC_VALUE = "LOADING_D_DYNAMIC_VALUE";
        public const string LOADING_D_STATIC_VALUE = "LOADING_D_STATIC_VALUE";
        #endregion

        #region Дорожная одежда - Слои
        /// <summary>
        /// The GROUND_W family has seven strings: W, W_TABLE, W_DELTA, three numbered W_DELTA names
        /// and W_T_FACTOR. Conditions with texts GROUND_HAS_W and GROUND_HAS_W_CALCULATION follow
        /// later.
        /// </summary>
        public const string GROUND_NAME = "GROUND_NAME";
        public const string GROUND_W_TABLE = "GROUND_W_TABLE";
        public const string GROUND_W_DELTA = "GROUND_W_DELTA";

        public const string GROUND_W_DELTA_1 = "GROUND_W_DELTA_1";
        public const string GROUND_W_DELTA_2 = "GROUND_W_DELTA_2";
        public const string GROUND_W_DELTA_3 = "GROUND_W_DELTA_3";
        public const string GROUND_W_T_FACTOR = "GROUND_W_T_FACTOR";

        public const string GROUND_W = "GROUND_W";
        #endregion
        #endregion

        #region Подбор конструкции - опции
        /// <summary>
        /// FWD_ and BWD_ prefix the plain FACTOR_VALUE, giving three distinct strings.
        /// </summary>
        public const string FACTOR_VALUE = "FACTOR_VALUE";
        public const string FWD_FACTOR_VALUE = "FWD_FACTOR_VALUE";
        public const string BWD_FACTOR_VALUE = "BWD_FACTOR_VALUE";
        #endregion

        #region ОДН - Параметры слоев
        /// <summary>
        /// The layer parameters give E a separate name for each criterion, DEFLECT, BEND, DISPL and
        /// STATIC here, plus E_DEFORM_VALUE later. PHI and CN each have a _STATIC_ form.
        /// VALUE_VALUE repeats the suffix as it stands.
        /// </summary>
        public const string VALUE_VALUE = "VALUE_VALUE";
        public const string RESULT_VALUE = "RESULT_VALUE";
        public const string HEIGHT_VALUE = "HEIGHT_VALUE";
        public const string E_DEFLECT_VALUE = "E_DEFLECT_VALUE";
        public const string E_BEND_VALUE = "E_BEND_VALUE";
        public const string E_DISPL_VALUE = "E_DISPL_VALUE";
        public const string E_STATIC_VALUE = "E_STATIC_VALUE";
        public const string GAMMA_VALUE = "GAMMA_VALUE";
        public const string PHI_VALUE = "PHI_VALUE";
        public const string CN_VALUE = "CN_VALUE";
        public const string PHI_STATIC_VALUE = "PHI_STATIC_VALUE";
        public const string CN_STATIC_VALUE = "CN_STATIC_VALUE";
        public const string W_VALUE = "W_VALUE";
        public const string ALPHA_VALUE = "ALPHA_VALUE";
        public const string M_VALUE = "M_VALUE";
        #endregion

        #region Раздел 1 - Общие данные
        #region Раздел 1 - Дорожная одежда - Прочность слоя

        /// <summary>
        /// R0_VALUE and BTB_VALUE differ from BEND_R0 and BEND_BTB.
        /// </summary>
        public const string PRICE_VALUE = "PRICE_VALUE";
        public const string R0_VALUE = "R0_VALUE";
        public const string BTB_VALUE = "BTB_VALUE";

        /// <summary>
        /// The STRENGTH_..._VALUE names continue in the boundaries region with STRENGTH_N_VALUE.
        /// </summary>
        public const string STRENGTH_H_VALUE = "STRENGTH_H_VALUE";
        public const string STRENGTH_HE_VALUE = "STRENGTH_HE_VALUE";
        public const string STRENGTH_EV_VALUE = "STRENGTH_EV_VALUE";
        public const string STRENGTH_EN_VALUE = "STRENGTH_EN_VALUE";
        public const string STRENGTH_E_VALUE = "STRENGTH_E_VALUE";
        public const string STRENGTH_ALPHA_VALUE = "STRENGTH_ALPHA_VALUE";

        /// <summary>
        /// STRENGTH_E2E1_VALUE puts E2 before E1, while E1E2_VALUE and FORTIFIED_E1E2 use the
        /// opposite order, so none of these texts match.
        /// </summary>
        public const string STRENGTH_HD_VALUE = "STRENGTH_HD_VALUE";
        public const string STRENGTH_E2E1_VALUE = "STRENGTH_E2E1_VALUE";
        public const string STRENGTH_NOMOGRAMM_VALUE = "STRENGTH_NOMOGRAMM_VALUE";
        #endregion
        #region Раздел 1 - Дорожная одежда - Сведения об усиливаемых слоях
        public const string REDUCTION_FACTORS_HANDLE = "REDUCTION_FACTORS_HANDLE";
        #endregion
        #region Раздел 1 - Дорожная одежда - Расчет прочности конструкции и напряжений в слоях
        /// <summary>
        /// E_1_VALUE and E_2_VALUE differ from BEND_E1 and BEND_E2 by the underscore and prefix.
        /// E_G_VALUE is a third E string.
        /// </summary>
        public const string LAYER_NUMBER_VALUE = "LAYER_NUMBER_VALUE";
        public const string Z_VALUE = "Z_VALUE";
        public const string E_1_VALUE = "E_1_VALUE";
        public const string E_2_VALUE = "E_2_VALUE";
        public const string E_G_VALUE = "E_G_VALUE";

        /// <summary>
        /// SUMM_H_E_1 and SUMM_E_1 are separate from SUMM_H_VALUE, SUMM_E_VALUE and SUMM_EH_VALUE.
        /// </summary>
        public const string SUMM_H_E_1 = "SUMM_H_E_1";
        public const string SUMM_E_1 = "SUMM_E_1";
        /// <summary>
        /// The TAU11 strings are VALUE, NOMOGRAMM_VALUE and, with the reinforcement results,
        /// ARM_VALUE. SIGMA likewise has a NOMOGRAMM form.
        /// </summary>
        public const string TAU11_VALUE = "TAU11_VALUE";
        public const string TAU11_NOMOGRAMM_VALUE = "TAU11_NOMOGRAMM_VALUE";
        public const string SIGMA_VALUE = "SIGMA_VALUE";
        public const string HD_VALUE = "HD_VALUE";
        public const string E1E2_VALUE = "E1E2_VALUE";
        public const string E2E3_VALUE = "E2E3_VALUE";
        public const string SIGMA_NOMOGRAMM_VALUE = "SIGMA_NOMOGRAMM_VALUE";
        #endregion
        #region Раздел 1 - Дорожная одежда - Расчет прочности
        /// <summary>
        /// KPR_VALUE is independent of the module KPR names. KD_VALUE differs from KD_NORMATIVE,
        /// KD_LB and KD_RB in the comparison region.
        /// </summary>
        public const string RPR_VALUE = "RPR_VALUE";
        public const string KPR_VALUE = "KPR_VALUE";
        public const string KA_VALUE = "KA_VALUE";
        public const string KNP_VALUE = "KNP_VALUE";
        public const string K2_VALUE = "K2_VALUE";
        public const string TPR_VALUE = "TPR_VALUE";
        public const string KZAP_VALUE = "KZAP_VALUE";
        public const string KD_VALUE = "KD_VALUE";
        public const string TYPE_VALUE = "TYPE_VALUE";
        public const string SUMM_H_VALUE = "SUMM_H_VALUE";
        public const string SUMM_E_VALUE = "SUMM_E_VALUE";
        public const string SUMM_EH_VALUE = "SUMM_EH_VALUE";
        /// <summary>
        /// CALCULATION_DONE_VALUE equals none of the module _CALCULATION_DONE texts.
        /// </summary>
        public const string CALCULATION_DONE_VALUE = "CALCULATION_DONE_VALUE";
        #endregion

        #region Условия раздел 1
        /// <summary>
        /// For these conditions the identifier carries CONDITION_ but the text drops it, so
        /// CONDITION_BEND_SOFT is BEND_SOFT. The texts therefore look like module-prefixed names
        /// while differing from every one of them.
        /// </summary>
        public const string CONDITION_HAS_REDUCTION_FACTORS_ROADBED = "HAS_REDUCTION_FACTORS_ROADBED";
        public const string CONDITION_HAS_USER_NP_ROADBED = "HAS_USER_NP_ROADBED";
        public const string CONDITION_HAS_REDUCTION_FACTORS_SIDE = "HAS_REDUCTION_FACTORS_SIDE";
        public const string CONDITION_HAS_USER_NP_SIDE = "HAS_USER_NP_SIDE";
        public const string CONDITION_HAS_USER_SUMM_NP = "HAS_USER_SUMM_NP";
        public const string CONDITION_HAS_CALCULATED_SUMM_NP = "HAS_CALCULATED_SUMM_NP";
        /// <summary>
        /// Five bend kinds have conditions: SOFT, SEMI_RIGID, RIGID, PCP and REINFORCED. A separate
        /// NOT_NEEDED condition sits beside them.
        /// </summary>
        public const string CONDITION_BEND_SOFT = "BEND_SOFT";
        public const string CONDITION_BEND_SEMI_RIGID = "BEND_SEMI_RIGID";
        public const string CONDITION_BEND_RIGID = "BEND_RIGID";
        public const string CONDITION_BEND_PCP = "BEND_PCP";
        public const string CONDITION_BEND_REINFORCED = "BEND_REINFORCED";
        public const string CONDITION_BEND_NOT_NEEDED = "BEND_NOT_NEEDED";
        public const string CONDITION_BEND_STONE_NOT_NEEDED = "BEND_STONE_NOT_NEEDED";
        /// <summary>
        /// NOT_NEEDED conditions exist for sixteen modules, spread across this and later blocks.
        /// GENERAL, LOADING, CONSTRUCTION and STRENGTH have _CALCULATION_DONE names but no
        /// NOT_NEEDED condition.
        /// </summary>
        public const string CONDITION_DISPL_NOT_NEEDED = "DISPL_NOT_NEEDED";
        public const string CONDITION_FROST_NOT_NEEDED = "FROST_NOT_NEEDED";
        public const string CONDITION_STATIC_NOT_NEEDED = "STATIC_NOT_NEEDED";
        public const string CONDITION_DEFLECT_NOT_NEEDED = "DEFLECT_NOT_NEEDED";
        public const string CONDITION_DEFLECT_E_MIN_ROADBED = "DEFLECT_E_MIN_ROADBED";
        public const string CONDITION_DEFLECT_E_MIN_SIDE = "DEFLECT_E_MIN_SIDE";
        public const string CONDITION_ABSORPTION_NOT_NEEDED = "ABSORPTION_NOT_NEEDED";
        public const string CONDITION_LAG_NOT_NEEDED = "LAG_NOT_NEEDED";
        public const string CONDITION_TRENCH_NOT_NEEDED = "TRENCH_NOT_NEEDED";
        public const string CONDITION_DRAINAGE_NOT_NEEDED = "DRAINAGE_NOT_NEEDED";
        public const string CONDITION_GROUND_HAS_W = "GROUND_HAS_W";
        public const string CONDITION_GROUND_HAS_W_CALCULATION = "GROUND_HAS_W_CALCULATION";
        public const string CONDITION_GROUND_HAS_FULL_STABILIZED = "GROUND_HAS_FULL_STABILIZED";
        public const string CONDITION_GROUND_HAS_STABILIZED = "GROUND_HAS_STABILIZED";
        public const string CONDITION_GROUND_HAS_FORTIFIED = "GROUND_HASFORTIFIED";

        /// <summary>
        /// Unlike the conditions above, these nine keep CONDITION_ in their text. Filtration has
        /// two LESS_10 forms, ONE_SIDE and TWO_SIDE, and one MORE_10 form.
        /// </summary>
        public const string CONDITION_FILTRATION_FACTOR_LESS_10_ONE_SIDE = "CONDITION_FILTRATION_FACTOR_LESS_10_ONE_SIDE";
        public const string CONDITION_FILTRATION_FACTOR_LESS_10_TWO_SIDE = "CONDITION_FILTRATION_FACTOR_LESS_10_TWO_SIDE";
        public const string CONDITION_GEOSYNTHETIC_FILTRATION_FACTOR = "CONDITION_DRAINAGE_GEOSYNTHETICS_FILTRATION_FACTOR";
        public const string CONDITION_DRAINAGE_DH = "CONDITION_DRAINAGE_DH";
        public const string CONDITION_DRAINAGE_A = "CONDITION_DRAINAGE_A";
        public const string CONDITION_FILTRATION_FACTOR_MORE_10 = "CONDITION_FILTRATION_FACTOR_MORE_10";
        /// <summary>
        /// One WATER_ACCUMULATION_FORMULA condition exists for each of DRAINAGE, LAG and TRENCH,
        /// matching the three _WATER_ACCUMULATION_FACTOR names.
        /// </summary>
        public const string CONDITION_DRAINAGE_WATER_ACCUMULATION_FORMULA = "CONDITION_DRAINAGE_WATER_ACCUMULATION_FORMULA";
        public const string CONDITION_LAG_WATER_ACCUMULATION_FORMULA = "CONDITION_LAG_WATER_ACCUMULATION_FORMULA";
        public const string CONDITION_TRENCH_WATER_ACCUMULATION_FORMULA = "CONDITION_TRENCH_WATER_ACCUMULATION_FORMULA";
        #endregion
        #endregion

        #region Общее
        public const string BEND_BREAK_REASON = "BEND_BREAK_REASON";
        #endregion

        #region Разработка 1 - Данные

        #region Дорожная одежда - Общие данные, нагрузка
        /// <summary>
        /// DISPL_LAYERS_PARAMS and CONSTRUCTION_LAYERS_PARAMS differ from LAYERS_PARAMS and
        /// EXISTING_LAYERS_PARAMS.
        /// </summary>
        public const string DISPL_LAYERS_PARAMS = "DISPL_LAYERS_PARAMS";
        #endregion
        #region Дорожная одежда - Слои
        public const string CONSTRUCTION_LAYERS_PARAMS = "CONSTRUCTION_LAYERS_PARAMS";
        #endregion
        #endregion

        #region Подбор конструкции - результаты
        /// <summary>
        /// CRYTERIA is used as it stands. KPRTR_VALUE is separate from every module-prefixed KPRTR
        /// name.
        /// </summary>
        public const string CRYTERIA_VALUE = "CRYTERIA_VALUE";
        public const string MIN_VALUE = "MIN_VALUE";
        public const string REAL_VALUE = "REAL_VALUE";
        public const string KPRTR_VALUE = "KPRTR_VALUE";
        public const string AGE_FACTOR_VALUE = "AGE_FACTOR_VALUE";
        #endregion

        #region Ограничения - Данные

        #region Результаты
        /// <summary>
        /// The text of each of these conditions begins with HAS_E_ and carries no CONDITION_
        /// prefix.
        /// </summary>
        public const string CONDITION_HAS_E_FACT = "HAS_E_FACT";
        public const string CONDITION_HAS_E_REQUIRED = "HAS_E_REQUIRED";
        public const string CONDITION_HAS_E_BEFORE_FREZ = "HAS_E_BEFORE_FREZ";
        #endregion

        /// <summary>
        /// HAS_REINFORCEMENT differs from REINFORCEMENT_STR, whose text is REINFORCEMENT, and from
        /// HAS_ALL_REINFORCEMENT.
        /// </summary>
        public const string CONDITION_HAS_REINFORCEMENT = "HAS_REINFORCEMENT";
        public const string CONDITION_HAS_KPR_COMPARE = "HAS_KPR_COMPARE";

        public const string CONDITION_HAS_TRAFFIC_LIMITATION = "HAS_TRAFFIC_LIMITATION";
        public const string CONDITION_TRAFFIC_NOT_NEEDED = "TRAFFIC_NOT_NEEDED";
        /// <summary>
        /// HAS_E_BEFORE is a separate string from HAS_E_BEFORE_FREZ.
        /// </summary>
        public const string CONDITION_HAS_E_BEFORE = "HAS_E_BEFORE";

        public const string CONDITION_REINFORCEMENT_NOT_NEEDED = "REINFORCEMENT_NOT_NEEDED";
        #endregion

        #region Общее
        #region Сравнение вариантов
        /// <summary>
        /// RENEWAL, REPAIR and MAITENANCE (spelled as it stands) each have PERCENT, COST and
        /// REDUCED_COST forms. Only REPAIR and RENEWAL have a TIMES form.
        /// </summary>
        public const string CONDITION_COMPARSION_NOT_NEEDED = "COMPARSION_NOT_NEEDED";
        public const string COMPARSION_ITEMS = "COMPARSION_ITEMS";
        public const string ROADBED_VALUE = "ROADBED_VALUE";
        public const string CARPET_VALUE = "CARPET_VALUE";
        public const string RENEWAL_PERCENT_VALUE = "RENEWAL_PERCENT_VALUE";
        public const string REPAIR_PERCENT_VALUE = "REPAIR_PERCENT_VALUE";
        public const string MAITENANCE_PERCENT_VALUE = "MAITENANCE_PERCENT_VALUE";
        public const string RENEWAL_COST_VALUE = "RENEWAL_COST_VALUE";
        public const string REPAIR_COST_VALUE = "REPAIR_COST_VALUE";
        public const string MAITENANCE_COST_VALUE = "MAITENANCE_COST_VALUE";
        public const string REDUCED_RENEWAL_COST_VALUE = "REDUCED_RENEWAL_COST_VALUE";
        public const string REDUCED_REPAIR_COST_VALUE = "REDUCED_REPAIR_COST_VALUE";
        public const string REDUCED_MAITENANCE_COST_VALUE = "REDUCED_MAITENANCE_COST_VALUE";
        public const string REPAIR_TIMES_VALUE = "REPAIR_TIMES_VALUE";
        public const string RENEWAL_TIMES_VALUE = "RENEWAL_TIMES_VALUE";
        public const string TRANSPORT_PRICE_VALUE = "TRANSPORT_PRICE_VALUE";
        public const string SUMM_COST_VALUE = "SUMM_COST_VALUE";
        public const string OPTIMAL_VALUE = "OPTIMAL_VALUE";
        public const string KD_NORMATIVE = "KD_NORMATIVE";
        public const string KD_LB = "KD_LB";
        public const string KD_RB = "KD_RB";
        #endregion
        #endregion

        #region Методика 2009 - отчет

        /// <summary>
        /// The REPORT_ identifiers drop that prefix in their text.
        /// </summary>
        public const string REPORT_REDUCTION_FACTORS = "REDUCTION_FACTORS";
        public const string REPORT_LIMITATION_REDUCTION_FACTORS = "LIMITATION_REDUCTION_FACTORS";

        #endregion

        #region Расчет Ламбда деформации

        public const string CONDITION_HAS_WEAR_LAYERS = "HAS_WEAR_LAYERS";
        public const string CONDITION_HAS_WEAR_VALUE = "HAS_WEAR_VALUE";
        public const string CONDITION_HAS_WEAR_CALCULATED_VALUE = "HAS_WEAR_CALCULATED_VALUE";
        #endregion

        #region Реинфорсирующие материалы
        #region Данные
        /// <summary>
        /// GEOSYNTETICS is spelled as it stands, as in BEND_GEOSYNTETICS_VALUES and
        /// DEFLECT_GEOSYNTETICS_VALUES.
        /// </summary>
        public const string CONDITION_HAS_ALL_REINFORCEMENT = "HAS_ALL_REINFORCEMENT";
        public const string CONDITION_HAS_CUSTOM_REINFORCEMENT = "HAS_CUSTOM_REINFORCEMENT";
        public const string CONDITION_HAS_GEOSYNTETICS = "HAS_GEOSYNTETICS";
        #endregion
        #region Результаты
        public const string CONDITION_TRENCH_1974_CALCULATION = "TRENCH_1974_CALCULATION";
        public const string CONDITION_DISPL_CONSTRUCTION_CALCULATION = "DISPL_CONSTRUCTION_CALCULATION";
        /// <summary>
        /// GS21850022008_ and TENSAR_ each have LIGHTWEIGHT and CAPITAL names, followed by five
        /// format patterns. Only the patterns contain placeholders.
        /// </summary>
        public const string GS21850022008_LIGHTWEIGHT = "GS21850022008_LIGHTWEIGHT";
        public const string GS21850022008_CAPITAL = "GS21850022008_CAPITAL";
        /// <summary>
        /// D_VALUE differs from ARMATURE_D_VALUE and BEND_ARMATURE_D.
        /// </summary>
        public const string TAU11_ARM_VALUE = "TAU11_ARM_VALUE";
        public const string D_VALUE = "D_VALUE";

        /// <summary>
        /// These are composite format strings, not plain names. The ALPHA pattern takes one
        /// argument and the other four take two. For example, string.Format(GS21850022008A, "BEND",
        /// 3) yields BEND_GS2185002_A3. Supplying fewer arguments than placeholders makes
        /// string.Format throw FormatException, and an unformatted pattern never equals a filled
        /// one.
        /// </summary>
        public const string GS21850022008ALPHA = "{0}_GS2185002_ALPHA";
        public const string GS21850022008A = "{0}_GS2185002_A{1}";
        public const string GS21850022008X = "{0}_GS2185002_X{1}";
        public const string GS21850022008H = "{0}_GS2185002_H{1}";
        public const string GS21850022008E = "{0}_GS2185002_E{1}";

        public const string TENSAR_LIGHTWEIGHT = "TENSAR_LIGHTWEIGHT";
        public const string TENSAR_CAPITAL = "TENSAR_CAPITAL";

        /// <summary>
        /// The TENSAR patterns follow the same layout. For example, string.Format(TENSARH,
        /// "DEFLECT", 1) yields DEFLECT_TENSAR_H1. A given argument pair therefore produces
        /// different text for GS and TENSAR.
        /// </summary>
        public const string TENSARALPHA = "{0}_TENSAR_ALPHA";
        public const string TENSARA = "{0}_TENSAR_A{1}";
        public const string TENSARH = "{0}_TENSAR_H{1}";
        public const string TENSARX = "{0}_TENSAR_X{1}";
        public const string TENSARE = "{0}_TENSAR_E{1}";
        #endregion
        #endregion

        #region Коэффициент надежности
        /// <summary>
        /// These four texts are the bare prefixes of the DEFLECT_, BEND_, DISPL_ and STATIC_
        /// groups. The USERDEFINED_ block that follows has one KPRTR name for each of the four.
        /// </summary>
        public const string DEFLECT = "DEFLECT";
        public const string BEND = "BEND";
        public const string DISPL = "DISPL";
        public const string STATIC = "STATIC";

        public const string USERDEFINED_SAFETY_FACTORS = "USERDEFINED_SAFETY_FACTOR";

        public const string USERDEFINED_BEND_KPRTR = "USERDEFINED_BEND_KPRTR";
        public const string USERDEFINED_DEFLECT_KPRTR = "USERDEFINED_DEFLECT_KPRTR";
        public const string USERDEFINED_DISPL_KPRTR = "USERDEFINED_DISPL_KPRTR";
        public const string USERDEFINED_STATIC_KPRTR = "USERDEFINED_STATIC_KPRTR";

        #endregion

        #region Укрепленное и стабилизированное основание


        #region Укрепленное основание


        /// <summary>
        /// UNSTABILIZED has E, CN and PHI forms. STABILIZED has CN and PHI, each with a STATIC_
        /// form, plus E and H, while FORTIFIED has E and H, and E_UNFORTIFIED stands alone.
        /// </summary>
        public const string E_UNSTABILIZED = "E_UNSTABILIZED";
        public const string CN_UNSTABILIZED = "CN_UNSTABILIZED";
        public const string PHI_UNSTABILIZED = "PHI_UNSTABILIZED";

        public const string E_UNFORTIFIED = "E_UNFORTIFIED";
        /// <summary>
        /// FORTIFIED_HD and FORTIFIED_E1E2 differ from HD_VALUE and E1E2_VALUE.
        /// </summary>
        public const string FORTIFIED_HD = "FORTIFIED_HD";
        public const string FORTIFIED_E1E2 = "FORTIFIED_E1E2";
        public const string FORTIFIED_VALUE = "FORTIFIED_VALUE";
        /// <summary>
        /// FORTIFIED_REASON and STABILIZED_REASON are the only _REASON names other than the module
        /// break reasons.
        /// </summary>
        public const string FORTIFIED_REASON = "FORTIFIED_REASON";
        public const string FORTIFIED_RESULT = "FORTIFIED_RESULT";
        public const string FORTIFIED_E = "FORTIFIED_E";
        public const string FORTIFIED_H = "FORTIFIED_H";
        #endregion

        #region Стабилизированное основание

        public const string CN_STABILIZED = "CN_STABILIZED";
        public const string STATIC_CN_STABILIZED = "STATIC_CN_STABILIZED";
        public const string PHI_STABILIZED = "PHI_STABILIZED";
        public const string STATIC_PHI_STABILIZED = "STATIC_PHI_STABILIZED";

        public const string STABILIZED_E = "STABILIZED_E";            
        public const string STABILIZED_H = "STABILIZED_H";

        public const string STABILIZED_REASON = "STABILIZED_REASON";
        #endregion

        /// <summary>
        /// WEAK_E_CALCULATED and WEAK_E_MIN pair with the condition whose text is HAS_WEAK_E.
        /// </summary>
        public const string WEAK_E_CALCULATED = "WEAK_E_CALCULATED";           
        public const string WEAK_E_MIN = "WEAK_E_MIN";                         
        public const string CONDITION_HAS_WEAK_E = "HAS_WEAK_E";               

        /// <summary>
        /// E_DEFORM_VALUE completes the set of per-criterion E names begun in the layer-parameter
        /// region.
        /// </summary>
        public const string E_DEFORM_VALUE = "E_DEFORM_VALUE";              
        public const string LAMBDA_DEFORM_VALUE = "LAMBDA_DEFORM_VALUE";            
        #endregion

        #region Арматура
        /// <summary>
        /// Each armature value here has a BEND_ARMATURE_ counterpart with different text.
        /// </summary>
        public const string ARMATURE_D_VALUE = "ARMATURE_D_VALUE";
        public const string ARMATURE_E_VALUE = "ARMATURE_E_VALUE";
        public const string ARMATURE_RS_VALUE = "ARMATURE_RS_VALUE";
        public const string ARMATURE_PROTECT_VALUE = "ARMATURE_PROTECT_VALUE";
        public const string ARMATURE_MU_VALUE = "ARMATURE_MU_VALUE";
        #endregion

        #region Границы

        /// <summary>
        /// The boundary names are STRENGTH_N_VALUE, HN_VALUE and T_VALUE. T_VALUE differs from the
        /// plain T.
        /// </summary>
        public const string STRENGTH_N_VALUE = "STRENGTH_N_VALUE";
        public const string HN_VALUE = "HN_VALUE";
        public const string T_VALUE = "T_VALUE";

        #endregion

        #region Наличие условий

        #region Данные
        /// <summary>
        /// The data conditions drop the CONDITION_ prefix in their text, as most conditions do.
        /// </summary>
        public const string CONDITION_HAS_PROTECTED_VALUE= "HAS_PROTECTED_VALUE";
        public const string CONDITION_HAS_TREATMENT = "HAS_TREATMENT";
        public const string CONDITION_HAS_WEAR_STRONG = "HAS_WEAR_STRONG";
        #endregion
        
        #region Результаты
        /// <summary>
        /// These three NOT_NEEDED conditions cover rutting, deform and wear. The others are in the
        /// section-1 block and the limitation and comparison regions.
        /// </summary>
        public const string CONDITION_RUTTING_NOT_NEEDED = "RUTTING_NOT_NEEDED";
        public const string CONDITION_DEFORM_NOT_NEEDED = "DEFORM_NOT_NEEDED";
        public const string CONDITION_WEAR_NOT_NEEDED = "WEAR_NOT_NEEDED";
        #endregion

        #endregion

        #region Слои износа
        /// <summary>
        /// WEAR_LAYERS differs from the condition text HAS_WEAR_LAYERS.
        /// </summary>
        public const string WEAR_LAYERS = "WEAR_LAYERS";
        #endregion

        #region Проверка входа в ветвь

        /// <summary>
        /// The bend and deflect branch conditions have three numbered forms each, 0 to 2.
        /// </summary>
        public const string CONDITION_BEND_BRANCH_0 = "BEND_BRANCH_0";
        public const string CONDITION_BEND_BRANCH_1 = "BEND_BRANCH_1";
        public const string CONDITION_BEND_BRANCH_2 = "BEND_BRANCH_2";

        /// <summary>
        /// BEND_HAS_EN and BEND_EN_IS_EG are the only bend conditions outside the numbered branches
        /// and the kind set.
        /// </summary>
        public const string CONDITION_BEND_HAS_EN = "BEND_HAS_EN";
        public const string CONDITION_BEND_EN_IS_EG = "BEND_EN_IS_EG";

        public const string CONDITION_DEFLECT_BRANCH_0 = "DEFLECT_BRANCH_0";
        public const string CONDITION_DEFLECT_BRANCH_1 = "DEFLECT_BRANCH_1";
        public const string CONDITION_DEFLECT_BRANCH_2 = "DEFLECT_BRANCH_2";
        #endregion

        #region Обработка ошибок
        #region Ошибки

        #region Общее
        /// <summary>
        /// Most of these names are the suffix-free twins of a _CALCULATION_DONE name.
        /// COMPARSION_CALCULATION pairs with the name declared in the comparison group, and
        /// WARNING_CALCULATION has no _DONE twin.
        /// </summary>
        public const string GENERAL_CALCULATION = "GENERAL_CALCULATION";
        public const string LOADING_CALCULATION = "LOADING_CALCULATION";
        public const string CONSTRUCTION_CALCULATION = "CONSTRUCTION_CALCULATION";
        public const string ABSORPTION_CALCULATION = "ABSORPTION_CALCULATION";
        public const string LAG_CALCULATION = "LAG_CALCULATION";
        public const string TRENCH_CALCULATION = "TRENCH_CALCULATION";
        public const string DRAINAGE_CALCULATION = "DRAINAGE_CALCULATION";
        public const string FROST_CALCULATION = "FROST_CALCULATION";
        public const string BEND_CALCULATION = "BEND_CALCULATION";
        public const string DEFORM_CALCULATION = "DEFORM_CALCULATION";
        public const string RUTTING_CALCULATION = "RUTTING_CALCULATION";
        public const string WEAR_CALCULATION = "WEAR_CALCULATION";
        public const string BEND_STONE_CALCULATION = "BEND_STONE_CALCULATION";
        public const string DEFLECT_CALCULATION = "DEFLECT_CALCULATION";
        public const string DISPL_CALCULATION = "DISPL_CALCULATION";
        public const string STATIC_CALCULATION = "STATIC_CALCULATION";
        public const string TRAFFIC_CALCULATION = "TRAFFIC_CALCULATION";
        public const string REINFORCEMENT_CALCULATION = "REINFORCEMENT_CALCULATION";
        public const string STRENGTH_CALCULATION = "STRENGTH_CALCULATION";
        public const string COMPARSION_CALCULATION = "COMPARSION_CALCULATION";
        public const string WARNING_CALCULATION = "WARNING_CALCULATION";
        #endregion
        #endregion
        #endregion

        #region Выбор расчетной нагрузки
        /// <summary>
        /// The loading choices use short codes that differ from their identifiers; LOADING_AK115,
        /// for instance, holds AK11_5. LOADING_OTHER has the same text, OTHER, as
        /// REDUCTION_FACTORS_OTHER.
        /// </summary>
        public const string LOADING_A1 = "A1";
        public const string LOADING_A2 = "A2";
        public const string LOADING_A3 = "A3";
        public const string LOADING_AK115 = "AK11_5";
        public const string LOADING_AK10 = "AK10";
        public const string LOADING_A10 = "A10";
        public const string LOADING_A115 = "A11_5";
        public const string LOADING_Q100 = "Q100";
        public const string LOADING_Q60 = "Q60";
        public const string LOADING_LRF_A1 = "LRF_A1";
        public const string LOADING_OTHER = "OTHER";

        /// <summary>
        /// REDUCTION_FACTORS_OTHER and LOADING_OTHER are equal strings. The text OTHER alone cannot
        /// tell which list it came from, and both would collapse to one entry in a single set.
        /// </summary>
        public const string REDUCTION_FACTORS_ODN = "ODN";
        public const string REDUCTION_FACTORS_PNST_A100 = "PNST_A100";
        public const string REDUCTION_FACTORS_PNST_A115 = "PNST_A115";
        public const string REDUCTION_FACTORS_PNST2021_A100 = "PNST2021_A100";
        public const string REDUCTION_FACTORS_PNST2021_A115 = "PNST2021_A115";
        public const string REDUCTION_FACTORS_GOSTP71404_2024_A100 = "GOSTP71405_P_2024_A100";
        public const string REDUCTION_FACTORS_GOSTP71404_2024_A115 = "GOSTP71405_P_2024_A115";
        public const string REDUCTION_FACTORS_GOSTP71244_2024_A100 = "GOSTP71244_P_2024_A100";
        public const string REDUCTION_FACTORS_GOSTP71244_2024_A60 = "GOSTP71244_P_2024_A60";
        public const string REDUCTION_FACTORS_SP37_13330_2012_K3 = "SP37_13330_2012_K3";
        public const string REDUCTION_FACTORS_OTHER = "OTHER";

        /// <summary>
        /// The LRF reduction codes have four forms: SIMPLE, CAPITAL, LIGHTWEIGHT and TRANSITIONAL.
        /// LOADING_LRF_A1 is the matching loading code.
        /// </summary>
        public const string REDUCTION_FACTORS_LRF_SIMPLE = "LRF_SIMPLE";
        public const string REDUCTION_FACTORS_LRF_CAPITAL = "LRF_CAPITAL";
        public const string REDUCTION_FACTORS_LRF_LIGHTWEIGHT = "LRF_LIGHTWEIGHT";
        public const string REDUCTION_FACTORS_LRF_TRANSITIONAL = "LRF_TRANSITIONAL";
        #endregion

        #region Реинфорсирующие материалы - значок

        /// <summary>
        /// REINFORCEMENT_STR drops its _STR suffix in the text, giving the bare REINFORCEMENT
        /// prefix shared by the REINFORCEMENT_ group.
        /// </summary>
        public const string REINFORCEMENT_STR = "REINFORCEMENT";
        #endregion

        #region Изгиб

        /// <summary>
        /// BEND_E_ARM and BEND_GEOSYNTETICS_VALUES have DEFLECT_ counterparts in the next region.
        /// </summary>
        public const string BEND_E_ARM = "BEND_E_ARM";
        public const string BEND_GEOSYNTETICS_VALUES = "BEND_GEOSYNTETICS_VALUES";

        #endregion

        #region Расчет модуля деформации

        public const string DEFLECT_E_ARM = "DEFLECT_E_ARM";
        public const string DEFLECT_GEOSYNTETICS_VALUES = "DEFLECT_GEOSYNTETICS_VALUES";

        #endregion

        #region Вывод сообщений

        /// <summary>
        /// The two message names share the A115 ending with the A115 loading and reduction codes,
        /// but their texts are distinct.
        /// </summary>
        public const string SUMM_NPTSL_A115 = "SUMM_NPTSL_A115";
        public const string SUMM_NPTREPAIR_A115 = "SUMM_NPTREPAIR_A115";
        #endregion

        #region Битумы
        /// <summary>
        /// The BITUM_ names form a self-contained group of five strings with no counterpart
        /// elsewhere in the class.
        /// </summary>
        public const string BITUM_SELECTOR_ITEMS = "BITUM_SELECTOR_ITEMS";
        public const string BITUM_SAFETY = "BITUM_SAFETY";
        public const string BITUM_SPEED = "BITUM_SPEED";
        public const string BITUM_HARD = "BITUM_HARD";
        public const string BITUM_METHEO = "BITUM_METHEO";
        #endregion
    }
}
