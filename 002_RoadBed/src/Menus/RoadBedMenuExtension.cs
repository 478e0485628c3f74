/*
 * Adds road-bed calculation and library commands to menus supplied by the base frame editor,
 * choosing the entries by the menu key passed to PrepareMenu. The calculation commands first
 * commit the stored frames. They then copy the layers of the currently viewed group into a list of
 * ConstructionLayer objects and store that list on the general calculation. Next they run a set of
 * calculation keys and send the result to a report writer or to the bitumen selector. The library
 * commands open the shared loadings, reduction factors and materials collections for editing. They
 * refresh a second module and call an overridable update hook only when the dialog reports a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using App.Materials2;
using App.Preferences;
using BitumSelectorUi;
using Documents;
using Editors3;
using LayerSolver;
using LoadingSelection;
using Localization;
using Messages;
using Options.Dialogs;
using ReductionFactorsUi2;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBedReporting;
using SolutionSessions;

namespace Menus
{
	/// <summary>
	/// Menu entries are added on top of those the base editor builds, because base.PrepareMenu runs
	/// before anything is added here.
	/// </summary>
	internal class RoadBedMenuExtension : StoredFrameEditor
	{
		[Obsolete]
		public RoadBedMenuExtension()
		{
		}

		/// <summary>
		/// Passes the calculation document to the base editor; PrepareMenu later reads it back
		/// through GetDocument.
		/// </summary>
		public RoadBedMenuExtension(CalculationDocument document) : base(document)
		{
		}

		/// <summary>
		/// Runs the calculation keys in paramsKeys against the layers of the viewed group, then
		/// reports either the errors or a result section chosen by calcToRun. Nothing happens if
		/// there is no general calculation or the state has no groups.
		/// </summary>
		private void InitializeRoadBedCalculation(SolutionCalculationSession solution, string[] paramsKeys, int calcToRun)
		{
			var generalCalculation = PavementUtilities.GetGeneralCalculation(solution);
			if (generalCalculation != null && solution.GetState().GetGroupCount() > 0)
			{
				// Only the group at the current view position is used, so the result describes
				// whatever construction the user is looking at when they click.
				var frame = solution.GetState().GetGroup(solution.GetViewPosition());
				var layers = new List<ConstructionLayer>();
				for (var i = 0; i < frame.GetCount(); i++)
				{
					var layer = frame.GetItem(i);
					// Each layer is copied into a fresh ConstructionLayer with 0.0 as its last
					// argument, and the items are added in frame order (index 0 first).
					layers.Add(new ConstructionLayer(layer.Material, layer.LayerType, layer.Thickness, layer.Length, 0.0));
				}
				// The layer list is stored before ExecuteCalculations is called, so the general
				// calculation holds the current layers when the keys run.
				generalCalculation.AppendValue("CALCULATIONLAYERS", layers);
				var calcResult = new CalculationResult();
				PavementUtilities.ExecuteCalculations(solution, paramsKeys, calcResult);
				if (calcResult != null)
				{
					if (calcResult.HasErrors)
					{
						// Each error goes on its own line, and all of them appear together in a
						// single message box instead of one box per error.
						var errors = new StringBuilder();
						foreach (var error in calcResult.GetErrors())
							errors.AppendLine(error);
						MessageBoxes.ShowMessageWithOptions(
							errors.ToString(),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
					}
					else
					{
						var report = new ReportWriter();
						// calcToRun picks the section to write. Callers pass distinct single-bit
						// values such as 2, 4, 8 and 512.
						report.WriteResultSection(calcResult, calcToRun);
					}
				}
				else
				{
					MessageBoxes.ShowMessageWithOptions(
						RoadBed.Properties.Resources.sConstructionCalculationFailed,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Does the same layer copy as InitializeRoadBedCalculation with the three TRAFFICLIGHT
		/// keys. On success it opens the bitumen selector with the general calculation and the
		/// result instead of writing a report.
		/// </summary>
		private void InitializeRoadBedCalculationBitum(SolutionCalculationSession solution)
		{
			var generalCalculation = PavementUtilities.GetGeneralCalculation(solution);
			if (generalCalculation != null && solution.GetState().GetGroupCount() > 0)
			{
				var frame = solution.GetState().GetGroup(solution.GetViewPosition());
				var layers = new List<ConstructionLayer>();
				for (var i = 0; i < frame.GetCount(); i++)
				{
					var layer = frame.GetItem(i);
					layers.Add(new ConstructionLayer(layer.Material, layer.LayerType, layer.Thickness, layer.Length, 0.0));
				}
				generalCalculation.AppendValue("CALCULATIONLAYERS", layers);
				var calcResult = new CalculationResult();
				PavementUtilities.ExecuteCalculations(
					solution,
					new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT" },
					calcResult);
				if (calcResult != null)
				{
					if (calcResult.HasErrors)
					{
						var errors = new StringBuilder();
						foreach (var error in calcResult.GetErrors())
							errors.AppendLine(error);
						MessageBoxes.ShowMessageWithOptions(
							errors.ToString(),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
					}
					else
					{
						// The selector is opened with false as its third argument.
						BitumSelectDialog.ShowBitumSelector(generalCalculation, calcResult, false);
					}
				}
				else
				{
					MessageBoxes.ShowMessageWithOptions(
						RoadBed.Properties.Resources.sConstructionCalculationFailed,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// For the log-file key, adds the calculation items when the document is a
		/// SolutionCalculationSession. For the product key, inserts a library submenu. Any other
		/// key keeps only the base menu.
		/// </summary>
		public override void PrepareMenu(string menuKey, ToolStripMenuItem menu)
		{
			base.PrepareMenu(menuKey, menu);
			if (menuKey.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase))
			{
				var solution = GetDocument() as SolutionCalculationSession;

				if (solution != null)
				{
					// Each calculation item follows the same pattern. Clicking it commits the
					// stored frames and stops if the commit fails, then runs its own key list and
					// report value. The Loadings item uses only TPD and ST with report value 2.
					var toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(solution, new[] { "TPD", "ST" }, 2);
					};
					toolStripMenuItem.Tag = menuKey;
					// The construction item runs only the three TRAFFICLIGHT keys. Each item after
					// it adds one more key to those three and uses its own report value, so the
					// values are 4, 8, 16, 32, 512, 64 and 128 in menu order.
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sConstructionMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT" },
								4);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDeflectMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "Deflect" },
								8);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDisplMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "Displ" },
								16);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBendMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "Bend" },
								32);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBendStoneMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "BendBrick" },
								512);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sStaticMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "Static" },
								64);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sFrostMenuItem);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[] { "TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "SolutionFrost" },
								128);
					};
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDraningMenuItem);
					toolStripMenuItem.Click += delegate
					{
						// The drainage item adds PriLayer and four localized strings to the three
						// base keys. Its report value is 256.
						if (CommitStoredFrames())
							InitializeRoadBedCalculation(
								solution,
								new[]
								{
									"TRAFFICLIGHTPA", "TRAFFICLIGHTD", "TRAFFICLIGHTDEFLECT", "PriLayer",
									ResourceLookup.GetString(900866), ResourceLookup.GetString(900910),
									ResourceLookup.GetString(900944), ResourceLookup.GetString(900984)
								},
								256);
					};
					toolStripMenuItem.Tag = menuKey;
					menu.DropDownItems.Add(new ToolStripSeparator());
					// The bitumen selector item sits between separators and uses the dedicated
					// Bitum method instead of a report value.
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBitumSelector);
					toolStripMenuItem.Click += delegate
					{
						if (CommitStoredFrames())
							InitializeRoadBedCalculationBitum(solution);
					};
					toolStripMenuItem.Tag = menuKey;
					menu.DropDownItems.Add(new ToolStripSeparator());
					toolStripMenuItem.Tag = menuKey;
					toolStripMenuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sAdditionalCalculationSettings);
					toolStripMenuItem.Click += delegate
					{
						// Editing the calculation options does not commit frames. The session is
						// invalidated only when the dialog returns true.
						if (CalculationOptionsDialog.EditCalculationOptions(solution))
							solution.Invalidate();
					};
					toolStripMenuItem.Tag = menuKey;
					return;
				}
			}
			else if (menuKey.Equals(UserPreferences.ProductKey, StringComparison.InvariantCultureIgnoreCase))
			{
				// Builds a library submenu with three items. Each item creates its modules on
				// every click, so each dialog sees the collections as the solution currently holds
				// them.
				var toolStripMenuItem = new ToolStripMenuItem(RoadBed.Properties.Resources.sLibraryMenu);
				var toolStripItem = toolStripMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsLibrary);
				toolStripItem.Click += delegate
				{
					var documentSolution = GetDocument().GetSolution();
					var module = documentSolution.CreateModule(ResourceLookup.GetString(291882));
					var backupModule = documentSolution.CreateModule(ResourceLookup.GetString(291902));
					// The first collection is the one being edited and the second comes from the
					// backup module. Only a true result refreshes the backup and calls
					// UpdateLoadings.
					if (LoadingsDialog.Choose(
						    module.GetObject<RoadBedCollection<Loading>>(),
						    backupModule.GetObject<RoadBedCollection<Loading>>()))
					{
						backupModule.Refresh();
						UpdateLoadings();
					}
				};
				toolStripItem = toolStripMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sReductionFactorsLibrary);
				toolStripItem.Click += delegate
				{
					var documentSolution = GetDocument().GetSolution();
					// The main reduction-factors module is looked up with the literal name CL_R,
					// while its backup module name comes from ResourceLookup like the other
					// libraries.
					var factors = documentSolution.CreateModule("CL_R").GetObject<RoadBedCollection<ReductionFactors>>();
					var backupModule = documentSolution.CreateModule(ResourceLookup.GetString(292018));
					if (ReductionFactorsDialog.EditFactors(
						    factors,
						    backupModule.GetObject<RoadBedCollection<ReductionFactors>>()))
					{
						backupModule.Refresh();
						UpdateReductionFactors();
					}
				};
				toolStripItem = toolStripMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sMaterialsLibrary);
				toolStripItem.Click += delegate
				{
					var documentSolution = GetDocument().GetSolution();
					var module = documentSolution.CreateModule(ResourceLookup.GetString(291932));
					var backupModule = documentSolution.CreateModule(ResourceLookup.GetString(291954));
					// Follows the same edit-then-refresh sequence for materials, ending with the
					// UpdateMaterials hook.
					if (MaterialLibraryDialog.ShowMaterialDialog(
						    module.GetObject<RoadBedCollection<Material>>(),
						    backupModule.GetObject<RoadBedCollection<Material>>()))
					{
						backupModule.Refresh();
						UpdateMaterials();
					}
				};
				toolStripMenuItem.Tag = menuKey;
				// Inserts the submenu before the last two existing entries. With fewer than two
				// entries the index is negative and Insert throws ArgumentOutOfRangeException.
				menu.DropDownItems.Insert(menu.DropDownItems.Count - 2, toolStripMenuItem);
			}
		}

		/// <summary>
		/// Each hook here does nothing. Subclasses override them to react after the matching
		/// library dialog has saved changes and the backup module has been refreshed.
		/// </summary>
		protected virtual void UpdateLoadings()
		{
		}

		protected virtual void UpdateMaterials()
		{
		}

		protected virtual void UpdateReductionFactors()
		{
		}
	}
}
