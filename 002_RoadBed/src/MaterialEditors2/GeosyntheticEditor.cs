using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Controls;
using App.Materials.Ui;
using PanelDialogs;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;
using RoadBed.Wrappers;

namespace MaterialEditors2
{
    /// <summary>
    /// Editor panel of a geosynthetic material. The values are edited in a property grid through
    /// RoadBedGeosyntheticsWrapper on a clone; the caller's material takes them only on OK.
    /// </summary>
    internal class GeosyntheticEditor : OptionsPanelBase
    {
        private RoadBedGeosynthetics material;
        private PropertyGrid propertyGrid;

        public GeosyntheticEditor()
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
            propertyGrid.SelectedObject = new RoadBedGeosyntheticsWrapper(material, new HashSet<string>());
            base.DoInit();
        }

        /// <summary>
        /// Edits the material in a HostDialog; true when OK copied the edited values into it.
        /// </summary>
        public static bool TryEditMaterial(RoadBedGeosynthetics original)
        {
            using (GeosyntheticEditor editor = new GeosyntheticEditor())
            {
                editor.material = original.Clone(string.Empty) as RoadBedGeosynthetics;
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
        /// Same as TryEditMaterial, shown through MaterialEditorDialog, which also edits the name
        /// and description (used for the copy made from the library).
        /// </summary>
        public static bool TryEditMaterialCopy(RoadBedGeosynthetics original)
        {
            using (GeosyntheticEditor editor = new GeosyntheticEditor())
            {
                editor.material = original.Clone(string.Empty) as RoadBedGeosynthetics;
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
            this.Name = "GeosyntheticEditor";
            this.Size = new System.Drawing.Size(500, 360);
            this.ResumeLayout(false);
        }
    }
}
