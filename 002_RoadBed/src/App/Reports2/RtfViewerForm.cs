/*
 * Shows a report document modally in a viewer control, with a toolbar save button and a close
 * button, and disposes the form once the dialog closes. Saving first calls
 * UserPreferences.TryHeartbeat. If that fails, a message is shown and nothing is exported;
 * otherwise the user picks a file and the viewer's document is exported as RTF. ShowDocument opens
 * the same dialog without maximizing it.
 */
namespace App.Reports2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RtfDocumentViewer = RoadBed.Report.Controls.ReportDocumentViewer;
    using RtfDocument = RoadBed.Report.ReportDocument;
    using RtfExport = RoadBed.Report.Export.RtfExport;

    internal class RtfViewerForm : Form
    { 
        private IContainer components;
        private RtfDocumentViewer rtfViewer;
        private ToolStrip toolStrip;
        private ToolStripButton saveButton;
        private Panel bottomPanel;
        private Button closeButton;

        public RtfViewerForm()
        {
            this.components = null;
            this.InitializeComponent();
        }

        public static void ShowDocument(RtfDocument document)
        {
            RtfViewerForm.ShowDocumentDialog(document, false);
        }

        /// <summary>
        /// The document is assigned and the window state set before ShowDialog, so both are in
        /// effect when the form first appears.
        /// </summary>
        public static void ShowDocumentDialog(RtfDocument document, bool maximized)
        {
            RtfViewerForm form = new RtfViewerForm();
            try
            {
                form.rtfViewer.Document = document;
                if (maximized)
                {
                    form.WindowState = FormWindowState.Maximized;
                }
                form.ShowDialog();
            }
            finally
            {
                // Disposal runs whether the dialog closes normally or throws.
                if (form != null)
                {
                    ((IDisposable) form).Dispose();
                }
            }
        }

        /// <summary>
        /// The whole handler is gated on ResourceLookup.ltx(3760); when that returns false, the
        /// click does nothing.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (Localization.ResourceLookup.ltx(3760))
            {
                if (!App.Preferences.UserPreferences.Instance.TryHeartbeat())
                {
                    Messages.MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
                }
                else
                {
                    // The using block disposes the file dialog even when the user cancels.
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Title = RoadBed.Properties.Resources.sReportRtfExportTitle;
                        dialog.Filter = RoadBed.Properties.Resources.sRftExportFilter;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // Exports whatever document the viewer currently holds to the chosen
                            // path.
                            RtfExport.Export(dialog.FileName, this.rtfViewer.Document, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closing ends the ShowDialog call, after which ShowDocumentDialog disposes the form.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are built only when ltx(3764) is false. The fill-docked viewer is added before
        /// the bottom panel and toolbar, so it takes only the space those two leave.
        /// </summary>
        private void InitializeComponent()
        {
            if (!Localization.ResourceLookup.ltx(3764))
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(RtfViewerForm));
                this.rtfViewer = new RtfDocumentViewer();
                this.toolStrip = new ToolStrip();
                this.saveButton = new ToolStripButton();
                this.bottomPanel = new Panel();
                this.closeButton = new Button();
                this.toolStrip.SuspendLayout();
                this.bottomPanel.SuspendLayout();
                base.SuspendLayout();
                this.rtfViewer.AutoScroll = true;
                this.rtfViewer.Dock = DockStyle.Fill;
                this.rtfViewer.Document = null;
                this.rtfViewer.Font = new Font(Localization.ResourceLookup.lty(563726), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
                this.rtfViewer.Location = new Point(0, 0x19);
                this.rtfViewer.Name = Localization.ResourceLookup.lty(563742);
                this.rtfViewer.Size = new Size(0x282, 430);
                this.rtfViewer.TabIndex = 1;
                this.rtfViewer.Text = Localization.ResourceLookup.lty(563764);
                this.toolStrip.Items.AddRange(new ToolStripItem[] { this.saveButton });
                this.toolStrip.Location = new Point(0, 0);
                this.toolStrip.Name = Localization.ResourceLookup.lty(563810);
                this.toolStrip.Size = new Size(0x282, 0x19);
                this.toolStrip.TabIndex = 0;
                this.toolStrip.Text = Localization.ResourceLookup.lty(563826);
                this.saveButton.AutoSize = false;
                this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.saveButton.Image = RoadBed.Properties.Resources.save;
                this.saveButton.ImageScaling = ToolStripItemImageScaling.None;
                this.saveButton.ImageTransparentColor = Color.Magenta;
                this.saveButton.Name = Localization.ResourceLookup.lty(563850);
                this.saveButton.Size = new Size(20, 20);
                this.saveButton.Text = Localization.ResourceLookup.lty(563868);
                this.saveButton.Click += new EventHandler(this.SaveButton_Click);
                this.bottomPanel.Controls.Add(this.closeButton);
                this.bottomPanel.Dock = DockStyle.Bottom;
                this.bottomPanel.Location = new Point(0, 0x1c7);
                this.bottomPanel.Name = Localization.ResourceLookup.lty(563908);
                this.bottomPanel.Size = new Size(0x282, 50);
                this.bottomPanel.TabIndex = 0;
                this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.closeButton.Location = new Point(0x22b, 15);
                this.closeButton.Name = Localization.ResourceLookup.lty(563924);
                this.closeButton.Size = new Size(0x4b, 0x17);
                this.closeButton.TabIndex = 0;
                this.closeButton.Text = Localization.ResourceLookup.lty(563944);
                this.closeButton.UseVisualStyleBackColor = true;
                this.closeButton.Click += new EventHandler(this.CloseButton_Click);
                base.AutoScaleDimensions = new SizeF(6f, 13f);
                base.AutoScaleMode = AutoScaleMode.Font;
                base.ClientSize = new Size(0x282, 0x1f9);
                base.Controls.Add(this.rtfViewer);
                base.Controls.Add(this.bottomPanel);
                base.Controls.Add(this.toolStrip);
                this.DoubleBuffered = true;
                base.Icon = (Icon) resources.GetObject(Localization.ResourceLookup.lty(563962));
                base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.MinimizeBox = false;
                base.Name = Localization.ResourceLookup.lty(563986);
                this.Text = Localization.ResourceLookup.lty(564008);
                this.toolStrip.ResumeLayout(false);
                this.toolStrip.PerformLayout();
                this.bottomPanel.ResumeLayout(false);
                base.ResumeLayout(false);
                base.PerformLayout();
            }
        }
    }
}
