/*
 * Adds calculation and library commands to a stored-frame editor's menus and runs the chosen
 * calculation on the current reinforcement document. PrepareMenu is called per menu name; it fills
 * one menu with calculation items and puts a library submenu at the top of another. A calculation
 * click commits the stored frames first and continues only if that succeeds. RunCalculations then
 * turns the items of the current reinforcement group into construction layers and runs the named
 * calculations. It shows the errors or writes one report section. Library dialogs that return true
 * refresh the edited module and call an overridable Update hook.
 */
namespace Ui.Menus
{
	using System;
	using System.Windows.Forms;
	using Messages;
	using RoadBed.Calculations.Construction;
	using RoadBed.Calculations.General;
	using RoadBed.FoundationClasses;
	using RoadBed.Calculations.Materials;
	using RoadBed.Calculations.Loadings;
	using System.Collections.Generic;
	using RoadBed.Properties;
	using App.Reports4;
	using System.Text;
	using RoadBed.Options;
	using Localization;
	using Documents;
	using ReinforcementDocuments;
	using ReinforcementItems;
	using ReinforcementGroups;
	using App.Preferences;
	using Editors3;
	using LayerSolver;
	using LoadingSelection;
	using ReductionFactorsUi2;
	using App.Materials2;
	using Solutions3;
	
	internal class CalculationMenu : StoredFrameEditor
	{
		[Obsolete]
		public CalculationMenu()
		{
		}
		
		/// <summary>
		/// The document is handed to the StoredFrameEditor base, and GetDocument later returns it
		/// to the menu handlers.
		/// </summary>
		public CalculationMenu(CalculationDocument panel) : base(panel)
		{
		}
		
		/// <summary>
		/// Silently does nothing when there is no general calculation or the document has no
		/// groups. Only the group selected by solution.GetLevel() is used; each of its items
		/// becomes one permeable layer with the item's material, thickness and length, in item
		/// order.
		/// </summary>
		private void RunCalculations(ReinforcementDocument solution, string[] calculationNames, int reportSections)
		{
			GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(solution);
			bool flag = generalCalculation != null && solution.GetGroups().GetCount() > 0;
			if (flag)
			{
				ReinforcementGroup group = solution.GetGroups().GetGroup(solution.GetLevel());
				List<ConstructionLayer> list = new List<ConstructionLayer>();
				for (int i = 0; i < group.GetCount(); i++)
				{
					ReinforcementItem item = group.GetItem(i);
					list.Add(new ConstructionLayer(item.Material, LayerType.Permeable, item.Thickness, item.Length, 0d));
				}
				// The layer list is attached to the general calculation before ExecuteCalculations
				// runs, so the calculations work on the current group's items.
				generalCalculation.AppendValue(ResourceLookup.lty(460866), list);
				CalculationResult calcResult = new CalculationResult();
				PavementUtilities.ExecuteCalculations(solution, calculationNames, calcResult);
				bool flag2 = calcResult == null;
				if (flag2)
				{
					MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// Errors are joined one per line into a single message box, and no report
					// section is written in that case.
					bool hasErrors = calcResult.HasErrors;
					if (hasErrors)
					{
						StringBuilder stringBuilder = new StringBuilder();
						foreach (string value in calcResult.GetErrors())
						{
							stringBuilder.AppendLine(value);
						}
						MessageBoxes.ShowMessageWithOptions(stringBuilder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						// reportSections picks which section the writer produces; the menu items
						// pass the distinct powers of two 2, 4, 8 and 16.
						new CalculationReportWriter().WriteResultSection(calcResult, reportSections);
					}
				}
			}
		}
		
		public override void PrepareMenu(string name, ToolStripMenuItem mainMenu)
		{
			// The base menu items are added first, and the items below are appended after them.
			base.PrepareMenu(name, mainMenu);
			// Matching ignores case and culture, so a differently cased menu name still gets these
			// items.
			bool flag = name.Equals(UserPreferences.LogFileName, System.StringComparison.InvariantCultureIgnoreCase);
			if (flag)
			{
				// When the document is not a ReinforcementDocument, no calculation items are added
				// at all.
				ReinforcementDocument solution = GetDocument() as ReinforcementDocument;
				bool flag2 = solution != null;
				if (flag2)
				{
					ToolStripItem toolStripItem = mainMenu.DropDownItems.Add(Resources.sLoadingsMenuItem);
					
					// The handler captures the solution found while the menu is built. A click
					// runs nothing unless CommitStoredFrames returns true, so pending frame edits
					// are saved before the calculation reads the document.
					toolStripItem.Click += delegate(object s, System.EventArgs e)
					{
						bool flag1 = CommitStoredFrames();
						if (flag1)
						{
							RunCalculations(solution, new string[]
							{
								ResourceLookup.lty(902728),
								ResourceLookup.lty(902770)
							}, 2);
						}
					};
					// Each added item is tagged with the menu name it was built for.
					toolStripItem.Tag = name;
					toolStripItem = mainMenu.DropDownItems.Add(Resources.sConstructionMenuItem);
					
					toolStripItem.Click += delegate(object s, System.EventArgs e)
					{
						bool flag3 = CommitStoredFrames();
						if (flag3)
						{
							RunCalculations(solution, new string[]
							{
								ResourceLookup.lty(902812),
								ResourceLookup.lty(902854),
								ResourceLookup.lty(902896)
							}, 4);
						}
					};
					toolStripItem.Tag = name;
					toolStripItem = mainMenu.DropDownItems.Add(Resources.sTrafficLimitationMenuItem);
					
					toolStripItem.Click += delegate(object s, System.EventArgs e)
					{
						bool flag5 = CommitStoredFrames();
						if (flag5)
						{
							RunCalculations(solution, new string[]
							{
								ResourceLookup.lty(902948),
								ResourceLookup.lty(902990),
								ResourceLookup.lty(903032),
								ResourceLookup.lty(903084)
							}, 8);
						}
					};
					toolStripItem.Tag = name;
					toolStripItem = mainMenu.DropDownItems.Add(Resources.sLayersReinforcementMenuItem);
					
					toolStripItem.Click += delegate(object s, System.EventArgs e)
					{
						bool flag6 = CommitStoredFrames();
						if (flag6)
						{
							RunCalculations(solution, new string[]
							{
								ResourceLookup.lty(903126),
								ResourceLookup.lty(903168),
								ResourceLookup.lty(903210),
								ResourceLookup.lty(903262)
							}, 16);
						}
					};
					mainMenu.DropDownItems.Add(new ToolStripSeparator());
					// The settings item commits no frames and runs nothing. It only invalidates
					// the solution when the dialog reports a change.
					toolStripItem = mainMenu.DropDownItems.Add(Resources.sAdditionalCalculationSettings);
					
					toolStripItem.Click += delegate(object s, System.EventArgs e)
					{
						bool flag8 = SimpleOptionsDialog.EditCalculation(solution);
						if (flag8)
						{
							solution.Invalidate();
						}
					};
					toolStripItem.Tag = name;
					return;
				}
				return;
			}
			else
			{
				bool flag9 = name.Equals(UserPreferences.ProductKey, System.StringComparison.InvariantCultureIgnoreCase);
				if (flag9)
				{
					// Unlike the calculation items, these handlers call GetDocument() on each
					// click, so they use whichever solution is current at that moment.
					ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(Resources.sLibraryMenu);
					toolStripMenuItem.DropDownItems.Add(Resources.sLoadingsLibrary).Click += delegate(object s, EventArgs e)
					{
						SolutionBase source = GetDocument().GetSolution();
						SolutionBase.SolutionModule soloadings = source.CreateModule(ResourceLookup.lty(460962));
						SolutionBase.SolutionModule soloadings2 = source.CreateModule(ResourceLookup.lty(460982));
						bool flag10 = !LoadingsDialog.Choose(soloadings.GetObject<RoadBedCollection<Loading>>(), soloadings2.GetObject<RoadBedCollection<Loading>>());
						if (!flag10)
						{
							// Only the second module is refreshed after a confirmed dialog, and
							// then the matching hook runs.
							soloadings2.Refresh();
							UpdateLoadings();
						}
					};
					toolStripMenuItem.DropDownItems.Add(Resources.sReductionFactorsLibrary).Click += delegate(object s, EventArgs e)
					{
						SolutionBase source2 = GetDocument().GetSolution();
						SolutionBase.SolutionModule soloadings = source2.CreateModule(ResourceLookup.lty(461012));
						SolutionBase.SolutionModule soloadings2 = source2.CreateModule(ResourceLookup.lty(461044));
						bool flag11 = !ReductionFactorsDialog.EditFactors(soloadings.GetObject<RoadBedCollection<ReductionFactors>>(), soloadings2.GetObject<RoadBedCollection<ReductionFactors>>());
						if (!flag11)
						{
							soloadings2.Refresh();
							UpdateReductionFactors();
						}
					};
					toolStripMenuItem.DropDownItems.Add(Resources.sMaterialsLibrary).Click += delegate(object s, EventArgs e)
					{
						SolutionBase source3 = GetDocument().GetSolution();
						SolutionBase.SolutionModule soloadings = source3.CreateModule(ResourceLookup.lty(460908));
						SolutionBase.SolutionModule soloadings2 = source3.CreateModule(ResourceLookup.lty(460930));
						bool flag12 = !MaterialLibraryDialog.ShowMaterialDialog(soloadings.GetObject<RoadBedCollection<Material>>(), soloadings2.GetObject<RoadBedCollection<Material>>());
						if (!flag12)
						{
							soloadings2.Refresh();
							UpdateMaterials();
						}
					};
					toolStripMenuItem.Tag = name;
					// Inserting at index 0 places the library submenu above every item the base
					// call added.
					mainMenu.DropDownItems.Insert(0, toolStripMenuItem);
				}
				return;
			}
		}
		
		/// <summary>
		/// These hooks do nothing here. A derived editor overrides them to react after a library
		/// dialog changes loadings, materials or reduction factors.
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
