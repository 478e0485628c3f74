/*
 * Draws a road pavement construction diagram as a scrollable Windows Forms control: a title, a
 * stacked list of layer names, a cross-section of the layers filled with material textures and
 * marked with thickness dimensions, and a table row of values for each layer. Layers sit in one
 * list that callers reach through LayerCollection. The constructor fills that list with five
 * sample layers and sets default column widths. Layout is computed lazily: OnPaint runs
 * CalculateLayout only while needsLayout is set, which is at construction and after
 * RequestRefresh. CalculateLayout measures text with the paint Graphics and sets the heights, the
 * vertical scale and AutoScrollMinSize that the rest of OnPaint reads. ExportImage reuses the same
 * two paint handlers to render into a bitmap file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Localization;
using RoadBed.Controls;
using RoadBed.FoundationClasses;

namespace ConstructionDiagram
{
    /// <summary>
    /// Таблица для рисования дорожной одежды
    /// </summary>
    class LayerTableControl : ScrollableControl
    {
        /// <summary>
        /// Отступы сверху/снизу
        /// </summary>
        private const Int32 VerticalMargin = 20;

        /// <summary>
        /// Внутренние отступы
        /// </summary>
        private const Int32 InnerMargin = 10;

        /// <summary>
        /// Зазор между осями "под грунт" и "под слой одежды"
        /// </summary>
        private const Int32 AxisGap = 50;

        /// <summary>
        /// Зазор и высота для полоски в конце конструктивного слоя
        /// </summary>
        private const Int32 TickLength = 14;

        /// <summary>
        /// Разница между размерами для полоски в конце конструктивного слоя
        /// </summary>
        private const Int32 TickOffset = 2;

        /// <summary>
        /// Ширины столбцов для нумераций
        /// </summary>
        private const Int32 NumberingWidth = 50;

        /// <summary>
        /// Высота ячеек
        /// </summary>
        private const Int32 CellHeight = 10;

        /// <summary>
        /// Ширина линий в ячейках
        /// </summary>
        private const Int32 LineWidth = 2;

        /// <summary>
        /// Минимальная высота ячейки
        /// </summary>
        private const Int32 MinCellHeight = 20;

        /// <summary>
        /// Отступ от левого края кисти
        /// </summary>
        private const Int32 BrushIndent = 10;

        /// <summary>
        /// Размер полоски у грунта
        /// </summary>
        private const Int32 GroundTickSize = 10;
        private const Int32 DimensionOffset = GroundTickSize;

        /// <summary>
        /// Кисть для асфальтобетона
        /// </summary>
        private static readonly TextureBrush asphaltBrush;

        /// <summary>
        /// Размер кисти для асфальтобетона
        /// </summary>
        private static readonly Int32 asphaltBrushHeight;

        /// <summary>
        /// Кисть для пустого асфальтобетона
        /// </summary>
        private static readonly TextureBrush emptyAsphaltBrush;

        /// <summary>
        /// Кисть для щебня
        /// </summary>
        private static readonly TextureBrush stoneBrush;

        /// <summary>
        /// Кисть для песка
        /// </summary>
        private static readonly TextureBrush sandBrush;

        /// <summary>
        /// Ширина области обозначения грунта
        /// </summary>
        private Int32 groundAreaWidth;

        /// <summary>
        /// Высота ячеек конструктивных слоев
        /// </summary>
        private Int32 rowHeight;

        /// <summary>
        /// Высота ячейки в шапке
        /// </summary>
        private Int32 headerCellHeight;

        /// <summary>
        /// Высота шапки
        /// </summary>
        private Int32 namesHeight;

        /// <summary>
        /// Максимальная ширина названий конструктивных слоев
        /// </summary>
        private Int32 maxNameWidth;

        /// <summary>
        /// Максимальная ширина текста е обозначения грунта
        /// </summary>
        private Int32 groundTextWidth;

        /// <summary>
        /// Надо ли заново вычислять положение и размеры таблицы перед рисованием
        /// </summary>
        private Boolean needsLayout;

        /// <summary>
        /// Конструктивные слои
        /// </summary>
        private List<ConstructionPaneLayer> layers;

        /// <summary>
        /// Множитель высоты конструктивных слоев
        /// </summary>
        private Double heightScale;

        /// <summary>
        /// Рабочая область
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Ширина ячейки нумерации
        /// </summary>
        private Int32 numberColumnWidth;

        /// <summary>
        /// Заголовок таблицы
        /// </summary>
        private String titleText;

        /// <summary>
        /// Ширина области рисования материалов конструктивных слоев
        /// </summary>
        private Int32 materialColumnWidth;

        /// <summary>
        /// Ширина ячейки имен конструктивных слоев
        /// </summary>
        private Int32 nameColumnWidth;

        /// <summary>
        /// Ширина ячейки мощностей конструктивных слоев
        /// </summary>
        private Int32 heightColumnWidth;

        /// <summary>
        /// Ширина ячейки критерия
        /// </summary>
        private Int32 criteriaColumnWidth;

        /// <summary>
        /// Ширина ячейки нормативного модуля упругости
        /// </summary>
        private Int32 normativeColumnWidth;

        /// <summary>
        /// Ширина ячейки действительного значения модуля упругости
        /// </summary>
        private Int32 realColumnWidth;

        /// <summary>
        /// Ширина ячейки коэффициента прочности
        /// </summary>
        private Int32 kprColumnWidth;

        /// <summary>
        /// Ширина ячейки цены
        /// </summary>
        private Int32 priceColumnWidth;

        /// <summary>
        /// Конструктор
        /// </summary>
        public LayerTableControl()
        {
            // Both constructors set the same starting state. needsLayout is true so the first
            // paint measures text before anything reads rowHeight, heightScale or the other
            // derived sizes.
            groundAreaWidth = InnerMargin;
            needsLayout = true;
            layers = new List<ConstructionPaneLayer>();
            heightScale = 0;
            components = null;
            // The components container has to exist before Dispose can release it, so
            // InitializeComponent runs before the control is configured.
            InitializeComponent();
            // With AutoScroll on, the scrollbars follow AutoScrollMinSize, which CalculateLayout
            // sets to the full diagram size. DoubleBuffered reduces flicker from the many separate
            // draw calls in OnPaint.
            AutoScroll = true;
            DoubleBuffered = true;
            InitializeDefaults();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="container">Контейнер компонентов</param>
        public LayerTableControl(System.ComponentModel.IContainer container)
        {
            groundAreaWidth = InnerMargin;
            needsLayout = true;
            layers = new List<ConstructionPaneLayer>();
            heightScale = 0;
            components = null;
            // Registering with the container means the container also disposes this control when
            // it is disposed.
            container.Add(this);
            InitializeComponent();
            AutoScroll = true;
            DoubleBuffered = true;
            InitializeDefaults();
        }

        /// <summary>
        /// Заполнение значениями по умолчанию
        /// </summary>
        private void InitializeDefaults()
        {
            // These widths set the table geometry. Every cell's x position in OnPaint is the
            // running sum of the widths to its left, and CalculateLayout adds all of them to get
            // the scroll width. Here 200 goes to the material drawing and 630 to the eight table
            // columns.
            SetNumberColumnWidth(30);
            SetMaterialColumnWidth(200);
            SetNameColumnWidth(100);
            SetHeightColumnWidth(100);
            SetCriteriaColumnWidth(100);
            SetNormativeColumnWidth(100);
            SetRealColumnWidth(100);
            SetKprColumnWidth(50);
            SetPriceColumnWidth(50);
            // Title and sample rows come from localized resources by numeric id. Each sample layer
            // has Height 3, so all five get the same share of the scaled cross-section.
            SetTitleText(ResourceLookup.GetString(355138));
            // The sample order runs from top to bottom. The two asphalt layers come first, so the
            // second one is drawn with the alternate asphalt brush. The last layer is Ground,
            // which gets only a texture strip and no thickness mark.
            layers.Add(new ConstructionPaneLayer
            {
                Name = ResourceLookup.GetString(355160),
                Height = 3,
                Material = ConstructionPaneLayerMaterial.Asphalt,
                Normative = ResourceLookup.GetString(355312),
                Value = ResourceLookup.GetString(355322),
                Reference = ResourceLookup.GetString(355332),
                Cryteria = ResourceLookup.GetString(355342),
                Price = ResourceLookup.GetString(355374)
            });
            layers.Add(new ConstructionPaneLayer
            {
                Name = ResourceLookup.GetString(355388),
                Height = 3,
                Material = ConstructionPaneLayerMaterial.Asphalt,
                Normative = ResourceLookup.GetString(355542),
                Value = ResourceLookup.GetString(355552),
                Reference = ResourceLookup.GetString(355562),
                Cryteria = ResourceLookup.GetString(355572),
                Price = ResourceLookup.GetString(355604)
            });
            layers.Add(new ConstructionPaneLayer
            {
                Name = ResourceLookup.GetString(355618),
                Height = 3,
                Material = ConstructionPaneLayerMaterial.Stone,
                Normative = ResourceLookup.GetString(355658),
                Value = ResourceLookup.GetString(355668),
                Reference = ResourceLookup.GetString(355678),
                Cryteria = ResourceLookup.GetString(355688),
                Price = ResourceLookup.GetString(355720)
            });
            layers.Add(new ConstructionPaneLayer
            {
                Name = ResourceLookup.GetString(355734),
                Height = 3,
                Material = ConstructionPaneLayerMaterial.Sand,
                Normative = ResourceLookup.GetString(355860),
                Value = ResourceLookup.GetString(355870),
                Reference = ResourceLookup.GetString(355880),
                Cryteria = ResourceLookup.GetString(355890),
                Price = ResourceLookup.GetString(355922)
            });
            layers.Add(new ConstructionPaneLayer
            {
                Name = ResourceLookup.GetString(355936),
                Height = 3,
                Material = ConstructionPaneLayerMaterial.Ground,
                Normative = ResourceLookup.GetString(355998),
                Value = ResourceLookup.GetString(356008),
                Reference = ResourceLookup.GetString(356018),
                Cryteria = ResourceLookup.GetString(356028),
                Price = ResourceLookup.GetString(356060)
            });
        }

        /// <summary>
        /// Вычисление размера окна и положения таблицы
        /// </summary>
        /// <param name="graphics">Контекст графической поверхности</param>
        private void CalculateLayout(Graphics graphics)
        {
            // Produces every size that OnPaint depends on and must run with a live Graphics,
            // because all text widths and heights come from MeasureString with the control's
            // current Font.
            Font font = Font;
            if (layers.Count > 0)
            {
                // The ground label uses the same formatted string that OnPaint draws, built from
                // the first layer's Value. Its width sets the left area, which is the label plus
                // an InnerMargin on each side, and every later x coordinate starts from that area.
                Size textSize = graphics.MeasureString(String.Format(RoadBed.Properties.Resources.ElasticModulus, layers[0].Value), font).ToSize();
                groundTextWidth = textSize.Width;
                groundAreaWidth = InnerMargin + groundTextWidth + InnerMargin;
            }
            else
            {
                // With no layers there is no ground label, so the left area shrinks to a single
                // margin.
                groundAreaWidth = InnerMargin;
                groundTextWidth = 0;
            }
            Size size = graphics.MeasureString(RoadBed.Properties.Resources.sName, font).ToSize();
            // The header row is twice the measured height of the name header text, which leaves
            // room for two lines of header captions.
            headerCellHeight = size.Height * 2;
            // rowHeight starts at one font line. It is raised below to fit the tallest wrapped
            // layer name.
            rowHeight = font.Height;
            namesHeight = 0;
            maxNameWidth = 0;
            Single maxRowHeight = rowHeight;
            Double totalHeight = 0;
            Int32 width = 0;
            // This pass over the layers collects the widest name, the tallest row needed, the sum
            // of the layer thicknesses and the height of the stacked name list.
            for (Int32 i = 0; i < layers.Count; i++)
            {
                ConstructionPaneLayer layer = layers[i];
                size = graphics.MeasureString(layer.Name, font).ToSize();
                width = Math.Max(size.Width, width);
                // This is a rough count of wrapped lines in the name column, using integer
                // division plus two lines of slack. For example, a 250 px name in a 100 px column
                // gives 250/100 + 2 = 4 lines, so with a 15 px line the row needs at least 60 px.
                Int32 lines = size.Width / GetNameColumnWidth() + 2;
                maxRowHeight = Math.Max(maxRowHeight, size.Height * lines);
                // A layer with no Height counts as 0. It then adds nothing to the total thickness
                // and is later drawn with zero height.
                totalHeight += layer.Height.GetValueOrDefault();
                // Each name label takes its text height plus 2 px. OnPaint steps down by
                // font.Height + 2 for each name, so this sum approximates the height of the
                // stacked name list above the table.
                namesHeight += size.Height + 2;
                maxNameWidth = Math.Max(maxNameWidth, size.Width);
            }
            // The trailing margin separates the name list from the header row.
            namesHeight += VerticalMargin;
            // The scroll width is the larger of two spans. One is the name list, reaching from the
            // axis to the widest name. The other is the full table row: left area + material
            // column + gap + all eight table columns + margin. With the defaults the second is
            // groundAreaWidth + 200 + 50 + 630 + 10.
            width = Math.Max(width + groundAreaWidth + AxisGap + InnerMargin, groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth() + GetRealColumnWidth() + GetKprColumnWidth() + GetPriceColumnWidth() + InnerMargin);
            // The extra pixel rounds up the Single maximum after truncation to Int32.
            rowHeight = (Int32)maxRowHeight + 1;
            // If all thicknesses are zero or missing, heightScale is left unchanged. It is 0 on
            // first use, so every layer is then drawn with zero height instead of dividing by
            // zero.
            if (totalHeight != 0)
            {
                // Scales thicknesses so that the drawn cross-section fits the height of all table
                // rows, less MinCellHeight and one asphalt-brush height. For example, with a 40 px
                // row, 5 layers, a 10 px brush image and a total thickness of 15, the scale is
                // (200 - 20 - 10) / 15 ≈ 11.33. A layer of thickness 3 is then drawn (Int32)(3 ×
                // 11.33) = 34 px tall.
                heightScale = (rowHeight * layers.Count - MinCellHeight - asphaltBrushHeight) / totalHeight;
            }
            // Total height is top margin + title band + name list (which already holds its own
            // margin) + header + one row per layer + bottom margin.
            AutoScrollMinSize = new Size(width, VerticalMargin + InnerMargin + namesHeight + layers.Count * rowHeight + headerCellHeight + font.Height + VerticalMargin);
        }

        /// <summary>
        /// Метод установки надо вычислять ли заново положение и размеры таблицы
        /// </summary>
        internal void RequestRefresh()
        {
            // Only raises the flag and does not repaint. After changing layers, the font or column
            // widths, callers must also invalidate the control so that the next OnPaint runs
            // CalculateLayout again. The width setters do not raise this flag themselves.
            needsLayout = true;
        }

        /// <summary>
        /// Метод нарисовать подложку под одним из конструктивных слоев
        /// </summary>
        /// <param name="rect">Область рисования</param>
        /// <param name="graphics">Графическая поверхность</param>
        /// <param name="material">Материал конструктивного слоя</param>
        /// <param name="useEmptyAsphalt">Использовать пустую кисть асфальтобетона</param>
        private void FillMaterial(Rectangle rect, Graphics graphics, ConstructionPaneLayerMaterial material, Boolean useEmptyAsphalt)
        {
            // Each filled material is outlined in black, except Ground. Geosynthetic draws nothing
            // here, and OnPaint never passes it in.
            switch (material)
            {
                case ConstructionPaneLayerMaterial.Asphalt:

                    {
                        // The caller alternates this flag across consecutive asphalt layers, so
                        // that adjacent asphalt layers are told apart by their texture.
                        if (useEmptyAsphalt)
                        {
                            graphics.FillRectangle(emptyAsphaltBrush, rect);
                        }
                        else
                        {
                            graphics.FillRectangle(asphaltBrush, rect);
                        }
                        graphics.DrawRectangle(Pens.Black, rect);
                    }
                    break;

                case ConstructionPaneLayerMaterial.Geosynthetic:
                    break;

                case ConstructionPaneLayerMaterial.Stone:
                    {
                        graphics.FillRectangle(stoneBrush, rect);
                        graphics.DrawRectangle(Pens.Black, rect);
                    }
                    break;

                case ConstructionPaneLayerMaterial.Sand:
                    {
                        graphics.FillRectangle(sandBrush, rect);
                        graphics.DrawRectangle(Pens.Black, rect);
                    }
                    break;

                // Ground is not filled to its scaled height. It gets only a strip as tall as the
                // asphalt brush image, drawn with the asphalt brush and with no outline. That
                // strip is the height CalculateLayout sets aside in heightScale.
                case ConstructionPaneLayerMaterial.Ground:
                    {
                        graphics.FillRectangle(asphaltBrush, rect.Left, rect.Top, rect.Width, asphaltBrushHeight);
                    }
                    break;
            }
        }

        /// <summary>
        /// Рисует границу использованной области на графической поверхности
        /// </summary>
        /// <param name="e">Событие рисования</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // When visual styles are available, the whole scrollable area is drawn as a read-only
            // text box. Otherwise it gets a plain control-colored fill with a border.
            if (TextBoxRenderer.IsSupported)
            {
                TextBoxRenderer.DrawTextBox(e.Graphics, DisplayRectangle, System.Windows.Forms.VisualStyles.TextBoxState.Readonly);
                return;
            }
            e.Graphics.FillRectangle(SystemBrushes.Control, DisplayRectangle);
            e.Graphics.DrawRectangle(SystemPens.ActiveBorder, DisplayRectangle);
        }

        /// <summary>
        /// Возвращает ширину ячейки нумерации
        /// </summary>
        public Int32 GetNumberColumnWidth()
        {
            return numberColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки нумерации
        /// </summary>
        public void SetNumberColumnWidth(Int32 value)
        {
            numberColumnWidth = value;
        }

        /// <summary>
        /// Возвращает заголовок таблицы
        /// </summary>
        public String GetTitleText()
        {
            return titleText;
        }

        /// <summary>
        /// Устанавливает заголовок таблицы
        /// </summary>
        public void SetTitleText(String value)
        {
            titleText = value;
        }

        /// <summary>
        /// Возвращает ширину области рисования материалов конструктивных слоев
        /// </summary>
        public Int32 GetMaterialColumnWidth()
        {
            return materialColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину области рисования материалов конструктивных слоев
        /// </summary>
        public void SetMaterialColumnWidth(Int32 value)
        {
            materialColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки имен конструктивных слоев
        /// </summary>
        public Int32 GetNameColumnWidth()
        {
            return nameColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки имен конструктивных слоев
        /// </summary>
        public void SetNameColumnWidth(Int32 value)
        {
            nameColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки мощностей конструктивных слоев
        /// </summary>
        public Int32 GetHeightColumnWidth()
        {
            return heightColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки мощностей конструктивных слоев
        /// </summary>
        public void SetHeightColumnWidth(Int32 value)
        {
            heightColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки критерия
        /// </summary>
        public Int32 GetCriteriaColumnWidth()
        {
            return criteriaColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки критерия
        /// </summary>
        public void SetCriteriaColumnWidth(Int32 value)
        {
            criteriaColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки нормативного модуля упругости
        /// </summary>
        public Int32 GetNormativeColumnWidth()
        {
            return normativeColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки нормативного модуля упругости
        /// </summary>
        public void SetNormativeColumnWidth(Int32 value)
        {
            normativeColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки для действительного значения модуля упругости
        /// </summary>
        public Int32 GetRealColumnWidth()
        {
            return realColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки для действительного значения модуля упругости
        /// </summary>
        public void SetRealColumnWidth(Int32 value)
        {
            realColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки коэффициента прочности
        /// </summary>
        public Int32 GetKprColumnWidth()
        {
            return kprColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки коэффициента прочности
        /// </summary>
        public void SetKprColumnWidth(Int32 value)
        {
            kprColumnWidth = value;
        }

        /// <summary>
        /// Возвращает ширину ячейки цены
        /// </summary>
        public Int32 GetPriceColumnWidth()
        {
            return priceColumnWidth;
        }

        /// <summary>
        /// Устанавливает ширину ячейки цены
        /// </summary>
        public void SetPriceColumnWidth(Int32 value)
        {
            priceColumnWidth = value;
        }

        /// <summary>
        /// Сохранение изображения элемента управления в файл
        /// </summary>
        public void ExportImage(String fileName)
        {
            // A screen Graphics is created only so that the bitmap takes the screen's resolution.
            using (Graphics graphics = CreateGraphics())
            {
                // The bitmap size is AutoScrollMinSize as last set by CalculateLayout, so the
                // image covers the whole diagram, not just the visible part.
                Size size = AutoScrollMinSize;
                using (Bitmap bitmap = new Bitmap(size.Width, size.Height, graphics))
                {
                    // Paints into the bitmap through the same handlers as on screen. OnPaint
                    // shifts by DisplayRectangle, so the bitmap origin is moved back by the same
                    // offset first. The Graphics created from the bitmap is never disposed.
                    PaintEventArgs args = new PaintEventArgs(Graphics.FromImage(bitmap), Bounds);
                    args.Graphics.TranslateTransform(-DisplayRectangle.X, -DisplayRectangle.Y);
                    OnPaintBackground(args);
                    OnPaint(args);
                    // The image format follows from the file name's extension, as Bitmap.Save does
                    // when no format is given.
                    bitmap.Save(fileName);
                }
            }
        }

        /// <summary>
        /// Рисование таблицы
        /// </summary>
        /// <param name="e">Событие рисования</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            // The flag is cleared before measuring, so one layout pass serves every later paint
            // until RequestRefresh is called.
            if (needsLayout)
            {
                needsLayout = false;
                CalculateLayout(graphics);
            }
            // Under AutoScroll, DisplayRectangle's X and Y go negative as the view scrolls.
            // Translating by them lets all the code below use fixed diagram coordinates.
            graphics.TranslateTransform(DisplayRectangle.X, DisplayRectangle.Y);
            Font font = Font;
            StringFormat centerFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            StringFormat nearFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
            // tableTop is where the header row begins, below the title band and the name list. The
            // material cross-section is also drawn from this y.
            Int32 tableTop = InnerMargin + namesHeight + font.Height + VerticalMargin;
            // The name list starts just below the title band.
            Int32 namesTop = InnerMargin + font.Height + VerticalMargin;
            // This vertical axis runs from under the first name down to the top of the table. The
            // name labels sit to its right, each underlined back to the axis.
            graphics.DrawLine(Pens.Black, groundAreaWidth + AxisGap, namesTop + font.Height + 2, groundAreaWidth + AxisGap, tableTop);
            // The title band spans the whole scroll width, so the title is centered over the full
            // diagram.
            Rectangle rect = new Rectangle(InnerMargin, InnerMargin, AutoScrollMinSize.Width, font.Height + VerticalMargin);
            graphics.DrawString(GetTitleText(), font, Brushes.Black, rect, centerFormat);
            // The ground label box sits in the left area, one line plus a margin above tableTop.
            rect = new Rectangle(InnerMargin, tableTop - font.Height - InnerMargin, groundTextWidth + InnerMargin, font.Height + 2);
            if (layers.Count > 0)
            {
                graphics.DrawString(String.Format(RoadBed.Properties.Resources.ElasticModulus, layers[0].Value), font, Brushes.Black, rect, centerFormat);
                // These strokes form a leader for the ground label: a line under the text, a drop
                // to tableTop, a horizontal bar GroundTickSize wide on each side, and two diagonal
                // strokes. The diagonals meet at tableTop as a downward arrowhead 5 px deep.
                graphics.DrawLine(Pens.Black, InnerMargin, tableTop - InnerMargin, InnerMargin + groundTextWidth + InnerMargin, tableTop - InnerMargin);
                graphics.DrawLine(Pens.Black, InnerMargin + groundTextWidth + InnerMargin, tableTop - InnerMargin, InnerMargin + groundTextWidth + InnerMargin, tableTop);
                graphics.DrawLine(Pens.Black, InnerMargin + groundTextWidth + InnerMargin - GroundTickSize, tableTop, InnerMargin + groundTextWidth + InnerMargin + GroundTickSize, tableTop);
                graphics.DrawLine(Pens.Black, InnerMargin + groundTextWidth + InnerMargin, tableTop, InnerMargin + groundTextWidth + InnerMargin + GroundTickSize / 2, tableTop - GroundTickSize / 2);
                graphics.DrawLine(Pens.Black, InnerMargin + groundTextWidth + InnerMargin, tableTop, InnerMargin + groundTextWidth + InnerMargin - GroundTickSize / 2, tableTop - GroundTickSize / 2);
            }
            // Header cells go left to right: number, name, thickness, criterion, normative, real,
            // coefficient, price. Each x is groundAreaWidth + material column + AxisGap plus the
            // widths of the cells before it. Any new column must be added to these sums, to the
            // row cells below and to the width in CalculateLayout.
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap, tableTop, GetNumberColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sNumber, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth(), tableTop, GetNameColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sName, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth(), tableTop, GetHeightColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sHeight, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth(), tableTop, GetCriteriaColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sCryteria, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth(), tableTop, GetNormativeColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sNormative, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth(), tableTop, GetRealColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sReal, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth() + GetRealColumnWidth(), tableTop, GetKprColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.PressureCoefficient, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth() + GetRealColumnWidth() + GetKprColumnWidth(), tableTop, GetPriceColumnWidth(), headerCellHeight);
            graphics.DrawString(RoadBed.Properties.Resources.sPrice, font, Brushes.Black, rect, centerFormat);
            graphics.DrawRectangle(Pens.Black, rect);
            // Data rows start directly under the header.
            tableTop += headerCellHeight;
            // layerTop tracks the cross-section separately from the table rows. It starts at the
            // header's top and grows by each layer's scaled thickness, not by rowHeight.
            Int32 layerTop = InnerMargin + namesHeight + font.Height + VerticalMargin;
            // Starts false, so the first asphalt layer uses the regular brush.
            Boolean useEmptyAsphalt = false;
            for (Int32 i = 0; i < layers.Count; i++)
            {
                ConstructionPaneLayer layer = layers[i];
                // The label box is the measured name width plus a margin, one font line tall, just
                // right of the axis.
                Size nameSize = graphics.MeasureString(layer.Name, font).ToSize();
                rect = new Rectangle(groundAreaWidth + AxisGap + InnerMargin, namesTop, nameSize.Width + InnerMargin, font.Height + 2);
                graphics.DrawString(layer.Name, font, Brushes.Black, rect, nearFormat);
                // The underline for every name runs to the widest name, so all underlines end at
                // the same x.
                graphics.DrawLine(Pens.Black, groundAreaWidth + AxisGap, namesTop + font.Height + 2, groundAreaWidth + AxisGap + maxNameWidth + InnerMargin, namesTop + font.Height + 2);
                namesTop += font.Height + 2;
                // Each row repeats the header's x positions with rowHeight as its height. Cell
                // texts are the 1-based index, then the layer fields in header order.
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap, tableTop, GetNumberColumnWidth(), rowHeight);
                graphics.DrawRectangle(Pens.Black, rect);
                graphics.DrawString((i + 1).ToString(), font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth(), tableTop, GetNameColumnWidth(), rowHeight);
                graphics.DrawRectangle(Pens.Black, rect);
                graphics.DrawString(layer.Name, font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth(), tableTop, GetHeightColumnWidth(), rowHeight);
                graphics.DrawString(ValueConverter.FloatToStr(layer.Height), font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth(), tableTop, GetCriteriaColumnWidth(), rowHeight);
                graphics.DrawString(layer.Cryteria, font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth(), tableTop, GetNormativeColumnWidth(), rowHeight);
                graphics.DrawString(layer.Normative, font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth(), tableTop, GetRealColumnWidth(), rowHeight);
                graphics.DrawString(layer.Value, font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth() + GetRealColumnWidth(), tableTop, GetKprColumnWidth(), rowHeight);
                graphics.DrawString(layer.Reference, font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() + AxisGap + GetNumberColumnWidth() + GetNameColumnWidth() + GetHeightColumnWidth() + GetCriteriaColumnWidth() + GetNormativeColumnWidth() + GetRealColumnWidth() + GetKprColumnWidth(), tableTop, GetPriceColumnWidth(), rowHeight);
                graphics.DrawString(layer.Price, font, Brushes.Black, rect, centerFormat);
                graphics.DrawRectangle(Pens.Black, rect);
                // Geosynthetic layers keep their table row but take no space in the cross-section.
                // They also leave the asphalt alternation unchanged.
                if (layer.Material != ConstructionPaneLayerMaterial.Geosynthetic)
                {
                    // Scaled thickness in pixels, truncated. A missing Height gives 0.
                    Int32 layerHeight = (Int32)(layer.Height.GetValueOrDefault() * heightScale);
                    // The fill is inset by BrushIndent on both sides. Its right edge,
                    // groundAreaWidth + material width - 10, is where the thickness mark starts.
                    rect = new Rectangle(groundAreaWidth + BrushIndent, layerTop, GetMaterialColumnWidth() - BrushIndent * 2, layerHeight);
                    FillMaterial(rect, graphics, layer.Material, useEmptyAsphalt);
                    // An asphalt layer flips the flag for the next layer. Any other drawn material
                    // resets it. For example, Asphalt, Asphalt, Stone, Asphalt gives regular,
                    // empty, stone, then regular again.
                    useEmptyAsphalt = layer.Material == ConstructionPaneLayerMaterial.Asphalt ? !useEmptyAsphalt : false;
                    // Ground has no thickness dimension, but layerTop still moves down by its
                    // scaled height below.
                    if (layer.Material != ConstructionPaneLayerMaterial.Ground)
                    {
                        // These two extension lines, TickLength (14 px) long, start at the fill's
                        // right edge and mark the layer's top and bottom.
                        graphics.DrawLine(Pens.Black, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize, layerTop, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength, layerTop);
                        graphics.DrawLine(Pens.Black, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize, layerTop + layerHeight, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength, layerTop + layerHeight);
                        // These are short slanted ticks across each extension line near its end.
                        // They run from (end - 4, y + 2) to (end + 2, y - 2).
                        graphics.DrawLine(Pens.Black, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength - TickOffset * 2, layerTop + TickOffset, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength + TickOffset, layerTop - TickOffset);
                        graphics.DrawLine(Pens.Black, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength - TickOffset * 2, layerTop + TickOffset + layerHeight, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength + TickOffset, layerTop - TickOffset + layerHeight);
                        // The vertical dimension line sits TickOffset px inside the extension
                        // lines' end and joins the layer's top to its bottom.
                        graphics.DrawLine(Pens.Black, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength - TickOffset, layerTop, groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength - TickOffset, layerTop + layerHeight);
                        // The thickness text sits right of the mark in a fixed 36 px box as tall
                        // as the layer, so it is vertically centered on the layer.
                        rect = new Rectangle(groundAreaWidth + GetMaterialColumnWidth() - GroundTickSize + TickLength + TickOffset * 2, layerTop, 36, layerHeight);
                        graphics.DrawString(ValueConverter.FloatToStr(layer.Height), font, Brushes.Black, rect, nearFormat);
                    }
                    layerTop += layerHeight;
                }
                // The table row advances by a fixed rowHeight whatever the layer's drawn
                // thickness.
                tableTop += rowHeight;
            }
        }

        /// <summary>
        /// Обработчик события: изменилась размер области
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A resize only repaints. It does not remeasure, because the layout depends on the
            // font and the layers, not on the control size.
            Invalidate();
        }

        /// <summary>
        /// Конструктивные слои
        /// </summary>
        public List<ConstructionPaneLayer> LayerCollection()
        {
            // Returns the live list, not a copy. Edits show up on the next paint, but the sizes
            // stay stale until RequestRefresh is called.
            return layers;
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Releases the container made in InitializeComponent. It is only done on explicit
            // disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Создание контейнера компонентов
        /// </summary>
        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// The brushes are built once and shared by every instance. asphaltBrushHeight comes from
        /// the same image as asphaltBrush, so the reserved space in heightScale matches the Ground
        /// strip that FillMaterial draws.
        /// </summary>
        static LayerTableControl()
        {
            asphaltBrush = new TextureBrush(RoadBed.Properties.Resources.iAsphaltBrush);
            asphaltBrushHeight = RoadBed.Properties.Resources.iAsphaltBrush.Height;
            emptyAsphaltBrush = new TextureBrush(RoadBed.Properties.Resources.iAsphaltBrush2);
            stoneBrush = new TextureBrush(RoadBed.Properties.Resources.iStoneBrush);
            sandBrush = new TextureBrush(RoadBed.Properties.Resources.iSandBrush);
        }
    }
}
