/*
 * Hosts a tab panel inside a stored-frame editor and adds a comparison calculation to one menu.
 * Frame lifecycle calls (activation, enumeration, init, commit and the Modified flag) go to the
 * base editor and to tabHost, so the tab frames act as the editor's own. The menu item commits all
 * frames, runs two named calculations on the comparison document and shows either the collected
 * errors or a report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using App.Preferences;
using App.TabControls;
using CalculationReports;
using Comparison;
using Editors3;
using Forms;
using LayerSolver;
using Localization;
using Messages;

using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;

namespace CalculationViews3
{
	internal partial class CalculationTabs : StoredFrameEditor
	{
		/// <summary>
		/// Owns the tabbed frames; every override below reaches it, and OnTabHostDisposed disposes
		/// it and sets it to null.
		/// </summary>
		private TabPanelHost tabHost;
		private System.ComponentModel.IContainer components;
		private TabControl tabControl;

		[Obsolete]
		public CalculationTabs()
		{
			components = null;
			InitializeComponent();
		}

		private void RunComparison(string[] calculationNames, int detailLevel)
		{
			ComparisonDocument document = GetDocument() as ComparisonDocument;
			// Does nothing when the document is not a comparison document or has no general
			// calculation.
			if (document == null)
			{
				return;
			}

			GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(document);
			if (generalCalculation == null)
			{
				return;
			}

			CalculationResult calculationResult = new CalculationResult();
			PavementUtilities.ExecuteCalculations(document, calculationNames, calculationResult);

			// Errors are joined one per line into a single message box, and no report is shown for
			// that run.
			if (calculationResult.HasErrors)
			{
				StringBuilder builder = new StringBuilder();
				foreach (string row in calculationResult.GetErrors())
				{
					builder.AppendLine(row);
				}

				MessageBoxes.ShowMessageWithOptions(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				CalculationReportWriter.ShowReport(calculationResult, detailLevel);
			}
		}

		public override void PrepareMenu(string menuName, ToolStripMenuItem menuItem)
		{
			base.PrepareMenu(menuName, menuItem);

			// The item is added only to the menu whose name matches the log file name preference,
			// compared case-insensitively, and the menu name is kept in Tag.
			if (menuName.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase))
			{
				ToolStripItem item = menuItem.DropDownItems.Add(RoadBed.Properties.Resources.sComparsionCalculationMenuItem);
				item.Click += new EventHandler(OnComparisonCalculationClick);
				item.Tag = menuName;
			}
		}

		public override void Activate()
		{
			base.Activate();
			tabHost.SelectFirstTab();
		}

		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
		{
			foreach (ManagedForm frame in base.GetStoredFrames(match))
			{
				yield return frame;
			}

			foreach (ManagedForm frame in tabHost.EnumerateMatching(match))
			{
				yield return frame;
			}
		}

		public override void ActivateStoredFrame(ManagedForm frame)
		{
			base.ActivateStoredFrame(frame);
			tabHost.SelectTabContaining(frame);
		}

		public override void InitStoredFrames()
		{
			base.InitStoredFrames();
			tabHost.InitializeAll();
		}

		public override bool CommitStoredFrames()
		{
			// Tabs are validated first; if one fails, short-circuiting skips the base commit and
			// false is returned.
			return tabHost.ValidateAll() && base.CommitStoredFrames();
		}

		public override bool Modified
		{
			get
			{
				// Incomplete tab controls count as unsaved changes even when the base flag is
				// clear.
				return base.Modified || tabHost.HasIncompleteControl();
			}
			set
			{
				base.Modified = value;
				tabHost.PropagateFlag(value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tabControl = new TabControl();
			this.SuspendLayout();
			tabControl.Dock = DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(0, 0);
			tabControl.Name = ResourceLookup.lty(393596);
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size(449, 414);
			tabControl.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(tabControl);
			this.Name = ResourceLookup.lty(393630);
			this.ResumeLayout(false);
		}

		private void OnComparisonCalculationClick(object sender, EventArgs e)
		{
			// The calculation runs only after a successful commit, so it works on the edited
			// values.
			if (CommitStoredFrames())
			{
				RunComparison(new string[] { ResourceLookup.lty(393684), ResourceLookup.lty(393726) }, 65535);
			}
		}

		private void OnTabHostDisposed(object sender, EventArgs e)
		{
			tabHost.Dispose();
			tabHost = null;
		}
	}
}
