/*
 * Shows a calculation result as drawings in a CAD view and lets the user switch between three of
 * them. The constructor adds a private layer to the view and subscribes to the view's static
 * action hook; Dispose removes that subscription. Picking an entry in the tool strip combo builds
 * a fresh drawing with one of three renderers and puts it on the layer. It then reruns OnShown to
 * fit and refocus the view. Save and the two static notice methods only show resource messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.LayerReport;
using Messages;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBedDrawing;
using SectionDrawing;
using Elvora.Cad.View;
using Elvora.Dwg;
using Elvora.Dwg.Layer;

namespace DrawingPreview
{
    internal class DrawingPreviewForm : Form
    {
        private DrawingLayer drawingLayer;
        private CalculationResult currentVariant;
        private string currentVariantName;
        private int previousIndex;

        public DrawingPreviewForm()
        {
            InitializeComponent();
            // Replaces the WinGDI driver that InitializeComponent sets, so the view renders with
            // OpenGL.
            cadView1.ActiveDriver = DriverName.OpenGL;
            drawingLayer = new PreviewLayer();
            cadView1.AddLayer(drawingLayer);
            // The event is static, so this handler keeps the form reachable until Dispose
            // unsubscribes it.
            CadView.InvokeAction += CadViewInvokeAction;
        }

        /// <summary>
        /// Answers the view's named action requests: the "READ" action gets false and every other
        /// name gets null.
        /// </summary>
        private object CadViewInvokeAction(string actionName, params object[] values)
        {
            if (string.Equals(actionName, "READ"))
                return false;
            return null;
        }

        /// <summary>
        /// The drawing argument is ignored; the method only shows the resource message.
        /// </summary>
        public static void ShowUnavailableNotice(Elvora.Dwg.Drawing drawing)
        {
            MessageBoxes.ShowMessage(Resources.sDemoVersionNotAllowed);
        }

        /// <summary>
        /// Ignores the result and the file name and shows the same message as
        /// ShowUnavailableNotice.
        /// </summary>
        public static void ShowExportUnavailable(CalculationResult rpt, string fName)
        {
            MessageBoxes.ShowMessage(Resources.sDemoVersionNotAllowed);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // BeginInvoke queues the focus call until the current message finishes, while
            // SolveLimits fits the view at once.
            BeginInvoke(new MethodInvoker(LastGoToCenter));
            cadView1.SolveLimits();
        }

        // кнопка решения лимитов
        private void ButtonZoomLimitsClick(object sender, EventArgs e)
        {
            // установим лимиты в значения решения
            cadView1.SolveLimits();
        }

        // кнопка сохранения - сохранение невозможно в демо-версии
        private void ButtonSaveClick(object sender, EventArgs e)
        {
            // Saving from the preview only shows a warning with the hand icon; nothing is written.
            MessageBoxes.ShowMessageWithOptions(Resources.sDemoWarning, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        // выбор чертежа
        private void ToolStripComboBoxVariantSelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is drawn until a variant is set; currentVariantName is passed to the
            // renderers with it.
            if (currentVariant == null)
                return;
            // изменение варианта
            if (toolStripComboBoxVariant.SelectedIndex != previousIndex)
            {
                // previousIndex starts at 0, so choosing the first entry again does not rebuild;
                // only a different index does.
                previousIndex = toolStripComboBoxVariant.SelectedIndex;
                // Each switch builds a new drawing: 0 is the section renderer, 1 the report
                // writer, 2 the road bed drawer; any other index leaves it empty.
                Elvora.Dwg.Drawing drawing = new Elvora.Dwg.Drawing();
                if (previousIndex == 0)
                    LayerSectionDrawer.Render(drawing, currentVariantName, currentVariant);
                else if (previousIndex == 1)
                    LayerReportWriter.Draw(drawing, currentVariantName, currentVariant);
                else if (previousIndex == 2)
                    RoadBedLayerDrawer.DrawRoadBed(drawing, currentVariantName, currentVariant);
                // After the drawing is replaced, calling OnShown refits the limits to the new
                // content; base.OnShown also raises the Shown event again.
                drawingLayer.Drawing = drawing;
                // переподвинем отчет
                OnShown(e);
            }
        }

        #region Nested type: PreviewLayer

        /// <summary>
        /// Drawing layer that keeps, for its lifetime, a DefaultSelectionSet built over the layer
        /// itself.
        /// </summary>
        private class PreviewLayer : DrawingLayer
        {
            private readonly SelectionSet selectionSet;

            public PreviewLayer()
            {
                selectionSet = new DefaultSelectionSet(this);
            }

            public override SelectionSet SelectionSet
            {
                get { return selectionSet; }
            }
        }

        #endregion

        #region Designer

        private IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonSave;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton toolStripButtonZoomLimits;
        private Panel panel1;
        private Button buttonClose;
        private CadView cadView1;
        private ToolStripComboBox toolStripComboBoxVariant;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Removes the static InvokeAction handler so the view no longer calls into a disposed
            // form.
            if (disposing)
                CadView.InvokeAction -= CadViewInvokeAction;
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Инициализация формы
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DrawingPreviewForm));
            this.cadView1 = new CadView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoomLimits = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxVariant = new System.Windows.Forms.ToolStripComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // cadView1
            //
            this.cadView1.ActiveDriver = DriverName.WinGDI;
            this.cadView1.AllowDrop = true;
            this.cadView1.BackColor = System.Drawing.Color.Black;
            this.cadView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cadView1.Location = new System.Drawing.Point(0, 25);
            this.cadView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cadView1.Name = "cadView1";
            this.cadView1.Size = new System.Drawing.Size(556, 268);
            this.cadView1.TabIndex = 4;
            //
            // toolStrip
            //
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripSeparator,
            this.toolStripButtonZoomLimits,
            this.toolStripComboBoxVariant});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(556, 25);
            this.toolStrip.TabIndex = 5;
            this.toolStrip.Text = "toolStrip1";
            //
            // toolStripButtonSave
            //
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = Resources.save;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.Text = "Сохранить результаты расчета";
            this.toolStripButtonSave.Click += new System.EventHandler(this.ButtonSaveClick);
            //
            // toolStripSeparator
            //
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            //
            // toolStripButtonZoomLimits
            //
            this.toolStripButtonZoomLimits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomLimits.Image = Resources.zoom_limits;
            this.toolStripButtonZoomLimits.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomLimits.Name = "toolStripButtonZoomLimits";
            this.toolStripButtonZoomLimits.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomLimits.Text = "Растянуть изображение на всю область чертежа";
            this.toolStripButtonZoomLimits.Click += new System.EventHandler(this.ButtonZoomLimitsClick);
            //
            // toolStripComboBoxVariant
            //
            this.toolStripComboBoxVariant.AutoSize = false;
            this.toolStripComboBoxVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxVariant.Items.AddRange(new object[] {
            "Топоматик Robur - Конструкция дорожной одежды",
            "Топоматик Robur - Проектная техника",
            "Fenmevik - Проектная техника"});
            this.toolStripComboBoxVariant.Name = "toolStripComboBoxVariant";
            this.toolStripComboBoxVariant.Size = new System.Drawing.Size(121, 23);
            this.toolStripComboBoxVariant.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxVariantSelectedIndexChanged);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 293);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(556, 47);
            this.panel1.TabIndex = 6;
            //
            // buttonClose
            //
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new System.Drawing.Point(469, 12);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Закрыть";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonCloseClick);
            //
            // DrawingPreviewForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize          = new System.Drawing.Size(556, 340);
            this.Controls.Add(this.cadView1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panel1);
            this.Icon                = ((Icon) (resources.GetObject("$Icon")));
            this.Margin              = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MinimizeBox         = false;
            this.Name                = "FormViewer";
            this.Text                = "Просмотр чертежа";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Queued from OnShown; moves keyboard focus to the CAD view.
        /// </summary>
        private void LastGoToCenter()
        {
            cadView1.Focus();
        }

        #endregion
    }
}
