namespace RoadBed.Properties {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически программой StronglyTypedResourceBuilder
    // класс с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    internal partial class Resources {
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Vв-3.
        /// </summary>
        internal static string Ew10 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw10", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Vв-1.
        /// </summary>
        internal static string Ew2 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw2", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Cф-1.
        /// </summary>
        internal static string Ew3 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw3", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Cф-2.
        /// </summary>
        internal static string Ew4 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw4", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Cп-1.
        /// </summary>
        internal static string Ew5 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw5", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Cп-2.
        /// </summary>
        internal static string Ew6 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw6", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Cо-1.
        /// </summary>
        internal static string Ew7 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw7", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Cо-2.
        /// </summary>
        internal static string Ew8 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw8", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Слой на перемещение Vн-3.
        /// </summary>
        internal static string Ew9 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nEw9", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Коэффициент фильтрации достигнут.
        /// </summary>
        internal static string nFiltrationFactor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFiltrationFactor", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Укрепленный.
        /// </summary>
        internal static string nFortified {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFortified", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Глубина укрепления не задана.
        /// </summary>
        internal static string nFortifiedByOrgaincBinder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFortifiedByOrgaincBinder", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Даже минимальная глубина укрепления не может обеспечить укрепление слоя на перемещение на заданную глубину.
        /// </summary>
        internal static string nFortifiedE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFortifiedE", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Даже минимальная глубина укрепления не может обеспечить укрепление насыпи на заданную высоту.
        /// </summary>
        internal static string nFortifiedH {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFortifiedH", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Укрепленность заземления не обеспечена..
        /// </summary>
        internal static string nFortifiedReason {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFortifiedReason", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Фракция P.
        /// </summary>
        internal static string nFractionPercent {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFractionPercent", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Стабилизируется полностью.
        /// </summary>
        internal static string nFullStabilized {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nFullStabilized", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to γ.
        /// </summary>
        internal static string nGamma {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nGamma", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Основное.
        /// </summary>
        internal static string nGeneral {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nGeneral", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тип геосинтетики.
        /// </summary>
        internal static string nGeosyntheticType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nGeosyntheticType", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Модификатор грунта.
        /// </summary>
        internal static string nGroundModifier {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nGroundModifier", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тип грунта.
        /// </summary>
        internal static string nGroundType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nGroundType", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Штриховка.
        /// </summary>
        internal static string nHatch {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nHatch", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Глубина стабилизации достигнута.
        /// </summary>
        internal static string nIsStabilized {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nIsStabilized", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ka.
        /// </summary>
        internal static string Ka {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKa", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ka I.
        /// </summary>
        internal static string nKaZoneI {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKaZoneI", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ka II и III.
        /// </summary>
        internal static string KaZoneII_III {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKaZoneII_III", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ka IV и V.
        /// </summary>
        internal static string nKaZoneIV_V {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKaZoneIV_V", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Knp.
        /// </summary>
        internal static string Knp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKnp", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Коэффициенты.
        /// </summary>
        internal static string Koeff {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKoeff", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Kd.
        /// </summary>
        internal static string nKshDeform {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nKshDeform", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to λ для Eд.
        /// </summary>
        internal static string nLambdaDeform {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLambdaDeform", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Kd песчаных грунтов в зоне средней неоднородности.
        /// </summary>
        internal static string nLargeSandKd {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLargeSandKd", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Глинистый.
        /// </summary>
        internal static string nLinkedGroundTypeClay {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeClay", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Крупнообломочный условном диаметре частиц 2,5 мм для насыпей.
        /// </summary>
        internal static string LinkedGroundTypeCoarseGrained_25 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeCoarseGrained_25", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Крупнообломочный условным диаметром частиц 5,0 мм для слоя перемещения.
        /// </summary>
        internal static string LinkedGroundTypeCoarseGrained_50 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeCoarseGrained_50", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Пылеватый тяжелый суглинок.
        /// </summary>
        internal static string nLinkedGroundTypeDustyHeavyClayLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeDustyHeavyClayLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Пылеватый легкий суглинок.
        /// </summary>
        internal static string nLinkedGroundTypeDustyLightClayLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeDustyLightClayLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Пылеватый суглинок, пылеватая супесь.
        /// </summary>
        internal static string nLinkedGroundTypeDustyLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeDustyLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тяжелый суглинок.
        /// </summary>
        internal static string nLinkedGroundTypeHeavyClayLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeHeavyClayLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тяжелый пылеватый суглинок, супесь.
        /// </summary>
        internal static string nLinkedGroundTypeHeavyDustyLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeHeavyDustyLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Легкий суглинок.
        /// </summary>
        internal static string nLinkedGroundTypeLightClayLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeLightClayLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Легкий суглинок, супесь.
        /// </summary>
        internal static string nLinkedGroundTypeLightLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeLightLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Пылеватый.
        /// </summary>
        internal static string nLinkedGroundTypeSiltySand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLinkedGroundTypeSiltySand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Блины в продольном направлении.
        /// </summary>
        internal static string nLongitudinalReinforce {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nLongitudinalReinforce", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to м.
        /// </summary>
        internal static string M {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nM", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Максимальная.
        /// </summary>
        internal static string nMax {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nMax", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Минимальная.
        /// </summary>
        internal static string nMin {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nMin", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Kd пылеватых песчаных грунтов.
        /// </summary>
        internal static string nMinorSandKd {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nMinorSandKd", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to N1.
        /// </summary>
        internal static string N1 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nN1", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to N2.
        /// </summary>
        internal static string N2 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nN2", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to N3.
        /// </summary>
        internal static string N3 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nN3", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to N4.
        /// </summary>
        internal static string N4 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nN4", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to N5.
        /// </summary>
        internal static string N5 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nN5", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Имя.
        /// </summary>
        internal static string nName {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nName", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Имя1.
        /// </summary>
        internal static string nName1 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nName1", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Песчаные.
        /// </summary>
        internal static string nNotLinkedGroundTypeAverageSand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nNotLinkedGroundTypeAverageSand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Песчаный средней крупности, крупный.
        /// </summary>
        internal static string nNotLinkedGroundTypeLargeSand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nNotLinkedGroundTypeLargeSand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Легкий крупный суглинок.
        /// </summary>
        internal static string nNotLinkedGroundTypeLightLargeLoam {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nNotLinkedGroundTypeLightLargeLoam", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Мелкий.
        /// </summary>
        internal static string nNotLinkedGroundTypeMinorSand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nNotLinkedGroundTypeMinorSand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Kd остальных грунтов.
        /// </summary>
        internal static string nOtherKd {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nOtherKd", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to P.
        /// </summary>
        internal static string P {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nP", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Песчаники и сланцы с прочностью на аггрегатированных образцах &gt; 14 МПа.
        /// </summary>
        internal static string PAG14 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPAG14", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Песчаники и сланцы с прочностью на аггрегатированных образцах &gt; 18 МПа.
        /// </summary>
        internal static string PAG18 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPAG18", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Песчаники и сланцы с прочностью на аггрегатированных образцах &gt; 20 МПа.
        /// </summary>
        internal static string PAG20 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPAG20", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Бетон пропаренный.
        /// </summary>
        internal static string nParboiledConcrete {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nParboiledConcrete", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тип недренирующего слоя земляного полотна.
        /// </summary>
        internal static string nPCPType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPCPType", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ.
        /// </summary>
        internal static string Phi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPhi", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ для σr и Eд не от Cu.
        /// </summary>
        internal static string nPhiStatic {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPhiStatic", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ, град.
        /// </summary>
        internal static string nPhiTable {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPhiTable", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ.
        /// </summary>
        internal static string nPhiValue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPhiValue", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Шпильки.
        /// </summary>
        internal static string nPins {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPins", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Пористый.
        /// </summary>
        internal static string nPorous {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nPorous", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Q.
        /// </summary>
        internal static string Q {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nQ", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Q100.
        /// </summary>
        internal static string Q100 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nQ100", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Q60.
        /// </summary>
        internal static string Q60 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nQ60", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to R0.
        /// </summary>
        internal static string R0 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nR0", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Коэффициент ослабления прочности Q.
        /// </summary>
        internal static string nReductionFactorQ {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nReductionFactorQ", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Песчано-гравийно-галечниковые смеси.
        /// </summary>
        internal static string nSandGravelMix {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSandGravelMix", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Вид песка.
        /// </summary>
        internal static string nSandType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSandType", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Средней крупности.
        /// </summary>
        internal static string nSandTypeAverageSand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSandTypeAverageSand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Крупный.
        /// </summary>
        internal static string nSandTypeLargeSand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSandTypeLargeSand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Пылеватый.
        /// </summary>
        internal static string nSandTypeMinorSand {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSandTypeMinorSand", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to C.
        /// </summary>
        internal static string nSimpleC {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleC", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to E.
        /// </summary>
        internal static string nSimpleE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleE", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ка.
        /// </summary>
        internal static string nSimpleKa {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleKa", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Kd.
        /// </summary>
        internal static string nSimpleKd {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleKd", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Kнп.
        /// </summary>
        internal static string nSimpleKnp {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleKnp", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ.
        /// </summary>
        internal static string nSimplePhi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimplePhi", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ, град.
        /// </summary>
        internal static string nSimpleValue {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleValue", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to W.
        /// </summary>
        internal static string nSimpleW {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nSimpleW", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Стабилизируется.
        /// </summary>
        internal static string nStabilized {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nStabilized", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to σr.
        /// </summary>
        internal static string nStatic {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nStatic", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Камень.
        /// </summary>
        internal static string nStone {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nStone", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тип камня.
        /// </summary>
        internal static string nStoneType {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nStoneType", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Коэффициент ослабления прочности Qстр.
        /// </summary>
        internal static string nStrengthReductionFactor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nStrengthReductionFactor", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Тенсар.
        /// </summary>
        internal static string nTensarMark {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nTensarMark", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Неукрепленный.
        /// </summary>
        internal static string nUnreinforced {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUnreinforced", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Укрепление асфальтобетона.
        /// </summary>
        internal static string nUseAsphaltReinforce {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseAsphaltReinforce", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ad.
        /// </summary>
        internal static string nUseCustomAdeform {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomAdeform", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Bd.
        /// </summary>
        internal static string nUseCustomBdeform {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomBdeform", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to C.
        /// </summary>
        internal static string nUseCustomCstatic {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomCstatic", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Eд.
        /// </summary>
        internal static string nUseCustomE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomE", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ed.
        /// </summary>
        internal static string nUseCustomEdeform {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomEdeform", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to lambda.
        /// </summary>
        internal static string nUseCustomLambdadeform {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomLambdadeform", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Φ.
        /// </summary>
        internal static string nUseCustomPhiStatic {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseCustomPhiStatic", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Er.
        /// </summary>
        internal static string nUseEr {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseEr", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to C.
        /// </summary>
        internal static string nUseSimpleC {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseSimpleC", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to E.
        /// </summary>
        internal static string nUseSimpleE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseSimpleE", resourceCulture);
                return ret;
            }
        }
        
        /// <summary>
        ///   Gets a localized string similar to Ka.
        /// </summary>
        internal static string nUseSimpleKa {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string ret = ResourceManager.GetString("nUseSimpleKa", resourceCulture);
                return ret;
            }
        }
    }
}
