/*
 * Presents a list of optimised pavement variants in a modal dialog, lets the user weight strength
 * against cost to rank them, and returns the variant the user accepts. ShowVariantPicker creates
 * the form, fills its private fields with the constructions, variants, report callbacks and the
 * prices flag, then shows it; DoInit builds the list from those fields and places the slider from
 * the strength coefficient. The slider and the two numeric boxes all funnel into UpdateValue,
 * which keeps p1 + p2 = 1 and rewrites the efficiency columns using the ranges that
 * FillVariantList turned into scale factors. Each list row carries its index into variants as its
 * Tag, so selection, reports and the returned result stay correct after column sorting. The report
 * button assembles an RTF comparison of all variants and the highest-scoring one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Reports2;
using LayerSolver;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNodeAlignment = RoadBed.Report.TableNodeAlignment;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;
using Ui.BaseDialogs;

namespace App.Optimization
{
	/// <summary>
	/// Диалог выбора варианта из оптимизированных
	/// </summary>
	internal class VariantCompareForm : BaseDialog
	{
		#region Структура сортировки
		/// <summary>
		/// Структура, используемая для обеспечения сортировки столбцов списка
		/// вариантов в диалоге
		/// </summary>
		private class ColumnSorter : System.Collections.IComparer
		{
			/// <summary>
			/// Index of the sub-item compared; a header click in ColumnListViewColumnClickAction
			/// changes it.
			/// </summary>
			private int column;
			/// <summary>
			/// When true, Compare negates its result, so one comparer serves both directions.
			/// </summary>
			private bool descending;
			
			public ColumnSorter( int column )
			{
				this.column = column;
				this.descending = false;
			}
			
			public int GetSortColumn()
			{
				return column;
			}

			public void SetSortColumn( int value )
			{
				column = value;
			}

			public bool GetSortDescending()
			{
				return descending;
			}

			public void SetSortDescending( bool value )
			{
				descending = value;
			}
			
			/// <summary>
			/// Compares two rows numerically by the text of the chosen column rather than as
			/// strings, so "100,5" and "99" order by value.
			/// </summary>
			public int Compare( object x, object y )
			{
				// Раскрываем обратные ссылки
				System.Windows.Forms.ListViewItem listX = x as System.Windows.Forms.ListViewItem;
				// If either argument is not a ListViewItem the method reports the first as
				// smaller.
				System.Windows.Forms.ListViewItem listY = y as System.Windows.Forms.ListViewItem;
				// если хоть одна не раскрылась сравнение невозможно
				if( listX == null || listY == null )
					return -1; //предполагается, что первый меньше второго
				
				double first = 0;
				double second = 0;
				// A null result from StrToFloatNullable counts as 0, so unparsable cells sort
				// together with zero values.
				first = ValueConverter.StrToFloatNullable( listX.SubItems[column].Text ) ?? 0;
				second = ValueConverter.StrToFloatNullable( listY.SubItems[column].Text ) ?? 0;
				// Negating the three-way result flips the order without a second comparer.
				int retVal = descending
							? ( -ValueConverter.CompareValue( first, second ) )
							: ( ValueConverter.CompareValue( first, second ) );
				return retVal;
			}
		}
		#endregion
		
		/// <summary>
		/// Container released in Dispose when the form is disposed.
		/// </summary>
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		System.Windows.Forms.ListView variantListView;
		private System.Windows.Forms.ToolStripButton toolButton_Report;
		private System.Windows.Forms.ToolStripButton toolButton_ExtReport;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolButton_DrawingReport;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ListView layerslistView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownP1;
		private System.Windows.Forms.NumericUpDown numericUpDownP2;
		private System.Windows.Forms.Button makeReportBut;
		
		#region Опорные точки для положения ползунка по коэффициенту прочности

		/// <summary>
		/// Strength coefficients, largest first; SwitchGraph uses them as interpolation abscissae
		/// and GetEffectivityClass as descending thresholds, so the if chain there depends on this
		/// order.
		/// </summary>
		private static readonly double[] mTitles = new[]
			{
				0.98, 0.95, 0.9, 0.85, 0.8, 0.7
			};
		/// <summary>
		/// Slider fractions paired with mTitles by index; a coefficient of 0.9 pairs with 0.612,
		/// i.e. slider position 612 and p1 = 0.612. SwitchGraph indexes mTitles by mValues.Length,
		/// so both arrays must stay the same length.
		/// </summary>
		private static readonly double[] mValues = new[]
			{
				0.75, 0.697, 0.612, 0.545, 0.433, 0.303
			};

		/// <summary>
		/// Maps a strength coefficient and road-bed type to a class number; returns -1 when the
		/// summed layer price is zero.
		/// </summary>
		public static int GetEffectivityClass(
			IList<ConstructionLayer> layers, RoadBedType roadBedType, double being)
		{
			double cost = 0;
			// The loop stops at Count - 1, so the last layer's FullPrice is left out; a
			// single-layer list sums nothing and yields -1.
			for( int i = 0; i < layers.Count - 1; ++i )
				cost += layers[i].FullPrice;
			if( ValueConverter.CompareValue( cost, 0 ) == 0 )
				return -1;
			// Thresholds are tested from highest down and the first one met wins: being = 0.92
			// fails 0.98 and 0.95, passes 0.9, and gives 7 for Nrs, 5 for Nrp and 4 for any other
			// type.
			if( ValueConverter.CompareValue( being, mTitles[0] ) >= 0 )
				switch( roadBedType )
				{
					case RoadBedType.Nrs: return 9;
					case RoadBedType.Nrp: return 6;
					default: return 5;
				}
			if( ValueConverter.CompareValue( being, mTitles[1] ) >= 0 )
				switch( roadBedType )
				{
					case RoadBedType.Nrs: return 8;
					case RoadBedType.Nrp: return 5;
					default: return 4;
				}
			if( ValueConverter.CompareValue( being, mTitles[2] ) >= 0 )
				switch( roadBedType )
				{
					case RoadBedType.Nrs: return 7;
					case RoadBedType.Nrp: return 5;
					default: return 4;
				}
			if( ValueConverter.CompareValue( being, mTitles[3] ) >= 0 )
				switch( roadBedType )
				{
					case RoadBedType.Nrs: return 6;
					case RoadBedType.Nrp: return 4;
					default: return 3;
				}
			if( ValueConverter.CompareValue( being, mTitles[4] ) >= 0 )
				switch( roadBedType )
				{
					case RoadBedType.Nrs: return 5;
					case RoadBedType.Nrp: return 3;
					default: return 3;
				}

			// Reached only when being is below 0.8.
			switch( roadBedType )
			{
				case RoadBedType.Nrs: return 4;
				case RoadBedType.Nrp: return 3;
				default: return 3;
			}
		}
		#endregion
		// После заполнения списка minFit и maxPrice хранят масштабные множители
		private double maxPrice = 0, minPrice = 0;
		/// <summary>
		/// After FillVariantList in price mode, minFit holds 1 / (maxFit - minFit) and maxPrice
		/// holds 1 / (maxPrice - minPrice), while maxFit and minPrice keep the raw extremes that
		/// Optimum subtracts from.
		/// </summary>
		private double maxFit = 0, minFit = 0;
		/// <summary>
		/// Set by ShowVariantPicker: true only when optMin is non-negative and there are at least
		/// three variants; it decides the column layout and whether efficiencies are computed.
		/// </summary>
		private bool prices = false;

        // Флаг инициализации - используется для предотвращения событий при модификации контролов
        private bool isInitiated = false;

        // Выбранный пользователем вариант
		private int selectedOptimal;
        // Обработчик вывода данных по выбранному варианту
		private Action<PavementUtilities.SolutionResult> displayReport;
        // Обработчик вывода данных по выбранному варианту
        private Action<PavementUtilities.SolutionResult> templatedReport;
        // Обработчик вывода чертежа по выбранному варианту
		private Action<PavementUtilities.SolutionResult> drawingReport;
        // Обработчик вывода отчёта по выбранному варианту по слоям
		private Func<PavementUtilities.SolutionResult, IList<string[]>> commonReport;
        // Варианты, предложенные для выбора
		private IList<PavementUtilities.SolutionResult> variants;
        // Слои конструкций
        private KeyValuePair< string, IList<ConstructionLayer> >[] constructions;

        // Флаг разрешения пригрузок
        private bool versionWithBeddingLayer;

        // Минимальный кол-во слоёв конструкции для оптимизации
		private int constructionLayerCount;
		/// <summary>
		/// Strength coefficient passed in as kpr; SwitchGraph interpolates it into the initial
		/// slider position.
		/// </summary>
		private double bpinc;

		// Флаг подсветки вариантов по прочности
		private bool feKP;

		/// <summary>
		/// column2 to column4 show price, height and displacement; unlike the efficiency columns
		/// they are never removed.
		/// </summary>
		private System.Windows.Forms.ColumnHeader column2;
		private System.Windows.Forms.ColumnHeader column3;
		private System.Windows.Forms.ColumnHeader column4;
        
		#region Конструктор
        public VariantCompareForm()
        {
            InitializeComponent();
        }
		#endregion
		#region Инициализация
		
		/// <summary>
		/// The order matters: columns are removed before FillVariantList adds rows of matching
		/// width, and SwitchGraph runs after the list is filled so the slider change it causes
		/// reaches UpdateValue with rows to update.
		/// </summary>
		protected override void DoInit()
		{
			base.DoInit();
			#region Если невозможно провести оптимизацию
			// Without prices the weighting controls are disabled and the efficiency and two
			// normalised columns removed, leaving the three raw columns that FillVariantList's
			// non-price branch fills.
			if( !prices )
			{
				// Отключаем используемые для воронки контролы
				trackBar1.Enabled = false;
				label2.Enabled = false;
				label1.Enabled = false;
				button1.Enabled = false;
				makeReportBut.Enabled = false;
				numericUpDownP2.Enabled = false;
				numericUpDownP1.Enabled = false;

				label10.Enabled = false;
				label9.Enabled = false;
				label3.Enabled = false;

				// Убираем колонки с расчётами эффективности
				variantListView.Columns.Remove(columnHeader1);
				variantListView.Columns.Remove(columnHeader15);
				variantListView.Columns.Remove(columnHeader16);
			}
			#endregion
			FillVariantList();
			SwitchGraph( this, new EventArgs() );
			// Indexing Items[0] requires at least one variant.
			variantListView.Items[0].Selected = true;
			// Назначаем действия по видимости контролов
			EnableOperativeTools();
		}

		/// <summary>
		/// Заполняем список вариантов и определяем диапазоны их показателей
		/// </summary>
		private void FillVariantList()
		{
			// Fills one row per variant and, in price mode, records the price and displacement
			// ranges that Optimum later normalises against.
			IList<PavementUtilities.SolutionResult> list = variants;
			maxFit = 0;
			maxPrice = 0;
			minFit = 0;
			minPrice = 0;
			// BeginUpdate/EndUpdate in try/finally keeps the list from redrawing per row and
			// always re-enables drawing, even on an exception.
			variantListView.BeginUpdate();
			try
			{
				variantListView.Items.Clear();
				for( int i = 0; i < list.Count; ++i )
				{
					PavementUtilities.SolutionResult variant = list[i];
					ListViewItem item;
					if( prices )
					{
						// In price mode the efficiency text and the last two cells start empty;
						// UpdateValue fills them later. Tag stores the variant index used by every
						// lookup back into variants.
						item = variantListView.Items.Add( string.Empty );
						item.SubItems.Add( ValueConverter.FloatToStr( variant.TotalPrice, 1 ) );
						item.SubItems.Add( ValueConverter.FloatToStr( variant.TotalHeight, 1 ) );
						item.SubItems.Add( ValueConverter.FloatToStr( variant.TotalDisplacement, 3 ) );
						item.SubItems.Add( string.Empty );
						item.SubItems.Add( string.Empty );
						item.Tag = i;
						// The first variant seeds both extremes and later ones widen them; prices
						// 100, 150 and 200 leave minPrice 100 and maxPrice 200.
						if( i > 0 )
						{
							maxFit = Math.Max( maxFit, variant.TotalDisplacement );
							minFit = Math.Min( minFit, variant.TotalDisplacement );
							maxPrice = Math.Max( maxPrice, variant.TotalPrice );
							minPrice = Math.Min( minPrice, variant.TotalPrice );
						}
						else
						{
							maxFit = variant.TotalDisplacement;
							minFit = variant.TotalDisplacement;
							maxPrice = variant.TotalPrice;
							minPrice = variant.TotalPrice;
						}
					}
					else
					{
						// Without prices the price becomes the item text, giving the three columns
						// left by DoInit.
						item = variantListView.Items.Add( ValueConverter.FloatToStr( variant.TotalPrice, 1 ) );
						item.SubItems.Add( ValueConverter.FloatToStr( variant.TotalHeight, 1 ) );
						item.SubItems.Add( ValueConverter.FloatToStr( variant.TotalDisplacement, 3 ) );
						item.Tag = i;
					}
				}
				// Подсвечиваем варианты, близкие к наименьшему значению
				if( prices && feKP )
				{
					// Here minFit is still the smallest displacement, not yet a scale factor: a
					// minimum of 0.9 gives limit 0.945, so a variant at 0.95 turns dark red and
					// one at 0.94 green. Both sides are rounded to three places before comparing.
					double limit = Math.Round( minFit * 1.05, 3 );
					for( int i = 0; i < variantListView.Items.Count; ++i )
					{
						ListViewItem item = variantListView.Items[i];
						// Takes the displacement of the variant at the same position as the row.
						double fit = list[i].TotalDisplacement;
						if( ValueConverter.CompareValue( Math.Round( fit, 3 ), limit ) > 0 )
							item.ForeColor = Color.DarkRed;
						else
							item.ForeColor = Color.Green;
					}
				}
			} finally
			{
				variantListView.EndUpdate();
			}
			// Преобразуем диапазоны в масштабные множители
			if( prices )
			{
				// Turns each range into its reciprocal so a value minus its extreme times the
				// factor lies in 0..1; displacements 0.9 to 1.0 give minFit = 10, prices 100 to
				// 200 give maxPrice = 0.01. A range within Epsilon squared yields factor 1,
				// avoiding division by zero when all variants tie.
				minFit = ValueConverter.CompareValue( maxFit, minFit, ValueConverter.Epsilon * ValueConverter.Epsilon ) == 0 ? 1 : 1 / ( maxFit - minFit );
				maxPrice = ValueConverter.CompareValue( minPrice, maxPrice, ValueConverter.Epsilon * ValueConverter.Epsilon ) == 0 ? 1 : 1 / ( maxPrice - minPrice );
			}
		}
		#endregion
		#region Завершение
		/// <summary>
		/// Реагируем по нажатию на кнопку ОК
		/// </summary>
		protected override bool DoCommit()
		{
			// Если выбранных строк не одна - возвращаем false
			if( variantListView.SelectedItems.Count != 1 )
				return false;
			
			// Вариант выбранный в списке
			selectedOptimal = (int) variantListView.SelectedItems[0].Tag;
			
			// selectedOptimal now holds the row's Tag, an index into variants, so
			// ShowVariantPicker returns the right variant whatever the current sort order.
			return true;
		}
		#endregion
		#region Вывод отчётов
        /// <summary>
        /// Действиям в ответ на переключение выбранного варианта
        /// </summary>
        private void SelectedVariantChangedAction( object sender, EventArgs args )
		{
			// Нарисовать состав выбранного варианта
			DisplayOptimalVariant();
			// Включаем и выключаем видимость
			EnableOperativeTools();
		}
        /// <summary>
        /// Реагируем на событие по нажатию кнопки "Построение чертежа"
        /// </summary>
        private void DrawingReportButtonClickAction( object sender, EventArgs args )
		{
            // Если это событие не должно быть обработано - выходим
			if( variantListView.SelectedItems.Count <= 0 || drawingReport == null )
				return;

            // Вариант оптимизации
			PavementUtilities.SolutionResult variant = variants[(int) variantListView.SelectedItems[0].Tag];
			// The Tag maps the selected row back to variants regardless of sorting; the callback
			// produces the drawing.
			drawingReport( variant );
		}
		/// <summary>
		/// Реагируем на событие по нажатию кнопки "Отчёт по объекту"
		/// </summary>
		private void ReportButtonClickAction( object sender, EventArgs args )
		{
            // Если это событие не должно быть обработано - выходим
            if (variantListView.SelectedItems.Count <= 0 || displayReport == null)
				return;
            // Выводим отчёт
			PavementUtilities.SolutionResult variant = variants[ (int)variantListView.SelectedItems[0].Tag ];
			// Same lookup through the Tag as the drawing handler, passed to the object report
			// callback.
			displayReport( variant );
		}
        /// <summary>
        /// Реагируем на событие по нажатию кнопки "Отчёт по шаблону"
        /// </summary>
        private void TemplatedReportButtonClickAction( object sender, EventArgs args )
        {
            // Если это событие не должно быть обработано - выходим
            if( variantListView.SelectedItems.Count <= 0 || templatedReport == null )
                return;
            
            // Выводим отчёт
            PavementUtilities.SolutionResult variant = variants[ (int) variantListView.SelectedItems[0].Tag ];
            // Same lookup, passed to the templated report callback.
            templatedReport( variant );
        }
		#endregion
		#region Миникартинка графика
		/// <summary>
        /// Установить положение ползунка по коэффициенту прочности, производя интерполяцию по опорным точкам
        /// </summary>
		private void SwitchGraph( object sender, EventArgs args )
		{
			// Interpolates the strength coefficient bpinc from the mTitles/mValues reference
			// points into a slider fraction; button1 also calls this to reset the slider.
			LinearInterpolation interpolation = new LinearInterpolation( mValues.Length );
			for( int i = 0; i < mValues.Length; ++i )
				interpolation.Add(mTitles[i], mValues[i]);
			double midPoint;
			// If Get fails the slider keeps its position. Otherwise setting Value raises
			// ValueChangedTracker, which recomputes efficiencies; e.g. bpinc 0.9 gives 0.612 and
			// position 612.
			if( interpolation.Get( bpinc, out midPoint ) )
				trackBar1.Value = (int)(midPoint * 1000);
		}
		/// <summary>
		/// Реагируем на изменение положения точки на графике - пересчитываем 
		/// эффективность вариантов
		/// </summary>
		private void ValueChangedTracker( object sender, EventArgs args )
		{
            // Если это событие не вызвано пользователем - выходим
			if( isInitiated )
				return;
			// трек для мини-графика изменился, по нему определяются p1 и p2, 
			// пересчитываем эффективность
			double p1 = trackBar1.Value / 1000.0;
			// The slider range 100..900 maps to p1 in 0.1..0.9 and p2 is its complement; position
			// 612 gives p1 = 0.612, p2 = 0.388.
			double p2 = 1 - p1;
			UpdateValue( p1, p2 );
		}
		/// <summary>
		/// Реагируем на изменение первого коэффициента эффективности
		/// </summary>
		private void P1ValueChangedAction( object sender, EventArgs args )
		{
            // Если это событие не вызвано пользователем - выходим
            if( isInitiated )
                return;
            // Обновляем эффективности
			double p1 = decimal.ToDouble( numericUpDownP1.Value );
			// No clamping here; UpdateValue forces p1 into the slider range.
			double p2 = 1 - p1;
			UpdateValue( p1, p2 );
		}
        /// <summary>
        /// Реагируем на изменение второго коэффициента эффективности
        /// </summary>
        private void P2ValueChangedAction( object sender, EventArgs args )
		{
            // Если это событие не вызвано пользователем - выходим
			if( isInitiated )
				return;
            // Обновляем эффективности
            double p2 = decimal.ToDouble( numericUpDownP2.Value );
			// Editing p2 derives p1 as its complement, so 0.3 gives p1 = 0.7.
			double p1 = 1 - p2;
			UpdateValue( p1, p2 );
		}

        /// <summary>
        /// Вычислить эффективность данного варианта
        /// </summary>
        /// <param name="forceFit">Показатель прочности</param>
        /// <param name="price">Стоимость</param>
        /// <param name="p1">Первый множитель эффективности</param>
        /// <param name="p2">Второй множитель эффективности</param>
        /// <returns>Результат</returns>
        private double Optimum( 
            double forceFit, double price, double p1, double p2 )
		{
            // a is the distance of the displacement below the largest one and b the price above
            // the cheapest, both scaled to 0..1 by the factors from FillVariantList, so the result
            // is only meaningful in price mode.
            double a = (maxFit - forceFit) * minFit;
            double b = (price - minPrice) * maxPrice;
			// With displacements 0.9 to 1.0, prices 100 to 200 and p1 = p2 = 0.5, a variant at
			// 0.95 costing 150 gets a = 0.5, b = 0.5 and scores (1 - 0.5) * 100 = 50; the cheapest
			// variant with the largest displacement scores 100.
			return (1 - (a * p1 + b * p2)) * 100;
        }
        /// <summary>
        /// Обновить эффективность каждого конструктива на основании выбранных
        /// p1 и p2
        /// </summary>
        private void UpdateValue( double p1, double p2 )
        {
            // Ограничиваем значения диапазоном ползунка
            p1 = Math.Max( trackBar1.Minimum / 1000.0, Math.Min( trackBar1.Maximum / 1000.0, p1 ) );
            // p1 is first clamped into the slider range and p2 recomputed, so they always sum to
            // 1; 0.95 typed into a box becomes p1 = 0.9, p2 = 0.1.
            p2 = 1 - p1;
            // Изменяем начение контролов
            isInitiated = true;
            try
            {
                // All three controls are written, including the one the user just changed, so they
                // show the clamped pair.
                trackBar1.Value = (int) (p1 * 1000);
                numericUpDownP2.Value = (decimal) p2;
                numericUpDownP1.Value = (decimal) p1;
            }
            finally
            {
                isInitiated = false;
            }
            // обновляем значение в нашем списке
            if( prices )
            {
                variantListView.BeginUpdate();
                try
                {
                    // Rows are matched to variants through Tag, so this works in any sort order.
                    // The item text gets the efficiency, SubItems[4] the b term (0 cheapest, 1
                    // dearest) and SubItems[5] the a term (0 largest displacement, 1 smallest).
                    for( int i = 0; i < variantListView.Items.Count; ++i)
                    {
                        ListViewItem variant = variantListView.Items[i];
                        PavementUtilities.SolutionResult opt = variants[(int)variant.Tag];
                        variant.Text = ValueConverter.FloatToStr(Optimum(opt.TotalDisplacement, opt.TotalPrice, p1, 
                                         p2), 2);
                        variant.SubItems[4].Text = ValueConverter.FloatToStr( ( opt.TotalPrice - minPrice ) * maxPrice, 3 );
                        variant.SubItems[5].Text = ValueConverter.FloatToStr( ( maxFit - opt.TotalDisplacement ) * minFit, 3 );
                    }
                } finally
                {
                    variantListView.EndUpdate();
                }
            }
        }
		#endregion

		
		#region Отображение варианта в списке
		/// <summary>
		/// Отображаем выбранный вариант на экране
		/// </summary>
		private void DisplayOptimalVariant()
		{
			// Очищаем список 
			layerslistView.BeginUpdate();
			// Rebuilds the layer list for the selected variant each time the selection changes, or
			// clears it and resets the caption when nothing is selected.
			try
			{
				layerslistView.Items.Clear();

				// Если выбран вариант
				if( variantListView.SelectedItems.Count > 0 )
				{
					PavementUtilities.SolutionResult variant = variants[ (int) variantListView.SelectedItems[0].Tag ];
					// LayerIndex selects both the caption name and the layer list from
					// constructions; a non-breaking space joins the label and the name.
					groupBox3.Text = Resources.sConstruction + ":\xA0" + constructions[variant.LayerIndex].Key;
					IList<ConstructionLayer> layers = constructions[variant.LayerIndex].Value;
					int layerCount = versionWithBeddingLayer ? layers.Count - 1 : layers.Count;
					// Each row pairs a material name with the height at the same index in
					// LayerHeights, so LayerHeights needs at least as many entries as layers.
					for( int i = 0; i < layers.Count; ++i )
						layerslistView.Items.Add(layers[i].Material.Name).SubItems.Add(
								ValueConverter.FloatToStr(variant.LayerHeights[i], 1));
				}
				else
					groupBox3.Text = Resources.sConstruction;
			} finally
			{
				layerslistView.EndUpdate();
			}
		}
		#endregion
		
		#region Вызываем диалог
		/// <summary>
		/// Вызывает диалог, который позволяет выбрать одну из нескольких оптимизированных
		/// конструкций. 
		/// </summary>
		/// <param name="constructions"></param>
		public static PavementUtilities.SolutionResult? ShowVariantPicker(
			KeyValuePair<string, IList<ConstructionLayer>>[] constructions,
			IList<PavementUtilities.SolutionResult> variants,
			Action< PavementUtilities.SolutionResult > displayReport,
            Action< PavementUtilities.SolutionResult > templatedReport,
			Action< PavementUtilities.SolutionResult > drawingReport,
			Func< PavementUtilities.SolutionResult, IList<string[]> > commonReport,
			double kpr, int optMin,
			bool feFD, bool feKP)
        {
			// All fields that DoInit reads are assigned before ShowDialog; the result is the
			// chosen variant, or null if the dialog is not confirmed.
			VariantCompareForm dialog = new VariantCompareForm();
			try
			{
				dialog.feKP = feKP;

				// Назначаем структуры констукций
				dialog.constructions = constructions;

                // Назначаем варианты
				dialog.variants = variants;

				// Назначаем обработчик для показа отчёта по объекту
				dialog.displayReport = displayReport;
				// Назначаем обработчик для показа отчёта по шаблону
                dialog.templatedReport = templatedReport;
				// Назначаем обработчик для построения чертежа для выбранного варианта
				dialog.drawingReport = drawingReport;

				dialog.versionWithBeddingLayer = feFD;

				// Назначаем обработчик для построения отчёта по слоям для выбранного варианта
				dialog.commonReport = commonReport;

				dialog.constructionLayerCount = optMin;

				// A negative optMin or fewer than three variants turns off price mode, each with
				// its own message; otherwise optMin is formatted into the label.
				if( optMin < 0 )
				{
					dialog.prices = false;
					dialog.label8.Text = Resources.sPriceNotSet;
				}
				else if( variants.Count < 3 )
				{
					dialog.prices = false;
					dialog.label8.Text = Resources.sVariantsCountTooSmallForOptimize;
				}
				else
				{
					dialog.prices = true;
					dialog.label8.Text = string.Format( Resources.sVariantsCountDone, optMin );
				}

				dialog.bpinc = kpr;

				// Назначаем сортировщик столбцов
				dialog.variantListView.ListViewItemSorter = new ColumnSorter(0);

				// Если выбор был успешным
				if( dialog.ShowDialog() == DialogResult.OK )
					return variants[dialog.selectedOptimal];

				// Any result other than OK returns null.
				return null;
			} finally
			{
				// The form is disposed on every path, including exceptions from the dialog.
				if( dialog != null )
					dialog.Dispose();
			}
		}
		#endregion
		#region Действия в ответ на сортировку
		/// <summary>
		/// Сортируем таблицу вариантов по выбранному столбцу
		/// </summary>
		private void ColumnListViewColumnClickAction( object o, ColumnClickEventArgs args )
		{
			// Clicking the current sort column toggles direction; clicking another column switches
			// to it but keeps the current direction.
			ColumnSorter sc = (variantListView.ListViewItemSorter as ColumnSorter);
			if( sc != null )
			{
				if( sc.GetSortColumn() == args.Column )
					sc.SetSortDescending( !sc.GetSortDescending() );
				else
					sc.SetSortColumn( args.Column );
			}
			// Sort runs even if the sorter is not a ColumnSorter, using whatever comparer is set.
			variantListView.Sort();
		}
		#endregion
		
		#region Действия в ответ на двойное нажатие - выбор варианта
		/// <summary>
		/// Реагируем на двойное нажатие кнопкой - выбираем вариант
		/// </summary>
		private void ColumnListViewMouseDoubleClick( object o, MouseEventArgs args )
		{
            // Если сейчас никакой вариант не выбран - выходим
			if( variantListView.SelectedItems.Count <= 0 )
				return;
			// Setting DialogResult on a modal form closes it with OK, the same result as the OK
			// button.
			DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Включаем видимость контролов выбранной операции
		/// </summary>
		private void EnableOperativeTools()
        {
            // Если активен вариант
		    if (variantListView.SelectedItems.Count > 0)
		    {
		        // A tool button is visible only with a selected row and a non-null callback; the
		        // separator follows the drawing button.
		        toolButton_Report.Visible = (displayReport != null);
                toolButton_ExtReport.Visible = (templatedReport != null);
		        toolStripSeparator1.Visible = (drawingReport != null);
		        toolButton_DrawingReport.Visible = (drawingReport != null);
		    }
		    // Если выбранного варианта нет или нет доступных инструментов
			else
            {
                 toolButton_Report.Visible = false;
                 toolButton_ExtReport.Visible = false;
                 toolStripSeparator1.Visible = false;
                 toolButton_DrawingReport.Visible = false;
            }

			// okButton comes from BaseDialog; enabling it only for exactly one selection matches
			// the check in DoCommit.
			okButton.Enabled = (variantListView.SelectedItems.Count == 1);
		}
		#endregion
        #region Методы инициализации

        /// <summary>
        /// Releases the designer container when disposing, then defers to the base dialog.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Инициализация пользовательских компонентов
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariantCompareForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolButton_Report = new System.Windows.Forms.ToolStripButton();
            this.toolButton_ExtReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton_DrawingReport = new System.Windows.Forms.ToolStripButton();
            this.variantListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.column2 = new System.Windows.Forms.ColumnHeader();
            this.column3 = new System.Windows.Forms.ColumnHeader();
            this.column4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.layerslistView = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.makeReportBut = new System.Windows.Forms.Button();
            this.numericUpDownP1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownP2 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(5, 511);
            this.buttonPanel.Size = new System.Drawing.Size(774, 45);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButton_Report,
            this.toolButton_ExtReport,
            this.toolStripSeparator1,
            this.toolButton_DrawingReport});
            this.toolStrip1.Location = new System.Drawing.Point(5, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(774, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = resources.GetString("toolStrip1.Text");
            // 
            // toolButton_Report
            // 
            this.toolButton_Report.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton_Report.Image = global::RoadBed.Properties.Resources.report;
            this.toolButton_Report.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_Report.Name = "toolButton_Report";
            this.toolButton_Report.Size = new System.Drawing.Size(23, 22);
            this.toolButton_Report.Text = resources.GetString("toolButton_Report.Text");
            this.toolButton_Report.Click += new System.EventHandler(this.ReportButtonClickAction);
            // 
            // toolButton_ExtReport
            // 
            this.toolButton_ExtReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton_ExtReport.Image = global::RoadBed.Properties.Resources.extended_report;
            this.toolButton_ExtReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_ExtReport.Name = "toolButton_ExtReport";
            this.toolButton_ExtReport.Size = new System.Drawing.Size(23, 22);
            this.toolButton_ExtReport.Text = resources.GetString("toolButton_ExtReport.Text");
            this.toolButton_ExtReport.Click += new System.EventHandler(this.TemplatedReportButtonClickAction);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButton_DrawingReport
            // 
            this.toolButton_DrawingReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolButton_DrawingReport.Image = global::RoadBed.Properties.Resources.drawing_report;
            this.toolButton_DrawingReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButton_DrawingReport.Name = "toolButton_DrawingReport";
            this.toolButton_DrawingReport.Size = new System.Drawing.Size(23, 22);
            this.toolButton_DrawingReport.Text = resources.GetString("toolButton_DrawingReport.Text");
            this.toolButton_DrawingReport.Click += new System.EventHandler(this.DrawingReportButtonClickAction);
            // 
            // variantListView
            // 
            this.variantListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.column2,
            this.column3,
            this.column4,
            this.columnHeader15,
            this.columnHeader16});
            this.variantListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variantListView.FullRowSelect = true;
            this.variantListView.HideSelection = false;
            this.variantListView.Location = new System.Drawing.Point(3, 19);
            this.variantListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.variantListView.MultiSelect = false;
            this.variantListView.Name = "variantListView";
            this.variantListView.ShowItemToolTips = true;
            this.variantListView.Size = new System.Drawing.Size(364, 459);
            this.variantListView.TabIndex = 5;
            this.variantListView.UseCompatibleStateImageBehavior = false;
            this.variantListView.View = System.Windows.Forms.View.Details;
            this.variantListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ColumnListViewColumnClickAction);
            this.variantListView.SelectedIndexChanged += new System.EventHandler(this.SelectedVariantChangedAction);
            this.variantListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ColumnListViewMouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
            this.columnHeader1.Width = 130;
            // 
            // column2
            // 
            this.column2.Text = resources.GetString("column2.Text");
            this.column2.Width = 80;
            // 
            // column3
            // 
            this.column3.Text = resources.GetString("column3.Text");
            this.column3.Width = 100;
            // 
            // column4
            // 
            this.column4.Text = resources.GetString("column4.Text");
            this.column4.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = resources.GetString("columnHeader15.Text");
            this.columnHeader15.Width = 120;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = resources.GetString("columnHeader16.Text");
            this.columnHeader16.Width = 120;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(5, 30);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer1.Size = new System.Drawing.Size(774, 481);
            this.splitContainer1.SplitterDistance = 370;
            this.splitContainer1.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.variantListView);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 481);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = resources.GetString("groupBox2.Text");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.layerslistView);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 217);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = resources.GetString("groupBox3.Text");
            // 
            // layerslistView
            // 
            this.layerslistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader11});
            this.layerslistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerslistView.HideSelection = false;
            this.layerslistView.Location = new System.Drawing.Point(3, 19);
            this.layerslistView.Name = "layerslistView";
            this.layerslistView.Size = new System.Drawing.Size(394, 195);
            this.layerslistView.TabIndex = 0;
            this.layerslistView.UseCompatibleStateImageBehavior = false;
            this.layerslistView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = resources.GetString("columnHeader9.Text");
            this.columnHeader9.Width = 300;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = resources.GetString("columnHeader11.Text");
            this.columnHeader11.Width = 100;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.makeReportBut);
            this.groupBox5.Controls.Add(this.numericUpDownP1);
            this.groupBox5.Controls.Add(this.numericUpDownP2);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.trackBar1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox5.Location = new System.Drawing.Point(0, 217);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(400, 264);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = resources.GetString("groupBox5.Text");
            // 
            // makeReportBut
            // 
            this.makeReportBut.Location = new System.Drawing.Point(9, 235);
            this.makeReportBut.Name = "makeReportBut";
            this.makeReportBut.Size = new System.Drawing.Size(87, 23);
            this.makeReportBut.TabIndex = 15;
            this.makeReportBut.Text = resources.GetString("makeReportBut.Text");
            this.makeReportBut.UseVisualStyleBackColor = true;
            this.makeReportBut.Click += new System.EventHandler(this.TemplatedReportBut_Click);
            // 
            // numericUpDownP1
            // 
            this.numericUpDownP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownP1.DecimalPlaces = 2;
            this.numericUpDownP1.Location = new System.Drawing.Point(332, 139);
            this.numericUpDownP1.Name = "numericUpDownP1";
            this.numericUpDownP1.Size = new System.Drawing.Size(59, 23);
            this.numericUpDownP1.TabIndex = 14;
            this.numericUpDownP1.ValueChanged += new System.EventHandler(this.P1ValueChangedAction);
            // 
            // numericUpDownP2
            // 
            this.numericUpDownP2.DecimalPlaces = 2;
            this.numericUpDownP2.Location = new System.Drawing.Point(9, 139);
            this.numericUpDownP2.Name = "numericUpDownP2";
            this.numericUpDownP2.Size = new System.Drawing.Size(59, 23);
            this.numericUpDownP2.TabIndex = 13;
            this.numericUpDownP2.ValueChanged += new System.EventHandler(this.P2ValueChangedAction);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(342, 216);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 16);
            this.label10.TabIndex = 10;
            this.label10.Text = resources.GetString("label10.Text");
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(176, 216);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = resources.GetString("label9.Text");
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(6, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(388, 101);
            this.label8.TabIndex = 5;
            this.label8.Text = resources.GetString("label8.Text");
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(280, 235);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = resources.GetString("button1.Text");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.SwitchGraph);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(333, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.Location = new System.Drawing.Point(9, 168);
            this.trackBar1.Maximum = 900;
            this.trackBar1.Minimum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(382, 45);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.TickFrequency = 100;
            this.trackBar1.Value = 100;
            this.trackBar1.ValueChanged += new System.EventHandler(this.ValueChangedTracker);
            // 
            // VariantCompareForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "dialog_OptimalConstructionVariants";
            this.Text = resources.GetString("$this.Text");
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Builds an RTF comparison: a summary of counts and weights, one row per variant with its
        /// score, the best-scoring variant, and optionally its layer details, then shows it in
        /// RtfViewerForm. The button is disabled without prices, which Optimum needs.
        /// </summary>
        private void TemplatedReportBut_Click(object sender, EventArgs e)
        {
            var rtf = new RtfDocument();
            // Добавляем заголовок
            rtf.AddLine( Resources.sCompareVariantsReportTitle, RtfTextAlignment.Center);
            rtf.AddLine(string.Empty);
            RtfTableNode table = rtf.AddTable();
            table.AddCell(0, 0, Resources.sCompareVariantsReportCount, RtfTextAlignment.Left ).Borders = RtfCellBorders.None;
            table.AddCell(0, 1, variants.Count.ToString(), RtfTextAlignment.Right ).Borders = RtfCellBorders.None;
            table.AddCell(1, 0, Resources.sCompareVariantsReportMinCount, RtfTextAlignment.Left).Borders = RtfCellBorders.None;
            table.AddCell(1, 1, constructionLayerCount.ToString(), RtfTextAlignment.Right).Borders = RtfCellBorders.None;
            table.Alignment = RtfTableNodeAlignment.Center;
            table.ColumnWidth( 0, 400 );
            table.ColumnWidth( 1, 100 );

            // p1 and p2 come from the slider, which UpdateValue keeps in step with the numeric
            // boxes.
            double p1 = trackBar1.Value / 1000.0;
            double p2 = 1 - p1;
            table.AddCell( 2, 0, Resources.sCompareVariantsReportP1, RtfTextAlignment.Left).Borders = RtfCellBorders.None;
            table.AddCell( 2, 1, ValueConverter.FloatToStr( p1, 2 ), RtfTextAlignment.Right ).Borders = RtfCellBorders.None;
            table.AddCell( 3, 0, Resources.sCompareVariantsReportP2, RtfTextAlignment.Left ).Borders = RtfCellBorders.None;
            table.AddCell( 3, 1, ValueConverter.FloatToStr( p2, 2 ), RtfTextAlignment.Right ).Borders = RtfCellBorders.None;
            table.ColumnWidth( 0, 400 );
            table.ColumnWidth( 1, 100 );

            rtf.AddLine( string.Empty );
            rtf.AddLine( Resources.sCompareVariantsReportResult, RtfTextAlignment.Center );

            table =  rtf.AddTable();
            table.AddCell( 0, 0, Resources.sCompareVariantsReportVariantNumber, RtfTextAlignment.Center );
            table.AddCell( 0, 1, Resources.sCompareVariantsReportEffectivity, RtfTextAlignment.Center );
            table.AddCell( 0, 2, Resources.sCompareVariantsReportKpr, RtfTextAlignment.Center );
            table.AddCell( 0, 3, Resources.sCompareVariantsReportPrice, RtfTextAlignment.Center );
            table.AddCell( 0, 4, Resources.sCompareVariantsReportHeight, RtfTextAlignment.Center );
            // With a start of 0 and a strict comparison the earliest variant wins a tie, and if no
            // variant scores above 0 variant 0 is reported as best.
            int maxVarIndex = 0;
            var maxReffecivity = 0.0;
            // Rows follow the order of variants, not the current sort of the list.
            for( int i = 0; i < variants.Count; ++i )
            {
                PavementUtilities.SolutionResult variant = variants[ i ];
                var reffeciv = Optimum(variant.TotalDisplacement, variant.TotalPrice, p1, p2);
                if (reffeciv > maxReffecivity)
                {
                    maxVarIndex = i;
                    maxReffecivity = reffeciv;
                }
                // Data rows start at 1 because row 0 holds the headers.
                table.AddCell( i + 1, 0, constructions[variant.LayerIndex].Key, RtfTextAlignment.Center);
                table.AddCell( i + 1, 1, ValueConverter.FloatToStr(reffeciv,  2), RtfTextAlignment.Center);
                table.AddCell( i + 1, 2, ValueConverter.FloatToStr(variant.TotalDisplacement,  2), RtfTextAlignment.Center);
                table.AddCell( i + 1, 3, ValueConverter.FloatToStr(variant.TotalPrice, 0), RtfTextAlignment.Center);
                table.AddCell( i + 1, 4, ValueConverter.FloatToStr(variant.TotalHeight, 0), RtfTextAlignment.Center);
            }
            rtf.AddLine( string.Empty );

            table.ColumnWidth( 0, 110 );
            table.ColumnWidth(1, 110);
            table.ColumnWidth( 2, 110 );
            table.ColumnWidth( 3, 110 );
            table.ColumnWidth( 4, 110 );
            // The best variant's score is recomputed with the same p1 and p2 for the summary
            // table.
            PavementUtilities.SolutionResult maxOptVariant = variants[ maxVarIndex ];
            var maxVar = Optimum( maxOptVariant.TotalDisplacement, maxOptVariant.TotalPrice, p1,
                                 p2 );
            table = rtf.AddTable();
            table.AddCell(0, 0, Resources.sCompareVariantsReportSelected, RtfTextAlignment.Left).Borders = RtfCellBorders.None;
            table.AddCell(0, 1, constructions[maxOptVariant.LayerIndex].Key, RtfTextAlignment.Right).Borders = RtfCellBorders.None;
            table.AddCell(1, 0, Resources.sCompareVariantsReportSelectedEffectivity, RtfTextAlignment.Left).Borders = RtfCellBorders.None;
            table.AddCell(1, 1, ValueConverter.FloatToStr(maxVar,  2), RtfTextAlignment.Right).Borders = RtfCellBorders.None;
            table.ColumnWidth(0, 400);
            table.ColumnWidth(1, 100);

            // The layer table appears only when a callback was given; each string array becomes
            // one row, its elements placed in columns by position under the eight headers.
            if( commonReport != null )
            {
                // Получаем послойные данные по лучшему варианту
                IList<string[]> result = commonReport( maxOptVariant );
                table = rtf.AddTable();
                table.AddCell( 0, 0, Resources.sCompareVariantsReportLayerNumber, RtfTextAlignment.Center);
                table.AddCell( 0, 1, Resources.sCompareVariantsReportLayerName, RtfTextAlignment.Center);
                table.AddCell( 0, 2, Resources.sCompareVariantsReportLayerHeight, RtfTextAlignment.Center);
                table.AddCell( 0, 3, Resources.sCompareVariantsReportLayerCryteria, RtfTextAlignment.Center);
                table.AddCell( 0, 4, Resources.sCompareVariantsReportLayerMinValue, RtfTextAlignment.Center);
                table.AddCell( 0, 5, Resources.sCompareVariantsReportLayerRealValue, RtfTextAlignment.Center);
                table.AddCell( 0, 6, Resources.sCompareVariantsReportLayerKpr, RtfTextAlignment.Center);
                table.AddCell( 0, 7, Resources.sCompareVariantsReportLayerPrice, RtfTextAlignment.Center);
                for( int i = 0; i < result.Count; ++i )
                {
                    var step = result[ i ];
                    for( int j = 0; j < step.Length; ++j )
                        table.AddCell( i + 1, j, step[ j ], RtfTextAlignment.Center );
                }
                table.ColumnWidth( 0, 40 );
                table.ColumnWidth( 1, 100 );
                table.ColumnWidth( 2, 80 );
                table.ColumnWidth( 3, 80 );
                table.ColumnWidth( 4, 80 );
                table.ColumnWidth( 5, 80 );
                table.ColumnWidth( 6, 80 );
                table.ColumnWidth( 7, 60 );
            }

            // The report is shown only after every table has been added.
            RtfViewerForm.ShowDocument( rtf );
        }
    }
}
