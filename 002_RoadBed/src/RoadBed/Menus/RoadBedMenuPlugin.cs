/*
 * Adds calculation and library commands to the drop-down menus of a calculation editor, chosen by
 * the menu's name. Under one menu, each calculation command first commits pending stored frames,
 * then copies the current group's items into a layer list and runs a named set of calculation
 * procedures. A failed run shows a message box; a successful one either writes a report section or
 * opens bitumen selection. Under another menu, a library submenu opens dialogs that edit a default
 * and a working collection of loadings, reduction factors or materials, refreshing the working
 * module and calling an overridable hook when a dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Construction;
using RoadBed.FoundationClasses;
using RoadBed.Utils;
using RoadBed.Utils.Launchers;
using Documents;
using CalculationSessions2;
using ReinforcementItems;
using ReinforcementGroups;
using App.Preferences;
using Editors3;
using Bitumen.Selection.Ui;
using LoadingSelection;
using ReductionFactorsUi2;
using App.Materials2;
using Messages;
using CalculationReports4;
using LayerSolver;
using Solutions3;
using static Solutions3.SolutionBase;
using RoadBed.OptionsDialogs;

namespace RoadBed.Menus
{
    /// <summary>
    /// Gets its document from the StoredFrameEditor base, and CommitStoredFrames gates every
    /// calculation click, so stored frame edits are committed before any layers are read.
    /// </summary>
    internal class RoadBedMenuPlugin : StoredFrameEditor
    {
        #region Initialization

        [Obsolete]
        public RoadBedMenuPlugin()
        {
        }

        public RoadBedMenuPlugin(CalculationDocument document) : base(document) { }

        /// <summary>
        /// Quits silently when the session has no general calculation or no groups. Otherwise it
        /// uses the group at the current view position, so the result depends on which group the
        /// user is viewing.
        /// </summary>
        private void ConstructionCalculation(CalculationSession solution, string[] arrDLLs, int nID)
        {
            GeneralCalculation oGenCalc = PavementUtilities.GetGeneralCalculation(solution);
            if (oGenCalc == null || !(solution.GetState().GetGroupCount() > 0))
                return;
            ReinforcementGroup construction = solution.GetState().GetGroup(solution.GetViewPosition());
            List<ConstructionLayer> oComputeLayers = new List<ConstructionLayer>();
            // Each item becomes one ConstructionLayer with its material, layer type, thickness and
            // length, and a fixed 0.0 as the fifth argument; an empty group gives an empty list,
            // which is still attached.
            for (int i = 0; i < construction.GetCount(); i++)
            {
                ReinforcementItem cnstrLayer = construction.GetItem(i);
                ConstructionLayer layer = new ConstructionLayer(cnstrLayer.Material, cnstrLayer.LayerType, cnstrLayer.Thickness, cnstrLayer.Length, 0.0);
                oComputeLayers.Add(layer);
            }
            // The layer list is attached to the general calculation before ExecuteCalculations is
            // called, and each click appends a new list built from the current group.
            oGenCalc.AppendValue(AssemblyPropertyID.Constructions, oComputeLayers);
            CalculationResult calculationResults = new CalculationResult();
            // The procedures named in arrDLLs are run for the session, and results and errors are
            // gathered into the calculationResults object passed in.
            PavementUtilities.ExecuteCalculations(solution, arrDLLs, calculationResults);
            if (calculationResults == null)
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else if (calculationResults.HasErrors)
            {
                // All error strings are joined one per line into a single message box instead of
                // one box per error.
                StringBuilder sbError = new StringBuilder();
                foreach (string sErr in calculationResults.GetErrors())
                    sbError.AppendLine(sErr);
                MessageBoxes.ShowMessageWithOptions(sbError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // nID comes from the menu item that was clicked (2, 4, 16, 32, 64, 128 or 256, all
                // distinct powers of two) and is handed to WriteResultSection with the results.
                CalculationReportBuilder oReportBuilder = new CalculationReportBuilder();
                oReportBuilder.WriteResultSection(calculationResults, nID);
            }
        }

        /// <summary>
        /// Builds and attaches the layer list the same way as ConstructionCalculation, but always
        /// runs Solution, Loadings and StaticLoadings. On success it opens the bitumen selection
        /// dialog with the general calculation and the results instead of writing a report.
        /// </summary>
        private void LoadingsCalculation(CalculationSession solution)
        {
            GeneralCalculation oGenCalc = PavementUtilities.GetGeneralCalculation(solution);
            if (oGenCalc == null || !(solution.GetState().GetGroupCount() > 0))
                return;
            ReinforcementGroup construction = solution.GetState().GetGroup(solution.GetViewPosition());
            List<ConstructionLayer> oComputeLayers = new List<ConstructionLayer>();
            for (int i = 0; i < construction.GetCount(); i++)
            {
                ReinforcementItem cnstrLayer = construction.GetItem(i);
                ConstructionLayer layer = new ConstructionLayer(cnstrLayer.Material, cnstrLayer.LayerType, cnstrLayer.Thickness, cnstrLayer.Length, 0.0);
                oComputeLayers.Add(layer);
            }
            oGenCalc.AppendValue(AssemblyPropertyID.Constructions, oComputeLayers);
            CalculationResult calculationResults = new CalculationResult();
            PavementUtilities.ExecuteCalculations(solution, new string[]
            {
        AssemblyDllProc.Solution,
        AssemblyDllProc.Loadings,
        AssemblyDllProc.StaticLoadings
            }, calculationResults);
            if (calculationResults == null)
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else if (calculationResults.HasErrors)
            {
                StringBuilder sbError = new StringBuilder();
                foreach (string sErr in calculationResults.GetErrors())
                    sbError.AppendLine(sErr);
                MessageBoxes.ShowMessageWithOptions(sbError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                BitumenSelectDialog.ShowSelection(oGenCalc, calculationResults);
        }

        #endregion

        /// <summary>
        /// The base menu is prepared first, so the items added here come after the base items. Both
        /// name checks ignore case.
        /// </summary>
        public override void PrepareMenu(string sMenuItemName, ToolStripMenuItem oRootMenuItem)
        {
            base.PrepareMenu(sMenuItemName, oRootMenuItem);
            if (sMenuItemName.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                // If the document is not a CalculationSession, nothing is added beyond what the
                // base added. The session found here is captured by every click handler below.
                CalculationSession oRBSolution = GetDocument() as CalculationSession;
                if (oRBSolution == null)
                    return;
                ToolStripItem menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsMenuItem);
                // Each calculation item commits stored frames first and does nothing if that
                // returns false. The procedure lists grow from item to item: this one runs two
                // procedures, the next adds StaticLoadings, and the following ones add Frost.
                menuItem.Click += delegate { if (CommitStoredFrames()) ConstructionCalculation(oRBSolution, new string[] { AssemblyDllProc.Solution, AssemblyDllProc.Loadings }, 2); };
                menuItem.Tag = sMenuItemName;

                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sConstructionMenuItem);
                menuItem.Click += delegate { if (CommitStoredFrames()) ConstructionCalculation(oRBSolution, new string[] { AssemblyDllProc.Solution, AssemblyDllProc.Loadings, AssemblyDllProc.StaticLoadings }, 4); };
                menuItem.Tag = sMenuItemName;

                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sDisplMenuItem);
                menuItem.Click += delegate { if (CommitStoredFrames()) ConstructionCalculation(oRBSolution, new string[] { AssemblyDllProc.Solution, AssemblyDllProc.Loadings, AssemblyDllProc.StaticLoadings, AssemblyDllProc.Frost }, 16); };
                menuItem.Tag = sMenuItemName;

                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sBendMenuItem);
                // Bend, static and frost items run the same four procedures as the item above and
                // differ only in the section id they pass.
                menuItem.Click += delegate { if (CommitStoredFrames()) ConstructionCalculation(oRBSolution, new string[] { AssemblyDllProc.Solution, AssemblyDllProc.Loadings, AssemblyDllProc.StaticLoadings, AssemblyDllProc.Frost }, 32); };
                menuItem.Tag = sMenuItemName;

                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sStaticMenuItem);
                menuItem.Click += delegate { if (CommitStoredFrames()) ConstructionCalculation(oRBSolution, new string[] { AssemblyDllProc.Solution, AssemblyDllProc.Loadings, AssemblyDllProc.StaticLoadings, AssemblyDllProc.Frost }, 64); };
                menuItem.Tag = sMenuItemName;

                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sFrostMenuItem);
                menuItem.Click += delegate { if (CommitStoredFrames()) ConstructionCalculation(oRBSolution, new string[] { AssemblyDllProc.Solution, AssemblyDllProc.Loadings, AssemblyDllProc.StaticLoadings, AssemblyDllProc.Frost }, 128); };
                menuItem.Tag = sMenuItemName;

                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sDraningMenuItem);
                // Adds DrSL, Exper, FiltrCalc and DearthCoefficient to the four common procedures,
                // making eight in all, with section id 256.
                menuItem.Click += delegate
                {
                    if (!CommitStoredFrames())
                        return;
                    ConstructionCalculation(oRBSolution, new string[]
                    {
            AssemblyDllProc.Solution,
            AssemblyDllProc.Loadings,
            AssemblyDllProc.StaticLoadings,
            AssemblyDllProc.Frost,
            AssemblyDllProc.DrSL,
            AssemblyDllProc.Exper,
            AssemblyDllProc.FiltrCalc,
            AssemblyDllProc.DearthCoefficient
                    }, 256);
                };
                menuItem.Tag = sMenuItemName;
                oRootMenuItem.DropDownItems.Add(new ToolStripSeparator());

                // Opens bitumen selection through LoadingsCalculation rather than writing a
                // report, and again commits stored frames first.
                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sBitumSelector);
                menuItem.Click += delegate { if (CommitStoredFrames()) LoadingsCalculation(oRBSolution); };
                menuItem.Tag = sMenuItemName;

                oRootMenuItem.DropDownItems.Add(new ToolStripSeparator());
                menuItem.Tag = sMenuItemName;
                menuItem = oRootMenuItem.DropDownItems.Add(RoadBed.Properties.Resources.sAdditionalCalculationSettings);
                // The options dialog does not commit stored frames. The session is invalidated
                // only when EditOptions returns true.
                menuItem.Click += delegate { if (CalculationOptionsDialog.EditOptions(oRBSolution)) { oRBSolution.Invalidate(); } };
                menuItem.Tag = sMenuItemName;
            }
            else
            {
                // Only this second menu name gets the library submenu; any other name leaves the
                // menu as the base prepared it.
                if (!sMenuItemName.Equals(UserPreferences.ProductKey, StringComparison.InvariantCultureIgnoreCase))
                    return;
                ToolStripMenuItem menuItemAV = new ToolStripMenuItem(RoadBed.Properties.Resources.sLibraryMenu);
                ToolStripItem menuItem = menuItemAV.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsLibrary);
                menuItem.Click += new EventHandler(LoadingsLibClick);
                menuItem = menuItemAV.DropDownItems.Add(RoadBed.Properties.Resources.sReductionFactorsLibrary);
                menuItem.Click += new EventHandler(AddFactorsLibClick);
                menuItem = menuItemAV.DropDownItems.Add(RoadBed.Properties.Resources.sMaterialsLibrary);
                menuItem.Click += new EventHandler(MaterialsLibClick);
                menuItemAV.Tag = sMenuItemName;
                // Inserted two places before the end, so it sits above the last two existing
                // items; with five items it goes in at index 3. Fewer than two items makes the
                // index negative and Insert throws.
                oRootMenuItem.DropDownItems.Insert(oRootMenuItem.DropDownItems.Count - 2, menuItemAV);
            }
        }

        /// <summary>
        /// Empty hooks for subclasses, each called only after the matching library dialog returns
        /// true and the working module has been refreshed.
        /// </summary>
        protected virtual void UpdateLoadings() { }
        protected virtual void UpdateMaterials() { }
        protected virtual void UpdateReductionFactors() { }

        private void LoadingsLibClick(object sender, EventArgs e)
        {
            // Builds both modules from the document's solution on each click: the default loadings
            // module and the working loadings module.
            SolutionBase oAuxFurData = GetDocument().GetSolution();
            SolutionModule oFactorDefault = oAuxFurData.CreateModule(AuxiliaryID.DefaultLoadings);
            SolutionModule oFactorColix = oAuxFurData.CreateModule(AuxiliaryID.Loadings);
            // Both collections go to the dialog. If it returns false, the working module is not
            // refreshed and the hook is not called.
            if (!LoadingsDialog.Choose(oFactorDefault.GetObject<RoadBedCollection<RoadBed.Calculations.Loadings.Loading>>(), oFactorColix.GetObject<RoadBedCollection<RoadBed.Calculations.Loadings.Loading>>()))
                return;
            // Refresh is called only on the working module; the default module is only read.
            oFactorColix.Refresh();
            UpdateLoadings();
        }

        private void MaterialsLibClick(object sender, EventArgs e)
        {
            // Same sequence as LoadingsLibClick, but for the default and working material
            // collections and the materials dialog.
            SolutionBase oAuxFurData = GetDocument().GetSolution();
            SolutionModule oFactorDefault = oAuxFurData.CreateModule(AuxiliaryID.DefaultMaterials);
            SolutionModule oFactorColix = oAuxFurData.CreateModule(AuxiliaryID.Materials);
            if (!MaterialLibraryDialog.ShowMaterialDialog(oFactorDefault.GetObject<RoadBedCollection<RoadBed.Calculations.Materials.Material>>(), oFactorColix.GetObject<RoadBedCollection<RoadBed.Calculations.Materials.Material>>()))
                return;
            oFactorColix.Refresh();
            UpdateMaterials();
        }

        private void AddFactorsLibClick(object sender, EventArgs e)
        {
            SolutionBase oAuxFurData = GetDocument().GetSolution();
            // Only the collection is kept from the default module, because just the working module
            // needs Refresh afterwards.
            RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors> oFactorDefault = oAuxFurData.CreateModule(AuxiliaryID.DefaultReductionFactors).GetObject<RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors>>();
            SolutionModule oFactorColix = oAuxFurData.CreateModule(AuxiliaryID.ReductionFactors);
            // A true result from EditFactors leads to refreshing the working module and then
            // calling UpdateReductionFactors, in that order.
            if (!ReductionFactorsDialog.EditFactors(oFactorDefault, oFactorColix.GetObject<RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors>>()))
                return;
            oFactorColix.Refresh();
            UpdateReductionFactors();
        }
    }
}
