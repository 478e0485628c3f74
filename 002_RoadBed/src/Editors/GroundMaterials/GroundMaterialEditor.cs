/*
 * Edits a ground material through a cloned working copy, so the original changes only when the
 * dialog is accepted. EditMaterial or ReviewMaterial clones the original into the material field
 * and shows the panel in a dialog. DoInit copies the clone's values into three one-row data
 * tables, which feed the grids, and into text boxes, check boxes and the ground-type combo.
 * DoCommit reads them back into the clone, and an accepted dialog copies the clone onto the
 * original. Each check box picks a single value or a set of values, and UpdateEditability locks
 * whichever inputs are not in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Controls;
using App.Materials.Ui;
using LayerSolver;
using Messages;
using PanelDialogs;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;

namespace Editors.GroundMaterials
{
    internal partial class GroundMaterialEditor : OptionsPanelBase
    {
        /// <summary>
        /// Working copy being edited. It stays null until EditMaterial or ReviewMaterial assigns a
        /// clone, and DoInit and DoCommit read it without a null check, so both expect that
        /// assignment to have happened first.
        /// </summary>
        private RoadBedNotLinkedGround material;

        public GroundMaterialEditor()
        {
            material = null;
            InitializeComponent();

            // Each table gets exactly one row because DoInit and DoCommit address only Rows[0].
            // The grids forbid adding or deleting rows, so the count stays at one. The new row
            // takes each column's default of 0.
            this.dataSetNotLinked.Tables["Physics"].Rows.Add();
            this.dataSetNotLinked.Tables["Shifting_C"].Rows.Add();
            this.dataSetNotLinked.Tables["Shifting_Fi"].Rows.Add();
        }

        /// <summary>
        /// Returns the working copy, not the material passed to EditMaterial or ReviewMaterial.
        /// </summary>
        public override Material Material
        {
            get { return material; }
        }

        private void OnSimpleCheckedChange(object sender, EventArgs e)
        {
            UpdateEditability();
        }

        /// <summary>
        /// Each check box switches its pair of inputs in opposite directions. For example, with
        /// checkSimpleCn ticked, textSimpleCn becomes editable, while gridShiftingC becomes
        /// read-only and turns grey (SystemColors.Control). The custom deformation box locks the
        /// four table fields in the same way. The static boxes only unlock their own text field.
        /// </summary>
        public void UpdateEditability()
        {
            this.textSimpleCn.ReadOnly = !checkSimpleCn.Checked;
            this.gridShiftingC.ReadOnly = checkSimpleCn.Checked;
            this.gridShiftingC.DefaultCellStyle.BackColor = (checkSimpleCn.Checked ? SystemColors.Control:SystemColors.Window);

            this.textSimplePhi.ReadOnly = !checkSimplePhi.Checked;
            this.gridShiftingFi.ReadOnly = checkSimplePhi.Checked;
            this.gridShiftingFi.DefaultCellStyle.BackColor = (checkSimplePhi.Checked ? SystemColors.Control : SystemColors.Window);

            this.textEdeformCustomValue.ReadOnly = !checkedListEdeform.Checked;
            this.textEdeform0.ReadOnly = this.checkedListEdeform.Checked;
            this.textEdeform1.ReadOnly = this.checkedListEdeform.Checked;
            this.textEdeform2.ReadOnly = this.checkedListEdeform.Checked;
            this.textEdeform3.ReadOnly = this.checkedListEdeform.Checked;

            this.textStaticC.ReadOnly = !checkBoxStaticCn.Checked;
            this.textStaticPhi.ReadOnly = !checkBoxStaticPhi.Checked;
        }


        /// <summary>
        /// Options is reset to 0 and rebuilt from the check boxes, so clearing a box drops its
        /// flag. When a single-value box is ticked, only that value is written, and the matching
        /// set of values keeps what the clone already held. For example, with SIMPLE_CN set,
        /// Cn[0..4] stay unchanged.
        /// </summary>
        protected override bool DoCommit()
        {
            material.Options = 0;
            // The ItemArray indices follow the designer's column order: Ebend, Edeflect, Edispl,
            // Estatic. Reordering those columns would store the values in the wrong properties.
            material.Ebend = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Physics"].Rows[0].ItemArray[0]);
            material.Edeflect = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Physics"].Rows[0].ItemArray[1]);
            material.Edispl = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Physics"].Rows[0].ItemArray[2]);
            material.Estatic = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Physics"].Rows[0].ItemArray[3]);
            if (checkSimpleCn.Checked)
            {
                material.Options |= RoadBedNotLinkedGround.Option.SIMPLE_CN;
                material.SimpleCn = ValueConverter.StrToFloat(textSimpleCn.Text);
            }
            else
            {
                material.Cn[0] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_C"].Rows[0].ItemArray[0]);
                material.Cn[1] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_C"].Rows[0].ItemArray[1]);
                material.Cn[2] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_C"].Rows[0].ItemArray[2]);
                material.Cn[3] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_C"].Rows[0].ItemArray[3]);
                material.Cn[4] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_C"].Rows[0].ItemArray[4]);
            }
            if (checkSimplePhi.Checked)
            {
                material.Options |= RoadBedNotLinkedGround.Option.SIMPLE_PHI;
                material.SimplePhi = ValueConverter.StrToFloat(textSimplePhi.Text);
            }
            else
            {
                material.Phi[0] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_Fi"].Rows[0].ItemArray[0]);
                material.Phi[1] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_Fi"].Rows[0].ItemArray[1]);
                material.Phi[2] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_Fi"].Rows[0].ItemArray[2]);
                material.Phi[3] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_Fi"].Rows[0].ItemArray[3]);
                material.Phi[4] = PavementUtilities.GetValueOrDefault<double>(this.dataSetNotLinked.Tables["Shifting_Fi"].Rows[0].ItemArray[4]);
            }
            // Gamma is written whatever the check boxes say.
            material.Gamma = ValueConverter.StrToFloat(this.textGamma.Text);
            // When a static box is unticked, its flag is cleared but Cn_static or Phi_static keeps
            // the clone's earlier value.
            if (this.checkBoxStaticCn.Checked)
            {
                material.Options |= RoadBedNotLinkedGround.Option.STATIC_CN;
                material.Cn_static = ValueConverter.StrToFloat(this.textStaticC.Text);
            }
            if (this.checkBoxStaticPhi.Checked)
            {
                material.Options |= RoadBedNotLinkedGround.Option.STATIC_PHI;
                material.Phi_static = ValueConverter.StrToFloat(this.textStaticPhi.Text);
            }
            if (this.checkedListEdeform.Checked)
            {
                material.Options |= RoadBedNotLinkedGround.Option.CUSTOM_EDEFORM;
                material.CustomEdeform = ValueConverter.StrToFloat(this.textEdeformCustomValue.Text);
            }
            else
            {
                material.Edeform[0] = ValueConverter.StrToFloat(this.textEdeform0.Text);
                material.Edeform[1] = ValueConverter.StrToFloat(this.textEdeform1.Text);
                material.Edeform[2] = ValueConverter.StrToFloat(this.textEdeform2.Text);
                material.Edeform[3] = ValueConverter.StrToFloat(this.textEdeform3.Text);
            }
            // Stores the combo's index cast to the enum, so the order of the combo items has to
            // match the enum's numbering. DoInit performs the reverse cast.
            material.GroundType = (NotLinkedGroundType)this.comboGroundType.SelectedIndex;
            // Reports success in every case; no value is range-checked here.
            return true;
        }

        /// <summary>
        /// Loads the tables first, then the text boxes, then the check boxes. Setting Checked calls
        /// UpdateEditability only when the value actually changes. The explicit call at the end
        /// therefore applies the read-only state even when no box changed.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();
            // Assigning ItemArray replaces every field of the single row, in column order, and the
            // bound grid shows the new values.
            dataSetNotLinked.Tables["Physics"].Rows[0].ItemArray =
                (new Object[] { 
					material.Ebend, 
					material.Edeflect, 
					material.Edispl, 
					material.Estatic});
            dataSetNotLinked.Tables["Shifting_C"].Rows[0].ItemArray =
                (new Object[] { 
					material.Cn[0], 
					material.Cn[1],
					material.Cn[2],
					material.Cn[3],
					material.Cn[4]});
            dataSetNotLinked.Tables["Shifting_Fi"].Rows[0].ItemArray =
                (new Object[] { 
					material.Phi[0], 
					material.Phi[1], 
					material.Phi[2], 
					material.Phi[3], 
					material.Phi[4]});
            textGamma.Text = ValueConverter.FloatToStr(material.Gamma);
            textStaticC.Text = ValueConverter.FloatToStr(material.Cn_static);
            textStaticPhi.Text = ValueConverter.FloatToStr(material.Phi_static);
            checkBoxStaticCn.Checked = ((material.Options & RoadBedNotLinkedGround.Option.STATIC_CN) == RoadBedNotLinkedGround.Option.STATIC_CN);
            checkBoxStaticPhi.Checked = ((material.Options & RoadBedNotLinkedGround.Option.STATIC_PHI) == RoadBedNotLinkedGround.Option.STATIC_PHI);
            textSimpleCn.Text = ValueConverter.FloatToStr(material.SimpleCn);
            textSimplePhi.Text = ValueConverter.FloatToStr(material.SimplePhi);            
            checkSimpleCn.Checked = ((material.Options & RoadBedNotLinkedGround.Option.SIMPLE_CN) == RoadBedNotLinkedGround.Option.SIMPLE_CN);
            checkSimplePhi.Checked = ((material.Options & RoadBedNotLinkedGround.Option.SIMPLE_PHI) == RoadBedNotLinkedGround.Option.SIMPLE_PHI);
            comboGroundType.SelectedIndex = (int)material.GroundType;

            this.textEdeform0.Text = ValueConverter.FloatToStr(material.Edeform[0]);
            this.textEdeform1.Text = ValueConverter.FloatToStr(material.Edeform[1]);
            this.textEdeform2.Text = ValueConverter.FloatToStr(material.Edeform[2]);
            this.textEdeform3.Text = ValueConverter.FloatToStr(material.Edeform[3]);

            // This flag is read after the four table fields are filled, so the fields already hold
            // their values when this box locks or unlocks them.
            checkedListEdeform.Checked = ((material.Options & RoadBedNotLinkedGround.Option.CUSTOM_EDEFORM) == RoadBedNotLinkedGround.Option.CUSTOM_EDEFORM);
            
            textEdeformCustomValue.Text = ValueConverter.FloatToStr(material.CustomEdeform);

            UpdateEditability();
        }

        /// <summary>
        /// Edits a clone so that cancelling leaves the original untouched. On acceptance, Name and
        /// Description are copied explicitly and the remaining values are copied through Assign.
        /// The using block disposes the panel on both paths.
        /// </summary>
        public static bool EditMaterial(RoadBedNotLinkedGround original)
        {
            using (GroundMaterialEditor props = new GroundMaterialEditor())
            {
                props.material = original.Clone(string.Empty) as RoadBedNotLinkedGround;
                if (HostDialog.ShowHostedDialog(props, Resources.sMaterialProperties))
                {
                    original.Name = props.material.Name;
                    original.Description = props.material.Description;
                    original.Assign(props.material);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Follows the same clone-and-copy-back flow as EditMaterial, but shows the panel through
        /// MaterialEditorDialog.ShowEditor instead of HostDialog.
        /// </summary>
        public static bool ReviewMaterial(RoadBedNotLinkedGround original)
        {
            using (GroundMaterialEditor props = new GroundMaterialEditor())
            {
                props.material = original.Clone(string.Empty) as RoadBedNotLinkedGround;
                if (MaterialEditorDialog.ShowEditor(props, Resources.sMaterialProperties))
                {
                    original.Name = props.material.Name;
                    original.Description = props.material.Description;
                    original.Assign(props.material);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Shared by all three grids. Their bound columns hold doubles, so text that cannot be
        /// converted raises this event. The handler shows a warning and sets Cancel so the bad
        /// entry is not accepted.
        /// </summary>
        private void dataGridData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBoxes.ShowMessageWithOptions(Resources.sWrongValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.Cancel = true;
        }
    }
}
