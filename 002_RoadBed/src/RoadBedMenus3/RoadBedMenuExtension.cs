/*
 * Adds road-bed calculation commands and library editors to the menus of a stored-frame editor
 * that works on a calculation document. PrepareMenu builds the items when a menu is prepared, and
 * each calculation item first commits the stored frames and then runs one of two helpers.
 * CalculateConstruction and CalculateLoadings turn the current reinforcement group into
 * construction layers, append them to the general calculation and execute the named calculation
 * types. The helpers then show any errors in a message box, or hand the result to a report writer
 * or to the bitumen selector. The library handlers open editing dialogs over solution modules,
 * refresh a module on acceptance and call overridable update hooks.
 */
namespace RoadBedMenus3
{
    /// <summary>
    /// Extends the stored-frame editor; the document it edits comes from GetDocument and must be a
    /// CalculationSolution for the calculation items to appear.
    /// </summary>
    class RoadBedMenuExtension : Editors3.StoredFrameEditor
    {
        /// <summary>
        /// The parameterless constructor is marked obsolete, so any use of it produces a compiler
        /// warning; the other constructor passes the document to the base editor.
        /// </summary>
        [System.Obsolete]
        public RoadBedMenuExtension() : base()
        {

        }

        public RoadBedMenuExtension(Documents.CalculationDocument solution)
            : base(solution)
        {

        }

        /// <summary>
        /// Runs the named calculation types against the layers of the active reinforcement group,
        /// then writes one report section selected by calcTypes. The method does nothing when no
        /// general calculation exists or the settings hold no groups.
        /// </summary>
        private void CalculateConstruction(CalculationSolutions2.CalculationSolution solution, string[] calcTypesToAdd, int calcTypes)
        {
            RoadBed.Calculations.General.GeneralCalculation calcBase = LayerSolver.PavementUtilities.GetGeneralCalculation(solution);
            // The null check and the group count must both pass; with zero groups GetGroup is
            // never reached.
            if((calcBase != null) && (solution.GetSettings().GetGroupCount() > 0))
            {
                // The solution status is used directly as the index of the group, so the layers
                // always come from the group that matches the current status.
                ReinforcementGroups.ReinforcementGroup layers = solution.GetSettings().GetGroup(solution.GetStatus());
                System.Collections.Generic.List<RoadBed.Calculations.Construction.ConstructionLayer> constructionLayers = new System.Collections.Generic.List<RoadBed.Calculations.Construction.ConstructionLayer>();
                // Each reinforcement item becomes one construction layer in the same order, with
                // its material, layer type, thickness and length copied and the last argument
                // fixed at 0. An empty group yields an empty list, which is still appended.
                for (int t=0;t< layers.GetCount();t++)
			    {
                    ReinforcementItems.ReinforcementItem layersUnion = layers.GetItem(t);
                    constructionLayers.Add(new RoadBed.Calculations.Construction.ConstructionLayer(layersUnion.Material, layersUnion.LayerType, layersUnion.Thickness, layersUnion.Length, 0));
                }
                // The layer list is stored in the general calculation under a localized key, which
                // puts it in place before ExecuteCalculations runs.
                calcBase.AppendValue(Localization.ResourceLookup.GetString(192222), constructionLayers);

                // Construct calculation result
                RoadBed.FoundationClasses.CalculationResult calculationResult = new RoadBed.FoundationClasses.CalculationResult();
                // ExecuteCalculations fills the result object passed in rather than returning one,
                // so errors and values are read from calculationResult afterwards.
                LayerSolver.PavementUtilities.ExecuteCalculations(solution, calcTypesToAdd, calculationResult);            
                if (calculationResult != null)
                {
                    // All error strings are joined one per line into a single message, so several
                    // errors appear in one box instead of one box each.
                    if (calculationResult.HasErrors)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        foreach (string err in calculationResult.GetErrors())
                            sb.AppendLine(err);
                        Messages.MessageBoxes.ShowMessageWithOptions(sb.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Write result down
                        RoadBedReports2.CalculationReport print = new RoadBedReports2.CalculationReport();
                        // The report receives both the result and calcTypes, which tells it which
                        // section to write; the menu handlers pass distinct powers of two such as
                        // 2, 4 and 512.
                        print.WriteResultSection(calculationResult, calcTypes);
                    }
                }
                else
                {
                    Messages.MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as CalculateConstruction but always runs a fixed list of three
        /// calculation types and shows the result in the bitumen selector instead of writing a
        /// report section.
        /// </summary>
        private void CalculateLoadings(CalculationSolutions2.CalculationSolution solution)
        {
            RoadBed.Calculations.General.GeneralCalculation calcBase = LayerSolver.PavementUtilities.GetGeneralCalculation(solution);
            if ((calcBase != null) && (solution.GetSettings().GetGroupCount() > 0))
            {
                ReinforcementGroups.ReinforcementGroup layers = solution.GetSettings().GetGroup(solution.GetStatus());
                System.Collections.Generic.List<RoadBed.Calculations.Construction.ConstructionLayer> constructionLayers = new System.Collections.Generic.List<RoadBed.Calculations.Construction.ConstructionLayer>();
                for (int t = 0; t < layers.GetCount(); t++)
                {
                    ReinforcementItems.ReinforcementItem layersUnion = layers.GetItem(t);
                    constructionLayers.Add(new RoadBed.Calculations.Construction.ConstructionLayer(layersUnion.Material, layersUnion.LayerType, layersUnion.Thickness, layersUnion.Length, 0));
                }
                // This stores the layers under a different localized key than
                // CalculateConstruction uses.
                calcBase.AppendValue(Localization.ResourceLookup.GetString(192264), constructionLayers);

                // Construct calculation result
                RoadBed.FoundationClasses.CalculationResult calculationResult = new RoadBed.FoundationClasses.CalculationResult();
                // The three calculation type names are looked up on each call, not passed by the
                // caller.
                LayerSolver.PavementUtilities.ExecuteCalculations(solution, new string[]{Localization.ResourceLookup.GetString(192306), Localization.ResourceLookup.GetString(192348), Localization.ResourceLookup.GetString(192390)}, calculationResult);
                if (calculationResult != null)
                {
                    if (calculationResult.HasErrors)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        foreach (string err in calculationResult.GetErrors())
                            sb.AppendLine(err);
                        Messages.MessageBoxes.ShowMessageWithOptions(sb.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Write result down  
                        BitumSelectorUi.BitumSelectDialog.ShowBitumSelector(calcBase, calculationResult, true);
                    }
                }
                else
                {
                    Messages.MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }		

        /// <summary>
        /// Lets the base class build its items first, then adds calculation items to the menu whose
        /// name matches the log file preference, or a library submenu to the menu whose name
        /// matches the product key preference.
        /// </summary>
        public override void PrepareMenu(string menuName, System.Windows.Forms.ToolStripMenuItem menu)
        {
            base.PrepareMenu(menuName, menu);
			// The name match ignores case and culture, so a name that differs from the preference
			// only in letter case still gets the calculation items.
			if (menuName.Equals(App.Preferences.UserPreferences.LogFileName, System.StringComparison.InvariantCultureIgnoreCase))
			{
                System.Windows.Forms.ToolStripItem menuItem;
                // The cast returns null for other document types, and then no calculation items
                // are added.
                CalculationSolutions2.CalculationSolution solution = GetDocument() as CalculationSolutions2.CalculationSolution;
                if (solution != null)
                {
                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsMenuItem);
                    // Every calculation handler captures the solution found here and runs only if
                    // CommitStoredFrames returns true, so edits pending in the stored frames reach
                    // the solution before any layers are read.
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(896286), Localization.ResourceLookup.GetString(896328)}, 2); 
                    });
                    // Each added item is tagged with the menu name it belongs to.
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sConstructionMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(896370), Localization.ResourceLookup.GetString(896412), Localization.ResourceLookup.GetString(896454)}, 4); 
                    });
                    menuItem.Tag = menuName;

                    // The deflection, displacement, bending, bending stone, static and frost items
                    // each pass four type names with their own section value.
                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDeflectMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(896506), Localization.ResourceLookup.GetString(896548), Localization.ResourceLookup.GetString(896590), Localization.ResourceLookup.GetString(896642)}, 8); 
                    });
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDisplMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(896684), Localization.ResourceLookup.GetString(896726), Localization.ResourceLookup.GetString(896768), Localization.ResourceLookup.GetString(896820)}, 16); 
                    });
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBendMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(896858), Localization.ResourceLookup.GetString(896900), Localization.ResourceLookup.GetString(896942), Localization.ResourceLookup.GetString(896994)}, 32); 
                    });
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBendStoneMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(897030), Localization.ResourceLookup.GetString(897072), Localization.ResourceLookup.GetString(897114), Localization.ResourceLookup.GetString(897166)}, 512); 
                    });
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sStaticMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(897214), Localization.ResourceLookup.GetString(897256), Localization.ResourceLookup.GetString(897298), Localization.ResourceLookup.GetString(897350)}, 64); 
                    });
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sFrostMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(897390), Localization.ResourceLookup.GetString(897432), Localization.ResourceLookup.GetString(897474), Localization.ResourceLookup.GetString(897526)}, 128); 
                    });
                    menuItem.Tag = menuName;

                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sDraningMenuItem);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        if (CommitStoredFrames())
                            CalculateConstruction(solution, new string[]{Localization.ResourceLookup.GetString(897564), Localization.ResourceLookup.GetString(897606), Localization.ResourceLookup.GetString(897648), Localization.ResourceLookup.GetString(897700), Localization.ResourceLookup.GetString(897748), Localization.ResourceLookup.GetString(897792), Localization.ResourceLookup.GetString(897826), Localization.ResourceLookup.GetString(897866)}, 256); 
                    });
                    menuItem.Tag = menuName;
                    // Separators place the bitumen selector apart from the report-producing items
                    // above it.
                    menu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sBitumSelector);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        // As with the other items, loadings are calculated only after the frames
                        // commit.
                        if (CommitStoredFrames())
                            CalculateLoadings(solution);                       
                    });
                    menuItem.Tag = menuName;
                    menu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());

                    menuItem.Tag = menuName;
                    menuItem = menu.DropDownItems.Add(RoadBed.Properties.Resources.sAdditionalCalculationSettings);
                    menuItem.Click += new System.EventHandler(delegate(object s, System.EventArgs e)
                    {
                        // The solution is invalidated only when the options dialog reports a
                        // change, so cancelling leaves it untouched.
                        if (global::Options.Dialogs.CalculationOptionsDialog.EditCalculationOptions(solution))
                            solution.Invalidate();
                    });
                    menuItem.Tag = menuName;
                }

			}
			else
			{
				// Only the product key menu gets the library submenu; a menu matching neither
				// preference keeps just the base items.
				if (menuName.Equals(App.Preferences.UserPreferences.ProductKey, System.StringComparison.InvariantCultureIgnoreCase))
				{					
					// Each of the three library items is wired to its own handler that opens one
					// collection editor.
					System.Windows.Forms.ToolStripMenuItem parentMenu = new System.Windows.Forms.ToolStripMenuItem(RoadBed.Properties.Resources.sLibraryMenu);
					System.Windows.Forms.ToolStripItem menuItem = parentMenu.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsLibrary);
					menuItem.Click += new System.EventHandler(LoadingsLibraryManagerOnClick);
					menuItem = parentMenu.DropDownItems.Add(RoadBed.Properties.Resources.sReductionFactorsLibrary);
					menuItem.Click += new System.EventHandler(ReductionFactorsLibraryManagerOnClick);                    
					menuItem = parentMenu.DropDownItems.Add(RoadBed.Properties.Resources.sMaterialsLibrary);
					menuItem.Click += new System.EventHandler(MaterialsLibraryManagerOnClick);
					parentMenu.Tag = menuName;
					// Inserting at Count - 2 puts the submenu ahead of the last two items already
					// in the menu, so the menu must hold at least two items at this point.
					menu.DropDownItems.Insert(menu.DropDownItems.Count - 2, parentMenu);		
				}
			}
        }

        /// <summary>
        /// The three update hooks are empty here; a derived editor overrides them to react after a
        /// library dialog has changed the solution's copy.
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

        /// <summary>
        /// Opens the loadings dialog over two modules: the library collection and the collection
        /// used by the calculation. Only when the dialog returns true is the second module
        /// refreshed and UpdateLoadings called.
        /// </summary>
        private void LoadingsLibraryManagerOnClick(object obj, System.EventArgs args)
        {
            Solutions3.SolutionBase calcBase = GetDocument().GetSolution();
            Solutions3.SolutionBase.SolutionModule loadingsFromLibrary = calcBase.CreateModule(Localization.ResourceLookup.GetString(192442));
            Solutions3.SolutionBase.SolutionModule calcValOfLc = calcBase.CreateModule(Localization.ResourceLookup.GetString(192462));
            if (LoadingSelection.LoadingsDialog.Choose(loadingsFromLibrary.GetObject<RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading>>(), calcValOfLc.GetObject<RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading>>()))
            {
                // Refresh comes before the hook, so an override of UpdateLoadings sees the
                // refreshed module.
                calcValOfLc.Refresh();
                UpdateLoadings();
            }
        }

        /// <summary>
        /// Works like the loadings handler but for materials; on acceptance it refreshes the
        /// material module and calls UpdateMaterials.
        /// </summary>
        private void MaterialsLibraryManagerOnClick(object obj, System.EventArgs args)
        {
            Solutions3.SolutionBase calcBase = GetDocument().GetSolution();
            Solutions3.SolutionBase.SolutionModule matsFromLibrary = calcBase.CreateModule(Localization.ResourceLookup.GetString(192492));
            Solutions3.SolutionBase.SolutionModule calcValOfMat = calcBase.CreateModule(Localization.ResourceLookup.GetString(192514));
            if (App.Materials2.MaterialLibraryDialog.ShowMaterialDialog(matsFromLibrary.GetObject<RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material>>(), calcValOfMat.GetObject<RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material>>()))
            {
                calcValOfMat.Refresh();
                UpdateMaterials();
            }
        }

        /// <summary>
        /// Keeps only the collection of the library module, since that module is not refreshed. It
        /// refreshes the calculation module and calls UpdateReductionFactors only when EditFactors
        /// returns true.
        /// </summary>
        private void ReductionFactorsLibraryManagerOnClick(object obj, System.EventArgs args)
        {
            Solutions3.SolutionBase calcBase = GetDocument().GetSolution();
            RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors> reducFactorsFromLibrary = calcBase.CreateModule(Localization.ResourceLookup.GetString(192546)).GetObject<RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors>>();
            Solutions3.SolutionBase.SolutionModule calcValOfRedcFactors = calcBase.CreateModule(Localization.ResourceLookup.GetString(192578));
            if (ReductionFactorsUi2.ReductionFactorsDialog.EditFactors(reducFactorsFromLibrary, calcValOfRedcFactors.GetObject<RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors>>()))
            {
                calcValOfRedcFactors.Refresh();
                UpdateReductionFactors();
            }
        }        
    }
}
