/*
 * Edits a RoadbedPCP material in a dialog. The static entry points clone the material, show this
 * panel in a host dialog or an editor dialog, and on acceptance copy the edited values back to the
 * original. DoInit fills a one-row grid with Ebend, Btb and Edispl, a combo with every
 * RoadbedPCPType display name, and a text box with Gamma. DoCommit reads those controls back into
 * the clone, so a cancelled dialog leaves the caller's material unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

using RoadBed.Properties;

using App.Controls;
using App.Materials.Ui;
using Converters.Pcp;
using LayerSolver;
using Messages;
using PanelDialogs;

namespace MaterialEditors
{
    internal partial class RoadbedPcpEditor : OptionsPanelBase
    {
        #region Data
        /// <summary>
        /// Working copy assigned by the static editors before the dialog is shown; DoInit and
        /// DoCommit both dereference it.
        /// </summary>
        private RoadbedPCP pcp = null;
        private IContainer components = null;
        #endregion

        #region Constructors
        public RoadbedPcpEditor()
        {
            InitializeComponent();
            // Adds the single row that DoInit and DoCommit address as Rows[0].
            dataMaterials.Rows.Add(new object[0]);
        }
        #endregion

        #region Properties
        public override Material Material
        {
            get
            {
                return pcp;
            }
        }
        #endregion

        #region Methods
        protected internal override string GetHelpLink()
        {
            return Localization.ResourceLookup.GetString(274674);
        }

        public static bool EditPcpMaterial(RoadbedPCP roadbedPCP)
        {
            using (RoadbedPcpEditor editor = new RoadbedPcpEditor())
            {
                // The panel edits a clone, so the original changes only when the dialog is
                // accepted; the "as" cast yields null if Clone returns another type.
                editor.pcp = roadbedPCP.Clone("") as RoadbedPCP;
                if (HostDialog.ShowHostedDialog(editor, Resources.sMaterialProperties))
                {
                    // Name and Description are set explicitly, then Assign copies the edited clone
                    // into the original.
                    roadbedPCP.Name = editor.pcp.Name;
                    roadbedPCP.Description = editor.pcp.Description;
                    roadbedPCP.Assign(editor.pcp);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same clone-edit-copy flow as EditPcpMaterial, but shown through MaterialEditorDialog
        /// instead of HostDialog.
        /// </summary>
        public static bool EditPcpMaterialAlternate(RoadbedPCP roadbedPCP)
        {
            using (RoadbedPcpEditor editor = new RoadbedPcpEditor())
            {
                editor.pcp = roadbedPCP.Clone("") as RoadbedPCP;
                if (MaterialEditorDialog.ShowEditor(editor, Resources.sMaterialProperties))
                {
                    roadbedPCP.Name = editor.pcp.Name;
                    roadbedPCP.Description = editor.pcp.Description;
                    roadbedPCP.Assign(editor.pcp);
                    return true;
                }
                return false;
            }
        }

        private void dataMaterials_DataError(object _sender, DataGridViewDataErrorEventArgs _e)
        {
            MessageBoxes.ShowMessageWithOptions(
                Resources.sWrongValue,
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            // Cancelling the event keeps the grid from accepting the invalid cell value after the
            // message is shown.
            _e.Cancel = true;
        }


        /// <summary>
        /// Инициализация формы
        /// </summary>
        protected override void DoInit()
        {
            // The column order Ebend, Btb, Edispl must match the indices 0, 1 and 2 that DoCommit
            // reads.
            dataMaterials.Rows[0].ItemArray = new object[]
            {
                pcp.Ebend,
                pcp.Btb,
                pcp.Edispl
            };

            // Redraw is suspended while the list is refilled, and the finally block restores it
            // even if a conversion throws.
            cbShiftParameter.BeginUpdate();
            try
            {
                cbShiftParameter.Items.Clear();
                PcpTypeConverter converter = new PcpTypeConverter();

                foreach (RoadbedPCPType pcpType in
                    Enum.GetValues(typeof(RoadbedPCPType)))
                {
                    cbShiftParameter.Items.Add(converter.ConvertToString(pcpType));
                }
                // Selects the current type by its display string; DoCommit uses the same converter
                // to turn the text back into the enum value.
                cbShiftParameter.Text = converter.ConvertToString(pcp.PCPType);
            }
            finally
            {
                cbShiftParameter.EndUpdate();
            }

            this.tbGamma.Text = ValueConverter.FloatToStr(pcp.Gamma);

            base.DoInit();
        }

        /// <summary>
        /// Завершение формы
        /// </summary>
        protected override bool DoCommit()
        {
            // Reads the cells in the same index order that DoInit wrote them.
            pcp.Ebend = PavementUtilities.GetValueOrDefault<double>(dataMaterials.Rows[0].ItemArray[0]);
            pcp.Btb = PavementUtilities.GetValueOrDefault<double>(dataMaterials.Rows[0].ItemArray[1]);
            pcp.Edispl = PavementUtilities.GetValueOrDefault<double>(dataMaterials.Rows[0].ItemArray[2]);
            // The combo text must be one of the converter's display strings for this conversion to
            // produce a RoadbedPCPType.
            pcp.PCPType = (RoadbedPCPType)new PcpTypeConverter().ConvertFromString(cbShiftParameter.Text);

            this.pcp.Gamma = ValueConverter.StrToFloat(tbGamma.Text);

            // Returns true unconditionally once the values have been read.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
