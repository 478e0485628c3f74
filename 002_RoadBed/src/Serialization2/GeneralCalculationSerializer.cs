/*
 * Converts a ReinforcementDocument to and from a ConfigNode tree. The public LoadFromDocument and
 * SaveToDocument fetch the document's GeneralCalculation through PavementUtilities and pass it to
 * LoadCalculation or SaveCalculation when one exists. They then handle the reinforcement group
 * list, the sheet number and the frame flag. Calculation values are keyed entries: the saver
 * writes only the keys that TryGetValue finds, enums as ints and lists as one child node per item,
 * and the loader restores an entry only when its attribute or child is present. Materials,
 * loadings and reduction factors are handed to MaterialListSerializer, LoadingSerializer and
 * ReductionFactorSerializer, and both load paths clear their target before filling it.
 */
namespace Serialization2
{
    using RoadBed.Calculations.General;
    using RoadBed.Calculations.Loadings;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.Materials;

    using System;
    using System.Collections.Generic;
    using App.Tree;
    using App.Serialization.ReductionFactors;
    using Documents3;
    using LayerSolver;
    using LoadingDocuments;
    using MaterialDocuments;
    using ReinforcementDocuments;
    using ReinforcementGroups;
    using ReinforcementItems;
    using ReinforcementLists;
    using Serialization;

    internal partial class GeneralCalculationSerializer : DocumentMapper<ReinforcementDocument>
    {
        /// <summary>
        /// Single shared instance; the methods here work only on their arguments, so one instance
        /// serves every call.
        /// </summary>
        public static readonly GeneralCalculationSerializer Instance = new GeneralCalculationSerializer();

        #region Private Methods

        /// <summary>
        /// Load calculation
        /// </summary>
        /// <param name="element"></param>
        /// <param name="data"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCalculation(GeneralCalculation data, ConfigNode element)
        {
            // The do/while(false) runs its body exactly once; nothing breaks out of it early, and
            // each continue inside belongs to an inner foreach.
            do
            {
                // Clearing first makes the load replace the calculation, so a key absent from the
                // element stays absent instead of keeping an earlier value.
                data.Clear();

                // Enum-valued entries are stored as ints and cast back to their enum here; a
                // missing attribute gives null and the entry is skipped. The same nullable int is
                // reused for every int and enum attribute below.
                int? lNumberCalcOptionID = element.GetNullableInt(attNumberCalculationOption);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.Options, (CalculationOptions)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attProvinceID);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.Province, (RoadBed.Calculations.Reniforcment.Province)lNumberCalcOptionID);

                // Unlike the optional entries, Name is always appended, with string.Empty when the
                // attribute is missing, so a loaded calculation has a Name even if the saved one
                // had none.
                data.AppendValue(RoadBed.Calculations.General.Calculation.Name, element.GetString(attCalculationName, string.Empty));

                // For example, a Zone that SaveCalculation wrote as the int 2 is read back as 2
                // and appended as (Zone)2.
                lNumberCalcOptionID = element.GetNullableInt(attZoneType);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.Zone, (RoadBed.Calculations.General.Zone)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attTerraType);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.Terra, (RoadBed.Calculations.General.TerraType)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attTerrainID);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.Relief, (RoadBed.Calculations.General.ReliefType)lNumberCalcOptionID);

                // Double entries follow the same pattern with a nullable double, so only
                // attributes that were written are restored.
                double? lDoubleAttr = element.GetNullableDouble(attPlanningMarkDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.PlanningMark, (double)lDoubleAttr);

                lNumberCalcOptionID = element.GetNullableInt(attCategoryID);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.Category, (RoadBed.Calculations.General.Category)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attStripsID);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.String, (RoadBed.Calculations.General.Strips)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attRoadBedType);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.RoadBedType, (RoadBed.Calculations.General.RoadBedType)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attEartBedType);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.EarthBedType, (RoadBed.Calculations.General.EarthBedType)lNumberCalcOptionID);

                // The loading is rebuilt only when element.IsEmpty reports
                // attLoadingDoubleAttribute as non-empty; its content is then read from the
                // elLoading child, which SaveCalculation creates for the LoadingName entry.
                if (!element.IsEmpty(attLoadingDoubleAttribute))
                {
                    ConfigNode loadingElement = element.FindChild(elLoading);
                    // The Loading is created with the name stored on that child, then
                    // LoadingSerializer fills in the rest before it is appended.
                    Loading lLoading = new Loading(loadingElement.GetString(attLoadingName, string.Empty));
                    LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingElement, lLoading);
                    data.AppendValue(RoadBed.Calculations.General.Calculation.LoadingName, lLoading);
                }

                lNumberCalcOptionID = element.GetNullableInt(attLoadingOptionsDoubleAttribute);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.LoadingOptions, (RoadBed.Calculations.General.LoadingOptions)lNumberCalcOptionID);

                lDoubleAttr = element.GetNullableDouble(attRectalWidthDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.SquareWidth, (double)lDoubleAttr);

                lDoubleAttr = element.GetNullableDouble(attRectalLengthDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.SquareLength, (double)lDoubleAttr);

                lDoubleAttr = element.GetNullableDouble(attRectalHitchDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.SquareOffset, (double)lDoubleAttr);

                lDoubleAttr = element.GetNullableDouble(attRectalStepDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.SquareStep, (double)lDoubleAttr);

                // The three counts are stored as plain ints and need no enum cast.
                lNumberCalcOptionID = element.GetNullableInt(attComplexCountDoubleAttribute);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.NumbrOfComplexes, (int)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attPointsInComplexDoubleAttribute);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.NumbrOfPointsInComplex, (int)lNumberCalcOptionID);

                lNumberCalcOptionID = element.GetNullableInt(attPointsInVerticalDoubleAttribute);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.NumbrOfPointsInVertical, (int)lNumberCalcOptionID);

                // Like Name, ReferencePointName is always appended, falling back to
                // IntensityValue.sReferencePointName when the attribute is absent.
                data.AppendValue(RoadBed.Calculations.General.Calculation.ReferencePointName, element.GetString(attReferencePointName, IntensityValue.sReferencePointName));

                // Intensity values can come from two layouts. The one under the
                // attLoadingDataDoubleAttribute key is checked first and wins when both are
                // present; the elLoadingData layout is the one SaveCalculation writes.
                List<IntensityValue> lIntensityValues = new List<IntensityValue>();
                if (!element.IsEmpty(attLoadingDataDoubleAttribute))
                {
                    ConfigNode nodeList = element.FindChild(attLoadingDataDoubleAttribute);
                    foreach (ConfigNode valueElement in nodeList.Children)
                    {
                        // Only children named elLoadingValue, compared case-insensitively, become
                        // values; any other child is skipped.
                        if (!valueElement.Name.Equals(elLoadingValue, StringComparison.InvariantCultureIgnoreCase))
                            continue;
                        // In this layout the factor is a single number attribute, so it becomes a
                        // ReductionFactor flagged as user-set with that number as its user value,
                        // 0 when absent.
                        ReductionFactor reductionFactor = new ReductionFactor();
                        reductionFactor.HasUserValue = true;
                        reductionFactor.UserValue = valueElement.GetDouble(RoadBed.Calculations.Loadings.LoadingItem.attDoubleReductionFactor, 0);

                        lIntensityValues.Add(new IntensityValue(valueElement.GetString(RoadBed.Calculations.Loadings.LoadingItem.attStringName, string.Empty), reductionFactor, valueElement.GetDouble(RoadBed.Calculations.Loadings.LoadingItem.attDoubleLoadingValue, 0)));
                    }
                }
                else if (!element.IsEmpty(elLoadingData))
                {
                    ConfigNode nodeList = element.FindChild(elLoadingData);
                    foreach (ConfigNode valueElement in nodeList.Children)
                    {
                        if (!valueElement.Name.Equals(elLoadingValue, StringComparison.InvariantCultureIgnoreCase))
                            continue;
                        ReductionFactor reductionFactor = new ReductionFactor();
                        // Here the factor has its own elReductionFactor child, which
                        // ReductionFactorSerializer reads, matching what SaveCalculation writes
                        // for each item.
                        ReductionFactorSerializer.Instance.LoadFromDocument(valueElement.FindChild(RoadBed.Calculations.Loadings.IntensityValue.elReductionFactor), reductionFactor);

                        // The name defaults to empty and the intensity to 0 when their attributes
                        // are missing.
                        lIntensityValues.Add(new IntensityValue(valueElement.GetString(attStringName, string.Empty), reductionFactor, valueElement.GetDouble(RoadBed.Calculations.Loadings.IntensityValue.attIntensity, 0)));
                    }
                }
                // A missing or empty list leaves LoadingData unset, so an elLoadingData container
                // saved with no items loads back as no entry. The list is stored as an array,
                // which also implements the IList<IntensityValue> that SaveCalculation asks for.
                if (lIntensityValues.Count > 0)
                    data.AppendValue(Calculation.LoadingData, lIntensityValues.ToArray());

                lNumberCalcOptionID = element.GetNullableInt(attConstructionOptionDoubleAttribute);
                if (lNumberCalcOptionID != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.ConstructionOptions, (ConstructionOptions)lNumberCalcOptionID);

                lDoubleAttr = element.GetNullableDouble(attCounterForcePointDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.CounterForeBerm, (double)lDoubleAttr);

                lDoubleAttr = element.GetNullableDouble(attCounterForcePointHeightDoubleAttribute);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.CounterForeBermHeight, (double)lDoubleAttr);

                lDoubleAttr = element.GetNullableDouble(attDisturbanceHeightString);
                if (lDoubleAttr != null)
                    data.AppendValue(RoadBed.Calculations.General.Calculation.DisturbanceHeight, (double)lDoubleAttr);

                // Road bed layers are read from the elRoadBedConstruction child once
                // element.IsEmpty reports attRoadBedConstructionName as non-empty; every child of
                // that node is treated as a layer without a name check.
                if (!element.IsEmpty(attRoadBedConstructionName))
                {
                    List<ConstructionLayer> items = new List<ConstructionLayer>();
                    ConfigNode nodeList = element.FindChild(elRoadBedConstruction);

                    foreach (ConfigNode valueElement in nodeList.Children)
                    {
                        // Each layer's material comes from a child named attMaterialPropertyName,
                        // the same name SaveCalculation uses when it writes the layer.
                        Material model = MaterialListSerializer.LoadMaterial(valueElement.FindChild(attMaterialPropertyName));
                        // The layer type is stored as its enum name; when the attribute is
                        // missing, sRoadBedLayerTypeDefault is parsed instead, with
                        // LayerType.RoadBedLayer also passed to ParseEnum. Height, price and age
                        // factor default to 0.
                        LayerType el = VersionedSerializer.ParseEnum<LayerType>(valueElement.GetString(attLayerType, sRoadBedLayerTypeDefault), LayerType.RoadBedLayer);

                        items.Add(new ConstructionLayer(model, el,
                        valueElement.GetDouble(attHeightDoubleAttribute, 0),
                        valueElement.GetDouble(attPriceDoubleAttribute, 0),
                        valueElement.GetDouble(attAgeFactorDoubleAttribute, 0)));
                    }
                    // As with intensity values, a list with no layers is not appended, so the
                    // entry stays unset.
                    if (items.Count > 0) data.AppendValue(RoadBed.Calculations.General.Calculation.RoadBedConstructions, items );
                }

                // Earth bed layers use the same scheme under elEarthBedConstruction, differing
                // only in the default layer type: sEarthBedLayerTypeDefault together with
                // LayerType.EarthBedLayer.
                if (!element.IsEmpty(attEarthBedConstructionName))
                {
                    List<ConstructionLayer> items = new List<ConstructionLayer>();
                    ConfigNode nodeList = element.FindChild(elEarthBedConstruction);

                    foreach (ConfigNode valueElement in nodeList.Children)
                    {
                        Material model = MaterialListSerializer.LoadMaterial(valueElement.FindChild(attMaterialPropertyName));
                        LayerType el = VersionedSerializer.ParseEnum<LayerType>(valueElement.GetString(attLayerType, sEarthBedLayerTypeDefault), LayerType.EarthBedLayer);

                        items.Add(new ConstructionLayer(model, el,
                        valueElement.GetDouble(attHeightDoubleAttribute, 0),
                        valueElement.GetDouble(attPriceDoubleAttribute, 0),
                        valueElement.GetDouble(attAgeFactorDoubleAttribute, 0)));
                    }
                    if (items.Count > 0) data.AppendValue(RoadBed.Calculations.General.Calculation.EarthBedConstruction, items);
                }
            } while (false);
        }

        /// <summary>
        /// Save calculation
        /// </summary>
        /// <param name="element"></param>
        /// <param name="data"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveCalculation(GeneralCalculation data, ConfigNode element)
        {
            // Locals are declared up front and some are shared between entries: lDoubleValue
            // serves every double, lTrickItem every int count and lName both Name and
            // ReferencePointName.
            CalculationOptions lNumberCalcOptionID;
            RoadBed.Calculations.Reniforcment.Province lIdIndex;
            string lName;
            RoadBed.Calculations.General.Zone lTItem;
            RoadBed.Calculations.General.TerraType lTTItem;
            RoadBed.Calculations.General.ReliefType lReliefTypeID;
            double lDoubleValue;
            RoadBed.Calculations.General.Category lTCategoryItem;
            RoadBed.Calculations.General.Strips lTStripItem;
            RoadBed.Calculations.General.RoadBedType lRoadBedTypePID;
            RoadBed.Calculations.General.EarthBedType lEartBedTypePID;
            Loading lTLoading;
            RoadBed.Calculations.General.LoadingOptions lLoadingOptionsItem;
            //变量初始化
            int lTrickItem;
            IList<IntensityValue> lTItems;
            ConfigNode lValuesElement;
            RoadBed.Calculations.Construction.ConstructionOptions lTConstructionitem;
            IList<ConstructionLayer> lIRoadLayers;
            ConfigNode lroadlayerElement;
            IList<ConstructionLayer> lIEarthLayers;
            ConfigNode learthlayerElement;
            ConstructionLayer lLayer;
            // Each entry is written only when TryGetValue finds it, so unset keys produce no
            // attribute and the loader's null checks skip them; enums are written as their int
            // values.
            if (data.TryGetValue<CalculationOptions>(RoadBed.Calculations.General.Calculation.Options, out lNumberCalcOptionID))
                element.AddInt(attNumberCalculationOption, (int)lNumberCalcOptionID);

            if (data.TryGetValue<RoadBed.Calculations.Reniforcment.Province>(RoadBed.Calculations.General.Calculation.Province, out lIdIndex))
                element.AddInt(attProvinceID, (int)lIdIndex);

            // Name is optional here even though LoadCalculation always appends one, so a
            // calculation saved without a name comes back with string.Empty.
            if (data.TryGetValue<string>(RoadBed.Calculations.General.Calculation.Name, out lName))
                element.AddString(attCalculationName, lName);

            if (data.TryGetValue<RoadBed.Calculations.General.Zone>(RoadBed.Calculations.General.Calculation.Zone, out lTItem))
                element.AddInt(attZoneType, (int)lTItem);

            if (data.TryGetValue<RoadBed.Calculations.General.TerraType>(RoadBed.Calculations.General.Calculation.Terra, out lTTItem))
                element.AddInt(attTerraType, (int)lTTItem);

            if (data.TryGetValue<RoadBed.Calculations.General.ReliefType>(RoadBed.Calculations.General.Calculation.Relief, out lReliefTypeID))
                element.AddInt(attTerrainID, (int)lReliefTypeID);

            if (data.TryGetValue<double>(RoadBed.Calculations.General.Calculation.PlanningMark, out lDoubleValue))
                element.AddDouble(attPlanningMarkDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<RoadBed.Calculations.General.Category>(RoadBed.Calculations.General.Calculation.Category, out lTCategoryItem))
                element.AddInt(attCategoryID, (int)lTCategoryItem);

            if (data.TryGetValue<RoadBed.Calculations.General.Strips>(RoadBed.Calculations.General.Calculation.String, out lTStripItem))
                element.AddInt(attStripsID, (int)lTStripItem);

            if (data.TryGetValue<RoadBed.Calculations.General.RoadBedType>(RoadBed.Calculations.General.Calculation.RoadBedType, out lRoadBedTypePID))
                element.AddInt(attRoadBedType, (int)lRoadBedTypePID);

            if (data.TryGetValue<RoadBed.Calculations.General.EarthBedType>(RoadBed.Calculations.General.Calculation.EarthBedType, out lEartBedTypePID))
                element.AddInt(attEartBedType, (int)lEartBedTypePID);

            // The loading is saved as an elLoading child through LoadingSerializer; on load that
            // child is read only when attLoadingDoubleAttribute is non-empty.
            if (data.TryGetValue<Loading>(RoadBed.Calculations.General.Calculation.LoadingName, out lTLoading))
                LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(element.AddChild(elLoading), lTLoading);

            if (data.TryGetValue<RoadBed.Calculations.General.LoadingOptions>(RoadBed.Calculations.General.Calculation.LoadingOptions, out lLoadingOptionsItem))
                element.AddInt(attLoadingOptionsDoubleAttribute, (int)lLoadingOptionsItem);

            if (data.TryGetValue<double>(RoadBed.Calculations.General.Calculation.SquareWidth, out lDoubleValue))
                element.AddDouble(attRectalWidthDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<double>(RoadBed.Calculations.General.Calculation.SquareLength, out lDoubleValue))
                element.AddDouble(attRectalLengthDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<double>(RoadBed.Calculations.General.Calculation.SquareOffset, out lDoubleValue))
                element.AddDouble(attRectalHitchDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<double>(RoadBed.Calculations.General.Calculation.SquareStep, out lDoubleValue))
                element.AddDouble(attRectalStepDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<int>(RoadBed.Calculations.General.Calculation.NumbrOfComplexes, out lTrickItem))
                element.AddInt(attComplexCountDoubleAttribute, lTrickItem);

            if (data.TryGetValue<int>(RoadBed.Calculations.General.Calculation.NumbrOfPointsInComplex, out lTrickItem))
                element.AddInt(attPointsInComplexDoubleAttribute, lTrickItem);

            if (data.TryGetValue<int>(Calculation.NumbrOfPointsInVertical, out lTrickItem))
                element.AddInt(attPointsInVerticalDoubleAttribute, lTrickItem);

            if (data.TryGetValue<string>(Calculation.ReferencePointName, out lName))
                element.AddString(attReferencePointName, lName);

            // Each intensity value becomes an elLoadingValue child holding its name, a nested
            // elReductionFactor node and the intensity, which is the second layout LoadCalculation
            // reads. An empty list still writes the elLoadingData container with no children.
            if (data.TryGetValue<IList<IntensityValue>>(Calculation.LoadingData, out lTItems))
            {
                ConfigNode lItemsElement = element.AddChild(elLoadingData);
                for (int i = 0; i < lTItems.Count; i++)
                {
                    lValuesElement = lItemsElement.AddChild(elLoadingValue);
                    IntensityValue item = lTItems[i];
                    lValuesElement.AddString(attStringName, item.Name);
                    ReductionFactorSerializer.Instance.SaveToDocument(lValuesElement.AddChild(RoadBed.Calculations.Loadings.IntensityValue.elReductionFactor), item.Factor);
                    lValuesElement.AddDouble(RoadBed.Calculations.Loadings.IntensityValue.attIntensity, item.Value);
                }
            }

            if (data.TryGetValue<RoadBed.Calculations.Construction.ConstructionOptions>(Calculation.ConstructionOptions, out lTConstructionitem))
                element.AddInt(attConstructionOptionDoubleAttribute, (int)lTConstructionitem);

            if (data.TryGetValue<double>(Calculation.CounterForeBerm, out lDoubleValue))
                element.AddDouble(attCounterForcePointDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<double>(Calculation.CounterForeBermHeight, out lDoubleValue))
                element.AddDouble(attCounterForcePointHeightDoubleAttribute, lDoubleValue);

            if (data.TryGetValue<double>(Calculation.DisturbanceHeight, out lDoubleValue))
                element.AddDouble(attDisturbanceHeightString, lDoubleValue);

            // Road bed layers are written as one elRoadBedConstructionLayer child per layer in
            // list order, and the loader walks the children in that same order, so the layer
            // sequence is kept.
            if (data.TryGetValue<IList<ConstructionLayer>>(Calculation.RoadBedConstructions, out lIRoadLayers))
            {
                lroadlayerElement = element.AddChild(elRoadBedConstruction);
                for (int i = 0; i < lIRoadLayers.Count; i++)
                {
                    ConfigNode eItemsElement = lroadlayerElement.AddChild(elRoadBedConstructionLayer);
                    lLayer = lIRoadLayers[i];
                    eItemsElement.AddDouble(attHeightDoubleAttribute, lLayer.Height);
                    eItemsElement.AddDouble(attPriceDoubleAttribute, lLayer.Price);
                    eItemsElement.AddDouble(attAgeFactorDoubleAttribute, lLayer.AgeFactor);
                    // The layer type goes out as its enum name, the form
                    // VersionedSerializer.ParseEnum reads back; Enum.GetName returns null for a
                    // value without a defined name.
                    eItemsElement.AddString(attLayerType, Enum.GetName(typeof(LayerType), lLayer.LayerType));
                    MaterialListSerializer.SaveMaterial(eItemsElement.AddChild(attMaterialPropertyName), lLayer.Material);
                }
            }

            // Earth bed layers mirror the road bed block, written under elEarthBedConstruction
            // with one elEarthBedConstructionLayer child per layer.
            if (data.TryGetValue<IList<ConstructionLayer>>(Calculation.EarthBedConstruction, out lIEarthLayers))
            {
                learthlayerElement = element.AddChild(elEarthBedConstruction);
                for (int i = 0; i < lIEarthLayers.Count; i++)
                {
                    ConfigNode eItemsElement = learthlayerElement.AddChild(elEarthBedConstructionLayer);
                    lLayer = lIEarthLayers[i];
                    eItemsElement.AddDouble(attHeightDoubleAttribute, lLayer.Height);
                    eItemsElement.AddDouble(attPriceDoubleAttribute, lLayer.Price);
                    eItemsElement.AddDouble(attAgeFactorDoubleAttribute, lLayer.AgeFactor);
                    eItemsElement.AddString(attLayerType, Enum.GetName(typeof(LayerType), lLayer.LayerType));
                    MaterialListSerializer.SaveMaterial(eItemsElement.AddChild(attMaterialPropertyName), lLayer.Material);
                }
            }
        }

        /// <summary>
        /// Load reinforcement groups
        /// </summary>
        /// <param name="element"></param>
        /// <param name="groups"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadGroups(ConfigNode element, ReinforcementGroupList groups)
        {
            // Clearing first makes the load replace existing groups instead of adding to them.
            groups.Clear();
            ReinforcementGroup group;
            // A null element is accepted and reads no groups, leaving the list to the default
            // group added below.
            if (element != null)
            {
                foreach (ConfigNode groupElement in element.Children)
                {
                    // Every child is taken as a group without checking its name, and its name
                    // comes from the attGroupName attribute, which SaveGroups writes with
                    // AddAttribute.
                    group = groups.AddGroup();
                    group.SetName(groupElement.FindAttribute(attGroupName).Value);
                    foreach (ConfigNode itemElement in groupElement.Children)
                    {
                        // Each child of a group is read as one item and added in file order;
                        // numeric fields default to 0, and the layer type falls back the same way
                        // as for road bed layers.
                        ReinforcementItem item = default(ReinforcementItem);
                        item.Material = MaterialListSerializer.LoadMaterial(itemElement.FindChild(attMaterialPropertyName));
                        item.LayerType = VersionedSerializer.ParseEnum<LayerType>(itemElement.GetString(attLayerType, sRoadBedLayerTypeDefault), LayerType.RoadBedLayer);
                        item.Thickness = itemElement.GetDouble(attThickness, 0);
                        item.Length = itemElement.GetDouble(attLength, 0);
                        item.Weight = itemElement.GetDouble(attWeight, 0);
                        item.Pitch = itemElement.GetDouble(attPitch, 0);
                        item.Offset = itemElement.GetDouble(attOffset, 0);
                        group.Add(item);
                    }
                }
            }
            // The list is never left empty after a load: with no stored groups, one group is
            // created and named from the sDefaultVariantName resource formatted with 1.
            if (groups.GetCount() == 0)
            {
                group = groups.AddGroup();
                group.SetName(string.Format(RoadBed.Properties.Resources.sDefaultVariantName, 1));
            }
        }

        /// <summary>
        /// Save reinforcement groups
        /// </summary>
        /// <param name="element"></param>
        /// <param name="groups"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveGroups(ConfigNode element, ReinforcementGroupList groups)
        {
            // Groups and their items are written in index order, so LoadGroups rebuilds them in
            // the same order; the group name is an attribute, not a child element.
            for (int i = 0; i < groups.GetCount(); i++)
            {
                ReinforcementGroup group = groups.GetGroup(i);
                ConfigNode groupElement = element.AddChild(elReinforcementGroup);
                groupElement.AddAttribute(attGroupName, group.GetName());
                for (int j = 0; j < group.GetCount(); j++)
                {
                    ReinforcementItem item = group.GetItem(j);
                    ConfigNode itemElement = groupElement.AddChild(elReinforcementItem);
                    // The item's layer type is written by name, matching the ParseEnum read in
                    // LoadGroups, and its material goes to an attMaterialPropertyName child.
                    itemElement.AddString(attLayerType, Enum.GetName(typeof(LayerType), item.LayerType));
                    itemElement.AddDouble(attThickness, item.Thickness);
                    itemElement.AddDouble(attLength, item.Length);
                    itemElement.AddDouble(attWeight, item.Weight);
                    itemElement.AddDouble(attPitch, item.Pitch);
                    itemElement.AddDouble(attOffset, item.Offset);
                    MaterialListSerializer.SaveMaterial(itemElement.AddChild(attMaterialPropertyName), item.Material);
                }
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Load document
        /// </summary>
        /// <param name="element"></param>
        /// <param name="data"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadFromDocument(ConfigNode element, ReinforcementDocument data)
        {
            // Without a GeneralCalculation the calculation entries are skipped, but the groups and
            // the two document settings are still loaded.
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(data);
            if (calculation != null)
                LoadCalculation(calculation, element);

            // The groups node is looked up by name, so its position among the element's children
            // does not matter.
            LoadGroups(element.FindChild(elReinforcementGroups), data.GetGroups());
            // A missing sheet number becomes 0 and a missing frame flag becomes true.
            data.SetLevel(element.GetInt(attSheetNumber, 0));
            data.SetEnabled(element.GetBool(attUseFrame, true));
        }

        /// <summary>
        /// Save document
        /// </summary>
        /// <param name="element"></param>
        /// <param name="data"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveToDocument(ConfigNode element, ReinforcementDocument data)
        {
            // Save follows the same order as load: calculation entries first, then the groups
            // child, then the sheet number and the frame flag.
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(data);
            if (calculation != null)
                SaveCalculation(calculation, element);

            // The groups container is always written, even with no groups; loading an empty
            // container then yields one default group.
            SaveGroups(element.AddChild(elReinforcementGroups), data.GetGroups());
            element.AddInt(attSheetNumber, data.GetLevel());
            element.AddBool(attUseFrame, data.GetEnabled());
        }

        #endregion Public Methods
    }
}
