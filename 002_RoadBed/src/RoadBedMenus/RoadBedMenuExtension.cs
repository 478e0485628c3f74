/*
 * Adds road-bed calculation commands and library editors to an editor's menus. PrepareMenu checks
 * which menu it is filling. For one menu it adds seven calculation items, a separator and a
 * settings item; for another it inserts a library submenu. Each calculation item commits the
 * stored frames first and then runs PerformCalculation with its own list of calculation names and
 * a single-bit report mask. Each library item opens a dialog over a stored collection and a
 * working collection taken from solution modules, then refreshes the working module and calls an
 * overridable Update hook.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Materials2;
using App.Preferences;
using CalculationSolutions;
using Documents;
using Editors3;
using LayerSolver;
using LoadingSelection;
using Messages;
using ReductionFactorsUi2;
using ReinforcementGroups;
using ReinforcementItems;
using RoadBed.Calculations.Constants;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Reporting;
using Solutions3;
using global::Options.Dialogs;

namespace RoadBedMenus
{
	class RoadBedMenuExtension : StoredFrameEditor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public RoadBedMenuExtension() { }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoadBedMenuExtension(CalculationDocument component)
			: base(component) { }

		/// <summary>
		/// Runs the named calculations on the selected parameter group and reports the result. When
		/// the solution has no general calculation or no parameter groups, the method returns
		/// without running anything and without showing a message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void PerformCalculation(CalculationSolution solution, string[] names, int calculationMask)
		{
			GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
			if (calculation != null && solution.GetParameters().GetCount() > 0)
			{
				ReinforcementGroup layers = solution.GetParameters().GetGroup(solution.GetSelectedCalculation());
				// Each item of the selected group becomes one ConstructionLayer that copies
				// material, layer type, thickness and length, with 0 as the last argument. An
				// empty group gives an empty list, and that list is still appended.
				var constructionLayers = new List<ConstructionLayer>();
				for (int i = 0; i < layers.GetCount(); i++)
				{
					ReinforcementItem layer = layers.GetItem(i);
					constructionLayers.Add(new ConstructionLayer(layer.Material, layer.LayerType, layer.Thickness, layer.Length, 0));
				}
				// The layers are stored on the calculation before ExecuteCalculations runs, so the
				// calculations work on the current layer set.
				calculation.AppendValue(KeyString.ConstructionOnIndicatorLayersKey, constructionLayers);

				var results = new CalculationResult();
				// ExecuteCalculations fills the results object passed in rather than returning a
				// new one.
				PavementUtilities.ExecuteCalculations(solution, names, results);
				if (results == null)
				{
					MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// All error strings are joined one per line into a single message box, and no
				// report is written. For example, two errors give a two-line message.
				if (results.HasErrors)
				{
					System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
					foreach (var error in results.GetErrors())
					{
						stringBuilder.AppendLine(error);
					}
					MessageBoxes.ShowMessageWithOptions(stringBuilder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Only an error-free run reaches this point. The mask chooses which result section
				// is written, for example 0x00000004 from the construction item.
				CalculationReportWriter writer = new CalculationReportWriter();
				writer.WriteResultSection(results, calculationMask);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void PrepareMenu(string namespaceName, ToolStripMenuItem menu)
		{
			base.PrepareMenu(namespaceName, menu);
			ToolStripItem subMenuItem;
			// The menu is identified by comparing its namespace name with a preferences value,
			// ignoring case.
			if (namespaceName.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase))
			{
				EventHandler calculateLoading = null, calculateConstruction = null, calculateDeform = null, calculateFrost = null, calculateDraining = null, calculateRutting = null, calculateWear = null, showCalculationSettings = null;

				// Calculation items are added only when the editor's document is a
				// CalculationSolution. The handlers below capture this solution.
				CalculationSolution solution = GetDocument() as CalculationSolution;
				if (solution != null)
				{
					subMenuItem = menu.DropDownItems.Add(Resources.sLoadingsMenuItem);
					// Each handler local starts as null, so the ?? always creates a new delegate
					// and stores it here.
					subMenuItem.Click += calculateLoading ?? (calculateLoading = delegate
					{
						// CommitStoredFrames runs first so that pending frame edits are saved. If
						// it returns false, the calculation is skipped.
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyEvaluateLoadingsInformation, Constants.KeyEvaluateLoadingsReports }, 0x00000002);
						}
					});
					// Each added item is tagged with the namespace name it was built for.
					subMenuItem.Tag = namespaceName;
					
					subMenuItem = menu.DropDownItems.Add(Resources.sConstructionMenuItem);
					subMenuItem.Click += calculateConstruction ?? (calculateConstruction = delegate
					{
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyConstructionInformation,
							                                            Constants.KeyConstructionGraphics,
							                                            Constants.KeyConstructionTexts }, 0x00000004);
						}
					});

					subMenuItem.Tag = namespaceName;
					subMenuItem = menu.DropDownItems.Add(Resources.sDeformMenuItem);
					subMenuItem.Click += calculateDeform ?? (calculateDeform = delegate
					{
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyDeformInformation,
							                                            Constants.KeyDeformGraphics,
							                                            Constants.KeyDeformTexts,
							                                            Constants.KeyDeformReports }, 0x00000008);
						}
					});
					
					subMenuItem.Tag = namespaceName;
					subMenuItem = menu.DropDownItems.Add(Resources.sFrostMenuItem);
					subMenuItem.Click += calculateFrost ?? (calculateFrost = delegate
					{
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyFrostInformation,
							                                            Constants.KeyFrostGraphics,
							                                            Constants.KeyFrostTexts,
							                                            Constants.KeyFrostReports }, 0x00000080);
						}
					});
					
					subMenuItem.Tag = namespaceName;
					subMenuItem = menu.DropDownItems.Add(Resources.sDraningMenuItem);
					subMenuItem.Click += calculateDraining ?? (calculateDraining = delegate
					{
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyDrainingInformation,
							                                            Constants.KeyDrainingGraphics,
							                                            Constants.KeyDrainingTexts,
							                                            Constants.KeyDrainingDetails,
							                                            Constants.KeyDrainingTables,
							                                            Constants.KeyDrainingSchemes,
							                                            Constants.KeyDrainingReports }, 0x00000100);
						}
					});

					subMenuItem.Tag = namespaceName;
					subMenuItem = menu.DropDownItems.Add(Resources.sRuttingMenuItem);
					subMenuItem.Click += calculateRutting ?? (calculateRutting = delegate
					{
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyRuttingInformation,
							                                            Constants.KeyRuttingGraphics,
							                                            Constants.KeyRuttingTexts,
							                                            Constants.KeyRuttingReports }, 0x00000010);
						}
					});
					
					subMenuItem.Tag = namespaceName;
					subMenuItem = menu.DropDownItems.Add(Resources.sWearMenuItem);
					subMenuItem.Click += calculateWear ?? (calculateWear = delegate
					{
						if (CommitStoredFrames())
						{
							PerformCalculation(solution, new string[] { Constants.KeyWearInformation,
							                                            Constants.KeyWearGraphics,
							                                            Constants.KeyWearTexts,
							                                            Constants.KeyWearReports }, 0x00000020);
						}
					});
					
					// The separator is added before the wear item's Tag is set; subMenuItem still
					// refers to the wear item at this point.
					menu.DropDownItems.Add(new ToolStripSeparator());
					
					subMenuItem.Tag = namespaceName;
					subMenuItem = menu.DropDownItems.Add(Resources.sAdditionalCalculationSettings);
					subMenuItem.Click += showCalculationSettings ?? (showCalculationSettings = delegate
					{
						// The solution is invalidated only when the options dialog returns true.
						if (CalculationOptionsDialog.EditCalculationOptions(solution))
						{
							solution.Invalidate();
						}
					});
					subMenuItem.Tag = namespaceName;
				}
			}
			else if (namespaceName.Equals(UserPreferences.ProductKey, StringComparison.InvariantCultureIgnoreCase))
			{
				var roadbedLibraryMenu = new ToolStripMenuItem(Resources.sLibraryMenu);
				subMenuItem = roadbedLibraryMenu.DropDownItems.Add(Resources.sLoadingsLibrary);
				subMenuItem.Click += RoadBedCommand3_Click;
				subMenuItem = roadbedLibraryMenu.DropDownItems.Add(Resources.sReductionFactorsLibrary);
				subMenuItem.Click += RoadBedCommand3_Click5;
				subMenuItem = roadbedLibraryMenu.DropDownItems.Add(Resources.sMaterialsLibrary);
				subMenuItem.Click += RoadBedCommand3_Click2;
				roadbedLibraryMenu.Tag = namespaceName;
				// The library submenu goes before the last two existing entries, so the menu must
				// already hold at least two items or the index is negative.
				menu.DropDownItems.Insert(menu.DropDownItems.Count - 2, roadbedLibraryMenu);
			}
		}

		/// <summary>
		/// Empty hook called after the loadings library changes; overrides can refresh their views
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpdateLoadings()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpdateMaterials()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void UpdateReductionFactors()
		{

		}


		/// <summary>
		/// Opens the loadings dialog over the stored collection in module "LadingsLibrary" and the
		/// working collection in "RoadBedLadingsLibrary". The working module is refreshed and
		/// UpdateLoadings is called only when the dialog returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void RoadBedCommand3_Click(object sender, EventArgs e)
		{
			SolutionBase solution = GetDocument().GetSolution();
			SolutionBase.SolutionModule storedLadings = solution.CreateModule("LadingsLibrary");
			SolutionBase.SolutionModule loadings = solution.CreateModule("RoadBedLadingsLibrary");
			if (LoadingsDialog.Choose(storedLadings.GetObject<RoadBedCollection<Loading>>(), loadings.GetObject<RoadBedCollection<Loading>>()))
			{
				loadings.Refresh();
				UpdateLoadings();
			}
		}

		/// <summary>
		/// Works like the loadings command, but for materials: the stored collection comes from
		/// "LibraryMaterials" and the working collection from "RoadBedMaterialsLibrary".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void RoadBedCommand3_Click2(object sender, EventArgs e)
		{
			SolutionBase solution = GetDocument().GetSolution();
			SolutionBase.SolutionModule storedMaterials = solution.CreateModule("LibraryMaterials");
			SolutionBase.SolutionModule materials = solution.CreateModule("RoadBedMaterialsLibrary");
			if (MaterialLibraryDialog.ShowMaterialDialog(storedMaterials.GetObject<RoadBedCollection<Material>>(), materials.GetObject<RoadBedCollection<Material>>()))
			{
				materials.Refresh();
				UpdateMaterials();
			}
		}

		/// <summary>
		/// The stored reduction factors are read straight from their module. Only the working
		/// module is kept, so it can be refreshed after a successful edit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void RoadBedCommand3_Click5(object sender, EventArgs e)
		{
			SolutionBase solution = GetDocument().GetSolution();
			RoadBedCollection<ReductionFactors> storedFactors = solution.CreateModule("WinterReductions").GetObject<RoadBedCollection<ReductionFactors>>();
			SolutionBase.SolutionModule factors = solution.CreateModule("RoadBedReductionFactorsLibrary");
			if (ReductionFactorsDialog.EditFactors(storedFactors, factors.GetObject<RoadBedCollection<ReductionFactors>>()))
			{
				factors.Refresh();
				UpdateReductionFactors();
			}
		}
	}
}
