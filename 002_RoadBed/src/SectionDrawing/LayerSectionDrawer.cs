/*
 * Draws a road-bed layer section onto a DWG drawing from a calculation result: a caption table for
 * the layers and a results table with one row per layer. Render builds the drawer and calls
 * DrawTable. DrawTable reads the layer list and measures row heights with GetMaxCaptionWidth
 * before drawing, because that call fills widthLayerResult, which DrawResultTable and
 * DrawCaptionColumn index by layer. DrawVerticalLines fills points with each column's left X.
 * Later methods read those X values through the column constants and LabelTable keys, so the
 * header must be drawn before any row.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Materials;
using Elvora.Cad.Foundation;
using Elvora.Dwg.Entities;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations;
using App.Reports.Drawing;
using Labels;

namespace SectionDrawing
{
    internal partial class LayerSectionDrawer : ResultDrawer
    {
        /// <summary>
        /// Column indexes into points and columnWidth, also used as LabelTable keys, so each cell's
        /// key picks the column it is drawn in.
        /// </summary>
        private const int iPrimary = 0x0;
        private const int iSecondary = 0x1;

        private const int iCryteria = 0x2;
        private const int iHeight = 0x3;
        private const int iMiminalValue = 0x4;
        private const int iSuppliedValue = 0x5;
        private const int iLoss = 0x6;
        private const int iModulus = 0x7;
        /// <summary>
        /// One row height per layer, appended in layer order by GetMaxCaptionWidth and read back by
        /// layer index when the rows are drawn.
        /// </summary>
        private List<double> widthLayerResult;

        private string[] columnsTitle;
        private double[] columnWidth;
        private double parametersX;
        private double columnsX;
        private double marginValue;
        private double captionX;
        private double heightOffsetText;
        private double wearLayerWidthOffset;
        private double wearLayerHatchOffset;

        /// <summary>
        /// The constructor Render calls (it was missing). The sheet layout fields above (column titles and widths,
        /// margins, offsets) were set by the lost constructor body and are not reconstructed here.
        /// </summary>
        public LayerSectionDrawer(Elvora.Dwg.Drawing drawing, string caption, CalculationResult result)
            : base(drawing, caption, result)
        {
            // Both lists start empty so that list position equals column index (points) and layer
            // index (widthLayerResult).
            points = new List<Vector2D>();
            widthLayerResult = new List<double>();
        }

        #region drawing
        /// <summary>
        /// With no layer list in the result nothing is drawn, not even the sheet frame.
        /// </summary>
        private void DrawTable()
        {
            List<MaterialParametersLayer> layers = calculationResult.GetValue<List<MaterialParametersLayer>>(ParamName.Layers, null);

            List<string> resultName;
            if (layers != null)
            {
                DrawSheetFrame();

                resultName = new List<string>();
                for (int i = 0; i < layers.Count; ++i)
                {
                    resultName.Add(layers[i].Caption);
                }

                // The returned value is the margin plus the sum of all row heights.
                // DrawCaptionTable uses it to size the dimension and to place the bottom of the
                // outer border.
                double maxWidth = GetMaxCaptionWidth(resultName);
                double yHeightTable = 0.0;
                DrawCaptionTable(layers, maxWidth, out yHeightTable);

                DrawResultTable(layers, yHeightTable);
            }

        }

        /// <summary>
        /// Draws the title band, the stacked layer captions with their underlines, a thickness
        /// dimension, an optional geosynthetic note and the outer border. It returns through
        /// yHeightTable the Y where the results table starts.
        /// </summary>
        private void DrawCaptionTable(List<MaterialParametersLayer> layers, double widthParam, out double yHeightTable)
        {
            yHeightTable = 0;

            List<string> layersName = new List<string>();
            for (int i = 0; i < layers.Count; ++i)
            {
                layersName.Add(layers[i].Caption);
            }

            double x1 = captionX;
            double y1 = sheetHeight - marginValue;

            // The last columnWidth entry is the full table width; DrawVerticalLines treats only
            // the entries before it as columns.
            AddLine(new Vector2D(0.0, y1), new Vector2D(columnWidth[columnWidth.Length - 1], y1));

            DwgMText wearTitle = CreateText(0, sheetHeight, columnWidth[columnWidth.Length - 1], marginValue, caption);
            wearTitle.AttachmentPoint = AttachmentPoint.MiddleCenter;
            AddEntity(wearTitle);

            // Captions start 5 units below the title band's bottom line.
            y1 -= 5;

            double testSize = 0;
            double y2 = 0;

            List<double> layerPerm = new List<double>();
            for (int i = 0; i < layersName.Count; ++i)
            {
                double heighLayer = 0;
                // DrawCaption moves y1 down for the next caption and reports the caption's width
                // and the Y of its underline.
                DrawCaption(x1, y1, layersName[i],
                       out testSize, out y1, out heighLayer);
                layerPerm.Add(heighLayer);
                // y2 keeps the widest caption so that every underline spans the same width.
                if (y2 < testSize)
                {
                    y2 = testSize;
                }
            }

            for (int i = 0; i < layerPerm.Count; ++i)
            {
                Vector2D pt1 = new Vector2D(x1, layerPerm[i]);
                Vector2D pt2 = new Vector2D(x1 + y2, layerPerm[i]);
                AddLine(pt1, pt2);
            }

            // The results table starts 10 units below where the next caption would have gone.
            yHeightTable = y1 - 10;
            if (layerPerm.Count > 0)
            {
                // Vertical line from the last underline down to the top of the dimension.
                AddLine(new Vector2D(x1, layerPerm[layerPerm.Count - 1]), new Vector2D(x1, yHeightTable - 5));
            }

            Vector2D pointTextParam = new Vector2D(parametersX, yHeightTable - 5);

            double tableHeight = 0;
            double layersHeight = 0;
            // LayoutLayers returns the bottom Y of the layer layout in tableHeight and the total
            // thickness in layersHeight. The dimension below spans that height and shows the
            // thickness to one decimal.
            LayoutLayers(pointTextParam, layers, widthParam - 10, out tableHeight, out layersHeight);
            string strPointTextParam = ValueConverter.FloatToStr(layersHeight, 1);

            double shelfError = 5;
            double shelfErrorParam = parametersX + columnOffset;
            double testY = yHeightTable - 5;
            DwgDimensionAligned paramCaption = new DwgDimensionAligned();

            paramCaption.BasePoint1 = new Vector2D(shelfErrorParam, testY);
            paramCaption.BasePoint2 = new Vector2D(shelfErrorParam, tableHeight);
            paramCaption.UpperPoint1 = new Vector2D(shelfErrorParam + shelfError, testY);
            paramCaption.UpperPoint2 = new Vector2D(shelfErrorParam + shelfError, tableHeight);

            paramCaption.Arrowhead1Type = AcDimArrowheadType.Oblique;
            paramCaption.Arrowhead2Type = AcDimArrowheadType.Oblique;

            paramCaption.TextOverride = strPointTextParam;
            AddEntity(paramCaption);

            double value = 0;
            // The note is drawn only when the result holds a geosynthetic percentage: a leader at
            // x = 40, rising 5 units below the table top to 10 units above it, then a 30-unit
            // shelf to the left with the text just above it.
            if (calculationResult.TryGetValue<double>(ParamName.PercentageOfEffectiveStrongGeosynthetic, out value))
            {
                double x = 40;
                double offsetDown = 10;
                double y = yHeightTable;

                AddLine(new Vector2D(x, yHeightTable - shelfError), new Vector2D(x, y + offsetDown));
                AddLine(new Vector2D(x - 30, y + offsetDown), new Vector2D(x, y + offsetDown));

                DwgMText warningText = CreateText(x - 30, y + offsetDown + 2.75, 30, 2.5, String.Concat(RoadBed.Properties.Resources.sStegeosEffectivePercentage, ValueConverter.FloatToStr(value, 2), '%'));
                warningText.AttachmentPoint = AttachmentPoint.MiddleCenter;
                AddEntity(warningText);
            }

            // Outer border: left edge, top edge, bottom edge at yHeightTable - widthParam, and
            // right edge at the full table width.
            AddLine(new Vector2D(0, yHeightTable - widthParam), new Vector2D(0, sheetHeight));
            AddLine(new Vector2D(0, sheetHeight), new Vector2D(columnWidth[columnWidth.Length - 1], sheetHeight));

            AddLine(new Vector2D(0, yHeightTable - widthParam), new Vector2D(columnWidth[columnWidth.Length - 1], yHeightTable - widthParam));
            AddLine(new Vector2D(columnWidth[columnWidth.Length - 1], yHeightTable - widthParam), new Vector2D(columnWidth[columnWidth.Length - 1], sheetHeight));
        }

        /// <summary>
        /// Places one caption 2 units right of x and 0.2 above y at text height 2.5 and draws a
        /// short vertical tick below it. For example, with y = 100 and a line spacing of 4,
        /// heightLayer is 97.5, the tick runs from 97.5 to 93.5, and the next caption starts at y =
        /// 96.
        /// </summary>
        private void DrawCaption(double x, double y, string layerCaption,
                                                     out double size,
                                                     out double heightForNextIteration,
                                                     out double heightLayer)
        {
            double textOffsetX = 2;
            DwgMText mText = new DwgMText();
            mText.Style = drawing.ActiveStyle;
            mText.Height = 2.5;
            mText.Position = new Vector3D(x + textOffsetX, y + 0.2, 0);
            mText.Content = layerCaption;
            // Width is read from the text bounds plus 3 units of padding, 2 on the left and 1 on
            // the right.
            size = mText.Bounds.Width + textOffsetX * 1.5;

            AddEntity(mText);

            double spacingBetweenLines = mText.SpacingBetweenLines;
            heightLayer = y - mText.Height;
            Vector2D startPoint = new Vector2D(x, heightLayer);

            heightForNextIteration = y - mText.Height - spacingBetweenLines;
            Vector2D endPoint = new Vector2D(x, heightForNextIteration);
            // The text height is added back, so the next caption moves down by only the line
            // spacing.
            heightForNextIteration += mText.Height;

            AddLine(startPoint, endPoint);
        }

        /// <summary>
        /// Draws the header row at the given Y, then one row per layer whose height comes from
        /// widthLayerResult, then the column lines and an optional wear-layer note.
        /// </summary>
        private void DrawResultTable(List<MaterialParametersLayer> layers, double height)
        {
            double heightResultValue = marginValue;
            DrawVerticalLines(height, heightResultValue);

            double left = points[iPrimary].X;
            // The table runs from the first column's left edge to the right edge of column
            // iModulus. This needs points to hold at least eight entries after DrawVerticalLines.
            double right = points[iModulus].X + columnWidth[iModulus];

            Vector2D linePoint1 = new Vector2D(left, height);
            Vector2D linePoint2 = new Vector2D(right, height);
            AddLine(linePoint1, linePoint2);

            double startLayer = height - heightResultValue;

            List<ResultCalculationItem> criterName = calculationResult.GetValue<List<ResultCalculationItem>>(ParamName.ResultsResult, null);

            double endLayer = startLayer;

            for (int i = 0; i < layers.Count; ++i)
            {
                MaterialParametersLayer layer = layers[i];

                linePoint1 = new Vector2D(left, endLayer);
                linePoint2 = new Vector2D(right, endLayer);
                AddLine(linePoint1, linePoint2);

                LabelTable wLayer = CaptionLayerFill(layers[i], i + 1,
                                                             (i == layers.Count - 1) && ((layer.Material is RoadBedNotLinkedGround) || (layer.Material is RoadBedLinkedGround)));
                // Results are matched by the 0-based layer index, while the row number shown is i
                // + 1.
                LabelTable cLayer = CaptionCriterResultFill(criterName, i);
                double layerHeight = widthLayerResult[i];

                HatchPattern hatch = null;
                // A hatch is looked up only when the material names one; DrawCaptionColumn skips
                // the fill when hatch is null.
                if (!string.IsNullOrEmpty(layer.Material.Hatch))
                {
                    hatch = HatchPatternManager.Current.Search(layer.Material.Hatch);
                }

                DrawLayerCaption(endLayer, layerHeight, wLayer, cLayer, i, hatch);

                // Rows grow downward, so each row's top is the previous row's bottom.
                endLayer -= layerHeight;
            }

            linePoint1 = new Vector2D(left, endLayer);
            linePoint2 = new Vector2D(right, endLayer);
            AddLine(linePoint1, linePoint2);

            // Column separators are drawn once over the full height of all rows rather than row by
            // row.
            for (int i = 0; i < points.Count; ++i)
            {
                linePoint1 = new Vector2D(points[i].X, startLayer);
                linePoint2 = new Vector2D(points[i].X, endLayer);
                AddLine(linePoint1, linePoint2);
            }

            linePoint1 = new Vector2D(right, startLayer);
            linePoint2 = new Vector2D(right, endLayer);
            AddLine(linePoint1, linePoint2);

            if (layers.Count > 0)
            {
                ConstructionOptions constructOption = calculationResult.GetValue<ConstructionOptions>(ParamName.ConstructionOption, ConstructionOptions.Undefined);
                // The wear-layer note is drawn only when the OptionsWearLayerWidthNotZero flags
                // are not all set; the same test in CaptionLayerFill adds the wear layer width to
                // the first row.
                if ((constructOption & ConstructionOptions.OptionsWearLayerWidthNotZero) != ConstructionOptions.OptionsWearLayerWidthNotZero)
                {
                    // Average row step, negative because rows run downward. With a start of 200,
                    // an end of 170 and 3 layers it is -10, so the note is placed at Y 169, just
                    // below the last line.
                    double ofssetHetArrow = (endLayer - startLayer) / layers.Count;
                    DwgMText arrowValueText = CreateText(left, endLayer + ofssetHetArrow * 0.1, right - left, ofssetHetArrow, String.Format(RoadBed.Properties.Resources.sDrawingWearLayer, layers[0].Height));
                    arrowValueText.AttachmentPoint = AttachmentPoint.TopLeft;
                    AddEntity(arrowValueText);
                }
            }

        }

        /// <summary>
        /// Draws the header cells left to right from columnsX, recording each cell's top-left point
        /// in points. For example, with columnsX = 10 and widths 15 and 20, the points are at X 10,
        /// 25 and 45.
        /// </summary>
        private void DrawVerticalLines(double y, double height)
        {
            double x = columnsX;
            Vector2D top;
            Vector2D bottom;
            // The last columnWidth entry is the whole table width, so it gets no header cell.
            for (int i = 0; i < columnWidth.Length - 1; ++i)
            {
                top = new Vector2D(x, y);
                bottom = new Vector2D(x, y - height);
                points.Add(top);
                AddLine(top, bottom);

                DwgMText columnTitle = CreateText(top.X, top.Y, columnWidth[i], height, columnsTitle[i]);
                columnTitle.AttachmentPoint = AttachmentPoint.MiddleCenter;
                AddEntity(columnTitle);

                x += columnWidth[i];
            }

            // Closing right edge of the last header cell.
            top = new Vector2D(x, y);
            bottom = new Vector2D(x, y - height);
            AddLine(top, bottom);
        }

        /// <summary>
        /// Builds the layer cells: the 1-based row number, the layer caption, the thickness to one
        /// decimal and Modul_y to two decimals.
        /// </summary>
        private LabelTable CaptionLayerFill(MaterialParametersLayer layer, int index, bool noDrawSize)
        {
            LabelTable layerCaption = new LabelTable(iPrimary, iSecondary, iCryteria, iModulus, iPrimary);
            layerCaption.SetTitle(index.ToString());
            layerCaption.SetUnit(layer.Caption);

            //IsGeosynthetic
            if ((!(layer.Material is RoadBedGeosynthetics)) || (noDrawSize))
            {
                double heightRes = layer.Height;
                layerCaption.SetNote(ValueConverter.FloatToStr(heightRes, 1));

                // Only the first row includes the wear layer. With a height of 8 and a wear layer
                // width of 2 the note reads "10.0(8.0+)".
                if (index == 1)
                {
                    ConstructionOptions constructOption = calculationResult.GetValue<ConstructionOptions>(ParamName.ConstructionOption, ConstructionOptions.Undefined);
                    if ((constructOption & ConstructionOptions.OptionsWearLayerWidthNotZero) != ConstructionOptions.OptionsWearLayerWidthNotZero)
                    {
                        double wearLayer = calculationResult.GetValue<double>(ParamName.WearLayerWidth, 0);
                        heightRes += wearLayer;
                        layerCaption.SetNote(ValueConverter.FloatToStr(heightRes, 1) + '(' + ValueConverter.FloatToStr(layer.Height, 1) + "+)");
                    }
                }
            }

            double modulY = 0.0;
            layer.TryGetValue(ItemType.Modul_y, out modulY);
            layerCaption.SetSource(ValueConverter.FloatToStr(modulY, 2));
            return layerCaption;
        }

        /// <summary>
        /// Gathers the results whose LayerIndex equals index and stacks them as lines in four
        /// cells: criterion name, minimum, actual value and Kpr. It returns null when the list is
        /// null or no result matches, and callers then draw no result cells.
        /// </summary>
        private LabelTable CaptionCriterResultFill(List<ResultCalculationItem> calcValue, int index)
        {
            LabelTable resultCaption = null;
            List<ResultCalculationItem> resultForLayer = null;

            if (calcValue != null)
            {
                resultForLayer = new List<ResultCalculationItem>();
                for (int i = 0; i < calcValue.Count; ++i)
                {
                    if (calcValue[i].LayerIndex == index)
                    {
                        resultForLayer.Add(calcValue[i]);
                    }
                }

                if (resultForLayer.Count > 0)
                {
                    resultCaption = new LabelTable(iHeight, iMiminalValue, iSuppliedValue, iLoss, iPrimary);
                    for (int i = 0; i < resultForLayer.Count; ++i)
                    {
                        // Each matching result adds one line to every cell, so the lines in the
                        // four cells stay aligned.
                        resultCaption.SetTitle(resultCaption.GetTitle() +
                                                 ReportLabels.ReportSectionName(resultForLayer[i].Cryteria) +
                                                 RoadBed.Properties.Resources.sNewLine);

                        resultCaption.SetUnit(resultCaption.GetUnit() + resultForLayer[i].MinValue + RoadBed.Properties.Resources.sNewLine);
                        resultCaption.SetNote(resultCaption.GetNote() + resultForLayer[i].RealValue + RoadBed.Properties.Resources.sNewLine);
                        resultCaption.SetSource(resultCaption.GetSource() + resultForLayer[i].Kpr + RoadBed.Properties.Resources.sNewLine);
                    }
                }
            }
            return resultCaption;
        }

        /// <summary>
        /// Either table may be null, and a null table just leaves its cells empty.
        /// </summary>
        private void DrawLayerCaption(double startHeigth, double layerHeigth, LabelTable layerValue, LabelTable resultValue, int index, HatchPattern hatch)
        {
            if (layerValue != null)
            {
                DrawCaptionColumn(startHeigth, layerHeigth, layerValue, index, hatch);
            }

            if (resultValue != null)
            {
                DrawValueColumn(startHeigth, layerHeigth, resultValue);
            }
        }

        /// <summary>
        /// Draws each non-null cell centred in its column and row. The layer caption cell
        /// (iSecondary) is narrowed to make room for a hatch sample on its left.
        /// </summary>
        private void DrawCaptionColumn(double yStart, double rowHeigth, LabelTable value, int num, HatchPattern hatch)
        {
            foreach (KeyValuePair<int, string> item in value)
            {
                if (item.Value != null)
                {
                    double x = 0;
                    double width = 0;
                    x = points[item.Key].X;
                    width = columnWidth[item.Key];
                    if (item.Key == iSecondary)
                    {
                        // The narrowed width leaves room for the sample plus a margin on each
                        // side, the same amount GetMaxCaptionWidth uses when wrapping the caption
                        // text.
                        double offset = wearLayerWidthOffset + 2 * wearLayerHatchOffset;
                        x = x + offset;
                        width = width - offset;

                        DwgHatch hatchColumn = new DwgHatch();
                        PolylineBoundaryPath hatchBoundary = new PolylineBoundaryPath();

                        double heightHatch = yStart - wearLayerHatchOffset;
                        double xHatch = points[item.Key].X + wearLayerHatchOffset;
                        // When the row is taller than that offset, the sample is centred
                        // vertically. With a row of 20 and a sample of 6, its top sits 7 below
                        // yStart. Otherwise it hangs one margin below the row top.
                        if (widthLayerResult[num] > offset)
                        {
                            heightHatch = yStart - (widthLayerResult[num] - heightOffsetText) / 2;
                        }

                        Vector2D[] vect = new Vector2D[4];
                        vect[0] = new Vector2D(xHatch, heightHatch);
                        vect[1] = new Vector2D(xHatch + wearLayerWidthOffset, heightHatch);
                        vect[2] = new Vector2D(xHatch + wearLayerWidthOffset, heightHatch - heightOffsetText);
                        vect[3] = new Vector2D(xHatch, heightHatch - heightOffsetText);
                            
                        DwgPolyline borderLine = new DwgPolyline();

                        for (int i = 0; i < vect.Length; ++i)
                        {
                            hatchBoundary.Add(new BugleVector2D(vect[i]));
                            borderLine.Add(new BugleVector2D(vect[i]));
                        }
                        // Repeating the first vertex closes the boundary.
                        hatchBoundary.Add(new BugleVector2D(vect[0]));
                        borderLine.Add(new BugleVector2D(vect[0]));
                        hatchColumn.BoundaryPath.Add(hatchBoundary);
                        // Without a pattern only the sample's outline is drawn.
                        if (hatch != null)
                        {
                            hatchColumn.Pattern = hatch;
                            hatchColumn.PatternScale = 0.2;
                            AddEntity(hatchColumn);
                        }
                        AddEntity(borderLine);
                    }

                    DwgMText layerCaption = CreateText(x, yStart, width, rowHeigth, item.Value);
                    layerCaption.AttachmentPoint = AttachmentPoint.MiddleCenter;
                    AddEntity(layerCaption);
                }
            }
        }

        /// <summary>
        /// Same cell placement as DrawCaptionColumn, without the hatch sample.
        /// </summary>
        private void DrawValueColumn(double yStart, double rowHeigth, LabelTable value)
        {
            foreach (KeyValuePair<int, string> item in value)
            {
                if (item.Value != null)
                {
                    double x = 0;
                    double width = 0;
                    x = points[item.Key].X;

                    width = columnWidth[item.Key];
                    DwgMText layerCaption = CreateText(x, yStart, width, rowHeigth, item.Value);
                    layerCaption.AttachmentPoint = AttachmentPoint.MiddleCenter;
                    AddEntity(layerCaption);
                }
            }
        }

        /// <summary>
        /// Fills widthLayerResult with one row height per caption and returns the margin plus their
        /// sum. It must run exactly once before DrawResultTable, since it appends rather than
        /// replaces.
        /// </summary>
        private double GetMaxCaptionWidth(List<string> resultName)
        {
            double xCurPosition = marginValue;

            if (resultName != null)
            {
                List<ResultCalculationItem> calcValue = calculationResult.GetValue<List<ResultCalculationItem>>(ParamName.ResultsResult, null);

                double offsetWearHatch = wearLayerHatchOffset * 2 + wearLayerWidthOffset;
                // Captions are measured at the narrowed caption-cell width that DrawCaptionColumn
                // uses.
                double wearTextWidht = columnWidth[iSecondary] - offsetWearHatch;

                double width = 0;
                double widthValueText = 0;

                double resultWidth = 0;

                for (int i = 0; i < resultName.Count; ++i)
                {
                    widthValueText = MeasureTextHeight(2.5, wearTextWidht, resultName[i]);

                    // Uses the same 0-based index as DrawResultTable, so the measured result cells
                    // match the drawn ones.
                    LabelTable item = CaptionCriterResultFill(calcValue, i);
                    resultWidth = item == null ? 0 : GetMaxTextHeight(item);

                    // When both texts plus 2 units fit within the hatch-sample offset, the row
                    // takes that offset as its height so the sample fits.
                    if ((widthValueText + 2 <= offsetWearHatch) &&
                        (resultWidth + 2 <= offsetWearHatch))
                    {
                        widthLayerResult.Add(offsetWearHatch);
                        xCurPosition += offsetWearHatch;
                        continue;
                    }

                    width = resultWidth;
                    if (widthValueText > resultWidth)
                    {
                        width = widthValueText;
                    }

                    // This text is only measured for its line spacing and is never added to the
                    // drawing.
                    DwgMText paramNameText = new DwgMText();
                    paramNameText.Position = new Vector3D(0, 0, 0);
                    paramNameText.Height = 2.5;
                    paramNameText.RectangleWidth = wearTextWidht;
                    paramNameText.Content = resultName[i];

                    // Padding is twice the gap between line spacing and text height. The row
                    // height is the taller text plus that padding.
                    double offset = (paramNameText.SpacingBetweenLines - paramNameText.Height) * 2;

                    xCurPosition += width + offset;
                    widthLayerResult.Add(width + offset);
                }
            }
            return xCurPosition;
        }

        /// <summary>
        /// Returns the tallest cell of a label table, each cell measured at text height 2.5 within
        /// its own column width.
        /// </summary>
        private double GetMaxTextHeight(LabelTable value)
        {
            double maxHeight = 0;
            foreach (KeyValuePair<int, string> item in value)
            {
                double textHeight = MeasureTextHeight(2.5, columnWidth[item.Key], item.Value);
                if (textHeight > maxHeight)
                {
                    maxHeight = textHeight;
                }
            }
            return maxHeight;
        }
        #endregion

        /// <summary>
        /// Entry point: one drawer per call, drawing the whole section onto dwg.
        /// </summary>
        public static void Render(Elvora.Dwg.Drawing dwg, string text, CalculationResult calc)
        {
            LayerSectionDrawer project = new LayerSectionDrawer(dwg, text, calc);
            project.DrawTable();
        }
    }
}
