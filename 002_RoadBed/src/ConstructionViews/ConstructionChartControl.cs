/*
 * Shows a calculated road-bed construction as a split view. The left panel paints a scaled
 * cross-section of the layers, and the right panel shows a text report, or a label when there is
 * no result. RefreshReport rebuilds the report from the document's result, shows either the report
 * or the not-calculated label, and then invalidates the canvas. Painting reads two layer lists
 * from the same result. CalculateGroupMaterialThickness turns each list into pattern/thickness
 * pairs plus a total, and each thickness is then scaled against the combined total to fit the
 * panel height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace ConstructionViews
{
    using sl = RoadBed.Properties.Resources;
using System.Windows.Forms;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Construction;
using Elvora.ApplicationEnvironment;
    using RoadBed.Calculations.Materials;
using System.Drawing;
using System.ComponentModel;
using Forms2;
using ReinforcementDocuments;
using App.Reports4;
using Messages;
using LayerSolver;
using Localization;

    internal class ConstructionChartControl : BaseEditorControl
    {
        /// <summary>
        /// Pixel spacing used by the painter for outer margins, the gap between layer groups, and
        /// the text offset.
        /// </summary>
        const int sizeMargin = 10;
        /// <summary>
        /// Pixel unit for reserved arrow space. Four of these are taken off the drawable height,
        /// and the left column is narrowed by two.
        /// </summary>
        const int sizeArrow = 10;

        /// <summary>
        /// Created once per control and reused for every RefreshReport call.
        /// </summary>
        CalculationReportWriter rtfWriter;
        private IContainer components;
        private SplitContainer splitContainer;
        private Panel cnvPicture;
        private Label lblPicture;
        private Label lblMessageNotCalculated;
        private RoadBed.Report.Controls.ReportDocumentViewer rtbData;
        private Label lblData;
        private HelpTooltips.HelpProvider helpProvider;

        #region Public methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete]
        public ConstructionChartControl()
        {
            // The designer body sets up the viewer and labels that RefreshReport needs, so
            // rtfWriter is created only after it has run.
            components = null;

            InitializeComponent();

            rtfWriter = new CalculationReportWriter();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionChartControl(ReinforcementDocument model) : base(model)
        {
            components = null;

            InitializeComponent();

            rtfWriter = new CalculationReportWriter();
        }

        #region
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshReport()
        {
            // Both views start hidden so that exactly one becomes visible below. If the document
            // is not a ReinforcementDocument, both stay hidden.
            lblMessageNotCalculated.Visible = false;
            rtbData.Visible = false;

            var model = GetDocument() as ReinforcementDocument;

            if (model != null)
            {
                var results = model.GetResult();

                if (results == null)
                {
                    lblMessageNotCalculated.Visible = true;
                    // A null result counts as a failed calculation: the label stays visible and
                    // the user also gets an error box.
                    MessageBoxes.ShowMessageWithOptions(sl.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A fresh report document is built on each refresh and then swapped into the
                    // viewer, replacing the previous one.
                    var rtfDocument = new RoadBed.Report.ReportDocument();
                    rtfWriter.WriteDocumentSection(rtfDocument, results, 16);

                    rtbData.Document = rtfDocument;
                    rtbData.Visible = true;
                }
            }

            // Runs on every path so the canvas repaints from the current result, or down to just
            // its frame.
            cnvPicture.Invalidate();
        }
        /// <summary>
        /// Appends one pair per recognised layer to pairs and returns the summed height of the
        /// layers that carry thickness. Materials of other types add nothing, and an empty list
        /// returns 0. Example: asphalt 0.1, stone 0.3 and a final not-linked ground gives pairs
        /// (Soil, 0.1), (Stone, 0.3), (Geometric, 0) and returns 0.4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        double CalculateGroupMaterialThickness(IList<ConstructionLayer> layers, List<KeyValuePair<PavementUtilities.LayerPattern, double>> pairs)
        {
            double groupMaterialThickness = 0.0;

            for (int i = 0; i < layers.Count; ++i)
            {
                ConstructionLayer currLayer = layers[i];

                // Asphalt and concrete both map to the Soil pattern with their full height.
                if (currLayer.Material is RoadBedAsphalt)
                {
                    pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Soil, currLayer.Height));
                    groupMaterialThickness += currLayer.Height;
                }
                else if (currLayer.Material is RoadBedLinkedGround)
                {
                    // Linked ground adds no thickness; the painter draws Geometric pairs at a
                    // fixed brush height.
                    pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Geometric, 0));                    
                }
                else if (currLayer.Material is RoadBedNotLinkedGround)
                {
                    // A not-linked ground layer counts as a Ground layer with thickness unless it
                    // is the last layer. The last one becomes a zero-thickness Geometric pair.
                    if (i < layers.Count - 1)
                    {
                        pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Ground, currLayer.Height));
                        groupMaterialThickness += currLayer.Height;
                    }
                    else
                        pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Geometric, 0));
                }
                else if (currLayer.Material is RoadBedStone)
                {
                    pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Stone, currLayer.Height));
                    groupMaterialThickness += currLayer.Height;
                }
                else if (currLayer.Material is RoadBedGeosynthetics)
                {
                    // Geosynthetics get a pair, but the painter skips them, so they take no
                    // vertical space.
                    pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Geosynthetics, 0));
                }
                else if (currLayer.Material is RoadBedConcrete)
                {
                    pairs.Add(new KeyValuePair<PavementUtilities.LayerPattern, double>(PavementUtilities.LayerPattern.Soil, currLayer.Height));
                    groupMaterialThickness += currLayer.Height;
                }
            }

            return groupMaterialThickness;
        }
        /// <summary>
        /// Paints the frame, then stacks the carriageway group and the compaction group from the
        /// top. Each group has a value label to its right. All thicknesses share one scale,
        /// paintThick / sourceThick, so the two groups stay in proportion to each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #endregion

        #region
        void OnPaintPictureCanvas(object sender, PaintEventArgs e)
        {
            var rect = cnvPicture.ClientRectangle;
            var g = e.Graphics;

            if (TextBoxRenderer.IsSupported)
                TextBoxRenderer.DrawTextBox(g, rect, System.Windows.Forms.VisualStyles.TextBoxState.Readonly);
            else
            {
                g.FillRectangle(SystemBrushes.Control, rect);
                g.DrawRectangle(SystemPens.ActiveBorder, rect);
            }

            // RefreshReport treats a null result as a failed calculation; in that case only the
            // panel frame is drawn.
            var calc = GetDocument().GetResult();
            if (calc == null)
                return;
            var layersMain = calc.GetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(458228), null);
            var layersCompaction = calc.GetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(458270), null);

            // If either list is missing, only the frame is drawn.
            if (layersMain != null && layersCompaction != null)
            {
                // obtain total structure depth of carriageway and compaction
                var pairsMain = new List<KeyValuePair<PavementUtilities.LayerPattern, double>>(layersMain.Count);
                var thickMain = CalculateGroupMaterialThickness(layersMain, pairsMain);

                var pairsComp = new List<KeyValuePair<PavementUtilities.LayerPattern, double>>(layersMain.Count);
                var thickComp = CalculateGroupMaterialThickness(layersCompaction, pairsComp);

                var sourceThick = thickMain + thickComp;

                // Guards the divisions below. If both groups add up to zero thickness, nothing is
                // drawn.
                if (sourceThick > 0)
                {
                    // Reserves four arrow units and one fixed Geometric brush height. Example:
                    // with a height of 400 the scalable height is 360 minus AsphaltBrushHeight.
                    var paintThick = rect.Height - 2 * sizeArrow - PavementUtilities.AsphaltBrushHeight - 2 * sizeArrow;
                    // Example with a width of 114: paintLeft is 57 − 20 = 37, paintWidth is 114 −
                    // 37 − 30 = 47, and the label column starts at x = 57.
                    var paintLeft = rect.Width / 2 - 2 * sizeArrow;
                    var paintWidth = rect.Width - paintLeft - 3 * sizeMargin;
                    var paintTop = sizeMargin;
                    // Shared by both groups, so Soil shading keeps alternating across the boundary
                    // between them.
                    var evenPattern = false;
                    var stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

                    if (thickMain > 0)
                    {
                        // The label box is as tall as the scaled group, so the centred text sits
                        // at the group's mid-height.
                        rect = new Rectangle(sizeMargin + paintLeft + sizeMargin, paintTop, paintWidth, (int)(paintThick * thickMain / sourceThick));
                        double val;
                        // When the value is present it is shown with two decimals; otherwise a
                        // fixed resource string fills the same format.
                        if (calc.TryGetValue<double>(ResourceLookup.GetString(458330), out val))
                            g.DrawString(string.Format(sl.TransferModulus, ValueConverter.FloatToStr(val, 2)), this.Font, SystemBrushes.ControlText, rect, stringFormat);
                        else
                            g.DrawString(string.Format(sl.TransferModulus, ResourceLookup.GetString(458382)), this.Font, SystemBrushes.ControlText, rect, stringFormat);

                        for (int i = 0; i < pairsMain.Count; ++i)
                        {
                            var pair = pairsMain[i];

                            if (pair.Key != PavementUtilities.LayerPattern.Geosynthetics)
                            {
                                // Scaled heights are truncated to whole pixels. Example: a stone
                                // layer of 0.3 out of a total of 0.6 gets half of paintThick.
                                int height = pair.Key == PavementUtilities.LayerPattern.Geometric ? PavementUtilities.AsphaltBrushHeight : (int)(paintThick * pair.Value / sourceThick);

                                rect = new Rectangle(sizeMargin, paintTop, paintLeft, height);
                                PavementUtilities.DrawLayerPattern(rect, g, pair.Key, evenPattern);

                                if (pair.Key == PavementUtilities.LayerPattern.Soil)
                                    evenPattern = !evenPattern;

                                paintTop += height;
                            }
                        }

                        // Leaves a gap before the compaction group's separator line.
                        paintTop += sizeMargin;
                    }

                    if (thickComp > 0)
                    {
                        // The separator runs from the left margin to just past the layer column,
                        // at the current stacking position.
                        g.DrawLine(Pens.Black, new Point(sizeMargin / 2, paintTop), new Point(paintLeft + sizeArrow + sizeMargin / 2, paintTop));

                        paintTop += sizeMargin;
                        // The label box starts after the separator gap and spans the compaction
                        // group's scaled height.
                        rect = new Rectangle(sizeMargin + paintLeft + sizeMargin, paintTop, paintWidth, (int)(paintThick * thickComp / sourceThick));

                        double val;
                        // Same present/absent handling as the carriageway label, using the
                        // compaction value key.
                        if (calc.TryGetValue<double>(ResourceLookup.GetString(458390), out val))
                            g.DrawString(string.Format(sl.sEfact, ValueConverter.FloatToStr(val, 2)), this.Font, SystemBrushes.ControlText, rect, stringFormat);
                        else
                            g.DrawString(string.Format(sl.sEfact, ResourceLookup.GetString(458434)), this.Font, SystemBrushes.ControlText, rect, stringFormat);

                        for (int i = 0; i < pairsComp.Count; ++i)
                        {
                            var pair = pairsComp[i];

                            if (pair.Key != PavementUtilities.LayerPattern.Geosynthetics)
                            {
                                int height = pair.Key == PavementUtilities.LayerPattern.Geometric ? PavementUtilities.AsphaltBrushHeight : (int)(paintThick * pair.Value / sourceThick);

                                rect = new Rectangle(sizeMargin, paintTop, paintLeft, height);
                                PavementUtilities.DrawLayerPattern(rect, g, pair.Key, evenPattern);

                                if (pair.Key == PavementUtilities.LayerPattern.Soil)
                                    evenPattern = !evenPattern;

                                paintTop += height;
                            }
                        }
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnPictureCanvasResize(object sender, EventArgs e)
        {
            // The whole layout is derived from the client size, so a resize needs a full repaint
            // rather than only the newly exposed area.
            cnvPicture.Invalidate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed whether or not a container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the split layout. Panel1 holds the canvas under a top header, and Panel2 holds
        /// the report viewer and the not-calculated label under its own header. The viewer and the
        /// label both fill Panel2, and RefreshReport switches between them by visibility. The
        /// canvas's resize and paint handlers are attached here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #endregion

        #region InitializeComponent

        void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.cnvPicture = new System.Windows.Forms.Panel();
            this.lblPicture = new System.Windows.Forms.Label();
            this.rtbData = new RoadBed.Report.Controls.ReportDocumentViewer();
            this.lblMessageNotCalculated = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();

            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, null);
            this.helpProvider.SetHelpLink(this.splitContainer, null);
            this.helpProvider.SetHelpTitle(this.splitContainer, null);
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = ResourceLookup.GetString(458442);
            this.splitContainer.Panel1.Controls.Add(this.cnvPicture);
            this.splitContainer.Panel1.Controls.Add(this.lblPicture);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, null);
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, null);
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, null);
            this.splitContainer.Panel2.Controls.Add(this.rtbData);
            this.splitContainer.Panel2.Controls.Add(this.lblMessageNotCalculated);
            this.splitContainer.Panel2.Controls.Add(this.lblData);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, null);
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, null);
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, null);
            #region
            this.splitContainer.Size = new System.Drawing.Size(556, 414);
            this.splitContainer.SplitterDistance = 114;
            this.splitContainer.TabIndex = 0;
            #endregion

            #region
            this.cnvPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.cnvPicture, null);
            this.helpProvider.SetHelpLink(this.cnvPicture, null);
            this.helpProvider.SetHelpTitle(this.cnvPicture, null);
            this.cnvPicture.Location = new System.Drawing.Point(0, 28);
            this.cnvPicture.Name = ResourceLookup.GetString(458476);
            this.cnvPicture.Size = new System.Drawing.Size(114, 386);
            this.cnvPicture.TabIndex = 0;
            this.cnvPicture.SizeChanged += new System.EventHandler(this.OnPictureCanvasResize);
            this.cnvPicture.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintPictureCanvas);
            #endregion

            #region
            this.lblPicture.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblPicture.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPicture.Font = new System.Drawing.Font(ResourceLookup.GetString(458496), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPicture.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.lblPicture, null);
            this.helpProvider.SetHelpLink(this.lblPicture, null);
            this.helpProvider.SetHelpTitle(this.lblPicture, null);
            this.lblPicture.Location = new System.Drawing.Point(0, 0);
            this.lblPicture.Name = ResourceLookup.GetString(458512);
            this.lblPicture.Size = new System.Drawing.Size(114, 28);
            this.lblPicture.TabIndex = 4;
            this.lblPicture.Text = ResourceLookup.GetString(458528);
            this.lblPicture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            #endregion

            #region
            this.rtbData.AutoScroll = true;
            this.rtbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbData.Document = null;
            this.rtbData.Font = new System.Drawing.Font(ResourceLookup.GetString(458542), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider.SetHelpDescription(this.rtbData, null);
            this.helpProvider.SetHelpLink(this.rtbData, null);
            this.helpProvider.SetHelpTitle(this.rtbData, null);
            this.rtbData.Location = new System.Drawing.Point(0, 28);
            this.rtbData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rtbData.Name = ResourceLookup.GetString(458558);
            this.rtbData.Size = new System.Drawing.Size(438, 386);
            this.rtbData.TabIndex = 7;
            this.rtbData.Text = ResourceLookup.GetString(458580);
            #endregion

            #region
            this.lblMessageNotCalculated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.lblMessageNotCalculated, null);
            this.helpProvider.SetHelpLink(this.lblMessageNotCalculated, null);
            this.helpProvider.SetHelpTitle(this.lblMessageNotCalculated, null);
            this.lblMessageNotCalculated.Location = new System.Drawing.Point(0, 28);
            this.lblMessageNotCalculated.Name = ResourceLookup.GetString(458626);
            this.lblMessageNotCalculated.Size = new System.Drawing.Size(438, 386);
            this.lblMessageNotCalculated.TabIndex = 6;
            this.lblMessageNotCalculated.Text = ResourceLookup.GetString(458642);
            this.lblMessageNotCalculated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            #endregion

            #region
            this.lblData.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblData.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblData.Font = new System.Drawing.Font(ResourceLookup.GetString(458658), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblData.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.lblData, ResourceLookup.GetString(458674));
            this.helpProvider.SetHelpLink(this.lblData, null);
            this.helpProvider.SetHelpTitle(this.lblData, ResourceLookup.GetString(458764));
            this.lblData.Location = new System.Drawing.Point(0, 0);
            this.lblData.Name = ResourceLookup.GetString(458784);
            this.lblData.Size = new System.Drawing.Size(438, 28);
            this.lblData.TabIndex = 5;
            this.lblData.Text = ResourceLookup.GetString(458800);
            this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            #endregion

            this.helpProvider.BasePath = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.helpProvider.SetHelpDescription(this, null);
            this.helpProvider.SetHelpLink(this, null);
            this.helpProvider.SetHelpTitle(this, null);
            this.Name = ResourceLookup.GetString(458820);
            this.Size = new System.Drawing.Size(556, 414);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
