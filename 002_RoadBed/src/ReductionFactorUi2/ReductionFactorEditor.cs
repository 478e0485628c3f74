/*
 * Edits a list of named traffic intensities, each paired with a reduction factor, on top of a
 * choice of factor sets shown in a combo box. LoadFactorSets rebuilds the combo box from the
 * system collection, then the user collection, then an optional trailing entry, and fills
 * valuesTable through FillValues with one row per intensity. Toolbar actions, the save-to-library
 * action and set switching all edit that table and share three pieces of state: valuesChanged,
 * which GetIsDirty reports; factorSetChanged, which makes a set switch ask for confirmation; and
 * previousIndex, which restores the selection when the user declines. SetFactorNameProvider should
 * be called before loading, because FillValues and RefreshWarnings use the provider to describe
 * each factor and fall back to a placeholder plus a red warning without it. Reading code treats
 * grid row i and table row i as the same entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using System.Data;

namespace ReductionFactorUi2
{
    /// <summary>
    /// Элемент управлени физических коэффициентов
    /// </summary>
    internal partial class ReductionFactorEditor : UserControl
    {
        /// <summary>
        /// Sentinel put into previousIndex while this code changes the combo selection itself.
        /// OnFactorSetChanged then only records the new index and neither asks nor reloads rows.
        /// The value -2 cannot be confused with -1, which SelectedIndex uses for no selection.
        /// </summary>
        private const int SuppressSelectionIndex = -2;
        /// <summary>
        /// Флаг изменения набора элементов физических коэффициентов
        /// </summary>
        private bool valuesChanged;
        /// <summary>
        /// Флаг изменения наборов физических коэффициентов
        /// </summary>
        private bool factorSetChanged;

        /// <summary>
        /// Данные для отображения наборов физических коэффициентов
        /// </summary>
        private Func<ReductionFactor, string> factorNameProvider;
        /// <summary>
        /// Действие при сохранении в библиотеку
        /// </summary>
        private System.Action<ReductionFactors> saveAction;

        /// <summary>
        /// Предыдущий индекс выбранного набора физических коэффициентов
        /// </summary>
        private int previousIndex;

        /// <summary>
        /// Словарь доступных наборов физических коэффициентов
        /// </summary>
        private Dictionary<string, ReductionFactors> factorSets;
        
        /// <summary>
        /// Хранилище данных физических коэффициентов для привязки
        /// </summary>
        private DataTable valuesTable;

        /// <summary>
        /// Класс для отображения в списке доступных наборов физических коэффициентов
        /// </summary>
        private class FactorSetItem
        {
            /// <summary>
            /// Название набора
            /// </summary>
            public string DisplayName;
            /// <summary>
            /// Идентификатор набора
            /// </summary>
            public string Handle;

            /// <summary>
            /// Отображаемое значение
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // The combo box shows items through ToString, so the user sees DisplayName while
                // Handle is the key into factorSets.
                return DisplayName;
            }
        }

        /// <summary>
        /// Значения были изменены
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Обработчик событий изменения данных
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillValues(IList<IntensityValue> values)
        {
            // Becomes true when any row's factor cannot be described; it decides whether the red
            // warning on the toolbar is shown.
            bool hasEmpty = false;
            
            // Notifications, index upkeep and constraints are suspended while rows are replaced;
            // EndLoadData in finally restores them even if the provider throws.
            valuesTable.BeginLoadData();
            try
            {
                // Old rows are dropped first, so afterwards the table holds exactly the given
                // values; an empty list leaves an empty table and hides the warning.
                valuesTable.Clear();
                if (factorNameProvider != null)
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        IntensityValue value = values[i];
                        // A null result means the provider cannot describe this factor; the row
                        // gets the placeholder text and counts as empty.
                        string name = factorNameProvider(value.Factor);
                        if (name == null)
                        {
                            hasEmpty = true;
                            name = RoadBed.Properties.Resources.sEmptyFactor;
                        }
                        // Column order is intensity name, factor description, intensity value,
                        // then the ReductionFactor object itself, which later code reads back by
                        // column.
                        valuesTable.Rows.Add(value.Name, name, value.Value, value.Factor);
                    }
                }
                else
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        IntensityValue value = values[i];
                        valuesTable.Rows.Add(value.Name, RoadBed.Properties.Resources.sEmptyFactor, value.Value, value.Factor);
                    }
                    // Without a provider every row shows the placeholder, so the warning is shown
                    // whenever there is at least one row: three values give true, none give false.
                    hasEmpty = values.Count > 0;
                }
            }
            finally
            {
                valuesTable.EndLoadData();
            }

            // Separator and label are toggled together so the toolbar never shows a dangling
            // separator.
            warningSeparator.Visible = hasEmpty;
            warningLabel.Visible = hasEmpty;
        }

        /// <summary>
        /// Обновить элементы управления
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateControls()
        {
            // Called after selection changes, after saving to the library and when Enabled
            // changes, so button states follow both the control's activity and the selected set.
            if (Enabled)
            {
                factorSetLabel.Enabled = true;
                factorSetsComboBox.Enabled = true;
                propertiesLink.Enabled = true;
                valuesGrid.Enabled = true;
                valuesGrid.DefaultCellStyle.BackColor = SystemColors.Window;
                // Editing is allowed only when the selected item's handle equals one particular
                // lookup string, the same one LoadFactorSets gives the trailing entry; every
                // library set therefore stays read-only here. The index check runs first so the
                // SelectedItem cast is never made on null.
                if (factorSetsComboBox.SelectedIndex >= 0 && ((FactorSetItem)factorSetsComboBox.SelectedItem).Handle.Equals(Localization.ResourceLookup.lty(39672)))
                {
                    addButton.Enabled = true;
                    removeButton.Enabled = true;
                    saveToLibraryButton.Enabled = true;
                    factorColumn.SetSpinEnabled(true);                    
                }
                else
                {
                    addButton.Enabled = false;
                    removeButton.Enabled = false;
                    saveToLibraryButton.Enabled = false;
                    factorColumn.SetSpinEnabled(false);                    
                }
            }
            else
            {
                factorSetLabel.Enabled = false;
                factorSetsComboBox.Enabled = false;
                valuesGrid.Enabled = false;
                // The gray cell background makes the disabled grid look inactive, matching the
                // other controls.
                valuesGrid.DefaultCellStyle.BackColor = SystemColors.Control;
                propertiesLink.Enabled = false;
                addButton.Enabled = false;
                removeButton.Enabled = false;
                saveToLibraryButton.Enabled = false;
            }
        }

    	/// <summary>
    	/// Редактировать коэффициент строки
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFactorCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from the event; the names of all other rows are gathered so the dialog
            // can reject a duplicate name.
            int index = e.RowIndex;
            HashSet<string> hash = new HashSet<string>();
            string name = null;
            ReductionFactor value = null;
            // A single pass picks up the edited row's factor and name and every other row's name.
            for (int i = 0; i < valuesTable.Rows.Count; i++)
            {
                if (index == i)
                {
                    value = (ReductionFactor)valuesTable.Rows[i][Localization.ResourceLookup.lty(39686)];
                    name = (string)valuesTable.Rows[i][Localization.ResourceLookup.lty(39710)];
                }
                else
                {
                    hash.Add((string)valuesTable.Rows[i][Localization.ResourceLookup.lty(39730)]);
                }
            }
            // When the index matches no table row, such as -1 for a header, value stays null and
            // nothing is edited.
            if (value != null)
            {
                // The predicate reports a name as taken when another row uses it, unless it equals
                // this row's current name, so keeping the old name is accepted. On acceptance the
                // possibly renamed name and the same factor object are written back.
                if (RoadBed.Ui.ReductionDialogs.ReductionFactorDialog.ShowReductionDialog(delegate(string s)
                {
                    return(hash.Contains(s) && !s.Equals(name));
                }, value, ref name))
                {
                    valuesTable.BeginLoadData();
                    try
                    {
                        DataRow row = valuesTable.Rows[index];
                        row[Localization.ResourceLookup.lty(39750)] = name;
                        if (factorNameProvider != null)
                        {
                            // The description is computed again because the dialog may have
                            // changed what the factor describes.
                            string factorText = factorNameProvider(value);
                            row[Localization.ResourceLookup.lty(39770)] = factorText ?? RoadBed.Properties.Resources.sEmptyFactor;
                        }
                        else
                        {
                            row[Localization.ResourceLookup.lty(39792)] = RoadBed.Properties.Resources.sEmptyFactor;
                        }
                        row[Localization.ResourceLookup.lty(39814)] = value;
                    }
                    finally
                    {
                        valuesTable.EndLoadData();
                    }
                    // Editing a factor changes the set's contents, so switching sets afterwards
                    // asks before dropping it, and the control reports itself dirty.
                    factorSetChanged = true;
                    valuesChanged = true;
                }
            }
        }

        /// <summary>
        /// Добавить элемент по нажатию кнопки
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAddClick(object sender, EventArgs e)
        {
            // Every existing name is collected; the new item's name must match none of them.
            HashSet<string> hash = new HashSet<string>();
            for (int i = 0; i < valuesTable.Rows.Count; i++)
            {
                hash.Add((string)valuesTable.Rows[i][Localization.ResourceLookup.lty(39838)]);
            }
            // The dialog starts from a default name and a new, empty ReductionFactor.
            string name = RoadBed.Properties.Resources.sDefaultNewReductionFactorName;
            ReductionFactor value = new ReductionFactor();
            if (RoadBed.Ui.ReductionDialogs.ReductionFactorDialog.ShowReductionDialog(delegate(string s)
            {
                return hash.Contains(s);
            }, value, ref name))
            {
                // Commits any cell still being edited before the table changes under the grid.
                valuesGrid.EndEdit();
                valuesTable.BeginLoadData();
                try
                {
                    if (factorNameProvider != null)
                    {
                        string factorText = factorNameProvider(value);
                        // A new row starts with intensity 0.0 for the user to fill in.
                        valuesTable.Rows.Add(name, factorText ?? RoadBed.Properties.Resources.sEmptyFactor, 0.0, value);
                    }
                    else
                    {
                        valuesTable.Rows.Add(name, RoadBed.Properties.Resources.sEmptyFactor, 0.0, value);
                    }
                }
                finally
                {
                    valuesTable.EndLoadData();
                }
                // The appended row is taken to be the last grid row; selecting its third cell puts
                // the user on the intensity value.
                DataGridViewRow newRow = valuesGrid.Rows[valuesGrid.Rows.Count - 1];
                newRow.Cells[2].Selected = true;
                factorSetChanged = true;
                valuesChanged = true;
            }
        }

        /// <summary>
        /// Удалить выбранные значения
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRemoveClick(object sender, EventArgs e)
        {
            // Commits a pending cell edit first, so removing rows does not drop or misplace a
            // value still being typed.
            valuesGrid.EndEdit();
            valuesTable.BeginLoadData();
            try
            {
                // Selected cells collapse to distinct row indexes sorted from high to low, so each
                // removal leaves the remaining indexes valid. With cells in rows 1 and 3 selected,
                // row 3 goes first and then row 1; removing row 1 first would shift row 3 to index
                // 2.
                List<int> rowIndices = valuesGrid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderByDescending(r => r).ToList();
                for (int i = 0; i < rowIndices.Count; i++)
                {
                    valuesTable.Rows.RemoveAt(rowIndices[i]);
                }
            }
            finally
            {
                valuesTable.EndLoadData();
            }
            factorSetChanged = true;
            valuesChanged = true;
        }

        /// <summary>
        /// Сохранить набор в библиотеку
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveToLibraryClick(object sender, EventArgs e)
        {
            // Works only with a selection. The new set gets a fresh GUID as its handle and a
            // default name, which the editor dialog can change.
            if (factorSetsComboBox.SelectedIndex >= 0)
            {
                valuesGrid.EndEdit();
                ReductionFactors values = new ReductionFactors(Guid.NewGuid().ToString());
                values.Name = RoadBed.Properties.Resources.sDefaultReductionFactorsName;
                for (int i = 0; i < valuesGrid.Rows.Count; i++)
                {
                    DataRow row = valuesTable.Rows[i];
                    ReductionFactor valCoef = (ReductionFactor)row[Localization.ResourceLookup.lty(39858)];
                    // Each row's factor is stored in the new set under the row's name text, read
                    // through GetValueOrDefault.
                    values[LayerSolver.PavementUtilities.GetValueOrDefault<string>(row[Localization.ResourceLookup.lty(39882)])] = valCoef;
                }
                // Nothing is saved or added unless the user accepts the editor dialog.
                if (ReductionFactorDialogs.ReductionFactorEditorDialog.ShowEditor(values, null))
                {
                    // saveAction is optional; without it the new set appears only in this
                    // control's list.
                    if (saveAction != null)
                    {
                        saveAction(values);
                    }

                    factorSetsComboBox.BeginUpdate();
                    try
                    {
                        // The sentinel keeps the selection change below from prompting or
                        // reloading rows; OnFactorSetChanged replaces it with the new index.
                        previousIndex = SuppressSelectionIndex;
                        factorSets[values.Handle] = values;
                        // The new set goes just before the last item, so the trailing entry stays
                        // last. Selecting Count - 1 then keeps that trailing entry selected with
                        // its rows unchanged: with 5 items the new set lands at index 4 and index
                        // 5 is selected.
                        factorSetsComboBox.Items.Insert(factorSetsComboBox.Items.Count - 1, new FactorSetItem() { DisplayName = values.Name, Handle = values.Handle });
                        factorSetsComboBox.SelectedIndex = factorSetsComboBox.Items.Count - 1;
                        // Set again here so previousIndex holds the final index whether or not the
                        // change event ran.
                        previousIndex = factorSetsComboBox.SelectedIndex;
                    }
                    finally
                    {
                        factorSetsComboBox.EndUpdate();
                    }

                    factorSetChanged = true;
                    valuesChanged = true;
                    UpdateControls();
                }
            }
        }

        /// <summary>
        /// Изменение набора коэффициентов
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any finished cell edit marks the control dirty; factorSetChanged is left alone, so
            // editing intensities alone does not trigger the switch confirmation.
            valuesChanged = true;
        }

        /// <summary>
        /// Данные неверны
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling the event suppresses the grid's default error dialog, and ThrowException
            // false keeps the conversion error from being rethrown.
            e.ThrowException = false;
        }

        /// <summary>
        /// Текущий набор коэффициентов изменен
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFactorSetChanged(object sender, EventArgs e)
        {
            // A selection change made by this code under the sentinel: it is only recorded, with
            // no question and no reload.
            if (previousIndex == SuppressSelectionIndex)
            {
                previousIndex = factorSetsComboBox.SelectedIndex;
            }
            else
            {
                if (factorSetsComboBox.SelectedIndex >= 0)
                {
                    // The question is asked only when the set's contents were edited and the new
                    // selection is not the last item. Choosing the last item skips it, and if that
                    // item's handle is not a key in factorSets the rows stay as they are.
                    if (factorSetChanged && factorSetsComboBox.SelectedIndex < factorSetsComboBox.Items.Count - 1)
                    {
                        if (Messages.MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sQuestionReductionFactorsChangedReplace,
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.No)
                        {
                            // On No the old index is restored under the sentinel, so the change
                            // event this raises only records it.
                            int index = previousIndex;
                            previousIndex = SuppressSelectionIndex;
                            factorSetsComboBox.SelectedIndex = index;
                            return;
                        }
                    }
                    previousIndex = factorSetsComboBox.SelectedIndex;
                    FactorSetItem item = (FactorSetItem)factorSetsComboBox.SelectedItem;
                    ReductionFactors value;
                    // A known set replaces the rows with its factors, each with intensity 0; a
                    // null set gives an empty table.
                    if (factorSets.TryGetValue(item.Handle, out value))
                    {
                        List<IntensityValue> values = new List<IntensityValue>();
                        if (value != null)
                        {
                            foreach (var kvp in value)
                            {
                                values.Add(new IntensityValue(kvp.Key, kvp.Value, 0));
                            }
                        }                            
                        FillValues(values);
                        // Rows now match a stored set exactly, so nothing is pending.
                        factorSetChanged = false;
                    }
                }
                else
                {
                    // With no selection the rows are cleared and nothing is pending.
                    previousIndex = -1;
                    valuesTable.BeginLoadData();
                    try
                    {
                        valuesTable.Clear();
                    }
                    finally
                    {
                        valuesTable.EndLoadData();
                    }
                    factorSetChanged = false;
                }
                UpdateControls();
            }
        }

    	/// <summary>
    	/// Initializes the items
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadFactorSets(RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> system, RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> user, string currentHash, IList<IntensityValue> values, bool showAlwaysOperations)
        {
            // Both flags start clear. The dictionary and combo are rebuilt from scratch in the
            // order system sets, user sets, then the optional trailing entry.
            valuesChanged = false;
            factorSetChanged = false;

            factorSetsComboBox.BeginUpdate();
            try
            {
                factorSets.Clear();
                factorSetsComboBox.Items.Clear();
                previousIndex = -1;
                ReductionFactors current = null;
                if (system != null)
                {
                    for (int i = 0; i < system.Count; i++)
                    {
                        ReductionFactors factors = system[i];
                        factorSets[factors.Handle] = factors;
                        factorSetsComboBox.Items.Add(new FactorSetItem() { DisplayName = factors.Name, Handle = factors.Handle });

                        // Handles are compared ignoring case. For system sets i equals the combo
                        // index because the combo was cleared and only system items have been
                        // added so far. A later match, including one in the user collection, wins.
                        if (factors.Handle.Equals(currentHash, StringComparison.InvariantCultureIgnoreCase))
                        {
                            previousIndex = i;
                            current = factors;
                        }
                    }
                }
                if (user != null)
                {
                    for (int i = 0; i < user.Count; i++)
                    {
                        ReductionFactors factors = user[i];
                        // A handle present in both collections keeps only the later dictionary
                        // entry, while both items still appear in the combo.
                        factorSets[factors.Handle] = factors;
                        factorSetsComboBox.Items.Add(new FactorSetItem() { DisplayName = factors.Name, Handle = factors.Handle });

                        if (factors.Handle.Equals(currentHash, StringComparison.InvariantCultureIgnoreCase))
                        {
                            previousIndex = factorSetsComboBox.Items.Count - 1;
                            current = factors;
                        }
                    }
                }
                if (showAlwaysOperations)
                {
                    // This trailing entry's handle is the one UpdateControls checks, so selecting
                    // it enables adding, removing and saving rows.
                    factorSetsComboBox.Items.Add(new FactorSetItem() { DisplayName = RoadBed.Properties.Resources.sOtherFactors, Handle = Localization.ResourceLookup.lty(39902) });
                }
                // When currentHash matched no set but values were given, the last item is
                // selected. For example, 3 system sets, 2 user sets and the trailing entry make 6
                // items, so index 5 is selected; an empty combo gives -1.
                if (previousIndex < 0 && values != null)
                {
                    previousIndex = factorSetsComboBox.Items.Count - 1;
                }

                // This assignment may raise OnFactorSetChanged, which can fill rows from the
                // selected set and call UpdateControls. No question is asked because
                // factorSetChanged is false here, and FillValues below then replaces those rows
                // with the final list.
                factorSetsComboBox.SelectedIndex = previousIndex;

                // With no values given, rows come from the matched set with intensity 0, or the
                // table is left empty when nothing matched.
                if (values == null)
                {
                    values = new List<IntensityValue>();
                    if (current != null)
                    {
                        foreach (var kvp in current)
                        {
                            values.Add(new IntensityValue(kvp.Key, kvp.Value, 0));
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        // Given values with any intensity above zero, as judged by
                        // ValueConverter.CompareValue, count as user data, so switching sets later
                        // asks before discarding them.
                        if (RoadBed.FoundationClasses.ValueConverter.CompareValue(values[i].Value, 0.0) > 0)
                        {
                            factorSetChanged = true;
                        }
                    }
                }
                FillValues(values);
            }
            finally
            {
                factorSetsComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Значения были изменены
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetIsDirty()
        {
            // Only valuesChanged is reported; factorSetChanged decides the switch confirmation and
            // has no effect here.
            return valuesChanged;
        }

        /// <summary>
        /// Получить значения
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReadFactorSet(out IList<IntensityValue> values, out string factorsHandle)
        {
            // With no selection both outputs are null.
            if (factorSetsComboBox.SelectedIndex >= 0)
            {
                valuesGrid.EndEdit();
                FactorSetItem item = (FactorSetItem)factorSetsComboBox.SelectedItem;
                // Each entry is rebuilt from a row's name, factor and intensity columns through
                // GetValueOrDefault.
                values = new List<IntensityValue>(valuesTable.Rows.Count);
                for (int i = 0; i < valuesGrid.Rows.Count; i++)
                {
                    DataRow row = valuesTable.Rows[i];
                    values.Add(new IntensityValue(LayerSolver.PavementUtilities.GetValueOrDefault<string>(row[Localization.ResourceLookup.lty(39916)]), LayerSolver.PavementUtilities.GetValueOrDefault<ReductionFactor>(row[Localization.ResourceLookup.lty(39936)]), LayerSolver.PavementUtilities.GetValueOrDefault<double>(row[Localization.ResourceLookup.lty(39960)])));
                }
                // The returned handle can be the trailing entry's lookup string as well as a
                // library set's handle.
                factorsHandle = item.Handle;
            }
            else
            {
                values = null;
                factorsHandle = null;
            }
        }

        /// <summary>
        /// Функция для генерации описательной строки для элемента РК
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Func<ReductionFactor, string> GetFactorNameProvider()
        {
            return factorNameProvider;
        }

        /// <summary>
        /// Функция для генерации описательной строки
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetFactorNameProvider(Func<ReductionFactor, string> value)
        {
            // Rows already in the table keep their old descriptions until FillValues or
            // RefreshWarnings runs with the new provider.
            factorNameProvider = value;
        }

        /// <summary>
        /// Действие при сохранении в библиотеку
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Action<ReductionFactors> GetSaveAction()
        {
            return saveAction;
        }

        /// <summary>
        /// Действие при сохранении в библиотеку
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSaveAction(System.Action<ReductionFactors> value)
        {
            // Invoked by OnSaveToLibraryClick with the new set after the editor dialog is
            // accepted; null is allowed.
            saveAction = value;
        }

    	/// <summary>
    	/// Set dictionary
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReloadFactorSets(RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> system, RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> user, bool showAlwaysOptions)
        {
            // The current rows and handle are captured so the lists can be rebuilt from new
            // collections without losing what the user entered. With no selection an empty list is
            // passed, so LoadFactorSets keeps it instead of loading a set's factors.
            List<IntensityValue> values = new List<IntensityValue>();
            string factorsId = string.Empty;
            if (factorSetsComboBox.SelectedIndex >= 0)
            {
                valuesGrid.EndEdit();
                FactorSetItem item = (FactorSetItem)factorSetsComboBox.SelectedItem;
                for (int i = 0; i < valuesGrid.Rows.Count; i++)
                {
                    DataRow row = valuesTable.Rows[i];
                    values.Add(new IntensityValue(LayerSolver.PavementUtilities.GetValueOrDefault<string>(row[Localization.ResourceLookup.lty(39982)]), LayerSolver.PavementUtilities.GetValueOrDefault<ReductionFactor>(row[Localization.ResourceLookup.lty(40002)]), LayerSolver.PavementUtilities.GetValueOrDefault<double>(row[Localization.ResourceLookup.lty(40026)])));
                }
                factorsId = item.Handle;
            }
            // LoadFactorSets clears both flags and may set factorSetChanged again, so they are
            // saved here and restored in finally; a reload therefore leaves the dirty and pending
            // state as it was.
            bool savedValuesChanged = valuesChanged;
            bool savedFactorSetChanged = factorSetChanged;
            try
            {
                LoadFactorSets(system, user, factorsId, values, showAlwaysOptions);
            }
            finally
            {
                valuesChanged = savedValuesChanged;
                factorSetChanged = savedFactorSetChanged;
            }
        }

        /// <summary>
        /// Обновить элементы текста в соответствии с текущими значениями
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshWarnings()
        {
            // Recomputes every row's description with the current provider and updates the
            // warning. It does nothing while no set is selected.
            if (factorSetsComboBox.SelectedItem != null)
            {
                bool hasEmpty = false;
                valuesTable.BeginLoadData();
                try
                {
                    if (factorNameProvider != null)
                    {
                        for (int i = 0; i < valuesTable.Rows.Count; i++)
                        {
                            DataRow row = valuesTable.Rows[i];
                            ReductionFactor value = (ReductionFactor)row[Localization.ResourceLookup.lty(40048)];
                            string name = factorNameProvider(value);
                            if (name == null)
                            {
                                name = RoadBed.Properties.Resources.sEmptyFactor;
                                hasEmpty = true;
                            }
                            row[Localization.ResourceLookup.lty(40072)] = name;
                        }
                    }
                    else
                    {
                        // Without a provider every row gets the placeholder, so the warning is
                        // shown exactly when there are rows.
                        hasEmpty = valuesTable.Rows.Count > 0;
                        for (int i = 0; i < valuesTable.Rows.Count; i++)
                        {
                            DataRow row = valuesTable.Rows[i];
                            ReductionFactor value = (ReductionFactor)row[Localization.ResourceLookup.lty(40094)];
                            row[Localization.ResourceLookup.lty(40118)] = RoadBed.Properties.Resources.sEmptyFactor;
                        }
                    }
                }
                finally
                {
                    valuesTable.EndLoadData();
                }
                warningSeparator.Visible = hasEmpty;
                warningLabel.Visible = hasEmpty;
            }
        }

        /// <summary>
        /// Обновить разрешенные действия при изменении активности
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The base call comes first so Enabled already holds its new value and subscribers are
            // notified before the child controls are updated.
            base.OnEnabledChanged(e);
            UpdateControls();
        }

        /// <summary>
        /// Нажатие на ссылку свойств
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPropertiesClick(object sender, EventArgs e)
        {
            // Copying the handler to a local keeps a handler removed between the check and the
            // call from causing a null invocation.
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

    	/// <summary>
    	/// Add events
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AttachMouseEvents(Control root)
        {
            // Walks the whole child tree recursively. Panels are descended into but not
            // subscribed, and every other child forwards its mouse events to this control's own
            // handlers. A second call would subscribe each child twice.
            for (int i = 0; i < root.Controls.Count; i++)
            {
                Control item = root.Controls[i];
                if (item != null && !(item is Panel))
                {
                    item.MouseEnter += OnChildMouseEnter;
                    item.MouseHover += OnChildMouseHover;
                    item.MouseLeave += OnChildMouseLeave;
                    item.MouseDown += OnChildMouseDown;
                }
                AttachMouseEvents(item);
            }
        }
        
    	/// <summary>
    	/// Link mouse down
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnChildMouseDown(object sender, MouseEventArgs e)
        {
            // The event arguments are passed on unchanged, so the location stays relative to the
            // child that raised the event.
            OnMouseDown(e);
        }

    	/// <summary>
    	/// Link mouse leave events
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnChildMouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

    	/// <summary>
    	/// Link mouse hover events
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnChildMouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }

    	/// <summary>
    	/// Link mouse enter events
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnChildMouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }
    }
}
