/*
 * Lets the user pick a set of reduction factors from the system and user libraries or from an
 * editable "other factors" entry, and shows the chosen set as rows in a grid. Callers first call
 * LoadFactorSets, which fills the library combo box and the private DataTable behind the rows. The
 * combo handler swaps the table contents when the user picks another library. Toolbar handlers
 * edit rows only while the empty-handle entry is selected, and they set the dirty flags.
 * ReadValues and SaveChanges turn the table rows back into intensity values plus the selected
 * library handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LayerSolver;
using Messages;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;

namespace ReductionFactorUi
{
   internal partial class ReductionFactorEditor : UserControl
   {
      /// <summary>
      /// Sentinel for selectedLibraryIndex that makes the next SelectedIndexChanged only record the
      /// new index, so code can set the combo selection without reloading rows or asking the user.
      /// </summary>
      const int SuppressedIndex = -2;

      /// <summary>
      /// Set by any row or cell edit and reset only by LoadFactorSets; exposed read-only through
      /// IsDirty.
      /// </summary>
      bool isDirty;

      /// <summary>
      /// True when the rows differ from the selected library's contents; when it is set, choosing
      /// another library first asks before the rows are replaced.
      /// </summary>
      bool factorsChanged;

      /// <summary>
      /// Maps a factor to two display strings (written into the two description columns); a null
      /// result marks the factor as missing data.
      /// </summary>
      Func<SP37_13330_2012ReductionFactor, string[]> factorResolver;

      /// <summary>
      /// Called with a new factor set after the user accepts it in the save-as-library dialog.
      /// </summary>
      Action<SP37_13330_2012ReductionFactors> factorsCreated;

      /// <summary>
      /// Combo index that was last accepted, used to restore the selection when the user declines a
      /// replacement; may hold SuppressedIndex.
      /// </summary>
      int selectedLibraryIndex = SuppressedIndex;

      /// <summary>
      /// Library lookup by Handle, rebuilt by LoadFactorSets; the other-factors entry's empty
      /// handle normally has no entry here.
      /// </summary>
      Dictionary<string, SP37_13330_2012ReductionFactors> libraries = new Dictionary<string, SP37_13330_2012ReductionFactors>();

      /// <summary>
      /// Row store for the grid; grid row i is read as valuesTable row i, which holds because
      /// sorting is disabled and the grid has no new-row placeholder.
      /// </summary>
      DataTable valuesTable = new DataTable();

      System.ComponentModel.IContainer components;
      TableLayoutPanel tableLayoutPanel;
      Label lblHeader;
      Panel gridContainer;
      DataGridView grid;
      ToolStrip toolStripForGrid;
      ToolStripButton btnAdd;
      ToolStripButton btnRemove;
      ToolStripSeparator toolStripSeparator2;
      ToolStripButton btnToLib;
      ComboBox cmbLibraries;
      fq.ClickableLabel ctlView;
      BindingSource dataSetVal;
      DataGridViewTextBoxColumn Category_Group_Name;
      global::Columns.SpinColumn Factor_Type;
      DataGridViewTextBoxColumn Factor_Spare;
      ToolStripSeparator toolStripSeparator3;
      ToolStripLabel toolStripLblDataMissing;
      DataGridViewTextBoxColumn Column_Name_Name;
      DataGridViewTextBoxColumn Category_Name;
      DataGridViewTextBoxColumn Data_Point_Name;
      DataGridViewTextBoxColumn Factor;

      /// <summary>
      /// Raised when the view label next to the combo box is clicked.
      /// </summary>
      public event EventHandler ManageRequested;

      /// <summary>
      /// Must be set before LoadFactorSets for the description columns to be filled; without it
      /// every row shows the empty-factor text.
      /// </summary>
      public Func<SP37_13330_2012ReductionFactor, string[]> FactorResolver
      {
         get
         {
            Func<SP37_13330_2012ReductionFactor, string[]> result = factorResolver;
            return result;
         }

         set
         {
            factorResolver = value;
         }
      }

      public Action<SP37_13330_2012ReductionFactors> FactorsCreated
      {
         get
         {
            Action<SP37_13330_2012ReductionFactors> result = factorsCreated;
            return result;
         }

         set
         {
            factorsCreated = value;
         }
      }

      /// <summary>
      /// Reports unsaved user edits since the last LoadFactorSets; SaveChanges keeps the value
      /// unchanged.
      /// </summary>
      public bool IsDirty
      {
         get
         {
            bool result = isDirty;
            return result;
         }
      }

      /// <summary>
      /// Replaces every row with the given values and shows the red missing-data label when any
      /// factor could not be resolved.
      /// </summary>
      void FillTable(IList<SP37_13330_2012IntensityValue> values)
      {
         bool missing = false;

         // BeginLoadData/EndLoadData wraps the bulk reload so notifications and constraints are
         // held until the end; the finally block always ends load mode, even on failure.
         valuesTable.BeginLoadData();
         try
         {
            valuesTable.Clear();

            // With no resolver, every nonempty list counts as missing, e.g. 3 values give 3 rows
            // with empty-factor text and the warning shown; 0 values hide it.
            if (factorResolver != null)
            {
               for (int index = 0; index < values.Count; ++index)
               {
                  var cellValue = values[index];
                  var keys = factorResolver(cellValue.Factor);

                  // Unresolved factors still get a row, with placeholder descriptions, so no value
                  // is dropped.
                  if (keys == null)
                  {
                     missing = true;
                     keys = new[] { RoadBed.Properties.Resources.sEmptyFactor, RoadBed.Properties.Resources.sEmptyFactor };
                  }

                  // Positional order: name, first key, second key, intensity value, factor object.
                  valuesTable.Rows.Add(cellValue.Name, keys[0], keys[1], cellValue.Value, cellValue.Factor);
               }
            }
            else
            {
               for (int index = 0; index < values.Count; ++index)
               {
                  var cellValue = values[index];
                  valuesTable.Rows.Add(cellValue.Name, RoadBed.Properties.Resources.sEmptyFactor, RoadBed.Properties.Resources.sEmptyFactor, cellValue.Value, cellValue.Factor);
               }

               missing = values.Count > 0;
            }
         }
         finally
         {
            valuesTable.EndLoadData();
         }

         // Separator and label are toggled together so the warning has no stray divider when
         // hidden.
         toolStripSeparator3.Visible = missing;
         toolStripLblDataMissing.Visible = missing;
      }

      /// <summary>
      /// Applies the enabled state: a disabled editor greys everything out, and an enabled one lets
      /// edit buttons work only for the other-factors entry.
      /// </summary>
      void UpdateControlsState()
      {
         bool isReadOnly = !Enabled;

         if (!isReadOnly)
         {
            lblHeader.Enabled = true;
            cmbLibraries.Enabled = true;
            ctlView.Enabled = true;
            grid.Enabled = true;
            grid.DefaultCellStyle.BackColor = SystemColors.Window;

            // Only the entry with an empty Handle is editable; library entries and no selection
            // (-1) leave Add, Remove and Save As Library disabled.
            isReadOnly = cmbLibraries.SelectedIndex < 0 || !((ComboItem)cmbLibraries.SelectedItem).Handle.Equals(string.Empty);
            if (!isReadOnly)
            {
               btnAdd.Enabled = true;
               btnRemove.Enabled = true;
               btnToLib.Enabled = true;
            }
            else
            {
               btnAdd.Enabled = false;
               btnRemove.Enabled = false;
               btnToLib.Enabled = false;
            }
         }
         else
         {
            lblHeader.Enabled = false;
            cmbLibraries.Enabled = false;
            grid.Enabled = false;
            grid.DefaultCellStyle.BackColor = SystemColors.Control;
            ctlView.Enabled = false;

            btnAdd.Enabled = false;
            btnRemove.Enabled = false;
            btnToLib.Enabled = false;
         }
      }

      /// <summary>
      /// Lets the user rename and edit the factor of the clicked row; on accept it refreshes that
      /// row's descriptions and marks the data changed.
      /// </summary>
      void EditRowFactor(object sender, DataGridViewCellEventArgs e)
      {
         int rowIndex = e.RowIndex;
         var names = new HashSet<string>();
         string name = null;
         SP37_13330_2012ReductionFactor factor = null;

         // Collects the other rows' names so the dialog can reject a name that duplicates another
         // row, while keeping the row's own name allowed.
         for (var i = 0; i < valuesTable.Rows.Count; ++i)
         {
            if (rowIndex == i)
            {
               factor = (SP37_13330_2012ReductionFactor)valuesTable.Rows[i]["Factor"];
               name = (string)valuesTable.Rows[i]["Column_Name_Name"];
            }
            else
            {
               names.Add((string)valuesTable.Rows[i]["Column_Name_Name"]);
            }
         }

         if (factor != null)
         {
            // SelectFactor can edit the factor object in place and return a new name through the
            // ref argument; nothing changes when it returns false.
            if (global::Ui.ReductionFactor.ReductionFactorDialog.SelectFactor(n => names.Contains(n) && !n.Equals(name), factor, ref name))
            {
               valuesTable.BeginLoadData();
               try
               {
                  DataRow currentRow = valuesTable.Rows[rowIndex];
                  currentRow["Column_Name_Name"] = name;

                  // Same key resolution as FillTable, but for a single row.
                  if (factorResolver != null)
                  {
                     var keys = factorResolver(factor);

                     if (keys == null)
                     {
                        currentRow["Category_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                        currentRow["Data_Point_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                     }
                     else
                     {
                        currentRow["Category_Name"] = keys[0];
                        currentRow["Data_Point_Name"] = keys[1];
                     }
                  }
                  else
                  {
                     currentRow["Category_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                     currentRow["Data_Point_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                  }

                  // Writes the factor back so the cell shows the state after the dialog.
                  currentRow["Factor"] = factor;
               }
               finally
               {
                  valuesTable.EndLoadData();
               }

               factorsChanged = true;
               isDirty = true;
            }
         }
      }

      /// <summary>
      /// Creates a new factor through the dialog and appends it as a row with intensity value 0.0,
      /// refusing names already used by any row.
      /// </summary>
      void btnAdd_Click(object sender, EventArgs e)
      {
         var names = new HashSet<string>();

         for (var i = 0; i < valuesTable.Rows.Count; ++i)
         {
            names.Add((string)valuesTable.Rows[i]["Column_Name_Name"]);
         }

         string name = RoadBed.Properties.Resources.sDefaultNewReductionFactorName;
         var factor = new SP37_13330_2012ReductionFactor();

         if (global::Ui.ReductionFactor.ReductionFactorDialog.SelectFactor(n => names.Contains(n), factor, ref name))
         {
            // Commits any pending cell edit before the table changes under the grid.
            grid.EndEdit();

            valuesTable.BeginLoadData();
            try
            {
               if (factorResolver != null)
               {
                  var keys = factorResolver(factor);

                  if (keys == null)
                  {
                     valuesTable.Rows.Add(name, RoadBed.Properties.Resources.sEmptyFactor, RoadBed.Properties.Resources.sEmptyFactor, 0.0, factor);
                  }
                  else
                  {
                     valuesTable.Rows.Add(name, keys[0], keys[1], 0.0, factor);
                  }
               }
               else
               {
                  valuesTable.Rows.Add(name, RoadBed.Properties.Resources.sEmptyFactor, RoadBed.Properties.Resources.sEmptyFactor, 0.0, factor);
               }
            }
            finally
            {
               valuesTable.EndLoadData();
            }

            // The new row is the last one, so selecting its third cell moves focus to it.
            var lastRow = grid.Rows[grid.Rows.Count - 1];
            lastRow.Cells[2].Selected = true;

            factorsChanged = true;
            isDirty = true;
         }
      }

      /// <summary>
      /// Deletes the row under each selected cell; MultiSelect is off, so this is at most one row.
      /// </summary>
      void btnRemove_Click(object sender, EventArgs e)
      {
         grid.EndEdit();

         valuesTable.BeginLoadData();
         try
         {
            for (var i = 0; i < grid.SelectedCells.Count; ++i)
            {
               var selectedCell = grid.SelectedCells[i];
               valuesTable.Rows.RemoveAt(selectedCell.RowIndex);
            }
         }
         finally
         {
            valuesTable.EndLoadData();
         }

         // Flags are set even when no cell was selected.
         factorsChanged = true;
         isDirty = true;
      }

      /// <summary>
      /// Saves the current rows as a new library, adds it to the combo and selects it.
      /// </summary>
      void btnToLib_Click(object sender, EventArgs e)
      {
         if (cmbLibraries.SelectedIndex >= 0)
         {
            grid.EndEdit();

            // New GUID handle, so the set cannot clash with an existing library key.
            var factors = new SP37_13330_2012ReductionFactors(Guid.NewGuid().ToString());
            factors.Name = RoadBed.Properties.Resources.sDefaultReductionFactorsName;

            // Rows are keyed by name; a null name cell becomes the string default through
            // GetValueOrDefault.
            for (var i = 0; i < grid.Rows.Count; ++i)
            {
               var dataRow = valuesTable.Rows[i];
               var factor = (SP37_13330_2012ReductionFactor)dataRow["Factor"];
               factors[PavementUtilities.GetValueOrDefault<string>(dataRow["Column_Name_Name"])] = factor;
            }

            // The set is kept only if the user accepts the edit dialog.
            if (global::ReductionFactorGroups.ReductionFactorDialog.EditFactors(factors, null))
            {
               if (factorsCreated != null)
               {
                  factorsCreated(factors);
               }

               // The insertion and selection run under the sentinel, so the handler neither
               // prompts nor reloads rows from the new set.
               cmbLibraries.BeginUpdate();
               try
               {
                  selectedLibraryIndex = SuppressedIndex;
                  libraries[factors.Handle] = factors;
                  // Inserted before the last item, which is the other-factors entry when
                  // LoadFactorSets added one; e.g. [A, B, Other] becomes [A, B, New, Other] and
                  // index Count-2 = 2 selects New.
                  cmbLibraries.Items.Insert(cmbLibraries.Items.Count - 1, new ComboItem { DisplayName = factors.Name, Handle = factors.Handle });
                  cmbLibraries.SelectedIndex = cmbLibraries.Items.Count - 2;
                  selectedLibraryIndex = cmbLibraries.SelectedIndex;
               }
               finally
               {
                  cmbLibraries.EndUpdate();
               }

               factorsChanged = true;
               isDirty = true;
               UpdateControlsState();
            }
         }
      }

      /// <summary>
      /// Any finished cell edit marks the editor dirty but not factorsChanged.
      /// </summary>
      void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         isDirty = true;
      }

      /// <summary>
      /// Suppresses the grid's exception for cell values it cannot format or parse.
      /// </summary>
      void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
         e.ThrowException = false;
      }

      /// <summary>
      /// Responds to a library choice: it may ask before discarding changed rows, then loads the
      /// chosen library's factors or clears the table.
      /// </summary>
      void cmbLibraries_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Programmatic change: only record the index, skipping the prompt, the reload and the
         // control-state update.
         if (selectedLibraryIndex == SuppressedIndex)
         {
            selectedLibraryIndex = cmbLibraries.SelectedIndex;
         }
         else
         {
            if (cmbLibraries.SelectedIndex >= 0)
            {
               // Picking the last item (the other-factors entry) never prompts, since it keeps the
               // current rows.
               if (factorsChanged && cmbLibraries.SelectedIndex < cmbLibraries.Items.Count - 1)
               {
                  if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sQuestionReductionFactorsChangedReplace, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                  {
                     // Restores the previous selection under the sentinel so the re-entrant event
                     // just records it.
                     int oldIndex = selectedLibraryIndex;
                     selectedLibraryIndex = SuppressedIndex;
                     cmbLibraries.SelectedIndex = oldIndex;
                     return;
                  }
               }

               selectedLibraryIndex = cmbLibraries.SelectedIndex;
               var libInfo = (ComboItem)cmbLibraries.SelectedItem;

               SP37_13330_2012ReductionFactors selectedLibraryFactors;
               // The other-factors entry's empty handle is normally not in the dictionary, so the
               // current rows stay in place for editing.
               if (libraries.TryGetValue(libInfo.Handle, out selectedLibraryFactors))
               {
                  var values = new List<SP37_13330_2012IntensityValue>();

                  if (selectedLibraryFactors != null)
                  {
                     foreach (var pair in selectedLibraryFactors)
                     {
                        // Library factors carry no intensity, so each row starts at 0.0.
                        values.Add(new SP37_13330_2012IntensityValue(pair.Key, pair.Value, 0.0));
                     }
                  }

                  FillTable(values);
                  factorsChanged = false;
               }
            }
            else
            {
               // No selection empties the table and stores -1, not the sentinel, so later changes
               // are handled normally.
               selectedLibraryIndex = -1;

               valuesTable.BeginLoadData();
               try
               {
                  valuesTable.Clear();
               }
               finally
               {
                  valuesTable.EndLoadData();
               }

               factorsChanged = false;
            }

            UpdateControlsState();
         }
      }

      /// <summary>
      /// Rebuilds the combo from system then user libraries, selects the one whose handle matches
      /// factorsHandle case-insensitively, and fills the table from values or from that library.
      /// </summary>
      public void LoadFactorSets(RoadBedCollection<SP37_13330_2012ReductionFactors> system, RoadBedCollection<SP37_13330_2012ReductionFactors> user, string factorsHandle, IList<SP37_13330_2012IntensityValue> values, bool withOtherFactors)
      {
         isDirty = false;
         factorsChanged = false;

         cmbLibraries.BeginUpdate();
         try
         {
            // Both flags were reset above and the lookup is cleared here, so earlier libraries and
            // edits do not carry over.
            libraries.Clear();
            cmbLibraries.Items.Clear();
            selectedLibraryIndex = -1;

            SP37_13330_2012ReductionFactors factors = null;

            if (system != null)
            {
               for (var index = 0; index < system.Count; ++index)
               {
                  SP37_13330_2012ReductionFactors lib = system[index];
                  libraries[lib.Handle] = lib;
                  cmbLibraries.Items.Add(new ComboItem { DisplayName = lib.Name, Handle = lib.Handle });

                  // System items come first, so the loop index equals the combo index; user
                  // matches use Count-1 instead, and a later match overrides an earlier one.
                  if (lib.Handle.Equals(factorsHandle, StringComparison.InvariantCultureIgnoreCase))
                  {
                     selectedLibraryIndex = index;
                     factors = lib;
                  }
               }
            }

            if (user != null)
            {
               for (var index = 0; index < user.Count; ++index)
               {
                  SP37_13330_2012ReductionFactors lib = user[index];
                  libraries[lib.Handle] = lib;
                  cmbLibraries.Items.Add(new ComboItem { DisplayName = lib.Name, Handle = lib.Handle });

                  if (lib.Handle.Equals(factorsHandle, StringComparison.InvariantCultureIgnoreCase))
                  {
                     // A null factorsHandle matches nothing.
                     selectedLibraryIndex = cmbLibraries.Items.Count - 1;
                     factors = lib;
                  }
               }
            }

            if (withOtherFactors)
            {
               cmbLibraries.Items.Add(new ComboItem { DisplayName = RoadBed.Properties.Resources.sOtherFactors, Handle = string.Empty });
            }

            // Explicit values with no matching library select the last item, which is the
            // other-factors entry when withOtherFactors is true.
            if (selectedLibraryIndex < 0 && values != null)
            {
               selectedLibraryIndex = cmbLibraries.Items.Count - 1;
            }

            // The table is filled again below by FillTable, whatever the selection handler loaded.
            cmbLibraries.SelectedIndex = selectedLibraryIndex;

            // Without explicit values the rows come from the matched library with zero
            // intensities, or none if no library matched.
            if (values == null)
            {
               values = new List<SP37_13330_2012IntensityValue>();

               if (factors != null)
               {
                  foreach (var pair in factors)
                  {
                     values.Add(new SP37_13330_2012IntensityValue(pair.Key, pair.Value, 0.0));
                  }
               }
            }
            else
            {
               for (int i = 0; i < values.Count; ++i)
               {
                  // Any positive supplied intensity counts as changed, so a later library switch
                  // asks first; e.g. values 0.0 and 1.5 set the flag.
                  if (ValueConverter.CompareValue(values[i].Value, 0.0) > 0)
                  {
                     factorsChanged = true;
                  }
               }
            }

            FillTable(values);
         }
         finally
         {
            cmbLibraries.EndUpdate();
         }
      }

      /// <summary>
      /// Returns the rows as intensity values together with the selected entry's handle (empty for
      /// other-factors), or two nulls when nothing is selected.
      /// </summary>
      public void ReadValues(out IList<SP37_13330_2012IntensityValue> reducedIntensityValues, out string selectedLibraryFactorsHandle)
      {
         if (cmbLibraries.SelectedIndex >= 0)
         {
            grid.EndEdit();
            var selectedLibraryFactorsInfo = (ComboItem)cmbLibraries.SelectedItem;

            reducedIntensityValues = new List<SP37_13330_2012IntensityValue>(valuesTable.Rows.Count);

            // Pending edits were committed above, so the last typed value is included.
            for (var i = 0; i < grid.Rows.Count; ++i)
            {
               var dataRow = valuesTable.Rows[i];
               reducedIntensityValues.Add(new SP37_13330_2012IntensityValue(
                  PavementUtilities.GetValueOrDefault<string>(dataRow["Column_Name_Name"]),
                  PavementUtilities.GetValueOrDefault<SP37_13330_2012ReductionFactor>(dataRow["Factor"]),
                  PavementUtilities.GetValueOrDefault<double>(dataRow["Increased_Intensity_Value"])));
            }

            selectedLibraryFactorsHandle = selectedLibraryFactorsInfo.Handle;
         }
         else
         {
            reducedIntensityValues = null;
            selectedLibraryFactorsHandle = null;
         }
      }

      /// <summary>
      /// Reloads the library lists, for example after libraries were added, while keeping the rows
      /// on screen and the current flags.
      /// </summary>
      public void SaveChanges(RoadBedCollection<SP37_13330_2012ReductionFactors> system, RoadBedCollection<SP37_13330_2012ReductionFactors> user, bool withOtherFactors)
      {
         var values = new List<SP37_13330_2012IntensityValue>();
         string handle = string.Empty;

         if (cmbLibraries.SelectedIndex >= 0)
         {
            grid.EndEdit();
            var selectedInfo = (ComboItem)cmbLibraries.SelectedItem;

            for (var i = 0; i < grid.Rows.Count; ++i)
            {
               var dataRow = valuesTable.Rows[i];
               values.Add(new SP37_13330_2012IntensityValue(
                  PavementUtilities.GetValueOrDefault<string>(dataRow["Column_Name_Name"]),
                  PavementUtilities.GetValueOrDefault<SP37_13330_2012ReductionFactor>(dataRow["Factor"]),
                  PavementUtilities.GetValueOrDefault<double>(dataRow["Increased_Intensity_Value"])));
            }

            handle = selectedInfo.Handle;
         }

         // LoadFactorSets resets both flags, so they are saved here and restored in finally.
         bool wasDirty = isDirty;
         bool wasChanged = factorsChanged;
         try
         {
            // A non-null values list makes the current rows win over the library contents; an
            // empty handle matches no library and selects the last item.
            LoadFactorSets(system, user, handle, values, withOtherFactors);
         }
         finally
         {
            isDirty = wasDirty;
            factorsChanged = wasChanged;
         }
      }

      /// <summary>
      /// Re-resolves descriptions for existing rows without touching names, values or factors, e.g.
      /// after the resolver's data changed; does nothing when nothing is selected.
      /// </summary>
      public void RefreshRowValues()
      {
         if (cmbLibraries.SelectedItem != null)
         {
            bool missing = false;

            valuesTable.BeginLoadData();
            try
            {
               if (factorResolver != null)
               {
                  for (int i = 0; i < valuesTable.Rows.Count; ++i)
                  {
                     DataRow currentRow = valuesTable.Rows[i];
                     var factor = (SP37_13330_2012ReductionFactor)currentRow["Factor"];
                     var keys = factorResolver(factor);

                     if (keys == null)
                     {
                        missing = true;
                        currentRow["Category_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                        currentRow["Data_Point_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                     }
                     else
                     {
                        currentRow["Category_Name"] = keys[0];
                        currentRow["Data_Point_Name"] = keys[1];
                     }
                  }
               }
               else
               {
                  // Same missing-data rule as FillTable when no resolver is set.
                  missing = valuesTable.Rows.Count > 0;

                  for (int i = 0; i < valuesTable.Rows.Count; ++i)
                  {
                     DataRow currentRow = valuesTable.Rows[i];
                     currentRow["Category_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                     currentRow["Data_Point_Name"] = RoadBed.Properties.Resources.sEmptyFactor;
                  }
               }
            }
            finally
            {
               valuesTable.EndLoadData();
            }

            toolStripSeparator3.Visible = missing;
            toolStripLblDataMissing.Visible = missing;
         }
      }

      /// <summary>
      /// Keeps child controls and button states in step with the control's Enabled state.
      /// </summary>
      protected override void OnEnabledChanged(EventArgs e)
      {
         base.OnEnabledChanged(e);

         UpdateControlsState();
      }

      /// <summary>
      /// The handler is copied to a local so a handler removed between the check and the call is
      /// not invoked as null.
      /// </summary>
      void ctlView_Click(object sender, EventArgs e)
      {
         var handler = ManageRequested;
         if (handler != null)
         {
            handler(this, new EventArgs());
         }
      }

      /// <summary>
      /// Recursively forwards mouse enter, hover, leave and down events from descendants to this
      /// control's own mouse events; each call subscribes again, so calling it twice doubles the
      /// forwarded events.
      /// </summary>
      void HookChildControls(Control control)
      {
         for (int i = 0; i < control.Controls.Count; ++i)
         {
            var subControl = control.Controls[i];

            // Panels are not hooked themselves, but the recursion below still reaches their
            // children.
            if ((subControl != null) && !(subControl is Panel))
            {
               subControl.MouseEnter += subControl_MouseEnter;
               subControl.MouseHover += subControl_MouseHover;
               subControl.MouseLeave += subControl_MouseLeave;
               subControl.MouseDown += subControl_MouseDown;
            }

            HookChildControls(subControl);
         }
      }

      void subControl_MouseDown(object sender, MouseEventArgs e)
      {
         OnMouseDown(e);
      }

      void subControl_MouseLeave(object sender, EventArgs e)
      {
         OnMouseLeave(e);
      }

      void subControl_MouseHover(object sender, EventArgs e)
      {
         OnMouseHover(e);
      }

      void subControl_MouseEnter(object sender, EventArgs e)
      {
         OnMouseEnter(e);
      }

      /// <summary>
      /// Disposes designer components only on an explicit Dispose, not from finalization.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the layout: a three-column table with the header, library combo and view label in
      /// the top row, and the toolbar plus grid spanning the row below. The design-time combo items
      /// are removed by LoadFactorSets.
      /// </summary>
      void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         lblHeader = new System.Windows.Forms.Label();
         gridContainer = new System.Windows.Forms.Panel();
         grid = new System.Windows.Forms.DataGridView();
         Column_Name_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
         Category_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
         Data_Point_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
         Factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
         dataSetVal = new System.Windows.Forms.BindingSource(components);
         toolStripForGrid = new System.Windows.Forms.ToolStrip();
         btnAdd = new System.Windows.Forms.ToolStripButton();
         btnRemove = new System.Windows.Forms.ToolStripButton();
         toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         btnToLib = new System.Windows.Forms.ToolStripButton();
         toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         toolStripLblDataMissing = new System.Windows.Forms.ToolStripLabel();
         cmbLibraries = new System.Windows.Forms.ComboBox();
         ctlView = new fq.ClickableLabel();
         Category_Group_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
         Factor_Type = new global::Columns.SpinColumn();
         Factor_Spare = new System.Windows.Forms.DataGridViewTextBoxColumn();
         tableLayoutPanel.SuspendLayout();
         gridContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(dataSetVal)).BeginInit();
         toolStripForGrid.SuspendLayout();
         SuspendLayout();
         // 
         // tableLayoutPanel
         // 
         tableLayoutPanel.ColumnCount = 3;
         tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.0816F));
         tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.9184F));
         tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         tableLayoutPanel.Controls.Add(lblHeader, 0, 0);
         tableLayoutPanel.Controls.Add(gridContainer, 0, 1);
         tableLayoutPanel.Controls.Add(cmbLibraries, 1, 0);
         tableLayoutPanel.Controls.Add(ctlView, 2, 0);
         tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
         tableLayoutPanel.Name = "tableLayoutPanel";
         tableLayoutPanel.RowCount = 2;
         tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         tableLayoutPanel.Size = new System.Drawing.Size(581, 397);
         tableLayoutPanel.TabIndex = 10;
         // 
         // lblHeader
         // 
         lblHeader.AutoSize = true;
         lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
         lblHeader.Location = new System.Drawing.Point(3, 0);
         lblHeader.Name = "lblHeader";
         lblHeader.Size = new System.Drawing.Size(283, 29);
         lblHeader.TabIndex = 0;
         lblHeader.Text = "Define Reduction Factors";
         lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // gridContainer
         // 
         tableLayoutPanel.SetColumnSpan(gridContainer, 3);
         gridContainer.Controls.Add(grid);
         gridContainer.Controls.Add(toolStripForGrid);
         gridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
         gridContainer.Location = new System.Drawing.Point(3, 32);
         gridContainer.Name = "gridContainer";
         gridContainer.Size = new System.Drawing.Size(575, 362);
         gridContainer.TabIndex = 25;
         // 
         // grid
         // 
         grid.AllowUserToAddRows = false;
         grid.AllowUserToDeleteRows = false;
         grid.AllowUserToResizeRows = false;
         grid.AutoGenerateColumns = false;
         grid.BackgroundColor = System.Drawing.SystemColors.Control;
         grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Column_Name_Name,
            Category_Name,
            Data_Point_Name,
            Factor});
         grid.DataSource = dataSetVal;
         grid.Dock = System.Windows.Forms.DockStyle.Fill;
         grid.Location = new System.Drawing.Point(0, 25);
         grid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         grid.MultiSelect = false;
         grid.Name = "grid";
         grid.RowHeadersVisible = false;
         grid.Size = new System.Drawing.Size(575, 337);
         grid.TabIndex = 3;
         grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(grid_CellEndEdit);
         grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(grid_DataError);
         // 
         // Column_Name_Name
         // 
         Column_Name_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         Column_Name_Name.DataPropertyName = "Column_Name_Name";
         Column_Name_Name.HeaderText = "Name";
         Column_Name_Name.Name = "Column_Name_Name";
         Column_Name_Name.ReadOnly = true;
         Column_Name_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         // 
         // Category_Name
         // 
         Category_Name.DataPropertyName = "Category_Name";
         Category_Name.FillWeight = 150F;
         Category_Name.HeaderText = "Description";
         Category_Name.Name = "Category_Name";
         Category_Name.ReadOnly = true;
         Category_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         Category_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         Category_Name.Width = 110;
         // 
         // Data_Point_Name
         // 
         Data_Point_Name.DataPropertyName = "Data_Point_Name";
         Data_Point_Name.HeaderText = "Description";
         Data_Point_Name.Name = "Data_Point_Name";
         Data_Point_Name.ReadOnly = true;
         Data_Point_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         Data_Point_Name.Width = 110;
         // 
         // Factor
         // 
         Factor.DataPropertyName = "Factor";
         Factor.FillWeight = 120F;
         Factor.HeaderText = "Factor";
         Factor.Name = "Factor";
         Factor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         // 
         // toolStripForGrid
         // 
         toolStripForGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            btnAdd,
            btnRemove,
            toolStripSeparator2,
            btnToLib,
            toolStripSeparator3,
            toolStripLblDataMissing});
         toolStripForGrid.Location = new System.Drawing.Point(0, 0);
         toolStripForGrid.Name = "toolStripForGrid";
         toolStripForGrid.ShowItemToolTips = false;
         toolStripForGrid.Size = new System.Drawing.Size(575, 25);
         toolStripForGrid.TabIndex = 0;
         toolStripForGrid.Text = "toolStrip1";
         // 
         // btnAdd
         // 
         btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         btnAdd.Image = RoadBed.Properties.Resources.btnAdd;
         btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
         btnAdd.Name = "btnAdd";
         btnAdd.Size = new System.Drawing.Size(23, 22);
         btnAdd.Text = "Customize table";
         btnAdd.Click += new System.EventHandler(btnAdd_Click);
         // 
         // btnRemove
         // 
         btnRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         btnRemove.Image = RoadBed.Properties.Resources.btnRemove;
         btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
         btnRemove.Name = "btnRemove";
         btnRemove.Size = new System.Drawing.Size(23, 22);
         btnRemove.Text = "Remove table";
         btnRemove.Click += new System.EventHandler(btnRemove_Click);
         // 
         // toolStripSeparator2
         // 
         toolStripSeparator2.Name = "toolStripSeparator2";
         toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // btnToLib
         // 
         btnToLib.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         btnToLib.Image = RoadBed.Properties.Resources.coefficient_to_library;
         btnToLib.ImageTransparentColor = System.Drawing.Color.Magenta;
         btnToLib.Name = "btnToLib";
         btnToLib.Size = new System.Drawing.Size(23, 22);
         btnToLib.Text = "Save As Library";
         btnToLib.Click += new System.EventHandler(btnToLib_Click);
         // 
         // toolStripSeparator3
         // 
         toolStripSeparator3.Name = "toolStripSeparator3";
         toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
         // 
         // toolStripLblDataMissing
         // 
         toolStripLblDataMissing.ForeColor = System.Drawing.Color.Red;
         toolStripLblDataMissing.Name = "toolStripLblDataMissing";
         toolStripLblDataMissing.Size = new System.Drawing.Size(345, 22);
         toolStripLblDataMissing.Text = "Missing data in category";
         // 
         // cmbLibraries
         // 
         cmbLibraries.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         cmbLibraries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         cmbLibraries.FormattingEnabled = true;
         cmbLibraries.Items.AddRange(new object[] {
            "Normative",
            "User library",
            "Other",
            "",
            ""});
         cmbLibraries.Location = new System.Drawing.Point(292, 4);
         cmbLibraries.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         cmbLibraries.Name = "cmbLibraries";
         cmbLibraries.Size = new System.Drawing.Size(260, 21);
         cmbLibraries.TabIndex = 1;
         cmbLibraries.SelectedIndexChanged += new System.EventHandler(cmbLibraries_SelectedIndexChanged);
         // 
         // ctlView
         // 
         ctlView.AutoSize = true;
         ctlView.Dock = System.Windows.Forms.DockStyle.Fill;
         ctlView.Location = new System.Drawing.Point(558, 0);
         ctlView.Name = "ctlView";
         ctlView.Size = new System.Drawing.Size(20, 29);
         ctlView.TabIndex = 4;
         ctlView.Text = "";
         ctlView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         ctlView.Click += new System.EventHandler(ctlView_Click);
         // 
         // Category_Group_Name
         // 
         Category_Group_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         Category_Group_Name.DataPropertyName = "Category_Group_Name";
         Category_Group_Name.HeaderText = "Column";
         Category_Group_Name.Name = "Category_Group_Name";
         Category_Group_Name.ReadOnly = true;
         Category_Group_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         // 
         // Factor_Type
         // 
         Factor_Type.DataPropertyName = "Factor_Type";
         Factor_Type.SetSpinEnabled(false);
         Factor_Type.FillWeight = 150F;
         Factor_Type.HeaderText = "FactorType";
         Factor_Type.Name = "Factor_Type";
         Factor_Type.ReadOnly = true;
         Factor_Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         Factor_Type.Width = 150;
         // 
         // Factor_Spare
         // 
         Factor_Spare.DataPropertyName = "Factor";
         Factor_Spare.FillWeight = 120F;
         Factor_Spare.HeaderText = "Factor";
         Factor_Spare.Name = "Factor_Spare";
         Factor_Spare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         Factor_Spare.Width = 120;
         // 
         // ReductionFactorEditor
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(tableLayoutPanel);
         Name = "SP37_13330_2012ReductionFactorsLocalLibraryEditor";
         Size = new System.Drawing.Size(581, 397);
         tableLayoutPanel.ResumeLayout(false);
         tableLayoutPanel.PerformLayout();
         gridContainer.ResumeLayout(false);
         gridContainer.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(dataSetVal)).EndInit();
         toolStripForGrid.ResumeLayout(false);
         toolStripForGrid.PerformLayout();
         ResumeLayout(false);
      }

      /// <summary>
      /// Combo entry; the ComboBox shows ToString, so DisplayName is what the user sees, while
      /// Handle keys the libraries dictionary and is empty for the other-factors entry.
      /// </summary>
      private class ComboItem
      {
         public string DisplayName;
         public string Handle;

         public override string ToString()
         {
            string result = DisplayName;
            return result;
         }
      }
   }
}
