/*
 * Turns a keyed calculation result into a formatted report of headings, text lines and tables
 * inside a report document. WriteDocumentSection is the entry point. If the result carries errors,
 * it writes only the error list. Otherwise the caller's bit mask picks sections, and stored flags
 * in the result enable them further, always in one fixed order. Each private section writer reads
 * its own terms with fallback defaults, writes lines and tables, and most end with a green pass or
 * red fail line. WriteResultSection wraps this in a fresh document and opens it in the viewer
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfCellNode = RoadBed.Report.CellNode;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;

using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Strength;

using RoadBed.Reports;

using App.Reports2;
using Labels;
using ReportSections;

using Properties = RoadBed.Properties;
using TWO_CALC = RoadBed.Calculations.Construction.MaterialParametersLayer;
using OPTION_1 = RoadBed.Calculations.General.CalculationOptions;

namespace RoadBedReports2
{
	/// <summary>
	/// Report section that writes the whole calculation report. Every writer is static and takes
	/// the target document and the result, so the class keeps no state between calls and sections
	/// can be written in any subset.
	/// </summary>
	internal class CalculationReport : ReportSectionBase
	{
		/// <summary>
		/// Each flag is a distinct power of two, so callers combine them with bitwise OR. For
		/// example, GeneralDataFlag | LoadingFlag = 3 asks for the general data header and the
		/// loading section only. WriteDocumentSection tests each one with (calculation &amp; flag)
		/// == flag.
		/// </summary>
		public const int GeneralDataFlag = 1;
		public const int LoadingFlag = 2;
		public const int ConstructionFlag = 4;
		public const int DeflectionFlag = 8;
		public const int DisplacementFlag = 16;
		public const int BendFlag = 32;
		public const int StaticFlag = 64;
		public const int FrostFlag = 128;
		public const int DrainageFlag = 256;
		public const int BendStoneFlag = 512;
		/// <summary>
		/// 65535 has all sixteen low bits set, which covers every flag above (the highest is 512)
		/// plus spare bits. Passing it requests every section, and the stored result flags still
		/// decide which ones are actually written.
		/// </summary>
		public const int AllFlags = 65535;

		/// <summary>
		/// Writes a caption and a four-column table with one row per traffic intensity entry,
		/// pairing each intensity with the reduction factor at the same index, then a blank line.
		/// Calculate128 calls it only when the summation-coefficient table is wanted.
		/// </summary>
		private static void WriteReductionFactorTable(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);

			// Таблица с коэффициентами
			RtfTableNode table = document.AddTable();
			// Row 0 is the header row; data rows start at 1 below it.
			table.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
			table.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
			table.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
			table.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);

			// Column widths are fixed per column. The first column is the widest because it holds
			// the intensity names.
			table.ColumnWidth(0, 240);
			table.ColumnWidth(1, 75);
			table.ColumnWidth(2, 78);
			table.ColumnWidth(3, 78);

			// Both lists fall back to null when their terms are absent. In that case only the
			// caption and header row are written.
			IList<IntensityValue> intensityList = data.GetValue<IList<IntensityValue>>(CalculationTermList.INTENSITY_VALUE_LIST,null);
			IList<ReductionFactorValue> reductionFactorList = data.GetValue<IList<ReductionFactorValue>>(CalculationTermList.REDUCTION_FACTOR_VALUE_LIST, null);

			// Both lists are needed because every data row mixes fields from each. If either list
			// is missing, the table keeps just its header.
			if(intensityList != null && reductionFactorList != null)
			{
				// row starts at 1 because row 0 holds the headers. It advances once per intensity
				// entry, so row always equals i + 1 here.
				int row = 1;
				for (int i = 0;i < intensityList.Count;i++)
				{
					IntensityValue intensity = intensityList[i];
					// The lists are walked in step by index, so the reduction list must hold at
					// least as many entries as the intensity list. Indexing past its end throws.
					ReductionFactorValue reduction = reductionFactorList[i];

					table.AddCell(row, 0, intensity.Name, RtfTextAlignment.Left);
					// Column 1 takes the reduction factor, column 2 the intensity value and column
					// 3 the reduction result. The header cells above must stay in the same order
					// for the columns to line up.
					table.AddCell(row, 1, ValueConverter.FloatToStr(reduction.Koeff, 3), RtfTextAlignment.Left);
					table.AddCell(row, 2, ValueConverter.FloatToStr(intensity.Value, 3), RtfTextAlignment.Left);
					table.AddCell(row, 3, ValueConverter.FloatToStr(reduction.Result, 3), RtfTextAlignment.Left);
					++row;
				}
			}
			// Blank line that separates the table from the lines that follow.
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the loading section: the load name, P and dynamic diameter, then a set of traffic
		/// and pass-count lines. Which lines appear depends on the stored calculation type and on
		/// the traffic playback options.
		/// </summary>
		private static void Calculate128(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sLoadingCalculation, RtfTextAlignment.Center, true);

			// Выводим расчёт нагрузки
			Loading loading = data.GetValue<Loading>(CalculationTermList.LOADING, null);

			// Нагрузка
			document.AddLine(string.Format(ReportProperties.sLoadingCalculationName, loading.Name));
			// The LOADING term must be present here, because its value is used without a null
			// test.
			document.AddLine(string.Format(ReportProperties.sCalculationP, ValueConverter.FloatToStr(loading.P, 3)));
			document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(loading.Ddynamic, 2)));

			// A missing calculation type falls back to Bend, so results without this term take the
			// first branch below.
			CalculationType calculationType = data.GetValue<CalculationType>(CalculationTermList.CALCULATION_TYPE, CalculationType.Bend);
			LoadingOptions loadingOptions = data.GetValue<LoadingOptions>(CalculationTermList.LOADING_OPTIONS, LoadingOptions.None);

			// Each playback option is tested as its own bit. If both PlayNewTrafficLoad and
			// PlayOldTrafficLoad are set, both booleans are true and new-load playback takes
			// precedence in the Bend branch.
			bool playNewLoad = (loadingOptions & LoadingOptions.PlayNewTrafficLoad) == LoadingOptions.PlayNewTrafficLoad;
			bool playOldLoad = (loadingOptions & LoadingOptions.PlayOldTrafficLoad) == LoadingOptions.PlayOldTrafficLoad;

			// Расчет 129 (Кедр)
			if (calculationType == CalculationType.Bend)
			{
				// With new-load playback, every intermediate line is skipped and only the closing
				// SummNp line after this block is written.
				if (!playNewLoad)
				{
					// Таблицу коэффициентов суммирования не выводим при проигрывании нагрузки
					if (!playOldLoad)
					{
						// Old-load playback keeps the Q and pass-count lines but drops the
						// reduction table and the M coefficient line. Only a plain run writes all
						// of them.
						WriteReductionFactorTable(document, data);
						document.AddLine(string.Format(ReportProperties.sLoadingCalculationBandCoefficient, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.COEFFICIENTM, 0))));
					}

					// QPODNORM_POWER is written as an integer next to its sum. All numeric terms
					// default to 0 when absent, so missing values print as zero rather than
					// failing.
					document.AddLine(string.Format(ReportProperties.sLoadingCalculationQvalue, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.QPODNORM, 0), 3)));
					document.AddLine(string.Format(ReportProperties.sLoadingCalculationNp, data.GetValue<int>(CalculationTermList.QPODNORM_POWER, 0).ToString(), ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.SUMMA_NP, 0), 3)));
					document.AddLine(string.Format(ReportProperties.sLoadingCalculationNtsl, data.GetValue<int>(CalculationTermList.THIRD_SIGHT, 0).ToString(), ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.SUMMA_ALL_NP, 0), 3)));
					document.AddLine(string.Format(ReportProperties.sLoadingCalculationDeflectionFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.COEFFICIENT_N, 0), 2)));
					document.AddLine(string.Format(ReportProperties.sLoadingCalculationDaysNumber, data.GetValue<int>(CalculationTermList.DAYS_NUMBER, 0)));
				}
				// This is the only line the Bend branch writes under every playback setting.
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationSummNp, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.QPODNORM_RES, 0), 3)));
			}
			else
			{
				// Расчет 128 (НПС)
				if (!playOldLoad && calculationType == CalculationType.Strength)
				{
					// Outside Bend, the reduction table and A coefficient appear only for the
					// Strength type without old-load playback. New-load playback is not consulted
					// in this branch at all.
					WriteReductionFactorTable(document, data);
					document.AddLine(string.Format(ReportProperties.sLoadingCalculationACoefficient, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.COEFFICIENTA, 0))));
				}

				// These lines mirror the Bend branch, except the pass-count line uses the Npside
				// format with SUMMA_NP_GLINA instead of SUMMA_NP.
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationQvalue, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.QPODNORM, 0), 3)));
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationNpside, data.GetValue<int>(CalculationTermList.QPODNORM_POWER, 0).ToString(), ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.SUMMA_NP_GLINA, 0), 3)));
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationNtsl, data.GetValue<int>(CalculationTermList.THIRD_SIGHT, 0).ToString(), ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.SUMMA_ALL_NP, 0), 3)));
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationDeflectionFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.COEFFICIENT_N, 0), 2)));
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationDaysNumber, data.GetValue<int>(CalculationTermList.DAYS_NUMBER, 0)));
				document.AddLine(string.Format(ReportProperties.sLoadingCalculationSummNp, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.QPODNORM_RES, 0), 3)));
			}
			// Blank line that closes the loading section for both branches.
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the absorption (filtration) section. It shows either the stored error text or
		/// three values and a pass/fail verdict.
		/// </summary>
		private static void Calculate256(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sAbsorbtionCalculation, RtfTextAlignment.Left, true);
			document.AddLine(string.Empty);

			string error;
			// When ERROR_TEXT is present, that text replaces the whole value block and the
			// verdict.
			if (data.TryGetValue<string>(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
			}
			else
			{
				document.AddLine(string.Format(ReportProperties.sAbsorbtionCalculationQ, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.FILTRATION_SUPPLIES, 0), 5)));
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationPoreFillingFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.FILTRATION_VELOCITY, 0), 5)));
				// HDR is written with one digit of precision, while the two filtration values use
				// five.
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HDR, 0), 1)));

				// ISVALID defaults to false, so a result that lacks the flag is reported as
				// failed.
				if (data.GetValue<bool>(CalculationTermList.ISVALID, false))
				{
					document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			// Closing blank line, written on both the error and the value path.
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the bend section. It has a first pass over the base construction and an optional
		/// second pass, driven by the TWO_ terms, when E2 is stored. KPRTR and the verdict are
		/// written once after both passes.
		/// </summary>
		private static void Calculate129(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sBendCalculation, RtfTextAlignment.Left, true);

			string error;
			// On error, only the message and a blank line follow the heading.
			if (data.TryGetValue<string>(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
				document.AddLine(string.Empty);
			}
			else
			{
				// First Ecom table: layer number and Ecom value columns, filled from
				// STRENGTH_ITEM.
				document.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);

				// Таблица с Eком
				RtfTableNode table = document.AddTable();
				table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
				table.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);

				table.ColumnWidth(0, 100);
				table.ColumnWidth(1, 150);

				// A missing STRENGTH_ITEM leaves the table with its header row only.
				IList<StrengthCalculationItem> columns = data.GetValue<IList<StrengthCalculationItem>>(CalculationTermList.STRENGTH_ITEM, null);
				if (columns != null)
				{
					FillStrengthTable(table, columns);
				}

				document.AddLine(string.Empty);

				//Толщина асфальтового слоя
				document.AddLine(string.Format(ReportProperties.sPnstBendCalculationAsphaltHeight, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.ASPHALT_HEIGHT, 0), 1)));
				// Суммарное число проходов
				document.AddLine(string.Format(ReportProperties.sPnstBendCalculationSummNp, data.GetValue<int>(CalculationTermList.THIRD_SIGHT, 0).ToString(), ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.SUMMA_ALL_NP, 0), 2)));
				// Blank line that separates the asphalt and pass-count lines from the E1 and
				// coefficient block.
				document.AddLine(string.Empty);


				// E(1)
				document.AddLine(string.Format(ReportProperties.sBendCalculationE1, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.E1, 0), 2)));	

				// values is assigned only inside the ERROL_EXTRA branch and is not read outside
				// it.
				GeosynteticValues values;

				double eX;
				// The presence of ERROL_EXTRA marks a reinforced layer. Only then are the
				// geosynthetic alpha and the reinforced-layer Ecom, taken from eX, written.
				if (data.TryGetValue<double>(CalculationTermList.ERROL_EXTRA, out eX))
				{
					values = data.GetValue<GeosynteticValues>(CalculationTermList.GEOSYNTHETIC_ITEMS, null);

					if (values != null)
					{
						// A missing option falls back to None, which is not Geogrid. So any value
						// other than Geogrid gets the Tensar-worded alpha line.
						if (data.GetValue<CalculationOptions>(CalculationTermList.CALCULATION_OPTION, CalculationOptions.None) == OPTION_1.Geogrid)
						{
							document.AddLine(string.Format(ReportProperties.sBendCalculationAlpha, ValueConverter.FloatToStr(values.Alpha, 2)));
						}
						else
						{
							// Same alpha value as the Geogrid line; only the caption text differs.
							document.AddLine(string.Format(ReportProperties.sBendCalculationAlphaTensar, ValueConverter.FloatToStr(values.Alpha, 2)));
						}
					}

					// Коэффициент несущей способности для армированного слоя															
					document.AddLine(string.Format(ReportProperties.sBendCalculationEcomArm, ValueConverter.FloatToStr(eX, 2)));
				}

				// Sigma severe
				document.AddLine(string.Format(ReportProperties.sBendCalculationSigma, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.SIGMA_SEVERE,0), 3)));
				// Ka and Knp are considered only when WITH_FORTIFIED is set; otherwise neither
				// they nor the not-needed line appear.
				if (data.GetValue<bool>(CalculationTermList.WITH_FORTIFIED, false))
				{			
					double ka;
					double knp;
					// Both terms must be present. Because && stops early, knp is not looked up
					// when KA is missing, and the not-needed line is written instead.
					if (data.TryGetValue<double>(CalculationTermList.KA, out ka) && data.TryGetValue<double>(CalculationTermList.KNP, out knp))
					{
						// Коэффициент Ka
						document.AddLine(string.Format(ReportProperties.sBendCalculationKa, ValueConverter.FloatToStr(ka,3)));
						// Коэффициент Knp = SQRT(Np)
						document.AddLine(string.Format(ReportProperties.sBendCalculationKnp, ValueConverter.FloatToStr(knp,3)));
					}
					else
					{
						// Written when the fortified flag is set but Ka or Knp is absent.
						document.AddLine(ReportProperties.sBendCalculationKaAndKnpNotNeed);
					}
				}

				// Коэффициент Rn
				document.AddLine(string.Format(ReportProperties.sBendCalculationRn, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.RN, 0), 3)));
				// Коэффициент Kpr
				document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.KPR, 0), 3)));
				// Blank line before the optional second pass.
				document.AddLine(string.Empty);

				double e2;
				// The presence of E2 alone triggers the second pass. That pass reads only TWO_
				// prefixed terms (TWO_STRENGTH_ITEM, TWO_E1, TWO_SIGMA_SEVERE and so on) and
				// repeats the first pass's layout without the asphalt, pass-count and geosynthetic
				// lines.
				if(data.TryGetValue<double>(CalculationTermList.E2, out e2))
				{
					document.AddLine(ReportProperties.sBendCalculationNew, RtfTextAlignment.Center);
					document.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);

					// Таблица с Eком (вторая часть)
					table = document.AddTable();
					table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
					table.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);

					table.ColumnWidth(0, 100);
					table.ColumnWidth(1, 150);

					// The table and columns variables from the first pass are reused for the
					// second table. The first table has already been added to the document.
					columns = data.GetValue<IList<StrengthCalculationItem>>(CalculationTermList.TWO_STRENGTH_ITEM, null);
					if (columns != null)
					{
						FillStrengthTable(table, columns);
					}

					document.AddLine(string.Empty);

					// E(1)
					document.AddLine(string.Format(ReportProperties.sBendCalculationE1, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.TWO_E1, 0), 2)));
					// Sigma severe
					document.AddLine(string.Format(ReportProperties.sBendCalculationSigma, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.TWO_SIGMA_SEVERE,0), 3)));

					// Same Ka/Knp rule as the first pass, applied to the TWO_ terms.
					if (data.GetValue<bool>(CalculationTermList.TWO_WITH_FORTIFIED,false))
					{	
						double ka;
						double knp;
						if (data.TryGetValue<double>(CalculationTermList.TWO_KA, out ka) && data.TryGetValue<double>(CalculationTermList.TWO_KNP, out knp))
						{
							// Коэффициент Ka
							document.AddLine(string.Format(ReportProperties.sBendCalculationKa, ValueConverter.FloatToStr(ka,3)));
							// Коэффициент Knp = SQRT(Np)
							document.AddLine(string.Format(ReportProperties.sBendCalculationKnp, ValueConverter.FloatToStr(knp,3)));
						}
						else
						{
							// Second-pass counterpart of the not-needed line.
							document.AddLine(ReportProperties.sBendCalculationKaAndKnpNotNeed);
						}
					}
					
					// Коэффициент Rn
					document.AddLine(string.Format(ReportProperties.sBendCalculationRn, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.TWO_RN, 0), 3)));

					// Коэффициент Kpr
					document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.TWO_KPR, 0), 3)));
				}

				// Коэффициент Kprtr
				document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.KPRTR, 0), 3)));

				// KPRTR, written just above, and this verdict come once after both passes. ISVALID
				// defaults to false, so a missing flag shows the failed line.
				if (data.GetValue<bool>(CalculationTermList.ISVALID, false))
				{
					document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
				// Closing blank line, written only on the non-error path, since the error path
				// adds its own.
				document.AddLine(string.Empty);
			}
		}

		/// <summary>
		/// Writes the bend section for stone layers. For each stored calculation item it writes the
		/// layer caption, a per-item Ecom table, the item's values and the item's own verdict.
		/// </summary>
		private static void Calculate82(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sBendStoneCalculation, RtfTextAlignment.Left, true);

			string error;

			if (data.TryGetValue<string>(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
				document.AddLine(string.Empty);
			}
			else
			{				
				// Суммарная нагрузка
				Loading load = data.GetValue<Loading>(CalculationTermList.LOADING, null);
				// Without LOADING, nothing follows the heading: no diameter, tables or verdicts.
				if (load != null)
				{
					document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(load.Ddynamic, 2)));

					// Both lists come from the TM_ prefixed terms. If either is missing, only the
					// diameter line is written.
					IList<MaterialParametersLayer> layersA = data.GetValue<IList<MaterialParametersLayer>>(CalculationTermList.TM_MATERIAL_LAYERS, null);
					IList<BendStoneCalculationItem> calcItems = data.GetValue<IList<BendStoneCalculationItem>>(CalculationTermList.TM_BEND_STONE_ITEMS, null);

					if (calcItems != null && layersA != null)
					{
						// KPRTR is read once and repeated in every item's block.
						double kprtr = data.GetValue<double>(CalculationTermList.KPRTR, 0.0);

						foreach (BendStoneCalculationItem calcItem in calcItems)
						{
							// Описание конструкции вместе со слоем
							MaterialParametersLayer layer = layersA[calcItem.Index];

							// The layer is looked up with calcItem.Index, so each item's index
							// must be a valid position in the TM_MATERIAL_LAYERS list.
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationCalcLayerName, layer.Caption));
							document.AddLine(ReportProperties.sBendStoneCalculationEcomTable, RtfTextAlignment.Center);

							//Таблица с вычислениями
							RtfTableNode table = document.AddTable();
							table.AddCell(0, 0, ReportProperties.sBendStoneCalculationLayerNumber, RtfTextAlignment.Left);
							table.AddCell(0, 1, ReportProperties.sBendStoneCalculationEcomValue, RtfTextAlignment.Left);

							table.ColumnWidth(0, 100);
							table.ColumnWidth(1, 150);

							// Each item supplies its own rows, so every calculated layer gets a
							// separate table.
							FillStrengthTable(table, calcItem.Items);

							double eOsn;
							// A layer without E_OSN prints its E line as 0 instead of skipping it.
							if (!layer.TryGetValue(LayersParams.E_OSN, out eOsn))
							{
								eOsn = 0.0;
							}

							document.AddLine(string.Empty);

							// Толщина шероховатого слоя
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationHeightTop, ValueConverter.FloatToStr(calcItem.HeightTop, 2)));
							// Толщина слоя
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationHeight, ValueConverter.FloatToStr(layer.Height, 2)));
							// E верхний
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationETop, ValueConverter.FloatToStr(calcItem.Etop, 3)));
							// E
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationE, ValueConverter.FloatToStr(eOsn, 3)));
							// E Нижний
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationEBottom, ValueConverter.FloatToStr(calcItem.Ebottom, 3)));
							// Sigma
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationSigma, ValueConverter.FloatToStr(calcItem.Sigma, 3)));
							// R
							document.AddLine(string.Format(ReportProperties.sBendStoneCalculationRn, ValueConverter.FloatToStr(calcItem.R, 5)));
							// Kpr
							document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(calcItem.Kpr, 3)));
							// Kprtr
							document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(kprtr, 3)));

							// The verdict here comes from each item's CalcDone, not from the
							// result-wide ISVALID. So one report can show both passed and failed
							// layers.
							if (calcItem.CalcDone)
							{
								document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
							}
							else
							{
								document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
							}
							document.AddLine(string.Empty);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the construction section. It can include the weak-base notes, two
		/// fortified-ground tables for a reinforced last layer, a parameter table listing each
		/// layer's stored parameters, a layer table with thickness, name and new/existing status,
		/// and closing notes on wear and a custom module.
		/// </summary>
		private static void Calculate131(RtfDocument document, CalculationResult data)
		{
			// With AUTOWAY_RANGE absent it is 0, so every layer is labelled existing further down.
			int autowayRange = data.GetValue<int>(CalculationTermList.AUTOWAY_RANGE, 0);
			ConstructionOptions options = data.GetValue<ConstructionOptions>(CalculationTermList.CONSTRUCTION_OPTIONS, ConstructionOptions.None);
			// otherWear is added to the top layer's thickness and reported as the coating wear.
			double otherWear = data.GetValue<double>(CalculationTermList.OTHER_WEAR, 0);

			document.AddLine(ReportProperties.sConstructionCalculation, RtfTextAlignment.Center, true);
			document.AddLine(string.Empty);

			// Вывод данных о слабом основании
			if (data.HasValue(CalculationTermList.WEAK_E))
			{
				// WEAK_E and REPLACE_WEAK_E are read with no default here, so the second term is
				// expected to be present whenever WEAK_E is.
				document.AddLine(string.Format(Properties.Resources.sReportWeakEMessage1, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.WEAK_E), 2)));
				document.AddLine(string.Format(Properties.Resources.sReportWeakEMessage2, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.REPLACE_WEAK_E), 2)));
				document.AddLine(Properties.Resources.sReportWeakEMessage3);
				document.AddLine(string.Empty);
			}
			
			// Слои конструкции
			IList<TWO_CALC> layers = data.GetValue<IList<TWO_CALC>>(CalculationTermList.MATERIAL_LAYERS, null);

			// With a null or empty layer list, only the heading and the optional weak-base lines
			// are written.
			if (layers != null && layers.Count > 0)
			{
				double eFort;
				double realEFort;

				// The fortified tables are driven only by the last layer. It must carry both
				// MODULE_PROTIV and ELAST_MODULUS, and && stops early, so realEFort is looked up
				// only when MODULE_PROTIV is present.
				if (layers[layers.Count - 1].TryGetValue(LayersParams.MODULE_PROTIV, out eFort) && 
					layers[layers.Count - 1].TryGetValue(LayersParams.ELAST_MODULUS, out realEFort))
				{
					// The cast needs the layer's Material to be a RoadBedLinkedGround at runtime;
					// any other type throws InvalidCastException.
					RoadBedLinkedGround ground = (RoadBedLinkedGround)layers[layers.Count - 1].Material;

					document.AddLine(ReportProperties.sEFortifiedPart1);
					document.AddLine(ReportProperties.sEFortifiedPart2);

					// Таблица с Eфакт
					RtfTableNode table = document.AddTable();
					table.AddCell(0,0,ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Left);
					table.AddCell(0,1,ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Left);
					table.AddCell(0,2,ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Left);

					// Row 1 lists the fortifying material with its E and thickness, in the same
					// order as the three header cells.
					table.AddCell(1,0,ground.FortifiedReason,RtfTextAlignment.Left);
					table.AddCell(1,1,ValueConverter.FloatToStr(ground.FortifiedE, 2), RtfTextAlignment.Left);
					table.AddCell(1,2,ValueConverter.FloatToStr(ground.FortifiedH, 2), RtfTextAlignment.Left);

					document.AddLine(ReportProperties.sEFortifiedPart3);
					document.AddLine(ReportProperties.sEFortifiedPart4);

					// Таблица с Eфакт
					table = document.AddTable();
					// The second table swaps the order to thickness before E and adds the
					// combined-Ecom column.
					table.AddCell(0,0,ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Left);
					table.AddCell(0,1,ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Left);
					table.AddCell(0,2,ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Left);
					table.AddCell(0,3,ReportProperties.sEFortifiedEComColumn, RtfTextAlignment.Left);

					table.AddCell(1,0,ground.FortifiedReason,RtfTextAlignment.Left);
					table.AddCell(1,1,ValueConverter.FloatToStr(ground.FortifiedH, 2), RtfTextAlignment.Left);
					table.AddCell(1,2,ValueConverter.FloatToStr(ground.FortifiedE, 2), RtfTextAlignment.Left);
					// The two extra arguments make this cell cover two rows and one column, so
					// realEFort sits beside both row 1 and row 2.
					table.AddCell(1,3,2,1,ValueConverter.FloatToStr(realEFort, 2), RtfTextAlignment.Left);

					// Row 2 shows the CATEGORY_PUTI text, no thickness, and eFort. Its column 3 is
					// already covered by the two-row cell above.
					table.AddCell(2,0,data.GetValue<string>(CalculationTermList.CATEGORY_PUTI), RtfTextAlignment.Left);
					table.AddCell(2,1,ReportProperties.sNone, RtfTextAlignment.Left);
					table.AddCell(2,2,ValueConverter.FloatToStr(eFort), RtfTextAlignment.Left);
				}

				document.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Center);

				// Parameter table: a layer-number column, then one row per parameter a layer
				// actually carries.
				RtfTableNode table2 = document.AddTable();
				table2.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
				table2.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
				table2.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);

				int row = 1;

				string[] columnsCaption = { 
								ReportProperties.sEDeflect,
								ReportProperties.sEDispl,
								ReportProperties.sEBend,
								ReportProperties.sEStatic,
								ReportProperties.sPhi,
								ReportProperties.sPhiStatic,
								ReportProperties.ResourceTextC,
								ReportProperties.sCstatic,
								ReportProperties.ResourceTextW,
								ReportProperties.sGamma,
								ReportProperties.ResourceTextM,
								ReportProperties.sAlpha,
								ReportProperties.ResourceTextR,
								ReportProperties.sBtb,
								ReportProperties.sFullPrice,
			};

				// columnsCaption, this precision array and MaterialParametersLayer.INDEXES are
				// read with the same j, so entry j of each must describe the same parameter.
				// Reordering one without the others mislabels values.
				int[] columnsPrecession = new int[] { 2, 2, 2, 2, 2, 2, 5, 5, 3, 2, 2, 2, 2, 2, 1 };
				double value;

				// Counts only layers that produced at least one parameter row, so the numbers in
				// column 0 skip layers that have none.
				int roadbedLayers = 0;
				foreach (TWO_CALC layer in layers)
				{
					// prevRow marks where this layer's block starts, so the number cell can span
					// it afterwards.
					int prevRow = row;

					for (int j = 0; j < columnsCaption.Length; ++j)
					{
						// Parameters the layer lacks are skipped, so each layer's block has only
						// as many rows as values found.
						if (layer.TryGetValue(MaterialParametersLayer.INDEXES[j], out value))
						{
							table2.AddCell(row, 1, columnsCaption[j], RtfTextAlignment.Left);
							table2.AddCell(row, 2, ValueConverter.FloatToStr(value, columnsPrecession[j]), RtfTextAlignment.Left);

							row++;
						}
					}

					if (row - prevRow > 0)
					{
						// For example, a layer that yields 4 parameters starting at row 5 gets one
						// number cell at row 5 spanning 4 rows. The prefix ++ gives the first such
						// layer the number 1.
						table2.AddCell(prevRow, 0, row - prevRow, 1, string.Format(Properties.Resources.sLayerParametersTableCaption2, ++roadbedLayers), RtfTextAlignment.Left);
					}
				}
				// Widths are set after filling the rows, so they apply to the finished table.
				table2.ColumnWidth(0, 50);
				table2.ColumnWidth(1, 250);
				table2.ColumnWidth(2, 100);

				document.AddLine(string.Empty);
				document.AddLine(ReportProperties.sConstructionTable, RtfTextAlignment.Center);

				// Layer table: number, thickness, name and new/existing type, with one or two rows
				// per layer.
				RtfTableNode table1 = document.AddTable();
				table1.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
				table1.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
				table1.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);
				table1.AddCell(0, 3, ReportProperties.sConstructionTableTypeColumn, RtfTextAlignment.Left);

				// row is reset to 1 for the new table, under its header row.
				row = 1;
				for (int i = 0; i < layers.Count; ++i)
				{
					TWO_CALC item = layers[i];
					// Stabilized and reinforced-ground layers take two rows, because they show an
					// extra line; all other layers take one.
					int height = item.Contains(LayersParams.IS_STABILIZED) || item.Contains(LayersParams.MODULE_PROTIV) ? 2 : 1;

					//Номер слоя
					table1.AddCell(row, 0, height, 1, string.Format(Properties.Resources.sConstructionTableNumberColumnData, i + 1), RtfTextAlignment.Left);

					// Верхний слой
					if (i == 0)
					{
						// Нормальное усиление
						if ((options & ConstructionOptions.FortifiedIsFail) != ConstructionOptions.FortifiedIsFail)
						{
							// The top layer's thickness includes the wear. For example, Height 10
							// with otherWear 2 writes a total of 12 with 2 as the wear part. The
							// failed-fortified branch below writes only the total.
							table1.AddCell(row, 1, height, 1, string.Format(Properties.Resources.sConstructionTableHeightColumnFortifiedData, ValueConverter.FloatToStr(item.Height + otherWear, 2), ValueConverter.FloatToStr(otherWear, 2)), RtfTextAlignment.Left);
						}
						else
						{
							// На ячейку толщина
							table1.AddCell(row, 1, height, 1, ValueConverter.FloatToStr(item.Height + otherWear, 2), RtfTextAlignment.Left);
						}
						// На ячейку название слоя
						table1.AddCell(row, 2, height, 1, item.Caption, RtfTextAlignment.Left);							
					}
					else
					{
						// Армогрунт
						if (item.Contains(LayersParams.MODULE_PROTIV))
						{
							// Same runtime-type requirement as the last-layer cast above: this
							// layer's Material must be a RoadBedLinkedGround.
							RoadBedLinkedGround material = (RoadBedLinkedGround)item.Material;

							// На ячейку Толщину
							table1.AddCell(row, 1, ValueConverter.FloatToStr(material.FortifiedH, 2), RtfTextAlignment.Left);
							// A reinforced-ground layer fills its two rows separately: the top row
							// has the fortifying thickness and reason, and the second row has the
							// layer's own thickness and caption.
							table1.AddCell(row + 1, 1, ValueConverter.FloatToStr(item.Height, 2), RtfTextAlignment.Left);
							// На ячейку Название
							table1.AddCell(row, 2, material.FortifiedReason, RtfTextAlignment.Left);
							table1.AddCell(row + 1, 2,  item.Caption, RtfTextAlignment.Left);

						}
						else if (item.Contains(LayersParams.IS_STABILIZED))
						{
							// Усиленный слой
							// На ячейку Толщину
							table1.AddCell(row, 1, height, 1, ValueConverter.FloatToStr(item.Height, 2), RtfTextAlignment.Left);
							// На ячейку Название
							table1.AddCell(row, 2, item.Caption, RtfTextAlignment.Left);
							// The stabilized layer's thickness spans both rows, and the second row
							// of the name column carries the stabilized description.
							table1.AddCell(row + 1, 2, Properties.Resources.sStabilizedReasonDescription, RtfTextAlignment.Left);						
						}
						else
						{
							// Обычный слой
							// На ячейки  Толщину и Название
							table1.AddCell(row, 1, height, 1, ValueConverter.FloatToStr(item.Height, 2), RtfTextAlignment.Left);
							// Ordinary layers take one row, since height is 1 here.
							table1.AddCell(row, 2, height, 1, item.Caption, RtfTextAlignment.Left);
						}
					}

					// Новый или существующий слой?
					if (i < autowayRange)
					{
						// The first autowayRange layers count as new. For example, with
						// autowayRange 2, layers 1 and 2 are new and the rest existing.
						table1.AddCell(row, 3, height, 1, Properties.Resources.sNewLayer, RtfTextAlignment.Left);						
					}
					else
					{
						table1.AddCell(row, 3, height, 1, Properties.Resources.sExistingLayer, RtfTextAlignment.Left);						
					}
					// Advancing by height keeps the next layer below both rows of a two-row layer.
					row += height;
				}
				table1.ColumnWidth(0, 50);
				table1.ColumnWidth(1, 100);
				table1.ColumnWidth(2, 221);
				table1.ColumnWidth(3, 100);
				document.AddLine(string.Empty);

				// The note matches the choice made for the top layer's thickness: a
				// protected-layers message when fortification failed, otherwise the wear value.
				if ((options & ConstructionOptions.FortifiedIsFail) == ConstructionOptions.FortifiedIsFail)
				{					
					document.AddLine(ReportProperties.sHasProtectedLayers);
				}
				else
				{
					// Сработ покрытия
					document.AddLine(string.Format(ReportProperties.sConstructionWearValue, ValueConverter.FloatToStr(otherWear, 2)));
				}
				document.AddLine(string.Empty);

				// The custom reinforcement module line appears only when the Strengthed option bit
				// is set.
				if ((options & ConstructionOptions.Strengthed) == ConstructionOptions.Strengthed)
				{
					document.AddLine(string.Format(ReportProperties.sCustomReinforcementModule, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.CUSTOM_MODULE, 0), 2)));
					document.AddLine(string.Empty);
				}
			}
		}

		/// <summary>
		/// Writes the deflection section: minimum E, an Ecom table from DEFLECT_ITEM, the
		/// base-layer Ecom and, for reinforced cases, the geosynthetic lines, followed by Kpr,
		/// Kprtr and a verdict.
		/// </summary>
		private static void Calculate130(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sDeflectCalculation, RtfTextAlignment.Left, true);

			string error;
			if (data.TryGetValue(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
			}
			else
			{
				// MED defaults to 0.0, so a missing value prints as zero.
				document.AddLine(string.Format(ReportProperties.sDeflectCalculationEmin, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.MED, 0.0),2)));
				document.AddLine(string.Empty);
				document.AddLine(ReportProperties.sDeflectCalculationEcomTable, RtfTextAlignment.Center);

				// Таблица с Eком
				RtfTableNode table = document.AddTable();
				table.AddCell(0, 0, ReportProperties.sDeflectCalculationLayerNumber, RtfTextAlignment.Left);
				table.AddCell(0, 1, ReportProperties.sDeflectCalculationEcomValue, RtfTextAlignment.Left);

				table.ColumnWidth(0, 100);
				table.ColumnWidth(1, 150);

				// A missing DEFLECT_ITEM leaves the table with its header row only.
				IList<StrengthCalculationItem> columns = data.GetValue<IList<StrengthCalculationItem>>(CalculationTermList.DEFLECT_ITEM,null);
				if (columns != null)
				{
					FillStrengthTable(table, columns);
				}

				document.AddLine(string.Empty);

				double eX;
				// Коэффициент несущей способности для подстилающего грунта
				if (data.TryGetValue<double>(CalculationTermList.ERROL_EXTRA, out eX))
				{
					// In the reinforced case, the plain Ecom line shows ERROR_GROUND, and eX is
					// written separately as the reinforced-layer Ecom. In the other branch, the
					// same Ecom line shows EX instead.
					document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcom, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.ERROR_GROUND,0),2)));

					GeosynteticValues values = data.GetValue<GeosynteticValues>(CalculationTermList.GEOSYNTHETIC_ITEMS, null);
					if (values != null)
					{
						if (data.GetValue<CalculationOptions>(CalculationTermList.CALCULATION_OPTION, CalculationOptions.None) == OPTION_1.Geogrid)
						{
							document.AddLine(string.Format(ReportProperties.sDeflectCalculationAlpha, ValueConverter.FloatToStr(values.Alpha, 2)));
						}
						else
						{
							document.AddLine(string.Format(ReportProperties.sDeflectCalculationAlphaTensar, ValueConverter.FloatToStr(values.Alpha, 2)));
						}
					}

					// Коэффициент несущей способности для армированного слоя															
					document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcomArm, ValueConverter.FloatToStr(eX, 2)));
				}
				else
				{
					// Non-reinforced case: only the EX value is written under the Ecom caption.
					document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcom, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.EX,0.0), 2)));
				}

				// Коэффициент Kpr
				document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.KPR, 0.0), 3)));
				// Коэффициент Kprtr
				document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.KPRTR, 0.0), 3)));

				// ISVALID defaults to false, so a missing flag shows the failed line.
				if (data.GetValue<bool>(CalculationTermList.ISVALID, false))
				{
					document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			// Closing blank line, written on both paths.
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the displacement section. It loops over DISPL_ITEM entries and writes, for each
		/// layer, an Ecom table, stresses, strength values and that item's verdict, using the
		/// dynamic diameter and Phi.
		/// </summary>
		private static void Calculate133(RtfDocument document, CalculationResult data) 
		{
			document.AddLine(ReportProperties.sDisplCalculation, RtfTextAlignment.Left, true);

			string error;
			if (data.TryGetValue(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
				document.AddLine(string.Empty);
			}
			else
			{
				//Суммарная нагрузка
				Loading load = data.GetValue<Loading>(CalculationTermList.LOADING, null);
				// Without LOADING, nothing follows the heading.
				if (load != null)
				{
					document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(load.Ddynamic, 2)));

					// Layers come from MATERIAL_LAYERS here, unlike the TM_ list used by the
					// stone-layer bend section.
					IList<TWO_CALC> layersA = data.GetValue<IList<TWO_CALC>>(CalculationTermList.MATERIAL_LAYERS, null);
					IList<DisplCalculationItem> calcItems = data.GetValue<IList<DisplCalculationItem>>(CalculationTermList.DISPL_ITEM, null);

					if (calcItems != null && layersA != null)
					{
						double kprtr = data.GetValue<double>(CalculationTermList.KPRTR, 0);

						foreach (var calcItem in calcItems)
						{
							// Описание конструкции вместе со слоем
							TWO_CALC layer = layersA[calcItem.Index];

							// The layer caption is looked up with the item's Index, which must be
							// a valid position in layersA.
							document.AddLine(string.Format(ReportProperties.sDisplCalculationCalcLayerName, layer.Caption));
							document.AddLine(ReportProperties.sDisplCalculationEcomTable, RtfTextAlignment.Center);

				            //Выводим таблицу с вычислениями
							RtfTableNode table = document.AddTable();
							table.AddCell(0, 0, ReportProperties.sDisplCalculationLayerNumber, RtfTextAlignment.Left);
							table.AddCell(0, 1, ReportProperties.sDisplCalculationEcomValue, RtfTextAlignment.Left);

							table.ColumnWidth(0, 100);
							table.ColumnWidth(1, 150);

							FillStrengthTable(table, calcItem.Items);

							document.AddLine(string.Empty);

							// Толщина слоя
							document.AddLine(string.Format(ReportProperties.sDisplCalculationHeight, calcItem.Z, 1));
							// E1
							document.AddLine(string.Format(ReportProperties.sDisplCalculationE1, ValueConverter.FloatToStr(calcItem.E1, 2)));
							// E2
							document.AddLine(string.Format(ReportProperties.sDisplCalculationE2, ValueConverter.FloatToStr(calcItem.E2, 2)));
							// Phi	
							document.AddLine(string.Format(ReportProperties.sDisplCalculationPhi, ValueConverter.FloatToStr(calcItem.Phi, 2)));

							// Tau11 is written in both cases. When the item carries geosynthetic
							// Values, the alpha line and the reinforced Tau11Arm follow it.
							if (calcItem.Values == null)
							{
								// Sigma
								document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11, ValueConverter.FloatToStr(calcItem.Tau11, 5)));
							}
							else
							{
                                // Напряжение без учета геосинтетики
								document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11, ValueConverter.FloatToStr(calcItem.Tau11, 5)));
                                // Same caption choice as elsewhere: Geogrid gets its own alpha
                                // caption, and any other option, including the None default, gets
                                // the Tensar caption.
                                if (data.GetValue<CalculationOptions>(CalculationTermList.CALCULATION_OPTION, CalculationOptions.None) == OPTION_1.Geogrid)
                                {
                                    // Геосинтетика - геосетка
                                    document.AddLine(string.Format(ReportProperties.sDisplCalculationAlpha, ValueConverter.FloatToStr(calcItem.Values.Alpha, 5)));
                                }
                                else
                                {
                                    // Терсар
                                    document.AddLine(string.Format(ReportProperties.sDisplCalculationAlphaTensar, ValueConverter.FloatToStr(calcItem.Values.Alpha, 5)));
                                }
								// Tau11Arm is written only for items with geosynthetic Values.
								document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11Arm, ValueConverter.FloatToStr(calcItem.Tau11Arm, 5)));
							}

							// Удельный вес
							document.AddLine(string.Format(ReportProperties.sDisplCalculationGamma, ValueConverter.FloatToStr(calcItem.Gamma * 1e+6, 2)));
							// Tpr 
							document.AddLine(string.Format(ReportProperties.sDisplCalculationTpr, ValueConverter.FloatToStr(calcItem.Tpr, 5)));
							// Kд
							document.AddLine(string.Format(ReportProperties.sDisplCalculationKd, ValueConverter.FloatToStr(calcItem.Kd, 2)));
							// Kпр
							document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(calcItem.Kpr, 3)));
							// Kпртр
							document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(kprtr, 3)));

							// The verdict is per item, from CalcDone.
							if (calcItem.CalcDone)
							{
								document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
							}
							else
							{
								document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
							}
							document.AddLine(string.Empty);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the drainage section: flow and correction factors, saturation depth, HDR and a
		/// pass/fail verdict, or the stored error text instead.
		/// </summary>
		private static void Calculate135(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);

			string error;
			if (data.TryGetValue<string>(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
			}
			else
			{
				// Q11
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.Q11, 0), 2)));
				// Pver
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PVER, 0), 2)));
				// Пгидр
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PHYDR, 0), 2)));
				// Пкз
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.KZ, 0), 3)));
				// Пнак
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PNAKOT, 0), 2)));
				// Q11										
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.QREAL, 0.0), 5)));

				// Hнас
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationHnas, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HNAS, 0.0) * 100.0, 1)));
				// Hд>Hдр
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HDR,0.0), 1)));

				// ISVALID defaults to false, so a missing flag shows the failed line.
				if (data.GetValue<bool>(CalculationTermList.ISVALID, false))
				{
					document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
				// On success the section ends with two blank lines, this one and the one below;
				// the error path gets only the one below.
				document.AddLine(string.Empty);
			}
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the frost-resistance section: heave class, factors and required versus actual
		/// construction height, with a verdict.
		/// </summary>
		private static void Calculate136(RtfDocument document, CalculationResult data)
		{
			// Расчет морозоустойчивости
			document.AddLine(ReportProperties.sFrostCalculation, RtfTextAlignment.Left, true);

			string error;
			if (data.TryGetValue<string>(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
			}
			else
			{
				// NPUCH is an integer term, so it is written with ToString rather than the float
				// formatter.
				document.AddLine(string.Format(ReportProperties.sFrostCalculationNpuch, data.GetValue<int>(CalculationTermList.NPUCH, 0).ToString()));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationAdmittedLength, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.H1, 0.0),1)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationUGVFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PUGV, 0.0),2)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationCompactionFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PUPL, 0.0),2)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationGranulometricCompositionFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PSG, 0.0),2)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationWeightFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.POBCH, 0.0),2)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationEstimatedWetnessFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PWOPR, 0.0),2)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationKFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.K, 0.0),2)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationLpuch, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HMORPUCH,0.0),1)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationRequiredConstructionHeight, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HMORREQ,0.0),1)));
				document.AddLine(string.Format(ReportProperties.sFrostCalculationRealConstructionHeight, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HFREAL,0.0),1)));

				// ISVALID defaults to false, so a missing flag shows the failed line.
				if (data.GetValue<bool>(CalculationTermList.ISVALID, false))
				{
					document.AddLine(ReportProperties.sFrostCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					document.AddLine(ReportProperties.sFrostCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the shear-stability section. It follows the same per-item layout as the
		/// displacement section over the same DISPL_ITEM list, but uses the static diameter and
		/// PhiSt and its own static captions.
		/// </summary>
		private static void Calculate137(RtfDocument document, CalculationResult data) 
		{
			// Расчет конструкции из условия сдвигоустойчивости
			document.AddLine(ReportProperties.sStaticCalculation, RtfTextAlignment.Left, true);

			string error;
			if (data.TryGetValue(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
				document.AddLine(string.Empty);
			}
			else
			{
				// Суммарная нагрузка
				Loading load = data.GetValue<Loading>(CalculationTermList.LOADING, null);
				if (load != null)
				{
					// Dstatic here, where the displacement section uses Ddynamic.
					document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(load.Dstatic, 2)));

					IList<TWO_CALC> layersA = data.GetValue<IList<TWO_CALC>>(CalculationTermList.MATERIAL_LAYERS, null);
					// The same DISPL_ITEM list as the displacement section is used, so both
					// sections show the same items and Index values.
					IList<DisplCalculationItem> calcItems = data.GetValue<IList<DisplCalculationItem>>(CalculationTermList.DISPL_ITEM, null);

					if (calcItems != null && layersA != null)
					{
						double kprtr = data.GetValue<double>(CalculationTermList.KPRTR, 0);

						foreach (var calcItem in calcItems)
						{
							// Описание конструкции вместе со слоем
							TWO_CALC layer = layersA[calcItem.Index];

							document.AddLine(string.Format(ReportProperties.sStaticCalculationCalcLayerName, layer.Caption));
							document.AddLine(ReportProperties.sStaticCalculationEcomTable, RtfTextAlignment.Center);

							//Таблица с вычислениями
							RtfTableNode table = document.AddTable();
							table.AddCell(0, 0, ReportProperties.sStaticCalculationLayerNumber, RtfTextAlignment.Left);
							table.AddCell(0, 1, ReportProperties.sStaticCalculationEcomValue, RtfTextAlignment.Left);

							table.ColumnWidth(0, 100);
							table.ColumnWidth(1, 150);

							FillStrengthTable(table, calcItem.Items);

							document.AddLine(string.Empty);

							// Толщина слоя
							document.AddLine(string.Format(ReportProperties.sStaticCalculationHeight, calcItem.Z, 1));
							// E1
							document.AddLine(string.Format(ReportProperties.sStaticCalculationE1, ValueConverter.FloatToStr(calcItem.E1, 2)));
							// E2 
							document.AddLine(string.Format(ReportProperties.sStaticCalculationE2, ValueConverter.FloatToStr(calcItem.E2, 2)));
							// Phi стат	
							document.AddLine(string.Format(ReportProperties.sStaticCalculationPhi, ValueConverter.FloatToStr(calcItem.PhiSt, 2)));

							// Tau11 appears in both cases; geosynthetic Values add the alpha line
							// and Tau11Arm, exactly as in the displacement section.
							if (calcItem.Values == null)
							{
								// Напряжение без учета геосинтетики
								document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr(calcItem.Tau11,5)));
							}
							else
							{
                                // Напряжение без учета геосинтетики
								document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr(calcItem.Tau11, 5)));
                                if (data.GetValue<CalculationOptions>(CalculationTermList.CALCULATION_OPTION, CalculationOptions.None) == OPTION_1.Geogrid)
                                {
                                    // Геосинтетика - геосетка
                                    document.AddLine(string.Format(ReportProperties.sStaticCalculationAlpha, ValueConverter.FloatToStr(calcItem.Values.Alpha, 5)));
                                }
                                else
                                {
                                    // Терсар
                                    document.AddLine(string.Format(ReportProperties.sStaticCalculationAlphaTensar, ValueConverter.FloatToStr(calcItem.Values.Alpha, 5)));
                                }
								document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11Arm, ValueConverter.FloatToStr(calcItem.Tau11Arm, 5)));
							}

							// Удельный вес
							document.AddLine(string.Format(ReportProperties.sStaticCalculationGamma, ValueConverter.FloatToStr(calcItem.Gamma * 1e+6, 2)));
							// Tpr 
							document.AddLine(string.Format(ReportProperties.sStaticCalculationTpr, ValueConverter.FloatToStr(calcItem.Tpr, 5)));
							// Kд
							document.AddLine(string.Format(ReportProperties.sStaticCalculationKd, ValueConverter.FloatToStr(calcItem.Kd, 2)));
							// Kпр
							document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(calcItem.Kpr, 3)));
							// Kпртр
							document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(kprtr, 3)));

							// Each item's verdict comes from its CalcDone.
							if (calcItem.CalcDone)
							{
								document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
							}
							else
							{
								document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
							}
							document.AddLine(string.Empty);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the trench drainage section, which matches the drainage section except that the
		/// saturation-depth line is conditional.
		/// </summary>
		private static void Calculate307(RtfDocument document, CalculationResult data) 
		{
			document.AddLine(ReportProperties.sTrenchCalculation, RtfTextAlignment.Left, true);

			string error;
			if (data.TryGetValue<string>(CalculationTermList.ERROR_TEXT, out error))
			{
				document.AddLine(error);
			}
			else
			{
				// Q11
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.Q11, 0), 2)));
				// Pver
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PVER, 0), 2)));
				// Пгидр
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PHYDR, 0), 2)));
				// Пкз
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.KZ, 0), 3)));
				// Пнак
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.PNAKOT, 0), 2)));
				// Q11										
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.QREAL, 0.0), 5)));

				// Hнас
				if (data.GetValue<bool>(CalculationTermList.IS_RIGID_SURFACE, true))
				{
					// IS_RIGID_SURFACE defaults to true, so Hnas is written unless the term is
					// stored as false. The stored value is multiplied by 100 before printing, so
					// for example 0.35 prints as 35.0.
					document.AddLine(string.Format(ReportProperties.sDrainageCalculationHnas, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HNAS, 0.0) * 100.0, 1)));
				}
				
				// Hд>Hдр
				document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr(data.GetValue<double>(CalculationTermList.HDR,0.0), 1)));

				// ISVALID defaults to false, so a missing flag shows the failed line.
				if (data.GetValue<bool>(CalculationTermList.ISVALID, false))
				{
					document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
				}
				else
				{
					document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
				}
			}
			document.AddLine(string.Empty);
		}

		/// <summary>
		/// Writes the company and sub-header lines, an optional title, and a borderless two-column
		/// table of general input data. Each row holds a label and either the formatted value or
		/// the none text when its term is absent.
		/// </summary>
		private static void header(RtfDocument document, CalculationResult data)
		{

			// The result is cast to CalculationData for these two reads, so data must be that type
			// at runtime or the cast throws InvalidCastException.
			document.AddLine(((CalculationData)data).GetValue<string>(CalculationTermList.COMPANY, string.Empty), RtfTextAlignment.Center);
			document.AddLine(((CalculationData)data).GetValue<string>(CalculationTermList.SUB_HEADER, string.Empty), RtfTextAlignment.Center);

			string title;

			// The title line and its extra blank line appear only when TITLE is stored.
			if (data.TryGetValue(CalculationTermList.TITLE, out title))
			{
				document.AddLine(string.Format(ReportProperties.sTitle, title));
				document.AddLine(string.Empty);
			}
			document.AddLine(string.Empty);

			// Общие данные
			document.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Center, true);
			document.AddLine(string.Empty);

			// Column 0 holds labels and column 1 holds values. Each row index below is fixed, so
			// inserting a row means renumbering the rows after it.
			RtfTableNode generalTable = document.AddTable();
			generalTable.ColumnWidth(0, 300);
			generalTable.ColumnWidth(1, 171);

			//Категория дорожной одежды
			RtfCellNode cell;

			// Every cell, label or value, has its borders cleared right after it is added, which
			// gives the table its plain layout.
			cell = generalTable.AddCell(0, 0, ReportProperties.sCategory);
			cell.Borders = RtfCellBorders.None;

			Category category;
			// Enum terms are turned into text through ReportLabels. A missing term shows the none
			// text instead.
			if (data.TryGetValue(CalculationTermList.CATEGORY, out category))
			{
				cell = generalTable.AddCell(0, 1, ReportLabels.CategoryText(category));
			}
			else
			{
				cell = generalTable.AddCell(0, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			cell = generalTable.AddCell(1, 0, ReportProperties.sStripsNumber);
			cell.Borders = RtfCellBorders.None;

			Strips strips;
			if (data.TryGetValue(CalculationTermList.STRIPS, out strips))
			{
				cell = generalTable.AddCell(1, 1, ReportLabels.StripsText(strips));
			}
			else
			{
				cell = generalTable.AddCell(1, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			cell = generalTable.AddCell(2, 0, ReportProperties.sRoadBedType);
			cell.Borders = RtfCellBorders.None;

			RoadBedType pnst;
			if (data.TryGetValue(CalculationTermList.PNST, out pnst))
			{
				cell = generalTable.AddCell(2, 1, ReportLabels.RoadBedTypeText(pnst));
			}
			else
			{
				cell = generalTable.AddCell(2, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Интнсивность движения
			cell = generalTable.AddCell(3, 0, ReportProperties.ResourceTextQ);
			cell.Borders = RtfCellBorders.None;

			double q;
			if (data.TryGetValue<double>(CalculationTermList.Q, out q))
			{
				cell = generalTable.AddCell(3, 1, ValueConverter.FloatToStr(q,2));
			}
			else
			{
				cell = generalTable.AddCell(3, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Тип местности
			cell = generalTable.AddCell(4, 0, ReportProperties.sZone);
			cell.Borders = RtfCellBorders.None;

			Zone zone;
			if (data.TryGetValue<Zone>(CalculationTermList.ZONE, out zone))
			{
				cell = generalTable.AddCell(4, 1, ReportLabels.ZoneText(zone));
			}
			else
			{
				cell = generalTable.AddCell(4, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Нагрузка
			cell = generalTable.AddCell(5, 0, ReportProperties.sLoading);
			cell.Borders = RtfCellBorders.None;

			Loading load;
			if (data.TryGetValue<Loading>(CalculationTermList.LOADING, out load))
			{
				cell = generalTable.AddCell(5, 1, load.Name);
			}
			else
			{
				cell = generalTable.AddCell(5, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Тип грунта
			cell = generalTable.AddCell(6, 0, ReportProperties.sTerraType);
			cell.Borders = RtfCellBorders.None;

			TerraType typeGround;
			if (data.TryGetValue(CalculationTermList.GROUND, out typeGround))
			{
				cell = generalTable.AddCell(6, 1, ReportLabels.TerraTypeText(typeGround));
			}
			else
			{
				cell = generalTable.AddCell(6, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Тсл	
			cell = generalTable.AddCell(7, 0, ReportProperties.sTslPnst2021);
			cell.Borders = RtfCellBorders.None;

			int tsl;
			if (data.TryGetValue<int>(CalculationTermList.TSL, out tsl))
			{
				cell = generalTable.AddCell(7, 1, tsl.ToString());
			}
			else
			{
				cell = generalTable.AddCell(7, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Уровень надежности	
			cell = generalTable.AddCell(8, 0, ReportProperties.sSafetyLevel);
			cell.Borders = RtfCellBorders.None;

			// q is reused for each double term below. TryGetValue overwrites it each time, so no
			// earlier value leaks into a later row.
			if (data.TryGetValue<double>(CalculationTermList.RELIABLE, out q))
			{
				cell = generalTable.AddCell(8, 1, ValueConverter.FloatToStr(q, 2));
			}
			else
			{
				cell = generalTable.AddCell(8, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;

			// Глубина промерзания	
			cell = generalTable.AddCell(9, 0, ReportProperties.sFrezingDepth);
			cell.Borders = RtfCellBorders.None;

			if (data.TryGetValue<double>(CalculationTermList.FREEZING, out q))
			{
				cell = generalTable.AddCell(9, 1, ValueConverter.FloatToStr(q, 2));
			}
			else
			{
				cell = generalTable.AddCell(9, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;
			cell.Borders = RtfCellBorders.None;

			// Расстояние от оси колеи до кромки проезжей части
			cell = generalTable.AddCell(10, 0, ReportProperties.sUGVDistance);
			cell.Borders = RtfCellBorders.None;

			// This row shows WHEELDISTANCE under the label from sUGVDistance.
			if (data.TryGetValue<double>(CalculationTermList.WHEELDISTANCE, out q))
			{
				cell = generalTable.AddCell(10, 1, ValueConverter.FloatToStr(q, 2));
			}
			else
			{
				cell = generalTable.AddCell(10, 1, ReportProperties.sNone);
			}
			cell.Borders = RtfCellBorders.None;
		}

		/// <summary>
		/// Writes the error heading and then every message from GetErrors, one per line. When the
		/// sequence is empty, only the heading and a blank line appear.
		/// </summary>
		private static void error(RtfDocument document, CalculationResult data)
		{
			document.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Left, true);
			document.AddLine(string.Empty);

			IEnumerable<string> errors = data.GetErrors();
			foreach (string message in errors)
			{
				document.AddLine(message);
			}
		}

		/// <summary>
		/// Dispatches to the section writers. Errors take priority and nothing else is written.
		/// Otherwise ALL_CALCULATION must be true. Then the header depends only on the mask, the
		/// loading section also needs CALC_128, and every later section also needs CALC_129 plus
		/// its own stored term.
		/// </summary>
		public override void WriteDocumentSection(RtfDocument document, CalculationResult data, int calculation)
		{
			// A result with errors produces only the error list, even when sections were
			// requested.
			if (data.HasErrors)
			{
				error(document, data);
			}
			else if (data.GetValue<bool>(CalculationTermList.ALL_CALCULATION, false))
			{
				// The general data header is gated by the mask alone, not by CALC_128.
				if ((calculation & GeneralDataFlag) == GeneralDataFlag)
                {
					header(document, data);
                }
				// CALC_128 defaults to false, so without it no section after the header is
				// written.
				if (data.GetValue<bool>(CalculationTermList.CALC_128, false))
				{
					if ((calculation & LoadingFlag) == LoadingFlag)
					{
						Calculate128(document, data);
					}

					// Расчет 129-133 слоев
					if (data.GetValue<bool>(CalculationTermList.CALC_129, false))
					{
						// The sections run in this fixed order whatever bits are set, so the
						// report layout does not depend on how the mask was built.
						if ((calculation & ConstructionFlag) == ConstructionFlag)
						{
							Calculate131(document, data);
						}
						if ((calculation & DeflectionFlag) == DeflectionFlag)
						{
							bool value;
							// Only the presence of CALC_130 is tested; the stored bool is not
							// examined. So a stored false still writes the section. The same holds
							// for each presence test below.
							if (data.TryGetValue(CalculationTermList.CALC_130, out value))
							{
								Calculate130(document, data);		
							}
						}
						if ((calculation & DisplacementFlag) == DisplacementFlag)
						{
							bool value;
							if (data.TryGetValue(CalculationTermList.CALC_133, out value))
							{
								Calculate133(document, data);		
							}
						}
						if ((calculation & BendFlag) == BendFlag)
						{
							bool value;
							if (data.TryGetValue(CalculationTermList.CALC_BEND, out value))
							{
								Calculate129(document, data);
							}
						}
						if ((calculation & BendStoneFlag) == BendStoneFlag) 
						{
							bool value;
							if (data.TryGetValue(CalculationTermList.CALC_82, out value))
							{
								Calculate82(document, data);		
							}
						}
						if ((calculation & StaticFlag) == StaticFlag)
						{
							bool value;
							if (data.TryGetValue(CalculationTermList.CALC_137, out value))
							{
								Calculate137(document, data);		
							}							
						}	
						if ((calculation & FrostFlag) == FrostFlag)
						{
							bool value;
							if (data.TryGetValue(CalculationTermList.CALC_136, out value))
							{
								Calculate136(document, data);		
							}
						}
						if ((calculation & DrainageFlag) == DrainageFlag)
						{
							string partial;
							// A stored partial-drainage text replaces all three drainage writers
							// with the drainage heading and that text.
							if (data.TryGetValue(CalculationTermList.PARTIAL_DRAINAGE_CALCULATION, out partial))
							{
								document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);
								document.AddLine(partial);
							}
							else
							{
								bool value;
								// The absorption, drainage and trench sections are checked
								// independently, so any combination of them can appear, in this
								// order.
								if (data.TryGetValue(CalculationTermList.CALC_256, out value))
								{
									Calculate256(document, data);
								}
								if (data.TryGetValue(CalculationTermList.CALC_135, out value))
								{
									Calculate135(document, data);
								}
								if (data.TryGetValue(CalculationTermList.CALC_307, out value))
								{
									Calculate307(document, data);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a new document, writes the requested sections into it, and passes it to the
		/// viewer form for display.
		/// </summary>
		public override void WriteResultSection(CalculationResult data, int calculation)
		{
			RtfDocument document = new RtfDocument();
			WriteDocumentSection(document, data, calculation);
			// The document is complete before it is shown, so the viewer receives the finished
			// report.
			RtfViewerForm.ShowDocument(document);
		}
	}
}
