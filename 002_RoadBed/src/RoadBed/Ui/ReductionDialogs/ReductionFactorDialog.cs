/*
 * Modal dialog that edits one ReductionFactor and its GUID through a hosted ReductionFactorEditor.
 * ShowReductionDialog stores the checker predicate, the factor and the incoming GUID on a new
 * instance and then shows it. DoInit loads the factor and GUID into the editor. DoCommit asks the
 * editor to apply its values, with the predicate to vet the GUID, and returns the editor's result.
 * Only an OK result copies the resulting GUID back to the caller.
 */
using System;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using Loadings.Editing;
using Localization;
using Ui.BaseDialogs;

namespace RoadBed.Ui.ReductionDialogs
{
    /// <summary>
    /// Dialog for editing a reduction factor
    /// </summary>
    internal class ReductionFactorDialog : BaseDialog
    {
        Predicate<string> _guidChecker;
        string _guid;
        ReductionFactor _option;
        private System.ComponentModel.IContainer components = null;
        private ReductionFactorEditor _regionDesignOptionControl;

        public ReductionFactorDialog()
        {
            InitializeComponent();
        }

        protected override void DoInit()
        {
            base.DoInit();

            _regionDesignOptionControl.LoadFactor(_option, _guid);
        }

        protected override bool DoCommit()
        {
            // The out argument overwrites _guid, and ShowReductionDialog hands that value back
            // only after an OK result.
            return _regionDesignOptionControl.TryApply(_guidChecker, _option, out _guid);
        }

        /// <summary>
        /// Method to run this editor
        /// </summary>
        /// <param name="match">Predicate to check if new GUID valid</param>
        /// <param name="option">Reduction factor to edit</param>
        /// <param name="guid">Reduction factor guid</param>
        public static bool ShowReductionDialog(Predicate<string> match, ReductionFactor option, ref string guid)
        {
            using (ReductionFactorDialog form = new ReductionFactorDialog())
            {
                // These fields are assigned before ShowDialog because DoInit and DoCommit read
                // them.
                form._guidChecker = match;
                form._option = option;
                form._guid = guid;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    guid = form._guid;
                    return true;
                }

                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._regionDesignOptionControl = new ReductionFactorEditor();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(5, 324);
            this.buttonPanel.Size = new System.Drawing.Size(408, 45);
            // 
            // _regionDesignOptionControl
            // 
            this._regionDesignOptionControl.Dock = DockStyle.Fill;
            this._regionDesignOptionControl.Location = new System.Drawing.Point(5, 5);
            this._regionDesignOptionControl.Name = "_regionDesignOptionControl";
            this._regionDesignOptionControl.SetEditMode(false);
            this._regionDesignOptionControl.Size = new System.Drawing.Size(408, 319);
            this._regionDesignOptionControl.TabIndex = 4;
            // 
            // ReductionFactorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 374);
            this.Controls.Add(this._regionDesignOptionControl);
            this.Name = "ReductionFactorDialog";
            this.Text = ResourceLookup.lty(348914);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this._regionDesignOptionControl, 0);
            this.ResumeLayout(false);
        }
    }
}
