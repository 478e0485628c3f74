/*
 * Edits a reinforced concrete road-bed material by working on a clone, so the original changes
 * only when the dialog is accepted. The static entry points clone the material into m_Material and
 * show the panel in a dialog. DoInit copies the clone's values into two one-row data tables bound
 * to the grids, the armature-type combo box and the density text box. DoCommit reads those
 * controls back into the clone. On acceptance, the entry point copies the clone onto the original
 * through Assign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using App.Controls;
using App.Materials.Ui;
using Converters.Armature;
using LayerSolver;
using Messages;
using PanelDialogs;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;


namespace RoadBedEditors
{
    internal partial class ReinforcedConcreteEditor : OptionsPanelBase
    {
        /// <summary>
        /// The clone being edited. It stays null until EditMaterial or EditMaterialCopy sets it, so
        /// DoInit and DoCommit must not run before that.
        /// </summary>
        private RoadbedReinforcedConcrete m_Material;

        #region Constructors

        public ReinforcedConcreteEditor()
        {
            InitializeComponent();
            m_Material = null;
            components = null;

            // Each table gets exactly one row, because the grids forbid adding and deleting rows
            // and every later access uses Rows[0]. The columns are non-null with a default of 0,
            // so this row starts as all zeros.
            tblMaterials.Rows.Add();
            tblStrength.Rows.Add();
        }

        #endregion

        protected internal override string GetHelpLink()
        {
            return "#hidden#";
        }

        public override Material Material
        {
            get { return m_Material; }
        }

        #region Init / Commit

        protected override void DoInit()
        {
            // ItemArray is positional, so this order must match the column order built in
            // InitializeComponent: Ebend, Btb, Edispl.
            tblMaterials.Rows[0].ItemArray = new object[]
            {
                m_Material.Ebend,
                m_Material.Btb,
                m_Material.Edispl
            };            

            // The order Diameter, E, Rs, Protect, Mu matches the table's columns, which are not in
            // their numeric name order. DoCommit reads them back by the same indexes.
            tblStrength.Rows[0].ItemArray = new object[]
            {
                m_Material.ArmatureDiameter,

                m_Material.ArmatureE,
                m_Material.ArmatureRs,
                m_Material.ArmatureProtect,
                m_Material.ArmatureMu               
            };

            cbArmatureType.BeginUpdate();
            try
            {
                cbArmatureType.Items.Clear();

                ArmatureTypeConverter armatureStringEnum = new ArmatureTypeConverter();
                // Adds one display string for each enum value. Because the combo is a drop-down
                // list, the Text assignment below only selects an entry if the converter produces
                // the same string for the material's type.
                foreach (RoadBedReinforcedConcreteArmatureType type in
                    Enum.GetValues(typeof(RoadBedReinforcedConcreteArmatureType)) 
                  )                 
                    cbArmatureType.Items.Add(armatureStringEnum.ConvertToString(type));

                cbArmatureType.Text = armatureStringEnum.ConvertToString(m_Material.ArmatureType);
            }
            finally
            { cbArmatureType.EndUpdate(); }


            this.tbGamma.Text = ValueConverter.FloatToStr(m_Material.Gamma);

            base.DoInit();
        }

        protected override bool DoCommit()
        {
            // Reads back by index into row 0, using the same positions DoInit wrote, so reordering
            // the columns means changing both methods.
            m_Material.Ebend = PavementUtilities.GetValueOrDefault<double>( tblMaterials.Rows[0].ItemArray[0] );
            m_Material.Btb = PavementUtilities.GetValueOrDefault<double>(tblMaterials.Rows[0].ItemArray[1]);
            m_Material.Edispl = PavementUtilities.GetValueOrDefault<double>( tblMaterials.Rows[0].ItemArray[2] );


            m_Material.ArmatureDiameter = PavementUtilities.GetValueOrDefault<double>( tblStrength.Rows[0].ItemArray[0]);

            m_Material.ArmatureE = PavementUtilities.GetValueOrDefault<double>(tblStrength.Rows[0].ItemArray[1]);
            m_Material.ArmatureRs = PavementUtilities.GetValueOrDefault<double>(tblStrength.Rows[0].ItemArray[2]);
            m_Material.ArmatureProtect = PavementUtilities.GetValueOrDefault<double>(tblStrength.Rows[0].ItemArray[3]);
            m_Material.ArmatureMu = PavementUtilities.GetValueOrDefault<double>(tblStrength.Rows[0].ItemArray[4]);

            ArmatureTypeConverter armatureStringEnum = new ArmatureTypeConverter();

            // Turns the displayed string back into the enum with the same converter used to fill
            // the list.
            m_Material.ArmatureType = (RoadBedReinforcedConcreteArmatureType)
                armatureStringEnum.ConvertFromString((string)cbArmatureType.Text);



            RoadbedReinforcedConcrete mat = (RoadbedReinforcedConcrete)m_Material;
            mat.Gamma = ValueConverter.StrToFloat(this.tbGamma.Text);

            // Returns true unconditionally, so commit never rejects input here. Bad cell values
            // are caught earlier by the grids' DataError handler.
            return true;
        }

        #endregion
    
        #region Static

        public static bool EditMaterial(RoadbedReinforcedConcrete material)
        {
            using (ReinforcedConcreteEditor dlg = 
                      new ReinforcedConcreteEditor())
            {
                // Edits a clone so that a cancelled dialog leaves the caller's material untouched.
                dlg.m_Material = ((Material)material).Clone(string.Empty) as RoadbedReinforcedConcrete;
                if (HostDialog.ShowHostedDialog(dlg, Resources.sMaterialProperties))
                {
                    // Name and Description are copied separately before Assign, which carries the
                    // rest of the edited state.
                    material.Name = dlg.m_Material.Name;
                    material.Description = dlg.m_Material.Description;

                    material.Assign(dlg.m_Material);                    
                  
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same as EditMaterial except the panel is shown through MaterialEditorDialog.ShowEditor
        /// instead of the hosted dialog.
        /// </summary>
        public static bool EditMaterialCopy(RoadbedReinforcedConcrete material)
        {
            using (ReinforcedConcreteEditor dlg = new
                  ReinforcedConcreteEditor())
            {
                dlg.m_Material = ((Material)material).Clone(string.Empty) as RoadbedReinforcedConcrete;
                if (MaterialEditorDialog.ShowEditor(dlg, Resources.sMaterialProperties))
                {
                    material.Name = dlg.m_Material.Name;
                    material.Description = dlg.m_Material.Description;

                    material.Assign(dlg.m_Material);                    
                    return true;
                }
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Shared by both grids. It reports a value the double column cannot accept and cancels the
        /// event so the bad entry is not committed.
        /// </summary>
        private void tblMaterialItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBoxes.ShowMessageWithOptions(Resources.sWrongValue,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
            e.Cancel = true;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
