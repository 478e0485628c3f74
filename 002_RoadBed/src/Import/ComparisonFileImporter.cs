/*
 * Reads a line-oriented comparison file into a ComparisonDocument's general calculation, with one
 * value per line at fixed positions. It checks a header line and a format version, clears the
 * general calculation, and then appends each parsed setting under a ResourceLookup key. A setting
 * whose line does not parse is skipped. After the settings it reads a counted list of variants,
 * each a fixed run of lines plus a counted list of transport items, and appends that list only
 * when it is non-empty. Every read, including the discarded ones, advances the reader, so the
 * fields line up only while each step consumes exactly its own lines.
 */
namespace Import {
  
  using Comparison;
  using RoadBed.Calculations.Comparsion;
  using RoadBed.FoundationClasses;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using LayerSolver;
  using System.Runtime.CompilerServices;
  using Bootstrap;
  using Localization;
  
  
  internal class ComparisonFileImporter
  {
    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ImportFile (string fileName, ComparisonDocument document)
    {
      // When this ResourceLookup check is true, the method returns before the file is opened and
      // leaves the document untouched.
      if (ResourceLookup.IsEnabled(4676)) {
        return;
      }
      // Lines are read with the system default encoding; the code page 866 encoding is used only
      // to re-decode transport item names further down.
      Encoding fileEncoding = Encoding.Default;
      Encoding dosEncoding = Encoding.GetEncoding(866);
      StreamReader reader = new StreamReader(fileName, fileEncoding);
      try {
        // The first line must equal the looked-up marker string exactly; otherwise FormatException
        // is thrown, and the finally block still disposes the reader.
        if (!reader.ReadLine().Equals(ResourceLookup.GetString(793592))) {
          throw new FormatException();
        }
        // Versions up to 1 are accepted. A non-numeric line makes Convert.ToInt32 throw
        // FormatException, and a higher number throws NotSupportedException.
        int formatVersion = Convert.ToInt32(reader.ReadLine());
        if (formatVersion > 1) {
          throw new NotSupportedException();
        }
        // This line is read and discarded only to keep the following fields at their positions.
        reader.ReadLine();
        RoadBed.Calculations.General.GeneralCalculation general = PavementUtilities.GetGeneralCalculation(document);
        // Clearing before any append means a complete import replaces the earlier general values
        // rather than adding to them. An exception thrown later leaves only the values appended so
        // far.
        general.Clear();
        int number;
        // Only zone numbers 0 to 4 are recognized, each mapped to its own key and Zone value. Any
        // other number, or an unparsable line, appends nothing, but the line is still consumed.
        if (int.TryParse(reader.ReadLine(), out number)) {
          if (number == 0) {
            general.AppendValue(ResourceLookup.GetString(793604), (RoadBed.Calculations.General.Zone)0);
          }
          if (number == 1) {
            general.AppendValue(ResourceLookup.GetString(793616), (RoadBed.Calculations.General.Zone)1);
          }
          if (number == 2) {
            general.AppendValue(ResourceLookup.GetString(793628), (RoadBed.Calculations.General.Zone)2);
          }
          if (number == 3) {
            general.AppendValue(ResourceLookup.GetString(793640), (RoadBed.Calculations.General.Zone)3);
          }
          if (number == 4) {
            general.AppendValue(ResourceLookup.GetString(793652), (RoadBed.Calculations.General.Zone)4);
          }
        }
        if (int.TryParse(reader.ReadLine(), out number)) {
          general.AppendValue(ResourceLookup.GetString(793664), (RoadBed.Calculations.General.Category)number);
        }
        if (int.TryParse(reader.ReadLine(), out number)) {
          general.AppendValue(ResourceLookup.GetString(793684), (RoadBed.Calculations.General.Strips)number);
        }
        if (int.TryParse(reader.ReadLine(), out number)) {
          general.AppendValue(ResourceLookup.GetString(793700), number);
        }
        // StrToFloatNullable yields null for a line it cannot convert, and such a setting is
        // simply not appended.
        double? value = ValueConverter.StrToFloatNullable(reader.ReadLine());
        if (value.HasValue) {
          general.AppendValue(ResourceLookup.GetString(793706), value.Value);
        }
        value = ValueConverter.StrToFloatNullable(reader.ReadLine());
        if (value.HasValue) {
          general.AppendValue(ResourceLookup.GetString(793736), value.Value);
        }
        value = ValueConverter.StrToFloatNullable(reader.ReadLine());
        if (value.HasValue) {
          general.AppendValue(ResourceLookup.GetString(793742), value.Value);
        }
        if (int.TryParse(reader.ReadLine(), out number)) {
          general.AppendValue(ResourceLookup.GetString(793784), number);
        }
        value = ValueConverter.StrToFloatNullable(reader.ReadLine());
        if (value.HasValue) {
          general.AppendValue(ResourceLookup.GetString(793812), value.Value);
        }
        // Length is the fallback when the type line does not parse. In that case the type is not
        // appended, but it still selects the branch below.
        ComparsionType comparisonType = ComparsionType.Length;
        if (int.TryParse(reader.ReadLine(), out number)) {
          comparisonType = (ComparsionType)number;
          general.AppendValue(ResourceLookup.GetString(793850), comparisonType);
        }
        // Both branches consume two lines: the area value first and then a skipped line, or a
        // skipped line and then the other value. Either way the variant count line stays at the
        // same position.
        if (comparisonType == ComparsionType.Area) {
          value = ValueConverter.StrToFloatNullable(reader.ReadLine());
          if (value.HasValue) {
            general.AppendValue(ResourceLookup.GetString(793884), value.Value);
          }
          reader.ReadLine();
        }
        else {
          reader.ReadLine();
          value = ValueConverter.StrToFloatNullable(reader.ReadLine());
          if (value.HasValue) {
            general.AppendValue(ResourceLookup.GetString(793920), value.Value);
          }
        }
        // If the count line does not parse, no variants are read and no variant list is appended.
        if (int.TryParse(reader.ReadLine(), out number)) {
          int variantCount = number;
          List <ComparsionVariant> variants = new List <ComparsionVariant>(variantCount);
          for (int variantIndex = 0; variantIndex < variantCount; ++variantIndex) {
            ComparsionVariant variant = new ComparsionVariant();
            variant.Name = reader.ReadLine();
            if (int.TryParse(reader.ReadLine(), out number)) {
              variant.CarpetType = (ComparsionCarpetType)number;
            }
            if (int.TryParse(reader.ReadLine(), out number)) {
              variant.RoadBedType = (ComparsionRoadBedType)number;
            }
            if (int.TryParse(reader.ReadLine(), out number)) {
              variant.AsphaltType = (ComparsionAsphaltType)number;
            }
            value = ValueConverter.StrToFloatNullable(reader.ReadLine());
            if (value.HasValue) {
              variant.Price = value.Value;
            }
            value = ValueConverter.StrToFloatNullable(reader.ReadLine());
            if (value.HasValue) {
              variant.UserRenewalPercent = value.Value;
            }
            value = ValueConverter.StrToFloatNullable(reader.ReadLine());
            if (value.HasValue) {
              variant.UserRepairPercent = value.Value;
            }
            value = ValueConverter.StrToFloatNullable(reader.ReadLine());
            if (value.HasValue) {
              variant.UserMaintenancePercent = value.Value;
            }
            if (int.TryParse(reader.ReadLine(), out number)) {
              variant.UserRenewalTime = number;
            }
            if (int.TryParse(reader.ReadLine(), out number)) {
              variant.UserRepairTime = number;
            }
            // This line inside each variant record is discarded only to keep the later fields at
            // their positions.
            reader.ReadLine();
            variant.ComparsionOptions = ComparsionOptions.None;
            // A stored 0 turns the custom flag on; any other number or an unparsable line leaves
            // it off. For example, "0" sets CustomRenewalImpact while "1" does not.
            if (int.TryParse(reader.ReadLine(), out number) && number == 0) {
              variant.ComparsionOptions |= ComparsionOptions.CustomRenewalImpact;
            }
            if (int.TryParse(reader.ReadLine(), out number) && number == 0) {
              variant.ComparsionOptions |= ComparsionOptions.CustomRepairImpact;
            }
            reader.ReadLine();
            value = ValueConverter.StrToFloatNullable(reader.ReadLine());
            if (value.HasValue) {
              variant.UserTransportPrice = value.Value;
            }
            if (int.TryParse(reader.ReadLine(), out number) && number == 0) {
              variant.ComparsionOptions |= ComparsionOptions.CustomTransportPrice;
            }
            if (int.TryParse(reader.ReadLine(), out number)) {
              variant.TransportDays = number;
            }
            if (int.TryParse(reader.ReadLine(), out number) && number == 0) {
              variant.ComparsionOptions |= ComparsionOptions.CustomTransportDays;
            }
            // This skips a counted block of two-line entries by reading and dropping each entry's
            // lines. A non-numeric count skips nothing.
            if (int.TryParse(reader.ReadLine(), out number)) {
              for (int itemIndex = 0; itemIndex < number; ++itemIndex) {
                reader.ReadLine();
                reader.ReadLine();
              }
            }
            // Each transport item takes three lines: name, N and price.
            if (int.TryParse(reader.ReadLine(), out number)) {
              for (int itemIndex = 0; itemIndex < number; ++itemIndex) {
                TransportItem item = new TransportItem();
                string line = reader.ReadLine();
                // The name is turned back into bytes with the default encoding and then decoded as
                // code page 866, so names stored in that code page come out with their own
                // characters.
                byte[] bytes = fileEncoding.GetBytes(line);
                item.Name = dosEncoding.GetString(bytes);
                value = ValueConverter.StrToFloatNullable(reader.ReadLine());
                if (value.HasValue) {
                  item.N = value.Value;
                }
                value = ValueConverter.StrToFloatNullable(reader.ReadLine());
                if (value.HasValue) {
                  item.Price = value.Value;
                }
                variant.TransportItems.Add(item);
              }
            }
            variants.Add(variant);
          }
          // A count of zero gives an empty list, which is not appended.
          if (variants.Count > 0) {
            general.AppendValue(ResourceLookup.GetString(793956), variants);
          }
        }
      }
      finally {
        // Disposing in finally closes the file whether the import ends normally or through one of
        // the exceptions above.
        bool isNull = reader == null;
        if (!isNull) {
          reader.Dispose();
        }
      }
    }

    /* Конструкторы */
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComparisonFileImporter ()
    {
      TypeInitializer.Trigger();
    }

    #endregion
  }
}
