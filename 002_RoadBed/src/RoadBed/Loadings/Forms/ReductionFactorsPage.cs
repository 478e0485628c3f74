/*
 * Edits the reduction-factor settings kept in a document's general calculation: the road-bed-type
 * option flag, the PQ3Max value, the finite-element size, and the crack-width factor sets shown in
 * a ReductionFactorEditor. DoInit copies stored values into the controls and clears the modified
 * state. DoActivate first commits other stored general-calculation frames, then reads the road bed
 * type, refreshes the editor rows and re-applies control enabling. DoCommit writes values back,
 * removing a key whenever its text does not parse, and invalidates the document. DoGetModified
 * combines f_IsModified, the editor's IsDirty and ManagedForm's text-box modified flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Forms;
using CalculationEditors;
using fq;
using RoadBed.Calculations.General;
using HelpTooltips;
using CalculationSessions;
using RoadBed.FoundationClasses;
using ReductionFactorUi;
using RoadBed.Calculations.Loadings;
using Solutions3;
using LayerSolver;
namespace RoadBed.Loadings.Forms
{
    internal class ReductionFactorsPage : ManagedForm
    {
		#region Private fields

		/// <summary>
		/// Road bed type read from the general calculation on activation; it stays null until one
		/// is found, and RecalculateFactorValues returns null while it is null.
		/// </summary>
		private RoadBedType? f_RoadBedType;

		/// <summary>
		/// Set to true by the checkbox, text-box and grid-cell handlers, cleared at the end of
		/// DoInit, and overwritten by DoSetModified.
		/// </summary>
		private bool f_IsModified;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox m_MainPage;

		private System.Windows.Forms.GroupBox m_tabPage1;

		private HelpTooltips.HelpProvider m_CBC_MainControl;

		private ReductionFactorEditor m_fc_WCTypeLoading;

		private ClickableLabel m_CBC_WCTypeLoading;

		private System.Windows.Forms.TextBox m_RoadPQ3Max;

		private System.Windows.Forms.CheckBox m_UseRoadBedType;

		private System.Windows.Forms.TableLayoutPanel m_tbl1;

		private ClickableLabel m_CBC_FactorsSize;

		private System.Windows.Forms.TextBox m_FactorsSize;

		private System.Windows.Forms.Label label8;

		#endregion

        #region SystemManagerElement implementation

		[MethodImpl( MethodImplOptions.NoInlining )]
        protected override void DoActivate()
        {
			base.DoActivate();

			// Each other stored frame that CheckFindType accepts is committed first; if one fails,
			// that frame is restored and activation stops before this page reads the calculation.
			foreach ( ManagedForm form in EnumerateStoredFrames( CheckFindType ) )
			{
				if ( ( form != this ) && ( !form.Commit() ) )
				{
					RestoreStoredFrame( form );
					return;
				}
			}

			// Вид дорожной одежды
			CalculationDocument document = this.GetDocument() as CalculationDocument;

			if ( document != null )
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation( document );

				if ( calculation != null )
				{
					RoadBedType roadBedType;

					// When the key is absent, f_RoadBedType keeps whatever value it already had
					// and is not reset to null.
					if ( calculation.TryGetValue<RoadBedType>( ValueNames.Calc.RoadBedTypeName, out roadBedType ) )

						this.f_RoadBedType = roadBedType;
				}
			}

			// The editor rows are refreshed, and then UpdateControl re-applies the checkbox-driven
			// enabling.
			this.m_fc_WCTypeLoading.RefreshRowValues();

			this.UpdateControl();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected override void DoInit()
        {
            CalculationDocument document = this.GetDocument() as CalculationDocument;

			if ( document != null )
			{
				// Both factor collections come from solution modules; if either one or the
				// calculation is null, the controls keep their current contents, though
				// f_IsModified is still cleared below.
				RoadBedCollection<SP37_13330_2012ReductionFactors> factors4Loading = document.GetSolution().CreateModule( ValueNames.Factors.SP37_13330_2012Factors4Loading ).GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>();
				RoadBedCollection<SP37_13330_2012ReductionFactors> factors4Deflection = document.GetSolution().CreateModule( ValueNames.Factors.SP37_13330_2012Factors4Deflection ).GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>();

				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation( document );

				if ( ( calculation != null ) && ( factors4Loading != null ) && ( factors4Deflection != null ) )
				{
					LoadingOptions loadingOptions;

					// Only the UseRoadBedType bit is shown; DoCommit rebuilds the options from
					// zero with just that bit.
					if ( calculation.TryGetValue<LoadingOptions>( ValueNames.LoadingOptions, out loadingOptions ) )

						m_UseRoadBedType.Checked = ( loadingOptions & LoadingOptions.UseRoadBedType ) == LoadingOptions.UseRoadBedType;

					else
						m_UseRoadBedType.Checked = false;

					double roadPQ3Max;

					// A missing value shows as empty text; on commit, empty text fails to parse
					// and the key is removed again.
					if ( calculation.TryGetValue<double>( ValueNames.PQ3Max, out roadPQ3Max ) )

						m_RoadPQ3Max.Text = ValueConverter.FloatToStr( roadPQ3Max );

					else
						m_RoadPQ3Max.Text = string.Empty;

					int roadFactorsSize;

					if ( calculation.TryGetValue<int>( ValueNames.FactorsSize, out roadFactorsSize ) )

						m_FactorsSize.Text = roadFactorsSize.ToString();

					else
						m_FactorsSize.Text = string.Empty;

					string frostResistance_T;

					// An absent string becomes empty and an absent list becomes null before both
					// are passed to LoadFactorSets.
					if ( !calculation.TryGetValue<string>( ValueNames.FrostResistanceT, out frostResistance_T ) )

						frostResistance_T = string.Empty;

					IList<SP37_13330_2012IntensityValue> rheologicalModelQuantities;

					if ( !calculation.TryGetValue<IList<SP37_13330_2012IntensityValue>>( ValueNames.RheologicalModelQuantities, out rheologicalModelQuantities ) )

						rheologicalModelQuantities = null;

					m_fc_WCTypeLoading.LoadFactorSets( factors4Loading, factors4Deflection, frostResistance_T, rheologicalModelQuantities, true );
				}
			}
			// Setting Checked and Text above raises the wired CheckedChanged and TextChanged
			// handlers, which set f_IsModified; clearing it here keeps a freshly loaded page
			// unmodified.
			this.f_IsModified = false;
			this.UpdateControl();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected override bool DoCommit()
        {
			CalculationDocument document = this.GetDocument() as CalculationDocument;

			if ( document != null )
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation( document );

				if ( calculation != null )
				{
					// Starting from zero means any option bit other than UseRoadBedType is not
					// written back.
					LoadingOptions loadingOptions = 0;

					if ( m_UseRoadBedType.Checked )
						loadingOptions |= LoadingOptions.UseRoadBedType;
		

					calculation.AppendValue( ValueNames.LoadingOptions, loadingOptions );
			

					double roadPQ3Max;

					// Text that does not parse, such as "abc", removes PQ3Max from the calculation
					// instead of keeping the old value.
					if ( ValueConverter.TryStrToFloat( m_RoadPQ3Max.Text, out roadPQ3Max ) )
						calculation.AppendValue( ValueNames.PQ3Max, roadPQ3Max );

					else
						calculation.RemoveValue( ValueNames.PQ3Max );


				

					if ( ValueConverter.TryStrToFloat( m_RoadPQ3Max.Text, out roadPQ3Max ) )
						calculation.AppendValue( ValueNames.PQ3Max, roadPQ3Max );

					else
						calculation.RemoveValue( ValueNames.PQ3Max );


					int roadFactorsSize;

					// The size must parse as a whole number; for example "12.5" fails and the
					// FactorsSize key is removed.
					if ( int.TryParse( m_FactorsSize.Text, out roadFactorsSize ) )
						calculation.AppendValue( ValueNames.FactorsSize, roadFactorsSize );

					else
						calculation.RemoveValue( ValueNames.FactorsSize );

					// Модель ползучести на нагрузку
					IList<SP37_13330_2012IntensityValue> rheologicalModelQuantities;
					string wcRef;

					// A null list removes both the quantities and the crack-width reference, so
					// the two keys are always written or removed together.
					m_fc_WCTypeLoading.ReadValues( out rheologicalModelQuantities, out wcRef );

					if ( rheologicalModelQuantities == null )
					{
						calculation.RemoveValue( ValueNames.RheologicalModelQuantities );
						calculation.RemoveValue( ValueNames.WidthCrackRef );
					}

					else
					{
						calculation.AppendValue( ValueNames.RheologicalModelQuantities, rheologicalModelQuantities );
						calculation.AppendValue( ValueNames.WidthCrackRef, wcRef );
					}

					// The document is invalidated only after every value has been written. The
					// method returns false when there is no document or no general calculation.
					document.Invalidate();

					return true;
				}
			}

			return false;
        }

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override bool DoGetModified()
		{
			// The page counts as modified if the flag is set, the editor is dirty, or any text box
			// reports a change.
			if ( this.f_IsModified || m_fc_WCTypeLoading.IsDirty )

				return true;

			else
				return ManagedForm.HasModifiedTextBoxes( this );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void DoSetModified( bool value )
		{
			base.DoSetModified( value );

			// Text-box flags are cleared here, so after this call DoGetModified depends on
			// f_IsModified and the editor's IsDirty.
			ManagedForm.ClearModifiedFlags( this );

			this.f_IsModified = value;
		}

        #endregion

		#region Event handlers

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void m_UseRoadBedType_CheckedChanged( object sender, EventArgs e )
		{
			this.f_IsModified = true;

			this.UpdateControl();
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void UseRoadBedType_CheckedChanged( object sender, EventArgs e )
		{
			this.f_IsModified = true;

			this.UpdateControl();
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void HelpLink_Click( object sender, EventArgs e )
		{
			// The same handler serves both help labels and the editor's ManageRequested event; the
			// help provider opens the link registered for that sender.
			this.m_CBC_MainControl.OpenHelpLink( (Component)sender );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public void RefreshReductionFactors()
		{
			CalculationDocument document = this.GetDocument() as CalculationDocument;

			if ( document != null )
			{
				RoadBedCollection<SP37_13330_2012ReductionFactors> factors4Loading = document.GetSolution().CreateModule( ValueNames.Factors.SP37_13330_2012Factors4Loading ).GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>();
				RoadBedCollection<SP37_13330_2012ReductionFactors> factors4Deflection = document.GetSolution().CreateModule( ValueNames.Factors.SP37_13330_2012Factors4Deflection ).GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>();

				m_fc_WCTypeLoading.SaveChanges( factors4Loading, factors4Deflection, true );
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ModifiableGeneralControl_ValueChanged( object sender, EventArgs e )
		{
			this.f_IsModified = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void WCTypeLoading2Fc_DataError( object sender, DataGridViewDataErrorEventArgs e )
		{
			// Grid data errors are swallowed rather than rethrown by the DataGridView.
			e.ThrowException = false;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void WCTypeLoading2Fc_CellValueChanged( object sender, DataGridViewCellEventArgs e )
		{
			this.f_IsModified = true;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void Tab1_Selecting( object sender, TabControlCancelEventArgs e )
		{
		}

        #endregion

		#region Сomponent Designer generated code

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void Dispose( bool disposing )
		{
			// components is set to null in the constructor and is disposed only when it is
			// non-null.
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		// Constructor the editors call (no file held it).
		public ReductionFactorsPage(Documents.CalculationDocument document)
			: base(document)
		{
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void InitializeComponent()
		{
			this.m_MainPage = new System.Windows.Forms.GroupBox();
			this.m_tabPage1 = new System.Windows.Forms.GroupBox();
			this.m_fc_WCTypeLoading = new ReductionFactorUi.ReductionFactorEditor();
			this.m_CBC_MainControl = new HelpTooltips.HelpProvider();
			this.m_CBC_WCTypeLoading = new fq.ClickableLabel();
			this.m_RoadPQ3Max = new System.Windows.Forms.TextBox();
			this.m_UseRoadBedType = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.m_FactorsSize = new System.Windows.Forms.TextBox();
			this.m_tbl1 = new System.Windows.Forms.TableLayoutPanel();
			this.m_CBC_FactorsSize = new fq.ClickableLabel();
			this.m_MainPage.SuspendLayout();
			this.m_tabPage1.SuspendLayout();
			this.m_tbl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_MainPage
			// 
			this.m_MainPage.Controls.Add( this.m_tabPage1 );
			this.m_MainPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CBC_MainControl.SetHelpDescription( this.m_MainPage, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_MainPage, "" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_MainPage, "" );
			this.m_MainPage.Location = new System.Drawing.Point( 0, 68 );
			this.m_MainPage.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_MainPage.Name = "m_MainPage";
			this.m_MainPage.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_MainPage.Size = new System.Drawing.Size( 729, 394 );
			this.m_MainPage.TabIndex = 10;
			this.m_MainPage.TabStop = false;
			// 
			// m_tabPage1
			// 
			this.m_tabPage1.Controls.Add( this.m_fc_WCTypeLoading );
			this.m_tabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CBC_MainControl.SetHelpDescription( this.m_tabPage1, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_tabPage1, "" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_tabPage1, "" );
			this.m_tabPage1.Location = new System.Drawing.Point( 3, 20 );
			this.m_tabPage1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_tabPage1.Name = "m_tabPage1";
			this.m_tabPage1.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_tabPage1.Size = new System.Drawing.Size( 723, 370 );
			this.m_tabPage1.TabIndex = 8;
			this.m_tabPage1.TabStop = false;
			this.m_tabPage1.Text = "Расчет ширины раскрытия трещин от нагрузки";
			// 
			// m_fc_WCTypeLoading
			// 
			this.m_fc_WCTypeLoading.FactorsCreated = null;
			this.m_fc_WCTypeLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_fc_WCTypeLoading.FactorResolver = null;
			this.m_CBC_MainControl.SetHelpDescription( this.m_fc_WCTypeLoading, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_fc_WCTypeLoading, "Configure factors.htm" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_fc_WCTypeLoading, "" );
			this.m_fc_WCTypeLoading.Location = new System.Drawing.Point( 3, 20 );
			this.m_fc_WCTypeLoading.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_fc_WCTypeLoading.Name = "m_fc_WCTypeLoading";
			this.m_fc_WCTypeLoading.Size = new System.Drawing.Size( 717, 346 );
			this.m_fc_WCTypeLoading.TabIndex = 0;
			this.m_fc_WCTypeLoading.ManageRequested += new System.EventHandler( this.HelpLink_Click );
			// 
			// m_CBC_MainControl
			// 
			this.m_CBC_MainControl.BasePath = "";
			// 
			// m_CBC_WCTypeLoading
			// 
			this.m_CBC_WCTypeLoading.AutoSize = true;
			this.m_CBC_WCTypeLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CBC_MainControl.SetHelpDescription( this.m_CBC_WCTypeLoading, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_CBC_WCTypeLoading, "СП37_13330_2012 РСН_БУС_2014.htm" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_CBC_WCTypeLoading, "" );
			this.m_CBC_WCTypeLoading.Location = new System.Drawing.Point( 702, 31 );
			this.m_CBC_WCTypeLoading.Name = "m_CBC_WCTypeLoading";
			this.m_CBC_WCTypeLoading.Size = new System.Drawing.Size( 24, 37 );
			this.m_CBC_WCTypeLoading.TabIndex = 11;
			this.m_CBC_WCTypeLoading.Text = "help";
			this.m_CBC_WCTypeLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_CBC_WCTypeLoading.Click += new System.EventHandler( this.HelpLink_Click );
			// 
			// m_RoadPQ3Max
			// 
			this.m_RoadPQ3Max.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_CBC_MainControl.SetHelpDescription( this.m_RoadPQ3Max, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_RoadPQ3Max, "" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_RoadPQ3Max, "" );
			this.m_RoadPQ3Max.Location = new System.Drawing.Point( 602, 38 );
			this.m_RoadPQ3Max.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_RoadPQ3Max.Name = "m_RoadPQ3Max";
			this.m_RoadPQ3Max.Size = new System.Drawing.Size( 94, 23 );
			this.m_RoadPQ3Max.TabIndex = 5;
			this.m_RoadPQ3Max.TextChanged += new System.EventHandler( this.ModifiableGeneralControl_ValueChanged );
			// 
			// m_UseRoadBedType
			// 
			this.m_UseRoadBedType.AutoSize = true;
			this.m_tbl1.SetColumnSpan( this.m_UseRoadBedType, 4 );
			this.m_UseRoadBedType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CBC_MainControl.SetHelpDescription( this.m_UseRoadBedType, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_UseRoadBedType, "ПОЛЕ ВЫБОРА.htm" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_UseRoadBedType, "" );
			this.m_UseRoadBedType.Location = new System.Drawing.Point( 3, 35 );
			this.m_UseRoadBedType.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_UseRoadBedType.Name = "m_UseRoadBedType";
			this.m_UseRoadBedType.Size = new System.Drawing.Size( 393, 29 );
			this.m_UseRoadBedType.TabIndex = 4;
			this.m_UseRoadBedType.Text = "использовать вид дорожной одежды из конструкции:";
			this.m_UseRoadBedType.UseVisualStyleBackColor = true;
			this.m_UseRoadBedType.CheckedChanged += new System.EventHandler( this.UseRoadBedType_CheckedChanged );
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.m_tbl1.SetColumnSpan( this.label8, 3 );
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CBC_MainControl.SetHelpDescription( this.label8, "" );
			this.m_CBC_MainControl.SetHelpLink( this.label8, null );
			this.m_CBC_MainControl.SetHelpTitle( this.label8, "" );
			this.label8.Location = new System.Drawing.Point( 3, 0 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 281, 31 );
			this.label8.TabIndex = 27;
			this.label8.Text = "Размер конечного эл-та (t [= ] см):";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_FactorsSize
			// 
			this.m_FactorsSize.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_CBC_MainControl.SetHelpDescription( this.m_FactorsSize, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_FactorsSize, "" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_FactorsSize, "" );
			this.m_FactorsSize.Location = new System.Drawing.Point( 602, 4 );
			this.m_FactorsSize.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_FactorsSize.Name = "m_FactorsSize";
			this.m_FactorsSize.Size = new System.Drawing.Size( 94, 23 );
			this.m_FactorsSize.TabIndex = 28;
			this.m_FactorsSize.TextChanged += new System.EventHandler( this.ModifiableGeneralControl_ValueChanged );
			// 
			// m_tbl1
			// 
			this.m_tbl1.ColumnCount = 8;
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 20F ) );
			this.m_tbl1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.m_tbl1.Controls.Add( this.m_CBC_FactorsSize, 7, 0 );
			this.m_tbl1.Controls.Add( this.m_FactorsSize, 6, 0 );
			this.m_tbl1.Controls.Add( this.label8, 0, 0 );
			this.m_tbl1.Controls.Add( this.m_UseRoadBedType, 0, 1 );
			this.m_tbl1.Controls.Add( this.m_RoadPQ3Max, 6, 1 );
			this.m_tbl1.Controls.Add( this.m_CBC_WCTypeLoading, 7, 1 );
			this.m_tbl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_CBC_MainControl.SetHelpDescription( this.m_tbl1, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_tbl1, "" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_tbl1, "" );
			this.m_tbl1.Location = new System.Drawing.Point( 0, 0 );
			this.m_tbl1.Name = "m_tbl1";
			this.m_tbl1.RowCount = 2;
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.m_tbl1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.m_tbl1.Size = new System.Drawing.Size( 729, 68 );
			this.m_tbl1.TabIndex = 9;
			// 
			// m_CBC_FactorsSize
			// 
			this.m_CBC_FactorsSize.AutoSize = true;
			this.m_CBC_FactorsSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_CBC_MainControl.SetHelpDescription( this.m_CBC_FactorsSize, "" );
			this.m_CBC_MainControl.SetHelpLink( this.m_CBC_FactorsSize, "Размер конечного элемента.htm" );
			this.m_CBC_MainControl.SetHelpTitle( this.m_CBC_FactorsSize, "" );
			this.m_CBC_FactorsSize.Location = new System.Drawing.Point( 702, 0 );
			this.m_CBC_FactorsSize.Name = "m_CBC_FactorsSize";
			this.m_CBC_FactorsSize.Size = new System.Drawing.Size( 24, 31 );
			this.m_CBC_FactorsSize.TabIndex = 29;
			this.m_CBC_FactorsSize.Text = "help";
			this.m_CBC_FactorsSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_CBC_FactorsSize.Click += new System.EventHandler( this.HelpLink_Click );
			// 
			// ReductionFactorsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.m_MainPage );
			this.Controls.Add( this.m_tbl1 );
			this.m_CBC_MainControl.SetHelpDescription( this, "" );
			this.m_CBC_MainControl.SetHelpLink( this, "" );
			this.m_CBC_MainControl.SetHelpTitle( this, "" );
			this.Name = "CalculationOptions3";
			this.m_MainPage.ResumeLayout( false );
			this.m_tabPage1.ResumeLayout( false );
			this.m_tbl1.ResumeLayout( false );
			this.m_tbl1.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		#region Private methods

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void UpdateControl()
		{
			// The checkbox itself is always enabled; only the controls below change with its
			// state.
			m_UseRoadBedType.Enabled = true;

			if ( m_UseRoadBedType.Checked )
			{
				// Checked: PQ3Max becomes editable while the factor editor and its group are
				// disabled. Unchecked: the reverse, with PQ3Max read-only.
				m_RoadPQ3Max.ReadOnly = false;
				m_tabPage1.Enabled = false;
				m_fc_WCTypeLoading.Enabled = false;
			}

			else
			{
				m_RoadPQ3Max.ReadOnly = true;
				m_tabPage1.Enabled = true;
				m_fc_WCTypeLoading.Enabled = true;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private string[] RecalculateFactorValues( SP37_13330_2012ReductionFactor factors )
		{
			// Returns two strings, K for Df and for Db with the shared P and the current road bed
			// type, each formatted with 4 as the precision argument.
			if ( this.f_RoadBedType != null )

				return new string[] { ValueConverter.FloatToStr( SP37_13330_2012ReductionFactor.K( ( RoadBedType )this.f_RoadBedType, factors.Df, factors.P ), 4 ),
									  ValueConverter.FloatToStr( SP37_13330_2012ReductionFactor.K( ( RoadBedType )this.f_RoadBedType, factors.Db, factors.P ), 4 ) };

			else
				return null;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void AppendTypeAndArea4LoadingFactorCollections( SP37_13330_2012ReductionFactors factor )
		{
			CalculationDocument document = this.GetDocument() as CalculationDocument;

			if ( document != null )
			{
				// The factor is appended to the loading collection held by the module, and the
				// module is then refreshed.
				SolutionBase.SolutionModule valueSource = document.GetSolution().CreateModule( ValueNames.Factors.SP37_13330_2012Factors4Loading );
				RoadBedCollection<SP37_13330_2012ReductionFactors> roadBedCollection = valueSource.GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>();

				roadBedCollection.Add( factor );

				valueSource.Refresh();
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private static bool CheckFindType( ManagedForm element )
		{
			// Predicate for EnumerateStoredFrames in DoActivate; it matches any
			// GeneralCalculationForm.
			return ( element is GeneralCalculationForm );
		}

		#endregion
    }
}
