/*
 * Edits road-bed constructions: a tab bar of construction variants held as ReinforcementGroup
 * objects in a CalculationSolution, a grid of layers bound to LayersTable, a property grid for the
 * selected layer's material, and a set of option checkboxes. Most edits follow one path:
 * SaveTableToConstruction copies live table rows into the selected group, then
 * SaveConstructionLayers turns that group into a ConstructionLayer list in the general calculation
 * parameters and reruns the material calculations through UpdatePlanData. LoadConstruction goes
 * the other way, from group and stored options back into the table and checkboxes. The
 * fSuspendChanges flag is raised around programmatic table and checkbox updates so the change
 * handlers do not write half-loaded data back. RunCalculation and cmnReplacement_Click work on
 * that saved data, search for layer thicknesses, and write the accepted result back into the
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using App.Dialogs3;
using App.Materials2;
using App.Optimization;
using App.Preferences;
using BorderedPanels;
using CalculationModel;
using CalculationReports2;
using CalculationSolutions;
using Dialogs.Templates;
using Documents;
using DrawingPreview;
using Forms;
using fq;
using Grids;
using Labels;
using LayerSolver;
using Localization;
using MaterialPicker;
using Messages;
using Paging;
using ReinforcementGroups;
using ReinforcementItems;
using ReportSections;
using ReportSelection;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Wrappers;
using Solutions3;
using StrengthReports;
using global::Options.Dialogs;

namespace ConstructionEditors
{
	/// <summary>
	/// Панель для ввода данных конструкции.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506" )]
	internal class ConstructionEditor3 : ManagedForm
	{
		#region Типы

		/// <summary>
		/// Столбцы отображения слоев.
		/// </summary>
		private const Int32 COL_CAPTION = 1;
		/// <summary>
		/// Grid column positions in the order the columns are added to fGrid, with fColumnIndex at
		/// 0 and fColumnCaption at 1; SetRawVisibility and several handlers use the same positions
		/// as the literals 2 to 6.
		/// </summary>
		private const Int32 COL_THICKNESS = 2;
		private const Int32 COL_START_THICKNESS = 3;
		private const Int32 COL_MIN_THICKNESS = 4;
		private const Int32 COL_MAX_THICKNESS = 5;
		private const Int32 COL_PRICE = 6;

		#endregion Типы

		//---------------------------------------------------------------

		#region Данные

		private Boolean fChanged = false;
		/// <summary>
		/// Set while DoInit assigns fComboMode.SelectedIndex from the solution, so
		/// fComboMode_SelectedIndexChanged does not write the same value straight back through
		/// SetDirty.
		/// </summary>
		private Boolean fChanging = false;
		/// <summary>
		/// Raised around programmatic loads and formatting. The grid, checkbox and text-box
		/// handlers test it and return early, so loading a construction does not trigger saves
		/// while the table is only partly filled.
		/// </summary>
		private Boolean fSuspendChanges = false;
		/// <summary>
		/// Row index of the last layer selected in the grid, or -1 when nothing is selected.
		/// LoadConstruction resets it to 0 when it falls outside the new construction, and
		/// SelectConstruction uses it to reselect the row after a reload.
		/// </summary>
		private Int32 fSelectedRow = -1;
		/// <summary>
		/// Report output supplied to the constructor; RunCalculation writes calculation results
		/// into it when a variant is applied or when no variant is found.
		/// </summary>
		private ReportSectionBase fReportSection;
		/// <summary>
		/// Cell styles created empty by the constructor. SetRawVisibility gives
		/// fThicknessGradientStyle to the editable columns and fEditableColor to the read-only
		/// ones.
		/// </summary>
		private DataGridViewCellStyle fThicknessGradientStyle;
		private DataGridViewCellStyle fEditableColor;
		/// <summary>
		/// Index of the tab under the mouse when the construction context menu was opened, or null.
		/// The copy, delete and rename actions act on this tab rather than on the selected one.
		/// </summary>
		private Int32? fSelectedTab;

		#endregion Данные

		//---------------------------------------------------------------

		#region Элементы

		private IContainer components;
		private ContextMenuStrip contextConstruction;
		private ToolStripMenuItem menuItemAdd;
		private ToolStripMenuItem menuItemCopy;
		private ToolStripMenuItem menuItemRename;
		private ToolStripSeparator menuItemSeparator;
		private ToolStripMenuItem menuItemDelete;
		private TextBox fTextBox;
		private ImageList fImageList;
		private PagingBar fCollection;
		private BorderedPanel fBorderedPanel;
		private SplitContainer fSplitContainer;
		private GroupedDataGridView fGrid;
		private ContextMenuStrip contextLayer;
		private ToolStripMenuItem menuItemLayerEdit;
		private ToolStripSeparator menuItemLayerSeparator;
		private ToolStripMenuItem menuItemLayerDelete;
		private DataSet fDataSet;
		/// <summary>
		/// The grid's data source through fBindingSource and fDataSet; its seven columns are
		/// defined in InitializeComponent, and the save and load methods address them through
		/// ResourceLookup keys.
		/// </summary>
		public DataTable LayersTable;
		private DataColumn fDbColumnThickness;
		private DataColumn fDbColumnLength;
		private DataColumn fDbColumnWeight;
		private DataColumn fDbColumnPitch;
		private DataColumn fDbColumnOffset;
		private DataColumn fDbColumnMaterial;
		private GroupBox fGroupMaterial;
		private Label fLabelNoData;
		private PropertyGrid fPropMaterial;
		private ToolStrip fToolStripLayers;
		private ToolStripButton fMaterialAdd;
		private ToolStripButton fMaterialEdit;
		private ToolStripButton fMaterialDelete;
		private ToolStripSeparator fLayersSeparator1;
		private ToolStripButton fMaterialUp;
		private ToolStripButton fMaterialDown;
		private BindingSource fBindingSource;
		private Panel fPanelMaterial;
		private ToolStrip fToolStripMaterial;
		private ToolStripButton fMaterialReset;
		private HelpTooltips.HelpProvider fHelp;
		private ToolStripButton fMaterialToLibrary;
		private ToolStripButton fFindConstruction;
		private Panel fPanelTop;
		private Label fLabelMode;
		private Panel fPanelMode;
		private ComboBox fComboMode;
		private TableLayoutPanel fTableOptions;
		private DataColumn fDbColumnLayerType;
		private DataTable fDbTableExtra;
		private DataColumn fDbColumnExtraName;
		private DataColumn fDbColumnExtraValue;
		private GroupBox fGroupOptions;
		private ToolStripSeparator fLayersSeparator2;
		private DataGridViewTextBoxColumn fColumnIndex;
		private DataGridViewTextBoxColumn fColumnCaption;
		private DataGridViewTextBoxColumn fColumnThickness;
		private DataGridViewTextBoxColumn fColumnStartThickness;
		private DataGridViewTextBoxColumn fColumnMinThickness;
		private DataGridViewTextBoxColumn fColumnMaxThickness;
		private DataGridViewTextBoxColumn fColumnPrice;
		private ToolStripButton fReplacement;
		private ToolStripSeparator fLayersSeparator3;
		private ClickableLabel fHelpLowerHand;
		private CheckBox fCheckLowerHand;
		private ClickableLabel fHelpLowerMaterial;
		private CheckBox fCheckLowerMaterial;
		private ClickableLabel fHelpStartThickness;
		private TextBox fStartThickness;
		private CheckBox fCheckStartThickness;

		#endregion Элементы

		//---------------------------------------------------------------

		#region Обработка событий элементов

		// Отмечает материалы, изменённые вручную.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void FormatMaterials()
		{
			// The cell writes below change grid values; while the flag is set, value-change
			// handlers return early instead of saving the construction again.
			fSuspendChanges = true;
			try
			{
				// The grid row at position i is assumed to show table row i. When the counts
				// differ, for instance during a reload, the method does nothing rather than write
				// into the wrong rows.
				if( LayersTable.Rows.Count == fGrid.Rows.Count )
				{
					for( Int32 i = 0; i < LayersTable.Rows.Count; i++ )
					{
						MaterialDynamicWrapper material = LayersTable.Rows[i][ResourceLookup.GetString( 114276 )] as MaterialDynamicWrapper;
						if( material == null )
							continue;

						fGrid.Rows[i].Cells[ResourceLookup.GetString( 114304 )].Value = material.Name;

						// A material with no user changes gets an empty marker cell; a material
						// with at least one change gets the fixed resource string, which marks
						// layers edited by hand.
						if( material.Material.UserChanges.Count == 0 )
						{
							fGrid.Rows[i].Cells[ResourceLookup.GetString( 114324 )].Value = string.Empty;
						}
						else
						{
							fGrid.Rows[i].Cells[ResourceLookup.GetString( 114344 )].Value =
								ResourceLookup.GetString( 114364 );
						}
					}
				}
			}
			finally
			{
				fSuspendChanges = false;
			}
		}

		// Сохраняет слои конструкции в параметры расчёта. Параметр - индекс конструкции.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SaveConstructionLayers( Int32 index )
		{
			// Both guards return silently, so a document that is not a CalculationSolution, or has
			// no general calculation, leaves the parameters unchanged.
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return;

			GeneralCalculation parameters = PavementUtilities.GetGeneralCalculation( solution );
			if( parameters == null )
				return;

			ReinforcementGroup construction = solution.GetParameters().GetGroup( index );

			// Each group item becomes one ConstructionLayer: the material, layer type and
			// thickness carry over, Length is passed as the fourth argument and the last argument
			// is 0.0.
			List<ConstructionLayer> layers
				= new List<ConstructionLayer>( construction.GetCount() );
			for( Int32 i = 0; i < construction.GetCount(); i++ )
			{
				ReinforcementItem info = construction.GetItem( i );
				layers.Add( new ConstructionLayer
					( info.Material, info.LayerType, info.Thickness, info.Length, 0.0 ) );
			}

			// The parameter value is replaced as a whole list, so the calculations always see the
			// group as it is now, not the individual changes.
			parameters.AppendValue( ResourceLookup.GetString( 114370 ), layers );

			// The order matters: the solution is invalidated and observers are notified before
			// UpdatePlanData reruns the calculations on the new layer list.
			solution.Invalidate();
			OnChanged( new EventArgs() );
			UpdatePlanData();
		}

		// Сохраняет текущие опции в решение.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private Boolean SaveConstructionOptions( CalculationSolution solution )
		{
			GeneralCalculation parameters = PavementUtilities.GetGeneralCalculation( solution );
			if( parameters == null )
				return false;

			// Options are rebuilt from zero on every save, so an unchecked box clears its flag.
			// For example, only "lower material" checked gives OPTION_USE_LOWER_MATERIAL alone.
			ConstructionOptions options = new ConstructionOptions();

			if( fCheckStartThickness.Checked )
			{
				options |= ConstructionOptions.OPTION_USE_START_THICKNESS;
				// The start thickness is stored only while its checkbox is on; unchecking removes
				// the stored value, so LoadConstruction later shows an empty text box.
				parameters.AppendValue( ResourceLookup.GetString( 114412 ), ValueConverter.StrToFloatNullable( fStartThickness.Text ) );
			}
			else
			{
				parameters.RemoveValue( ResourceLookup.GetString( 114446 ) );
			}
			if( fCheckLowerMaterial.Checked )
				options |= ConstructionOptions.OPTION_USE_LOWER_MATERIAL;
			if( fCheckLowerHand.Checked )
				options |= ConstructionOptions.OPTION_USE_HAND_LOWER;

			parameters.AppendValue( ResourceLookup.GetString( 114480 ), options );

			// Returns false only when the general calculation is missing; the caller then skips
			// invalidating the solution.
			return true;
		}

		// Сохраняет текущие опции в решение.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SaveConstructionOptions()
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return;

			// The parameterless overload adds invalidation and the change notification;
			// RunCalculation and cmnReplacement_Click call the other overload directly.
			if( SaveConstructionOptions( solution ) )
			{
				solution.Invalidate();
				OnChanged( new EventArgs() );
			}
		}

		// Переносит строки таблицы слоёв в конструкцию с указанным индексом.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SaveTableToConstruction( Int32 index )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return;

			GeneralCalculation parameters = PavementUtilities.GetGeneralCalculation( solution );
			if( parameters == null )
				return;

			ReinforcementGroup construction = solution.GetParameters().GetGroup( index );
			// The group is cleared and rebuilt in full, so table row order becomes layer order,
			// and a row removed from the table disappears from the group.
			construction.Clear();
			for( Int32 i = 0; i < LayersTable.Rows.Count; i++ )
			{
				DataRow row = LayersTable.Rows[i];
				// Rows marked deleted or detached are skipped, so they never reach the calculation
				// even though they may still be in the Rows collection.
				if( ( row.RowState & DataRowState.Deleted ) == DataRowState.Deleted ||
					( row.RowState & DataRowState.Detached ) == DataRowState.Detached )
					continue;

				// The cast expects every live row to hold a MaterialDynamicWrapper; the numeric
				// fields are read through GetValueOrDefault, and the layer type is converted back
				// from the Int32 stored in the table.
				MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper) row[ResourceLookup.GetString( 114524 )];
				construction.Add( new ReinforcementItem()
				{
					Material = wrapper.Material,
					LayerType = (LayerType) PavementUtilities.GetValueOrDefault<Int32>( row[ResourceLookup.GetString( 114552 )] ),
					Thickness = PavementUtilities.GetValueOrDefault<Double>( row[ResourceLookup.GetString( 114582 )] ),
					Length = PavementUtilities.GetValueOrDefault<Double>( row[ResourceLookup.GetString( 114606 )] ),
					Weight = PavementUtilities.GetValueOrDefault<Double>( row[ResourceLookup.GetString( 114628 )] ),
					Pitch = PavementUtilities.GetValueOrDefault<Double>( row[ResourceLookup.GetString( 114646 )] ),
					Offset = PavementUtilities.GetValueOrDefault<Double>( row[ResourceLookup.GetString( 114664 )] )
				} );
			}
		}

		// Заполняет таблицу слоёв и опции из конструкции с указанным индексом.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void LoadConstruction( Int32 index )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return;

			GeneralCalculation parameters = PavementUtilities.GetGeneralCalculation( solution );
			if( parameters == null )
				return;

			// The flag stays raised until the table and all three checkboxes are filled, so their
			// change handlers do not save a mix of the old and new construction.
			fSuspendChanges = true;
			try
			{
				ReinforcementGroup construction = solution.GetParameters().GetGroup( index );
				// Cleared first so that, when the construction has no layers, the property grid
				// does not keep showing a material from the previous construction.
				fPropMaterial.SelectedObject = null;
				// BeginLoadData suspends notifications, index maintenance and constraints while
				// the rows are replaced; EndLoadData in finally restores them even if a wrapper
				// cannot be created.
				LayersTable.BeginLoadData();
				try
				{
					LayersTable.Rows.Clear();
					// A selection outside the new construction falls back to the first row. For
					// example, fSelectedRow 5 with a three-layer construction becomes 0; with an
					// empty construction it also becomes 0.
					if( !( fSelectedRow >= 0 && fSelectedRow < construction.GetCount() ) )
						fSelectedRow = 0;

					for( Int32 i = 0; i < construction.GetCount(); i++ )
					{
						ReinforcementItem item = construction.GetItem( i );
						MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper( GetDocument(), item.Material, true, true );
						if( fSelectedRow == i )
							fPropMaterial.SelectedObject = wrapper;
						// The value order must match the table's column order: thickness, length,
						// weight, pitch, offset, material wrapper, layer type as Int32.
						LayersTable.Rows.Add( new Object[] { item.Thickness, item.Length, item.Weight, item.Pitch, item.Offset, wrapper, (Int32) item.LayerType } );
					}
				}
				finally
				{
					LayersTable.EndLoadData();
				}

				ConstructionOptions options;
				if( parameters.TryGetValue( ResourceLookup.GetString( 114684 ), out options ) )
				{
					fCheckStartThickness.Checked = ( options & ConstructionOptions.OPTION_USE_START_THICKNESS ) == ConstructionOptions.OPTION_USE_START_THICKNESS;
					fCheckLowerHand.Checked = ( options & ConstructionOptions.OPTION_USE_HAND_LOWER ) == ConstructionOptions.OPTION_USE_HAND_LOWER;
					fCheckLowerMaterial.Checked = ( options & ConstructionOptions.OPTION_USE_LOWER_MATERIAL ) == ConstructionOptions.OPTION_USE_LOWER_MATERIAL;
				}
				else
				{
					fCheckStartThickness.Checked = false;
					fCheckLowerHand.Checked = true;
					fCheckLowerMaterial.Checked = true;
				}

				Double start_thickness;
				if( parameters.TryGetValue( ResourceLookup.GetString( 114728 ), out start_thickness ) )
					fStartThickness.Text = ValueConverter.FloatToStr( start_thickness );
				else
					fStartThickness.Text = string.Empty;
			}
			finally
			{
				fSuspendChanges = false;
			}
		}

		// Пересчитывает параметры материалов и обновляет панель свойств.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void UpdatePlanData()
		{
			CalculationResult result = new CalculationResult();
			// Runs three named calculations on the current document and reads the list of material
			// parameter layers from the result; an error or a missing list hides the material
			// panel and shows the no-data label.
			PavementUtilities.ExecuteCalculations( GetDocument(), new String[] { ResourceLookup.GetString( 114762 ), ResourceLookup.GetString( 114804 ), ResourceLookup.GetString( 114846 ) }, result );
			IList<MaterialParametersLayer> layers = result.GetValue<IList<MaterialParametersLayer>>
				( ResourceLookup.GetString( 114898 ), null );

			if( result.HasErrors || layers == null )
			{
				fLabelNoData.Visible = true;
				fPanelMaterial.Visible = false;
				return;
			}

			DataTable table = LayersTable;
			Int32 index = 0;
			for( Int32 i = 0; i < table.Rows.Count; i++ )
			{
				DataRow row = LayersTable.Rows[i];
				if( ( row.RowState & DataRowState.Deleted ) == DataRowState.Deleted ||
					( row.RowState & DataRowState.Detached ) == DataRowState.Detached )
					continue;

				MaterialDynamicWrapper wrapper = row[ResourceLookup.GetString( 114928 )] as MaterialDynamicWrapper;
				if( wrapper == null )
					continue;

				MaterialParametersLayer layer;
				// Entries whose material is a FakeMaterial have no table row and are skipped. For
				// example, with result layers [A, Fake, B] and two rows, the first row gets A and
				// the second row passes over Fake and gets B.
				do
				{
					layer = layers[index++];
				}
				while( layer.Material is FakeMaterial );

				// Each wrapper caches the computed values from its matching layer, so the property
				// grid shows calculated parameters next to the material's own.
				wrapper.UpdateCachedValues( result, layer );
			}

			fLabelNoData.Visible = false;
			fPanelMaterial.Visible = true;
			fPanelMaterial.Invalidate();
		}

		// Делает конструкцию с указанным индексом текущей.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SelectConstruction( Int32 index )
		{
			// A negative index means no tab is selected; the method then leaves the table
			// untouched.
			if( index < 0 )
				return;

			fGrid.Focus();
			// Loading comes first so the table holds the new construction; saving the layers
			// straight after puts them into the calculation parameters and refreshes the computed
			// material values. In both callers the index equals the collection's selection.
			LoadConstruction( index );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );
			FormatMaterials();
			SetRawVisibility();
			fGrid.ClearSelection();
			if( fSelectedRow < fGrid.Rows.Count && fSelectedRow >= 0 )
				fGrid.Rows[fSelectedRow].Selected = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void DoActivate()
		{
			// Cleared in case an earlier load was interrupted with the flag still raised, which
			// would block every later edit.
			fSuspendChanges = false;

			base.DoActivate();

			// Other stored editors must commit before this one reloads the solution. If one
			// refuses, that editor is brought back and activation stops, so this panel is not
			// loaded over uncommitted data.
			foreach( ManagedForm editor in EnumerateStoredFrames( null ) )
			{
				if( editor != this && !editor.Commit() )
				{
					RestoreStoredFrame( editor );
					return;
				}
			}

			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution != null )
			{
				// The tab bar follows the calculation selected in the solution, so switching
				// between editors keeps the same construction active.
				fCollection.SetSelectedIndex( solution.GetSelectedCalculation() );
				if( fCollection.GetSelectedIndex() >= 0 )
				{
					SelectConstruction( fCollection.GetSelectedIndex() );
					FormatMaterials();
				}
			}
			SetRawVisibility();
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void DoInit()
		{
			base.DoInit();

			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return;

			// Pages are rebuilt from the groups in order, so page index i always refers to group
			// i, which every other handler relies on.
			fCollection.ClearPages();
			for( Int32 i = 0; i < solution.GetParameters().GetGroupCount(); i++ )
			{
				ReinforcementGroup construction = solution.GetParameters().GetGroup( i );
				fCollection.AddPage( construction.GetName() );
			}
			fCollection.SetSelectedIndex( 0 );
			LoadConstruction( 0 );

			fChanging = true;
			try
			{
				// Mode 0 matches a solution whose dirty flag is set and mode 1 one where it is
				// not; fComboMode_SelectedIndexChanged maps the two back the same way.
				fComboMode.SelectedIndex = solution.GetDirty() ? 0 : 1;
			}
			finally
			{
				fChanging = false;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override Boolean DoCommit()
		{
			// With no selected tab nothing is written, but the method still returns true, so the
			// commit never blocks leaving the editor.
			if( fCollection.GetSelectedIndex() >= 0 )
			{
				SaveTableToConstruction( fCollection.GetSelectedIndex() );
				SaveConstructionLayers( fCollection.GetSelectedIndex() );
				SaveConstructionOptions();
			}
			return true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override Boolean DoGetModified()
		{
			// fChanged is set by the edit handlers and by DoSetModified, and is cleared only
			// through DoSetModified(false).
			return fChanged;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void DoSetModified( Boolean value )
		{
			base.DoSetModified( value );
			fChanged = value;
		}

		#region Контекстное меню

		// Контекстное меню
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cfgConstructions_MouseUp( Object sender, MouseEventArgs e )
		{
			if( e.Button != MouseButtons.Right )
				return;

			// Reset before the search so a right click off every tab leaves no stale target for
			// the copy, delete or rename actions.
			fSelectedTab = null;

			Point pt = e.Location;
			for( Int32 i = 0; i < fCollection.GetPageCount(); i++ )
			{
				Rectangle rc = fCollection.GetPageBounds( i );
				if( rc.Contains( pt ) )
				{
					fSelectedTab = i;
					// Delete is offered only when more than one page exists, so at least one
					// construction always remains.
					menuItemDelete.Enabled = fCollection.GetPageCount() > 1;
					contextConstruction.Show( fCollection, e.Location );
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void menuItemAdd_Click( Object sender, EventArgs e )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution != null )
			{
				// The new group is appended, so its index is GetGroupCount() - 1. For example,
				// with three groups the new page becomes index 3 and is selected.
				ReinforcementGroup construction = solution.GetParameters().AddGroup();

				// GenerateUniqueName gets the group collection and the default variant name, so
				// the new name is checked against the existing group names.
				String new_name = PavementUtilities.GenerateUniqueName
					( solution.GetParameters(), Resources.sDefaultVariantName );
				construction.SetName( new_name );

				solution.Invalidate();
				fCollection.AddPage( construction.GetName() );
				fCollection.SetSelectedIndex( solution.GetParameters().GetGroupCount() - 1 );
				fCollection.Refresh();
				OnChanged( new EventArgs() );
			}
			fSelectedTab = null;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void menuItemCopy_Click( Object sender, EventArgs e )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution != null && fSelectedTab != null )
			{
				ReinforcementGroup original = solution.GetParameters().GetGroup( fSelectedTab.Value );
				ReinforcementGroup construction = solution.GetParameters().AddGroup();

				// The copy is named after the source with "_copy" appended and is made unique
				// against the existing names before CopyTo fills it with the source's contents.
				String new_name = PavementUtilities.GenerateUniqueName
					( solution.GetParameters(), original.GetName() + "_copy" );
				construction.SetName( new_name );
				original.CopyTo( construction );

				solution.Invalidate();
				fCollection.AddPage( construction.GetName() );
				fCollection.SetSelectedIndex( solution.GetParameters().GetGroupCount() - 1 );
				fCollection.Refresh();
				OnChanged( new EventArgs() );
			}
			fSelectedTab = null;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void contextMenuConstructionDelete_Click( Object sender, EventArgs e )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution != null && fSelectedTab != null )
			{
				if( MessageBoxes.ShowMessageWithOptions
					( Resources.sRemoveConstructionTab, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
				{
					// The page and the group are removed at the same index so page i keeps
					// matching group i.
					fCollection.RemovePageAt( fSelectedTab.Value );
					solution.GetParameters().RemoveGroupAt( fSelectedTab.Value );

					solution.Invalidate();

					// Selection moves to the tab before the deleted one, or to the first tab. For
					// example, deleting tab 2 selects 1, and deleting tab 0 selects 0.
					Int32 index = Math.Max( fSelectedTab.Value - 1, 0 );
					fCollection.SetSelectedIndex( index );

					SaveConstructionLayers( index );
					FormatMaterials();
					fCollection.Refresh();
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void menuItemRename_Click( Object sender, EventArgs e )
		{
			if( fSelectedTab != null )
			{
				Rectangle rc = fCollection.GetPageBounds( fSelectedTab.Value );
				// The text box is placed over the tab's bounds, offset 2 pixels into the tab, so
				// the new name is typed where the tab caption sits.
				fTextBox.Location = new Point
					( fCollection.Location.X + rc.X + 2,
					  fCollection.Location.Y + rc.Y + 2 );
				fTextBox.Size = new Size( rc.Size.Width - 2, rc.Height + 2 );
				fTextBox.Text = fCollection.GetPage( fSelectedTab.Value );
				fTextBox.Show();
				fTextBox.BringToFront();
				fTextBox.Focus();
				fTextBox.SelectAll();
			}
		}
		#endregion

		[MethodImpl( MethodImplOptions.NoInlining )]
		private Boolean Rename( String name )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;

			// An empty name is rejected and the tab keeps its old name; the text box is still
			// hidden by the caller.
			if( solution == null || fSelectedTab == null || name.Length <= 0 )
				return false;

			ReinforcementGroup construction = solution.GetParameters().GetGroup( fSelectedTab.Value );
			construction.SetName( name );
			fCollection.SetPage( fSelectedTab.Value, name );
			fCollection.Refresh();

			return true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fTextBox_KeyDown( Object sender, KeyEventArgs e )
		{
			// Enter commits the rename and is marked handled so the multiline text box does not
			// insert a line break.
			if( e.KeyCode == Keys.Enter )
			{
				e.Handled = true;
				// Значение в решение записали.
				this.Rename( fTextBox.Text );
				fTextBox.Hide();
				fSelectedTab = null;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fTextBox_Leave( Object sender, EventArgs e )
		{
			// Значение в решение записали.
			this.Rename( fTextBox.Text );
			fTextBox.Hide();
			fSelectedTab = null;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fCollection_TabSelected( Object sender, EventArgs e )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution != null )
			{
				// The solution's selected calculation is stored first, so DoActivate restores the
				// same tab later.
				solution.SetSelectedCalculation( fCollection.GetSelectedIndex() );
				SelectConstruction( fCollection.GetSelectedIndex() );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fCollection_AddRequested( Object sender, EventArgs e )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			// Unlike menuItemAdd_Click, this path needs an existing selection and skips the
			// explicit Refresh of the tab bar.
			if( solution != null && fCollection.GetSelectedIndex() >= 0 )
			{
				ReinforcementGroup construction = solution.GetParameters().AddGroup();

				String new_name = PavementUtilities.GenerateUniqueName
					( solution.GetParameters(), Resources.sDefaultVariantName );
				construction.SetName( new_name );

				solution.Invalidate();
				fCollection.AddPage( construction.GetName() );
				fCollection.SetSelectedIndex( solution.GetParameters().GetGroupCount() - 1 );
				OnChanged( new EventArgs() );
			}
			fSelectedTab = null;
		}

		#region Список слоёв

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fLoadingsList_MaterialAdd( Object sender, EventArgs e )
		{
			CalculationDocument document = GetDocument();
			SolutionBase.SolutionModule library = document.GetSolution().CreateModule( ResourceLookup.GetString( 114972 ) );
			SolutionBase.SolutionModule project = document.GetSolution().CreateModule( ResourceLookup.GetString( 114994 ) );
			if( library == null || project == null )
				return;

			Material material = null;
			// The picker lists library and project materials and accepts only stone, linked-ground
			// and not-linked-ground materials; cancelling leaves the table untouched.
			if( !MaterialPickerDialog.SelectMaterial(
				library.GetObject<RoadBedCollection<Material>>(),
				project.GetObject<RoadBedCollection<Material>>(),
				item => item is RoadBedStone || item is RoadBedLinkedGround || item is RoadBedNotLinkedGround,
				ref material ) )
				return;

			// Ends any open cell edit so the pending value is committed before rows change.
			fGrid.EndEdit();
			DataTable table = LayersTable;
			if( table != null )
			{
				table.BeginLoadData();
				try
				{
					// A new layer starts with zero thickness, length, weight and pitch, offset
					// 1.0, layer type 0, and is appended as the bottom row.
					table.Rows.Add( new Object[] { 0.0, 0.0, 0.0, 0.0, 1.0,
						PavementUtilities.CreateDynamicWrapper( GetDocument(), material, true, true ), 0 } );
				}
				finally
				{
					table.EndLoadData();
				}
				DataGridViewRow row = fGrid.Rows[ fGrid.Rows.Count - 1 ];
				// Selecting the thickness cell of the new row updates the property grid through
				// fGrid_SelectionChanged.
				row.Cells[ 2 ].Selected = true;

				// The same save chain runs after each layer edit: table to group, group to
				// parameters with recalculation, then formatting and control states.
				SaveTableToConstruction( fCollection.GetSelectedIndex() );
				SaveConstructionLayers( fCollection.GetSelectedIndex() );
				FormatMaterials();
				SetRawVisibility();
				fChanged = true;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fLoadingsList_MaterialEdit( Object sender, EventArgs e )
		{
			CalculationDocument document = GetDocument();
			SolutionBase.SolutionModule library = document.GetSolution().CreateModule( ResourceLookup.GetString( 115026 ) );
			SolutionBase.SolutionModule project = document.GetSolution().CreateModule( ResourceLookup.GetString( 115048 ) );
			if( library == null || project == null )
				return;

			if( fGrid.SelectedCells.Count <= 0 )
				return;

			fGrid.EndEdit();
			DataTable table = LayersTable;
			if( table == null )
				return;

			int index = fGrid.SelectedCells[ 0 ].RowIndex;
			DataRow row = table.Rows[ index ];
			MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper) row[ ResourceLookup.GetString( 115080 ) ];
			Material material = wrapper.Material;
			// The value read here is written back after the new wrapper is stored, so that field
			// survives the material being replaced.
			Double depth = PavementUtilities.GetValueOrDefault<Double>( row[ ResourceLookup.GetString( 115108 ) ] );

			if( !MaterialPickerDialog.SelectMaterial(
				library.GetObject<RoadBedCollection<Material>>(),
				project.GetObject<RoadBedCollection<Material>>(),
				item => item is RoadBedStone || item is RoadBedLinkedGround || item is RoadBedNotLinkedGround,
				ref material ) )
				return;

			table.BeginLoadData();
			try
			{
				row[ ResourceLookup.GetString( 115132 ) ] = PavementUtilities.CreateDynamicWrapper( GetDocument(), material, true, true );
				row[ ResourceLookup.GetString( 115160 ) ] = depth;
			}
			finally
			{
				table.EndLoadData();
			}
			DataGridViewRow grid_row = fGrid.Rows[ index ];
			grid_row.Cells[ 2 ].Selected = true;

			SaveTableToConstruction( fCollection.GetSelectedIndex() );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );
			FormatMaterials();
			SetRawVisibility();
			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fLoadingsList_MaterialDelete( Object sender, EventArgs e )
		{
			fGrid.EndEdit();
			DataTable table = LayersTable;
			if( table != null )
			{
				table.BeginLoadData();
				try
				{
					for( int i = 0; i < fGrid.SelectedCells.Count; i++ )
					{
						DataGridViewCell cell = fGrid.SelectedCells[ i ];
						// Each selected cell removes the table row at its row index; the grid has
						// MultiSelect turned off.
						table.Rows.RemoveAt( cell.RowIndex );
					}
				}
				finally
				{
					table.EndLoadData();
				}
				SaveTableToConstruction( fCollection.GetSelectedIndex() );
				SaveConstructionLayers( fCollection.GetSelectedIndex() );
				FormatMaterials();
				SetRawVisibility();
				fChanged = true;
			}
		}

		// Перемещает выделенный слой в списке вниз на одну позицию.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fLoadingsList_MaterialDown( Object sender, EventArgs e )
		{
			if( fGrid.SelectedCells.Count <= 0 )
				return;

			fGrid.EndEdit();
			DataTable table = LayersTable;
			if( table != null )
			{
				DataGridViewCell cell = fGrid.SelectedCells[ 0 ];
				Int32 index = cell.RowIndex;
				Int32 column = cell.ColumnIndex;

				table.BeginLoadData();
				try
				{
					// Moving a layer swaps the whole value arrays of two neighbouring rows instead
					// of moving DataRow objects, so the rows keep their positions and only their
					// contents trade places.
					Object[] one = table.Rows[ index ].ItemArray;
					Object[] second = table.Rows[ index + 1 ].ItemArray;

					table.Rows[ index ].ItemArray = second;
					table.Rows[ index + 1 ].ItemArray = one;
				}
				finally
				{
					table.EndLoadData();
				}

				// The selection follows the moved layer to its new row and keeps the same column;
				// SetRawVisibility then updates the up and down buttons for the new position.
				DataGridViewRow row = fGrid.Rows[ index + 1 ];
				row.Cells[ column ].Selected = true;
				row.Selected = true;

				SaveTableToConstruction( fCollection.GetSelectedIndex() );
				SaveConstructionLayers( fCollection.GetSelectedIndex() );
				FormatMaterials();
				SetRawVisibility();
				fChanged = true;
			}
		}

		// Перемещает выделенный слой в списке вверх на одну позицию.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fLoadingsList_MaterialUp( Object sender, EventArgs e )
		{
			if( fGrid.SelectedCells.Count <= 0 )
				return;

			fGrid.EndEdit();
			DataTable table = LayersTable;
			if( table != null )
			{
				DataGridViewCell cell = fGrid.SelectedCells[ 0 ];
				Int32 column = cell.ColumnIndex;
				Int32 index = cell.RowIndex;

				table.BeginLoadData();
				try
				{
					// Mirror of the move down: the row and the one above it exchange value arrays.
					// The up button is enabled only when the index is above 0.
					Object[] one = table.Rows[ index ].ItemArray;
					Object[] second = table.Rows[ index - 1 ].ItemArray;

					table.Rows[ index ].ItemArray = second;
					table.Rows[ index - 1 ].ItemArray = one;
				}
				finally
				{
					table.EndLoadData();
				}

				DataGridViewRow row = fGrid.Rows[ index - 1 ];
				row.Cells[ column ].Selected = true;
				row.Selected = true;

				SaveTableToConstruction( fCollection.GetSelectedIndex() );
				SaveConstructionLayers( fCollection.GetSelectedIndex() );
				FormatMaterials();
				SetRawVisibility();
				fChanged = true;
			}
		}

		// Показывает свойства материала выделенного слоя.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_SelectionChanged( Object sender, EventArgs e )
		{
			// While a load is suspended, the property grid and remembered row stay as
			// LoadConstruction set them; the control states below are refreshed in every case.
			if( !fSuspendChanges )
			{
				if( fGrid.SelectedCells.Count > 0 )
				{
					DataGridViewCell cell = fGrid.SelectedCells[ 0 ];
					DataRowView data = cell.OwningRow.DataBoundItem as DataRowView;
					if( data != null )
					{
						// The property grid edits the row's wrapper itself, so property changes
						// reach the table row without copying.
						fPropMaterial.SelectedObject = data.Row[ ResourceLookup.GetString( 115184 ) ];
						fSelectedRow = cell.RowIndex;
					}
				}
				else
				{
					fPropMaterial.SelectedObject = null;
					fSelectedRow = -1;
				}
			}
			SetRawVisibility();
		}

		// Включает или отключает изменения в таблице в зависимости от режима.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SetRawVisibility( bool value )
		{
			// Mode true makes the thickness column (2) editable and columns 3 to 6 read-only; mode
			// false does the opposite. Styles mark which side is editable.
			for( Int32 i = 0; i < fGrid.RowCount; i++ )
			{
				if( value )
				{
					fGrid[ 2, i ].Style = fThicknessGradientStyle;
					fGrid[ 2, i ].ReadOnly = false;

					fGrid[ 3, i ].Style = fEditableColor;
					fGrid[ 3, i ].ReadOnly = true;

					fGrid[ 4, i ].Style = fEditableColor;
					fGrid[ 4, i ].ReadOnly = true;

					fGrid[ 5, i ].Style = fEditableColor;
					fGrid[ 5, i ].ReadOnly = true;

					fGrid[ 6, i ].Style = fEditableColor;
					fGrid[ 6, i ].ReadOnly = true;
				}
				else
				{
					fGrid[ 2, i ].Style = fEditableColor;
					fGrid[ 2, i ].ReadOnly = true;

					fGrid[ 3, i ].Style = fThicknessGradientStyle;
					fGrid[ 3, i ].ReadOnly = false;

					fGrid[ 4, i ].Style = fThicknessGradientStyle;
					fGrid[ 4, i ].ReadOnly = false;

					fGrid[ 5, i ].Style = fThicknessGradientStyle;
					fGrid[ 5, i ].ReadOnly = false;

					fGrid[ 6, i ].Style = fThicknessGradientStyle;
					fGrid[ 6, i ].ReadOnly = false;
				}
			}
		}

		// Обновляет доступность элементов управления.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SetRawVisibility()
		{
			// The thickness search button is enabled only in the mode whose combo index is above
			// 0.
			fFindConstruction.Enabled = fComboMode.SelectedIndex > 0;

			if( fGrid.SelectedCells.Count > 0 )
			{
				// Reset starts disabled and is enabled only when the selected row's material has
				// at least one user change.
				fMaterialReset.Enabled = false;

				DataGridViewCell cell = fGrid.SelectedCells[ 0 ];
				Int32 index = cell.RowIndex;

				DataRowView data = cell.OwningRow.DataBoundItem as DataRowView;
				if( data != null )
				{
					MaterialDynamicWrapper wrapper = data.Row[ ResourceLookup.GetString( 115212 ) ] as MaterialDynamicWrapper;
					if( wrapper != null )
						fMaterialReset.Enabled = wrapper.Material.UserChanges.Count > 0;
				}

				fMaterialEdit.Enabled = true;
				// Down is enabled unless the selected row is the last one and Up unless it is the
				// first, which keeps the swaps in range.
				fMaterialDown.Enabled = index < fGrid.Rows.Count - 1;
				fMaterialUp.Enabled = index > 0;
				fMaterialDelete.Enabled = true;
				fMaterialToLibrary.Enabled = true;
				menuItemLayerEdit.Enabled = true;
				menuItemDelete.Enabled = true;
			}
			else
			{
				fMaterialEdit.Enabled = false;
				fMaterialReset.Enabled = false;
				fMaterialDown.Enabled = false;
				fMaterialUp.Enabled = false;
				fMaterialDelete.Enabled = false;
				fMaterialToLibrary.Enabled = false;
				menuItemLayerEdit.Enabled = false;
				menuItemDelete.Enabled = false;
			}

			// Both lower-layer options start disabled and are judged from the material of the
			// first grid row.
			fCheckLowerHand.Enabled = false;
			fCheckLowerMaterial.Enabled = false;

			if( fGrid.Rows.Count > 0 )
			{
				DataRowView data = fGrid.Rows[ 0 ].DataBoundItem as DataRowView;
				if( data != null )
				{
					MaterialDynamicWrapper wrapper = data.Row[ ResourceLookup.GetString( 115240 ) ] as MaterialDynamicWrapper;
					if( wrapper != null )
					{
						RoadBedStone material = wrapper.Material as RoadBedStone;
						if( material != null )
						{
							// Stone, sand-gravel mix and cement concrete enable the lower-material
							// option; any other stone type enables the hand-lower option instead.
							// A first row that is not a RoadBedStone, or no rows at all, leaves
							// both disabled.
							fCheckLowerMaterial.Enabled = material.StoneType == StoneType.Stone || material.StoneType == StoneType.SandGravelMix || material.StoneType == StoneType.CementeConcrete;
							fCheckLowerHand.Enabled = !fCheckLowerMaterial.Enabled;
						}
					}
				}
			}

			Int32 activeColumn;
			// Mode index 0 edits thickness directly in column 2; any other mode edits columns 3 to
			// 6, and the active column follows.
			if( fComboMode.SelectedIndex == 0 )
			{
				SetRawVisibility( true );
				activeColumn = 2;
			}
			else
			{
				SetRawVisibility( false );
				activeColumn = 3;
			}

			if( fGrid.ActiveColumn != activeColumn )
				fGrid.ActiveColumn = activeColumn;

			fGrid.Invalidate();
			// The start-thickness text box can be typed in only while its checkbox is checked.
			fStartThickness.ReadOnly = !fCheckStartThickness.Checked;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fPropMaterial_PropertyValueChanged( Object sender, PropertyValueChangedEventArgs e )
		{
			// The property grid has changed the wrapper stored in the row, so the same save chain
			// copies the edit into the group and recalculates.
			SaveTableToConstruction( fCollection.GetSelectedIndex() );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );
			FormatMaterials();
			fPropMaterial.Refresh();
			SetRawVisibility();

			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void menuItemLayerEdit_Click( Object sender, EventArgs e )
		{
			fLoadingsList_MaterialEdit( sender, e );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void menuItemLayerDelete_Click( Object sender, EventArgs e )
		{
			fLoadingsList_MaterialDelete( sender, e );
		}

		// Восстанавливает материал выделенного слоя из библиотеки.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fMaterialReset_Click( Object sender, EventArgs e )
		{
			// Nothing happens while a load is in progress; SetRawVisibility runs either way.
			if( fGrid.SelectedCells.Count > 0 && !fSuspendChanges )
			{
				CalculationDocument document = GetDocument();
				DataGridViewCell cell = fGrid.SelectedCells[ 0 ];
				DataRowView data = cell.OwningRow.DataBoundItem as DataRowView;
				if( data != null )
				{
					SolutionBase.SolutionModule library = document.GetSolution().CreateModule( ResourceLookup.GetString( 115434 ) );
					SolutionBase.SolutionModule project = document.GetSolution().CreateModule( ResourceLookup.GetString( 115456 ) );
					MaterialDynamicWrapper wrapper = data.Row[ ResourceLookup.GetString( 115488 ) ] as MaterialDynamicWrapper;
					if( library != null && project != null && wrapper != null )
					{
						// The material is looked up by handle in the library first and then in the
						// project collection; when neither has it, the row is left as it is.
						String handle = wrapper.Material.Handle;
						RoadBedCollection<Material> collection = library.GetObject<RoadBedCollection<Material>>();
						Material material = collection[ handle ];
						if( material == null )
						{
							collection = project.GetObject<RoadBedCollection<Material>>();
							material = collection[ handle ];
						}

						if( material != null )
						{
							data.BeginEdit();
							try
							{
								// A fresh wrapper replaces the one holding the user changes, which
								// drops those changes, and the property grid is pointed at the new
								// wrapper.
								data.Row[ ResourceLookup.GetString( 115516 ) ] = PavementUtilities.CreateDynamicWrapper( GetDocument(), material, true, true );
							}
							finally
							{
								data.EndEdit();
							}
							fPropMaterial.SelectedObject = data.Row[ ResourceLookup.GetString( 115544 ) ];
							SaveTableToConstruction( fCollection.GetSelectedIndex() );
							SaveConstructionLayers( fCollection.GetSelectedIndex() );
							FormatMaterials();
							fChanged = true;
						}
					}
				}
			}
			SetRawVisibility();
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fLoadingsList_MaterialToLibrary( Object sender, EventArgs e )
		{
			if( fGrid.SelectedCells.Count <= 0 )
				return;

			CalculationDocument document = GetDocument();
			SolutionBase.SolutionModule library = document.GetSolution().CreateModule( ResourceLookup.GetString( 115572 ) );
			if( library == null )
				return;

			fGrid.EndEdit();
			DataTable table = LayersTable;
			if( table == null )
				return;

			DataGridViewCell cell = fGrid.SelectedCells[ 0 ];
			Int32 col = cell.ColumnIndex;
			Int32 row = cell.RowIndex;

			DataRow data = table.Rows[ row ];
			MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper) data[ ResourceLookup.GetString( 115604 ) ];
			// CloneMaterial copies the layer's material; a null result stops the method before
			// anything changes.
			Material material = MaterialLibraryDialog.CloneMaterial( wrapper.Material );

			if( material == null )
				return;

			table.BeginLoadData();
			try
			{
				// The row switches to a wrapper of the clone before the clone is added to the
				// library collection, so the layer now refers to the copy stored in the library.
				data[ ResourceLookup.GetString( 115632 ) ] = PavementUtilities.CreateDynamicWrapper( GetDocument(), material, true, true );
			}
			finally
			{
				table.EndLoadData();
			}

			DataGridViewRow grid_row = fGrid.Rows[ row ];
			grid_row.Cells[ col ].Selected = true;
			grid_row.Selected = true;

			RoadBedCollection<Material> collection = library.GetObject<RoadBedCollection<Material>>();
			collection.Add( material );
			library.Refresh();
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cfgConstructions_CellMouseDoubleClick( Object sender, DataGridViewCellMouseEventArgs e )
		{
			// Double-clicking the material caption column opens the material picker for that
			// layer.
			if( e.ColumnIndex == 1 )
				fLoadingsList_MaterialEdit( sender, e );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_CellMouseDown( Object sender, DataGridViewCellMouseEventArgs e )
		{
			if( e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0 )
				return;

			// Right-click selects the clicked cell first, so the layer menu acts on it, then
			// converts the cell-relative mouse position into grid coordinates for the menu.
			fGrid.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ].Selected = true;
			Rectangle rc = fGrid.GetCellDisplayRectangle( e.ColumnIndex, e.RowIndex, false );
			contextLayer.Show( fGrid, rc.X + e.X, rc.Y + e.Y );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_DataError( Object sender, DataGridViewDataErrorEventArgs e )
		{
			// Grid data errors are swallowed so an invalid cell value does not raise an exception
			// dialog.
			e.ThrowException = false;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_ColumnClicked( Object sender, GroupedDataGridView.ColumnClickEventArgs2 e )
		{
			// Clicking the header of column 2 switches to mode 0, and any other clicked column
			// switches to mode 1; the combo's change handler then updates the solution and the
			// grid.
			fComboMode.SelectedIndex = e.ColumnIndex() == 2 ? 0 : 1;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fComboMode_SelectedIndexChanged( Object sender, EventArgs e )
		{
			// Skipped while DoInit sets the combo from the solution.
			if( fChanging )
				return;

			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution != null )
				solution.SetDirty( fComboMode.SelectedIndex == 0 );
			SetRawVisibility();
		}

		#endregion

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_CellToolTipTextNeeded( Object sender, DataGridViewCellToolTipTextNeededEventArgs e )
		{
			// Cleared first so header cells and rows without a material wrapper show no tooltip.
			e.ToolTipText = string.Empty;
			if( e.RowIndex < 0 )
				return;

			DataGridViewCell cell = fGrid[ e.ColumnIndex, e.RowIndex ];
			if( cell == null )
				return;

			DataRowView data = cell.OwningRow.DataBoundItem as DataRowView;
			if( data == null )
				return;

			MaterialDynamicWrapper material = data.Row[ ResourceLookup.GetString( 115660 ) ] as MaterialDynamicWrapper;
			if( material != null )
				e.ToolTipText = material.Description;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cfgConstructions_CellMouseEnter( Object sender, DataGridViewCellEventArgs e )
		{
			// The help tooltip is shown only over the material caption column, with markup
			// stripped from the material description.
			if( e.RowIndex < 0 || e.ColumnIndex != 1 )
				return;

			DataGridViewCell cell = fGrid[ e.ColumnIndex, e.RowIndex ];
			if( cell == null )
				return;

			DataRowView data = cell.OwningRow.DataBoundItem as DataRowView;
			if( data == null )
				return;

			MaterialDynamicWrapper material = data.Row[ ResourceLookup.GetString( 115688 ) ] as MaterialDynamicWrapper;
			if( material != null )
				fHelp.ShowTooltip( Resources.sMaterial, PavementUtilities.StripMarkup( material.Description ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cfgConstructions_CellMouseLeave( Object sender, DataGridViewCellEventArgs e )
		{
			fHelp.HideTooltip();
		}

		#region Обработка событий опций

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fCheckTop_CheckedChanged( Object sender, EventArgs e )
		{
			if( fSuspendChanges )
				return;

			// The options are saved straight into the solution on every change; SetRawVisibility
			// runs as well because the start-thickness text box depends on the checkbox.
			SaveConstructionOptions();
			SetRawVisibility();
			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fCheckLowerMaterial_CheckedChanged( Object sender, EventArgs e )
		{
			if( fSuspendChanges )
				return;
			SaveConstructionOptions();
			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fCheckLowerHand_CheckedChanged( Object sender, EventArgs e )
		{
			if( fSuspendChanges )
				return;
			SaveConstructionOptions();
			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fCheckStartThickness_CheckedChanged( Object sender, EventArgs e )
		{
			if( fSuspendChanges )
				return;

			SaveConstructionOptions();
			SetRawVisibility();
			fChanged = true;
		}

		// Вызывается в случае изменения записи начальной толщины.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fStartThickness_TextChanged( Object sender, EventArgs e )
		{
			if( fSuspendChanges )
				return;

			// Saved on every keystroke and again on validation; text that does not parse is passed
			// to the parameters through StrToFloatNullable.
			SaveConstructionOptions();
			fChanged = true;
		}

		// Вызывается в случае изменения записи начальной толщины.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fStartThickness_Validated( Object sender, EventArgs e )
		{
			if( fSuspendChanges )
				return;

			SaveConstructionOptions();
			fChanged = true;
		}
		#endregion

		// Вызывается при нажатии мыши на вопросике возле элемента интерфейса
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cmnCheckTopHelpLink_Click( Object sender, EventArgs e )
		{
			// The clicked label identifies which help link is opened.
			fHelp.OpenHelpLink( (Component) sender );
		}

		#region Перерасчёт конструкции

		// Подбирает толщины слоёв и применяет выбранный вариант к таблице.
		[MethodImpl( MethodImplOptions.NoInlining )]
		internal Boolean RunCalculation()
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return false;

			// Options are stored before the layer check so the calculation reads the current
			// checkbox states.
			SaveConstructionOptions( solution );

			if( LayersTable.Rows.Count == 0 )
			{
				MessageBoxes.ShowMessageWithOptions( Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return false;
			}

			String[] calculations = new String[ solution.Calculations.GetCount() ];
			Boolean[] enabled = new Boolean[ solution.Calculations.GetCount() ];
			Boolean[] available = new Boolean[ solution.Calculations.GetCount() ];
			for( Int32 i = 0; i < solution.Calculations.GetCount(); i++ )
			{
				CalculationCollection.CalculationGroup calculation = solution.Calculations.GetCalculation( i );
				calculations[ i ] = calculation.GetName();
				enabled[ i ] = calculation.IsEnabled();
				// A calculation whose limit is 32 or 16 is listed as not available; the dialog
				// fills enabled and the chosen flags are copied back to the solution only if it is
				// confirmed.
				available[ i ] = calculation.GetLimit() != 32 && calculation.GetLimit() != 16;
			}

			if( !OptionsDialog.PromptOptions( calculations, enabled, available, () => CalculationOptionsDialog.EditCalculationOptions( solution ) ) )
				return false;

			for( Int32 i = 0; i < solution.Calculations.GetCount(); i++ )
				solution.Calculations.GetCalculation( i ).SetEnabled( enabled[ i ] );

			// Saving here gives the parameters the current layers, so the layer list read below
			// matches the group layer for layer.
			SaveTableToConstruction( fCollection.GetSelectedIndex() );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );

			GeneralCalculation parameters = PavementUtilities.GetGeneralCalculation( solution );
			if( parameters == null )
				return false;

			IList<ConstructionLayer> layers;
			Double limit;
			RoadBedType bed_type;
			CalculationOptions options;
			// All four parameters must be present; if any is missing the method returns false
			// without a message.
			if( !( parameters.TryGetValue( ResourceLookup.GetString( 115268 ), out layers ) &&
				parameters.TryGetValue( ResourceLookup.GetString( 115310 ), out limit ) &&
				parameters.TryGetValue( ResourceLookup.GetString( 115340 ), out bed_type ) &&
				parameters.TryGetValue( ResourceLookup.GetString( 115368 ), out options ) ) )
				return false;

			ReinforcementGroup construction = solution.GetParameters().GetGroup( fCollection.GetSelectedIndex() );
			Double[] max_thickness = new Double[ construction.GetCount() ];
			Double[] min_thickness = new Double[ max_thickness.Length ];
			Double[] steps = new Double[ max_thickness.Length ];
			for( Int32 i = 0; i < construction.GetCount(); i++ )
			{
				ReinforcementItem item = construction.GetItem( i );
				// An automatic layer searches between its Pitch (minimum) and Weight (maximum);
				// any other layer type is fixed at its current thickness with both bounds equal.
				// The step for every layer is its Offset.
				if( item.LayerType == LayerType.Automatic )
				{
					max_thickness[ i ] = item.Weight;
					min_thickness[ i ] = item.Pitch;
				}
				else
				{
					max_thickness[ i ] = item.Thickness;
					min_thickness[ i ] = item.Thickness;
				}
				steps[ i ] = item.Offset;
			}

			// The number of step combinations is compared with UserPreferences.DefaultTimeoutMs
			// and the search is refused with a message when it is larger.
			Int32 combinations = PavementUtilities.CountStepCombinations( min_thickness, max_thickness, steps );
			if( combinations > UserPreferences.DefaultTimeoutMs )
			{
				MessageBoxes.ShowMessageWithOptions( String.Format( Resources.sRecurseTooMany, combinations ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return false;
			}

			calculations = solution.Calculations.GetEnabledCalculationNames();
			// A trial construction is first built at every layer's minimum thickness and
			// calculated; a null result or any calculation error stops the search with a message.
			List<ConstructionLayer> temp_layers = new List<ConstructionLayer>( layers.Count );
			for( Int32 i = 0; i < layers.Count; i++ )
			{
				ConstructionLayer layer = layers[ i ];
				temp_layers.Add( new ConstructionLayer( layer.Material, layer.LayerType, min_thickness[ i ], layer.Price, layer.AgeFactor ) );
			}

			CalculationResult result;
			PavementUtilities.ExecuteWithLayers( solution, calculations, temp_layers, out result );
			if( result == null )
			{
				MessageBoxes.ShowMessageWithOptions( Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return false;
			}

			if( result.HasErrors )
			{
				StringBuilder sb_message = new StringBuilder();
				foreach( String message in result.GetErrors() )
					sb_message.AppendLine( message );
				MessageBoxes.ShowMessageWithOptions( sb_message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return false;
			}

			// SearchSolutions gets both thickness bounds and the steps and returns the candidate
			// variants.
			IList<PavementUtilities.SolutionResult> variants = PavementUtilities.SearchSolutions( solution, calculations, max_thickness, min_thickness, steps );
			if( variants.Count == 0 )
			{
				// With no variants the user may ask for the minimum-thickness result to be written
				// to the report; either way the method returns false and the table is unchanged.
				if( MessageBoxes.ShowMessageWithOptions( Resources.sConstructionCalculationNoVariants, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes &&
					result != null )
				{
					fReportSection.WriteResultSection( result, 65535 );
					return false;
				}
			}
			else
			{
				// The apply, export and show actions each overwrite every entry of the shared
				// temp_layers list with the variant's heights before recalculating, so a previous
				// variant cannot leak into the next one.
				Action<PavementUtilities.SolutionResult> apply = variant =>
				{
					for( Int32 i = 0; i < temp_layers.Count; i++ )
					{
						ConstructionLayer layer = temp_layers[ i ];
						temp_layers[ i ] = new ConstructionLayer( layer.Material, layer.LayerType, variant.LayerHeights[ i ], layer.Price, layer.AgeFactor );
					}
					CalculationResult variant_result;
					PavementUtilities.ExecuteWithLayers( solution, calculations, temp_layers, out variant_result );
					if( !variant_result.HasErrors )
						fReportSection.WriteResultSection( variant_result, 65535 );
				};

				Action<PavementUtilities.SolutionResult> export = variant =>
				{
					// Export runs only when UserPreferences.Instance.TryHeartbeat succeeds;
					// otherwise the sHaspNotFound message is shown and nothing is exported.
					if( !UserPreferences.Instance.TryHeartbeat() )
					{
						MessageBoxes.ShowMessage( Resources.sHaspNotFound );
						return;
					}

					for( Int32 i = 0; i < temp_layers.Count; i++ )
					{
						ConstructionLayer layer = temp_layers[ i ];
						temp_layers[ i ] = new ConstructionLayer( layer.Material, layer.LayerType, variant.LayerHeights[ i ], layer.Price, layer.AgeFactor );
					}
					CalculationResult variant_result;
					PavementUtilities.ExecuteWithLayers( solution, calculations, temp_layers, out variant_result );

					Boolean open;
					String template;
					String path;
					// The report is built only when RejectInDemoMode returns true, which also
					// supplies the template, the output path and whether to open the file; build
					// errors appear as a message instead of propagating.
					if( TemplateManagerDialog.RejectInDemoMode( solution.GetSolution(), out open, out template, out path ) )
					{
						CalculationReportBuilder report = new CalculationReportBuilder( variant_result );
						try
						{
							report.Execute( template, path );
							if( open )
								Process.Start( path );
						}
						catch( Exception exception )
						{
							MessageBoxes.ShowMessageWithOptions
								( String.Format( Resources.sExceptionError, exception.Message ),
								  MessageBoxButtons.OK, MessageBoxIcon.Stop );
						}
					}
				};

				Action<PavementUtilities.SolutionResult> show = variant =>
				{
					for( Int32 i = 0; i < temp_layers.Count; i++ )
					{
						ConstructionLayer layer = temp_layers[ i ];
						temp_layers[ i ] = new ConstructionLayer( layer.Material, layer.LayerType, variant.LayerHeights[ i ], layer.Price, layer.AgeFactor );
					}
					CalculationResult variant_result;
					PavementUtilities.ExecuteWithLayers( solution, calculations, temp_layers, out variant_result );
					if( !variant_result.HasErrors )
						DrawingPreviewForm.ShowExportUnavailable( variant_result, solution.GetParameters().GetGroup( solution.GetSelectedCalculation() ).GetName() );
				};

				// The comparison rows are built from a separate list so this builder does not
				// share temp_layers with the other actions. It returns null when the calculation
				// fails or its result lacks either list.
				Func<PavementUtilities.SolutionResult, IList<String[]>> rows_builder = variant =>
				{
					CalculationResult variant_result;
					// The rows for the comparison table come from the saved layers with the
					// variant heights.
					List<ConstructionLayer> variant_layers = new List<ConstructionLayer>( layers.Count );
					for( Int32 j = 0; j < layers.Count; j++ )
					{
						ConstructionLayer source = layers[ j ];
						variant_layers.Add( new ConstructionLayer( source.Material, source.LayerType, variant.LayerHeights[ j ], source.Price, source.AgeFactor ) );
					}
					PavementUtilities.ExecuteWithLayers( solution, calculations, variant_layers, out variant_result );
					if( variant_result.HasErrors )
						return null;

					IList<ResultCalculationItem> list = variant_result.GetValue<IList<ResultCalculationItem>>
						( ResourceLookup.GetString( 893422 ), null );
					IList<MaterialParametersLayer> layers2 = variant_result.GetValue<IList<MaterialParametersLayer>>
						( ResourceLookup.GetString( 893464 ), null );
					if( list == null || layers2 == null )
						return null;

					List<String[]> rows = new List<String[]>();
					for( Int32 k = 0; k < list.Count; k++ )
					{
						ResultCalculationItem item = list[ k ];
						MaterialParametersLayer layer = layers2[ item.LayerIndex ];
						// Criteria listed in ReportValueHelpers.ConditionKeys get the criterion
						// name and the minimum, actual and two coefficient values; other criteria
						// keep only layer number, caption and height with empty fields. Layer
						// numbers are shown from 1.
						if( ReportValueHelpers.ConditionKeys.Contains( item.Cryteria ) )
						{
							rows.Add( new String[]
							{
								( item.LayerIndex + 1 ).ToString(),
								layer.Caption,
								ValueConverter.FloatToStr( layer.Height, 0 ),
								ReportLabels.ReportSectionName( item.Cryteria ),
								item.MinValue,
								item.RealValue,
								item.Kpr,
								item.Kprtr
							} );
						}
						else
						{
							rows.Add( new String[]
							{
								( item.LayerIndex + 1 ).ToString(),
								layer.Caption,
								ValueConverter.FloatToStr( layer.Height, 0 ),
								String.Empty,
								String.Empty,
								String.Empty,
								String.Empty,
								String.Empty
							} );
						}
					}
					rows.Sort( ReportValueHelpers.SortOrderComparer.Ascending );
					return rows;
				};

				PavementUtilities.SolutionResult? selected;
				// With the CompareVariants option the comparison form is used, with the
				// effectivity class from the layers, road-bed type and limit; otherwise the
				// simpler report picker is shown.
				if( ( options & CalculationOptions.CompareVariants ) == CalculationOptions.CompareVariants )
				{
					selected = VariantCompareForm.ShowVariantPicker(
						new KeyValuePair<String, IList<ConstructionLayer>>[] { new KeyValuePair<String, IList<ConstructionLayer>>( construction.GetName(), layers ) },
						variants, apply, export, show, rows_builder, limit,
						VariantCompareForm.GetEffectivityClass( layers, bed_type, limit ), false, true );
				}
				else
				{
					selected = ReportPickerForm.SelectReport( layers, variants, apply, export, show, false, true );
				}

				if( selected.HasValue )
				{
					LayersTable.BeginLoadData();
					try
					{
						// The chosen variant's heights are written row by row, height i into table
						// row i, then saved through the usual chain; only this path returns true.
						for( Int32 i = 0; i < LayersTable.Rows.Count; i++ )
						{
							DataRow row = LayersTable.Rows[ i ];
							row[ ResourceLookup.GetString( 115410 ) ] = selected.Value.LayerHeights[ i ];
						}
					}
					finally
					{
						LayersTable.EndLoadData();
					}
					SaveTableToConstruction( fCollection.GetSelectedIndex() );
					SaveConstructionLayers( fCollection.GetSelectedIndex() );
					FormatMaterials();
					this.Invalidate();
					fChanged = true;
					return true;
				}
			}

			return false;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cmnPerformCalculation_Click( Object sender, EventArgs e )
		{
			RunCalculation();
		}

		// Подбирает толщину слоя замены грунта и добавляет его над нижним слоем.
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void cmnReplacement_Click( Object sender, EventArgs e )
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;
			if( solution == null )
				return;

			SaveConstructionOptions( solution );
			if( LayersTable.Rows.Count == 0 )
			{
				MessageBoxes.ShowMessageWithOptions( Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return;
			}

			// The enabled state of every calculation is saved and cleared, and the finally block
			// restores it on every exit path, including the early returns.
			Boolean[] old_states = new Boolean[ solution.Calculations.GetCount() ];
			for( Int32 index = 0; index < solution.Calculations.GetCount(); index++ )
			{
				old_states[ index ] = solution.Calculations.GetCalculation( index ).IsEnabled();
				solution.Calculations.GetCalculation( index ).SetEnabled( false );
			}

			try
			{
				SaveTableToConstruction( fCollection.GetSelectedIndex() );
				SaveConstructionLayers( fCollection.GetSelectedIndex() );

				GeneralCalculation parameters = PavementUtilities.GetGeneralCalculation( solution );
				if( parameters == null )
					return;

				IList<ConstructionLayer> layers;
				if( !parameters.TryGetValue( ResourceLookup.GetString( 115716 ), out layers ) )
					return;

				String[] calculations = solution.Calculations.GetEnabledCalculationNames();
				List<ConstructionLayer> temp_layers = new List<ConstructionLayer>( layers.Count );
				for( Int32 k = 0; k < layers.Count; k++ )
				{
					ConstructionLayer info = layers[ k ];
					// Any fixed layer stops the search with the failure message before anything is
					// calculated.
					if( info.LayerType == LayerType.Fixed )
					{
						MessageBoxes.ShowMessageWithOptions( Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return;
					}
					temp_layers.Add( new ConstructionLayer( info.Material, info.LayerType, info.Height, info.Price, info.AgeFactor ) );
				}

				CalculationResult result;
				PavementUtilities.ExecuteWithLayers( solution, calculations, temp_layers, out result );
				if( result == null )
				{
					MessageBoxes.ShowMessageWithOptions( Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop );
					return;
				}

				if( result.HasErrors )
				{
					StringBuilder sb_message = new StringBuilder();
					foreach( String message in result.GetErrors() )
						sb_message.AppendLine( message );
					MessageBoxes.ShowMessageWithOptions( sb_message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop );
					return;
				}

				Double required_value;
				// When the result has no required value the user is asked whether to continue;
				// answering No ends without changes.
				if( !result.TryGetValue( ResourceLookup.GetString( 115758 ), out required_value ) )
				{
					if( MessageBoxes.ShowMessageWithOptions( Resources.sReplacementNotNeededContinue, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.No )
						return;
				}

				SolutionBase.SolutionModule library = solution.GetSolution().CreateModule( ResourceLookup.GetString( 115796 ) );
				SolutionBase.SolutionModule project = solution.GetSolution().CreateModule( ResourceLookup.GetString( 115818 ) );
				if( library == null || project == null )
					return;

				// The bottom layer's ground is offered as the starting choice, and the picker
				// accepts only not-linked ground materials.
				Material ground = temp_layers[ temp_layers.Count - 1 ].Material as RoadBedLinkedGround;
				if( !MaterialPickerDialog.SelectMaterial(
					library.GetObject<RoadBedCollection<Material>>(),
					project.GetObject<RoadBedCollection<Material>>(),
					item => item is RoadBedNotLinkedGround,
					ref ground ) )
					return;

				Double depth = result.GetValue<Double>( ResourceLookup.GetString( 115850 ), 0.0 );
				CalculationOptions options = result.GetValue<CalculationOptions>( ResourceLookup.GetString( 115878 ), default( CalculationOptions ) );
				// The starting thickness is 150 minus the depth from the result, but at least 1,
				// and the upper bound is ten times that. For example, depth 120 gives 30 and a
				// limit of 300; depth 200 gives 1 and a limit of 10.
				Double thickness = Math.Max( 1.0, 150.0 - depth );
				Double max_thickness = thickness * 10.0;
				// When the MinimalReplacement option is set the search starts from 1 instead,
				// while keeping the limit computed above.
				Boolean full_replacement = ( options & CalculationOptions.MinimalReplacement ) != CalculationOptions.MinimalReplacement;
				if( !full_replacement )
					thickness = 1.0;

				// The trial layer is inserted just above the bottom layer, and each pass replaces
				// that same position, Count - 2, with the next thickness.
				temp_layers.Insert( temp_layers.Count - 1, new ConstructionLayer( ground, LayerType.Automatic, thickness, 0.0, 1.0 ) );
				while( true )
				{
					temp_layers[ temp_layers.Count - 2 ] = new ConstructionLayer( ground, LayerType.Automatic, thickness, 0.0, 1.0 );
					PavementUtilities.ExecuteWithLayers( solution, calculations, temp_layers, out result );

					IList<MaterialParametersLayer> layers2 = result.GetValue<IList<MaterialParametersLayer>>
						( ResourceLookup.GetString( 115920 ), null );
					if( layers2 == null )
					{
						MessageBoxes.ShowMessageWithOptions( Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return;
					}

					Loading loading = result.GetValue<Loading>( ResourceLookup.GetString( 115950 ), null );
					// The loop ends at the first thickness for which NeedReplacement returns false
					// for the calculated layers, zone and loading.
					if( !GostP71244_2024ConstructionCalculation.NeedReplacement( layers2, result.GetValue<Zone>( ResourceLookup.GetString( 115968 ) ), loading.Dstatic ) )
					{
						fGrid.EndEdit();
						DataTable table = LayersTable;
						if( table != null )
						{
							Int32 last = table.Rows.Count - 1;
							table.BeginLoadData();
							try
							{
								MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper( GetDocument(), ground, true, true );
								wrapper.Name = Material.WeakName( wrapper.Name, full_replacement );
								// Rows.Add appends the new layer after the bottom row, and the two
								// value arrays are then swapped. For example, rows [A, B, Ground]
								// become [A, B, Ground-new] after the add and [A, Ground-new, B]
								// after the swap.
								table.Rows.Add( new Object[] { thickness, 0.0, 0.0, 0.0, 1.0, wrapper, 0 } );

								Object[] one = table.Rows[ last ].ItemArray;
								Object[] second = table.Rows[ last + 1 ].ItemArray;

								table.Rows[ last ].ItemArray = second;
								table.Rows[ last + 1 ].ItemArray = one;
							}
							finally
							{
								table.EndLoadData();
							}

							// The new layer is now the second-to-last row, and its thickness cell
							// is selected.
							DataGridViewRow row = fGrid.Rows[ fGrid.Rows.Count - 2 ];
							row.Cells[ 2 ].Selected = true;

							SaveTableToConstruction( fCollection.GetSelectedIndex() );
							SaveConstructionLayers( fCollection.GetSelectedIndex() );
							FormatMaterials();
							SetRawVisibility();
							fChanged = true;
						}
						return;
					}

					// The thickness grows by 1 each pass until it reaches the limit, which ends
					// the search with the failure message; with depth 120 and full replacement
					// that allows 30 up to 300.
					if( ValueConverter.CompareValue( thickness, max_thickness ) >= 0 )
					{
						MessageBoxes.ShowMessageWithOptions( Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop );
						return;
					}

					thickness++;
				}
			}
			finally
			{
				for( Int32 index = 0; index < solution.Calculations.GetCount(); index++ )
					solution.Calculations.GetCalculation( index ).SetEnabled( old_states[ index ] );
			}
		}

		#endregion

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_CurrentCellDirtyStateChanged( Object sender, EventArgs e )
		{
			// The edit is committed at once rather than on leaving the cell, so value-change
			// handling runs right after the cell becomes dirty.
			if( fGrid.IsCurrentCellDirty )
				fGrid.CommitEdit( DataGridViewDataErrorContexts.Commit );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_RowsRemoved( Object sender, DataGridViewRowsRemovedEventArgs e )
		{
			// Removing, changing or adding rows outside a load triggers the same save chain as the
			// toolbar actions and marks the editor changed.
			if( fSuspendChanges )
				return;

			SaveTableToConstruction( fCollection.GetSelectedIndex() );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );
			FormatMaterials();
			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_CellValueChanged( Object sender, DataGridViewCellEventArgs e )
		{
			if( fSuspendChanges )
				return;

			SaveTableToConstruction( fCollection.GetSelectedIndex() );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );
			FormatMaterials();
			SetRawVisibility();
			fChanged = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void fGrid_RowsAdded( Object sender, DataGridViewRowsAddedEventArgs e )
		{
			if( fSuspendChanges )
				return;

			SaveTableToConstruction( fCollection.GetSelectedIndex() );
			SaveConstructionLayers( fCollection.GetSelectedIndex() );
			FormatMaterials();
			SetRawVisibility();
			fChanged = true;
		}

		#endregion Обработка событий элементов

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void Dispose( Boolean disposing )
		{
			// components owns the context menus, image list and binding source created in
			// InitializeComponent, so disposing it releases them.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		// Constructor the editors call (no file held it).
		public ConstructionEditor3(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
			: base(document)
		{
			components = null;
			// The report section is stored before InitializeComponent so it is ready for
			// RunCalculation.
			fReportSection = reportSection;
			// The two styles are created with no properties set here; SetRawVisibility only
			// assigns them to cells.
			fThicknessGradientStyle = new DataGridViewCellStyle();
			fEditableColor = new DataGridViewCellStyle();
			InitializeComponent();
		}

		/// <summary>
		/// Builds the controls and binds fGrid to LayersTable through fBindingSource and fDataSet,
		/// with seven table columns and seven grid columns that are not generated automatically. It
		/// also wires the handlers: all three option checkboxes call
		/// fCheckStartThickness_CheckedChanged, the tab bar sends selection, add and mouse-up
		/// events to the tab handlers, and each toolbar button calls one layer action. Calls to
		/// SuspendLayout and BeginInit are matched by ResumeLayout and EndInit at the end, so
		/// layout and data binding start only after everything is set.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager( typeof( ConstructionEditor3 ) );
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle indexStyle = new DataGridViewCellStyle();
			this.contextConstruction = new ContextMenuStrip( this.components );
			this.menuItemAdd = new ToolStripMenuItem();
			this.menuItemCopy = new ToolStripMenuItem();
			this.menuItemRename = new ToolStripMenuItem();
			this.menuItemSeparator = new ToolStripSeparator();
			this.menuItemDelete = new ToolStripMenuItem();
			this.fImageList = new ImageList( this.components );
			this.contextLayer = new ContextMenuStrip( this.components );
			this.menuItemLayerEdit = new ToolStripMenuItem();
			this.menuItemLayerSeparator = new ToolStripSeparator();
			this.menuItemLayerDelete = new ToolStripMenuItem();
			this.fBindingSource = new BindingSource( this.components );
			this.fDataSet = new DataSet();
			this.LayersTable = new DataTable();
			this.fDbColumnThickness = new DataColumn();
			this.fDbColumnLength = new DataColumn();
			this.fDbColumnWeight = new DataColumn();
			this.fDbColumnPitch = new DataColumn();
			this.fDbColumnOffset = new DataColumn();
			this.fDbColumnMaterial = new DataColumn();
			this.fDbColumnLayerType = new DataColumn();
			this.fDbTableExtra = new DataTable();
			this.fDbColumnExtraName = new DataColumn();
			this.fDbColumnExtraValue = new DataColumn();
			this.fTextBox = new TextBox();
			this.fBorderedPanel = new BorderedPanel();
			this.fSplitContainer = new SplitContainer();
			this.fGrid = new GroupedDataGridView();
			this.fColumnIndex = new DataGridViewTextBoxColumn();
			this.fColumnCaption = new DataGridViewTextBoxColumn();
			this.fColumnThickness = new DataGridViewTextBoxColumn();
			this.fColumnStartThickness = new DataGridViewTextBoxColumn();
			this.fColumnMinThickness = new DataGridViewTextBoxColumn();
			this.fColumnMaxThickness = new DataGridViewTextBoxColumn();
			this.fColumnPrice = new DataGridViewTextBoxColumn();
			this.fTableOptions = new TableLayoutPanel();
			this.fGroupOptions = new GroupBox();
			this.fCheckStartThickness = new CheckBox();
			this.fHelpStartThickness = new ClickableLabel();
			this.fStartThickness = new TextBox();
			this.fHelpLowerHand = new ClickableLabel();
			this.fCheckLowerHand = new CheckBox();
			this.fHelpLowerMaterial = new ClickableLabel();
			this.fCheckLowerMaterial = new CheckBox();
			this.fGroupMaterial = new GroupBox();
			this.fPanelMaterial = new Panel();
			this.fPropMaterial = new PropertyGrid();
			this.fToolStripMaterial = new ToolStrip();
			this.fMaterialReset = new ToolStripButton();
			this.fMaterialToLibrary = new ToolStripButton();
			this.fLabelNoData = new Label();
			this.fToolStripLayers = new ToolStrip();
			this.fMaterialAdd = new ToolStripButton();
			this.fMaterialEdit = new ToolStripButton();
			this.fMaterialDelete = new ToolStripButton();
			this.fLayersSeparator1 = new ToolStripSeparator();
			this.fMaterialUp = new ToolStripButton();
			this.fMaterialDown = new ToolStripButton();
			this.fLayersSeparator2 = new ToolStripSeparator();
			this.fReplacement = new ToolStripButton();
			this.fLayersSeparator3 = new ToolStripSeparator();
			this.fFindConstruction = new ToolStripButton();
			this.fCollection = new PagingBar();
			this.fHelp = new HelpTooltips.HelpProvider();
			this.fPanelTop = new Panel();
			this.fPanelMode = new Panel();
			this.fComboMode = new ComboBox();
			this.fLabelMode = new Label();
			this.contextConstruction.SuspendLayout();
			this.contextLayer.SuspendLayout();
			( (ISupportInitialize) this.fBindingSource ).BeginInit();
			( (ISupportInitialize) this.fDataSet ).BeginInit();
			( (ISupportInitialize) this.LayersTable ).BeginInit();
			( (ISupportInitialize) this.fDbTableExtra ).BeginInit();
			this.fBorderedPanel.SuspendLayout();
			this.fSplitContainer.Panel1.SuspendLayout();
			this.fSplitContainer.Panel2.SuspendLayout();
			this.fSplitContainer.SuspendLayout();
			( (ISupportInitialize) this.fGrid ).BeginInit();
			this.fTableOptions.SuspendLayout();
			this.fGroupOptions.SuspendLayout();
			this.fGroupMaterial.SuspendLayout();
			this.fPanelMaterial.SuspendLayout();
			this.fToolStripMaterial.SuspendLayout();
			this.fToolStripLayers.SuspendLayout();
			this.fPanelTop.SuspendLayout();
			this.fPanelMode.SuspendLayout();
			this.SuspendLayout();
			//
			// contextConstruction
			//
			this.fHelp.SetHelpDescription( this.contextConstruction, "" );
			this.fHelp.SetHelpLink( this.contextConstruction, "" );
			this.fHelp.SetHelpTitle( this.contextConstruction, "" );
			this.contextConstruction.Items.AddRange( new ToolStripItem[] {
				this.menuItemAdd,
				this.menuItemCopy,
				this.menuItemRename,
				this.menuItemSeparator,
				this.menuItemDelete } );
			this.contextConstruction.Name = ResourceLookup.GetString( 115980 );
			this.contextConstruction.Size = new Size( 162, 98 );
			//
			// menuItemAdd
			//
			this.fHelp.SetHelpDescription( this.menuItemAdd, "" );
			this.fHelp.SetHelpLink( this.menuItemAdd, "" );
			this.fHelp.SetHelpTitle( this.menuItemAdd, "" );
			this.menuItemAdd.Name = ResourceLookup.GetString( 116014 );
			this.menuItemAdd.Size = new Size( 161, 22 );
			this.menuItemAdd.Text = ResourceLookup.GetString( 116030 );
			this.menuItemAdd.Click += new EventHandler( this.menuItemAdd_Click );
			//
			// menuItemCopy
			//
			this.fHelp.SetHelpDescription( this.menuItemCopy, "" );
			this.fHelp.SetHelpLink( this.menuItemCopy, "" );
			this.fHelp.SetHelpTitle( this.menuItemCopy, "" );
			this.menuItemCopy.Name = ResourceLookup.GetString( 116044 );
			this.menuItemCopy.Size = new Size( 161, 22 );
			this.menuItemCopy.Text = ResourceLookup.GetString( 116062 );
			this.menuItemCopy.Click += new EventHandler( this.menuItemCopy_Click );
			//
			// menuItemRename
			//
			this.fHelp.SetHelpDescription( this.menuItemRename, "" );
			this.fHelp.SetHelpLink( this.menuItemRename, "" );
			this.fHelp.SetHelpTitle( this.menuItemRename, "" );
			this.menuItemRename.Name = ResourceLookup.GetString( 116086 );
			this.menuItemRename.Size = new Size( 161, 22 );
			this.menuItemRename.Text = ResourceLookup.GetString( 116108 );
			this.menuItemRename.Click += new EventHandler( this.menuItemRename_Click );
			//
			// menuItemSeparator
			//
			this.fHelp.SetHelpDescription( this.menuItemSeparator, "" );
			this.fHelp.SetHelpLink( this.menuItemSeparator, "" );
			this.fHelp.SetHelpTitle( this.menuItemSeparator, "" );
			this.menuItemSeparator.Name = ResourceLookup.GetString( 116138 );
			this.menuItemSeparator.Size = new Size( 158, 6 );
			//
			// menuItemDelete
			//
			this.fHelp.SetHelpDescription( this.menuItemDelete, "" );
			this.fHelp.SetHelpLink( this.menuItemDelete, "" );
			this.fHelp.SetHelpTitle( this.menuItemDelete, "" );
			this.menuItemDelete.Name = ResourceLookup.GetString( 116180 );
			this.menuItemDelete.Size = new Size( 161, 22 );
			this.menuItemDelete.Text = ResourceLookup.GetString( 116202 );
			this.menuItemDelete.Click += new EventHandler( this.contextMenuConstructionDelete_Click );
			//
			// fImageList
			//
			this.fImageList.ImageStream = (ImageListStreamer) resources.GetObject( ResourceLookup.GetString( 116220 ) );
			this.fImageList.TransparentColor = Color.Transparent;
			this.fImageList.Images.SetKeyName( 0, ResourceLookup.GetString( 116260 ) );
			//
			// contextLayer
			//
			this.fHelp.SetHelpDescription( this.contextLayer, "" );
			this.fHelp.SetHelpLink( this.contextLayer, "" );
			this.fHelp.SetHelpTitle( this.contextLayer, "" );
			this.contextLayer.Items.AddRange( new ToolStripItem[] {
				this.menuItemLayerEdit,
				this.menuItemLayerSeparator,
				this.menuItemLayerDelete } );
			this.contextLayer.Name = ResourceLookup.GetString( 116308 );
			this.contextLayer.Size = new Size( 138, 54 );
			//
			// menuItemLayerEdit
			//
			this.fHelp.SetHelpDescription( this.menuItemLayerEdit, "" );
			this.fHelp.SetHelpLink( this.menuItemLayerEdit, "" );
			this.fHelp.SetHelpTitle( this.menuItemLayerEdit, "" );
			this.menuItemLayerEdit.Name = ResourceLookup.GetString( 116346 );
			this.menuItemLayerEdit.Size = new Size( 137, 22 );
			this.menuItemLayerEdit.Text = ResourceLookup.GetString( 116384 );
			this.menuItemLayerEdit.Click += new EventHandler( this.menuItemLayerEdit_Click );
			//
			// menuItemLayerSeparator
			//
			this.fHelp.SetHelpDescription( this.menuItemLayerSeparator, "" );
			this.fHelp.SetHelpLink( this.menuItemLayerSeparator, "" );
			this.fHelp.SetHelpTitle( this.menuItemLayerSeparator, "" );
			this.menuItemLayerSeparator.Name = ResourceLookup.GetString( 116410 );
			this.menuItemLayerSeparator.Size = new Size( 134, 6 );
			//
			// menuItemLayerDelete
			//
			this.fHelp.SetHelpDescription( this.menuItemLayerDelete, "" );
			this.fHelp.SetHelpLink( this.menuItemLayerDelete, "" );
			this.fHelp.SetHelpTitle( this.menuItemLayerDelete, "" );
			this.menuItemLayerDelete.Name = ResourceLookup.GetString( 116452 );
			this.menuItemLayerDelete.Size = new Size( 137, 22 );
			this.menuItemLayerDelete.Text = ResourceLookup.GetString( 116490 );
			this.menuItemLayerDelete.Click += new EventHandler( this.menuItemLayerDelete_Click );
			//
			// fBindingSource
			//
			this.fBindingSource.DataSource = this.fDataSet;
			// The member is the layers table, named under its own id below.
			this.fBindingSource.DataMember = ResourceLookup.GetString( 116570 );
			//
			// fDataSet
			//
			this.fDataSet.DataSetName = ResourceLookup.GetString( 116542 );
			this.fDataSet.Tables.AddRange( new DataTable[] {
				this.LayersTable,
				this.fDbTableExtra } );
			//
			// LayersTable
			//
			this.LayersTable.Columns.AddRange( new DataColumn[] {
				this.fDbColumnThickness,
				this.fDbColumnLength,
				this.fDbColumnWeight,
				this.fDbColumnPitch,
				this.fDbColumnOffset,
				this.fDbColumnMaterial,
				this.fDbColumnLayerType } );
			this.LayersTable.TableName = ResourceLookup.GetString( 116570 );
			//
			// fDbColumnThickness
			//
			this.fDbColumnThickness.AllowDBNull = false;
			this.fDbColumnThickness.Caption = ResourceLookup.GetString( 116604 );
			this.fDbColumnThickness.ColumnName = ResourceLookup.GetString( 116630 );
			this.fDbColumnThickness.DataType = typeof( Double );
			this.fDbColumnThickness.DefaultValue = 0.0;
			//
			// fDbColumnLength
			//
			this.fDbColumnLength.AllowDBNull = false;
			this.fDbColumnLength.Caption = ResourceLookup.GetString( 116654 );
			this.fDbColumnLength.ColumnName = ResourceLookup.GetString( 116688 );
			this.fDbColumnLength.DataType = typeof( Double );
			this.fDbColumnLength.DefaultValue = 0.0;
			//
			// fDbColumnWeight
			//
			this.fDbColumnWeight.AllowDBNull = false;
			this.fDbColumnWeight.ColumnName = ResourceLookup.GetString( 116710 );
			this.fDbColumnWeight.DataType = typeof( Double );
			this.fDbColumnWeight.DefaultValue = 0.0;
			//
			// fDbColumnPitch
			//
			this.fDbColumnPitch.AllowDBNull = false;
			this.fDbColumnPitch.ColumnName = ResourceLookup.GetString( 116728 );
			this.fDbColumnPitch.DataType = typeof( Double );
			this.fDbColumnPitch.DefaultValue = 0.0;
			//
			// fDbColumnOffset
			//
			this.fDbColumnOffset.AllowDBNull = false;
			this.fDbColumnOffset.ColumnName = ResourceLookup.GetString( 116746 );
			this.fDbColumnOffset.DataType = typeof( Double );
			this.fDbColumnOffset.DefaultValue = 0.0;
			//
			// fDbColumnMaterial
			//
			this.fDbColumnMaterial.ColumnName = ResourceLookup.GetString( 116766 );
			this.fDbColumnMaterial.DataType = typeof( Object );
			//
			// fDbColumnLayerType
			//
			this.fDbColumnLayerType.AllowDBNull = false;
			this.fDbColumnLayerType.ColumnName = ResourceLookup.GetString( 116794 );
			this.fDbColumnLayerType.DataType = typeof( Int32 );
			this.fDbColumnLayerType.DefaultValue = 0;
			//
			// fDbTableExtra
			//
			this.fDbTableExtra.Columns.AddRange( new DataColumn[] {
				this.fDbColumnExtraName,
				this.fDbColumnExtraValue } );
			this.fDbTableExtra.TableName = ResourceLookup.GetString( 116824 );
			//
			// fDbColumnExtraName
			//
			this.fDbColumnExtraName.AllowDBNull = false;
			this.fDbColumnExtraName.Caption = ResourceLookup.GetString( 116850 );
			this.fDbColumnExtraName.ColumnName = ResourceLookup.GetString( 116888 );
			//
			// fDbColumnExtraValue
			//
			this.fDbColumnExtraValue.Caption = ResourceLookup.GetString( 116926 );
			this.fDbColumnExtraValue.ColumnName = ResourceLookup.GetString( 116966 );
			this.fDbColumnExtraValue.DataType = typeof( Int32 );
			//
			// fTextBox
			//
			this.fHelp.SetHelpDescription( this.fTextBox, "" );
			this.fHelp.SetHelpLink( this.fTextBox, "" );
			this.fHelp.SetHelpTitle( this.fTextBox, "" );
			this.fTextBox.Location = new Point( 363, 451 );
			this.fTextBox.Multiline = true;
			this.fTextBox.Name = ResourceLookup.GetString( 117006 );
			this.fTextBox.Size = new Size( 100, 23 );
			this.fTextBox.TabIndex = 0;
			this.fTextBox.Visible = false;
			this.fTextBox.KeyDown += new KeyEventHandler( this.fTextBox_KeyDown );
			this.fTextBox.Leave += new EventHandler( this.fTextBox_Leave );
			//
			// fBorderedPanel
			//
			this.fBorderedPanel.Controls.Add( this.fSplitContainer );
			this.fBorderedPanel.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fBorderedPanel, "" );
			this.fHelp.SetHelpLink( this.fBorderedPanel, "" );
			this.fHelp.SetHelpTitle( this.fBorderedPanel, "" );
			this.fBorderedPanel.Location = new Point( 0, 43 );
			this.fBorderedPanel.Margin = new Padding( 5 );
			this.fBorderedPanel.Name = ResourceLookup.GetString( 117026 );
			this.fBorderedPanel.Padding = new Padding( 5 );
			this.fBorderedPanel.Size = new Size( 729, 398 );
			this.fBorderedPanel.TabIndex = 2;
			//
			// fSplitContainer
			//
			this.fSplitContainer.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fSplitContainer, "" );
			this.fHelp.SetHelpLink( this.fSplitContainer, "" );
			this.fHelp.SetHelpTitle( this.fSplitContainer, "" );
			this.fSplitContainer.Location = new Point( 5, 5 );
			this.fSplitContainer.Margin = new Padding( 3, 4, 3, 4 );
			this.fSplitContainer.Name = ResourceLookup.GetString( 117048 );
			//
			// fSplitContainer.Panel1
			//
			this.fSplitContainer.Panel1.Controls.Add( this.fGrid );
			this.fSplitContainer.Panel1.Controls.Add( this.fTableOptions );
			this.fHelp.SetHelpDescription( this.fSplitContainer.Panel1, "" );
			this.fHelp.SetHelpLink( this.fSplitContainer.Panel1, "" );
			this.fHelp.SetHelpTitle( this.fSplitContainer.Panel1, "" );
			//
			// fSplitContainer.Panel2
			//
			this.fSplitContainer.Panel2.Controls.Add( this.fGroupMaterial );
			this.fHelp.SetHelpDescription( this.fSplitContainer.Panel2, "" );
			this.fHelp.SetHelpLink( this.fSplitContainer.Panel2, "" );
			this.fHelp.SetHelpTitle( this.fSplitContainer.Panel2, "" );
			this.fSplitContainer.Size = new Size( 719, 388 );
			this.fSplitContainer.SplitterDistance = 494;
			this.fSplitContainer.SplitterWidth = 5;
			this.fSplitContainer.TabIndex = 4;
			//
			// fGrid
			//
			this.fGrid.AllowUserToAddRows = false;
			this.fGrid.AllowUserToDeleteRows = false;
			this.fGrid.AllowUserToResizeRows = false;
			this.fGrid.AutoGenerateColumns = false;
			this.fGrid.BackgroundColor = SystemColors.Window;
			this.fGrid.ActiveColumn = -1;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font( ResourceLookup.GetString( 117082 ), 9.75F );
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.Padding = new Padding( 0, 15, 0, 15 );
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.fGrid.ColumnHeadersDefaultCellStyle = headerStyle;
			this.fGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.fGrid.Columns.AddRange( new DataGridViewColumn[] {
				this.fColumnIndex,
				this.fColumnCaption,
				this.fColumnThickness,
				this.fColumnStartThickness,
				this.fColumnMinThickness,
				this.fColumnMaxThickness,
				this.fColumnPrice } );
			this.fGrid.DataSource = this.fBindingSource;
			this.fGrid.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fGrid, "" );
			this.fHelp.SetHelpLink( this.fGrid, "" );
			this.fHelp.SetHelpTitle( this.fGrid, "" );
			this.fGrid.Location = new Point( 0, 0 );
			this.fGrid.Margin = new Padding( 3, 4, 3, 4 );
			this.fGrid.MultiSelect = false;
			this.fGrid.Name = ResourceLookup.GetString( 117098 );
			this.fGrid.RowHeadersVisible = false;
			this.fGrid.ShowCellToolTips = false;
			this.fGrid.Size = new Size( 494, 273 );
			this.fGrid.TabIndex = 0;
			this.fGrid.ColumnClicked += new EventHandler<GroupedDataGridView.ColumnClickEventArgs2>( this.fGrid_ColumnClicked );
			this.fGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler( this.cfgConstructions_CellMouseDoubleClick );
			this.fGrid.CellMouseDown += new DataGridViewCellMouseEventHandler( this.fGrid_CellMouseDown );
			this.fGrid.CellMouseEnter += new DataGridViewCellEventHandler( this.cfgConstructions_CellMouseEnter );
			this.fGrid.CellMouseLeave += new DataGridViewCellEventHandler( this.cfgConstructions_CellMouseLeave );
			this.fGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler( this.fGrid_CellToolTipTextNeeded );
			this.fGrid.DataError += new DataGridViewDataErrorEventHandler( this.fGrid_DataError );
			this.fGrid.SelectionChanged += new EventHandler( this.fGrid_SelectionChanged );
			//
			// fColumnIndex
			//
			indexStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.fColumnIndex.DefaultCellStyle = indexStyle;
			this.fColumnIndex.FillWeight = 20F;
			this.fColumnIndex.HeaderText = "";
			this.fColumnIndex.MinimumWidth = 20;
			this.fColumnIndex.Name = ResourceLookup.GetString( 117132 );
			this.fColumnIndex.ReadOnly = true;
			this.fColumnIndex.Resizable = DataGridViewTriState.False;
			this.fColumnIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.fColumnIndex.Width = 20;
			//
			// fColumnCaption
			//
			this.fColumnCaption.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fColumnCaption.FillWeight = 200F;
			this.fColumnCaption.HeaderText = ResourceLookup.GetString( 117152 );
			this.fColumnCaption.MinimumWidth = 20;
			this.fColumnCaption.Name = ResourceLookup.GetString( 117180 );
			this.fColumnCaption.ReadOnly = true;
			this.fColumnCaption.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// fColumnThickness
			//
			this.fColumnThickness.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fColumnThickness.DataPropertyName = ResourceLookup.GetString( 117200 );
			this.fColumnThickness.FillWeight = 50F;
			this.fColumnThickness.HeaderText = ResourceLookup.GetString( 117224 );
			this.fColumnThickness.Name = ResourceLookup.GetString( 117270 );
			this.fColumnThickness.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// fColumnStartThickness
			//
			this.fColumnStartThickness.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fColumnStartThickness.DataPropertyName = ResourceLookup.GetString( 117294 );
			this.fColumnStartThickness.FillWeight = 105F;
			this.fColumnStartThickness.HeaderText = ResourceLookup.GetString( 117312 );
			this.fColumnStartThickness.Name = ResourceLookup.GetString( 117338 );
			this.fColumnStartThickness.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// fColumnMinThickness
			//
			this.fColumnMinThickness.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fColumnMinThickness.DataPropertyName = ResourceLookup.GetString( 117356 );
			this.fColumnMinThickness.FillWeight = 105F;
			this.fColumnMinThickness.HeaderText = ResourceLookup.GetString( 117374 );
			this.fColumnMinThickness.Name = ResourceLookup.GetString( 117402 );
			this.fColumnMinThickness.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// fColumnMaxThickness
			//
			this.fColumnMaxThickness.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fColumnMaxThickness.DataPropertyName = ResourceLookup.GetString( 117420 );
			this.fColumnMaxThickness.FillWeight = 60F;
			this.fColumnMaxThickness.HeaderText = ResourceLookup.GetString( 117440 );
			this.fColumnMaxThickness.Name = ResourceLookup.GetString( 117458 );
			this.fColumnMaxThickness.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// fColumnPrice
			//
			this.fColumnPrice.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.fColumnPrice.DataPropertyName = ResourceLookup.GetString( 117478 );
			this.fColumnPrice.FillWeight = 110F;
			this.fColumnPrice.HeaderText = ResourceLookup.GetString( 117500 );
			this.fColumnPrice.Name = ResourceLookup.GetString( 117522 );
			this.fColumnPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// fTableOptions
			//
			this.fTableOptions.ColumnCount = 3;
			this.fTableOptions.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			this.fTableOptions.ColumnStyles.Add( new ColumnStyle() );
			this.fTableOptions.ColumnStyles.Add( new ColumnStyle() );
			this.fTableOptions.Controls.Add( this.fGroupOptions, 0, 0 );
			this.fTableOptions.Dock = DockStyle.Bottom;
			this.fHelp.SetHelpDescription( this.fTableOptions, "" );
			this.fHelp.SetHelpLink( this.fTableOptions, "" );
			this.fHelp.SetHelpTitle( this.fTableOptions, "" );
			this.fTableOptions.Location = new Point( 0, 273 );
			this.fTableOptions.Name = ResourceLookup.GetString( 117544 );
			this.fTableOptions.RowCount = 2;
			this.fTableOptions.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
			this.fTableOptions.RowStyles.Add( new RowStyle() );
			this.fTableOptions.Size = new Size( 494, 115 );
			this.fTableOptions.TabIndex = 0;
			this.fTableOptions.SetColumnSpan( this.fGroupOptions, 3 );
			//
			// fGroupOptions
			//
			this.fGroupOptions.Controls.Add( this.fCheckStartThickness );
			this.fGroupOptions.Controls.Add( this.fHelpStartThickness );
			this.fGroupOptions.Controls.Add( this.fStartThickness );
			this.fGroupOptions.Controls.Add( this.fHelpLowerHand );
			this.fGroupOptions.Controls.Add( this.fCheckLowerHand );
			this.fGroupOptions.Controls.Add( this.fHelpLowerMaterial );
			this.fGroupOptions.Controls.Add( this.fCheckLowerMaterial );
			this.fGroupOptions.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fGroupOptions, "" );
			this.fHelp.SetHelpLink( this.fGroupOptions, "" );
			this.fHelp.SetHelpTitle( this.fGroupOptions, "" );
			this.fGroupOptions.Location = new Point( 3, 3 );
			this.fGroupOptions.MinimumSize = new Size( 488, 80 );
			this.fGroupOptions.Name = ResourceLookup.GetString( 117582 );
			this.fGroupOptions.Size = new Size( 488, 109 );
			this.fGroupOptions.TabIndex = 3;
			this.fGroupOptions.TabStop = false;
			this.fGroupOptions.Text = ResourceLookup.GetString( 117604 );
			//
			// fCheckStartThickness
			//
			this.fCheckStartThickness.AutoSize = true;
			this.fHelp.SetHelpDescription( this.fCheckStartThickness, "" );
			this.fHelp.SetHelpLink( this.fCheckStartThickness, "" );
			this.fHelp.SetHelpTitle( this.fCheckStartThickness, "" );
			this.fCheckStartThickness.Location = new Point( 12, 24 );
			this.fCheckStartThickness.Name = ResourceLookup.GetString( 117676 );
			this.fCheckStartThickness.Size = new Size( 219, 20 );
			this.fCheckStartThickness.TabIndex = 18;
			this.fCheckStartThickness.Text = ResourceLookup.GetString( 117714 );
			this.fCheckStartThickness.UseVisualStyleBackColor = true;
			this.fCheckStartThickness.CheckedChanged += new EventHandler( this.fCheckStartThickness_CheckedChanged );
			//
			// fHelpStartThickness
			//
			this.fHelpStartThickness.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.fHelpStartThickness.AutoSize = true;
			this.fHelp.SetHelpDescription( this.fHelpStartThickness, "" );
			this.fHelp.SetHelpLink( this.fHelpStartThickness, ResourceLookup.GetString( 117778 ) );
			this.fHelp.SetHelpTitle( this.fHelpStartThickness, "" );
			this.fHelpStartThickness.Location = new Point( 461, 25 );
			this.fHelpStartThickness.Name = ResourceLookup.GetString( 117960 );
			this.fHelpStartThickness.Size = new Size( 23, 16 );
			this.fHelpStartThickness.TabIndex = 17;
			this.fHelpStartThickness.Text = ResourceLookup.GetString( 118006 );
			this.fHelpStartThickness.TextAlign = ContentAlignment.MiddleCenter;
			this.fHelpStartThickness.Click += new EventHandler( this.cmnCheckTopHelpLink_Click );
			//
			// fStartThickness
			//
			this.fStartThickness.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.fHelp.SetHelpDescription( this.fStartThickness, "" );
			this.fHelp.SetHelpLink( this.fStartThickness, "" );
			this.fHelp.SetHelpTitle( this.fStartThickness, "" );
			this.fStartThickness.Location = new Point( 395, 22 );
			this.fStartThickness.MinimumSize = new Size( 60, 20 );
			this.fStartThickness.Name = ResourceLookup.GetString( 118016 );
			this.fStartThickness.Size = new Size( 60, 23 );
			this.fStartThickness.TabIndex = 16;
			this.fStartThickness.TextChanged += new EventHandler( this.fStartThickness_TextChanged );
			this.fStartThickness.Validated += new EventHandler( this.fStartThickness_Validated );
			//
			// fHelpLowerHand
			//
			this.fHelpLowerHand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.fHelpLowerHand.AutoSize = true;
			this.fHelp.SetHelpDescription( this.fHelpLowerHand, "" );
			this.fHelp.SetHelpLink( this.fHelpLowerHand, ResourceLookup.GetString( 118054 ) );
			this.fHelp.SetHelpTitle( this.fHelpLowerHand, "" );
			this.fHelpLowerHand.Location = new Point( 461, 82 );
			this.fHelpLowerHand.Name = ResourceLookup.GetString( 118236 );
			this.fHelpLowerHand.Size = new Size( 23, 16 );
			this.fHelpLowerHand.TabIndex = 14;
			this.fHelpLowerHand.Text = ResourceLookup.GetString( 118266 );
			this.fHelpLowerHand.TextAlign = ContentAlignment.MiddleCenter;
			this.fHelpLowerHand.Click += new EventHandler( this.cmnCheckTopHelpLink_Click );
			//
			// fCheckLowerHand
			//
			this.fHelp.SetHelpDescription( this.fCheckLowerHand, "" );
			this.fHelp.SetHelpLink( this.fCheckLowerHand, "" );
			this.fHelp.SetHelpTitle( this.fCheckLowerHand, "" );
			this.fCheckLowerHand.Location = new Point( 12, 80 );
			this.fCheckLowerHand.Name = ResourceLookup.GetString( 118276 );
			this.fCheckLowerHand.Size = new Size( 445, 23 );
			this.fCheckLowerHand.TabIndex = 13;
			this.fCheckLowerHand.Text = ResourceLookup.GetString( 118306 );
			this.fCheckLowerHand.UseVisualStyleBackColor = true;
			this.fCheckLowerHand.CheckedChanged += new EventHandler( this.fCheckStartThickness_CheckedChanged );
			//
			// fHelpLowerMaterial
			//
			this.fHelpLowerMaterial.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.fHelpLowerMaterial.AutoSize = true;
			this.fHelp.SetHelpDescription( this.fHelpLowerMaterial, "" );
			this.fHelp.SetHelpLink( this.fHelpLowerMaterial, ResourceLookup.GetString( 118370 ) );
			this.fHelp.SetHelpTitle( this.fHelpLowerMaterial, "" );
			this.fHelpLowerMaterial.Location = new Point( 461, 53 );
			this.fHelpLowerMaterial.Name = ResourceLookup.GetString( 118552 );
			this.fHelpLowerMaterial.Size = new Size( 23, 16 );
			this.fHelpLowerMaterial.TabIndex = 12;
			this.fHelpLowerMaterial.Text = ResourceLookup.GetString( 118574 );
			this.fHelpLowerMaterial.TextAlign = ContentAlignment.MiddleCenter;
			this.fHelpLowerMaterial.Click += new EventHandler( this.cmnCheckTopHelpLink_Click );
			//
			// fCheckLowerMaterial
			//
			this.fHelp.SetHelpDescription( this.fCheckLowerMaterial, "" );
			this.fHelp.SetHelpLink( this.fCheckLowerMaterial, "" );
			this.fHelp.SetHelpTitle( this.fCheckLowerMaterial, "" );
			this.fCheckLowerMaterial.Location = new Point( 12, 51 );
			this.fCheckLowerMaterial.Name = ResourceLookup.GetString( 118584 );
			this.fCheckLowerMaterial.Size = new Size( 445, 23 );
			this.fCheckLowerMaterial.TabIndex = 9;
			this.fCheckLowerMaterial.Text = ResourceLookup.GetString( 118606 );
			this.fCheckLowerMaterial.UseVisualStyleBackColor = true;
			this.fCheckLowerMaterial.CheckedChanged += new EventHandler( this.fCheckStartThickness_CheckedChanged );
			//
			// fGroupMaterial
			//
			this.fGroupMaterial.Controls.Add( this.fPanelMaterial );
			this.fGroupMaterial.Controls.Add( this.fLabelNoData );
			this.fGroupMaterial.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fGroupMaterial, ResourceLookup.GetString( 118672 ) );
			this.fHelp.SetHelpLink( this.fGroupMaterial, "" );
			this.fHelp.SetHelpTitle( this.fGroupMaterial, "" );
			this.fGroupMaterial.Location = new Point( 0, 0 );
			this.fGroupMaterial.Margin = new Padding( 3, 4, 3, 4 );
			this.fGroupMaterial.Name = ResourceLookup.GetString( 118780 );
			this.fGroupMaterial.Padding = new Padding( 3, 4, 3, 4 );
			this.fGroupMaterial.Size = new Size( 220, 388 );
			this.fGroupMaterial.TabIndex = 1;
			this.fGroupMaterial.TabStop = false;
			this.fGroupMaterial.Text = ResourceLookup.GetString( 118802 );
			//
			// fPanelMaterial
			//
			this.fPanelMaterial.BackColor = SystemColors.Control;
			this.fPanelMaterial.Controls.Add( this.fPropMaterial );
			this.fPanelMaterial.Controls.Add( this.fToolStripMaterial );
			this.fPanelMaterial.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fPanelMaterial, "" );
			this.fHelp.SetHelpLink( this.fPanelMaterial, "" );
			this.fHelp.SetHelpTitle( this.fPanelMaterial, "" );
			this.fPanelMaterial.Location = new Point( 3, 20 );
			this.fPanelMaterial.Name = ResourceLookup.GetString( 118842 );
			this.fPanelMaterial.Padding = new Padding( 6 );
			this.fPanelMaterial.Size = new Size( 214, 364 );
			this.fPanelMaterial.TabIndex = 2;
			//
			// fPropMaterial
			//
			this.fPropMaterial.CommandsVisibleIfAvailable = false;
			this.fPropMaterial.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fPropMaterial, "" );
			this.fHelp.SetHelpLink( this.fPropMaterial, "" );
			this.fHelp.SetHelpTitle( this.fPropMaterial, "" );
			this.fPropMaterial.HelpVisible = false;
			this.fPropMaterial.Location = new Point( 6, 29 );
			this.fPropMaterial.Margin = new Padding( 3, 4, 3, 4 );
			this.fPropMaterial.Name = ResourceLookup.GetString( 118872 );
			this.fPropMaterial.Size = new Size( 202, 329 );
			this.fPropMaterial.TabIndex = 0;
			this.fPropMaterial.ToolbarVisible = false;
			this.fPropMaterial.PropertyValueChanged += new PropertyValueChangedEventHandler( this.fPropMaterial_PropertyValueChanged );
			//
			// fToolStripMaterial
			//
			this.fHelp.SetHelpDescription( this.fToolStripMaterial, "" );
			this.fHelp.SetHelpLink( this.fToolStripMaterial, "" );
			this.fHelp.SetHelpTitle( this.fToolStripMaterial, "" );
			this.fToolStripMaterial.Items.AddRange( new ToolStripItem[] {
				this.fMaterialReset,
				this.fMaterialToLibrary } );
			this.fToolStripMaterial.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.fToolStripMaterial.Location = new Point( 6, 6 );
			this.fToolStripMaterial.Name = ResourceLookup.GetString( 118898 );
			this.fToolStripMaterial.ShowItemToolTips = false;
			this.fToolStripMaterial.Size = new Size( 202, 23 );
			this.fToolStripMaterial.TabIndex = 1;
			this.fToolStripMaterial.Text = ResourceLookup.GetString( 118922 );
			//
			// fMaterialReset
			//
			this.fMaterialReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialReset, ResourceLookup.GetString( 118946 ) );
			this.fHelp.SetHelpLink( this.fMaterialReset, "" );
			this.fHelp.SetHelpTitle( this.fMaterialReset, ResourceLookup.GetString( 119056 ) );
			this.fMaterialReset.Image = Resources.default_material;
			this.fMaterialReset.ImageTransparentColor = Color.Magenta;
			this.fMaterialReset.Name = ResourceLookup.GetString( 119084 );
			this.fMaterialReset.Size = new Size( 23, 20 );
			this.fMaterialReset.Text = ResourceLookup.GetString( 119124 );
			this.fMaterialReset.Click += new EventHandler( this.fMaterialReset_Click );
			//
			// fMaterialToLibrary
			//
			this.fMaterialToLibrary.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialToLibrary, ResourceLookup.GetString( 119196 ) );
			this.fHelp.SetHelpLink( this.fMaterialToLibrary, "" );
			this.fHelp.SetHelpTitle( this.fMaterialToLibrary, ResourceLookup.GetString( 119282 ) );
			this.fMaterialToLibrary.Image = Resources.material_to_library;
			this.fMaterialToLibrary.ImageTransparentColor = Color.Magenta;
			this.fMaterialToLibrary.Name = ResourceLookup.GetString( 119328 );
			this.fMaterialToLibrary.Size = new Size( 23, 20 );
			this.fMaterialToLibrary.Text = ResourceLookup.GetString( 119368 );
			this.fMaterialToLibrary.Click += new EventHandler( this.fLoadingsList_MaterialToLibrary );
			//
			// fLabelNoData
			//
			this.fLabelNoData.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fLabelNoData, "" );
			this.fHelp.SetHelpLink( this.fLabelNoData, "" );
			this.fHelp.SetHelpTitle( this.fLabelNoData, "" );
			this.fLabelNoData.Location = new Point( 3, 20 );
			this.fLabelNoData.Name = ResourceLookup.GetString( 119414 );
			this.fLabelNoData.Size = new Size( 214, 364 );
			this.fLabelNoData.TabIndex = 1;
			this.fLabelNoData.Text = ResourceLookup.GetString( 119452 );
			this.fLabelNoData.TextAlign = ContentAlignment.MiddleCenter;
			this.fLabelNoData.Visible = false;
			//
			// fToolStripLayers
			//
			this.fToolStripLayers.Dock = DockStyle.Left;
			this.fHelp.SetHelpDescription( this.fToolStripLayers, "" );
			this.fHelp.SetHelpLink( this.fToolStripLayers, "" );
			this.fHelp.SetHelpTitle( this.fToolStripLayers, "" );
			this.fToolStripLayers.Items.AddRange( new ToolStripItem[] {
				this.fMaterialAdd,
				this.fMaterialEdit,
				this.fMaterialDelete,
				this.fLayersSeparator1,
				this.fMaterialUp,
				this.fMaterialDown,
				this.fLayersSeparator2,
				this.fReplacement,
				this.fLayersSeparator3,
				this.fFindConstruction } );
			this.fToolStripLayers.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.fToolStripLayers.Location = new Point( 0, 0 );
			this.fToolStripLayers.Name = ResourceLookup.GetString( 119620 );
			this.fToolStripLayers.ShowItemToolTips = false;
			this.fToolStripLayers.Size = new Size( 330, 43 );
			this.fToolStripLayers.Stretch = true;
			this.fToolStripLayers.TabIndex = 5;
			//
			// fMaterialAdd
			//
			this.fMaterialAdd.AutoSize = false;
			this.fMaterialAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialAdd, ResourceLookup.GetString( 119652 ) );
			this.fHelp.SetHelpLink( this.fMaterialAdd, ResourceLookup.GetString( 119718 ) );
			this.fHelp.SetHelpTitle( this.fMaterialAdd, ResourceLookup.GetString( 119926 ) );
			this.fMaterialAdd.Image = Resources.add_layer_32;
			this.fMaterialAdd.ImageScaling = ToolStripItemImageScaling.None;
			this.fMaterialAdd.ImageTransparentColor = Color.Magenta;
			this.fMaterialAdd.Name = ResourceLookup.GetString( 119956 );
			this.fMaterialAdd.Size = new Size( 40, 40 );
			this.fMaterialAdd.Text = ResourceLookup.GetString( 119988 );
			this.fMaterialAdd.Click += new EventHandler( this.fLoadingsList_MaterialAdd );
			//
			// fMaterialEdit
			//
			this.fMaterialEdit.AutoSize = false;
			this.fMaterialEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialEdit, ResourceLookup.GetString( 120018 ) );
			this.fHelp.SetHelpLink( this.fMaterialEdit, ResourceLookup.GetString( 120092 ) );
			this.fHelp.SetHelpTitle( this.fMaterialEdit, ResourceLookup.GetString( 120298 ) );
			this.fMaterialEdit.Image = Resources.edit_layer_32;
			this.fMaterialEdit.ImageScaling = ToolStripItemImageScaling.None;
			this.fMaterialEdit.ImageTransparentColor = Color.Magenta;
			this.fMaterialEdit.Name = ResourceLookup.GetString( 120328 );
			this.fMaterialEdit.Size = new Size( 40, 40 );
			this.fMaterialEdit.Text = ResourceLookup.GetString( 120366 );
			this.fMaterialEdit.Click += new EventHandler( this.fLoadingsList_MaterialEdit );
			//
			// fMaterialDelete
			//
			this.fMaterialDelete.AutoSize = false;
			this.fMaterialDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialDelete, ResourceLookup.GetString( 120406 ) );
			this.fHelp.SetHelpLink( this.fMaterialDelete, ResourceLookup.GetString( 120478 ) );
			this.fHelp.SetHelpTitle( this.fMaterialDelete, ResourceLookup.GetString( 120682 ) );
			this.fMaterialDelete.Image = Resources.remove_layer_32;
			this.fMaterialDelete.ImageScaling = ToolStripItemImageScaling.None;
			this.fMaterialDelete.ImageTransparentColor = Color.Magenta;
			this.fMaterialDelete.Name = ResourceLookup.GetString( 120710 );
			this.fMaterialDelete.Size = new Size( 40, 40 );
			this.fMaterialDelete.Text = ResourceLookup.GetString( 120748 );
			this.fMaterialDelete.Click += new EventHandler( this.fLoadingsList_MaterialDelete );
			//
			// fLayersSeparator1
			//
			this.fLayersSeparator1.AutoSize = false;
			this.fHelp.SetHelpDescription( this.fLayersSeparator1, "" );
			this.fHelp.SetHelpLink( this.fLayersSeparator1, "" );
			this.fHelp.SetHelpTitle( this.fLayersSeparator1, "" );
			this.fLayersSeparator1.Name = ResourceLookup.GetString( 120774 );
			this.fLayersSeparator1.Size = new Size( 6, 40 );
			//
			// fMaterialUp
			//
			this.fMaterialUp.AutoSize = false;
			this.fMaterialUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialUp, ResourceLookup.GetString( 120816 ) );
			this.fHelp.SetHelpLink( this.fMaterialUp, ResourceLookup.GetString( 120940 ) );
			this.fHelp.SetHelpTitle( this.fMaterialUp, ResourceLookup.GetString( 121156 ) );
			this.fMaterialUp.Image = Resources.move_layer_up_32;
			this.fMaterialUp.ImageScaling = ToolStripItemImageScaling.None;
			this.fMaterialUp.ImageTransparentColor = Color.Magenta;
			this.fMaterialUp.Name = ResourceLookup.GetString( 121194 );
			this.fMaterialUp.Size = new Size( 40, 40 );
			this.fMaterialUp.Text = ResourceLookup.GetString( 121232 );
			this.fMaterialUp.Click += new EventHandler( this.fLoadingsList_MaterialUp );
			//
			// fMaterialDown
			//
			this.fMaterialDown.AutoSize = false;
			this.fMaterialDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fMaterialDown, ResourceLookup.GetString( 121296 ) );
			this.fHelp.SetHelpLink( this.fMaterialDown, ResourceLookup.GetString( 121418 ) );
			this.fHelp.SetHelpTitle( this.fMaterialDown, ResourceLookup.GetString( 121634 ) );
			this.fMaterialDown.Image = Resources.move_layer_down_32;
			this.fMaterialDown.ImageScaling = ToolStripItemImageScaling.None;
			this.fMaterialDown.ImageTransparentColor = Color.Magenta;
			this.fMaterialDown.Name = ResourceLookup.GetString( 121670 );
			this.fMaterialDown.Size = new Size( 40, 40 );
			this.fMaterialDown.Text = ResourceLookup.GetString( 121712 );
			this.fMaterialDown.Click += new EventHandler( this.fLoadingsList_MaterialDown );
			//
			// fLayersSeparator2
			//
			this.fLayersSeparator2.AutoSize = false;
			this.fHelp.SetHelpDescription( this.fLayersSeparator2, "" );
			this.fHelp.SetHelpLink( this.fLayersSeparator2, "" );
			this.fHelp.SetHelpTitle( this.fLayersSeparator2, "" );
			this.fLayersSeparator2.Name = ResourceLookup.GetString( 121776 );
			this.fLayersSeparator2.Size = new Size( 6, 40 );
			//
			// fReplacement
			//
			this.fReplacement.AutoSize = false;
			this.fReplacement.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fReplacement, ResourceLookup.GetString( 121818 ) );
			this.fHelp.SetHelpLink( this.fReplacement, ResourceLookup.GetString( 121862 ) );
			this.fHelp.SetHelpTitle( this.fReplacement, ResourceLookup.GetString( 122048 ) );
			this.fReplacement.Image = Resources.replace_ground_32;
			this.fReplacement.ImageScaling = ToolStripItemImageScaling.None;
			this.fReplacement.ImageTransparentColor = Color.Magenta;
			this.fReplacement.Name = ResourceLookup.GetString( 122078 );
			this.fReplacement.Size = new Size( 40, 40 );
			this.fReplacement.Text = ResourceLookup.GetString( 122102 );
			this.fReplacement.Click += new EventHandler( this.cmnReplacement_Click );
			//
			// fLayersSeparator3
			//
			this.fLayersSeparator3.AutoSize = false;
			this.fHelp.SetHelpDescription( this.fLayersSeparator3, "" );
			this.fHelp.SetHelpLink( this.fLayersSeparator3, "" );
			this.fHelp.SetHelpTitle( this.fLayersSeparator3, "" );
			this.fLayersSeparator3.Name = ResourceLookup.GetString( 122132 );
			this.fLayersSeparator3.Size = new Size( 6, 40 );
			//
			// fFindConstruction
			//
			this.fFindConstruction.AutoSize = false;
			this.fFindConstruction.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fHelp.SetHelpDescription( this.fFindConstruction, ResourceLookup.GetString( 122174 ) );
			this.fHelp.SetHelpLink( this.fFindConstruction, ResourceLookup.GetString( 122280 ) );
			this.fHelp.SetHelpTitle( this.fFindConstruction, ResourceLookup.GetString( 122468 ) );
			this.fFindConstruction.Image = Resources.find_out_construction_32;
			this.fFindConstruction.ImageScaling = ToolStripItemImageScaling.None;
			this.fFindConstruction.ImageTransparentColor = Color.Magenta;
			this.fFindConstruction.Name = ResourceLookup.GetString( 122484 );
			this.fFindConstruction.Size = new Size( 40, 40 );
			this.fFindConstruction.Text = ResourceLookup.GetString( 122508 );
			this.fFindConstruction.Click += new EventHandler( this.cmnPerformCalculation_Click );
			//
			// fCollection
			//
			this.fCollection.Dock = DockStyle.Bottom;
			this.fHelp.SetHelpDescription( this.fCollection, ResourceLookup.GetString( 122548 ) );
			this.fHelp.SetHelpLink( this.fCollection, "" );
			this.fHelp.SetHelpTitle( this.fCollection, ResourceLookup.GetString( 122666 ) );
			this.fCollection.Location = new Point( 0, 441 );
			this.fCollection.Name = ResourceLookup.GetString( 122710 );
			this.fCollection.SetSelectedIndex( 0 );
			this.fCollection.Size = new Size( 729, 36 );
			this.fCollection.TabIndex = 1;
			this.fCollection.Text = ResourceLookup.GetString( 122732 );
			this.fCollection.SelectedIndexChanged += new EventHandler( this.fCollection_TabSelected );
			this.fCollection.AddRequested += new EventHandler( this.fCollection_AddRequested );
			this.fCollection.MouseUp += new MouseEventHandler( this.cfgConstructions_MouseUp );
			//
			// fHelp
			//
			this.fHelp.BasePath = "";
			//
			// fPanelTop
			//
			this.fPanelTop.Controls.Add( this.fPanelMode );
			this.fPanelTop.Controls.Add( this.fLabelMode );
			this.fPanelTop.Controls.Add( this.fToolStripLayers );
			this.fPanelTop.Dock = DockStyle.Top;
			this.fHelp.SetHelpDescription( this.fPanelTop, "" );
			this.fHelp.SetHelpLink( this.fPanelTop, "" );
			this.fHelp.SetHelpTitle( this.fPanelTop, "" );
			this.fPanelTop.Location = new Point( 0, 0 );
			this.fPanelTop.Name = ResourceLookup.GetString( 122768 );
			this.fPanelTop.Size = new Size( 729, 43 );
			this.fPanelTop.TabIndex = 6;
			//
			// fPanelMode
			//
			this.fPanelMode.Controls.Add( this.fComboMode );
			this.fPanelMode.Dock = DockStyle.Fill;
			this.fHelp.SetHelpDescription( this.fPanelMode, "" );
			this.fHelp.SetHelpLink( this.fPanelMode, "" );
			this.fHelp.SetHelpTitle( this.fPanelMode, "" );
			this.fPanelMode.Location = new Point( 440, 0 );
			this.fPanelMode.Name = ResourceLookup.GetString( 122784 );
			this.fPanelMode.Size = new Size( 289, 43 );
			this.fPanelMode.TabIndex = 7;
			//
			// fComboMode
			//
			this.fComboMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.fComboMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.fComboMode.FormattingEnabled = true;
			this.fHelp.SetHelpDescription( this.fComboMode, "" );
			this.fHelp.SetHelpLink( this.fComboMode, ResourceLookup.GetString( 122800 ) );
			this.fHelp.SetHelpTitle( this.fComboMode, "" );
			this.fComboMode.Items.AddRange( new Object[] {
				ResourceLookup.GetString( 122988 ),
				ResourceLookup.GetString( 123008 ) } );
			this.fComboMode.Location = new Point( 6, 10 );
			this.fComboMode.Name = ResourceLookup.GetString( 123024 );
			this.fComboMode.Size = new Size( 130, 24 );
			this.fComboMode.TabIndex = 0;
			this.fComboMode.SelectedIndexChanged += new EventHandler( this.fComboMode_SelectedIndexChanged );
			//
			// fLabelMode
			//
			this.fLabelMode.Dock = DockStyle.Left;
			this.fHelp.SetHelpDescription( this.fLabelMode, "" );
			this.fHelp.SetHelpLink( this.fLabelMode, "" );
			this.fHelp.SetHelpTitle( this.fLabelMode, "" );
			this.fLabelMode.Location = new Point( 330, 0 );
			this.fLabelMode.Name = ResourceLookup.GetString( 123066 );
			this.fLabelMode.Size = new Size( 110, 43 );
			this.fLabelMode.TabIndex = 6;
			this.fLabelMode.Text = ResourceLookup.GetString( 123082 );
			this.fLabelMode.TextAlign = ContentAlignment.MiddleCenter;
			//
			// ConstructionEditor3
			//
			this.AutoScaleDimensions = new SizeF( 7F, 16F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this.fTextBox );
			this.Controls.Add( this.fBorderedPanel );
			this.Controls.Add( this.fPanelTop );
			this.Controls.Add( this.fCollection );
			this.fHelp.SetHelpDescription( this, "" );
			this.fHelp.SetHelpLink( this, "" );
			this.fHelp.SetHelpTitle( this, "" );
			this.Name = ResourceLookup.GetString( 123112 );
			this.Size = new Size( 729, 477 );
			this.contextConstruction.ResumeLayout( false );
			this.contextLayer.ResumeLayout( false );
			( (ISupportInitialize) this.fBindingSource ).EndInit();
			( (ISupportInitialize) this.fDataSet ).EndInit();
			( (ISupportInitialize) this.LayersTable ).EndInit();
			( (ISupportInitialize) this.fDbTableExtra ).EndInit();
			this.fBorderedPanel.ResumeLayout( false );
			this.fSplitContainer.Panel1.ResumeLayout( false );
			this.fSplitContainer.Panel2.ResumeLayout( false );
			this.fSplitContainer.ResumeLayout( false );
			( (ISupportInitialize) this.fGrid ).EndInit();
			this.fTableOptions.ResumeLayout( false );
			this.fGroupOptions.ResumeLayout( false );
			this.fGroupOptions.PerformLayout();
			this.fGroupMaterial.ResumeLayout( false );
			this.fPanelMaterial.ResumeLayout( false );
			this.fPanelMaterial.PerformLayout();
			this.fToolStripMaterial.ResumeLayout( false );
			this.fToolStripMaterial.PerformLayout();
			this.fToolStripLayers.ResumeLayout( false );
			this.fToolStripLayers.PerformLayout();
			this.fPanelTop.ResumeLayout( false );
			this.fPanelTop.PerformLayout();
			this.fPanelMode.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion
	}
}
