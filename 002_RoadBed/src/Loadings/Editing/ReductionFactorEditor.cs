/*
 * Edits one ReductionFactor through a user control whose grid is bound to the in-memory
 * ReductionFactor table. LoadFactor copies the factor's name, method, user value and items into
 * the controls and that table. TryApply validates the input and writes it back into a factor
 * supplied by the caller. UpdateState sets which controls are editable and which grid columns are
 * shown, based on the read-only flag, the user-value check box and the selected method. It runs
 * after loading, after SetEditMode, and whenever the check box or the method changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Loadings;
using Messages;
using LayerSolver;

namespace Loadings.Editing
{
	partial class ReductionFactorEditor : UserControl
	{
		/// <summary>
		/// True makes every input read-only. It is set through SetEditMode, so GetEditMode returns
		/// true when the control is read-only.
		/// </summary>
		bool isReadOnly;

		public ReductionFactorEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// If the method box ends up disabled (read-only mode, or a user value is checked), only
		/// the distance column stays visible. If it is enabled, index 0 or no selection shows the
		/// Q, axis and two-axle load columns, and any higher index shows distance and two-axle
		/// load.
		/// </summary>
		void UpdateState()
		{
			if (isReadOnly)
			{
                nameTextBox.ReadOnly = true;
                
				forceLabel.Enabled = false;
				forceTextBox.ReadOnly = true;
				addButton.Enabled = false;
				removeButton.Enabled = false;
                itemsGrid.ReadOnly = true;
				forceIsEnteredCheckBox.Enabled = false;
                methodComboBox.Enabled = false;
                methodLabel.Enabled = false;
			}
			else
			{
				nameTextBox.ReadOnly = false;
				forceIsEnteredCheckBox.Enabled = true;

				if (forceIsEnteredCheckBox.Checked)
				{
					forceLabel.Enabled = true;
					forceTextBox.ReadOnly = false;
					addButton.Enabled = false;
					removeButton.Enabled = false;
					itemsGrid.ReadOnly = true;
                    methodComboBox.Enabled = false;
                    methodLabel.Enabled = false;
				}
				else
				{
					forceLabel.Enabled = false;
					forceTextBox.ReadOnly = true;
					addButton.Enabled = true;
					removeButton.Enabled = true;
					itemsGrid.ReadOnly = false;
					methodComboBox.Enabled = true;
                    methodLabel.Enabled = true;
				}
			}

			if (methodComboBox.Enabled)
			{
				if (methodComboBox.SelectedIndex > 0)
				{
					distanceGridColumn.Visible = true;

					qGridColumn.Visible = false;
					axisGridColumn.Visible = false;
					axles2QGridColumn.Visible = true;

				}
				else
				{
					distanceGridColumn.Visible = false;

					qGridColumn.Visible = true;
					axisGridColumn.Visible = true;
					axles2QGridColumn.Visible = true;
				}
			}
			else
			{
				distanceGridColumn.Visible = true;

				qGridColumn.Visible = false;
				axisGridColumn.Visible = false;
				axles2QGridColumn.Visible = false;
			}
		}

        // Обработчик события кнопки добавления.
        private void AddButtonClick(object sender, EventArgs e)
		{
			reductionFactorTable.BeginLoadData();

            try
			{
				// Values follow the table's column order Q, DistanceBetweenAxis, Axis, Axles2Q, so
				// this adds a row of zeros.
				reductionFactorTable.Rows.Add(0d, 0d, 0d, 0);
			}
			finally
			{
				reductionFactorTable.EndLoadData();
			}
		}

        // Обработчик события кнопки удаления.
        private void RemoveButtonClick(object sender, EventArgs e)
		{
			reductionFactorTable.BeginLoadData();

            try
            {
                // Several selected cells can share a row, so their row indexes are collected once
                // each. Grid row indexes are used directly as table row indexes.
                List<int> rowIndexes = new List<int>();
                for (int i = 0; i < itemsGrid.SelectedCells.Count; i++)
                {
                    DataGridViewCell cell = itemsGrid.SelectedCells[i];
                    if (!rowIndexes.Contains(cell.RowIndex))
                        rowIndexes.Add(cell.RowIndex);
                }
                rowIndexes.Sort();
                // Rows are removed from the highest index down. With rows 1 and 3 selected,
                // removing 1 first would shift the old row 3 to index 2.
                for (int i = rowIndexes.Count - 1; i >= 0; i--)
                {
                    reductionFactorTable.Rows.RemoveAt(rowIndexes[i]);
                }
            }
			finally
			{
				reductionFactorTable.EndLoadData();
			}
		}
        
        // Обработчик события чек-бокса пользовательской величины.
        private void ForceIsEnteredCheckedChanged(object sender, EventArgs e)
		{
			UpdateState();
		}

        public void LoadFactor(ReductionFactor factor, string name)
		{
            // Обновление редактируемого объекта в контроле.
            nameTextBox.Text = name;
            // Setting these controls can raise the change handlers that call UpdateState. The
            // final UpdateState call still covers the case where no value actually changed.
            methodComboBox.SelectedIndex = factor.Method;
            forceIsEnteredCheckBox.Checked = factor.HasUserValue;
            forceTextBox.Text = ValueConverter.FloatToStr(factor.UserValue);

            reductionFactorTable.BeginLoadData();

			try
			{
				reductionFactorTable.Clear();

                for (int i = 0; i < factor.Items.Count; i++)
                {
                    ReductionFactor.Item item = factor.Items[i];
                    // Axles2Q is shown as twice the single-axle Q, which TryApply halves back.
                    reductionFactorTable.Rows.Add(
                        item.Q,
                        item.DistanceBetweenAxis,
                        item.Axis,
                        item.Q * 2);
                }
			}
			finally
			{
				reductionFactorTable.EndLoadData();
			}

            // Обновление состояния контрола.
            UpdateState();
		}
        /// <summary>
        /// Returns false, with name null and factor untouched, when the name is empty, when match
        /// reports it as taken, or when a checked user value fails to parse; only this last case
        /// shows no message. On success, the method, flag and items of factor are overwritten.
        /// </summary>
        public bool TryApply(Predicate< string > match, ReductionFactor factor, out String name)
		{
            // Проверка вводимых данных.
            if (nameTextBox.Text.Length == 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                name = null;
                return false;
            }

            if (match != null && match(nameTextBox.Text))
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                name = null;
                return false;
            }

            if (forceIsEnteredCheckBox.Checked)
            {
                double userValue;
                if (!ValueConverter.TryStrToFloat(forceTextBox.Text, out userValue))
                {
                    name = null;
                    return false;
                }

                factor.UserValue = userValue;
            }
            
            name = nameTextBox.Text;
            factor.Method = methodComboBox.SelectedIndex;
            factor.HasUserValue = forceIsEnteredCheckBox.Checked;

            // Items are rebuilt from the table even when a user value is checked.
            factor.Items.Clear();
            for (int i = 0; i < reductionFactorTable.Rows.Count; i++)
            {
                object[] items = reductionFactorTable.Rows[i].ItemArray;
                // Method 0 takes Q and Axis from their own columns. Any other method takes half of
                // Axles2Q as Q and the default axis, so Axles2Q 120 gives Q 60.
                factor.Items.Add(
                    new ReductionFactor.Item
                    {
                        Q = factor.Method == 0
                            ? PavementUtilities.GetValueOrDefault<double>(items[0])
                            : PavementUtilities.GetValueOrDefault<double>(items[3]) * 0.5,

                        DistanceBetweenAxis = PavementUtilities.GetValueOrDefault<double>(items[1]),
                        Axis = factor.Method == 0 ? PavementUtilities.GetValueOrDefault<AxisType>(items[2]) : default(AxisType)
                    });
            }

			return true;
		}

        public bool GetEditMode()
		{
			return isReadOnly;
		}

        public void SetEditMode(bool value)
		{
			isReadOnly = value;
			UpdateState();
		}

        private void MethodComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateState();
		}
	}
}
