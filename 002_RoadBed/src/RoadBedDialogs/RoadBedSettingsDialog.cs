/*
 * Shows three drop-down lists and turns the chosen category, pavement type and zone into a row and
 * column of a compaction table. The choices live in static fields, so DoInit restores the last
 * committed selection into each new dialog and DoCommit stores the new one. TryGetSelection opens
 * the dialog, reads those fields after OK, and returns a value and a coefficient from two adjacent
 * cells.
 */
using System.Windows.Forms;
using RoadBed.Calculations.General;
using Ui.BaseDialogs;

namespace RoadBedDialogs {
	internal partial class RoadBedSettingsDialog: BaseDialog {
		#region Declarations

		/// <summary>
		/// Static, so the last committed choice outlives the form and is shared by every instance.
		/// </summary>
		private static Zone selectedZone = Zone.Zone_I_1;
		private static Category selectedCategory = Category.I;
		private static RoadBedType selectedRoadBedType = RoadBedType.FlexiblePavement;

		/// <summary>
		/// Each row holds three value/coefficient pairs, in columns 0-1, 2-3 and 4-5, one pair per
		/// zone group chosen in TryGetSelection.
		/// </summary>
		private static readonly double[,] compactionTable = new double[10, 6] {   {12, 0.98, 14, 0.95, 18, 0.88},
																									{12, 0.95, 12, 0.92, 15, 0.88},
																									{12, 0.92, 12, 0.9 , 15, 0.85},
																									{12, 0.86, 12, 0.85, 15, 0.84},
																									{12, 0.85, 12, 0.84, 15, 0.83},
																									{10, 0.85, 10, 0.84, 12, 0.82},
																									{5 , 0.82, 5 , 0.8 , 5 , 0.77},
																									{10, 0.82, 10, 0.8 , 12, 0.79},
																									{5 , 0.65, 5 , 0.6 , 5 , 0.58},
																									{3 , 0.65, 3 , 0.6 , 3 , 0.58},
																									};

		#endregion

		#region Constructors

		public RoadBedSettingsDialog() {
			InitializeComponent();
		}

		#endregion

		#region Overrides of BaseDialog

		protected override void DoInit() {
			base.DoInit();

			// Enum values serve directly as list positions, so their order must match the combo
			// items.
			zoneComboBox.SelectedIndex = (int)selectedZone;
			categoryComboBox.SelectedIndex = (int)selectedCategory;
			soilTypeComboBox.SelectedIndex = (int)selectedRoadBedType;
		}

		protected override bool DoCommit() {
			// The fields are written before base.DoCommit runs, so they hold these choices
			// whatever it returns.
			selectedZone = (Zone)zoneComboBox.SelectedIndex;
			selectedCategory = (Category)categoryComboBox.SelectedIndex;
			selectedRoadBedType = (RoadBedType)soilTypeComboBox.SelectedIndex;

			bool result = base.DoCommit();
			return result;
		}
		#endregion

		public static bool TryGetSelection(out Zone zone, out Category category, out RoadBedType roadBedType, out double coefficient, out int value) {
			using (var form = new RoadBedSettingsDialog()) {
				// Any result other than OK yields defaults for every out value and returns false.
				if (form.ShowDialog() != DialogResult.OK) {
					zone = Zone.Zone_I_1;
					category = Category.I;
					roadBedType = RoadBedType.FlexiblePavement;
					coefficient = 0;
					value = 0;

					return false;
				}

				int	 row;

				switch (selectedCategory) {
					case Category.I: row = 0; break;
					case Category.II: row = 1; break;
					case Category.III:
						switch (selectedRoadBedType) {
							case RoadBedType.FlexiblePavement: row = 2; break;
							case RoadBedType.RigidPavement:
							case RoadBedType.RigidBrokenPavement: row = 3; break;
							default: row = 2; break;
						}
						break;
					case Category.IV:
						switch (selectedRoadBedType) {
							case RoadBedType.FlexiblePavement: row = 4; break;
							case RoadBedType.RigidPavement: row = 5; break;
							case RoadBedType.RigidBrokenPavement: row = 6; break;
							default: row = 4; break;
						}
						break;
					case Category.V:
						switch (selectedRoadBedType) {
							case RoadBedType.FlexiblePavement: row = 7; break;
							case RoadBedType.RigidPavement: row = 8; break;
							case RoadBedType.RigidBrokenPavement: row = 9; break;
							default: row = 7; break;
						}
						break;
					default: row = 0; break;
				}

				int column = 0;
				// Zones not named below leave column 0. For example, category IV, RigidPavement
				// and Zone_IV give row 5 and column 2, so the value is 10 and the coefficient
				// 0.84.
				switch (selectedZone) {
					// The zones by their numeral, as 004's Zone names them.
					case Zone.Zone_I_1:
					case Zone.Zone_I_2:
					case Zone.Zone_I_3:
					case Zone.Zone_II_1:
					case Zone.Zone_II_2:
					case Zone.Zone_II_3:
					case Zone.Zone_II_4:
					case Zone.Zone_II_5:
					case Zone.Zone_II_6:
					case Zone.Zone_III_1:
					case Zone.Zone_III_2:
					case Zone.Zone_III_3:
						column = 0; break;
					case Zone.Zone_IV:
						column = 2; break;
					case Zone.Zone_V:
						column = 4; break;
				}

				zone = selectedZone;
				category = selectedCategory;
				roadBedType = selectedRoadBedType;

				// The table holds doubles, so the value is truncated to int; the coefficient is
				// the cell just after it.
				value = (int)compactionTable[row, column];
				coefficient = compactionTable[row, column + 1];

				return true;
			}
		}

		#region Overrides of Form

		protected override void Dispose(bool disposing) {
			// components is released only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
