namespace Forms
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Data;
    
    /// <summary>
    /// Lets the user pick one of the licences that can be activated. Each line is the licence's
    /// own text (NamedValue.ToString: owner and module).
    /// </summary>
    internal class LicenceSelectionForm : Form
    {
        private ListBox listLicences;
        private Button btnOK;
        private Button btnCancel;
        
        private LicenceSelectionForm(List<NamedValue> licences)
        {
            listLicences = new ListBox();
            listLicences.Dock = DockStyle.Fill;
            listLicences.IntegralHeight = false;
            foreach (NamedValue licence in licences)
                listLicences.Items.Add(licence);
            // Needs at least one licence, since with an empty list, setting index 0 throws
            // ArgumentOutOfRangeException. Preselecting the first line lets OK return a licence
            // without a click.
            listLicences.SelectedIndex = 0;
            // Setting DialogResult on a modal form closes it, so a double-click acts as OK.
            listLicences.DoubleClick += (sender, e) => DialogResult = DialogResult.OK;
            
            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            // Docking runs from the last added control backwards, so Cancel takes the right edge
            // and OK sits to its left.
            btnOK.Dock = DockStyle.Right;
            
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Right;
            
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            // The button height plus the 4-pixel padding above and below; a default 23-pixel
            // button gives 31.
            buttons.Height = btnOK.Height + 8;
            buttons.Padding = new Padding(4);
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            
            // The list is added before the panel so that the panel docks to the bottom first and
            // the list fills what remains.
            Controls.Add(listLicences);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Width = 360;
            Height = 240;
        }
        
        /// <summary>
        /// Returns the licence chosen, or null when the dialog is cancelled.
        /// </summary>
        public static NamedValue SelectLicence(List<NamedValue> licences)
        {
            // ShowDialog does not dispose the form, so using does it after the choice is read.
            using (LicenceSelectionForm form = new LicenceSelectionForm(licences))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    return (NamedValue)form.listLicences.SelectedItem;
            }
            return null;
        }
    }
}
