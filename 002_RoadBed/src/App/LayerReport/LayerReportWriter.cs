/*
 * Draws a road-bed layer table into a DWG drawing: a header row, one row per construction layer,
 * an optional strength row, a caption column, a thickness dimension, a notes column and the sheet
 * frame. Every value comes from the calculation result, read under localized keys. Draw builds a
 * writer and calls DrawTable. DrawTable calls DrawHeader first, because DrawHeader fills the
 * shared points list with the column bound positions that every later step indexes. DrawTable then
 * computes the row heights and bounds into rowHeights and rowBounds before FillLayerRows uses
 * them. The remaining parts are drawn after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;
using App.Reports.Drawing;

namespace App.LayerReport
{
    /// <summary>
    /// Draws the table of the construction layers
    /// with their calculation results.
    /// </summary>
    internal partial class LayerReportWriter : ResultDrawer
    {
        /// <summary>
        /// The index of the first column filled with the calculation results.
        /// </summary>
        private const int FirstResultColumn = 8;
        /// <summary>
        /// The index of the second column filled with the calculation results.
        /// </summary>
        private const int SecondResultColumn = 10;
        /// <summary>
        /// The index of the third column filled with the calculation results.
        /// </summary>
        private const int ThirdResultColumn = 11;
        /// <summary>
        /// The index of the fourth column filled with the calculation results.
        /// </summary>
        private const int FourthResultColumn = 13;
        /// <summary>
        /// The index of the fifth column filled with the calculation results.
        /// </summary>
        private const int FifthResultColumn = 14;
        private const double HeaderOffset = 20;
        /// <summary>
        /// The height of the tables' header.
        /// </summary>
        private const int HeaderHeight = 25;

        /// <summary>
        /// The width subtracted from a column width to get the text width.
        /// </summary>
        private double textWidthIndent;
        /// <summary>
        /// The height subtracted from a column height to get the text height.
        /// </summary>
        private double textHeightIndent;
        /// <summary>
        /// The horizontal indent from columns left bound to the begining of text.
        /// </summary>
        private double textOffsetX;
        /// <summary>
        /// The vertical indent from the row top bound to the begining of text.
        /// </summary>
        private double textOffsetY;
        /// <summary>
        /// The array of columns header.
        /// </summary>
        private string[] headers;
        /// <summary>
        /// The array of columns widths.
        /// </summary>
        private double[] columnWidths;
        /// <summary>
        /// The array of columns heights.
        /// </summary>
        private double[] columnHeights;
        /// <summary>
        /// The array of indexes of last columns of each table.
        /// </summary>
        private int[] tableEndColumns;
        /// <summary>
        /// The y coordinates of the rows' bounds.
        /// </summary>
        private List<double> rowBounds;

        /// <summary>
        /// The heights of the rows, zero for geosynthetics layers.
        /// </summary>
        private List<double> rowHeights;

        /// <summary>
        /// The constructor Draw calls (it was missing). The table layout fields above (headers, column widths and
        /// heights, table ends, text offsets) were set by the lost constructor body and are not reconstructed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LayerReportWriter(Elvora.Dwg.Drawing drawing, string caption, CalculationResult result)
            : base(drawing, caption, result)
        {
            // The three lists start empty, and the drawing methods only append to them. A second
            // DrawTable call on the same writer would add a second set after the first, while
            // fixed indexes such as points[15] and rowBounds[0] would still read the first set.
            points = new List<Vector2D>();
            rowBounds = new List<double>();
            rowHeights = new List<double>();
        }

        /// <summary>
        /// Draws the header of the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawHeader()
        {
            #region Fill header
            // The header texts are first created at provisional positions along a running x. Every
            // one is repositioned at the end of the method, once the vertical lines and the points
            // list exist.
            List<DwgMText> headerTexts = new List<DwgMText>();
            double x = 0;
            double y = 0;

            int index = 0;
            while (index < this.headers.Length)
            {
                DwgMText text = new DwgMText();
                text.Content = this.headers[index];
                // Columns 0 and 1 hold text rotated by 90 degrees. Their wrapping width is the
                // column height less the indent, because rotated text runs along the column's
                // height.
                bool isVertical = index == 0 || index == 1;
                if (!isVertical)
                {
                    text.RectangleWidth = this.columnWidths[index] - this.textWidthIndent;
                    text.RectangleHeight = this.columnHeights[index] - this.textHeightIndent;

                }
                else
                {
                    text.Rotation = Math.PI / 2;
                    text.RectangleWidth = this.columnHeights[index] - this.textHeightIndent;
                }
                // Columns 5, 10 and 13 step back by the previous column's width, so their text
                // starts at the same x as the column before. For example, with column 4 at x 100
                // and width 20, x becomes 120 and is then pulled back to 100 for column 5.
                if (index == 5 || index == 10 || index == 13)
                {
                    x -= this.columnWidths[index - 1];
                }
                text.Position = new Vector3D(x, y, 0);
                // The flag variable is reused here to mean that the drawing has at least one text
                // style; the first style is applied when it does.
                isVertical = this.drawing.Styles.Count > 0;
                if (isVertical)
                {
                    text.Style = this.drawing.Styles[0];
                }
                headerTexts.Add(text);
                x += this.columnWidths[index];
                this.AddEntity(headerTexts[index]);
                // The fixed text height of 2.5 is also used for the row numbers, captions and
                // notes elsewhere in this class.
                headerTexts[index].Height = 2.5;
                index++;
            }
            #endregion
            #region Draw lines
            Vector2D start = new Vector2D();
            Vector2D end = new Vector2D();
            double top = this.sheetHeight;
            double bottom = top - HeaderHeight;

            double left = 0;
            double previousX = 0;
            x = left;
            int tableIndex = 0;
            List<Vector2D> linePoints = new List<Vector2D>();
            bool tableEnded = false;
            index = 0;
            // Each loop step produces one vertical line as a start/end pair in linePoints and adds
            // one entry to points. Points therefore ends up with one entry per column, plus the
            // final right bound added after the loop.
            while (index < this.columnWidths.Length - 1)
            {
                // tableEndColumns is read at the current tableIndex, which only advances when an
                // end column is reached. The array therefore has to list the end columns in
                // ascending order.
                bool isTableEnd = index == this.tableEndColumns[tableIndex];
                bool isShort;
                if (!isTableEnd)
                {
                    start = new Vector2D(x, top);
                    this.points.Add(start);
                    // Columns 4, 9 and 12 get a short line that stops at that column's own header
                    // height instead of running down to the header bottom.
                    if (index == 4 || index == 9 || index == 12)
                    {
                        isShort = true;
                    }
                    else
                    {
                        isShort = false;
                    }
                    if (!isShort)
                    {
                        end = new Vector2D(x, bottom);
                    }
                    else
                    {
                        double shortBottom = top - this.columnHeights[index];
                        end = new Vector2D(x, shortBottom);
                    }
                    linePoints.Add(start);
                    linePoints.Add(end);
                }
                else
                {
                    // At a table end column, the line is drawn at previousX, the left bound of the
                    // column just handled. It rises from the header bottom by this column's
                    // height, so the end column shares its left edge with the preceding column.
                    start = new Vector2D(previousX, bottom + this.columnHeights[index]);
                    this.points.Add(start);
                    end = new Vector2D(previousX, bottom);
                    linePoints.Add(start);
                    linePoints.Add(end);
                    tableIndex++;
                    tableEnded = true;
                }
                // After an end column, x restarts from previousX plus this column's width, because
                // x was not advanced into a separate slot. Otherwise previousX takes the current x
                // and x moves right by the width.
                isShort = !tableEnded;
                if (!isShort)
                {
                    tableEnded = false;
                    x = previousX + this.columnWidths[index];
                    previousX = x;
                }
                else
                {
                    previousX = x;
                    x += this.columnWidths[index];
                }
                index++;

            }
            // The closing right bound sits at the final x and always spans the full header height.
            start = new Vector2D(x, top);
            this.points.Add(start);
            end = new Vector2D(x, bottom);
            linePoints.Add(start);
            linePoints.Add(end);


            index = 0;
            // linePoints holds consecutive start/end pairs, so stepping by two draws each vertical
            // line once.
            while (index < linePoints.Count - 1)
            {
                this.AddLine(linePoints[index], linePoints[index + 1]);
                index += 2;
            }

            //Adjust positions of the header texts
            index = 2;
            while (index < headerTexts.Count)
            {
                // Texts from index 2 onward are placed at their column's bound point plus the text
                // offsets and centred there. This requires points to hold at least as many entries
                // as there are headers.
                headerTexts[index].Position = new Vector3D(this.points[index].X + this.textOffsetX, this.points[index].Y + this.textOffsetY, 0);
                headerTexts[index].AttachmentPoint = AttachmentPoint.MiddleCenter;
                index++;
            }
            // The two rotated header texts are placed relative to linePoints[1] and linePoints[3],
            // the lower ends of the first two vertical lines. The y offset is subtracted there,
            // while for the other texts it is added to the top point.
            headerTexts[0].Position = new Vector3D(linePoints[1].X + this.textOffsetX, linePoints[1].Y - this.textOffsetY, 0);
            headerTexts[0].AttachmentPoint = AttachmentPoint.MiddleCenter;

            headerTexts[1].Position = new Vector3D(linePoints[3].X + this.textOffsetX, linePoints[3].Y - this.textOffsetY, 0);
            headerTexts[1].AttachmentPoint = AttachmentPoint.MiddleCenter;
            // Joining the first and last top ends draws the header's top border; the next pair of
            // points joins the bottom ends to draw the header's bottom border.
            start = linePoints[0];
            end = linePoints[linePoints.Count - 2];
            this.AddLine(start, end);
            start = linePoints[1];
            end = linePoints[linePoints.Count - 1];
            this.AddLine(start, end);

            // These two horizontal dividers depend on fixed pair positions. linePoints[10] and
            // [20] are the starts of the 6th and 11th vertical lines, and [16] and [30] are the
            // starts of the 9th and 16th. Each divider is drawn at the y of its starting point, so
            // any change to the column count or order shifts these lines.
            start = linePoints[10];
            end = new Vector2D(linePoints[16].X, start.Y);
            this.AddLine(start, end);

            start = linePoints[20];
            end = new Vector2D(linePoints[30].X, start.Y);
            this.AddLine(start, end);

            #endregion
        }


        /// <summary>
        /// Places the stacked layer captions and their 1-based row numbers, draws the vertical
        /// lines at the first four column bounds, and adds the rotated table caption. It expects
        /// the caption texts from CreateCaptionTexts and the table height computed in DrawTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawLayerCaptions(List<DwgMText> mText, double extraSpacing, double tableHeight)
        {
            int index = 0;
            while (index < mText.Count)
            {
                // Each caption moves down by extraSpacing times its index, so the gaps grow
                // cumulatively. With a spacing of 2, the third caption (index 2) drops by 4.
                mText[index].Position = new Vector3D(mText[index].Position.X, mText[index].Position.Y - extraSpacing * index, 0);
                this.AddEntity(mText[index]);
                DwgMText number = new DwgMText();
                number.Content = (index + 1).ToString();
                number.Height = 2.5;
                bool hasStyles = this.drawing.Styles.Count > 0;
                if (hasStyles)
                {
                    number.Style = this.drawing.Styles[0];
                }
                // The row number sits one column-1 width to the left of its caption, at the same
                // y.
                number.Position = new Vector3D(mText[index].Position.X - this.columnWidths[1], mText[index].Position.Y, 0);
                this.AddEntity(number);
                index++;
            }
            // The vertical lines start at the header bottom, taken as the first bound point's y
            // less the header height of column 0, and run tableHeight further down.
            double top = this.points[0].Y - this.columnHeights[0];
            double bottom = top - tableHeight;

            index = 0;
            while (index < 4)
            {
                Vector2D start = new Vector2D(this.points[index].X, top);
                Vector2D end = new Vector2D(this.points[index].X, bottom);
                this.AddLine(start, end);
                index++;
            }

            DwgMText captionText = new DwgMText();
            captionText.Content = this.caption;
            captionText.Rotation = Math.PI / 2;
            captionText.RectangleWidth = tableHeight;
            captionText.Height = 2.5;
            // The rotated caption is anchored at the middle centre, at the bottom of the table in
            // column 0, and wraps over the whole table height.
            captionText.Position = new Vector3D(this.points[0].X + this.textOffsetX, this.points[0].Y - this.columnHeights[0] - tableHeight - this.textOffsetY, 0);
            captionText.AttachmentPoint = AttachmentPoint.MiddleCenter;
            this.AddEntity(captionText);
        }

        /// <summary>
        /// Looks up a layer in the shear list by its Index and returns the first match's Tau11, Tpr
        /// and Kpr. When the list is null or has no such index, it returns false with all three
        /// outputs set to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool TryGetShearValues(List<DisplCalculationItem> list, int layerIndex, out double tau, out double tpr, out double kpr)
        {
            tau = 0.0;
            tpr = 0.0;
            kpr = 0.0;
            if (list == null)
            {
                return false;
            }
            for (int index = 0; index < list.Count; index++)
            {
                if (list[index].Index == layerIndex)
                {
                    tau = list[index].Tau11;
                    tpr = list[index].Tpr;
                    kpr = list[index].Kpr;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Drawing the ladder at the top of the inversion table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawThicknessLadder(List<MaterialParametersLayer> layers, double height)
        {
            // The ladder is laid out 10 units shorter than the height it is given. Its top sits 5
            // units below the header bottom of column 3, and it is drawn 20 units to the right of
            // that column's bound.
            double ladderHeight = height - 10;
            double bottom;

            double top = this.points[3].Y - this.columnHeights[3] - 5;
            double dimensionTop = top;
            double thickness = 0;
            double x = this.points[3].X + 20;
            // LayoutLayers returns the ladder's bottom y and the total thickness. The aligned
            // dimension then spans from the ladder top to that bottom.
            this.LayoutLayers(new Vector2D(x, top), layers, ladderHeight, out bottom, out thickness);

            string thicknessText = ValueConverter.FloatToStr(thickness, 1);

            double dimensionOffset = 5;
            // The dimension line is drawn 15 units right of the ladder, with its upper points a
            // further 5 units out. Oblique arrowheads are used, and the text is overridden with
            // the thickness at one decimal.
            x += 15;

            DwgDimensionAligned dimension = new DwgDimensionAligned();
            dimension.BasePoint1 = new Vector2D(x, dimensionTop);
            dimension.BasePoint2 = new Vector2D(x, bottom);
            dimension.UpperPoint1 = new Vector2D(x + dimensionOffset, dimensionTop);
            dimension.UpperPoint2 = new Vector2D(x + dimensionOffset, bottom);
            dimension.Arrowhead1Type = AcDimArrowheadType.Oblique;
            dimension.Arrowhead2Type = AcDimArrowheadType.Oblique;
            dimension.TextOverride = thicknessText;


            this.AddEntity(dimension);
        }

        /// <summary>
        /// Writes each non-geosynthetic layer's material values and result labels into its row.
        /// Geosynthetic layers are skipped but still use up a row index, which matches the
        /// zero-height rows that DrawTable adds for them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillLayerRows(List<MaterialParametersLayer> layers, List<StrengthCalculationItem> deflect_Items)
        {
            int rowShift = 0;
            // When rowHeights has one more entry than there are layers, entry 0 is the strength
            // row added by DrawTable. Layer rows are then read one index further on.
            bool condition = layers.Count == this.rowHeights.Count - 1;
            if (condition)
            {
                rowShift = 1;
            }
            double modulus = -1;
            double tau = -1;
            double tpr = -1;
            double kpr = -1;
            // These values and lists are read from the calculation result, with 0.0 or null passed
            // as defaults. The shear list may therefore be null, which TryGetShearValues handles.
            double shearValue = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616150), 0.0);
            List<DisplCalculationItem> shearItems = ((CalculationData)(this.calculationResult)).GetValue<List<DisplCalculationItem>>(Localization.ResourceLookup.lty(616176), null);
            // Only the layer at this index (the last asphalt or concrete layer in the list) can
            // receive the four bound values, and only when it has no shear entry.
            int boundLayer = this.FindBoundLayerIndex(layers);
            double boundValue2 = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616202), 0.0);
            double boundValue3 = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616220), 0.0);
            double boundValue1 = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616240), 0.0);
            double boundValue4 = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616264), 0.0);
            int drawnLayers = 0;
            int layerIndex = 0;
            while (layerIndex < layers.Count)
            {
                condition = !(layers[layerIndex].Material is RoadBedGeosynthetics);
                if (condition)
                {
                    modulus = -1;
                    condition = deflect_Items != null && deflect_Items.Count > 0;
                    if (condition)
                    {
                        // Moduli are taken from the strength items counting back from the
                        // second-to-last, one per drawn layer; the last item is used as the
                        // drained modulus in CreateStrengthEntities. With 5 items, the first drawn
                        // layer takes item 3, the next item 2, and so on. Once the index would
                        // drop below 0, the modulus stays at -1.
                        condition = deflect_Items.Count - 2 - drawnLayers > -1;
                        if (condition)
                        {
                            modulus = deflect_Items[deflect_Items.Count - 2 - drawnLayers].Ecom;
                        }
                    }
                    // The label table is keyed by the five result column indexes. Any label not
                    // set here is skipped by DrawLabels, which ignores null values.
                    ResultDrawer.LabelTable labels = new ResultDrawer.LabelTable(FirstResultColumn, SecondResultColumn, ThirdResultColumn, FourthResultColumn, FifthResultColumn);
                    // -1 marks a missing modulus, so no title label is set for that row.
                    condition = modulus != -1;
                    if (condition)
                    {
                        labels.SetTitle(ValueConverter.FloatToStr(modulus, 2));
                    }
                    // Shear entries are matched using 1-based layer numbers, so the layer at list
                    // position 0 is looked up as Index 1. Shear values are formatted with five
                    // decimals.
                    condition = this.TryGetShearValues(shearItems, layerIndex + 1, out tau, out tpr, out kpr);
                    if (condition)
                    {
                        labels.SetUnit(ValueConverter.FloatToStr(tau, 5));
                        labels.SetNote(ValueConverter.FloatToStr(tpr, 5));
                        labels.SetSource(ValueConverter.FloatToStr(kpr, 5));
                        labels.SetRemark(ValueConverter.FloatToStr(shearValue, 5));
                    }
                    else
                    {
                        condition = boundLayer != -1 && boundLayer == layerIndex;
                        if (condition)
                        {
                            labels.SetUnit(ValueConverter.FloatToStr(boundValue1, 2));
                            labels.SetNote(ValueConverter.FloatToStr(boundValue2, 2));
                            labels.SetSource(ValueConverter.FloatToStr(boundValue3, 2));
                            labels.SetRemark(ValueConverter.FloatToStr(boundValue4, 2));
                        }
                    }
                    // The row's top comes from rowBounds and its height from rowHeights, both at
                    // the shifted index.
                    this.FillRow(layers[layerIndex], this.rowBounds[layerIndex + rowShift], this.rowHeights[layerIndex + rowShift], labels);
                    drawnLayers++;
                }
                layerIndex++;
            }
        }

        /// <summary>
        /// Gets the index of the lowest asphalt or concrete layer,
        /// or -1 if there is none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int FindBoundLayerIndex(List<MaterialParametersLayer> layers)
        {
            // Scans from the last layer backwards, so the highest list index holding asphalt or
            // concrete is returned.
            int index = layers.Count - 1;
            while (index > -1)
            {
                bool isBound = (layers[index].Material is RoadBedAsphalt) || (layers[index].Material is RoadBedConcrete);
                if (isBound)
                {
                    return index;
                }
                index--;
            }
            return -1;
        }


        /// <summary>
        /// Fills the table using the data from the given layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillRow(MaterialParametersLayer layer, double top, double height, ResultDrawer.LabelTable labels)
        {
            // Material parameters are drawn before the result labels; both use the same row top
            // and height.
            this.DrawMaterialParameters(layer, top, height);
            this.DrawLabels(labels, top, height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawLabels(ResultDrawer.LabelTable labels, double top, double height)
        {
            foreach (KeyValuePair<int, string> label in labels)
            {
                bool hasValue = label.Value != null;
                if (hasValue)
                {
                    // The label key is a column index, used to read both the column's left bound
                    // from points and its width.
                    double x = this.points[label.Key].X;
                    double width = this.columnWidths[label.Key];
                    DwgMText text = new DwgMText();
                    text = this.CreateText(x, top, width, height, label.Value);
                    text.AttachmentPoint = AttachmentPoint.MiddleCenter;
                    this.AddEntity(text);
                }

            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawMaterialParameters(MaterialParametersLayer layer, double top, double height)
        {
            // The success flags of the lookups for parameters 0, 1 and 2 are ignored. Only
            // parameter 5 decides which layout the row gets.
            double value0;
            layer.TryGetValue(0, out value0);
            double value2;
            layer.TryGetValue(2, out value2);
            double value1;
            layer.TryGetValue(1, out value1);
            double phi = 0;
            double cohesion = 0;
            bool hasPhi = layer.TryGetValue(5, out phi);
            layer.TryGetValue(6, out cohesion);
            DwgMText[] texts = null;
            Vector2D start;
            // When parameter 5 exists, a single text in column 4 combines parameter 0, parameter 5
            // and parameter 6 with their resource labels, and one left border is drawn at column
            // 4. Parameter 6 is printed with five decimals.
            if (hasPhi)
            {
                string[] parts = new string[6];
                parts[0] = RoadBed.Properties.Resources.sEValue;
                parts[1] = ValueConverter.FloatToStr(value0, 2);
                parts[2] = RoadBed.Properties.Resources.sPhiValue;
                parts[3] = ValueConverter.FloatToStr(phi, 2);
                parts[4] = RoadBed.Properties.Resources.sCnValue;
                parts[5] = ValueConverter.FloatToStr(cohesion, 5);
                string content = string.Concat(parts);
                double x = this.points[4].X;

                texts = new DwgMText[1];
                texts[0] = this.CreateText(x, top, this.columnWidths[4], height, content);
                start = new Vector2D(x, top);
                Vector2D end = new Vector2D(x, top - height);
                this.AddLine(start, end);
            }
            else
            {
                // Otherwise three values go into columns 5, 6 and 7, in the order parameter 0,
                // parameter 2, parameter 1. Each column gets a left border spanning the row
                // height.
                string[] values = new string[3];

                values[0] = ValueConverter.FloatToStr(value0, 2);
                values[1] = ValueConverter.FloatToStr(value2, 2);
                values[2] = ValueConverter.FloatToStr(value1, 2);
                texts = new DwgMText[3];
                for (int index = 0; index < texts.Length; index++)
                {
                    double x = this.points[index + 5].X;
                    double width = this.columnWidths[index + 5];
                    texts[index] = this.CreateText(x, top, width, height, values[index]);

                    start = new Vector2D(x, top);
                    Vector2D end = new Vector2D(x, top - height);
                    this.AddLine(start, end);
                }
            }

            for (int index = 0; index < texts.Length; index++)
            {
                texts[index].AttachmentPoint = AttachmentPoint.MiddleCenter;
                this.AddEntity(texts[index]);
            }
        }


        /// <summary>
        /// Builds the entities of the strength row at the top of the table, just below the header.
        /// The caller adds them to the drawing. deflect_Items must not be empty, because its last
        /// item is read directly; DrawTable only calls this when the list has items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<DwgEntity> CreateStrengthEntities(List<StrengthCalculationItem> deflect_Items, double height)
        {
            List<DwgEntity> entities = new List<DwgEntity>();
            DwgMText[] texts = new DwgMText[3];

            double transferModulus = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616288), 0.0);
            double drainedModulus = deflect_Items[deflect_Items.Count - 1].Ecom;
            double top = this.sheetHeight - this.columnHeights[0];
            // The first result column gets two lines: the transfer modulus from the calculation
            // result, then the last strength item's Ecom.
            string content = RoadBed.Properties.Resources.DrainedTransferModulus + ValueConverter.FloatToStr(transferModulus, 2) +
                RoadBed.Properties.Resources.sNewLine + RoadBed.Properties.Resources.DrainedModulus
                + ValueConverter.FloatToStr(drainedModulus, 2);

            texts[0] = this.CreateText(this.points[FirstResultColumn].X, top, this.columnWidths[FirstResultColumn], height, content);

            double secondValue = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616318), 0.0);
            content = ValueConverter.FloatToStr(secondValue, 2);
            texts[1] = this.CreateText(this.points[FourthResultColumn].X, top, this.columnWidths[FourthResultColumn], height, content);

            double thirdValue = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616344), 0.0);
            content = ValueConverter.FloatToStr(thirdValue, 2);
            texts[2] = this.CreateText(this.points[FifthResultColumn].X, top, this.columnWidths[FifthResultColumn], height, content);

            DwgPolyline[] lines = new DwgPolyline[3];
            // The borders at the left of columns 5, 6 and 7 are as tall as the first text's
            // rectangle height as CreateText set it, not the row height passed in. They are built
            // as two-vertex polylines.
            double textHeight = texts[0].RectangleHeight;
            for (int index = 0; index < lines.Length; index++)
            {
                double x = this.points[index + 5].X;

                lines[index] = new DwgPolyline();
                Vector2D start = new Vector2D(x, top);
                Vector2D end = new Vector2D(x, top - textHeight);
                lines[index].Add(new BugleVector2D(start));
                lines[index].Add(new BugleVector2D(end));
                entities.Add(lines[index]);
            }
            for (int index = 0; index < texts.Length; index++)
            {
                texts[index].AttachmentPoint = AttachmentPoint.MiddleCenter;
                entities.Add(texts[index]);
            }
            return entities;
        }


        /// <summary>
        /// Creates one text per caption below the header of column 2, stacked top to bottom. It
        /// returns the total stacked height through the height output. The texts are only
        /// positioned here; DrawLayerCaptions adds them to the drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateCaptionTexts(string[] captions, double width, out double height, out List<DwgMText> texts)
        {
            height = 0;
            texts = new List<DwgMText>();
            double top = this.points[2].Y - this.columnHeights[2];
            double y = top;

            double x = this.points[2].X + this.textOffsetX;
            for (int index = 0; index < captions.Length; index++)
            {
                DwgMText text = new DwgMText();
                // The caption wraps to the given width less the text width indent.
                text.RectangleWidth = width - this.textWidthIndent;
                text.Height = 2.5;
                text.Content = captions[index];
                text.Position = new Vector3D(x, y + this.textOffsetY, 0);

                bool hasStyles = this.drawing.Styles.Count > 0;
                if (hasStyles)
                {
                    text.Style = this.drawing.Styles[0];
                }
                texts.Add(text);
                // Each caption moves y down by its rendered bounds height plus the line spacing
                // beyond the text height. For example, with bounds of 5, spacing 4 and height 2.5,
                // y drops 6.5 per caption.
                y -= text.Bounds.Height + (text.SpacingBetweenLines - text.Height);
            }
            // y only decreases, so the difference from the start gives the stacked height as a
            // non-negative value.
            height = -y + top;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawTable()
        {
            this.DrawHeader();
            // The layer list is read with a null default and used without a check, so the
            // calculation result must supply it.
            List<MaterialParametersLayer> layers = ((CalculationData)(this.calculationResult)).GetValue<List<MaterialParametersLayer>>(Localization.ResourceLookup.lty(616374), null);
            double captionsHeight = 0.0;
            string[] captions = new string[layers.Count];
            int index = 0;
            while (index < captions.Length)
            {
                captions[index] = layers[index].Caption;
                index++;
            }
            List<DwgMText> captionTexts;
            this.CreateCaptionTexts(captions, this.columnWidths[2], out captionsHeight, out captionTexts);
            int layerCount = layers.Count;
            List<StrengthCalculationItem> strengthItems = ((CalculationData)(this.calculationResult)).GetValue<List<StrengthCalculationItem>>(Localization.ResourceLookup.lty(616404), null);

            DwgMText sample = new DwgMText();
            sample.Height = 2.5;
            // A layer row is sized for two text lines: twice the line spacing less one text
            // height.
            double rowHeight = sample.SpacingBetweenLines * 2 - sample.Height;
            double rowsHeight = 0;

            int geosyntheticsCount = 0;
            for (int layerIndex = 0; layerIndex < layers.Count; layerIndex++)
            {
                bool isLayer = !(layers[layerIndex].Material is RoadBedGeosynthetics);
                if (isLayer)
                {
                    rowsHeight += rowHeight;
                }
                else
                {

                    // Geosynthetic layers add no row height; they are only counted.
                    geosyntheticsCount++;
                }

            }
            if (strengthItems != null && strengthItems.Count > 0)
            {
                // The strength row is sized for three lines. Decrementing the geosynthetics
                // counter makes layerCount minus geosyntheticsCount count every drawn row. With 4
                // layers, 1 geosynthetic and a strength row, that gives 4: three layer rows plus
                // the strength row.
                rowHeight = sample.SpacingBetweenLines * 3 - sample.Height;
                rowsHeight += rowHeight;
                geosyntheticsCount--;
            }
            double difference = 0;
            double tableHeight = 0;
            double rowAddition = 0;
            double captionSpacing = 0;
            // Both the caption stack and the row total are scaled by 1.5 before they are compared.
            double scale = 1.5;
            captionsHeight *= scale;
            rowsHeight *= scale;

            bool captionsHigher = captionsHeight > rowsHeight;
            // When the captions are taller, the surplus is shared evenly as an addition to each
            // drawn row. For example, captions of 36 against rows of 30 over 4 rows add 1.5 to
            // each row.
            if (captionsHigher)
            {
                tableHeight = captionsHeight;
                difference = tableHeight - rowsHeight;
                int rowCount = layerCount - geosyntheticsCount;
                rowAddition = difference / rowCount;
            }
            else
            {
                bool rowsHigher = captionsHeight < rowsHeight;
                // When the rows are taller, the surplus becomes extra spacing between captions:
                // the difference divided by the layer count, times the scale. Rows of 30, captions
                // of 24 and 4 layers give 6 / 4 * 1.5 = 2.25.
                if (rowsHigher)
                {
                    tableHeight = rowsHeight;
                    difference = tableHeight - captionsHeight;
                    captionSpacing = difference / layerCount * scale;

                }
                else
                {
                    tableHeight = rowsHeight;
                }
            }
            // The first row bound is the header bottom, taken as the sheet height less the header
            // height of column 0.
            this.rowBounds.Add(this.sheetHeight - this.columnHeights[0]);
            if (strengthItems != null && strengthItems.Count > 0)
            {
                rowHeight = sample.SpacingBetweenLines * 3 - sample.Height;
                // The strength row, when present, is always rowHeights[0]; FillLayerRows relies on
                // this for its row shift.
                this.rowHeights.Add(rowHeight);
            }
            rowHeight = sample.SpacingBetweenLines * 2 - sample.Height;
            for (int layerIndex = 0; layerIndex < layers.Count; layerIndex++)
            {
                bool isGeosynthetics = (layers[layerIndex].Material is RoadBedGeosynthetics);
                if (isGeosynthetics)
                {
                    // Geosynthetic layers keep a zero-height row, so that row indexes stay aligned
                    // with layer indexes.
                    this.rowHeights.Add(0);
                }
                else
                {

                    rowHeights.Add(rowHeight);
                }
            }
            double totalHeight = 0;
            for (int rowIndex = 0; rowIndex < this.rowHeights.Count; rowIndex++)
            {
                bool hasHeight = this.rowHeights[rowIndex] != 0;
                if (hasHeight)
                {
                    // Non-zero rows are scaled by the same factor and receive the caption surplus.
                    // Zero rows stay zero, so their bounds coincide with the previous bound.
                    this.rowHeights[rowIndex] = this.rowHeights[rowIndex] * scale + rowAddition;
                    totalHeight += this.rowHeights[rowIndex];
                }
            }
            for (int rowIndex = 0; rowIndex < this.rowHeights.Count; rowIndex++)
            {
                // Each bound is the previous one minus the row height. rowBounds ends up with one
                // more entry than rowHeights, and its last entry equals the table bottom.
                this.rowBounds.Add(this.rowBounds[this.rowBounds.Count - 1] - this.rowHeights[rowIndex]);
            }
            double bottom = this.rowBounds[0] - totalHeight;
            Vector2D start = new Vector2D(this.points[0].X, bottom);
            // The table bottom line runs from the first column bound to the bound at index 15.
            Vector2D end = new Vector2D(this.points[15].X, bottom);
            this.AddLine(start, end);
            if (strengthItems != null && strengthItems.Count > 0)
            {
                // By this point rowHeights[0] has been scaled, so the strength row's texts use its
                // final height.
                List<DwgEntity> entities = this.CreateStrengthEntities(strengthItems, this.rowHeights[0]);
                for (int entityIndex = 0; entityIndex < entities.Count; entityIndex++)
                {
                    this.AddEntity(entities[entityIndex]);
                }
            }
            // The captions, layer rows and ladder are drawn only after the row bounds are
            // complete. The ladder is sized to the sum of the scaled row heights.
            this.DrawLayerCaptions(captionTexts, captionSpacing, tableHeight);
            this.FillLayerRows(layers, strengthItems);
            this.DrawThicknessLadder(layers, totalHeight);
            double transferCoefficient = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616434), 0.0);
            double setCount = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616490), 0.0);
            // The loading is read with a null default, but its Name is used below without a check.
            Loading loading = ((CalculationData)(this.calculationResult)).GetValue<Loading>(Localization.ResourceLookup.lty(616516), null);
            int years = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616534), 0);
            double safetyLevel = ((CalculationData)(this.calculationResult)).GetValue(Localization.ResourceLookup.lty(616544), 0.0);

            string yearsNote = RoadBed.Properties.Resources.sYearsRoad + years.ToString() + RoadBed.Properties.Resources.sYearsEnd;
            string groupNote = RoadBed.Properties.Resources.sGroupCalc + loading.Name + RoadBed.Properties.Resources.sCommaDot;
            string safetyNote = RoadBed.Properties.Resources.sSafetyLvl + ValueConverter.FloatToStr(safetyLevel, 2) + RoadBed.Properties.Resources.sCommaDot;
            string coefficientNote = RoadBed.Properties.Resources.PressureCoefficientTransfer + ValueConverter.FloatToStr(transferCoefficient, 2) + RoadBed.Properties.Resources.sCommaDot;
            string countNote = RoadBed.Properties.Resources.sCountSet + ValueConverter.FloatToStr(setCount, 2) + RoadBed.Properties.Resources.sDot;
            string[] notes = new string[]
            {
                yearsNote,
                groupNote,
                safetyNote,
                coefficientNote,
                countNote
            };
            // The notes column at index 15 is framed separately. It spans from the sheet top,
            // through the header height, down the table height, and is as wide as column 15.
            Vector2D bottomLeft = new Vector2D(this.points[15].X, this.points[15].Y - this.columnHeights[0] - tableHeight);
            Vector2D topLeft = new Vector2D(this.points[15].X, this.points[15].Y - this.columnHeights[0]);
            Vector2D bottomRight = new Vector2D(bottomLeft.X + this.columnWidths[15], bottomLeft.Y);
            Vector2D topRight = new Vector2D(bottomRight.X, this.points[15].Y);
            this.AddLine(bottomLeft, topLeft);
            this.AddLine(bottomLeft, bottomRight);
            this.AddLine(topRight, bottomRight);
            this.AddLine(topRight, this.points[15]);
            DwgMText notesText = new DwgMText();
            string content = string.Empty;
            for (int noteIndex = 0; noteIndex < notes.Length; noteIndex++)
            {
                content = content + notes[noteIndex] + RoadBed.Properties.Resources.sNewLine;
            }
            notesText.Content = content;
            // The notes text is rotated by 90 degrees, so its wrapping width is the column-0
            // header height plus the table height, and its rectangle height is column 15's width.
            // Each note ends with a new line.
            notesText.RectangleWidth = this.columnHeights[0] + tableHeight - this.textWidthIndent;
            notesText.RectangleHeight = this.columnWidths[15] - this.textHeightIndent;
            notesText.Rotation = Math.PI / 2;
            notesText.Position = new Vector3D(bottomLeft.X + this.textOffsetX, bottomLeft.Y - this.textOffsetY, 0);
            notesText.AttachmentPoint = AttachmentPoint.TopCenter;
            notesText.Height = 2.5;
            bool hasStyles = this.drawing.Styles.Count > 0;
            if (hasStyles)
            {
                notesText.Style = this.drawing.Styles[0];
            }
            this.AddEntity(notesText);
            ResultDrawer.LabelTable columns = new ResultDrawer.LabelTable(FirstResultColumn, SecondResultColumn, ThirdResultColumn, FourthResultColumn, FifthResultColumn);
            // Enumerating a fresh label table yields the five result column indexes as keys. A
            // vertical line is drawn at each one, from its own header bottom down the table
            // height.
            foreach (KeyValuePair<int, string> column in columns)
            {
                start = new Vector2D(this.points[column.Key].X, this.points[column.Key].Y - this.columnHeights[column.Key] - tableHeight);
                end = new Vector2D(this.points[column.Key].X, this.points[column.Key].Y - this.columnHeights[column.Key]);
                this.AddLine(start, end);
            }
            double rowLeft = this.points[4].X;
            double rowRight = this.points[15].X;
            // Only the inner row bounds get horizontal lines between column 4 and column 15. The
            // first bound is the header bottom and the last is the table bottom, which is drawn
            // above.
            for (int rowIndex = 1; rowIndex < this.rowBounds.Count - 1; rowIndex++)
            {
                start = new Vector2D(rowLeft, this.rowBounds[rowIndex]);
                end = new Vector2D(rowRight, this.rowBounds[rowIndex]);
                this.AddLine(start, end);
            }
            bool hasLayers = layers.Count > 0;
            if (hasLayers)
            {
                ConstructionOptions options = ((CalculationData)(this.calculationResult)).GetValue<ConstructionOptions>(Localization.ResourceLookup.lty(616574), 0);
                // The note under the table is written only when the 4096 bit of the options is
                // clear. It formats the first layer's Height into the resource text and places the
                // note 3 units below the last row bound, at column 3's x.
                bool drawWearLayer = ((int)options & 4096) != 4096;
                if (drawWearLayer)
                {
                    DwgMText wearLayerText = new DwgMText();
                    wearLayerText.Height = 2.5;
                    wearLayerText.Content = string.Format(RoadBed.Properties.Resources.sDrawingWearLayer, layers[0].Height);
                    wearLayerText.Position = new Vector3D(this.points[3].X, this.rowBounds[this.rowBounds.Count - 1] - 3, 0);
                    this.AddEntity(wearLayerText);
                }
            }
            this.DrawSheetFrame();
        }

        /// <summary>
        /// Draws the layer report table.
        /// </summary>
        /// <param name="drawing">The drawing to draw into.</param>
        /// <param name="caption">The caption of the table.</param>
        /// <param name="result">The calculation result.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw(Elvora.Dwg.Drawing drawing, string caption, CalculationResult result)
        {
            // Each call uses a new writer, so the points and row lists start empty for every table
            // drawn.
            LayerReportWriter writer = new LayerReportWriter(drawing, caption, result);
            writer.DrawTable();
        }
    }
}
