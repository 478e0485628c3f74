/*
 * Adds road-bed calculation and library commands to an editor's menus and runs the chosen
 * calculation. PrepareMenu builds the entries for two matching group names and wires the
 * calculation entries to a ClickHandlers instance that keeps the editor and the document found
 * when the menu was built. Each calculation click commits the stored frames first, then turns the
 * current reinforcement group into construction layers, appends them to the general calculation
 * and executes a set of keys. Errors go to a message box; success either writes a report section
 * chosen by a bit value or opens the bitumen selection dialog. Library entries open dialogs over
 * default and existing collections and, when confirmed, refresh the existing module and call an
 * overridable hook.
 */
namespace RoadBedMenus2 {
    using global::Options.Dialogs;
    using App.Materials2;
    using App.Preferences;
    using Bitumen.Selection.Ui;
    using Bootstrap;
    using CalculationReports3;
    using Editors3;
    using LayerSolver;
    using Localization;
    using Messages;
    using ReductionFactorsUi;
    using ReinforcementGroups;
    using ReinforcementItems;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.General;
    using RoadBed.Calculations.Loadings;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using Solutions3;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;


    /// <summary>
    /// Stored-frame editor whose menu preparation adds road-bed commands; derived editors can
    /// override the two empty update hooks to react after a library dialog is confirmed.
    /// </summary>
    internal class RoadBedMenu : StoredFrameEditor {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        public RoadBedMenu() {
            TypeInitializer.Trigger();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedMenu(Documents.CalculationDocument descriptor)
            : base(descriptor) {
            TypeInitializer.Trigger();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateConstructionLayers(CalculationSessions.CalculationDocument solution, string[] keys, int mask) {
            // The whole method does nothing unless this check passes, so no layers are appended
            // and no message is shown.
            if (ResourceLookup.Check(1028)) {
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                // Needs both a general calculation and at least one reinforcement group; otherwise
                // the click ends silently.
                if (calculation != default(GeneralCalculation) && solution.GetState().GetGroupCount() > 0) {
                    // The group is chosen by the document's revision, so the layers always come
                    // from the group for the current revision.
                    ReinforcementGroup category = solution.GetState().GetGroup(solution.GetRevision());
                    List<ConstructionLayer> layers = new List<ConstructionLayer>();
                    // One construction layer per item, in item order; an empty group still appends
                    // an empty list and runs the calculation.
                    for (int i = 0; i < category.GetCount(); i++) {
                        ReinforcementItem settings = category.GetItem(i);
                        // Material, layer type, thickness and length are copied from the item, and
                        // the last argument is always 0.0.
                        layers.Add(new ConstructionLayer(settings.Material,
                                                         settings.LayerType,
                                                         settings.Thickness,
                                                         settings.Length,
                                                         0.0));
                    }
                    // The layers must be appended before the calculation runs, since
                    // ExecuteCalculations only receives the document, the keys and the result
                    // object to fill.
                    calculation.AppendValue(ResourceLookup.GetString(123172), layers);
                    CalculationResult result = new CalculationResult();
                    PavementUtilities.ExecuteCalculations(solution, keys, result);
                    if (result == default(CalculationResult)) {
                        MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    } else if (result.HasErrors) {
                        // All error messages are joined one per line, so a result with three
                        // errors shows a single box with three lines.
                        StringBuilder builder = new StringBuilder();
                        foreach (string message in result.GetErrors()) {
                            builder.AppendLine(message);
                        }
                        MessageBoxes.ShowMessageWithOptions(builder.ToString(),
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Error);
                    } else {
                        // A fresh report is created on each successful run and only the section
                        // selected by mask is written.
                        CalculationReport report = new CalculationReport();
                        report.WriteResultSection(result, mask);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateConstructionAdditionalLayers(CalculationSessions.CalculationDocument solution) {
            // The gate is the reverse of CalculateConstructionLayers: a passing check makes the
            // method return before doing anything.
            if (ResourceLookup.Check(1032)) {
                return;
            }
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            if (calculation != default(GeneralCalculation) && solution.GetState().GetGroupCount() > 0) {
                ReinforcementGroup category = solution.GetState().GetGroup(solution.GetRevision());
                List<ConstructionLayer> layers = new List<ConstructionLayer>();
                for (int i = 0; i < category.GetCount(); i++) {
                    ReinforcementItem settings = category.GetItem(i);
                    layers.Add(new ConstructionLayer(settings.Material,
                                                     settings.LayerType,
                                                     settings.Thickness,
                                                     settings.Length,
                                                     0.0));
                }
                // The layer list goes under a different key from the one
                // CalculateConstructionLayers uses.
                calculation.AppendValue(ResourceLookup.GetString(123214), layers);
                CalculationResult result = new CalculationResult();
                PavementUtilities.ExecuteCalculations(solution, new string[] { ResourceLookup.GetString(123256), ResourceLookup.GetString(123298), ResourceLookup.GetString(123340) }, result);
                if (result == default(CalculationResult)) {
                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed,
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                } else if (result.HasErrors) {
                    StringBuilder builder = new StringBuilder();
                    foreach (string message in result.GetErrors()) {
                        builder.AppendLine(message);
                    }
                    MessageBoxes.ShowMessageWithOptions(builder.ToString(),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                } else {
                    // Receives both the calculation holding the appended layers and the filled
                    // result.
                    BitumenSelectDialog.ShowSelection(calculation, result);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PrepareMenu(string groupName, ToolStripMenuItem groupMenu) {
            // When this check fails even the base menu items are not added.
            if (ResourceLookup.Check(1036)) {
                base.PrepareMenu(groupName, groupMenu);
                ToolStripItem item;
                // The group name is compared without regard to case or culture, so any casing of
                // the name matches.
                bool roadbedMenu = groupName.Equals(UserPreferences.LogFileName, StringComparison.InvariantCultureIgnoreCase);
                if (roadbedMenu) {
                    // Each local starts null, so every ?? below creates its delegate once and
                    // subscribes it to exactly one item.
                    EventHandler onLoadings = null,
                                    onConstruction = null,
                                    onDeflect = null,
                                    onDispl = null,
                                    onBend = null,
                                    onFrost = null,
                                    onDraning = null,
                                    onBitum = null,
                                    onCalcSettings = null;
                    ClickHandlers handlers = new ClickHandlers();
                    handlers.Owner = this;
                    // The as cast yields null for any other document type, and then no calculation
                    // entries are added at all.
                    handlers.solution = GetDocument() as CalculationSessions.CalculationDocument;

                    if (handlers.solution != default(CalculationSessions.CalculationDocument))
                    {
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sLoadingsMenuItem);
                        item.Click += onLoadings ?? (onLoadings = handlers.OnLoadingsClick);
                        // Every added entry carries the group name in its Tag.
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sConstructionMenuItem);
                        item.Click += onConstruction ?? (onConstruction = handlers.OnConstructionClick);
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sDeflectMenuItem);
                        item.Click += onDeflect ?? (onDeflect = handlers.OnDeflectClick);
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sDisplMenuItem);
                        item.Click += onDispl ?? (onDispl = handlers.OnDisplacementClick);
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sBendMenuItem);
                        item.Click += onBend ?? (onBend = handlers.OnBendClick);
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sFrostMenuItem);
                        item.Click += onFrost ?? (onFrost = handlers.OnFrostClick);
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sDraningMenuItem);
                        item.Click += onDraning ?? (onDraning = handlers.OnDraningClick);
                        item.Tag = groupName;
                        // Separators set the bitumen selector apart from the calculation entries
                        // above and the settings entry below.
                        groupMenu.DropDownItems.Add(new ToolStripSeparator());
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sBitumSelector);
                        item.Click += onBitum ?? (onBitum = handlers.OnBitumSelectorClick);
                        item.Tag = groupName;
                        groupMenu.DropDownItems.Add(new ToolStripSeparator());
                        item.Tag = groupName;
                        item = groupMenu.DropDownItems.Add(RoadBed.Properties.Resources.sAdditionalCalculationSettings);
                        item.Click += onCalcSettings ?? (onCalcSettings = handlers.OnAdditionalSettingsClick);
                        item.Tag = groupName;
                    }
                } else {
                    // The library submenu is only offered for this second group name, matched the
                    // same case-insensitive way.
                    bool roadbedParametersGroup = groupName.Equals(UserPreferences.ProductKey, StringComparison.InvariantCultureIgnoreCase);
                    if (roadbedParametersGroup) {
                        ToolStripMenuItem item3 = new ToolStripMenuItem(RoadBed.Properties.Resources.sLibraryMenu);
                        item = item3.DropDownItems.Add(RoadBed.Properties.Resources.sReductionFactorsLibrary);
                        item.Click += new EventHandler(OnReductionFactorsLibrary);
                        item = item3.DropDownItems.Add(RoadBed.Properties.Resources.sMaterialsLibrary);
                        item.Click += new EventHandler(OnMaterialsLibrary);
                        item3.Tag = groupName;
                        // Inserts the submenu ahead of the last two existing entries, so with five
                        // entries it lands at index 3; fewer than two entries gives a negative
                        // index, which Insert rejects with an exception.
                        groupMenu.DropDownItems.Insert(groupMenu.DropDownItems.Count - 2, item3);
                    }
                }
            }
        }

        /// <summary>
        /// Carries the editor and the document from PrepareMenu into the click events; both are set
        /// right after construction and every handler uses them.
        /// </summary>
        private sealed class ClickHandlers {
            /// <summary>
            /// Captured when the menu was built, so handlers keep working on that document even if
            /// the editor's document changes later.
            /// </summary>
            public CalculationSessions.CalculationDocument solution;
            public RoadBedMenu Owner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClickHandlers() {
                TypeInitializer.Trigger();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnLoadingsClick(object s, EventArgs e) {
                // When committing the stored frames fails, the calculation is not started.
                if (Owner.CommitStoredFrames()) {
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(893494), ResourceLookup.GetString(893536) },
                          2);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnConstructionClick(object s, EventArgs e) {
                if (Owner.CommitStoredFrames()) {
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(893578), ResourceLookup.GetString(893620), ResourceLookup.GetString(893662) },
                          4);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnDeflectClick(object s, EventArgs e) {
                if (Owner.CommitStoredFrames()) {
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(893714), ResourceLookup.GetString(893756), ResourceLookup.GetString(893798), ResourceLookup.GetString(893850) },
                          8);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnDisplacementClick(object s, EventArgs e) {
                if (Owner.CommitStoredFrames()) {
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(893892), ResourceLookup.GetString(893934), ResourceLookup.GetString(893976), ResourceLookup.GetString(894028) },
                          16);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnBendClick(object s, EventArgs e) {
                if (Owner.CommitStoredFrames()) {
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(894066), ResourceLookup.GetString(894108), ResourceLookup.GetString(894150), ResourceLookup.GetString(894202) },
                          32);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnFrostClick(object s, EventArgs e) {
                if (Owner.CommitStoredFrames()) {
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(894238), ResourceLookup.GetString(894280), ResourceLookup.GetString(894322), ResourceLookup.GetString(894374) },
                          128);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnDraningClick(object s, EventArgs e) {
                // This handler alone has an extra gate; a passing check skips the frame commit and
                // the calculation.
                if (ResourceLookup.Check(5292)) {
                    return;
                }
                if (Owner.CommitStoredFrames()) {
                    // The widest key set of all handlers, eight keys, reported under bit 256.
                    Owner.CalculateConstructionLayers(solution,
                          new string[] { ResourceLookup.GetString(894412), ResourceLookup.GetString(894454), ResourceLookup.GetString(894496), ResourceLookup.GetString(894548), ResourceLookup.GetString(894596), ResourceLookup.GetString(894640), ResourceLookup.GetString(894674), ResourceLookup.GetString(894714) },
                          256);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnBitumSelectorClick(object s, EventArgs e) {
                if (Owner.CommitStoredFrames()) {
                    // Opens the bitumen flow rather than a report; the same commit-first rule
                    // applies.
                    Owner.CalculateConstructionAdditionalLayers(solution);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OnAdditionalSettingsClick(object s, EventArgs e) {
                if (CalculationOptionsDialog.EditCalculationOptions(solution)) {
                    // The document is invalidated only when the dialog reports a change, so
                    // cancelling leaves it untouched.
                    solution.Invalidate();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateMaterials() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void UpdateReductionFactors() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMaterialsLibrary(object sender, EventArgs e) {
            SolutionBase parameters = GetDocument().GetSolution();
            SolutionBase.SolutionModule defaultMaterials = parameters.CreateModule(ResourceLookup.GetString(123392));
            SolutionBase.SolutionModule existingMaterials = parameters.CreateModule(ResourceLookup.GetString(123414));
            // The default collection is the first argument and the existing one the second;
            // refresh and hook run only when the dialog returns true.
            if (MaterialLibraryDialog.ShowMaterialDialog(defaultMaterials.GetObject<RoadBedCollection<Material>>(), existingMaterials.GetObject<RoadBedCollection<Material>>())) {
                existingMaterials.Refresh();
                UpdateMaterials();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReductionFactorsLibrary(object sender, EventArgs e) {
            SolutionBase parameters = GetDocument().GetSolution();
            // Only the default collection is needed here, so its module is not kept; the existing
            // module is kept so it can be refreshed.
            RoadBedCollection<SP37_13330_2012ReductionFactors> defaultFactors = parameters.CreateModule(ResourceLookup.GetString(123446)).GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>();
            SolutionBase.SolutionModule existingFactors = parameters.CreateModule(ResourceLookup.GetString(123478));
            // On confirmation the existing factors module is refreshed before the hook runs, so an
            // override sees the updated data.
            if (ReductionFactorsDialog.EditFactors(defaultFactors, existingFactors.GetObject<RoadBedCollection<SP37_13330_2012ReductionFactors>>())) {
                existingFactors.Refresh();
                UpdateReductionFactors();
            }
        }
    }
}
