using System;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using ReductionFactorInput;
using Ui.BaseDialogs;

namespace Ui.ReductionFactor
{
    /// <summary>
    /// Dialog for one SP 37.13330.2012 reduction factor (P, Df, Db) and its name, the counterpart of
    /// RoadBed.Ui.ReductionDialogs.ReductionFactorDialog for the SP37 factor sets.
    /// </summary>
    internal class ReductionFactorDialog : BaseDialog
    {
        private Predicate<string> match;
        private string name;
        private SP37_13330_2012ReductionFactor factor;
        private ReductionFactorEditor factorEditor;

        public ReductionFactorDialog()
        {
            InitializeComponent();
        }

        protected override void DoInit()
        {
            base.DoInit();
            factorEditor.LoadFactor(factor, name);
        }

        /// <summary>
        /// The editor refuses an empty name, a name match reports as taken, and values that are not
        /// numbers; the factor is written only when all pass.
        /// </summary>
        protected override bool DoCommit()
        {
            return factorEditor.TryCommitInput(match, factor, out name);
        }

        /// <summary>
        /// Edits factor and its name; match answers true for a name that is already taken. On OK
        /// name holds the accepted name.
        /// </summary>
        public static bool SelectFactor(Predicate<string> match, SP37_13330_2012ReductionFactor factor, ref string name)
        {
            using (ReductionFactorDialog form = new ReductionFactorDialog())
            {
                form.match = match;
                form.factor = factor;
                form.name = name;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    name = form.name;
                    return true;
                }
                return false;
            }
        }

        private void InitializeComponent()
        {
            this.factorEditor = new ReductionFactorEditor();
            this.SuspendLayout();
            this.factorEditor.Dock = DockStyle.Fill;
            this.factorEditor.Editable = true;
            this.factorEditor.Name = "factorEditor";
            this.factorEditor.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 200);
            this.Controls.Add(this.factorEditor);
            this.Name = "ReductionFactorDialog";
            this.Text = RoadBed.Properties.Resources.sReductionFactorsLibrary;
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.factorEditor, 0);
            this.ResumeLayout(false);
        }
    }
}
