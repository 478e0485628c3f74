/*
 * Adds road-bed calculation commands and library-management commands to the application's menus,
 * and runs the calculations those commands start. PrepareMenu receives a menu name and its top
 * item. For one name it adds calculation entries whose handlers first commit stored frames and
 * then call CalculateConstruction or CalculateBendingLayersOnBase. For another name it adds a
 * libraries submenu whose handlers edit paired old/new solution modules. Both calculation methods
 * copy the current revision's reinforcement group into construction layers, attach them to the
 * general calculation, execute it, and then show either the errors or the results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Construction;
using RoadBed.Properties;
using Documents;
using Calculations.Variants;
using ReinforcementItems;
using ReinforcementGroups;
using App.Preferences;
using Bitumen.Selection.Ui;
using App.Calculations;
using LoadingSelection;
using ReductionFactorsUi2;
using App.Materials2;
using Messages;
using Reporting2;
using LayerSolver;
using Localization;
using Editors3;
using Solutions3;

namespace RoadBedMenus5
{
    class RoadBedMenuHandler : StoredFrameEditor
    {
        /// <summary>
        /// Parameterless constructor marked obsolete; it leaves the base editor without a document,
        /// so the menus built later depend on whatever GetDocument returns in that state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        public RoadBedMenuHandler()
        {
        }
        /// <summary>
        /// Binds the handler to a calculation document through the base editor; PrepareMenu later
        /// reads this document back through GetDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedMenuHandler(CalculationDocument document)
            : base(document)
        {
        }
        /// <summary>
        /// Builds layers from the current revision, runs the calculation for the given loading keys
        /// and writes a report section tagged with nAccounTypeFlag. The menu handlers pass flags 2,
        /// 4, 8 up to 256, each a single distinct bit; for example, clickStatic passes 4, binary
        /// 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateConstruction(CalculationSessionVariant solution, string[] sLoadings, int nAccounTypeFlag)
        {
            GeneralCalculation mGeneral = PavementUtilities.GetGeneralCalculation(solution);
            // Nothing happens, and no message is shown, when there is no general calculation or
            // the settings hold no groups.
            if (mGeneral != null
                && solution.GetSettings().GetCount() > 0)
            {
                // The group is chosen by the solution's current revision, so results reflect
                // whichever revision is active when the menu item is clicked.
                ReinforcementGroup mBitums = solution.GetSettings().GetGroup(solution.GetRevision());

                List<ConstructionLayer> mLayers = new List<ConstructionLayer>();
                // Layers keep the group's item order from index 0 to Count-1, and each layer's
                // last constructor argument is always 0. A group with zero items still appends an
                // empty list.
                for (int i = 0; i < mBitums.GetCount(); ++i)
                {
                    ReinforcementItem cld = mBitums.GetItem(i);
                    mLayers.Add(new ConstructionLayer(cld.Material, cld.LayerType, cld.Thickness, cld.Length, 0d));
                }
                // The layer list is attached to the general calculation before ExecuteCalculations
                // runs, so this step must stay ahead of that call.
                mGeneral.AppendValue(ResourceLookup.lty(190426), mLayers);

                CalculationResult mResult = new CalculationResult();
                PavementUtilities.ExecuteCalculations(solution, sLoadings, mResult);

                if (mResult == null)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    if (mResult.HasErrors)
                    {
                        StringBuilder errors = new StringBuilder();
                        // Every error string goes on its own line, so all errors are reported
                        // together in one stop box rather than one box per error.
                        foreach (string s in mResult.GetErrors())
                        {
                            errors.AppendLine(s);
                        }
                        MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // The report is written only when the result has no errors;
                        // nAccounTypeFlag selects the section written for this run.
                        CalculationReportWriter mView = new CalculationReportWriter();
                        mView.WriteResultSection(mResult, nAccounTypeFlag);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same layer-building and execution path as CalculateConstruction, but it uses
        /// a different key for the appended layers and a fixed set of three loading keys. On
        /// success it passes the general calculation and result to the bitumen selection dialog
        /// instead of writing a report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateBendingLayersOnBase(CalculationSessionVariant solution)
        {
            GeneralCalculation mGeneral = PavementUtilities.GetGeneralCalculation(solution);
            if (mGeneral != null
                && solution.GetSettings().GetCount() > 0)
            {
                ReinforcementGroup mBitums = solution.GetSettings().GetGroup(solution.GetRevision());

                List<ConstructionLayer> mLayers = new List<ConstructionLayer>();
                for (int i = 0; i < mBitums.GetCount(); ++i)
                {
                    ReinforcementItem cld = mBitums.GetItem(i);
                    mLayers.Add(new ConstructionLayer(cld.Material, cld.LayerType, cld.Thickness, cld.Length, 0d));
                }
                mGeneral.AppendValue(ResourceLookup.lty(190468), mLayers);

                CalculationResult mResult = new CalculationResult();
                PavementUtilities.ExecuteCalculations(solution, new string[] { ResourceLookup.lty(190510), ResourceLookup.lty(190552), ResourceLookup.lty(190594) }, mResult);

                if (mResult == null)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    if (mResult.HasErrors)
                    {
                        StringBuilder errors = new StringBuilder();
                        foreach (string s in mResult.GetErrors())
                        {
                            errors.AppendLine(s);
                        }
                        MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // The dialog receives both the general calculation, which now carries the
                        // appended layers, and the computed result.
                        BitumenSelectDialog.ShowSelection(mGeneral, mResult);
                    }
                }
            }
        }
        /// <summary>
        /// The base menu is prepared first, then entries are appended or inserted depending on the
        /// menu name, compared case-insensitively with the invariant culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PrepareMenu(string name, ToolStripMenuItem top)
        {
            base.PrepareMenu(name, top);
            if (name.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                ToolStripItem item = null;

                // Calculation entries are added only when the document is a calculation session
                // variant; for any other document this menu gets only the base items.
                CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
                if (solution != null)
                {
                    // Each handler captures the same solution instance. If CommitStoredFrames
                    // returns false, the handler does nothing, so the calculation never runs on
                    // uncommitted editor data.
                    EventHandler clickDynamic = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(894838), ResourceLookup.lty(894880) }, 2);
                        }
                    };
                    EventHandler clickStatic = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(894922), ResourceLookup.lty(894964), ResourceLookup.lty(895006) }, 4);
                        }
                    };
                    EventHandler clickDeflection = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(895058), ResourceLookup.lty(895100), ResourceLookup.lty(895142), ResourceLookup.lty(895194) }, 8);
                        }
                    };
                    EventHandler clickDispl = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(895236), ResourceLookup.lty(895278), ResourceLookup.lty(895320), ResourceLookup.lty(895372) }, 16);
                        }
                    };
                    EventHandler clickBending = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(895410), ResourceLookup.lty(895452), ResourceLookup.lty(895494), ResourceLookup.lty(895546) }, 32);
                        }
                    };
                    EventHandler clickBendingLongFibers = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(895582), ResourceLookup.lty(895624), ResourceLookup.lty(895666), ResourceLookup.lty(895718) }, 64);
                        }
                    };
                    EventHandler clickFrost = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(895758), ResourceLookup.lty(895800), ResourceLookup.lty(895842), ResourceLookup.lty(895894) }, 128);
                        }
                    };
                    EventHandler clickDrainingStructure = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            // The draining-structure run passes eight loading keys and flag 256,
                            // the highest bit used by these handlers.
                            CalculateConstruction(solution, new string[] { ResourceLookup.lty(895932), ResourceLookup.lty(895974), ResourceLookup.lty(896016), ResourceLookup.lty(896068), ResourceLookup.lty(896116), ResourceLookup.lty(896160), ResourceLookup.lty(896194), ResourceLookup.lty(896234) }, 256);
                        }
                    };
                    EventHandler clickAdditionalCalculationSettings = delegate (object s, EventArgs e)
                    {
                        // Settings are edited without committing frames first, and the solution is
                        // invalidated only when the dialog returns true.
                        if (CalculationDialog.EditCalculation(solution))
                        {
                            solution.Invalidate();
                        }
                    };
                    EventHandler clickBitumSelect = delegate (object s, EventArgs e)
                    {
                        if (CommitStoredFrames())
                        {
                            CalculateBendingLayersOnBase(solution);
                        }
                    };
                    // Resulting order: eight calculation entries, a separator, the bitumen
                    // selector, a separator, then the additional-settings entry. Each entry's Tag
                    // is set to the menu name.
                    item = top.DropDownItems.Add(Resources.sLoadingsMenuItem);
                    item.Click += clickDynamic;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sConstructionMenuItem);
                    item.Click += clickStatic;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sDeflectMenuItem);
                    item.Click += clickDeflection;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sDisplMenuItem);
                    item.Click += clickDispl;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sBendMenuItem);
                    item.Click += clickBending;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sStaticMenuItem);
                    item.Click += clickBendingLongFibers;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sFrostMenuItem);
                    item.Click += clickFrost;
                    item.Tag = name;

                    item = top.DropDownItems.Add(Resources.sDraningMenuItem);
                    item.Click += clickDrainingStructure;
                    item.Tag = name;

                    top.DropDownItems.Add(new ToolStripSeparator());

                    item = top.DropDownItems.Add(Resources.sBitumSelector);
                    item.Click += clickBitumSelect;
                    item.Tag = name;

                    top.DropDownItems.Add(new ToolStripSeparator());


                    item.Tag = name;
                    // The settings entry is the last item this branch adds, so it stays below the
                    // second separator.
                    item = top.DropDownItems.Add(Resources.sAdditionalCalculationSettings);
                    item.Click += clickAdditionalCalculationSettings;
                    item.Tag = name;
                }
            }
            else
                if (name.Equals(UserPreferences.ProductKey, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The libraries submenu holds three entries wired to the clickManage handlers
                    // of this class. Only the submenu item itself gets the Tag, not its children.
                    ToolStripMenuItem librariesItem = new ToolStripMenuItem(Resources.sLibraryMenu);
                    ToolStripItem item = librariesItem.DropDownItems.Add(Resources.sLoadingsLibrary);
                    item.Click += new EventHandler(clickManageLoading);

                    item = librariesItem.DropDownItems.Add(Resources.sReductionFactorsLibrary);
                    item.Click += new EventHandler(clickManageReductionFactors);

                    item = librariesItem.DropDownItems.Add(Resources.sMaterialsLibrary);
                    item.Click += new EventHandler(clickManageMaterial);

                    librariesItem.Tag = name;
                    // The submenu goes above the last two existing items; with five items it is
                    // inserted at index 3. The top menu must already hold at least two items, or
                    // the negative index makes Insert throw.
                    top.DropDownItems.Insert(top.DropDownItems.Count - 2, librariesItem);
                }
        }
        /// <summary>
        /// Empty hook, called only after the loadings dialog reports changes; a derived editor can
        /// override it to refresh its own view of the loadings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateLoadings()
        {
        }
        /// <summary>
        /// Empty hook, called only after the material dialog reports changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateMaterials()
        {
        }
        /// <summary>
        /// Empty hook, called only after the reduction-factors dialog reports changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateReductionFactors()
        {
        }
        /// <summary>
        /// Creates the two loading modules from the document's solution and hands their collections
        /// to the dialog. On a true result only the new module is refreshed before UpdateLoadings
        /// runs; the old module is left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void clickManageLoading(object sender, EventArgs e)
        {
            SolutionBase solution = GetDocument().GetSolution();
            SolutionBase.SolutionModule mOldLoadings = solution.CreateModule(ResourceLookup.lty(190646));
            SolutionBase.SolutionModule mNewLoadings = solution.CreateModule(ResourceLookup.lty(190666));
            if (LoadingsDialog.Choose(mOldLoadings.GetObject<RoadBedCollection<Loading>>(), mNewLoadings.GetObject<RoadBedCollection<Loading>>()))
            {
                mNewLoadings.Refresh();
                UpdateLoadings();
            }
        }
        /// <summary>
        /// Same flow as clickManageLoading, applied to the material collections; on success it
        /// refreshes the new module and then calls UpdateMaterials.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void clickManageMaterial(object sender, EventArgs e)
        {
            SolutionBase solution = GetDocument().GetSolution();
            SolutionBase.SolutionModule mOldMaterials = solution.CreateModule(ResourceLookup.lty(190696));
            SolutionBase.SolutionModule mNewMaterials = solution.CreateModule(ResourceLookup.lty(190718));
            if (MaterialLibraryDialog.ShowMaterialDialog(mOldMaterials.GetObject<RoadBedCollection<Material>>(), mNewMaterials.GetObject<RoadBedCollection<Material>>()))
            {
                mNewMaterials.Refresh();
                UpdateMaterials();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void clickManageReductionFactors(object sender, EventArgs e)
        {
            SolutionBase solution = GetDocument().GetSolution();
            // Only the collection is kept for the old factors because this module is never
            // refreshed. The new module is kept whole so it can be refreshed after a successful
            // edit.
            RoadBedCollection<ReductionFactors> mOldReductionFactors = solution.CreateModule(ResourceLookup.lty(190750)).GetObject<RoadBedCollection<ReductionFactors>>();
            SolutionBase.SolutionModule mNewReductionFactors = solution.CreateModule(ResourceLookup.lty(190782));
            if (ReductionFactorsDialog.EditFactors(mOldReductionFactors, mNewReductionFactors.GetObject<RoadBedCollection<ReductionFactors>>()))
            {
                mNewReductionFactors.Refresh();
                UpdateReductionFactors();
            }
        }
    };
};
