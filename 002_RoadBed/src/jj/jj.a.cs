/*
 * Renders a layered road-construction result into a DWG drawing: a caption table with a modulus
 * label, a scaled, hatched cross-section column, and an underlined title. Export creates an
 * exporter and runs Draw, which reads two layer lists and two modulus values from the calculation
 * result. It merges the lists into one row list, with the "layers1" rows first and then the
 * "layers2" rows, and passes that list to DrawLayerTable and then to DrawLayerColumn. The table's
 * returned label width and height position the column, so the table must be drawn first. Only the
 * sheet frame is drawn unless both lists are present.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg;
using RoadBed.Reports;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Construction;
using App.Reports.Drawing;

namespace jj
{
    /// <summary>
    /// Draws through members inherited from ResultDrawer: drawing, caption, calculationResult,
    /// sheetHeight, AddEntity, AddLine, CreateText and DrawLeaderLabel.
    /// </summary>
    internal class DrawingExporter : ResultDrawer
    {
        public DrawingExporter(Elvora.Dwg.Drawing drawing, String caption, CalculationResult result)
            : base(drawing, caption, result)
        {
        }

        /// <summary>
        /// The only entry point; each exporter instance serves a single drawing pass.
        /// </summary>
        public static void Export(Elvora.Dwg.Drawing drawing, String caption, CalculationResult result)
        {
            DrawingExporter exporter = new DrawingExporter(drawing, caption, result);
            exporter.Draw();
        }

        private void Draw()
        {
            DrawSheetFrame();

            // A missing key yields null, which later skips everything except the frame.
            List<MaterialParametersLayer> newLayers = ((CalculationData)calculationResult).GetValue<List<MaterialParametersLayer>>( "layers1", (List<MaterialParametersLayer>)null );            

            List<MaterialParametersLayer> existingLayers = ((CalculationData)calculationResult).GetValue<List<MaterialParametersLayer>>( "layers2", (List<MaterialParametersLayer>)null );
            double maxAllowedModul = ((CalculationData)calculationResult).GetValue<double>( "MaxAllowedModul", 0.0 );
            
            double tNeededModul;
            // "NeededModul" takes priority, then "RequiredElasticModule" is used, and 0.0 if
            // neither key is present.
            bool found = ((CalculationData)calculationResult).TryGetValue<double>( "NeededModul", out tNeededModul );
            if ( !found )
            {
                tNeededModul = ((CalculationData)calculationResult).GetValue<double>( "RequiredElasticModule", 0.0 );
            }

            found = (existingLayers != null) && ( newLayers != null );
            if ( found )
            {
                List<ResultDrawer.ResultRow> rows = new List<ResultDrawer.ResultRow>( newLayers.Count );
                
                for ( Int32 i = 0; i < newLayers.Count; ++i )
                {
                    MaterialParametersLayer layer = newLayers[i];
                    ResultDrawer.ResultRow row = new ResultDrawer.ResultRow();
                    // Each row carries the layer thickness in lower, and upper is always 0. The
                    // unit field holds the material's hatch pattern name, which DrawLayer later
                    // looks up.
                    row.lower = layer.Height;
                    row.caption = layer.Caption;
                    row.upper = 0.0;
                    row.unit = layer.Material.Hatch;
                    rows.Add( row );
                }

                // This is the index of the first "layers2" row, where the column draws its second
                // label marker. If "layers2" is empty, it equals rows.Count and no marker is
                // drawn; if "layers1" is empty, it is 0 and the marker sits at the column top.
                int existingIndex = rows.Count;

                for ( Int32 i = 0; i < existingLayers.Count; ++i )
                {
                    MaterialParametersLayer layer = existingLayers[i];
                    ResultDrawer.ResultRow row = new ResultDrawer.ResultRow();
                    row.lower = layer.Height;
                    row.caption = layer.Caption;
                    row.upper = 0.0;
                    row.unit = layer.Material.Hatch;

                    rows.Add( row );
                }

                double left = 50.0;
                double top = sheetHeight - 20.0;

                float tWidth;
                float tTableHeight;
                float tHeight;
                // The out arguments map by position: tWidth receives the label width, tTableHeight
                // receives the table's total width (not read again), and tHeight receives the
                // table height.
                DrawLayerTable( new Vector2D( left, top ), rows, String.Format( ReportProperties.ResourceTextE, ValueConverter.FloatToStr( maxAllowedModul, 2 ) ), out tWidth, out tTableHeight, out tHeight );
                // Column height runs from the table's bottom down to y = 50. For example, with
                // sheetHeight 297 the top is 277; a table height of 20 gives a column top of 257
                // and a height of 207.
                float tColWidth = (float)( top - tHeight - 50 );
                
                float w1;
                float w2;
                // The column is placed below the table, shifted right only by the label width. Its
                // returned width and height are not used.
                DrawLayerColumn( new Vector2D( left + tWidth, top - tHeight ), rows, String.Format( ReportProperties.ResourceTextE, ValueConverter.FloatToStr( tNeededModul, 2 ) ), existingIndex, tColWidth, out w1, out w2 );


                DwgMText title = new DwgMText();
                title.Content = caption;
                title.Position = new Vector3D( 0.0, sheetHeight - 2.5, 0.0 );
                title.RectangleWidth = 395.0;
                title.AttachmentPoint = AttachmentPoint.MiddleCenter;
                title.Height = 2.5;
                AddEntity( title );

                // The underline sits 1 unit below the title's measured bounds and spans the full
                // 395-unit title width.
                double lineY = title.Bounds.BottomLeft.Y - 1.0;
                AddLine( new Vector2D( 0.0, lineY ), new Vector2D( 395.0, lineY ) );
            }
        }

        /// <summary>
        /// Lays out one 5-unit row per item: captions go to the right of a label area, with a
        /// horizontal rule under each row and a vertical rule on their left. The label is drawn
        /// with a down-pointing arrow beside the bottom rows. It returns label width, overall width
        /// and height, all left at 0 for an empty list.
        /// </summary>
        private void DrawLayerTable( Vector2D origin, List<ResultDrawer.ResultRow> items, String label, out Single labelWidth, out Single totalWidth, out Single height )
        {
            totalWidth = 0.0f;
            height = 0.0f;
            labelWidth = 0.0f;

            if ( items.Count > 0 )
            {
                // The label width is estimated from the character count, 2.5 units per character
                // plus 2.5. For example, 10 characters give 27.5.
                labelWidth = (Single)( label.Length * 2.5 + 2.5 );
                double y = origin.Y - 2.5;
                // Captions start about 5 units right of the label area.
                double x = origin.X + labelWidth + 5.000000074505806;
                for ( int i = 0; i < items.Count; i++ )
                {
                    ResultDrawer.ResultRow row = items[i];


                    DwgMText text = new DwgMText();
                    text.Height = 2.5;
                    text.Position = new Vector2D( x + 1.0, y + 0.2 );
                    text.Content = row.caption;
                    AddEntity( text );
                    // The rule width becomes the widest caption plus 2.
                    totalWidth = Math.Max( totalWidth, (Single)( text.Bounds.Width + 2.0 ) );
                    y -= 5.0;
                }

                // The rules start one row below the origin. Each rule lies at the bottom of its
                // row, so after n rows y ends at origin.Y - 5(n+1).
                y = origin.Y - 5.0;

                for ( int i = 0; i < items.Count; i++ )
                {
                    AddLine( new Vector2D( x, y ), new Vector2D( x + totalWidth, y ) );
                    y -= 5.0;
                }
                AddLine( new Vector2D( x, origin.Y - 5.0 ), new Vector2D( x, y ) );

                totalWidth = (Single)( labelWidth + 5.000000074505806 + totalWidth );
                // Height is 5(n+1). For example, 3 rows give 20.
                height = (Single)( origin.Y - y );
                x = origin.X;


                // The arrow runs from the level of the last row's rule down to the table bottom,
                // with its head formed by two 2-unit strokes; the label text sits 2.7 units above
                // that rule.
                AddLine( new Vector2D( x, y + 5.0 ), new Vector2D( x + labelWidth - 2.5, y + 5.0 ) );
                AddLine( new Vector2D( x + labelWidth - 2.5, y + 5.0 ), new Vector2D( x + labelWidth - 2.5, y ) );
                AddLine( new Vector2D( x + labelWidth - 2.5, y ), new Vector2D( x + labelWidth - 2.5 + 2.0000000298023224, y + 2.0000000298023224 ) );
                AddLine( new Vector2D( x + labelWidth - 2.5, y ), new Vector2D( x + labelWidth - 2.5 - 2.0000000298023224, y + 2.0000000298023224 ) );
                AddLine( new Vector2D( x + labelWidth - 2.5, y ), new Vector2D( x + labelWidth, y ) );


                DwgMText labelText = new DwgMText();
                labelText.Content = label;
                labelText.Position = new Vector3D( x, y + 7.5 + 0.2, 0.0 );
                labelText.Height = 2.5;
                AddEntity( labelText );
            }
        }

        /// <summary>
        /// Draws the stacked layers top-down as hatched rectangles, each scaled by thickness, with
        /// a dimension line, tick marks and thickness labels on the right. A labelled arrow with a
        /// rotated caption marks the row at existingIndex on the left. It returns width plus 12.5
        /// and the drawn height.
        /// </summary>
        private void DrawLayerColumn( Vector2D origin, List<ResultDrawer.ResultRow> items, String label, Int32 existingIndex, Single columnHeight, out Single width, out Single height )
        {
            width = 0.0f;
            height = 0.0f;

            if ( items.Count > 0 )
            {
                double totalThickness = 0.0;
                // A final layer with no positive thickness is drawn at a fixed 20% of the column
                // height.
                Single minLayerHeight = columnHeight * 0.2f;
                for ( int i = 0; i < items.Count; i++ )
                {
                    ResultDrawer.ResultRow row = items[i]; 
                    totalThickness += row.lower;
                }

                // Positive thicknesses fill 80% of the column. For example, with a column height
                // of 100 and a total of 50, scale = 1.6 and a 10-unit layer is 16 high. If the
                // last row has zero thickness and none are negative, 80% + 20% fill the column
                // exactly.
                Single scale = (Single)( 0.8f * columnHeight / totalThickness );
                width = 75f;
                double x = origin.X;
                double y = origin.Y;
                for ( int i = 0; i < items.Count; i++ )
                {
                    ResultDrawer.ResultRow row = items[i];                    
                    if ( i == existingIndex )
                    {
                        double labelWidth = label.Length * 2.5;
                        // labelX + labelWidth equals x - 2.5, so the arrow lands on the short stub
                        // joined to the column's left edge.
                        double labelX = origin.X - labelWidth - 2.5;

                        AddLine( new Vector2D( labelX, y + 5.0 ), new Vector2D( labelX + labelWidth, y + 5.0 ) );
                        AddLine( new Vector2D( labelX + labelWidth, y + 5.0 ), new Vector2D( labelX + labelWidth, y ) );
                        AddLine( new Vector2D( labelX + labelWidth, y ), new Vector2D( labelX + labelWidth + 2.0000000298023224, y + 2.0000000298023224 ) );
                        AddLine( new Vector2D( labelX + labelWidth, y ), new Vector2D( labelX + labelWidth - 2.0000000298023224, y + 2.0000000298023224 ) );
                        AddLine( new Vector2D( x, y ), new Vector2D( x - 2.5, y ) );


                        DwgMText text = new DwgMText();
                        text.Content = label;
                        text.Height = 2.5;
                        text.Position = new Vector3D( labelX, y + 7.5 + 0.2, 0.0 );
                        AddEntity( text );

                        text = new DwgMText();
                        // The caption is rotated and placed on the column's left edge, starting at
                        // the marker level.
                        text.Position = new Vector3D( x - 1.25 + 0.2, y, 0.0 );
                        text.Height = 2.5;
                        text.Content = ReportProperties.sExistingConstruction;                        
                        text.Rotation = 4.71238899230957;
                        AddEntity( text );
                    }

                    // Rows with zero or negative thickness are skipped, except the last one,
                    // though the marker above may still be drawn at their level.
                    if ( row.lower > 0.0 )
                    {
                        Single layerHeight = (Single)( row.lower * scale );


                        AddLine( new Vector2D( x, y ), new Vector2D( x + width + 2.5, y ) );
                        // This is a short slanted tick on the dimension line at the layer
                        // boundary.
                        AddLine( new Vector2D( x + width + 2.0000000298023224, y - 0.5000000074505806 ), new Vector2D( x + width + 3.0000001192092896, y + 0.5000000074505806 ) );

                        // The thickness is shown to one decimal, centred beside the middle of the
                        // layer, and also passed to DrawLeaderLabel.
                        DwgMText thicknessText = CreateText( x + 2.0 + width + 3.75, y - layerHeight * 0.5f + 2.5 + 2.0 + 0.2, 10.0, 2.5, ValueConverter.FloatToStr( row.lower, 1 ) );
                        thicknessText.AttachmentPoint = AttachmentPoint.MiddleCenter;

                        DrawLeaderLabel( new Vector2D( x + width + 2.5, y - layerHeight * 0.5f ), ValueConverter.FloatToStr( row.lower, 1 ), 1 );

                        DrawLayer( drawing, new Vector2D( x, y ), width, layerHeight, row.unit );
                        y -= layerHeight;
                    }
                    else
                    {
                        // Only the last row gets the fixed minimum height, and it receives no
                        // thickness text.
                        if ( i == ( items.Count - 1 ) )
                        {
                            Single layerHeight = minLayerHeight;
                            AddLine( new Vector2D( x, y ), new Vector2D( x + width + 2.5, y ) );
                            AddLine( new Vector2D( x + width + 2.0000000298023224, y - 0.5000000074505806 ), new Vector2D( x + width + 3.0000001192092896, y + 0.5000000074505806 ) );
                            DrawLayer( drawing, new Vector2D( x, y ), width, layerHeight, row.unit );
                            y -= layerHeight;
                        }
                    }
                }

                Vector2D bottom = new Vector2D( x, y );
                // If the last layer was dimensioned, the bottom gets a tick and the dimension line
                // reaches the bottom. Otherwise the dimension line stops at the top of the
                // undimensioned last layer.
                if ( items[items.Count - 1].lower > 0.0 )
                {
                    AddLine( bottom, new Vector2D( x + width + 2.5, y ) );
                    AddLine( new Vector2D( x + width + 2.0000000298023224, y - 0.5000000074505806 ), new Vector2D( x + width + 3.0000001192092896, y + 0.5000000074505806 ) );
                    AddLine( new Vector2D( x + width + 2.5, origin.Y ), new Vector2D( x + width + 2.5, y ) );
                }
                else
                {
                    AddLine( bottom, new Vector2D( x + width, y ) );
                    AddLine( new Vector2D( x + width + 2.5, origin.Y ), new Vector2D( x + width + 2.5, y + minLayerHeight ) );
                }
                AddLine( new Vector2D( x, origin.Y ), new Vector2D( x, y ) );
                AddLine( new Vector2D( x + width, origin.Y ), new Vector2D( x + width, y ) );

                width = width + 12.5f;
                height = (Single)( origin.Y - y );
            }            
        }

        /// <summary>
        /// Builds a closed rectangle from topLeft downward and uses its vertices as the boundary of
        /// a pattern hatch. Nothing is added when hatchName is null or empty.
        /// </summary>
        private void DrawLayer( Drawing target, Vector2D topLeft, Single width, Single height, String hatchName )
        {
            DwgPolyline outline = new DwgPolyline();
            outline.Add( new BugleVector2D( topLeft ) );
            outline.Add( new BugleVector2D( new Vector2D( topLeft.X + width, topLeft.Y ) ) );
            outline.Add( new BugleVector2D( new Vector2D( topLeft.X + width, topLeft.Y - height ) ) );
            outline.Add( new BugleVector2D( new Vector2D( topLeft.X, topLeft.Y - height ) ) );
            outline.Add( new BugleVector2D( topLeft ) );

            if ( !String.IsNullOrEmpty( hatchName ) )
            {
                DwgHatch patternHatch = new DwgHatch();
                patternHatch.PatternScale = 0.2;
                
                var pattern = Elvora.Dwg.HatchPatternManager.Current.Search( hatchName );
                // If the pattern name is not found, the hatch keeps its default pattern but is
                // still added.
                if ( pattern != null )
                {
                    patternHatch.Pattern = pattern;
                }
                var boundary = new PolylineBoundaryPath();

                for ( int i = 0; i < outline.Count; ++i )
                {
                    boundary.Add( outline[i] );
                }

                patternHatch.BoundaryPath.Add( boundary );
                AddEntity( patternHatch );
            }
        }
    }
}
