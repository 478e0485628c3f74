/*
 * Appends user-facing warnings to a CalculationResult by checking values already stored in it: the
 * asphalt layer count, loading against road bed type, category against safety factor, wear
 * settings, and minimum layer heights by material. DoCalculation reads each input from the result
 * by key, only appends warnings, and returns true on every path. The two asphalt-count warnings
 * are added before the ShowWarnings option is checked, so they appear even when that flag is off.
 * Every later check needs that flag and a stored road bed type. A missing optional input (layers,
 * loading, or category with safety factor) skips only the checks that use it.
 */
using System.Collections.Generic;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Properties;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Warnings
{
  /// <summary>
  /// Указывает, что будет выведено предупреждение пользователю по критическим данным, таким как типы и высоты слоев конструкции.
  /// </summary>
  public class PnstHardWarningsCalculation : BaseCalculation
  {
    public PnstHardWarningsCalculation(CalculationManager manager)
      : base(manager)
    {
      ej.sy.ivh();
    }

    /// <summary>
    /// The whole body runs only when ei.sr.iud(1304) returns false, and it also needs both
    /// CalculationOptions and ConstructionOptions in the result. Otherwise it returns true without
    /// adding any warnings.
    /// </summary>
    protected override bool DoCalculation(CalculationResult result)
    {
      if (!ei.sr.iud(1304))
      {
      CalculationOptions options;
      if (result.TryGetValue(ei.sr.iue(141056), out options) && result.TryGetValue(ei.sr.iue(141098), out ConstructionOptions constrOptions))
      {
        // A null list is the marker the asphalt count and the layer height loop use to skip
        // themselves; the checks in between still run.
        if (!result.TryGetValue(ei.sr.iue(141142), out IList<ConstructionLayer> layers))
          layers = null; // может быть пустым для незавершенных конструкций
        if (layers != null)
        {
          // The count covers asphalt layers anywhere in the list, not only adjacent ones.
          int count = 0;
          for (int i = 0; i < layers.Count; i++)
          {
            ConstructionLayer layer = layers[i];
            if (layer.Material is RoadBedAsphalt) // согласно нормам, слои асфальта с разной жесткостью одного материала - это различные слои
              ++count;
          }

          // With two asphalt layers, both warnings below are added; with three or more, only the
          // coefficient warning is. For example, a count of 3 fails the == 2 test but passes the
          // >= 2 test.
          if (count == 2)
            result.AppendWarning(Resources.sCalculationGostP71404_2024AsphaltVSOLayer);
          
          if (count >= 2)
            result.AppendWarning(Resources.sCalculationGostP71404_2024AsphaltMKoeff);
        }
        // Every check from here on depends on the ShowWarnings flag; the asphalt warnings above do
        // not.
        if ((options & CalculationOptions.ShowWarnings) != CalculationOptions.ShowWarnings)
        {
          return true; // предупреждения не нужны
        }
        // Without a stored road bed type, the method stops here and skips the loading, category,
        // wear and layer checks.
        if (!result.TryGetValue(ei.sr.iue(141184), out RoadBedType _roadBedType)) // тип ДП
        {
          return true;
        }
          // A missing loading skips only the two loading checks; the category and wear checks
          // still run.
          if (result.TryGetValue(ei.sr.iue(141212), out Loading _loading))
          {
            // The string is compared with Equals, so it must match the stored key value exactly.
            if (result.TryGetValue(ei.sr.iue(141230), out string roadBedType) && roadBedType.Equals(ei.sr.iue(141282)) &&
                !_loading.Handle.Equals(ei.sr.iue(141304)))
            {
              result.AppendWarning(Resources.sCalculationWariningReductionFactorLoadingMismatch);
            }
            // && binds tighter than ||, so this reads as (Capital and Q < 57.5) or Q < 50. Q = 55
            // warns for a Capital road bed but not for a Lightweight one, while Q = 45 warns for
            // any type.
            if (_roadBedType == RoadBedType.Capital && ValueConverter.CompareValue(_loading.Q, 57.5) < 0 ||
                ValueConverter.CompareValue(_loading.Q, 50d) < 0)
            {
              result.AppendWarning(Resources.sCalculationWariningRoadbedLoadingMismatch);
            }
          }
          // The category and the safety factor must both be present, or the whole table below is
          // skipped.
          if (result.TryGetValue(ei.sr.iue(141314), out Category category) &&
              result.TryGetValue(ei.sr.iue(141334), out double safetyFactor))
          {
            // Each road bed type either rejects some categories outright or expects one exact
            // safety factor per category. For example, Capital with Category II expects 0.95, so a
            // value of 0.92 adds the safety mismatch warning. A category that is rejected outright
            // gets no safety check.
            switch (_roadBedType)
            {
              case RoadBedType.Transitional:
                switch (category)
                {
                  case Category.I:
                  case Category.II:
                  case Category.III:
                    result.AppendWarning(Resources.sCalculationWarningCategoryRoadBedMismatch);
                    break;
                  case Category.IV:
                    if (ValueConverter.CompareValue(safetyFactor, 0.82) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.V:
                    if (ValueConverter.CompareValue(safetyFactor, 0.65) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                }
                break;
              case RoadBedType.Capital:
                switch (category)
                {
                  case Category.I:
                    if (ValueConverter.CompareValue(safetyFactor, 0.98) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.II:
                    if (ValueConverter.CompareValue(safetyFactor, 0.95) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.III:
                    if (ValueConverter.CompareValue(safetyFactor, 0.92) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.IV:
                    if (ValueConverter.CompareValue(safetyFactor, 0.9) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.V:
                    result.AppendWarning(Resources.sCalculationWarningCategoryRoadBedMismatch);
                    break;
                }
                break;
              case RoadBedType.Lightweight:
                switch (category)
                {
                  case Category.I:
                  case Category.II:
                    result.AppendWarning(Resources.sCalculationWarningCategoryRoadBedMismatch);
                    break;
                  case Category.III:
                    if (ValueConverter.CompareValue(safetyFactor, 0.9) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.IV:
                    if (ValueConverter.CompareValue(safetyFactor, 0.85) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                  case Category.V:
                    if (ValueConverter.CompareValue(safetyFactor, 0.82) != 0) result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                    break;
                }
                break;
            }
          }
        
        // If the wear key is absent, the value defaults to 0, and that zero alone triggers the
        // wear-layer warning below.
        double wearValue = result.GetValue(ei.sr.iue(141364), 0d); // Может иметь значение и без указания пользовательских слоев износа
        // When wear is calculated, the value from the second key replaces the first. If that key
        // is absent, it also falls back to 0.
        if ((constrOptions & ConstructionOptions.CalculateWearValue) == ConstructionOptions.CalculateWearValue)
          wearValue = result.GetValue(ei.sr.iue(141388), 0d);
        // The warning is added either when user wear layers are enabled or when the effective wear
        // value compares equal to zero.
        if ((constrOptions & ConstructionOptions.UseWearLayers) == ConstructionOptions.UseWearLayers
            || ValueConverter.CompareValue(wearValue, 0d) == 0)
          result.AppendWarning(Resources.sCalculationWarningWearLayers);

        if (layers != null)
        {
          for (int i = 0; i < layers.Count; i++)
          {
            ConstructionLayer layer = layers[i];
            if (layer.Material is RoadBedAsphalt)
            {
              // The first layer in the list has a 4 minimum height. Every other asphalt layer has
              // a 5 minimum.
              if (i == 0)
              {
                if (_roadBedType == RoadBedType.Transitional)
                  result.AppendWarning(Resources.sCalculationWarningRoadBedTypeLayers); // Выбрана конструкция для переходной, но есть асфальт
                if (ValueConverter.CompareValue(layer.Height, 4d) < 0)
                  result.AppendWarning(Resources.sCalculationWarningAsphaltHeightLessMinimal); // Самый верхний слой асфальта меньше допустимого в СП
              }
              else if (ValueConverter.CompareValue(layer.Height, 5d) < 0)
                result.AppendWarning(Resources.sCalculationWarningAsphaltHeightLessMinimal); // Слой асфальта меньше допустимого в СП
            }
            else if (layer.Material is RoadBedStone stone)
            {
              // Only the first layer is checked against the Capital road bed type here.
              if (i == 0 && _roadBedType == RoadBedType.Capital)
                result.AppendWarning(Resources.sCalculationWarningRoadBedTypeLayers); // Выбрана капитальная конструкция, но верхний слой из щебня
              if (stone.StoneType == StoneType.Stone)
              {
                // Plain stone is checked against the next layer in the list, so the last layer has
                // no minimum height check. The minimum is 15 over unbound ground, and 8 over stone
                // that has the Fortified option. Over any other material there is no check.
                if (i < layers.Count - 1)
                {
                  ConstructionLayer nextLayer = layers[i + 1];
                  if (nextLayer.Material is RoadBedNotLinkedGround)
                  {
                    if (ValueConverter.CompareValue(layer.Height, 15d) < 0)
                      result.AppendWarning(Resources.sCalculationWarningStoneHeightLessMinimal); // Высота слоя менее допустимой при укладке по слою ПГС
                  }
                  else if (nextLayer.Material is RoadBedStone underlyingStone)
                  {
                    if ((underlyingStone.Options & RoadBedStone.Option.Fortified) == RoadBedStone.Option.Fortified && ValueConverter.CompareValue(layer.Height, 8d) < 0)
                    {
                      result.AppendWarning(Resources.sCalculationWarningStoneHeightLessMinimal); // Высота слоя менее допустимой при укладке по упрочненному щебеню
                    }
                  }
                }
              }
              else if (ValueConverter.CompareValue(layer.Height, 8d) < 0)
              {
                result.AppendWarning(Resources.sCalculationWarningStoneHeightLessMinimal); // Высота слоя менее допустимой
              }
            }
            else
            {
              // Unbound ground needs a height of at least 20 unless it is the last layer in the
              // list. Materials other than asphalt, stone or unbound ground are not checked.
              if (i < layers.Count - 1 && layer.Material is RoadBedNotLinkedGround && ValueConverter.CompareValue(layer.Height, 20d) < 0)
                result.AppendWarning(Resources.sCalculationWarningSandHeightLessMinimal);
            }
          }
        }
      }
      }
      return true;
    }
  }
}
