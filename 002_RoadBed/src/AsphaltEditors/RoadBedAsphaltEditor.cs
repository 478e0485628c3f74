using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Controls;
using App.Materials.Ui;
using PanelDialogs;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;
using AsphaltWrappers;

namespace AsphaltEditors
{
    /// <summary>
    /// Editor panel of an asphalt material. The values are edited in a property grid through
    /// AsphaltMaterialWrapper on a clone; the caller's material takes them only on OK.
    /// </summary>
    internal class RoadBedAsphaltEditor : OptionsPanelBase
    {
        private RoadBedAsphalt material;
        private PropertyGrid propertyGrid;

        public RoadBedAsphaltEditor()
        {
            material = null;
            InitializeComponent();
        }

        public override Material Material
        {
            get { return material; }
        }

        protected override void DoInit()
        {
            propertyGrid.SelectedObject = new AsphaltMaterialWrapper(material, new HashSet<string>());
            base.DoInit();
        }

        /// <summary>
        /// Edits the material in a HostDialog; true when OK copied the edited values into it.
        /// </summary>
        public static bool EditMaterial(RoadBedAsphalt original)
        {
            using (RoadBedAsphaltEditor editor = new RoadBedAsphaltEditor())
            {
                editor.material = original.Clone(string.Empty) as RoadBedAsphalt;
                if (HostDialog.ShowHostedDialog(editor, Resources.sMaterialProperties))
                {
                    original.Name = editor.material.Name;
                    original.Description = editor.material.Description;
                    original.Assign(editor.material);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as EditMaterial, shown through MaterialEditorDialog, which also edits the name
        /// and description (used for the copy made from the library).
        /// </summary>
        public static bool EditMaterialAlt(RoadBedAsphalt original)
        {
            using (RoadBedAsphaltEditor editor = new RoadBedAsphaltEditor())
            {
                editor.material = original.Clone(string.Empty) as RoadBedAsphalt;
                if (MaterialEditorDialog.ShowEditor(editor, Resources.sMaterialProperties))
                {
                    original.Name = editor.material.Name;
                    original.Description = editor.material.Description;
                    original.Assign(editor.material);
                    return true;
                }
            }
            return false;
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.SuspendLayout();
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.HelpVisible = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = PropertySort.Categorized;
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            this.Controls.Add(this.propertyGrid);
            this.Name = "RoadBedAsphaltEditor";
            this.Size = new System.Drawing.Size(500, 360);
            this.ResumeLayout(false);
        }
    }
}
