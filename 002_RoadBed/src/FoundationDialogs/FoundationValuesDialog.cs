/*
 * Lets the user view or edit 48 numbers held in a caller-owned three-dimensional array, shown as
 * four group boxes of three rows by four text boxes each. The static EditValues entry point builds
 * the dialog, applies the read-only flag to every text box and to the OK button, hands over the
 * caller's array and shows the dialog modally. DoInit copies each array cell into its text box
 * through ValueConverter.FloatToStr. DoCommit parses each text box back into the same cell through
 * ValueConverter.StrToFloat and then defers to the base commit. Because only the array reference
 * is passed, committed edits land directly in the caller's array rather than in a copy.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RoadBed.FoundationClasses;

namespace FoundationDialogs {
    internal partial class FoundationValuesDialog : Ui.BaseDialogs.BaseDialog {
        /// <summary>
        /// The caller's coefficient array, indexed [group, row, column]. It stays null until
        /// EditValues assigns it, and it must be at least 4 by 3 by 4 for DoInit and DoCommit to
        /// succeed. The first index does not follow the zone numbers in order: 0 is zone 1, 1 is
        /// zone 3, 2 is zone 2 and 3 is zone 4. Any change to the layout or to the callers must
        /// keep this pairing.
        /// </summary>
        private double[,,] values;

        /// <summary>
        /// Only builds the controls and leaves values unassigned. Any call to DoInit or DoCommit
        /// before values is set throws NullReferenceException.
        /// </summary>
        public FoundationValuesDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// Parses all 48 boxes in a fixed order and writes each result straight into the caller's
        /// array. Column boxes C1 to C4 go to last index 0 to 3, and row boxes R1 to R3 go to
        /// middle index 0 to 2; for example, zone1R2C3TextBox lands in values[0, 1, 2]. If a
        /// conversion throws partway through, the cells already assigned keep their new values.
        /// </summary>
        protected override bool DoCommit() {
            values[0, 0, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R1C1TextBox.Text);
            values[0, 0, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R1C2TextBox.Text);
            values[0, 0, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R1C3TextBox.Text);
            values[0, 0, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R1C4TextBox.Text);

            values[0, 1, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R2C1TextBox.Text);
            values[0, 1, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R2C2TextBox.Text);
            values[0, 1, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R2C3TextBox.Text);
            values[0, 1, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R2C4TextBox.Text);

            values[0, 2, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R3C1TextBox.Text);
            values[0, 2, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R3C2TextBox.Text);
            values[0, 2, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R3C3TextBox.Text);
            values[0, 2, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone1R3C4TextBox.Text);


            // Group index 1 is filled from the zone 3 boxes, not zone 2. DoInit uses the same
            // pairing, so each box is loaded from and saved to one and the same cell.
            values[1, 0, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R1C1TextBox.Text);
            values[1, 0, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R1C2TextBox.Text);
            values[1, 0, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R1C3TextBox.Text);
            values[1, 0, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R1C4TextBox.Text);

            values[1, 1, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R2C1TextBox.Text);
            values[1, 1, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R2C2TextBox.Text);
            values[1, 1, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R2C3TextBox.Text);
            values[1, 1, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R2C4TextBox.Text);

            values[1, 2, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R3C1TextBox.Text);
            values[1, 2, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R3C2TextBox.Text);
            values[1, 2, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R3C3TextBox.Text);
            values[1, 2, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone3R3C4TextBox.Text);


            // Group index 2 takes the zone 2 boxes.
            values[2, 0, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R1C1TextBox.Text);
            values[2, 0, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R1C2TextBox.Text);
            values[2, 0, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R1C3TextBox.Text);
            values[2, 0, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R1C4TextBox.Text);

            values[2, 1, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R2C1TextBox.Text);
            values[2, 1, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R2C2TextBox.Text);
            values[2, 1, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R2C3TextBox.Text);
            values[2, 1, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R2C4TextBox.Text);

            values[2, 2, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R3C1TextBox.Text);
            values[2, 2, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R3C2TextBox.Text);
            values[2, 2, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R3C3TextBox.Text);
            values[2, 2, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone2R3C4TextBox.Text);

            // Group index 3 takes the zone 4 boxes. An array whose first dimension is shorter than
            // 4 throws IndexOutOfRangeException here, after groups 0 to 2 have already been
            // written.
            values[3, 0, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R1C1TextBox.Text);
            values[3, 0, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R1C2TextBox.Text);
            values[3, 0, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R1C3TextBox.Text);
            values[3, 0, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R1C4TextBox.Text);

            values[3, 1, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R2C1TextBox.Text);
            values[3, 1, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R2C2TextBox.Text);
            values[3, 1, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R2C3TextBox.Text);
            values[3, 1, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R2C4TextBox.Text);

            values[3, 2, 0] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R3C1TextBox.Text);
            values[3, 2, 1] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R3C2TextBox.Text);
            values[3, 2, 2] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R3C3TextBox.Text);
            values[3, 2, 3] = RoadBed.FoundationClasses.ValueConverter.StrToFloat(zone4R3C4TextBox.Text);

            // Nothing in this override rejects a value. The commit result is whatever the base
            // returns, after every cell has been written.
            return base.DoCommit();
        }

        /// <summary>
        /// Runs the base initialisation first, then fills every text box from the array. This is
        /// the reverse of DoCommit and uses the same group pairing, so each box shows the cell that
        /// DoCommit will later write it back to.
        /// </summary>
        protected override void DoInit() {
            base.DoInit();


            zone1R1C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 0, 0]);
            zone1R1C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 0, 1]);
            zone1R1C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 0, 2]);
            zone1R1C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 0, 3]);

            zone1R2C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 1, 0]);
            zone1R2C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 1, 1]);
            zone1R2C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 1, 2]);
            zone1R2C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 1, 3]);

            zone1R3C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 2, 0]);
            zone1R3C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 2, 1]);
            zone1R3C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 2, 2]);
            zone1R3C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[0, 2, 3]);


            // The zone 3 boxes show group index 1, matching DoCommit.
            zone3R1C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 0, 0]);
            zone3R1C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 0, 1]);
            zone3R1C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 0, 2]);
            zone3R1C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 0, 3]);

            zone3R2C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 1, 0]);
            zone3R2C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 1, 1]);
            zone3R2C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 1, 2]);
            zone3R2C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 1, 3]);

            zone3R3C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 2, 0]);
            zone3R3C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 2, 1]);
            zone3R3C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 2, 2]);
            zone3R3C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[1, 2, 3]);


            // The zone 2 boxes show group index 2, matching DoCommit.
            zone2R1C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 0, 0]);
            zone2R1C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 0, 1]);
            zone2R1C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 0, 2]);
            zone2R1C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 0, 3]);

            zone2R2C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 1, 0]);
            zone2R2C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 1, 1]);
            zone2R2C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 1, 2]);
            zone2R2C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 1, 3]);

            zone2R3C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 2, 0]);
            zone2R3C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 2, 1]);
            zone2R3C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 2, 2]);
            zone2R3C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[2, 2, 3]);

            // The zone 4 boxes show the last group, index 3.
            zone4R1C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 0, 0]);
            zone4R1C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 0, 1]);
            zone4R1C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 0, 2]);
            zone4R1C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 0, 3]);

            zone4R2C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 1, 0]);
            zone4R2C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 1, 1]);
            zone4R2C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 1, 2]);
            zone4R2C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 1, 3]);

            zone4R3C1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 2, 0]);
            zone4R3C2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 2, 1]);
            zone4R3C3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 2, 2]);
            zone4R3C4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[3, 2, 3]);

        }
        /// <summary>
        /// Метод показывает диалоговое окно, пользователь заполняет значения коэффициентов
        /// </summary>
        /// <param name="values">Массив значений, заполняемый диалогом</param>
        /// <param name="readOnly">Открыть только для просмотра</param>
        /// <returns>true, если пользователь нажал Ок</returns>
        public static bool EditValues(double[,,] values, bool readOnly) {

            // The dialog is created before the try, so the finally block runs only for an instance
            // that exists. The dialog is disposed on every exit path, including when ShowDialog
            // throws, and the caller never keeps a reference to it.
            FoundationValuesDialog pf = new FoundationValuesDialog();
            try
            {
                // Every one of the 48 boxes takes the same flag. A box added to the layout must
                // also be added here, in DoInit and in DoCommit; otherwise it stays editable and
                // its text is neither loaded nor saved.
                pf.zone1R1C1TextBox.ReadOnly = readOnly;
                pf.zone1R1C2TextBox.ReadOnly = readOnly;
                pf.zone1R1C3TextBox.ReadOnly = readOnly;
                pf.zone1R1C4TextBox.ReadOnly = readOnly;
                pf.zone1R2C1TextBox.ReadOnly = readOnly;
                pf.zone1R2C2TextBox.ReadOnly = readOnly;
                pf.zone1R2C3TextBox.ReadOnly = readOnly;
                pf.zone1R2C4TextBox.ReadOnly = readOnly;
                pf.zone1R3C1TextBox.ReadOnly = readOnly;
                pf.zone1R3C2TextBox.ReadOnly = readOnly;
                pf.zone1R3C3TextBox.ReadOnly = readOnly;
                pf.zone1R3C4TextBox.ReadOnly = readOnly;
                pf.zone3R1C1TextBox.ReadOnly = readOnly;
                pf.zone3R1C2TextBox.ReadOnly = readOnly;
                pf.zone3R1C3TextBox.ReadOnly = readOnly;
                pf.zone3R1C4TextBox.ReadOnly = readOnly;
                pf.zone3R2C1TextBox.ReadOnly = readOnly;
                pf.zone3R2C2TextBox.ReadOnly = readOnly;
                pf.zone3R2C3TextBox.ReadOnly = readOnly;
                pf.zone3R2C4TextBox.ReadOnly = readOnly;
                pf.zone3R3C1TextBox.ReadOnly = readOnly;
                pf.zone3R3C2TextBox.ReadOnly = readOnly;
                pf.zone3R3C3TextBox.ReadOnly = readOnly;
                pf.zone3R3C4TextBox.ReadOnly = readOnly;
                pf.zone2R1C1TextBox.ReadOnly = readOnly;
                pf.zone2R1C2TextBox.ReadOnly = readOnly;
                pf.zone2R1C3TextBox.ReadOnly = readOnly;
                pf.zone2R1C4TextBox.ReadOnly = readOnly;
                pf.zone2R2C1TextBox.ReadOnly = readOnly;
                pf.zone2R2C2TextBox.ReadOnly = readOnly;
                pf.zone2R2C3TextBox.ReadOnly = readOnly;
                pf.zone2R2C4TextBox.ReadOnly = readOnly;
                pf.zone2R3C1TextBox.ReadOnly = readOnly;
                pf.zone2R3C2TextBox.ReadOnly = readOnly;
                pf.zone2R3C3TextBox.ReadOnly = readOnly;
                pf.zone2R3C4TextBox.ReadOnly = readOnly;
                pf.zone4R1C1TextBox.ReadOnly = readOnly;
                pf.zone4R1C2TextBox.ReadOnly = readOnly;
                pf.zone4R1C3TextBox.ReadOnly = readOnly;
                pf.zone4R1C4TextBox.ReadOnly = readOnly;
                pf.zone4R2C1TextBox.ReadOnly = readOnly;
                pf.zone4R2C2TextBox.ReadOnly = readOnly;
                pf.zone4R2C3TextBox.ReadOnly = readOnly;
                pf.zone4R2C4TextBox.ReadOnly = readOnly;
                pf.zone4R3C1TextBox.ReadOnly = readOnly;
                pf.zone4R3C2TextBox.ReadOnly = readOnly;
                pf.zone4R3C3TextBox.ReadOnly = readOnly;
                pf.zone4R3C4TextBox.ReadOnly = readOnly;

                // OK is disabled together with the read-only boxes, so view mode cannot reach the
                // commit path through that button.
                pf.okButton.Enabled = !readOnly;
                // This is assigned after the ReadOnly settings and before ShowDialog. DoInit and
                // DoCommit both work on this same reference, so once the method returns, the
                // caller already holds any committed values in its own array.
                pf.values = values;

                // выбираем если пользователь нажал на кнопку Ок
                return (pf.ShowDialog() == DialogResult.OK);
            }
            finally
            {
                if (pf != null) {
                    pf.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true and only if one was
        /// created. It then always passes on to the base dialog's disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
