/*
 * Turns a finished road-bed calculation result into a formatted RTF report. WriteDocumentSection
 * casts the result to CalculationData and appends bold headings, text lines, tables and coloured
 * pass or fail lines to the document it is given. WriteResultSection wraps that in a new document
 * and shows it in a viewer form. The int body argument is a bit mask built from the Section
 * constants, and each set bit asks for one private Write method. A result with errors gets only
 * the error list; otherwise three stored booleans act as successive gates, and every later group
 * is skipped once a gate is false. Most Write methods follow one pattern: a heading, then either a
 * stored message that replaces the figures or the figures themselves, ending with a verdict line.
 */
using System.Collections.Generic;
using System.Drawing;
namespace RoadBedReporting {
    using Labels;
    using RtfDocument = RoadBed.Report.ReportDocument;
    using RtfTableNode = RoadBed.Report.TableNode;
    using RtfCellNode = RoadBed.Report.CellNode;
    using RtfCellBorders = RoadBed.Report.CellBorders;
    using RtfTextAlignment = RoadBed.Report.TextAlignment;
    using RoadBed.FoundationClasses;
    using RoadBed.Calculations.Loadings;
    using RoadBed.Calculations.General;
    using RoadBed.Calculations.Construction;
    using System.Runtime.CompilerServices;
    using RoadBed.Calculations.Strength;
    using RoadBed.Properties;
    using static RoadBed.Reports.ReportProperties;
	using Localization;
	using ReportSections;
	using App.Reports2;
    /// <summary>
    /// Report section writer whose members besides its methods are only the constant mask values
    /// below; every Write method works on the document and result passed in.
    /// </summary>
    internal class ReportWriter : ReportSectionBase
    {
        /// <summary>
        /// Each Section constant is a single bit, so a caller ORs them into the body mask; for
        /// example SectionGeneral | SectionConstruction = 1 | 4 = 5 asks for the general data and
        /// the construction tables only.
        /// </summary>
        public const int SectionGeneral = 1;
        public const int SectionLoading = 2;
        public const int SectionConstruction = 4;
        public const int SectionDeflection = 8;
        public const int SectionDisplacement = 16;
        public const int SectionBend = 32;
        public const int SectionStatic = 64;
        public const int SectionFrost = 128;
        public const int SectionDrainage = 256;
        /// <summary>
        /// SectionBendStone is the highest bit, yet WriteDocumentSection tests it right after
        /// SectionBend and before SectionStatic, so the order of the output follows that method and
        /// not the bit values.
        /// </summary>
        public const int SectionBendStone = 512;
        /// <summary>
        /// 65535 sets the low sixteen bits, which include every flag from 1 to 512, so passing it
        /// requests all sections; bits above 512 are never tested.
        /// </summary>
        public const int SectionAll = 65535;

        /// <summary>
        /// Writes the loading part of the report: the loading's name, P and dynamic diameter, then
        /// a block whose content depends on the stored CalculationType and the boundary-condition
        /// bits of LoadingOptions. It reads loading.Name directly, so a Loading must be stored in
        /// the result before this runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteLoading(RtfDocument rtfDocument, CalculationResult data)
        {
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sLoadingCalculation, RtfTextAlignment.Center, true);
			Loading loading = values.GetValue<Loading>(ResourceLookup.lty(710100), (Loading)null);
			rtfDocument.AddLine(string.Format(sLoadingCalculationName, loading.Name));
			rtfDocument.AddLine(string.Format(sCalculationP, ValueConverter.FloatToStr(loading.P, 3)));
			rtfDocument.AddLine(string.Format(sCalculationDiametr, ValueConverter.FloatToStr(loading.Ddynamic, 2)));
			// When no calculation type is stored, BearingCapacity is used, so a result without
			// this entry takes the first branch below.
			CalculationType calculationType = values.GetValue<CalculationType>(ResourceLookup.lty(710118), CalculationType.BearingCapacity);
			// default(LoadingOptions) has no bits set, so with no stored options both
			// boundary-condition tests below count as clear and the fullest bearing-capacity
			// output is produced.
			LoadingOptions lo = values.GetValue<LoadingOptions>(ResourceLookup.lty(710154), default(LoadingOptions));
			RtfTableNode table;
			IList<IntensityValue> intensities;
			IList<ReductionFactorValue> factors;
			// Bearing-capacity branch: the reduction-factor table appears only when neither the
			// permissible-deflection nor the permissible-rutting bit is set, the traffic lines
			// need only the deflection bit to be clear, and the summed Np line is always written.
			if (calculationType == CalculationType.BearingCapacity)
			{
				// (lo & X) != X is true when bit X is clear; for example with only
				// BoundaryConditionsPermissibleRuttingDepth set, this block runs but the table
				// block inside it is skipped.
				if ((lo & LoadingOptions.BoundaryConditionsPermissibleDeflection) != LoadingOptions.BoundaryConditionsPermissibleDeflection)
				{
					if ((lo & LoadingOptions.BoundaryConditionsPermissibleRuttingDepth) != LoadingOptions.BoundaryConditionsPermissibleRuttingDepth)
					{
						rtfDocument.AddLine(sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);
						// Row 0 holds the four column headers; data rows start at 1. The four
						// widths add up to 471, the same total as the general-data table.
						table = rtfDocument.AddTable();
						table.AddCell(0, 0, sLoadingCalculationReductionFactorName, RtfTextAlignment.Justify);
						table.AddCell(0, 1, sLoadingCalculationReductionFactor, RtfTextAlignment.Justify);
						table.AddCell(0, 2, sLoadingCalculationReductionFactorValue, RtfTextAlignment.Justify);
						table.AddCell(0, 3, sLoadingCalculationNtable, RtfTextAlignment.Justify);
						table.ColumnWidth(0, 240);
						table.ColumnWidth(1, 75);
						table.ColumnWidth(2, 78);
						table.ColumnWidth(3, 78);
						// Both lists must be stored for any data row to appear; if either is
						// missing the table keeps only its header row, and the band coefficient
						// line is still written.
						intensities = values.GetValue<IList<IntensityValue>>(ResourceLookup.lty(710188), null);
						factors = values.GetValue<IList<ReductionFactorValue>>(ResourceLookup.lty(710224), null);
						if (!((intensities == null || factors == null)))
						{
							int row = 1;
							int index = 0;
							// Rows follow the order of intensities, and factors is read at the
							// same index, so the two lists are paired by position and factors
							// needs at least as many entries as intensities. Three intensities
							// fill rows 1 to 3.
							for (; index < intensities.Count; index++)
							{
								IntensityValue intensity = intensities[index];
								ReductionFactorValue factor = factors[index];
								table.AddCell(row, 0, intensity.Name, RtfTextAlignment.Justify);
								table.AddCell(row, 1, ValueConverter.FloatToStr(factor.Koeff, 3), RtfTextAlignment.Justify);
								table.AddCell(row, 2, ValueConverter.FloatToStr(intensity.Value, 3), RtfTextAlignment.Justify);
								table.AddCell(row, 3, ValueConverter.FloatToStr(factor.Result, 3), RtfTextAlignment.Justify);
								row++;
							}
						}
						rtfDocument.AddLine(string.Empty);
						// FloatToStr is called here without a digit count, unlike the lines around
						// it, which pass 2 or 3.
						rtfDocument.AddLine(string.Format(sLoadingCalculationBandCoefficient, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710276), 0))));
					}
					rtfDocument.AddLine(string.Format(sLoadingCalculationQvalue, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710316), 0), 3)));
					// The Np line combines an integer count, converted with ToString, and a double
					// shown with three digits; a missing entry shows 0 in either place.
					rtfDocument.AddLine(string.Format(sLoadingCalculationNp, values.GetValue<int>(ResourceLookup.lty(710322), 0).ToString(), ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710328), 0), 3)));
					rtfDocument.AddLine(string.Format(sLoadingCalculationNtsl, values.GetValue<int>(ResourceLookup.lty(710352), 0).ToString(), ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710362), 0), 3)));
					rtfDocument.AddLine(string.Format(sLoadingCalculationDeflectionFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710390), 0), 2)));
					rtfDocument.AddLine(string.Format(sLoadingCalculationDaysNumber, values.GetValue<int>(ResourceLookup.lty(710444), 0)));
				}
				rtfDocument.AddLine(string.Format(sLoadingCalculationSummNp, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710486), 0), 3)));
			}
			else
			{
				// Every other calculation type lands here. The table is written only for
				// RuttingBoundaryConditions with the rutting bit clear; otherwise output starts at
				// the Qvalue line. The entries read in this branch are separate from the
				// bearing-capacity ones, and two labels differ: ACoefficient instead of
				// BandCoefficient and Npside instead of Np.
				if ((lo & LoadingOptions.BoundaryConditionsPermissibleRuttingDepth) != LoadingOptions.BoundaryConditionsPermissibleRuttingDepth && calculationType == CalculationType.RuttingBoundaryConditions)
				{
					rtfDocument.AddLine(sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);
					table = rtfDocument.AddTable();
					table.AddCell(0, 0, sLoadingCalculationReductionFactorName, RtfTextAlignment.Justify);
					table.AddCell(0, 1, sLoadingCalculationReductionFactor, RtfTextAlignment.Justify);
					table.AddCell(0, 2, sLoadingCalculationReductionFactorValue, RtfTextAlignment.Justify);
					table.AddCell(0, 3, sLoadingCalculationNtable, RtfTextAlignment.Justify);
					table.ColumnWidth(0, 240);
					table.ColumnWidth(1, 75);
					table.ColumnWidth(2, 78);
					table.ColumnWidth(3, 78);
					intensities = values.GetValue<IList<IntensityValue>>(ResourceLookup.lty(710518), null);
					factors = values.GetValue<IList<ReductionFactorValue>>(ResourceLookup.lty(710554), null);
					if (!((intensities == null || factors == null)))
					{
						int row = 1;
						int index = 0;
						// Same pairing rule as above: factors is indexed by the position in
						// intensities.
						for (; index < intensities.Count; index++)
						{
							IntensityValue intensity = intensities[index];
							ReductionFactorValue factor = factors[index];
							table.AddCell(row, 0, intensity.Name, RtfTextAlignment.Justify);
							table.AddCell(row, 1, ValueConverter.FloatToStr(factor.Koeff, 3), RtfTextAlignment.Justify);
							table.AddCell(row, 2, ValueConverter.FloatToStr(intensity.Value, 3), RtfTextAlignment.Justify);
							table.AddCell(row, 3, ValueConverter.FloatToStr(factor.Result, 3), RtfTextAlignment.Justify);
							row++;
						}
					}
					rtfDocument.AddLine(string.Empty);
					rtfDocument.AddLine(string.Format(sLoadingCalculationACoefficient, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710606), 0))));
				}
				// These lines are written for every non-bearing-capacity type, including the case
				// where the table block was skipped.
				rtfDocument.AddLine(string.Format(sLoadingCalculationQvalue, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710640), 0), 3)));
				rtfDocument.AddLine(string.Format(sLoadingCalculationNpside, values.GetValue<int>(ResourceLookup.lty(710646), 0).ToString(), ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710652), 0), 3)));
				rtfDocument.AddLine(string.Format(sLoadingCalculationNtsl, values.GetValue<int>(ResourceLookup.lty(710676), 0).ToString(), ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710686), 0), 3)));
				rtfDocument.AddLine(string.Format(sLoadingCalculationDeflectionFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710714), 0), 2)));
				rtfDocument.AddLine(string.Format(sLoadingCalculationDaysNumber, values.GetValue<int>(ResourceLookup.lty(710768), 0)));
				rtfDocument.AddLine(string.Format(sLoadingCalculationSummNp, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710810), 0), 3)));
			}
			// The trailing blank line separates the loading part from whatever section comes next.
			rtfDocument.AddLine(string.Empty);
		}
		
		/// <summary>
		/// Writes the absorption sub-report of the drainage group. WriteDocumentSection calls it
		/// only when the drainage bit is set, no drainage-wide message is stored and the absorption
		/// marker entry exists. A stored message here replaces all the figures.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteAbsorption(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sAbsorbtionCalculation, RtfTextAlignment.Justify, true);
			rtfDocument.AddLine(string.Empty);
			string message;
			if (values.TryGetValue<string>(ResourceLookup.lty(710842), out message))
			{
				rtfDocument.AddLine(message);
			}
			else
			{
				// Q and the pore-filling factor are shown with five digits and Hdr with one; each
				// missing value shows as 0.
				rtfDocument.AddLine(string.Format(sAbsorbtionCalculationQ, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710892), 0.0), 5)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationPoreFillingFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710920), 0.0), 5)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationHdr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(710984), 0.0), 1)));
				// The verdict is right-aligned and bold: green "done" when the stored flag is
				// true, red "failed" when it is false or absent, because the default is false.
				if (values.GetValue<bool>(ResourceLookup.lty(711016), false))
				{
					rtfDocument.AddLine(sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					rtfDocument.AddLine(sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			rtfDocument.AddLine(string.Empty);
		}
		
		/// <summary>
		/// Writes the bending check. A stored message is printed with its own blank line and
		/// nothing else. Otherwise the lines are: E1, a layer table of Ecom values, asphalt height,
		/// summed Np, optional reinforcement lines, sigma, optional Ka and Knp, Rn, the two
		/// coefficients and the verdict.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteBend(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			string message;
			RtfTableNode table;
			IList<StrengthCalculationItem> items;
			double ecomArm;
			GeosynteticValues geosyntetic;
			double ka, knp;
			rtfDocument.AddLine(sBendCalculation, RtfTextAlignment.Justify, true);
			if (values.TryGetValue<string>(ResourceLookup.lty(711074), out message))
			{
				rtfDocument.AddLine(message);
				rtfDocument.AddLine(string.Empty);
			}
			else
			{
				rtfDocument.AddLine(string.Format(sBendCalculationE1, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711112), 0.0), 2)));
				rtfDocument.AddLine(sBendCalculationEcomTable, RtfTextAlignment.Center);
				// Only the header row is written here; the item rows are left to
				// FillStrengthTable, which receives this table, and it is skipped when no item
				// list is stored.
				table = rtfDocument.AddTable();
				table.AddCell(0, 0, sBendCalculationLayerNumber, RtfTextAlignment.Justify);
				table.AddCell(0, 1, sBendCalculationEcomValue, RtfTextAlignment.Justify);
				table.ColumnWidth(0, 100);
				table.ColumnWidth(1, 150);
				items = values.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(711130), null);
				if (!(items == null))
				{
					FillStrengthTable(table, items);
				}
				rtfDocument.AddLine(string.Empty);
				rtfDocument.AddLine(string.Format(sPnstBendCalculationAsphaltHeight, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711154), 0.0), 1)));
				// Summed Np is written as an integer count followed by a double shown with two
				// digits.
				rtfDocument.AddLine(string.Format(sPnstBendCalculationSummNp, values.GetValue<int>(ResourceLookup.lty(711196), 0).ToString(), ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711218), 0.0), 2)));
				// The reinforced modulus is optional. Only when it is stored are the alpha line
				// and the reinforced Ecom line written, and alpha also needs GeosynteticValues to
				// be stored.
				if (values.TryGetValue<double>(ResourceLookup.lty(711244), out ecomArm))
				{
					geosyntetic = values.GetValue<GeosynteticValues>(ResourceLookup.lty(711268), null);
					if (!ReferenceEquals(geosyntetic, null))
					{
						// The label depends on the stored CalculationOptions being exactly
						// ConstructionTensar; because this is an equality test, a value with other
						// bits combined takes the else label.
						if (values.GetValue<CalculationOptions>(ResourceLookup.lty(711320), CalculationOptions.None) == CalculationOptions.ConstructionTensar)
						{
							rtfDocument.AddLine(string.Format(sBendCalculationAlpha, ValueConverter.FloatToStr(geosyntetic.Alpha, 2)));
						}
						else
						{
							rtfDocument.AddLine(string.Format(sBendCalculationAlphaTensar, ValueConverter.FloatToStr(geosyntetic.Alpha, 2)));
						}
					}
					rtfDocument.AddLine(string.Format(sBendCalculationEcomArm, ValueConverter.FloatToStr(ecomArm, 2)));
				}
				rtfDocument.AddLine(string.Format(sBendCalculationSigma, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711362), 0.0), 3)));
				// When this flag is true, Ka and Knp are printed only if both are stored; &&
				// short-circuits, so knp is not looked up once ka is missing, and a single
				// explanatory line replaces the pair.
				if (values.GetValue<bool>(ResourceLookup.lty(711386), false))
				{
					if (values.TryGetValue<double>(ResourceLookup.lty(711420), out ka) && values.TryGetValue<double>(ResourceLookup.lty(711438), out knp))
					{
						rtfDocument.AddLine(string.Format(sBendCalculationKa, ValueConverter.FloatToStr(ka, 3)));
						rtfDocument.AddLine(string.Format(sBendCalculationKnp, ValueConverter.FloatToStr(knp, 3)));
					}
					else
					{
						rtfDocument.AddLine(sBendCalculationKaAndKnpNotNeed);
					}
				}
				rtfDocument.AddLine(string.Format(sBendCalculationRn, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711458), 0.0), 3)));
				rtfDocument.AddLine(string.Empty);
				// Kpr and Kprtr are both shown with three digits; the verdict that follows comes
				// from a separate stored flag, not from comparing them here.
				rtfDocument.AddLine(string.Format(sCalculationKpr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711476), 0.0), 3)));
				rtfDocument.AddLine(string.Format(sCalculationKprtr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711496), 0.0), 3)));
				if (values.GetValue<bool>(ResourceLookup.lty(711520), false))
				{
					rtfDocument.AddLine(sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					rtfDocument.AddLine(sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
				rtfDocument.AddLine(string.Empty);
			}
		}
		
		/// <summary>
		/// Writes the stone-layer bending check as one block per calculated layer. It needs the
		/// Loading, the layer list and the item list; when the Loading is missing only the heading
		/// is written, and when either list is missing only the diameter line follows it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteBendStone(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sBendStoneCalculation, RtfTextAlignment.Justify, true);
			string message;
			Loading loading;
			IList<MaterialParametersLayer> layers;
			IList<BendStoneCalculationItem> items;
			double kprtr;
			MaterialParametersLayer layer;
			RtfTableNode table;
			double modulus;
			if (values.TryGetValue<string>(ResourceLookup.lty(711566), out message))
			{
				rtfDocument.AddLine(message);
				rtfDocument.AddLine(string.Empty);
			}
			else
			{
				loading = values.GetValue<Loading>(ResourceLookup.lty(711616), null);
				if (!ReferenceEquals(loading, null))
				{
					rtfDocument.AddLine(string.Format(sCalculationDiametr, ValueConverter.FloatToStr(loading.Ddynamic, 2)));
					layers = values.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(711634), null);
					items = values.GetValue<IList<BendStoneCalculationItem>>(ResourceLookup.lty(711664), null);
					if (!((items == null || layers == null)))
					{
						// Kprtr is read once and the same value is repeated in every layer block.
						kprtr = values.GetValue<double>(ResourceLookup.lty(711700), 0.0);
						foreach (BendStoneCalculationItem item in items)
						{
							// item.Index selects the layer from the stored list, so every index
							// must be a valid position in layers. Items may cover only some layers
							// and in any order.
							layer = layers[item.Index];
							rtfDocument.AddLine(string.Format(sBendStoneCalculationCalcLayerName, layer.Caption));
							rtfDocument.AddLine(sBendStoneCalculationEcomTable, RtfTextAlignment.Center);
							table = rtfDocument.AddTable();
							table.AddCell(0, 0, sBendStoneCalculationLayerNumber, RtfTextAlignment.Justify);
							table.AddCell(0, 1, sBendStoneCalculationEcomValue, RtfTextAlignment.Justify);
							table.ColumnWidth(0, 100);
							table.ColumnWidth(1, 150);
							// Each block gets its own two-column table filled from that item's
							// Items, with the same header and widths as the bend table.
							FillStrengthTable(table, item.Items);
							// Layer parameter 2 is shown as the layer's own modulus; when the
							// layer lacks it, 0 is printed rather than the line being dropped.
							if (!layer.TryGetValue(2, out modulus))
							{
								modulus = 0.0;
							}
							rtfDocument.AddLine(string.Empty);
							rtfDocument.AddLine(string.Format(sBendStoneCalculationHeightTop, ValueConverter.FloatToStr(item.HeightTop, 2)));
							rtfDocument.AddLine(string.Format(sBendStoneCalculationHeight, ValueConverter.FloatToStr(layer.Height, 2)));
							rtfDocument.AddLine(string.Format(sBendStoneCalculationETop, ValueConverter.FloatToStr(item.Etop, 3)));
							rtfDocument.AddLine(string.Format(sBendStoneCalculationE, ValueConverter.FloatToStr(modulus, 3)));
							rtfDocument.AddLine(string.Format(sBendStoneCalculationEBottom, ValueConverter.FloatToStr(item.Ebottom, 3)));
							rtfDocument.AddLine(string.Format(sBendStoneCalculationSigma, ValueConverter.FloatToStr(item.Sigma, 5)));
							rtfDocument.AddLine(string.Format(sBendStoneCalculationRn, ValueConverter.FloatToStr(item.R, 5)));
							rtfDocument.AddLine(string.Format(sCalculationKpr, ValueConverter.FloatToStr(item.Kpr, 5)));
							rtfDocument.AddLine(string.Format(sCalculationKprtr, ValueConverter.FloatToStr(kprtr, 5)));
							// The verdict comes from the item itself, so each layer block can pass
							// or fail on its own.
							if (item.CalcDone)
							{
								rtfDocument.AddLine(sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
							}
							else
							{
								rtfDocument.AddLine(sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
							}
							rtfDocument.AddLine(string.Empty);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the construction part: a table of layers with height, caption and new or existing
		/// status, the wear or protected-layers line, an optional custom module line, and a second
		/// table listing each layer's stored material parameters. Everything after the first
		/// table's header depends on the layer list being stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteConstruction(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			// Number of layers, counted from the top, that are labelled new; the default 0 labels
			// every layer as existing.
			int newLayerCount = values.GetValue<int>(ResourceLookup.lty(711736), 0);
			ConstructionOptions options = values.GetValue<ConstructionOptions>(ResourceLookup.lty(711772), ConstructionOptions.None);
			// The wear value is added to the top layer's height and is also printed on its own
			// line unless protected layers are flagged.
			double wearValue = values.GetValue<double>(ResourceLookup.lty(711816), 0);
			rtfDocument.AddLine(sConstructionCalculation, RtfTextAlignment.Center, true);
			rtfDocument.AddLine(string.Empty);
			rtfDocument.AddLine(sConstructionTable, RtfTextAlignment.Center);
			// The header row is added before the layer list is read, so a result without layers
			// still shows this header row and nothing after it.
			RtfTableNode layerTable = rtfDocument.AddTable();
			layerTable.AddCell(0, 0, sConstructionTableNumberColumn, RtfTextAlignment.Justify);
			layerTable.AddCell(0, 1, sConstructionTableHeightColumn, RtfTextAlignment.Justify);
			layerTable.AddCell(0, 2, sConstructionTableNameColumn, RtfTextAlignment.Justify);
			layerTable.AddCell(0, 3, sConstructionTableTypeColumn, RtfTextAlignment.Justify);
			IList<MaterialParametersLayer> layers = values.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(711866), null);
			if (!(layers == null))
			{
				int row = 1;
				int index = 0;
				for (; index < layers.Count; index++)
				{
					MaterialParametersLayer layer = layers[index];
					// The number cell formats a looked-up pattern with row, which always equals
					// index + 1.
					layerTable.AddCell(row, 0, string.Format(ResourceLookup.lty(711896), row), RtfTextAlignment.Justify);
					// Only the top layer gets the wear value added: a height of 8 with wearValue 2
					// shows 10 to two digits, while lower layers show their own height.
					if (index == 0)
					{
						layerTable.AddCell(row, 1, ValueConverter.FloatToStr(layer.Height + wearValue, 2), RtfTextAlignment.Justify);
					}
					else
					{
						layerTable.AddCell(row, 1, ValueConverter.FloatToStr(layer.Height, 2), RtfTextAlignment.Justify);
					}
					layerTable.AddCell(row, 2, layer.Caption, RtfTextAlignment.Justify);
					// With newLayerCount 2 and four layers, rows 1 and 2 read new and rows 3 and 4
					// existing; a count above the number of layers marks them all new.
					if (index < newLayerCount)
					{
						layerTable.AddCell(row, 3, Resources.sNewLayer, RtfTextAlignment.Justify);
					}
					else
					{
						layerTable.AddCell(row, 3, Resources.sExistingLayer, RtfTextAlignment.Justify);
					}
					row++;
				}
				// Widths are set after the rows are filled; the four columns add up to 471.
				layerTable.ColumnWidth(0, 50);
				layerTable.ColumnWidth(1, 100);
				layerTable.ColumnWidth(2, 221);
				layerTable.ColumnWidth(3, 100);
				rtfDocument.AddLine(string.Empty);
				// The protected-layers bit replaces the wear line with a fixed sentence; otherwise
				// the wear value is printed with two digits.
				if (((options & ConstructionOptions.HasProtectedLayers) == ConstructionOptions.HasProtectedLayers))
				{
					rtfDocument.AddLine(sHasProtectedLayers);
				}
				else
				{
					rtfDocument.AddLine(string.Format(sConstructionWearValue, ValueConverter.FloatToStr(wearValue, 2)));
				}
				rtfDocument.AddLine(string.Empty);
				// With custom modules, the reinforcement module is printed with two digits,
				// followed by its own blank line.
				if (((options & ConstructionOptions.CustomModules) == ConstructionOptions.CustomModules))
				{
					rtfDocument.AddLine(string.Format(sCustomReinforcementModule, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(711910), 0), 2)));
					rtfDocument.AddLine(string.Empty);
				}
				rtfDocument.AddLine(sConstructionParams, RtfTextAlignment.Center);
				RtfTableNode parameterTable = rtfDocument.AddTable();
				parameterTable.AddCell(0, 0, sConstructionTableNumberColumn, RtfTextAlignment.Justify);
				parameterTable.AddCell(0, 1, sConstructionTableParamName, RtfTextAlignment.Justify);
				parameterTable.AddCell(0, 2, sConstructionTableParamValue, RtfTextAlignment.Justify);
				// row is reused for the parameter table and restarts at 1, below the header row.
				row = 1;
				// parameterNames and roundDigits are parallel arrays of 15 entries, and position i
				// also picks MaterialParametersLayer.INDEXES[i], so the three must stay aligned
				// when an entry is added or moved. For example, i = 6 prints ResourceTextC with
				// five digits.
				string[] parameterNames = new string[] { sEDeflect, sEDispl, sEBend, sEStatic, sPhi, sPhiStatic, ResourceTextC, sCstatic, ResourceTextW, sGamma, ResourceTextM, sAlpha, ResourceTextR, sBtb, sFullPrice };
				int[] roundDigits = new int[] { 2, 2, 2, 2, 2, 2, 5, 5, 3, 2, 2, 2, 2, 2, 1 };
				int layerNumber = 0;
				// Second pass over the same layer list; row keeps counting across layers, so all
				// layers share one table.
				foreach (MaterialParametersLayer layer in layers)
				{
					int firstRow = row;
					for (int i = 0; i < parameterNames.Length; i++)
					{
						double value;
						// Only parameters the layer holds are listed, so a missing parameter
						// leaves no empty row.
						if (layer.TryGetValue(MaterialParametersLayer.INDEXES[i], out value))
						{
							parameterTable.AddCell(row, 1, parameterNames[i], RtfTextAlignment.Justify);
							parameterTable.AddCell(row, 2, ValueConverter.FloatToStr(value, roundDigits[i]), RtfTextAlignment.Justify);
							row++;
						}
					}
					// A layer holding none of the parameters writes nothing and takes no number,
					// so numbers here can differ from positions in the first table: layers with 3,
					// 0 and 2 parameters give rows 1 to 3 numbered 1 and rows 4 to 5 numbered 2.
					if (row - firstRow > 0)
					{
						// The number cell is added after its rows, at firstRow in column 0, with
						// row - firstRow and 1 as the extra size arguments. ++layerNumber
						// increments before formatting, so the first listed layer gets 1.
						parameterTable.AddCell(firstRow, 0, row - firstRow, 1, string.Format(ResourceLookup.lty(711968), ++layerNumber), RtfTextAlignment.Justify);
					}
				}
				parameterTable.ColumnWidth(0, 50);
				parameterTable.ColumnWidth(1, 250);
				parameterTable.ColumnWidth(2, 100);
				rtfDocument.AddLine(string.Empty);
			}
		}
		
		/// <summary>
		/// Writes the deflection check. When a message is stored it replaces the figures. Otherwise
		/// the output is Emin, a layer table of Ecom values, the Ecom line with optional
		/// reinforcement lines, the two coefficients and the verdict. A blank line ends the section
		/// in both cases.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteDeflection(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sDeflectCalculation, RtfTextAlignment.Justify, true);
			string message;
			RtfTableNode table;
			IList<StrengthCalculationItem> items;
			double ecomArm;
			GeosynteticValues geosyntetic;
			if (values.TryGetValue<string>(ResourceLookup.lty(711982), out message))
			{
				rtfDocument.AddLine(message);
			}
			else
			{
				rtfDocument.AddLine(string.Format(sDeflectCalculationEmin, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712026), 0.0), 2)));
				rtfDocument.AddLine(string.Empty);
				rtfDocument.AddLine(sDeflectCalculationEcomTable, RtfTextAlignment.Center);
				table = rtfDocument.AddTable();
				table.AddCell(0, 0, sDeflectCalculationLayerNumber, RtfTextAlignment.Justify);
				table.AddCell(0, 1, sDeflectCalculationEcomValue, RtfTextAlignment.Justify);
				table.ColumnWidth(0, 100);
				table.ColumnWidth(1, 150);
				// As in WriteBend, the rows come from FillStrengthTable and are skipped when no
				// item list is stored.
				items = values.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(712056), null);
				if (!(items == null))
				{
					FillStrengthTable(table, items);
				}
				rtfDocument.AddLine(string.Empty);
				// When a reinforced modulus is stored, the Ecom line is read from one entry and is
				// followed by the optional alpha line and the reinforced Ecom. Otherwise only the
				// plain Ecom line is written, read from a different entry.
				if (values.TryGetValue<double>(ResourceLookup.lty(712086), out ecomArm))
				{
					rtfDocument.AddLine(string.Format(sDeflectCalculationEcom, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712116), 0.0), 2)));
					geosyntetic = values.GetValue<GeosynteticValues>(ResourceLookup.lty(712146), null);
					if (!ReferenceEquals(geosyntetic, null))
					{
						// Exact equality with ConstructionTensar picks the label, as in WriteBend.
						if (values.GetValue<CalculationOptions>(ResourceLookup.lty(712204), CalculationOptions.None) == CalculationOptions.ConstructionTensar)
						{
							rtfDocument.AddLine(string.Format(sDeflectCalculationAlpha, ValueConverter.FloatToStr(geosyntetic.Alpha, 2)));
						}
						else
						{
							rtfDocument.AddLine(string.Format(sDeflectCalculationAlphaTensar, ValueConverter.FloatToStr(geosyntetic.Alpha, 2)));
						}
					}
					rtfDocument.AddLine(string.Format(sDeflectCalculationEcomArm, ValueConverter.FloatToStr(ecomArm, 2)));
				}
				else
				{
					rtfDocument.AddLine(string.Format(sDeflectCalculationEcom, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712246), 0.0), 2)));
				}
				rtfDocument.AddLine(string.Format(sCalculationKpr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712276), 0.0), 3)));
				rtfDocument.AddLine(string.Format(sCalculationKprtr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712302), 0.0), 3)));
				// A missing pass flag defaults to false, which gives the red failed line.
				if (values.GetValue<bool>(ResourceLookup.lty(712332), false))
				{
					rtfDocument.AddLine(sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					rtfDocument.AddLine(sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			rtfDocument.AddLine(string.Empty);
		}
		
		/// <summary>
		/// Writes the displacement check as one block per calculated layer, with the same
		/// preconditions as WriteBendStone: Loading, layers and items must all be stored. Each
		/// block holds a table of Ecom values, the layer's height, E1, E2, the friction angle, the
		/// shear values, gamma, Tpr, Kd, the two coefficients and the item's own verdict.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteDisplacement(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sDisplCalculation, RtfTextAlignment.Justify, true);
			string message;
			Loading loading;
			IList<MaterialParametersLayer> layers;
			IList<DisplCalculationItem> items;
			double kprtr;
			MaterialParametersLayer layer;
			RtfTableNode table;
			if (values.TryGetValue<string>(ResourceLookup.lty(712384), out message))
			{
				rtfDocument.AddLine(message);
				rtfDocument.AddLine(string.Empty);
			}
			else
			{
				loading = values.GetValue<Loading>(ResourceLookup.lty(712424), null);
				if (!ReferenceEquals(loading, null))
				{
					// This check uses the dynamic diameter; WriteStatic shows Dstatic instead.
					rtfDocument.AddLine(string.Format(sCalculationDiametr, ValueConverter.FloatToStr(loading.Ddynamic, 2)));
					layers = values.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(712442), null);
					items = values.GetValue<IList<DisplCalculationItem>>(ResourceLookup.lty(712472), null);
					if (!((items == null || layers == null)))
					{
						// One Kprtr value is shared by all layer blocks.
						kprtr = values.GetValue<double>(ResourceLookup.lty(712498), 0.0);
						foreach (DisplCalculationItem item in items)
						{
							// item.Index must be a valid position in layers, as in WriteBendStone.
							layer = layers[item.Index];
							rtfDocument.AddLine(string.Format(sDisplCalculationCalcLayerName, layer.Caption));
							rtfDocument.AddLine(sDisplCalculationEcomTable, RtfTextAlignment.Center);
							table = rtfDocument.AddTable();
							table.AddCell(0, 0, sDisplCalculationLayerNumber, RtfTextAlignment.Justify);
							table.AddCell(0, 1, sDisplCalculationEcomValue, RtfTextAlignment.Justify);
							table.ColumnWidth(0, 100);
							table.ColumnWidth(1, 150);
							FillStrengthTable(table, item.Items);
							rtfDocument.AddLine(string.Empty);
							rtfDocument.AddLine(string.Format(sDisplCalculationHeight, item.Z, 1));
							rtfDocument.AddLine(string.Format(sDisplCalculationE1, ValueConverter.FloatToStr(item.E1, 2)));
							rtfDocument.AddLine(string.Format(sDisplCalculationE2, ValueConverter.FloatToStr(item.E2, 2)));
							rtfDocument.AddLine(string.Format(sDisplCalculationPhi, ValueConverter.FloatToStr(item.Phi, 2)));
							// Tau11 is printed in both branches; when item.Values is present, the
							// alpha line and the reinforced Tau11 follow it, each with five
							// digits.
							if (ReferenceEquals(item.Values, null))
							{
								rtfDocument.AddLine(string.Format(sDisplCalculationTau11, ValueConverter.FloatToStr(item.Tau11, 5)));
							}
							else
							{
								rtfDocument.AddLine(string.Format(sDisplCalculationTau11, ValueConverter.FloatToStr(item.Tau11, 5)));
								// The label again depends on exact equality with
								// ConstructionTensar.
								if (values.GetValue<CalculationOptions>(ResourceLookup.lty(712524), CalculationOptions.None) == CalculationOptions.ConstructionTensar)
								{
									rtfDocument.AddLine(string.Format(sDisplCalculationAlpha, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
								}
								else
								{
									rtfDocument.AddLine(string.Format(sDisplCalculationAlphaTensar, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
								}
								rtfDocument.AddLine(string.Format(sDisplCalculationTau11Arm, ValueConverter.FloatToStr(item.Tau11Arm, 5)));
							}
							// Gamma is multiplied by 1,000,000 before formatting with two digits,
							// so a stored 0.0000025 is shown as 2.5.
							rtfDocument.AddLine(string.Format(sDisplCalculationGamma, ValueConverter.FloatToStr(item.Gamma * 1000000, 2)));
							rtfDocument.AddLine(string.Format(sDisplCalculationTpr, ValueConverter.FloatToStr(item.Tpr, 5)));
							rtfDocument.AddLine(string.Format(sDisplCalculationKd, ValueConverter.FloatToStr(item.Kd, 2)));
							rtfDocument.AddLine(string.Format(sCalculationKpr, ValueConverter.FloatToStr(item.Kpr, 5)));
							rtfDocument.AddLine(string.Format(sCalculationKprtr, ValueConverter.FloatToStr(kprtr, 5)));
							if (item.CalcDone)
							{
								rtfDocument.AddLine(sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
							}
							else
							{
								rtfDocument.AddLine(sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
							}
							rtfDocument.AddLine(string.Empty);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the drainage sub-report: flow Q, four factors, Qr, Hnas scaled to another unit,
		/// Hdr and the verdict, unless a stored message replaces them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteDrainage(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			string message;
			rtfDocument.AddLine(sDrainageCalculation, RtfTextAlignment.Justify, true);
			if (values.TryGetValue<string>(ResourceLookup.lty(712566), out message))
			{
				rtfDocument.AddLine(message);
			}
			else
			{
				rtfDocument.AddLine(string.Format(sDrainageCalculationQ, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712612), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationPikeFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712636), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationHydrologicalSuppliesFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712680), 0.0), 2)));
				// The reducing-flow factor gets three digits, Qr five, and the other factors two.
				rtfDocument.AddLine(string.Format(sDrainageCalculationReducingFlowFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712758), 0.0), 3)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationWaterAccumulationFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712820), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationQr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712892), 0.0), 5)));
				// Hnas is multiplied by 100 and shown with one digit, so a stored 0.35 prints as
				// 35.
				rtfDocument.AddLine(string.Format(sDrainageCalculationHnas, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712930), 0.0) * 100, 1)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationHdr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(712960), 0.0), 1)));
				if (values.GetValue<bool>(ResourceLookup.lty(712988), false))
				{
					rtfDocument.AddLine(sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					rtfDocument.AddLine(sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
				// With figures, two blank lines end the section, this one and the one after the
				// else; with a message only one.
				rtfDocument.AddLine(string.Empty);
			}
			rtfDocument.AddLine(string.Empty);
		}
		
		/// <summary>
		/// Writes the frost check: an integer count, nine values shown with one or two digits, and
		/// a verdict, or a stored message in their place. A blank line ends it either way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteFrost(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sFrostCalculation, RtfTextAlignment.Justify, true);
			string message;
			if (values.TryGetValue<string>(ResourceLookup.lty(713042), out message))
			{
				rtfDocument.AddLine(message);
			}
			else
			{
				// The count is an int converted with ToString, with 0 when it is missing.
				rtfDocument.AddLine(string.Format(sFrostCalculationNpuch, values.GetValue<int>(ResourceLookup.lty(713082), 0).ToString()));
				rtfDocument.AddLine(string.Format(sFrostCalculationAdmittedLength, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713108), 0.0), 1)));
				rtfDocument.AddLine(string.Format(sFrostCalculationUGVFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713154), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sFrostCalculationCompactionFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713190), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sFrostCalculationGranulometricCompositionFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713240), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sFrostCalculationWeightFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713320), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sFrostCalculationEstimatedWetnessFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713362), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sFrostCalculationLpuch, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713426), 0.0), 1)));
				rtfDocument.AddLine(string.Format(sFrostCalculationRequiredConstructionHeight, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713452), 0.0), 1)));
				rtfDocument.AddLine(string.Format(sFrostCalculationRealConstructionHeight, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713524), 0.0), 1)));
				if (values.GetValue<bool>(ResourceLookup.lty(713552), false))
				{
					rtfDocument.AddLine(sFrostCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					rtfDocument.AddLine(sFrostCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			rtfDocument.AddLine(string.Empty);
		}
		
		/// <summary>
		/// Writes the static check with the same layout and preconditions as WriteDisplacement, but
		/// with the static diameter Loading.Dstatic, the friction angle item.PhiSt and its own
		/// Static labels and entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteStatic(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sStaticCalculation, RtfTextAlignment.Justify, true);
			string message;
			Loading loading;
			IList<MaterialParametersLayer> layers;
			IList<DisplCalculationItem> items;
			double kprtr;
			MaterialParametersLayer layer;
			RtfTableNode table;
			if (values.TryGetValue<string>(ResourceLookup.lty(713600), out message))
			{
				rtfDocument.AddLine(message);
				rtfDocument.AddLine(string.Empty);
			}
			else
			{
				loading = values.GetValue<Loading>(ResourceLookup.lty(713642), null);
				if (!ReferenceEquals(loading, null))
				{
					rtfDocument.AddLine(string.Format(sCalculationDiametr, ValueConverter.FloatToStr(loading.Dstatic, 2)));
					layers = values.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(713660), null);
					items = values.GetValue<IList<DisplCalculationItem>>(ResourceLookup.lty(713690), null);
					if (!((items == null || layers == null)))
					{
						kprtr = values.GetValue<double>(ResourceLookup.lty(713718), 0.0);
						// Items use the same DisplCalculationItem type as displacement; item.Index
						// must be a valid position in layers.
						foreach (DisplCalculationItem item in items)
						{
							layer = layers[item.Index];
							rtfDocument.AddLine(string.Format(sStaticCalculationCalcLayerName, layer.Caption));
							rtfDocument.AddLine(sStaticCalculationEcomTable, RtfTextAlignment.Center);
							table = rtfDocument.AddTable();
							table.AddCell(0, 0, sStaticCalculationLayerNumber, RtfTextAlignment.Justify);
							table.AddCell(0, 1, sStaticCalculationEcomValue, RtfTextAlignment.Justify);
							table.ColumnWidth(0, 100);
							table.ColumnWidth(1, 150);
							FillStrengthTable(table, item.Items);
							rtfDocument.AddLine(string.Empty);
							rtfDocument.AddLine(string.Format(sStaticCalculationHeight, item.Z, 1));
							rtfDocument.AddLine(string.Format(sStaticCalculationE1, ValueConverter.FloatToStr(item.E1, 2)));
							rtfDocument.AddLine(string.Format(sStaticCalculationE2, ValueConverter.FloatToStr(item.E2, 2)));
							rtfDocument.AddLine(string.Format(sStaticCalculationPhi, ValueConverter.FloatToStr(item.PhiSt, 2)));
							// Tau11 appears either way; alpha and reinforced Tau11 are added only
							// when item.Values is present.
							if (ReferenceEquals(item.Values, null))
							{
								rtfDocument.AddLine(string.Format(sStaticCalculationTau11, ValueConverter.FloatToStr(item.Tau11, 5)));
							}
							else
							{
								rtfDocument.AddLine(string.Format(sStaticCalculationTau11, ValueConverter.FloatToStr(item.Tau11, 5)));
								if (values.GetValue<CalculationOptions>(ResourceLookup.lty(713746), CalculationOptions.None) == CalculationOptions.ConstructionTensar)
								{
									rtfDocument.AddLine(string.Format(sStaticCalculationAlpha, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
								}
								else
								{
									rtfDocument.AddLine(string.Format(sStaticCalculationAlphaTensar, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
								}
								rtfDocument.AddLine(string.Format(sStaticCalculationTau11Arm, ValueConverter.FloatToStr(item.Tau11Arm, 5)));
							}
							// Gamma is scaled by 1,000,000 before display, as in
							// WriteDisplacement.
							rtfDocument.AddLine(string.Format(sStaticCalculationGamma, ValueConverter.FloatToStr(item.Gamma * 1000000, 2)));
							rtfDocument.AddLine(string.Format(sStaticCalculationTpr, ValueConverter.FloatToStr(item.Tpr, 5)));
							rtfDocument.AddLine(string.Format(sStaticCalculationKd, ValueConverter.FloatToStr(item.Kd, 2)));
							rtfDocument.AddLine(string.Format(sCalculationKpr, ValueConverter.FloatToStr(item.Kpr, 5)));
							rtfDocument.AddLine(string.Format(sCalculationKprtr, ValueConverter.FloatToStr(kprtr, 5)));
							if (item.CalcDone)
							{
								rtfDocument.AddLine(sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
							}
							else
							{
								rtfDocument.AddLine(sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
							}
							rtfDocument.AddLine(string.Empty);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the trench sub-report. It reuses the drainage labels and reads its own entries,
		/// and the Hnas line is optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteTrench(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(sTrenchCalculation, RtfTextAlignment.Justify, true);
			string message;
			if (values.TryGetValue<string>(ResourceLookup.lty(713788), out message))
			{
				rtfDocument.AddLine(message);
			}
			else
			{
				rtfDocument.AddLine(string.Format(sDrainageCalculationQ, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713830), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationPikeFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713850), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationHydrologicalSuppliesFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713890), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationReducingFlowFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(713964), 0.0), 3)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationWaterAccumulationFactor, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(714022), 0.0), 2)));
				rtfDocument.AddLine(string.Format(sDrainageCalculationQr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(714090), 0.0), 5)));
				// The default here is true, so the Hnas line is written when the flag entry is
				// absent; only a stored false hides it.
				if (values.GetValue<bool>(ResourceLookup.lty(714124), true))
				{
					rtfDocument.AddLine(string.Format(sDrainageCalculationHnas, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(714150), 0.0) * 100, 1)));
				}
				rtfDocument.AddLine(string.Format(sDrainageCalculationHdr, ValueConverter.FloatToStr(values.GetValue<double>(ResourceLookup.lty(714176), 0.0), 1)));
				if (values.GetValue<bool>(ResourceLookup.lty(714200), false))
				{
					rtfDocument.AddLine(sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					rtfDocument.AddLine(sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			rtfDocument.AddLine(string.Empty);
		}
		
		/// <summary>
		/// Writes the general data: two centred lines that are empty when not stored, an optional
		/// title, then a two-column borderless table of 12 rows, each with a label and a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteGeneral(RtfDocument rtfDocument, CalculationResult data)
		{
			CalculationData values = (CalculationData)data;
			rtfDocument.AddLine(values.GetValue<string>(ResourceLookup.lty(714250), string.Empty), RtfTextAlignment.Center);
			rtfDocument.AddLine(values.GetValue<string>(ResourceLookup.lty(714276), string.Empty), RtfTextAlignment.Center);
			string title;
			RtfTableNode table;
			RtfCellNode cell;
			Category category;
			Strips strips;
			RoadBedType roadBedType;
			double number;
			Zone zone;
			Loading loading;
			TerraType terraType;
			int tsl;
			// The title line and its blank line appear only when a title is stored.
			if (values.TryGetValue<string>(ResourceLookup.lty(714302), out title))
			{
				rtfDocument.AddLine(string.Format(sTitle, title));
				rtfDocument.AddLine(string.Empty);
			}
			rtfDocument.AddLine(string.Empty);
			rtfDocument.AddLine(sGeneralData, RtfTextAlignment.Center, true);
			rtfDocument.AddLine(string.Empty);
			table = rtfDocument.AddTable();
			// 300 + 171 = 471, the same total width as the loading table.
			table.ColumnWidth(0, 300);
			table.ColumnWidth(1, 171);
			// AddCell returns the new cell node, and Borders is cleared on each one separately;
			// cell is reassigned before every assignment, so all 24 cells lose their frame.
			cell = table.AddCell(0, 0, sCategory);
			cell.Borders = RtfCellBorders.None;
			// Every row follows this pattern: label in column 0, then in column 1 the value
			// converted through ReportLabels or FloatToStr, or sNone when the entry is not stored.
			if (values.TryGetValue<Category>(ResourceLookup.lty(714334), out category))
			{
				cell = table.AddCell(0, 1, ReportLabels.CategoryText(category));
			}
			else
			{
				cell = table.AddCell(0, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(1, 0, sStripsNumber);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<Strips>(ResourceLookup.lty(714354), out strips))
			{
				cell = table.AddCell(1, 1, ReportLabels.StripsText(strips));
			}
			else
			{
				cell = table.AddCell(1, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(2, 0, sRoadBedType);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<RoadBedType>(ResourceLookup.lty(714370), out roadBedType))
			{
				cell = table.AddCell(2, 1, ReportLabels.RoadBedTypeText(roadBedType));
			}
			else
			{
				cell = table.AddCell(2, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(3, 0, ResourceTextQ);
			cell.Borders = RtfCellBorders.None;
			// number is reused for rows 3, 8, 9, 10 and 11; each TryGetValue overwrites it before
			// it is read, so no row shows a value left over from another.
			if (values.TryGetValue<double>(ResourceLookup.lty(714398), out number))
			{
				cell = table.AddCell(3, 1, ValueConverter.FloatToStr(number, 2));
			}
			else
			{
				cell = table.AddCell(3, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(4, 0, sZone);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<Zone>(ResourceLookup.lty(714404), out zone))
			{
				cell = table.AddCell(4, 1, ReportLabels.ZoneText(zone));
			}
			else
			{
				cell = table.AddCell(4, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(5, 0, sLoading);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<Loading>(ResourceLookup.lty(714416), out loading))
			{
				// The loading row shows the Loading's own Name instead of a ReportLabels text.
				cell = table.AddCell(5, 1, loading.Name);
			}
			else
			{
				cell = table.AddCell(5, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(6, 0, sTerraType);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<TerraType>(ResourceLookup.lty(714434), out terraType))
			{
				cell = table.AddCell(6, 1, ReportLabels.TerraTypeText(terraType));
			}
			else
			{
				cell = table.AddCell(6, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(7, 0, sTsl);
			cell.Borders = RtfCellBorders.None;
			// The int value is written with ToString instead of FloatToStr, so no digit count
			// applies.
			if (values.TryGetValue<int>(ResourceLookup.lty(714458), out tsl))
			{
				cell = table.AddCell(7, 1, tsl.ToString());
			}
			else
			{
				cell = table.AddCell(7, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(8, 0, sSafetyLevel);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<double>(ResourceLookup.lty(714468), out number))
			{
				cell = table.AddCell(8, 1, ValueConverter.FloatToStr(number, 2));
			}
			else
			{
				cell = table.AddCell(8, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(9, 0, sFrezingDepth);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<double>(ResourceLookup.lty(714498), out number))
			{
				cell = table.AddCell(9, 1, ValueConverter.FloatToStr(number, 2));
			}
			else
			{
				cell = table.AddCell(9, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(10, 0, sNp);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<double>(ResourceLookup.lty(714530), out number))
			{
				cell = table.AddCell(10, 1, ValueConverter.FloatToStr(number, 2));
			}
			else
			{
				cell = table.AddCell(10, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell = table.AddCell(11, 0, sUGVDistance);
			cell.Borders = RtfCellBorders.None;
			if (values.TryGetValue<double>(ResourceLookup.lty(714554), out number))
			{
				cell = table.AddCell(11, 1, ValueConverter.FloatToStr(number, 2));
			}
			else
			{
				cell = table.AddCell(11, 1, sNone);
			}
			cell.Borders = RtfCellBorders.None;
		}
		
		/// <summary>
		/// Writes a heading and then one line per string from data.GetErrors(), in the order it
		/// yields them; no blank line follows the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
private static void WriteErrors(RtfDocument rtfDocument, CalculationResult data)
		{
			rtfDocument.AddLine(sErrorReport, RtfTextAlignment.Justify, true);
			rtfDocument.AddLine(string.Empty);
			IEnumerable<string> errors = data.GetErrors();
			foreach (string error in errors)
			{
				rtfDocument.AddLine(error);
			}
		}
		
		/// <summary>
		/// Fills rtfDocument with the sections whose bits are set in body, in a fixed order:
		/// general, loading, construction, deflection, displacement, bend, stone bend, static,
		/// frost, drainage group. Three stored gates stop the output early, so a set bit does not
		/// guarantee that its section appears.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override void WriteDocumentSection(RtfDocument rtfDocument, CalculationResult data, int body)
		{
			bool flag;
			string message;
			// Errors replace the whole report: no other section is written, even when its bit is
			// set.
			if (data.HasErrors)
			{
				WriteErrors(rtfDocument, data);
				return;
			}
			// The explicit cast means the result must be a CalculationData; any other
			// CalculationResult makes it throw InvalidCastException.
			CalculationData values = (CalculationData)data;
			// First gate: when it is false or missing, the document is left as it was and nothing
			// is written.
			if (!values.GetValue<bool>(ResourceLookup.lty(714582), false))
			{
				return;
			}
			if ((body & SectionGeneral) == SectionGeneral)
			{
				WriteGeneral(rtfDocument, data);
			}
			// Second gate, after general data: with body = SectionAll, the first gate true and
			// this one false, only the general data is written.
			if (!values.GetValue<bool>(ResourceLookup.lty(714634), false))
			{
				return;
			}
			if ((body & SectionLoading) == SectionLoading)
			{
				WriteLoading(rtfDocument, data);
			}
			// Third gate: construction and every check after it need this flag to be true.
			if (!values.GetValue<bool>(ResourceLookup.lty(714686), false))
			{
				return;
			}
			if ((body & SectionConstruction) == SectionConstruction)
			{
				WriteConstruction(rtfDocument, data);
			}
			if ((body & SectionDeflection) == SectionDeflection)
			{
				// Only the presence of the entry counts; the value stored in flag is never read,
				// so a stored false still writes the section. The same holds for every check
				// below.
				if (values.TryGetValue<bool>(ResourceLookup.lty(714748), out flag))
				{
					WriteDeflection(rtfDocument, data);
				}
			}
			if ((body & SectionDisplacement) == SectionDisplacement)
			{
				if (values.TryGetValue<bool>(ResourceLookup.lty(714800), out flag))
				{
					WriteDisplacement(rtfDocument, data);
				}
			}
			if ((body & SectionBend) == SectionBend)
			{
				if (values.TryGetValue<bool>(ResourceLookup.lty(714848), out flag))
				{
					WriteBend(rtfDocument, data);
				}
			}
			if ((body & SectionBendStone) == SectionBendStone)
			{
				if (values.TryGetValue<bool>(ResourceLookup.lty(714894), out flag))
				{
					WriteBendStone(rtfDocument, data);
				}
			}
			if ((body & SectionStatic) == SectionStatic)
			{
				if (values.TryGetValue<bool>(ResourceLookup.lty(714952), out flag))
				{
					WriteStatic(rtfDocument, data);
				}
			}
			if ((body & SectionFrost) == SectionFrost)
			{
				if (values.TryGetValue<bool>(ResourceLookup.lty(715002), out flag))
				{
					WriteFrost(rtfDocument, data);
				}
			}
			// In the drainage group, a stored message is written under the drainage heading and
			// replaces all three sub-reports. Otherwise each sub-report whose marker entry exists
			// is written, in the order absorption, drainage, trench.
			if ((body & SectionDrainage) == SectionDrainage)
			{
				if (values.TryGetValue<string>(ResourceLookup.lty(715050), out message))
				{
					rtfDocument.AddLine(sDrainageCalculation, RtfTextAlignment.Justify, true);
					rtfDocument.AddLine(message);
				}
				else
				{
					if (values.TryGetValue<bool>(ResourceLookup.lty(715100), out flag))
					{
						WriteAbsorption(rtfDocument, data);
					}
					if (values.TryGetValue<bool>(ResourceLookup.lty(715158), out flag))
					{
						WriteDrainage(rtfDocument, data);
					}
					if (values.TryGetValue<bool>(ResourceLookup.lty(715212), out flag))
					{
						WriteTrench(rtfDocument, data);
					}
				}
			}
		}
		
		/// <summary>
		/// Builds a fresh document, fills it through WriteDocumentSection with the same body mask,
		/// and passes it to RtfViewerForm.ShowDocument. The form is called even when the gates
		/// leave the document empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public override void WriteResultSection(CalculationResult data, int body)
		{
			RtfDocument rtfDocument = new RtfDocument();
			WriteDocumentSection(rtfDocument, data, body);
			RtfViewerForm.ShowDocument(rtfDocument);
		}
	}
}
