/*
 * Shows the results of a calculation document in a Windows Forms editor: a checkable list of the
 * document's calculations with a status per row, a grouped table of criteria for the current
 * result, a drawn cross-section of the construction layers, a rich-text report and a warnings
 * list. FillCalculations builds the calculation rows once and tags each with its index in the
 * document. Later handlers read those Tags to set CurrentCalculation or to evaluate a calculation.
 * RefreshView re-reads GetResult, restyles the statuses through ListItemStyler and rebuilds the
 * criteria, report and warnings through ShowResult. Checking a row writes enabled flags back to
 * the document, while selecting a row or a criterion only moves CurrentCalculation and redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Documents;
using CalculationModel;
using CalculationSolutions;
using Calculations.Variants;
using CalculationSessions2;
using fk;
using fl;
using HelpTooltips;
using ReportSections;
using Labels;
using LayerSolver;
using Localization;
using Forms2;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RtfDocumentViewer = RoadBed.Report.Controls.ReportDocumentViewer;
using RtfDocument = RoadBed.Report.ReportDocument;

namespace RoadBedViews
{
	/// <summary>
	/// Editor control bound to a CalculationDocument through the base class; GetDocument may return
	/// null, so each method that touches the document checks for null first.
	/// </summary>
	internal class CalculationResultsView:BaseEditorControl
	{
		private const int LayerMargin=10;
		private ListItemStyler itemStyler;
		/// <summary>
		/// Writes the report shown in reportViewer and, through SolutionRowHandler, the result
		/// section; only the two-argument constructor sets it.
		/// </summary>
		private ReportSectionBase reportSection;
		/// <summary>
		/// OnApplyClick calls this with the current document; while it is null, the Apply button
		/// does nothing.
		/// </summary>
		private Action<CalculationDocument> applyHandler;
		private System.ComponentModel.IContainer components;
		private Label emptyReportLabel;
		private RtfDocumentViewer reportViewer;
		private SplitContainer mainSplitContainer;
		private SplitContainer leftSplitContainer;
		private CheckableListView calculationsListView;
		private ColumnHeader calculationNameColumn;
		private ColumnHeader calculationStatusColumn;
		private SplitContainer constructionSplitContainer;
		private CheckableListView criteriaListView;
		private ColumnHeader criteriaNameColumn;
		private ColumnHeader realValueColumn;
		private ColumnHeader minValueColumn;
		private ColumnHeader kprColumn;
		private Label reportCaptionLabel;
		private Label criteriaCaptionLabel;
		private Label calculationsCaptionLabel;
		private ColumnHeader kprtrColumn;
		private HelpTooltips.HelpProvider helpProvider;
		private Panel buttonPanel;
		private Button applyButton;
		private ListView warningsListView;
		private ColumnHeader warningColumn;
		/// <summary>
		/// Each row starts with the sStatusCalcedWrong text until UpdateStatuses evaluates it, and
		/// its checkbox mirrors IsEnabled. A negative CurrentCalculation is clamped to 0 by
		/// Math.Max, so the first row is selected. BeginUpdate and EndUpdate in try/finally stop a
		/// redraw per row and turn drawing back on even if a calculation throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillCalculations()
		{
			if (ResourceLookup.Check(3008)) return;
			var solution=GetDocument();
			if(solution!=null)
			{
				calculationsListView.BeginUpdate();
				try
				{
					calculationsListView.Items.Clear();
					for(var index=0;index<solution.Calculations.GetCount();index++)
					{
						var calculation=solution.Calculations.GetCalculation(index);
						var item=new ListViewItem(calculation.GetName());
						var subItem=item.SubItems.Add(RoadBed.Properties.Resources.sStatusCalcedWrong);
						ListItemStyler.SetStatus(item,subItem,RoadBed.Properties.Resources.sStatusCalcedWrong,true);
						// The Tag is the position in solution.Calculations, which UpdateStatuses,
						// ApplyChecked and the handlers use to map a row back to its calculation.
						item.Tag=index;
						item.Checked=calculation.IsEnabled();
						calculationsListView.Items.Add(item);
						item.Selected=index==Math.Max(solution.CurrentCalculation,0);
					}
				}
				finally
				{
					calculationsListView.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Rebuilds the criteria table, the report and the warnings for result b of document a.
		/// Only the four session and solution document types get the extra Kzap column. Checking
		/// the last header's text means repeated calls neither add the column twice nor drop it
		/// when it is absent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowResult(CalculationDocument a,CalculationResult b)
		{
			if (ResourceLookup.Check(3016))
			{
				criteriaListView.BeginUpdate();
				try
				{
					var forceSimpleResult = a is CalculationSessionVariant || a is CalculationSolution || a is CalculationSession || a is CalculationSessions.CalculationDocument;
					if (forceSimpleResult)
					{
						if (!string.Equals(criteriaListView.Columns[criteriaListView.Columns.Count - 1].Text, RoadBed.Properties.Resources.sKzap))
						{
							criteriaListView.Columns.Add(RoadBed.Properties.Resources.sKzap, 55);
						}
					}
					else
					{
						if (string.Equals(criteriaListView.Columns[criteriaListView.Columns.Count - 1].Text, RoadBed.Properties.Resources.sKzap))
						{
							criteriaListView.Columns.RemoveAt(criteriaListView.Columns.Count - 1);
						}
					}
					// Groups are cleared along with the items because each result brings its own
					// layers; each group is keyed by the layer's position as a string, so layer 2
					// gets the key "2".
					criteriaListView.Groups.Clear();
					criteriaListView.Items.Clear();
					IList<MaterialParametersLayer> layers;
					if (b != null && b.TryGetValue(ResourceLookup.GetString(445024), out layers))
					{
						for (int k = 0; k < layers.Count; k++)
						{
							MaterialParametersLayer layer = layers[k];
							criteriaListView.Groups.Add(k.ToString(), layer.Caption);
						}

						IList<ResultCalculationItem> list;
						if (b.TryGetValue(ResourceLookup.GetString(445054), out list))
						{
							for (int k = 0; k < list.Count; k++)
							{
								var cci = list[k];
								var item = criteriaListView.Items.Add(ReportLabels.ReportSectionName(cci.Cryteria));
								// OnCriterionSelected copies this calculation index into
								// CurrentCalculation; a negative index leads to the empty-report
								// branch below.
								item.Tag = a.Calculations.IndexOfCalculation(cci.Cryteria);
								item.SubItems.Add(cci.RealValue);
								item.SubItems.Add(cci.MinValue);
								item.SubItems.Add(cci.Kpr);
								item.SubItems.Add(cci.Kprtr);
								// Kzap is added only when the extra column exists, so each row has
								// as many cells as there are columns.
								if (forceSimpleResult)
								{
									item.SubItems.Add(cci.Kzap);
								}
								// A LayerIndex with no matching group gets null from the string
								// indexer, and the row stays ungrouped.
								item.Group = criteriaListView.Groups[cci.LayerIndex.ToString()];
							}
						}
					}
				}
				finally
				{
					criteriaListView.EndUpdate();
				}
				// The report viewer and the placeholder label are switched together so exactly one
				// shows. A new RtfDocument is written on each call, using the current
				// calculation's limit, but only when there is a result and that calculation is
				// enabled.
				if(a.CurrentCalculation<0)
				{
					emptyReportLabel.Visible=true;
					reportViewer.Visible=false;
					reportViewer.Document=null;
				}
				else 
				{
					var calculation=a.Calculations.GetCalculation(a.CurrentCalculation);
					if(b!=null && calculation.IsEnabled())
					{
						var report=new RtfDocument();
						reportSection.WriteDocumentSection(report,b,calculation.GetLimit());
						reportViewer.Document=report;
						emptyReportLabel.Visible=false;
						reportViewer.Visible=true;
					}
					else
					{
						emptyReportLabel.Visible=true;
						reportViewer.Visible=false;
						reportViewer.Document=null;
					}
				}
				// Warnings appear only when b reports some; a Width of -1 sizes the single column
				// to its longest entry.
				if(b==null || !b.HasWarnings)
				{
					warningsListView.Visible=false;
				}
				else 
				{
					warningsListView.Visible=true;
					warningsListView.BeginUpdate();
					try
					{
						warningsListView.Items.Clear();
						foreach(string warning in a.GetResult().GetWarnings())
						{
							warningsListView.Items.Add(new ListViewItem(warning){ToolTipText=warning});
						}
						warningsListView.Columns[0].Width=-1;
					}
					finally
					{
						warningsListView.EndUpdate();
					}
				}
			}
		}
		/// <summary>
		/// Does for one row what the loop in UpdateStatuses does: a missing or erroneous result
		/// gets the error text; otherwise the row's calculation judges b through TryEvaluate, and
		/// the text and success flag it returns go to ListItemStyler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateItemStatus(CalculationDocument a,CalculationResult b,ListViewItem e)
		{
			var subitem=e.SubItems[1];
			if(b==null || b.HasErrors)
			{
				ListItemStyler.SetStatus(e,subitem,RoadBed.Properties.Resources.sStatusCalcedError,true);
			}
			else
			{
				var index=(int)e.Tag;
				string status;
				var succeeded=a.Calculations.GetCalculation(index).TryEvaluate(b,out status);
				ListItemStyler.SetStatus(e,subitem,status,succeeded);
			}
		}
		/// <summary>
		/// Recomputes the status cell of every calculation row; with no result, or a result that
		/// has errors, each row gets sStatusCalcedError and nothing is evaluated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateStatuses(CalculationDocument a,CalculationResult b)
		{
			if (ResourceLookup.Check(3020)) return;
			calculationsListView.BeginUpdate();
			try
			{
				if(b==null || b.HasErrors)
				{
					for(int index=0;index<calculationsListView.Items.Count;index++)
					{
						var item=calculationsListView.Items[index];
						var subitem=item.SubItems[1];
						ListItemStyler.SetStatus(item,subitem,RoadBed.Properties.Resources.sStatusCalcedError,true);
					}
				}
				else 
				{
					for(int index=0;index<calculationsListView.Items.Count;index++)
					{
						var item=calculationsListView.Items[index];
						int calculationIndex=(int)item.Tag;
						var subitem=item.SubItems[1];
						string status;
						var succeeded=a.Calculations.GetCalculation(calculationIndex).TryEvaluate(b,out status);
						ListItemStyler.SetStatus(item,subitem,status,succeeded);
					}
				}
			} finally
			{
				calculationsListView.EndUpdate();
			}
		}
		/// <summary>
		/// Statuses and ShowResult both work from the same GetResult value. The construction panel
		/// is invalidated even without a document, so OnConstructionPaint always redraws its frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RefreshView()
		{
			var solution=GetDocument();
			if(solution!=null)
			{
				var result=solution.GetResult();
				UpdateStatuses(solution,result);
				ShowResult(solution,result);
			}
			constructionSplitContainer.Panel1.Invalidate();
		}
		/// <summary>
		/// Copies every row's checkbox into its calculation's enabled flag, then invalidates the
		/// document and raises OnChanged once for the whole batch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyChecked()
		{
			if (ResourceLookup.Check(3024)) return;
			var solution=GetDocument();
			if(solution!=null)
			{
				for(int index=0;index<calculationsListView.Items.Count;index++)
				{
					var item=calculationsListView.Items[index];
					if(item==null)
					{
						return;
					}
					var indexOfCalculation=(int)item.Tag;
					var calculation=solution.Calculations.GetCalculation(indexOfCalculation);
					calculation.SetEnabled(item.Checked);
				}
				solution.Invalidate();
				OnChanged(new EventArgs());
			}
		}
		/// <summary>
		/// Draws the layer cross-section from the result's construction-layer list. Asphalt,
		/// concrete and stone layers get bands proportional to their Height; ground layers get a
		/// fixed AsphaltBrushHeight band, and geotextile layers get none. Only the frame is drawn
		/// when there is no document, result or layer list, or when the proportional layers add up
		/// to zero thickness.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnConstructionPaint(object a,PaintEventArgs b)
		{
			if (ResourceLookup.Check(3028)) return;
			var rc=constructionSplitContainer.Panel1.ClientRectangle;
			var g=b.Graphics;
			if(TextBoxRenderer.IsSupported)
			{
				TextBoxRenderer.DrawTextBox(g,rc,System.Windows.Forms.VisualStyles.TextBoxState.Readonly);
			}
			else 
			{
				g.FillRectangle(SystemBrushes.Control,rc);
				g.DrawRectangle(SystemPens.ActiveBorder,rc);
			}
			var solution=GetDocument();
			var result=solution==null?null:solution.GetResult();
			var layers=result==null?null:result.GetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(445096),null);
			if(layers!=null)
			{
				// Only the proportionally drawn layers add to totalThickness, so the fixed ground
				// bands do not shrink the others.
				var totalThickness=0.0d;
				var layoutEntries=new List<KeyValuePair<PavementUtilities.LayerPattern,double>>(layers.Count);
				for(int index=0;index<layers.Count;index++)
				{
					var layer=layers[index];
					if(layer.Material is RoadBedAsphalt)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Asphalt,layer.Height));
						totalThickness+=layer.Height;
					}
					else 
					if(layer.Material is RoadBedLinkedGround)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Ground,0.0d));
					}
					else 
					if(layer.Material is RoadBedNotLinkedGround)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Ground,0.0d));
					}
					else 
					if(layer.Material is RoadBedStone)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Stone,layer.Height));
						totalThickness+=layer.Height;
					}
					else 
					if((layer.Material is RoadBedNotLinkedGround) && index<layers.Count-1)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Leveling,layer.Height));
						totalThickness+=layer.Height;
					}
					else 
					if(layer.Material is RoadBedGeosynthetics)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Geotextile,0.0d));
					}
					else 
					if(layer.Material is RoadBedConcrete)
					{
						layoutEntries.Add(new KeyValuePair<PavementUtilities.LayerPattern,double>(PavementUtilities.LayerPattern.Asphalt,layer.Height));
						totalThickness+=layer.Height;
					}
				}
				if(totalThickness>0.0d)
				{
					// One AsphaltBrushHeight is held back, inside the 10-pixel margins, for a
					// ground band. Example: with a height of 200, asphalt 0.1 and stone 0.3 give a
					// totalThickness of 0.4; asphalt gets (int)(200*0.1/0.4)=50 pixels and stone
					// 150, then ground takes AsphaltBrushHeight. The int cast truncates, so a band
					// can come out a pixel short.
					var height=rc.Height-2*10-PavementUtilities.AsphaltBrushHeight;
					var width=rc.Width-2*10;
					var top=10;
					// Flipped after each Asphalt-pattern band (asphalt and concrete alike), so
					// each later band of that pattern passes the opposite flag to
					// DrawLayerPattern.
					bool flipflop=false;
					for(int index=0;index<layoutEntries.Count;index++)
					{
						var ly=layoutEntries[index];
						if(ly.Key!=PavementUtilities.LayerPattern.Geotextile)
						{
							int layerHeight;
							if(ly.Key==PavementUtilities.LayerPattern.Ground)
							{
								layerHeight=PavementUtilities.AsphaltBrushHeight;
							}
							else 
							{
								layerHeight=(int)(height*ly.Value/totalThickness);
							}
							rc=new Rectangle(10,top,width,layerHeight);
							PavementUtilities.DrawLayerPattern(rc,g,ly.Key,flipflop);
							if(ly.Key==PavementUtilities.LayerPattern.Asphalt)
							{
								flipflop=!flipflop;
							}
							top+=layerHeight;
						}
					}
				}
			}
		}
		/// <summary>
		/// Order matters: every check state is written back first, so ShowResult's IsEnabled test
		/// sees the new flag. The toggled row then becomes the current calculation, and only its
		/// status cell is refreshed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCalculationChecked(object a,ItemCheckedEventArgs b)
		{
			if (ResourceLookup.Check(3032))
			{
				var solution=GetDocument();
				if(solution!=null)
				{
					var item=b.Item;
					var indexOfCalculation=(int)item.Tag;
					if(indexOfCalculation>=0)
					{
						var calculation=solution.Calculations.GetCalculation(indexOfCalculation);
						ApplyChecked();
						solution.CurrentCalculation=indexOfCalculation;
						ShowResult(solution,solution.GetResult());
						UpdateItemStatus(solution,solution.GetResult(),b.Item);
					}
				}
			}
		}
		/// <summary>
		/// Selection only moves CurrentCalculation and redraws; enabled flags and statuses stay as
		/// they are. The event also fires when the selection is cleared, and the Count test skips
		/// that case.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCalculationSelected(object a,EventArgs b)
		{
			if(calculationsListView.SelectedItems.Count>0)
			{
				var solution=GetDocument();
				if(solution!=null)
				{
					var item=calculationsListView.SelectedItems[0];
					solution.CurrentCalculation=(int)item.Tag;
					ShowResult(solution,solution.GetResult());
				}
			}
		}
		/// <summary>
		/// Jumps to the calculation behind a criterion row, using the Tag ShowResult gave it;
		/// ShowResult then clears and refills the criteria list, which drops this selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCriterionSelected(object a,EventArgs b)
		{
			if(criteriaListView.SelectedItems.Count>0)
			{
				var solution=GetDocument();
				if(solution!=null)
				{
					var item=criteriaListView.SelectedItems[0];
					solution.CurrentCalculation=(int)item.Tag;
					ShowResult(solution,solution.GetResult());
				}
			}
		}
		/// <summary>
		/// The delegate is copied to a local before the null test, so the value that was tested is
		/// the one that gets called.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnApplyClick(object a,EventArgs b)
		{
			var handler=applyHandler;
			if(handler!=null)
			{
				handler(GetDocument());
			}
		}
		/// <summary>
		/// Disposes the designer's components container only when a is true, then hands on to the
		/// base class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool a)
		{ 
			if(a && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(a);
		}
		/// <summary>
		/// Builds the layout. mainSplitContainer splits the calculations side from the report side.
		/// The left side splits horizontally into the calculation list and a container whose Panel1
		/// is painted by OnConstructionPaint and whose Panel2 holds the criteria list and the Apply
		/// button. Layout stays suspended until setup ends. The criteria list starts with five
		/// columns, and ShowResult may add a sixth.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{ 
			if (ResourceLookup.Check(3036)) return;
			this.emptyReportLabel=new System.Windows.Forms.Label();
			this.reportViewer=new RoadBed.Report.Controls.ReportDocumentViewer();
			this.mainSplitContainer=new System.Windows.Forms.SplitContainer();
			this.leftSplitContainer=new System.Windows.Forms.SplitContainer();
			this.calculationsListView=new fk.CheckableListView();
			this.calculationNameColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.calculationStatusColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.constructionSplitContainer=new System.Windows.Forms.SplitContainer();
			this.criteriaListView=new fk.CheckableListView();
			this.criteriaNameColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.realValueColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.minValueColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.kprColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.kprtrColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.buttonPanel=new System.Windows.Forms.Panel();
			this.applyButton=new System.Windows.Forms.Button();
			this.criteriaCaptionLabel=new System.Windows.Forms.Label();
			this.calculationsCaptionLabel=new System.Windows.Forms.Label();
			this.warningsListView=new System.Windows.Forms.ListView();
			this.warningColumn=((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.reportCaptionLabel=new System.Windows.Forms.Label();
			this.helpProvider=new HelpTooltips.HelpProvider();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.leftSplitContainer.Panel1.SuspendLayout();
			this.leftSplitContainer.Panel2.SuspendLayout();
			this.leftSplitContainer.SuspendLayout();
			this.constructionSplitContainer.Panel2.SuspendLayout();
			this.constructionSplitContainer.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			this.emptyReportLabel.Dock=System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.emptyReportLabel,"");
			this.helpProvider.SetHelpLink(this.emptyReportLabel,"");
			this.helpProvider.SetHelpTitle(this.emptyReportLabel,"");
			this.emptyReportLabel.Location=new System.Drawing.Point(0,28);
			this.emptyReportLabel.Name=ResourceLookup.GetString(445138);
			this.emptyReportLabel.Size=new System.Drawing.Size(490,355);
			this.emptyReportLabel.TabIndex=0;
			this.emptyReportLabel.Text=ResourceLookup.GetString(445160);
			this.emptyReportLabel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.reportViewer.AutoScroll=true;
			this.reportViewer.Dock=System.Windows.Forms.DockStyle.Fill;
			this.reportViewer.Document=null;
			this.reportViewer.Font=new System.Drawing.Font(ResourceLookup.GetString(445266),9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(204)));
			this.helpProvider.SetHelpDescription(this.reportViewer,"");
			this.helpProvider.SetHelpLink(this.reportViewer,"");
			this.helpProvider.SetHelpTitle(this.reportViewer,"");
			this.reportViewer.Location=new System.Drawing.Point(0,28);
			this.reportViewer.Margin=new System.Windows.Forms.Padding(3,4,3,4);
			this.reportViewer.Name=ResourceLookup.GetString(445282);
			this.reportViewer.Padding=new System.Windows.Forms.Padding(3);
			this.reportViewer.Size=new System.Drawing.Size(490,355);
			this.reportViewer.TabIndex=1;
			this.reportViewer.Text=ResourceLookup.GetString(445328);
			this.mainSplitContainer.Dock=System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.mainSplitContainer,"");
			this.helpProvider.SetHelpLink(this.mainSplitContainer,"");
			this.helpProvider.SetHelpTitle(this.mainSplitContainer,"");
			this.mainSplitContainer.Location=new System.Drawing.Point(0,0);
			this.mainSplitContainer.Margin=new System.Windows.Forms.Padding(3,4,3,4);
			this.mainSplitContainer.Name=ResourceLookup.GetString(445374);
			this.mainSplitContainer.Panel1.Controls.Add(this.leftSplitContainer);
			this.mainSplitContainer.Panel1.Controls.Add(this.calculationsCaptionLabel);
			this.helpProvider.SetHelpDescription(this.mainSplitContainer.Panel1,"");
			this.helpProvider.SetHelpLink(this.mainSplitContainer.Panel1,"");
			this.helpProvider.SetHelpTitle(this.mainSplitContainer.Panel1,"");
			this.mainSplitContainer.Panel2.Controls.Add(this.emptyReportLabel);
			this.mainSplitContainer.Panel2.Controls.Add(this.reportViewer);
			this.mainSplitContainer.Panel2.Controls.Add(this.warningsListView);
			this.mainSplitContainer.Panel2.Controls.Add(this.reportCaptionLabel);
			this.helpProvider.SetHelpDescription(this.mainSplitContainer.Panel2,"");
			this.helpProvider.SetHelpLink(this.mainSplitContainer.Panel2,"");
			this.helpProvider.SetHelpTitle(this.mainSplitContainer.Panel2,"");
			this.mainSplitContainer.Size=new System.Drawing.Size(792,480);
			this.mainSplitContainer.SplitterDistance=297;
			this.mainSplitContainer.SplitterWidth=5;
			this.mainSplitContainer.TabIndex=2;
			this.leftSplitContainer.Dock=System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.leftSplitContainer,"");
			this.helpProvider.SetHelpLink(this.leftSplitContainer,"");
			this.helpProvider.SetHelpTitle(this.leftSplitContainer,"");
			this.leftSplitContainer.Location=new System.Drawing.Point(0,28);
			this.leftSplitContainer.Margin=new System.Windows.Forms.Padding(3,4,3,4);
			this.leftSplitContainer.Name=ResourceLookup.GetString(445408);
			this.leftSplitContainer.Orientation=System.Windows.Forms.Orientation.Horizontal;
			this.leftSplitContainer.Panel1.Controls.Add(this.calculationsListView);
			this.helpProvider.SetHelpDescription(this.leftSplitContainer.Panel1,"");
			this.helpProvider.SetHelpLink(this.leftSplitContainer.Panel1,"");
			this.helpProvider.SetHelpTitle(this.leftSplitContainer.Panel1,"");
			this.leftSplitContainer.Panel2.Controls.Add(this.constructionSplitContainer);
			this.leftSplitContainer.Panel2.Controls.Add(this.criteriaCaptionLabel);
			this.helpProvider.SetHelpDescription(this.leftSplitContainer.Panel2,"");
			this.helpProvider.SetHelpLink(this.leftSplitContainer.Panel2,"");
			this.helpProvider.SetHelpTitle(this.leftSplitContainer.Panel2,"");
			this.leftSplitContainer.Size=new System.Drawing.Size(297,452);
			this.leftSplitContainer.SplitterDistance=183;
			this.leftSplitContainer.SplitterWidth=5;
			this.leftSplitContainer.TabIndex=3;
			this.calculationsListView.CheckBoxes=true;
			this.calculationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.calculationNameColumn,
            this.calculationStatusColumn});
			this.calculationsListView.Dock=System.Windows.Forms.DockStyle.Fill;
			this.calculationsListView.FullRowSelect=true;
			this.helpProvider.SetHelpDescription(this.calculationsListView,"");
			this.helpProvider.SetHelpLink(this.calculationsListView,"");
			this.helpProvider.SetHelpTitle(this.calculationsListView,"");
			this.calculationsListView.HideSelection=false;
			this.calculationsListView.Location=new System.Drawing.Point(0,0);
			this.calculationsListView.Margin=new System.Windows.Forms.Padding(3,4,3,4);
			this.calculationsListView.MultiSelect=false;
			this.calculationsListView.Name=ResourceLookup.GetString(445442);
			this.calculationsListView.ShowItemToolTips=true;
			this.calculationsListView.Size=new System.Drawing.Size(297,183);
			this.calculationsListView.TabIndex=0;
			this.calculationsListView.UseCompatibleStateImageBehavior=false;
			this.calculationsListView.View=System.Windows.Forms.View.Details;
			this.calculationsListView.ItemChecked+=this.OnCalculationChecked;
			this.calculationsListView.SelectedIndexChanged+=this.OnCalculationSelected;
			this.calculationNameColumn.Text=ResourceLookup.GetString(445474);
			this.calculationNameColumn.Width=200;
			this.calculationStatusColumn.Text=ResourceLookup.GetString(445502);
			this.calculationStatusColumn.Width=200;
			this.constructionSplitContainer.Dock=System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.constructionSplitContainer,"");
			this.helpProvider.SetHelpLink(this.constructionSplitContainer,"");
			this.helpProvider.SetHelpTitle(this.constructionSplitContainer,"");
			this.constructionSplitContainer.Location=new System.Drawing.Point(0,28);
			this.constructionSplitContainer.Margin=new System.Windows.Forms.Padding(3,4,3,4);
			this.constructionSplitContainer.Name=ResourceLookup.GetString(445524);
			this.helpProvider.SetHelpDescription(this.constructionSplitContainer.Panel1,"");
			this.helpProvider.SetHelpLink(this.constructionSplitContainer.Panel1,"");
			this.helpProvider.SetHelpTitle(this.constructionSplitContainer.Panel1,"");
			this.constructionSplitContainer.Panel1.Paint+=this.OnConstructionPaint;
			this.constructionSplitContainer.Panel2.Controls.Add(this.criteriaListView);
			this.constructionSplitContainer.Panel2.Controls.Add(this.buttonPanel);
			this.helpProvider.SetHelpDescription(this.constructionSplitContainer.Panel2,"");
			this.helpProvider.SetHelpLink(this.constructionSplitContainer.Panel2,"");
			this.helpProvider.SetHelpTitle(this.constructionSplitContainer.Panel2,"");
			this.constructionSplitContainer.Size=new System.Drawing.Size(297,236);
			this.constructionSplitContainer.SplitterDistance=33;
			this.constructionSplitContainer.SplitterWidth=5;
			this.constructionSplitContainer.TabIndex=0;
			this.criteriaListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.criteriaNameColumn,
            this.realValueColumn,
            this.minValueColumn,
            this.kprColumn,
            this.kprtrColumn});
			this.criteriaListView.Dock=System.Windows.Forms.DockStyle.Fill;
			this.criteriaListView.FullRowSelect=true;
			this.helpProvider.SetHelpDescription(this.criteriaListView,"");
			this.helpProvider.SetHelpLink(this.criteriaListView,"");
			this.helpProvider.SetHelpTitle(this.criteriaListView,"");
			this.criteriaListView.HideSelection=false;
			this.criteriaListView.Location=new System.Drawing.Point(0,0);
			this.criteriaListView.Margin=new System.Windows.Forms.Padding(3,4,3,4);
			this.criteriaListView.Name=ResourceLookup.GetString(445558);
			this.criteriaListView.ShowItemToolTips=true;
			this.criteriaListView.Size=new System.Drawing.Size(259,196);
			this.criteriaListView.TabIndex=0;
			this.criteriaListView.UseCompatibleStateImageBehavior=false;
			this.criteriaListView.View=System.Windows.Forms.View.Details;
			this.criteriaListView.SelectedIndexChanged+=this.OnCriterionSelected;
			this.criteriaNameColumn.Text=ResourceLookup.GetString(445578);
			this.criteriaNameColumn.Width=140;
			this.realValueColumn.Text=ResourceLookup.GetString(445598);
			this.realValueColumn.Width=90;
			this.minValueColumn.Text=ResourceLookup.GetString(445624);
			this.minValueColumn.Width=90;
			this.kprColumn.Text=ResourceLookup.GetString(445650);
			this.kprColumn.Width=55;
			this.kprtrColumn.Text=ResourceLookup.GetString(445660);
			this.kprtrColumn.Width=55;
			this.buttonPanel.Controls.Add(this.applyButton);
			this.buttonPanel.Dock=System.Windows.Forms.DockStyle.Bottom;
			this.helpProvider.SetHelpDescription(this.buttonPanel,"");
			this.helpProvider.SetHelpLink(this.buttonPanel,"");
			this.helpProvider.SetHelpTitle(this.buttonPanel,"");
			this.buttonPanel.Location=new System.Drawing.Point(0,196);
			this.buttonPanel.Name=ResourceLookup.GetString(445670);
			this.buttonPanel.Size=new System.Drawing.Size(259,40);
			this.buttonPanel.TabIndex=1;
			this.applyButton.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider.SetHelpDescription(this.applyButton,"");
			this.helpProvider.SetHelpLink(this.applyButton,"");
			this.helpProvider.SetHelpTitle(this.applyButton,"");
			this.applyButton.Location=new System.Drawing.Point(148,8);
			this.applyButton.Name=ResourceLookup.GetString(445696);
			this.applyButton.Size=new System.Drawing.Size(108,23);
			this.applyButton.TabIndex=1;
			this.applyButton.Text=ResourceLookup.GetString(445722);
			this.applyButton.UseVisualStyleBackColor=true;
			this.applyButton.Click+=this.OnApplyClick;
			this.criteriaCaptionLabel.BackColor=System.Drawing.SystemColors.GradientInactiveCaption;
			this.criteriaCaptionLabel.Dock=System.Windows.Forms.DockStyle.Top;
			this.criteriaCaptionLabel.Font=new System.Drawing.Font(ResourceLookup.GetString(445750),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(204)));
			this.criteriaCaptionLabel.ForeColor=System.Drawing.SystemColors.InactiveCaptionText;
			this.helpProvider.SetHelpDescription(this.criteriaCaptionLabel,ResourceLookup.GetString(445766));
			this.helpProvider.SetHelpLink(this.criteriaCaptionLabel,"");
			this.helpProvider.SetHelpTitle(this.criteriaCaptionLabel,ResourceLookup.GetString(445838));
			this.criteriaCaptionLabel.Location=new System.Drawing.Point(0,0);
			this.criteriaCaptionLabel.Name=ResourceLookup.GetString(445860);
			this.criteriaCaptionLabel.Size=new System.Drawing.Size(297,28);
			this.criteriaCaptionLabel.TabIndex=3;
			this.criteriaCaptionLabel.Text=ResourceLookup.GetString(445876);
			this.criteriaCaptionLabel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.calculationsCaptionLabel.BackColor=System.Drawing.SystemColors.GradientInactiveCaption;
			this.calculationsCaptionLabel.Dock=System.Windows.Forms.DockStyle.Top;
			this.calculationsCaptionLabel.Font=new System.Drawing.Font(ResourceLookup.GetString(445898),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(204)));
			this.calculationsCaptionLabel.ForeColor=System.Drawing.SystemColors.InactiveCaptionText;
			this.helpProvider.SetHelpDescription(this.calculationsCaptionLabel,ResourceLookup.GetString(445914));
			this.helpProvider.SetHelpLink(this.calculationsCaptionLabel,"");
			this.helpProvider.SetHelpTitle(this.calculationsCaptionLabel,ResourceLookup.GetString(446154));
			this.calculationsCaptionLabel.Location=new System.Drawing.Point(0,0);
			this.calculationsCaptionLabel.Name=ResourceLookup.GetString(446190);
			this.calculationsCaptionLabel.Size=new System.Drawing.Size(297,28);
			this.calculationsCaptionLabel.TabIndex=3;
			this.calculationsCaptionLabel.Text=ResourceLookup.GetString(446206);
			this.calculationsCaptionLabel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.warningsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.warningColumn});
			this.warningsListView.Dock=System.Windows.Forms.DockStyle.Bottom;
			this.helpProvider.SetHelpDescription(this.warningsListView,"");
			this.helpProvider.SetHelpLink(this.warningsListView,"");
			this.helpProvider.SetHelpTitle(this.warningsListView,"");
			this.warningsListView.Location=new System.Drawing.Point(0,383);
			this.warningsListView.MultiSelect=false;
			this.warningsListView.Name=ResourceLookup.GetString(446226);
			this.warningsListView.Size=new System.Drawing.Size(490,97);
			this.warningsListView.TabIndex=3;
			this.warningsListView.UseCompatibleStateImageBehavior=false;
			this.warningsListView.View=System.Windows.Forms.View.Details;
			this.warningColumn.Text=ResourceLookup.GetString(446250);
			this.warningColumn.Width=478;
			this.reportCaptionLabel.BackColor=System.Drawing.SystemColors.GradientInactiveCaption;
			this.reportCaptionLabel.Dock=System.Windows.Forms.DockStyle.Top;
			this.reportCaptionLabel.Font=new System.Drawing.Font(ResourceLookup.GetString(446298),9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(204)));
			this.reportCaptionLabel.ForeColor=System.Drawing.SystemColors.InactiveCaptionText;
			this.helpProvider.SetHelpDescription(this.reportCaptionLabel,ResourceLookup.GetString(446314));
			this.helpProvider.SetHelpLink(this.reportCaptionLabel,"");
			this.helpProvider.SetHelpTitle(this.reportCaptionLabel,ResourceLookup.GetString(446404));
			this.reportCaptionLabel.Location=new System.Drawing.Point(0,0);
			this.reportCaptionLabel.Name=ResourceLookup.GetString(446424);
			this.reportCaptionLabel.Size=new System.Drawing.Size(490,28);
			this.reportCaptionLabel.TabIndex=2;
			this.reportCaptionLabel.Text=ResourceLookup.GetString(446440);
			this.reportCaptionLabel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			this.helpProvider.BasePath="";
			this.AutoScaleDimensions=new System.Drawing.SizeF(96F,96F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.mainSplitContainer);
			this.Font=new System.Drawing.Font(ResourceLookup.GetString(446460),9.75F);
			this.helpProvider.SetHelpDescription(this,"");
			this.helpProvider.SetHelpLink(this,"");
			this.helpProvider.SetHelpTitle(this,"");
			this.Name=ResourceLookup.GetString(446476);
			this.Size=new System.Drawing.Size(792,480);
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			this.mainSplitContainer.ResumeLayout(false);
			this.leftSplitContainer.Panel1.ResumeLayout(false);
			this.leftSplitContainer.Panel2.ResumeLayout(false);
			this.leftSplitContainer.ResumeLayout(false);
			this.constructionSplitContainer.Panel2.ResumeLayout(false);
			this.constructionSplitContainer.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Creates the control without calling InitializeComponent and without a report section;
		/// only the two-argument constructor does both.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalculationResultsView()
		{
			Bootstrap.TypeInitializer.Trigger();
		}
		/// <summary>
		/// The view of a document, writing its reports through the given section (nothing created the view before).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalculationResultsView(CalculationDocument document,ReportSectionBase reportSection)
			:base(document)
		{
			Bootstrap.TypeInitializer.Trigger();
			// InitializeComponent must run before FillCalculations, which fills the
			// calculationsListView it creates.
			InitializeComponent();
			this.reportSection=reportSection;
			// The rows of the document's calculations, which RefreshView's statuses and the
			// handlers' Tags index (nothing else fills them).
			FillCalculations();
		}
		/// <summary>
		/// Pairs the view with a document so a list row can produce a result section:
		/// OnItemActivated reads the row's Tag as a calculation index and passes the document's
		/// result and that calculation's limit to the owner's reportSection.
		/// </summary>
		private sealed class SolutionRowHandler
		{
			public CalculationResultsView Owner;
			public CalculationDocument solution;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SolutionRowHandler()
			{ 
				Bootstrap.TypeInitializer.Trigger();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void OnItemActivated(ListViewItem item,ListViewItem.ListViewSubItem subItem)
			{
				Owner.reportSection.WriteResultSection(solution.GetResult(),solution.Calculations.GetCalculation((int)item.Tag).GetLimit());
			}
		}
	}
}
