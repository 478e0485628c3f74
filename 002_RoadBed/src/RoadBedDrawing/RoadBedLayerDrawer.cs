/*
 * Draws a road bed construction table into a DWG drawing. DrawRoadBed builds a drawer and calls
 * DrawCrossSection. That method first calls DrawConstructionHeader, which draws the two-row header
 * and returns the column sizes that every later position depends on. It then asks
 * GetDescribedLayer for one row of texts per layer and stacks the rows downward. Finally it lays
 * out the layer sketch in the construction column and adds border lines, footer texts (TSL and
 * safety factor, total price, wear layer note) and the sheet frame. The header texts are static
 * and come from resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using Elvora.Dwg.Layer;

using RoadBed.Calculations.Construction;
using RoadBed.Calculations;
using RoadBed.FoundationClasses;
using RoadBed.Properties;

using App.Reports.Drawing;
using Labels;

namespace RoadBedDrawing
{
	class RoadBedLayerDrawer : ResultDrawer
	{
		#region Const definitions
		private const int kMaxCryterieCount = 7;
		private const string kParagraph = "\\P";
		#endregion

		/// <summary>
		/// Texts for the first header row, filled by the static constructor; their positions map to
		/// the columns drawn by DrawConstructionHeader.
		/// </summary>
		static string[] iColumnHeaders;
		/// <summary>
		/// Sub-headers for the second header row: indices 0-2 sit under the modules header and
		/// indices 3-6 under the criteria header.
		/// </summary>
		static string[] iContstructionHeaders;

		private CalculationData iData
		{
			// An explicit cast, so a result that is not CalculationData throws
			// InvalidCastException.
			get { return (CalculationData)calculationResult; }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void DrawRoadBed(Elvora.Dwg.Drawing drawing, string description, CalculationResult result)
		{
			RoadBedLayerDrawer drawer = new RoadBedLayerDrawer(drawing, description, result);
			drawer.DrawCrossSection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static RoadBedLayerDrawer()
		{
			// The order of both arrays matters, because DrawConstructionHeader and
			// GetDescribedLayer address entries by index.
			iColumnHeaders = new string[]
			{
				Resources.sNumberVariant,
				Resources.sNumberLayer,
				Resources.sModulesColumns,
				Resources.sLayerHeightColumn,
				Resources.sConstructionColumn,
				Resources.sCryteriesColumn,
			};

			iContstructionHeaders = new string[]
			{
				Resources.sE1Column,
				Resources.sE2Column,
				Resources.sE3Column,
				Resources.sCryteriaColumn,
				Resources.sNeededValueColumn,
				Resources.sRealValueColumn,
				Resources.sStrengthFactorColumn,
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RoadBedLayerDrawer(Elvora.Dwg.Drawing drawing, string description, CalculationResult result)
			: base(drawing, description, result)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double[] DrawConstructionHeader(Elvora.Dwg.Drawing drawing, Vector3D location)
		{
			DwgMText[] tableHeadersMTexts = new DwgMText[iColumnHeaders.Length];
			double maxTableHeaderHeight = 0;
			for (int i = 0; i < iColumnHeaders.Length; ++i)
			{
				tableHeadersMTexts[i] = new DwgMText() { Height = 2.5, Position = new Vector3D(0, 0, 0), Content = iColumnHeaders[i], Rotation = 0 };
				// Headers 0 and 1 are drawn rotated and header 2 sits above the sub-headers, so
				// only headers from index 3 on set the first row's text height.
				if (i > 2)
					maxTableHeaderHeight = Math.Max(maxTableHeaderHeight, tableHeadersMTexts[i].Bounds.Height);
			}

			double maxParamsHeaderHeight = 0;
			DwgMText[] paramsHeadersMTexts = new DwgMText[iContstructionHeaders.Length];
			for (int i = 0; i < iContstructionHeaders.Length; ++i)
			{
				paramsHeadersMTexts[i] = new DwgMText() { Height = 2.5, Position = new Vector3D(0, 0, 0), Content = iContstructionHeaders[i], Rotation = 0 };
				maxParamsHeaderHeight = Math.Max(maxParamsHeaderHeight, paramsHeadersMTexts[i].Bounds.Height);
			}

			// The rotated headers 0 and 1 lay their width vertically, so the wider of them fixes
			// the total header height. That height is split between the two rows in proportion to
			// their text heights: a width of 30 with heights 5 and 10 gives columns[0] = 10 and
			// columns[1] = 20.
			double moduleWidth = Math.Max(tableHeadersMTexts[0].Bounds.Width, tableHeadersMTexts[1].Bounds.Width);
			double paramWidth = Math.Max(Math.Max(paramsHeadersMTexts[0].Bounds.Width, paramsHeadersMTexts[1].Bounds.Width),
				paramsHeadersMTexts[2].Bounds.Width);
			double maxCriteryColumnWidth = Math.Max(Math.Max(Math.Max(paramsHeadersMTexts[3].Bounds.Width,
				paramsHeadersMTexts[4].Bounds.Width), paramsHeadersMTexts[5].Bounds.Width), paramsHeadersMTexts[6].Bounds.Width);

			// columns layout: [0] and [1] are the heights of the upper and lower header rows. [2]
			// and [3] are the widths of the rotated columns. [4] is the modules group (three
			// sub-columns plus 10, at least its header width). [5] is the height column. [6] is
			// the construction column (at least 20). [7] is the criteria group (four sub-columns
			// plus 15). Slots [8]-[11] are overwritten below with quarters of [7].
			double[] columns = new double[12];
			columns[0] = moduleWidth * maxTableHeaderHeight / (maxTableHeaderHeight + maxParamsHeaderHeight);
			columns[1] = moduleWidth * maxParamsHeaderHeight / (maxTableHeaderHeight + maxParamsHeaderHeight);

			columns[2] = tableHeadersMTexts[0].Bounds.Height;
			columns[3] = tableHeadersMTexts[1].Bounds.Height;
			columns[4] = Math.Max(paramWidth * 3 + 10, tableHeadersMTexts[2].Bounds.Width);
			columns[5] = tableHeadersMTexts[3].Bounds.Width;
			columns[6] = Math.Max(tableHeadersMTexts[4].Bounds.Width, 20);
			columns[7] = Math.Max(maxCriteryColumnWidth * 4 + 15, tableHeadersMTexts[5].Bounds.Width);

			for (int i=0; i<columns.Length; ++i)
				columns[i] += 5;

			// Moves the origin to the bottom of the header. Header lines and texts are then placed
			// upward from here.
			location.Y -= columns[0] + columns[1];
			double nextColumnsOffset = 0;
			// level is the centre of the upper row; levelHeader is the centre of the full header
			// height. Headers 0, 1, 3 and 4 use levelHeader because they span both rows.
			double level = columns[1] + columns[0] * 0.5;
			double levelHeader = (columns[0] + columns[1]) * 0.5;

			// Header i uses columns[i + 2] as its width. Its left divider runs the full header
			// height, and its text is centred by advancing half the width before placing the text
			// and half after.
			for (int i = 0; i < tableHeadersMTexts.Length; ++i)
			{
				DwgLine line = new DwgLine();
				line.StartPoint = location + new Vector3D(nextColumnsOffset, level + columns[0] * 0.5, 0);
				line.EndPoint = location + new Vector3D(nextColumnsOffset, 0, 0);
				AddEntity(line);

				DwgMText text = tableHeadersMTexts[i];

				nextColumnsOffset += columns[i + 2] * 0.5;

				text.Position = location + new Vector3D(nextColumnsOffset, i == 0 || i == 1 || i == 3 ||
					i == 4 ? levelHeader : level, 0);
				text.AttachmentPoint = AttachmentPoint.MiddleCenter;

				if (i == 0 || i == 1)
					text.Rotation = Math.PI * 0.5;

				nextColumnsOffset += columns[i + 2] * 0.5;

				AddEntity(text);
			}

			DwgLine line1 = new DwgLine();
			line1.StartPoint = location + new Vector3D(0, level + columns[0] * 0.5, 0);
			line1.EndPoint = location + new Vector3D(nextColumnsOffset, level + columns[0] * 0.5, 0);
			AddEntity(line1);


			// half is the centre of the lower row. Drawing restarts at the left edge of the
			// modules group, after the two rotated columns, with a line separating it from the
			// sub-headers.
			double half = columns[1] * 0.5;
			nextColumnsOffset = columns[2] + columns[3];
			DwgLine lineParam = new DwgLine();
			lineParam.StartPoint = location + new Vector3D(nextColumnsOffset, half * 2, 0);
			lineParam.EndPoint = location + new Vector3D(nextColumnsOffset + columns[4], half * 2, 0);
			AddEntity(lineParam);

			// Sub-headers 0-2 share columns[4] in thirds, and 3-6 share columns[7] in quarters.
			// Those quarters are stored into columns[8]-[11] so the rows use the same widths. No
			// divider is drawn before sub-headers 0 and 3, because the first loop already drew
			// those group edges.
			int currentIndex = 8;
			for (int i = 0; i < paramsHeadersMTexts.Length; ++i)
			{
				DwgMText text = paramsHeadersMTexts[i];
				if (i > 0 && i != 3)
				{
					DwgLine line = new DwgLine();
					line.StartPoint = location + new Vector3D(nextColumnsOffset, half * 2, 0);
					line.EndPoint = location + new Vector3D(nextColumnsOffset, 0, 0);
					AddEntity(line);
				}

				double criteryHalf;
				if (i > 2)
				{
					criteryHalf = columns[7] / (double)4;
					columns[currentIndex++] = criteryHalf;
				}
				else
					criteryHalf = columns[4] / 3.0;

				criteryHalf *= 0.5;
				nextColumnsOffset += criteryHalf;

				text.Position = location + new Vector3D(nextColumnsOffset, half, 0);
				text.AttachmentPoint = AttachmentPoint.MiddleCenter;

				nextColumnsOffset += criteryHalf;
				// After the third module sub-header, the offset skips the height and construction
				// columns, and the row separator is drawn above the criteria sub-headers.
				if (i == 2)
				{
					nextColumnsOffset += columns[5] + columns[6];
					DwgLine lineCriteryParam = new DwgLine();
					lineCriteryParam.StartPoint = location + new Vector3D(nextColumnsOffset, half * 2, 0);
					lineCriteryParam.EndPoint = location + new Vector3D(nextColumnsOffset + columns[7], half * 2, 0);
					AddEntity(lineCriteryParam);
				}
					
				AddEntity(text);
			}

			// Right border and bottom line of the header, ending at the final offset of the
			// sub-header walk.
			DwgLine line2 = new DwgLine();
			line2.StartPoint = location + new Vector3D(nextColumnsOffset, level + columns[0] * 0.5, 0);
			line2.EndPoint = location + new Vector3D(nextColumnsOffset, 0, 0);
			AddEntity(line2);

			DwgLine line3 = new DwgLine();
			line3.StartPoint = location + new Vector3D(0, 0, 0);
			line3.EndPoint = location + new Vector3D(nextColumnsOffset, 0, 0);
			AddEntity(line3);

			return columns;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string[] GetDescribedLayer(IList<MaterialParametersLayer> layers, IList<ResultCalculationItem> cryteria, int index)
		{
			MaterialParametersLayer layer = layers[index];

			// Seven cells: [0] layer number, [1] caption, [2] height, [3] criteria with their
			// factor, [4] minimum value, [5] real value, [6] Kpr. These match the seven positions
			// in DrawCrossSection.
			string[] items = new string[iColumnHeaders.Length + 1];
			items[0] = (index + 1).ToString();

			// The last layer shows the sum of the two kKsHeight values instead of its own height.
			// A missing value counts as 0.
			if (index == layers.Count - 1)
			{
				double totalHeight = iData.GetValue<double>(CalculationDataKeys.kKsHeight, 0.0) +
					iData.GetValue<double>(CalculationDataKeys.kKsHeight2, 0.0);

				items[2] = string.Format(Resources.sTotalHeight, ValueConverter.FloatToStr(totalHeight, 0));

			}
			else
			{
				if (layer.Material is RoadBed.Calculations.Materials.RoadBedGeosynthetics)
					items[2] = string.Empty;
				else
				{
					items[2] = ValueConverter.FloatToStr(layer.Height, 0);
					// For the first layer, unless NoWearSlab is set, the cell shows its height
					// plus the wear layer height, then its own height with " su" on a second line:
					// height 20 with kKsHeight 5 gives "25", then "20 su".
					if (index == 0)
					{
						ConstructionOptions options = iData.GetValue(CalculationDataKeys.kConstructionOptions, ConstructionOptions.None);
						if ((options & ConstructionOptions.NoWearSlab) != ConstructionOptions.NoWearSlab)
						{
							double wearLayerheight = iData.GetValue<double>(CalculationDataKeys.kKsHeight, 0);
							items[2] = ValueConverter.FloatToStr(layer.Height + wearLayerheight, 0) +
								Environment.NewLine + ValueConverter.FloatToStr(layer.Height, 0) + " su";
						}
					}

				}
			}

			StringBuilder captionBuilder = new StringBuilder();
			captionBuilder.Append(layer.Caption.Replace(Environment.NewLine, " "));
			captionBuilder.Append(" - ");

			double p, c, h;
			// The e1/e2/e3 values are appended only when Ep, Ecom and H are all present and not
			// all equal. Note the order: e1 is Ecom, e2 is H and e3 is Ep. Otherwise the caption
			// ends with " - ".
			if (layer.TryGetValue(ConstructionLayer.ParameterType.Ep, out p) &&
				layer.TryGetValue(ConstructionLayer.ParameterType.Ecom, out c) &&
				layer.TryGetValue(ConstructionLayer.ParameterType.H, out h) &&
				(ValueConverter.CompareValue(p, c) != 0 || ValueConverter.CompareValue(p, h) != 0||
				ValueConverter.CompareValue(c, h) != 0))
					captionBuilder.AppendFormat("e1 = {0} Mpa,  e2 = {1} Mpa,  e3 = {2} Mpa", ValueConverter.FloatToStr(c, 2),
						ValueConverter.FloatToStr(h, 2), ValueConverter.FloatToStr(p, 2));
			
			items[1] = captionBuilder.ToString().Replace(Environment.NewLine, "\\P");

			StringBuilder bldCryteries = new StringBuilder();
			StringBuilder bldHarms = new StringBuilder();
			StringBuilder bldRealHarms = new StringBuilder();
			StringBuilder bldKprtrs = new StringBuilder();

			// Each criterion for this layer adds one line to all four builders, so their lines
			// stay aligned across the cells.
			for (int i = 0; i < cryteria.Count; ++i)
			{
				ResultCalculationItem item = cryteria[i];
				if (item.LayerIndex == index)
				{
					if (bldCryteries.Length > 0)
						bldCryteries.Append("\\P");

					bldCryteries.Append(ReportLabels.ReportSectionName(item.Cryteria));
					bldCryteries.Append(": ");
					bldCryteries.AppendFormat(Resources.sKprtrDrawer, item.Kprtr);

					if (bldHarms.Length > 0)
						bldHarms.Append("\\P");

					bldHarms.Append(item.MinValue);

					if (bldRealHarms.Length > 0)
						bldRealHarms.Append("\\P");

					bldRealHarms.Append(item.RealValue);

					if (bldKprtrs.Length > 0)
						bldKprtrs.Append("\\P");

					bldKprtrs.Append(item.Kpr);
				}
			}

			items[3] = bldCryteries.ToString();
			items[4] = bldHarms.ToString();
			items[5] = bldRealHarms.ToString();
			items[6] = bldKprtrs.ToString();

			// Every cell that ends up empty is replaced by "#", including a geosynthetic layer's
			// height and a layer with no criteria.
			for (int i = 0; i < items.Length; ++i)
				if (items[i].Length == 0)
					items[i] = "#";

			return items;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DrawCrossSection()
		{
			// Starts 5 units in from the sheet's top-left corner. Rows begin below both header
			// rows.
			Vector3D location = new Vector3D(5, sheetHeight - 5, 0);
			double[] columns = DrawConstructionHeader(drawing, location);
			location.Y -= (columns[0] + columns[1]);

			List<MaterialParametersLayer> layers = iData.GetValue<List<MaterialParametersLayer>>(CalculationDataKeys.kConstructionLayers);
			IList<ResultCalculationItem> cryteries = iData.GetValue<List<ResultCalculationItem>>(CalculationDataKeys.kConstructionCryteries);

			// If either list is missing, only the header is drawn: no rows, footer or sheet frame.
			if (layers != null && cryteries != null)
			{
				// Row cell j goes under a header column. The number goes under columns[3], the
				// caption under the modules group, the height under columns[5], and the criteria
				// cells under columns[8]-[11]. The construction column columns[6] is skipped to
				// leave room for the sketch.
				double[] widthes = new double[7];
				widthes[0] = columns[3];
				widthes[1] = columns[4];
				widthes[2] = columns[5];
				widthes[3] = columns[8];
				widthes[4] = columns[9];
				widthes[5] = columns[10];
				widthes[6] = columns[11];

				double[] pos = new double[7];
				// Each cell starts 2.5 inside its column; dividers are drawn at pos - 2.5.
				pos[0] = columns[2] + 2.5;
				pos[1] = pos[0] + widthes[0];
				pos[2] = pos[1] + widthes[1];
				pos[3] = pos[2] + widthes[2] + columns[6];
				pos[4] = pos[3] + widthes[3];
				pos[5] = pos[4] + widthes[4];
				pos[6] = pos[5] + widthes[5];

				// minHeight is the running bottom of the rows, growing negative downward. Each row
				// starts 2.5 below the previous bottom and ends 2.5 below its tallest wrapped
				// text: bottom -10 with a tallest text of 7 places texts at -12.5 and moves the
				// bottom to -22.
				double minHeight = 0;
				double price = 0;
				for (int i = 0; i < layers.Count; ++i)
				{
					double prevHeight = minHeight;

					string[] texts = GetDescribedLayer(layers, cryteries, i);

					minHeight -= 2.5;
					for (int j = 0; j < texts.Length; ++j)
					{
						DwgMText caption = new DwgMText();
						caption.Height = 2.5;
						caption.Content = texts[j];
						caption.Position = location + new Vector3D(pos[j], minHeight, 0);
						// Subtracting 5 leaves a 2.5 margin on each side of the text.
						caption.RectangleWidth = widthes[j] - 5;
						AddEntity(caption);
						prevHeight = Math.Min(prevHeight, minHeight - caption.Bounds.Height - 2.5);
					}
					minHeight = prevHeight;

					double layerPrice;
					// Only layers that have a Price parameter add to the total.
					if (layers[i].TryGetValue(ConstructionLayer.ParameterType.Price, out layerPrice))
						price += layerPrice;
				}

				isDimensioned = false;
				columnOffset = columns[6] - 5;
				double bottom, layersExtent;
				// The sketch goes into the construction column, from its left edge, over the rows'
				// height. The bottom value it returns is replaced right after, so the table ends
				// 7.5 below the last row, leaving a strip for the footer texts at bottom + 5.
				LayoutLayers(location.Pos + new Vector2D(pos[3] - columns[6], -2.5), layers, 
					Math.Abs(minHeight + 5), out bottom, out layersExtent);

				bottom = minHeight - 7.5;
				// The left, right and construction-column borders run to the table bottom. The
				// other column dividers stop at the last row.
				AddLine(location.Pos + new Vector2D(0, 0), location.Pos + new Vector2D(0, bottom));
				AddLine(location.Pos + new Vector2D(pos[pos.Length - 1] + widthes[widthes.Length - 1] - 2.5, 0), 
					location.Pos + new Vector2D(pos[pos.Length - 1] + widthes[widthes.Length - 1] - 2.5, bottom));
				AddLine(location.Pos + new Vector2D(pos[3] - columns[6] - 2.5, 0), location.Pos + new Vector2D(pos[3] - columns[6] - 2.5, bottom));

				AddLine(location.Pos + new Vector2D(0, minHeight), location.Pos + new Vector2D(pos[pos.Length - 1] + widthes[widthes.Length - 1] - 2.5, minHeight));
				AddLine(location.Pos + new Vector2D(0, bottom), location.Pos + new Vector2D(pos[pos.Length - 1] + widthes[widthes.Length - 1] - 2.5, bottom));

				for (int j = 0; j < pos.Length; ++j)
					AddLine(location.Pos + new Vector2D(pos[j] - 2.5, 0), location.Pos + new Vector2D(pos[j] - 2.5, minHeight));

				DwgMText mtext = new DwgMText();
				mtext.Height = 2.5;
				mtext.Content = caption;
				// The caption is rotated into the first column and centred on the rows' height.
				mtext.Position = location + new Vector3D(columns[2] * 0.5, minHeight * 0.5, 0);
				mtext.AttachmentPoint = AttachmentPoint.MiddleCenter;
				mtext.Rotation = Math.PI * 0.5;
				AddEntity(mtext);

				mtext = new DwgMText();
				mtext.Height = 2.5;
				mtext.Content = string.Format(Resources.sTslAndSafetyFactor, iData.GetValue<int>(CalculationDataKeys.kTSL).ToString(), 
					ValueConverter.FloatToStr(iData.GetValue<double>(CalculationDataKeys.kGammaN, 0), 2));
				mtext.Position = location + new Vector3D(pos[1], bottom + 5, 0);
				AddEntity(mtext);

				mtext = new DwgMText();
				mtext.Height = 2.5;
				mtext.Content = string.Format(Resources.sPriceDrawer, ValueConverter.FloatToStr(price, 1));
				mtext.Position = location + new Vector3D(pos[3] - columns[6], bottom + 5, 0);
				AddEntity(mtext);

				// The wear layer note uses the first layer's height and appears only when
				// NoWearSlab is not set, matching the first row's height cell.
				if (layers.Count > 0)
				{
					ConstructionOptions options = iData.GetValue(CalculationDataKeys.kConstructionOptions, ConstructionOptions.None);
					if ((options & ConstructionOptions.NoWearSlab) != ConstructionOptions.NoWearSlab)
					{
						mtext = new DwgMText();
						mtext.Height = 2.5;
						mtext.Content = string.Format(Resources.sDrawingWearLayer, layers[0].Height);
						mtext.Position = location + new Vector3D(0, bottom - 3, 0);
						AddEntity(mtext);
					}
				}

				DrawSheetFrame();
			}
		}
	}
}
