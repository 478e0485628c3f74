/*
 * Hosts a calculation session's construction editor and results view under a toolbar that opens
 * general, loading and drainage dialogs, builds three kinds of report and triggers saving. Each
 * toolbar action first fetches the current document as a CalculationSession and does nothing if it
 * is not one; the drawing report is the exception. After a confirmed edit dialog, the session is
 * invalidated and both views are brought up to date. The modified flag and the list of stored
 * frames combine this form's own state with the construction editor's.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using App.Dialogs4;
using App.Preferences;
using CalculationSessions2;
using ConstructionEditing;
using Dialogs.Templates;
using Documents;
using dp;
using DrawingPreview;
using Forms;
using LoadingEditors2;
using Localization;
using MainShell;
using Messages;
using ReportSections;
using RoadBed.FoundationClasses;
using RoadBed.Menus;
using RoadBed.OptionsDialogs;
using RoadBed.Panels;
using RoadBed.Properties;
using RoadBedCalculationReports;
using RoadBedViews;

namespace FrameViews
{
	internal partial class FrameDocumentForm : RoadBedMenuPlugin
	{
		/// <summary>
		/// Shared by Activate, the dialog handlers, CommitStoredFrames, Modified and
		/// GetStoredFrames, so it must be assigned before any of them runs.
		/// </summary>
		private ConstructionEditorForm _constructionEditor;

		private CalculationResultsView _resultsView;

		private ReportSectionBase _reportSection;

		private IContainer components;

		private ToolStrip _toolbar;

		private Label _toolbarLabel;

		private SplitContainer _splitContainer;

		private ToolStripButton _generalButton;

		private ToolStripButton _loadFrameButton;

		private ToolStripButton _drainageFrameButton;

		private ToolStripSeparator _toolStripSeparator1;

		private ToolStripButton _simpleReportButton;

		private ToolStripButton _templateReportButton;

		private ToolStripButton _saveButton;

		private ToolStripSeparator _toolStripSeparator2;

		private HelpTooltips.HelpProvider _helpProvider;

		private ToolStripButton _drawingReportButton;

		/// <summary>
		/// Event handler that brings the construction editor up to date, matching the refresh step
		/// the dialog handlers perform.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshEditor(object sender, EventArgs e)
		{
			_constructionEditor.Activate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshResults(object sender, EventArgs e)
		{
			_resultsView.RefreshView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _generalButton_Click(object sender, EventArgs e)
		{
			CalculationSession session = GetDocument() as CalculationSession;
			// Only a confirmed dialog leads to invalidation and refresh; cancelling, or a document
			// that is not a CalculationSession, leaves the session and views untouched.
			if (session != null && HostDialog.ShowHostedDialog(Resources.sGeneralFrame, new LoadingsPage(session)))
			{
				session.Invalidate();
				_constructionEditor.Activate();
				_resultsView.RefreshView();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Activate()
		{
			base.Activate();
			_constructionEditor.Activate();
			_resultsView.RefreshView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _loadFrameButton_Click(object sender, EventArgs e)
		{
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null && HostDialog.ShowHostedDialog(Resources.sLoadingsFrame, new LoadingsEditor(session)))
			{
				session.Invalidate();
				_constructionEditor.Activate();
				_resultsView.RefreshView();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _drainageFrameButton_Click(object sender, EventArgs e)
		{
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null && HostDialog.ShowHostedDialog(Resources.sDrainageFrame, new GeneralParametersPanel(session)))
			{
				session.Invalidate();
				_constructionEditor.Activate();
				_resultsView.RefreshView();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _simpleReportButton_Click(object sender, EventArgs e)
		{
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null)
			{
				// The current result is written with the constant 65535 as its second argument.
				_reportSection.WriteResultSection(session.GetResult(), 65535);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _templateReportButton_Click(object sender, EventArgs e)
		{
			// The template report is refused with a message when the heartbeat check fails, before
			// the document is even looked at.
			if (!UserPreferences.Instance.TryHeartbeat())
			{
				MessageBoxes.ShowMessage(Resources.sHaspNotFound);
				return;
			}
			CalculationSession session = GetDocument() as CalculationSession;
			// Only when this call returns true are the template, output path and open-after flag
			// used; the report is built from the session's current result.
			if (session != null && TemplateManagerDialog.RejectInDemoMode(session.GetSolution(), out var openAfter, out var template, out var path))
			{
				CalculationReport report = new CalculationReport(session.GetResult());
				try
				{
					report.Execute(template, path);
					if (openAfter)
					{
						Process.Start(path);
					}
				}
				catch (Exception exception)
				{
					// Failures from either Execute or opening the generated file end up here and
					// are reported in a message box instead of propagating.
					MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, exception.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _saveButton_Click(object sender, EventArgs e)
		{
			// Saving is delegated to the main window's save menu item; if the parent is not a
			// MainForm, the click does nothing.
			MainForm mainForm = ParentForm as MainForm;
			if (mainForm != null)
			{
				mainForm.saveMenuItem.PerformClick();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CommitStoredFrames()
		{
			return _constructionEditor.Commit();
		}

		public override bool Modified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reports a change if either the editor or the base form is modified, while the
				// setter writes the same value to both, so clearing it resets the editor too.
				return _constructionEditor.Modified || base.Modified;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Modified = value;
				_constructionEditor.Modified = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _drawingReportButton_Click(object sender, EventArgs e)
		{
			CalculationResult result = GetDocument().GetResult();
			// The result is read from any document type, but the preview opens only when it has no
			// errors and the document is a CalculationSession, labelled with the name of the group
			// at the session's view position.
			if (!result.HasErrors && GetDocument() is CalculationSession session)
			{
				DrawingPreviewForm.ShowExportUnavailable(result, session.GetState().GetGroup(session.GetViewPosition()).GetName());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
		{
			// Base frames come first, then the construction editor, which is skipped only when a
			// non-null match rejects it.
			foreach (ManagedForm frame in base.GetStoredFrames(match))
			{
				yield return frame;
			}
			if (match != null && !match(_constructionEditor))
			{
				yield break;
			}
			yield return _constructionEditor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Only designer components are released here; the remaining cleanup is left to the
			// base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls are added fill-first, so the toolbar and the top-docked label claim space first
		/// and the split container fills the remainder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			_toolbar = new ToolStrip();
			_saveButton = new ToolStripButton();
			_toolStripSeparator2 = new ToolStripSeparator();
			_generalButton = new ToolStripButton();
			_loadFrameButton = new ToolStripButton();
			_drainageFrameButton = new ToolStripButton();
			_toolStripSeparator1 = new ToolStripSeparator();
			_simpleReportButton = new ToolStripButton();
			_templateReportButton = new ToolStripButton();
			_drawingReportButton = new ToolStripButton();
			_toolbarLabel = new Label();
			_splitContainer = new SplitContainer();
			_helpProvider = new HelpTooltips.HelpProvider();
			_toolbar.SuspendLayout();
			_splitContainer.SuspendLayout();
			SuspendLayout();
			_helpProvider.SetHelpDescription(_toolbar, "");
			_helpProvider.SetHelpLink(_toolbar, "");
			_helpProvider.SetHelpTitle(_toolbar, "");
			_toolbar.Items.AddRange(new ToolStripItem[9] { _saveButton, _toolStripSeparator2, _generalButton, _loadFrameButton, _drainageFrameButton, _toolStripSeparator1, _simpleReportButton, _templateReportButton, _drawingReportButton });
			_toolbar.Location = new Point(0, 0);
			_toolbar.Name = ResourceLookup.GetString(251684);
			_toolbar.ShowItemToolTips = false;
			_toolbar.Size = new Size(449, 43);
			_toolbar.TabIndex = 9;
			_toolbar.Text = ResourceLookup.GetString(251706);
			_saveButton.AutoSize = false;
			_saveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_saveButton, ResourceLookup.GetString(251730));
			_helpProvider.SetHelpLink(_saveButton, "");
			_helpProvider.SetHelpTitle(_saveButton, ResourceLookup.GetString(251798));
			_saveButton.Image = Resources.save_big;
			_saveButton.ImageScaling = ToolStripItemImageScaling.None;
			_saveButton.ImageTransparentColor = Color.Magenta;
			_saveButton.Name = ResourceLookup.GetString(251820);
			_saveButton.Size = new Size(40, 40);
			_saveButton.Text = ResourceLookup.GetString(251838);
			_saveButton.Click += _saveButton_Click;
			_helpProvider.SetHelpDescription(_toolStripSeparator2, "");
			_helpProvider.SetHelpLink(_toolStripSeparator2, "");
			_helpProvider.SetHelpTitle(_toolStripSeparator2, "");
			_toolStripSeparator2.Name = ResourceLookup.GetString(251866);
			_toolStripSeparator2.Size = new Size(6, 43);
			_generalButton.AutoSize = false;
			_generalButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_generalButton, ResourceLookup.GetString(251908));
			_helpProvider.SetHelpLink(_generalButton, "");
			_helpProvider.SetHelpTitle(_generalButton, ResourceLookup.GetString(251954));
			_generalButton.Image = Resources.common_data;
			_generalButton.ImageScaling = ToolStripItemImageScaling.None;
			_generalButton.ImageTransparentColor = Color.Magenta;
			_generalButton.Name = ResourceLookup.GetString(251982);
			_generalButton.Size = new Size(40, 40);
			_generalButton.Text = ResourceLookup.GetString(252014);
			_generalButton.Click += _generalButton_Click;
			_loadFrameButton.AutoSize = false;
			_loadFrameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_loadFrameButton, ResourceLookup.GetString(252048));
			_helpProvider.SetHelpLink(_loadFrameButton, "");
			_helpProvider.SetHelpTitle(_loadFrameButton, ResourceLookup.GetString(252106));
			_loadFrameButton.Image = Resources.load;
			_loadFrameButton.ImageScaling = ToolStripItemImageScaling.None;
			_loadFrameButton.ImageTransparentColor = Color.Magenta;
			_loadFrameButton.Name = ResourceLookup.GetString(252126);
			_loadFrameButton.Size = new Size(40, 40);
			_loadFrameButton.Text = ResourceLookup.GetString(252158);
			_loadFrameButton.Click += _loadFrameButton_Click;
			_drainageFrameButton.AutoSize = false;
			_drainageFrameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_drainageFrameButton, ResourceLookup.GetString(252184));
			_helpProvider.SetHelpLink(_drainageFrameButton, "");
			_helpProvider.SetHelpTitle(_drainageFrameButton, ResourceLookup.GetString(252242));
			_drainageFrameButton.Image = Resources.demoisturing;
			_drainageFrameButton.ImageScaling = ToolStripItemImageScaling.None;
			_drainageFrameButton.ImageTransparentColor = Color.Magenta;
			_drainageFrameButton.Name = ResourceLookup.GetString(252262);
			_drainageFrameButton.Size = new Size(40, 40);
			_drainageFrameButton.Text = ResourceLookup.GetString(252294);
			_drainageFrameButton.Click += _drainageFrameButton_Click;
			_helpProvider.SetHelpDescription(_toolStripSeparator1, "");
			_helpProvider.SetHelpLink(_toolStripSeparator1, "");
			_helpProvider.SetHelpTitle(_toolStripSeparator1, "");
			_toolStripSeparator1.Name = ResourceLookup.GetString(252320);
			_toolStripSeparator1.Size = new Size(6, 43);
			_simpleReportButton.AutoSize = false;
			_simpleReportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_simpleReportButton, ResourceLookup.GetString(252362));
			_helpProvider.SetHelpLink(_simpleReportButton, "");
			_helpProvider.SetHelpTitle(_simpleReportButton, ResourceLookup.GetString(252438));
			_simpleReportButton.Image = Resources.simple_report;
			_simpleReportButton.ImageScaling = ToolStripItemImageScaling.None;
			_simpleReportButton.ImageTransparentColor = Color.Magenta;
			_simpleReportButton.Name = ResourceLookup.GetString(252454);
			_simpleReportButton.Size = new Size(40, 40);
			_simpleReportButton.Text = ResourceLookup.GetString(252488);
			_simpleReportButton.Click += _simpleReportButton_Click;
			_templateReportButton.AutoSize = false;
			_templateReportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_templateReportButton, ResourceLookup.GetString(252524));
			_helpProvider.SetHelpLink(_templateReportButton, "");
			_helpProvider.SetHelpTitle(_templateReportButton, ResourceLookup.GetString(252576));
			_templateReportButton.Image = Resources.template_report;
			_templateReportButton.ImageScaling = ToolStripItemImageScaling.None;
			_templateReportButton.ImageTransparentColor = Color.Magenta;
			_templateReportButton.Name = ResourceLookup.GetString(252592);
			_templateReportButton.Size = new Size(40, 40);
			_templateReportButton.Text = ResourceLookup.GetString(252630);
			_templateReportButton.Click += _templateReportButton_Click;
			_drawingReportButton.AutoSize = false;
			_drawingReportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			_helpProvider.SetHelpDescription(_drawingReportButton, ResourceLookup.GetString(252672));
			_helpProvider.SetHelpLink(_drawingReportButton, "");
			_helpProvider.SetHelpTitle(_drawingReportButton, ResourceLookup.GetString(252704));
			_drawingReportButton.Image = Resources.big_drawing_report;
			_drawingReportButton.ImageScaling = ToolStripItemImageScaling.None;
			_drawingReportButton.ImageTransparentColor = Color.Magenta;
			_drawingReportButton.Name = ResourceLookup.GetString(252720);
			_drawingReportButton.Size = new Size(40, 40);
			_drawingReportButton.Text = ResourceLookup.GetString(252756);
			_drawingReportButton.Click += _drawingReportButton_Click;
			_toolbarLabel.BackColor = SystemColors.GradientInactiveCaption;
			_toolbarLabel.Dock = DockStyle.Top;
			_toolbarLabel.Font = new Font(ResourceLookup.GetString(252792), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
			_toolbarLabel.ForeColor = SystemColors.InactiveCaptionText;
			_helpProvider.SetHelpDescription(_toolbarLabel, ResourceLookup.GetString(252808));
			_helpProvider.SetHelpLink(_toolbarLabel, "");
			_helpProvider.SetHelpTitle(_toolbarLabel, ResourceLookup.GetString(252894));
			_toolbarLabel.Location = new Point(0, 43);
			_toolbarLabel.Name = ResourceLookup.GetString(252920);
			_toolbarLabel.Size = new Size(449, 28);
			_toolbarLabel.TabIndex = 2;
			_toolbarLabel.Text = ResourceLookup.GetString(252936);
			_toolbarLabel.TextAlign = ContentAlignment.MiddleCenter;
			_splitContainer.Dock = DockStyle.Fill;
			_helpProvider.SetHelpDescription(_splitContainer, "");
			_helpProvider.SetHelpLink(_splitContainer, "");
			_helpProvider.SetHelpTitle(_splitContainer, "");
			_splitContainer.Location = new Point(0, 71);
			_splitContainer.Margin = new Padding(3, 4, 3, 4);
			_splitContainer.Name = ResourceLookup.GetString(252994);
			_splitContainer.Orientation = Orientation.Horizontal;
			_helpProvider.SetHelpDescription(_splitContainer.Panel1, "");
			_helpProvider.SetHelpLink(_splitContainer.Panel1, "");
			_helpProvider.SetHelpTitle(_splitContainer.Panel1, "");
			_helpProvider.SetHelpDescription(_splitContainer.Panel2, "");
			_helpProvider.SetHelpLink(_splitContainer.Panel2, "");
			_helpProvider.SetHelpTitle(_splitContainer.Panel2, "");
			_splitContainer.Size = new Size(449, 343);
			_splitContainer.SplitterDistance = 187;
			_splitContainer.SplitterWidth = 5;
			_splitContainer.TabIndex = 8;
			_helpProvider.BasePath = "";
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(_splitContainer);
			Controls.Add(_toolbarLabel);
			Controls.Add(_toolbar);
			Font = new Font(ResourceLookup.GetString(253028), 9.75f);
			_helpProvider.SetHelpDescription(this, "");
			_helpProvider.SetHelpLink(this, "");
			_helpProvider.SetHelpTitle(this, "");
			Name = ResourceLookup.GetString(253044);
			_toolbar.ResumeLayout(performLayout: false);
			_toolbar.PerformLayout();
			_splitContainer.ResumeLayout(performLayout: false);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void EditCalculationOptions(CalculationDocument document)
		{
			// The cast throws if the document is not a CalculationSession.
			CalculationOptionsDialog.EditOptions((CalculationSession)document);
		}
	}
}
