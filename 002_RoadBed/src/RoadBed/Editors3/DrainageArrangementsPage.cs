/*
 * Editor page that shows and edits drainage settings stored on the general calculation of a
 * solution session. DoInit reads stored values into check boxes, text boxes and a combo box.
 * DoCommit writes the control state back and then invalidates the session. Control events set
 * m_Modified, which DoGetModified and DoSetModified report and reset for the hosting form.
 * ChangeState makes each input editable or read-only according to which drainage kinds are ticked.
 * It runs after loading and whenever a drainage or sole-slope check box changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;

using Forms;
using SolutionSessions;
using LayerSolver;
using Localization;
using fq;

namespace RoadBed.Editors3
{
    internal class DrainageArrangementsPage : ManagedForm
    {
        #region Поля

        /// <summary>
        /// Set by control events and cleared after loading. DoGetModified also checks the text
        /// boxes, so this flag mainly records check box and combo changes that HandleModified-style
        /// tracking would not catch.
        /// </summary>
        private bool m_Modified;

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private GroupBox m_GBWayCross;
        private TextBox m_TBWayCrossValue2;
        private Label m_LBWayCrossValue2;
        private TextBox m_TBWayCrossValue1;
        private Label m_LBWayCrossValue1;
        private TextBox m_TBWayCrossGravelThickness;
        private Label m_LBWayCrossGravelThickness;
        private TextBox m_TBPipeDepth;
        private Label m_LBPipeDepth;
        private ComboBox m_CBCrossPassageType;
        private Label m_LBCrossPassageType;
        private TextBox m_TBWellWidth;
        private Label m_LBWellWidth;
        private TextBox m_TBFaceWellCover;
        private Label m_LBFaceWellCover;
        private TextBox m_TBGravelThickness;
        private Label m_LBGravelThickness;
        private GroupBox m_GBPipe;
        private TextBox m_TBPipeLaying;
        private Label m_LBPipeLaying;
        private TextBox m_TBPipeDiameter;
        private Label m_LBPipeDiameter;
        private GroupBox m_GBPipeTransitionLayer;
        private CheckBox m_CBPipeSand;
        private CheckBox m_CBPipeGravel;
        private TextBox m_TBTrenchSideSlope;
        private Label m_LBTrenchSideSlope;
        private TextBox m_TBTrenchBottomWidth;
        private Label m_LBTrenchBottomWidth;
        private GroupBox m_GBDrainageType;
        private CheckBox m_CBSide;
        private CheckBox m_CBLongitudinal;
        private CheckBox m_CBPiped;
        private TableLayoutPanel m_TLPMain;
        private TableLayoutPanel m_TLPWayCross;
        private TableLayoutPanel m_TLPDrainageType;
        private TableLayoutPanel m_TLPPipeTransitionLayer;
        private TableLayoutPanel m_TLPPipe;
        private HelpTooltips.HelpProvider m_HelpProvider;
        private ClickableLabel m_HLPiped;
        private ClickableLabel m_HLLongitudinal;
        private ClickableLabel m_HLSide;
        private ClickableLabel m_HLPipeGravel;
        private ClickableLabel m_HLPipeSand;
        private ClickableLabel m_HLPipeDiameter;
        private ClickableLabel m_HLPipeLaying;
        private ClickableLabel m_HLTrenchBottomWidth;
        private ClickableLabel m_HLTrenchSideSlope;
        private ClickableLabel m_HLGravelThickness;
        private ClickableLabel m_HLFaceWellCover;
        private ClickableLabel m_HLWellWidth;
        private ClickableLabel m_HLCrossPassageType;
        private ClickableLabel m_HLPipeDepth;
        private ClickableLabel m_HLWayCrossGravelThickness;
        private ClickableLabel m_HLWayCrossValue1;
        private ClickableLabel m_HLWayCrossValue2;
        private CheckBox m_CBLongitudinalSoleSlopeSide;

        #endregion

        #region Конструктор

        /// <summary>
        /// InitializeComponent runs first because it wires the change handlers. Clearing m_Modified
        /// afterwards keeps the page from counting as edited when it is first shown.
        /// </summary>
        public DrainageArrangementsPage(SolutionCalculationSession session)
            : base(session)
        {
            InitializeComponent();
            m_Modified = false;
        }

        #endregion

        #region Работа с данными

        /// <summary>
        /// Returns true even when there is no session or no general calculation; in that case
        /// nothing is written. The three drainage check boxes are OR-ed into one flag value. For
        /// example, Piped and Side ticked gives DrainageType.Piped | DrainageType.Side, and nothing
        /// ticked stores 0. Each numeric box is parsed with ValueConverter.TryStrToFloat. If
        /// parsing fails or the box is empty, RemoveValue is called instead of AppendValue, so a
        /// cleared field does not leave a number behind. Read-only boxes are still parsed and
        /// stored.
        /// </summary>
        protected override bool DoCommit()
        {
            SolutionCalculationSession session;
            GeneralCalculation info;
            ArrangementsType t;
            DrainageType d;

            session = GetDocument() as SolutionCalculationSession;
            if (session == null) return true;

            info = PavementUtilities.GetGeneralCalculation(session);
            if (info == null) return true;

            d = 0;
            if (m_CBSide.Checked) d |= DrainageType.Side;
            if (m_CBLongitudinal.Checked) d |= DrainageType.Longitudinal;
            if (m_CBPiped.Checked) d |= DrainageType.Piped;

            // The sole-slope flag is stored whatever its enabled state, so a hidden choice is
            // kept.
            info.AppendValue(ResourceLookup.lty(313106), m_CBLongitudinalSoleSlopeSide.Checked);
            info.AppendValue(ResourceLookup.lty(313132), d);

            double dValue;
            if (ValueConverter.TryStrToFloat(m_TBTrenchBottomWidth.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313162), dValue);
            else info.RemoveValue(ResourceLookup.lty(313196));

            if (ValueConverter.TryStrToFloat(m_TBTrenchSideSlope.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313230), dValue);
            else info.RemoveValue(ResourceLookup.lty(313278));

            if (ValueConverter.TryStrToFloat(m_TBPipeDiameter.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313326), dValue);
            else info.RemoveValue(ResourceLookup.lty(313370));

            if (ValueConverter.TryStrToFloat(m_TBPipeLaying.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313414), dValue);
            else info.RemoveValue(ResourceLookup.lty(313458));

            // Gravel and sand fill flags are combined the same way as the drainage kinds. Both
            // unticked stores 0, not a removal.
            t = 0;
            if (m_CBPipeGravel.Checked) t |= ArrangementsType.Gravel;
            if (m_CBPipeSand.Checked) t |= ArrangementsType.Sand;
            info.AppendValue(ResourceLookup.lty(313502), t);

            if (ValueConverter.TryStrToFloat(m_TBGravelThickness.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313530), dValue);
            else info.RemoveValue(ResourceLookup.lty(313568));

            if (ValueConverter.TryStrToFloat(m_TBFaceWellCover.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313606), dValue);
            else info.RemoveValue(ResourceLookup.lty(313630));

            if (ValueConverter.TryStrToFloat(m_TBWellWidth.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313654), dValue);
            else info.RemoveValue(ResourceLookup.lty(313692));

            // The combo index is cast directly to CrossRoadType, so the order of the two items
            // added in InitializeComponent must match the enum values. Index -1 means nothing is
            // selected, and the value is removed.
            if (m_CBCrossPassageType.SelectedIndex >= 0)
                info.AppendValue(ResourceLookup.lty(313730), (CrossRoadType)m_CBCrossPassageType.SelectedIndex);
            else info.RemoveValue(ResourceLookup.lty(313764));

            if (ValueConverter.TryStrToFloat(m_TBPipeDepth.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313798), dValue);
            else info.RemoveValue(ResourceLookup.lty(313836));

            if (ValueConverter.TryStrToFloat(m_TBWayCrossGravelThickness.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313874), dValue);
            else info.RemoveValue(ResourceLookup.lty(313902));

            if (ValueConverter.TryStrToFloat(m_TBWayCrossValue1.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313930), dValue);
            else info.RemoveValue(ResourceLookup.lty(313956));

            if (ValueConverter.TryStrToFloat(m_TBWayCrossValue2.Text, out dValue))
                info.AppendValue(ResourceLookup.lty(313982), dValue);
            else info.RemoveValue(ResourceLookup.lty(314012));

            // Runs only after every value has been written, so dependent results are refreshed
            // once against the complete set.
            session.Invalidate();

            return true;
        }

        /// <summary>
        /// Mirrors DoCommit. Every missing stored value resets its control to empty, unticked or no
        /// selection, so no value from an earlier load stays on screen. If there is no session or
        /// calculation, the controls keep their current contents. Setting Checked and Text fires
        /// the change handlers and sets m_Modified, so the flag is cleared only after all controls
        /// are filled. ChangeState then applies the enabled and read-only rules for the loaded
        /// flags.
        /// </summary>
        protected override void DoInit()
        {
            SolutionCalculationSession session;
            GeneralCalculation info;
            DrainageType d;
            bool b;
            double dValue;
            ArrangementsType a;
            CrossRoadType r;

            session = GetDocument() as SolutionCalculationSession;
            if (session != null)
            {
                info = PavementUtilities.GetGeneralCalculation(session);
                if (info != null)
                {
                    // The sole-slope flag is read only when a drainage type is stored. Without one
                    // it is forced to false together with the three kinds.
                    if (info.TryGetValue(ResourceLookup.lty(314042), out d))
                    {
                        m_CBSide.Checked = (d & DrainageType.Side) == DrainageType.Side;
                        m_CBLongitudinal.Checked = (d & DrainageType.Longitudinal) == DrainageType.Longitudinal;
                        m_CBPiped.Checked = (d & DrainageType.Piped) == DrainageType.Piped;
                        if (info.TryGetValue(ResourceLookup.lty(314072), out b))
                            m_CBLongitudinalSoleSlopeSide.Checked = b;
                        else m_CBLongitudinalSoleSlopeSide.Checked = false;
                    }
                    else
                    {
                        m_CBSide.Checked = false;
                        m_CBLongitudinal.Checked = false;
                        m_CBPiped.Checked = false;
                        m_CBLongitudinalSoleSlopeSide.Checked = false;
                    }

                    if (info.TryGetValue(ResourceLookup.lty(314098), out dValue))
                        m_TBTrenchBottomWidth.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBTrenchBottomWidth.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314132), out dValue))
                        m_TBTrenchSideSlope.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBTrenchSideSlope.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314180), out dValue))
                        m_TBPipeDiameter.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBPipeDiameter.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314224), out dValue))
                        m_TBPipeLaying.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBPipeLaying.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314268), out a))
                    {
                        m_CBPipeGravel.Checked = (a & ArrangementsType.Gravel) == ArrangementsType.Gravel;
                        m_CBPipeSand.Checked = (a & ArrangementsType.Sand) == ArrangementsType.Sand;
                    }
                    else
                    {
                        m_CBPipeGravel.Checked = false;
                        m_CBPipeSand.Checked = false;
                    }

                    if (info.TryGetValue(ResourceLookup.lty(314296), out dValue))
                        m_TBGravelThickness.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBGravelThickness.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314334), out dValue))
                        m_TBFaceWellCover.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBFaceWellCover.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314358), out dValue))
                        m_TBWellWidth.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBWellWidth.Text = String.Empty;

                    // Reverses the cast in DoCommit. The stored enum value becomes the combo
                    // index.
                    if (info.TryGetValue(ResourceLookup.lty(314396), out r))
                        m_CBCrossPassageType.SelectedIndex = (int)r;
                    else m_CBCrossPassageType.SelectedIndex = -1;

                    if (info.TryGetValue(ResourceLookup.lty(314430), out dValue))
                        m_TBPipeDepth.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBPipeDepth.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314468), out dValue))
                        m_TBWayCrossGravelThickness.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBWayCrossGravelThickness.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314496), out dValue))
                        m_TBWayCrossValue1.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBWayCrossValue1.Text = String.Empty;

                    if (info.TryGetValue(ResourceLookup.lty(314522), out dValue))
                        m_TBWayCrossValue2.Text = ValueConverter.FloatToStr(dValue);
                    else m_TBWayCrossValue2.Text = String.Empty;
                }
            }
            m_Modified = false;
            ChangeState();
        }

        /// <summary>
        /// The page counts as modified if a handler set the flag, or if HasModifiedTextBoxes
        /// reports a changed text box under this control.
        /// </summary>
        protected override bool DoGetModified()
        {
            return (m_Modified ? true : HasModifiedTextBoxes(this));
        }

        /// <summary>
        /// Clears the text box flags as well as m_Modified, so that after a save or reload
        /// DoGetModified reports the given value instead of stale text box changes.
        /// </summary>
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            ClearModifiedFlags(this);
            m_Modified = value;
        }

        #endregion

        #region Обработка событий

        /// <summary>
        /// Attached to the three drainage check boxes and the sole-slope check box. Editability
        /// depends on these, so ChangeState is reapplied immediately.
        /// </summary>
        private void SetModified(object sender, EventArgs e)
        {
            m_Modified = true;
            ChangeState();
        }

        /// <summary>
        /// This check box and the next two handlers only mark the page as changed. Gravel, sand and
        /// crossing type do not affect which fields are editable.
        /// </summary>
        private void m_CBPipeGravel_CheckedChanged(object sender, EventArgs e)
        {
            m_Modified = true;
        }

        private void m_CBPipeSand_CheckedChanged(object sender, EventArgs e)
        {
            m_Modified = true;
        }

        private void m_CBCrossPassageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Modified = true;
        }

        /// <summary>
        /// Shared by every ClickableLabel. It opens the help link that InitializeComponent
        /// registered on the label that was clicked.
        /// </summary>
        private void m_B_Click(object sender, EventArgs e)
        {
            m_HelpProvider.OpenHelpLink(sender as Component);
        }

        /// <summary>
        /// Attached to the TextChanged event of every numeric text box.
        /// </summary>
        private void HandleModified(object sender, EventArgs e)
        {
            m_Modified = true;
        }

        #endregion

        #region Сервисные функции

        /// <summary>
        /// Установка доступности кнопок
        /// </summary>
        private void ChangeState()
        {
            // Each label's Enabled value is computed first, and its text box's ReadOnly is derived
            // from it, so the two never disagree. Boxes become read-only instead of disabled, so
            // their text is kept and DoCommit still saves it. Trench bottom width and well width
            // need any of the three kinds. Most pipe and trench fields need Piped or Longitudinal.
            // The transition-layer check boxes and the crossing type need Piped only. For example,
            // with only Side ticked, only bottom width and well width stay editable.
            m_LBTrenchBottomWidth.Enabled = m_CBPiped.Checked || m_CBSide.Checked || m_CBLongitudinal.Checked;
            m_TBTrenchBottomWidth.ReadOnly = !m_LBTrenchBottomWidth.Enabled;
            m_LBTrenchSideSlope.Enabled = m_CBPiped.Checked || m_CBLongitudinal.Checked;
            m_TBTrenchSideSlope.ReadOnly = !m_LBTrenchSideSlope.Enabled;
            m_CBPipeGravel.Enabled = m_CBPiped.Checked;
            m_CBPipeSand.Enabled = m_CBPiped.Checked;
            m_LBPipeDiameter.Enabled = m_CBPiped.Checked || m_CBLongitudinal.Checked;
            m_TBPipeDiameter.ReadOnly = !m_LBPipeDiameter.Enabled;
            m_LBPipeLaying.Enabled = m_CBPiped.Checked || m_CBLongitudinal.Checked;
            m_TBPipeLaying.ReadOnly = !m_LBPipeLaying.Enabled;
            m_LBGravelThickness.Enabled = m_CBPiped.Checked || m_CBLongitudinal.Checked;
            m_TBGravelThickness.ReadOnly = !m_LBGravelThickness.Enabled;
            m_LBFaceWellCover.Enabled = m_CBPiped.Checked || m_CBLongitudinal.Checked;
            m_TBFaceWellCover.ReadOnly = !m_LBFaceWellCover.Enabled;
            m_LBWellWidth.Enabled = m_CBPiped.Checked || m_CBSide.Checked || m_CBLongitudinal.Checked;
            m_TBWellWidth.ReadOnly = !m_LBWellWidth.Enabled;
            m_LBCrossPassageType.Enabled = m_CBPiped.Checked;
            m_CBCrossPassageType.Enabled = m_CBPiped.Checked;
            m_LBPipeDepth.Enabled = m_CBPiped.Checked || m_CBLongitudinal.Checked;
            m_TBPipeDepth.ReadOnly = !m_LBPipeDepth.Enabled;
            // The way-cross fields need two things: Longitudinal must be ticked and the sole-slope
            // check box must be checked. When Longitudinal is unticked, the sole-slope box is
            // disabled but keeps its Checked value.
            if (m_CBLongitudinal.Checked)
            {
                m_CBLongitudinalSoleSlopeSide.Enabled = true;
                m_LBWayCrossGravelThickness.Enabled = m_CBLongitudinalSoleSlopeSide.Checked;
                m_TBWayCrossGravelThickness.ReadOnly = !m_LBWayCrossGravelThickness.Enabled;
                m_LBWayCrossValue2.Enabled = m_CBLongitudinalSoleSlopeSide.Checked;
                m_TBWayCrossValue2.ReadOnly = !m_LBWayCrossValue2.Enabled;
                m_LBWayCrossValue1.Enabled = m_CBLongitudinalSoleSlopeSide.Checked;
                m_TBWayCrossValue1.ReadOnly = !m_LBWayCrossValue1.Enabled;
            }
            else
            {
                m_CBLongitudinalSoleSlopeSide.Enabled = false;
                m_LBWayCrossGravelThickness.Enabled = false;
                m_TBWayCrossGravelThickness.ReadOnly = true;
                m_LBWayCrossValue2.Enabled = false;
                m_TBWayCrossValue2.ReadOnly = true;
                m_LBWayCrossValue1.Enabled = false;
                m_TBWayCrossValue1.ReadOnly = true;
            }
        }

        #endregion

        #region Компоненты

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The eight-column, nine-row main table holds the drainage-type group,
        /// the trench and well rows, the pipe and transition-layer groups, the sole-slope check box
        /// and the way-cross group. Captions, names and help texts come from ResourceLookup. Every
        /// numeric box is wired to HandleModified, and every ClickableLabel is wired to m_B_Click.
        /// The drainage and sole-slope check boxes are wired to SetModified. Layout is suspended
        /// while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            m_GBWayCross = new GroupBox();
            m_TLPWayCross = new TableLayoutPanel();
            m_TBWayCrossGravelThickness = new TextBox();
            m_TBWayCrossValue2 = new TextBox();
            m_LBWayCrossGravelThickness = new Label();
            m_LBWayCrossValue2 = new Label();
            m_LBWayCrossValue1 = new Label();
            m_TBWayCrossValue1 = new TextBox();
            m_HLWayCrossGravelThickness = new ClickableLabel();
            m_HLWayCrossValue1 = new ClickableLabel();
            m_HLWayCrossValue2 = new ClickableLabel();
            m_TBPipeDepth = new TextBox();
            m_LBPipeDepth = new Label();
            m_CBCrossPassageType = new ComboBox();
            m_LBCrossPassageType = new Label();
            m_TBWellWidth = new TextBox();
            m_LBWellWidth = new Label();
            m_TBFaceWellCover = new TextBox();
            m_LBFaceWellCover = new Label();
            m_TBGravelThickness = new TextBox();
            m_LBGravelThickness = new Label();
            m_GBPipe = new GroupBox();
            m_TLPPipe = new TableLayoutPanel();
            m_LBPipeDiameter = new Label();
            m_LBPipeLaying = new Label();
            m_TBPipeLaying = new TextBox();
            m_TBPipeDiameter = new TextBox();
            m_HLPipeDiameter = new ClickableLabel();
            m_HLPipeLaying = new ClickableLabel();
            m_GBPipeTransitionLayer = new GroupBox();
            m_TLPPipeTransitionLayer = new TableLayoutPanel();
            m_CBPipeGravel = new CheckBox();
            m_CBPipeSand = new CheckBox();
            m_HLPipeGravel = new ClickableLabel();
            m_HLPipeSand = new ClickableLabel();
            m_TBTrenchSideSlope = new TextBox();
            m_LBTrenchSideSlope = new Label();
            m_TBTrenchBottomWidth = new TextBox();
            m_LBTrenchBottomWidth = new Label();
            m_GBDrainageType = new GroupBox();
            m_TLPDrainageType = new TableLayoutPanel();
            m_CBPiped = new CheckBox();
            m_CBLongitudinal = new CheckBox();
            m_CBSide = new CheckBox();
            m_HLPiped = new ClickableLabel();
            m_HLLongitudinal = new ClickableLabel();
            m_HLSide = new ClickableLabel();
            m_TLPMain = new TableLayoutPanel();
            m_HLTrenchBottomWidth = new ClickableLabel();
            m_HLTrenchSideSlope = new ClickableLabel();
            m_HLGravelThickness = new ClickableLabel();
            m_HLFaceWellCover = new ClickableLabel();
            m_HLWellWidth = new ClickableLabel();
            m_HLCrossPassageType = new ClickableLabel();
            m_HLPipeDepth = new ClickableLabel();
            m_CBLongitudinalSoleSlopeSide = new CheckBox();
            m_HelpProvider = new HelpTooltips.HelpProvider();
            m_GBWayCross.SuspendLayout();
            m_TLPWayCross.SuspendLayout();
            m_GBPipe.SuspendLayout();
            m_TLPPipe.SuspendLayout();
            m_GBPipeTransitionLayer.SuspendLayout();
            m_TLPPipeTransitionLayer.SuspendLayout();
            m_GBDrainageType.SuspendLayout();
            m_TLPDrainageType.SuspendLayout();
            m_TLPMain.SuspendLayout();
            SuspendLayout();
            // 
            // m_GBWayCross
            // 
            m_TLPMain.SetColumnSpan(m_GBWayCross, 8);
            m_GBWayCross.Controls.Add(m_TLPWayCross);
            m_GBWayCross.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_GBWayCross, "");
            m_HelpProvider.SetHelpLink(m_GBWayCross, "");
            m_HelpProvider.SetHelpTitle(m_GBWayCross, "");
            m_GBWayCross.Location = new Point(3, 358);
            m_GBWayCross.Margin = new Padding(3, 4, 3, 4);
            m_GBWayCross.Name = ResourceLookup.lty(314552);
            m_GBWayCross.Padding = new Padding(3, 4, 3, 4);
            m_GBWayCross.Size = new Size(723, 84);
            m_GBWayCross.TabIndex = 19;
            m_GBWayCross.TabStop = false;
            m_GBWayCross.Text = ResourceLookup.lty(314572);
            // 
            // m_TLPWayCross
            // 
            m_TLPWayCross.ColumnCount = 6;
            m_TLPWayCross.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.65306F));
            m_TLPWayCross.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.34694F));
            m_TLPWayCross.ColumnStyles.Add(new ColumnStyle());
            m_TLPWayCross.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.65306F));
            m_TLPWayCross.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.34694F));
            m_TLPWayCross.ColumnStyles.Add(new ColumnStyle());
            m_TLPWayCross.Controls.Add(m_TBWayCrossGravelThickness, 1, 0);
            m_TLPWayCross.Controls.Add(m_TBWayCrossValue2, 1, 1);
            m_TLPWayCross.Controls.Add(m_LBWayCrossGravelThickness, 0, 0);
            m_TLPWayCross.Controls.Add(m_LBWayCrossValue2, 0, 1);
            m_TLPWayCross.Controls.Add(m_LBWayCrossValue1, 3, 0);
            m_TLPWayCross.Controls.Add(m_TBWayCrossValue1, 4, 0);
            m_TLPWayCross.Controls.Add(m_HLWayCrossGravelThickness, 2, 0);
            m_TLPWayCross.Controls.Add(m_HLWayCrossValue1, 5, 0);
            m_TLPWayCross.Controls.Add(m_HLWayCrossValue2, 2, 1);
            m_TLPWayCross.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_TLPWayCross, "");
            m_HelpProvider.SetHelpLink(m_TLPWayCross, "");
            m_HelpProvider.SetHelpTitle(m_TLPWayCross, "");
            m_TLPWayCross.Location = new Point(3, 20);
            m_TLPWayCross.Name = ResourceLookup.lty(314610);
            m_TLPWayCross.RowCount = 2;
            m_TLPWayCross.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPWayCross.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPWayCross.Size = new Size(717, 60);
            m_TLPWayCross.TabIndex = 6;
            // 
            // m_TBWayCrossGravelThickness
            // 
            m_TBWayCrossGravelThickness.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBWayCrossGravelThickness, "");
            m_HelpProvider.SetHelpLink(m_TBWayCrossGravelThickness, "");
            m_HelpProvider.SetHelpTitle(m_TBWayCrossGravelThickness, "");
            m_TBWayCrossGravelThickness.Location = new Point(217, 4);
            m_TBWayCrossGravelThickness.Margin = new Padding(3, 4, 3, 4);
            m_TBWayCrossGravelThickness.Name = ResourceLookup.lty(314648);
            m_TBWayCrossGravelThickness.Size = new Size(107, 23);
            m_TBWayCrossGravelThickness.TabIndex = 1;
            m_TBWayCrossGravelThickness.TextChanged += new EventHandler(HandleModified);
            // 
            // m_TBWayCrossValue2
            // 
            m_TBWayCrossValue2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBWayCrossValue2, "");
            m_HelpProvider.SetHelpLink(m_TBWayCrossValue2, "");
            m_HelpProvider.SetHelpTitle(m_TBWayCrossValue2, "");
            m_TBWayCrossValue2.Location = new Point(217, 34);
            m_TBWayCrossValue2.Margin = new Padding(3, 4, 3, 4);
            m_TBWayCrossValue2.Name = ResourceLookup.lty(314678);
            m_TBWayCrossValue2.Size = new Size(107, 23);
            m_TBWayCrossValue2.TabIndex = 5;
            m_TBWayCrossValue2.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBWayCrossGravelThickness
            // 
            m_LBWayCrossGravelThickness.AutoSize = true;
            m_LBWayCrossGravelThickness.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBWayCrossGravelThickness, ResourceLookup.lty(314708));
            m_HelpProvider.SetHelpLink(m_LBWayCrossGravelThickness, ResourceLookup.lty(314762));
            m_HelpProvider.SetHelpTitle(m_LBWayCrossGravelThickness, ResourceLookup.lty(314970));
            m_LBWayCrossGravelThickness.Location = new Point(3, 0);
            m_LBWayCrossGravelThickness.Name = ResourceLookup.lty(315002);
            m_LBWayCrossGravelThickness.Size = new Size(208, 30);
            m_LBWayCrossGravelThickness.TabIndex = 0;
            m_LBWayCrossGravelThickness.Text = ResourceLookup.lty(315032);
            m_LBWayCrossGravelThickness.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LBWayCrossValue2
            // 
            m_LBWayCrossValue2.AutoSize = true;
            m_LBWayCrossValue2.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBWayCrossValue2, ResourceLookup.lty(315066));
            m_HelpProvider.SetHelpLink(m_LBWayCrossValue2, ResourceLookup.lty(315120));
            m_HelpProvider.SetHelpTitle(m_LBWayCrossValue2, ResourceLookup.lty(315328));
            m_LBWayCrossValue2.Location = new Point(3, 30);
            m_LBWayCrossValue2.Name = ResourceLookup.lty(315360);
            m_LBWayCrossValue2.Size = new Size(208, 30);
            m_LBWayCrossValue2.TabIndex = 4;
            m_LBWayCrossValue2.Text = ResourceLookup.lty(315390);
            m_LBWayCrossValue2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LBWayCrossValue1
            // 
            m_LBWayCrossValue1.AutoSize = true;
            m_LBWayCrossValue1.Dock = DockStyle.Right;
            m_HelpProvider.SetHelpDescription(m_LBWayCrossValue1, ResourceLookup.lty(315420));
            m_HelpProvider.SetHelpLink(m_LBWayCrossValue1, ResourceLookup.lty(315474));
            m_HelpProvider.SetHelpTitle(m_LBWayCrossValue1, ResourceLookup.lty(315682));
            m_LBWayCrossValue1.Location = new Point(424, 0);
            m_LBWayCrossValue1.Name = ResourceLookup.lty(315714);
            m_LBWayCrossValue1.Size = new Size(144, 30);
            m_LBWayCrossValue1.TabIndex = 2;
            m_LBWayCrossValue1.Text = ResourceLookup.lty(315742);
            m_LBWayCrossValue1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_TBWayCrossValue1
            // 
            m_TBWayCrossValue1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBWayCrossValue1, "");
            m_HelpProvider.SetHelpLink(m_TBWayCrossValue1, "");
            m_HelpProvider.SetHelpTitle(m_TBWayCrossValue1, "");
            m_TBWayCrossValue1.Location = new Point(574, 4);
            m_TBWayCrossValue1.Margin = new Padding(3, 4, 3, 4);
            m_TBWayCrossValue1.Name = ResourceLookup.lty(315788);
            m_TBWayCrossValue1.Size = new Size(107, 23);
            m_TBWayCrossValue1.TabIndex = 3;
            m_TBWayCrossValue1.TextChanged += new EventHandler(HandleModified);
            // 
            // m_HLWayCrossGravelThickness
            // 
            m_HLWayCrossGravelThickness.AutoSize = true;
            m_HLWayCrossGravelThickness.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLWayCrossGravelThickness, ResourceLookup.lty(315816));
            m_HelpProvider.SetHelpLink(m_HLWayCrossGravelThickness, ResourceLookup.lty(315870));
            m_HelpProvider.SetHelpTitle(m_HLWayCrossGravelThickness, ResourceLookup.lty(316078));
            m_HLWayCrossGravelThickness.Location = new Point(330, 0);
            m_HLWayCrossGravelThickness.Name = ResourceLookup.lty(316110);
            m_HLWayCrossGravelThickness.Size = new Size(24, 30);
            m_HLWayCrossGravelThickness.TabIndex = 6;
            m_HLWayCrossGravelThickness.Text = ResourceLookup.lty(316148);
            m_HLWayCrossGravelThickness.TextAlign = ContentAlignment.MiddleCenter;
            m_HLWayCrossGravelThickness.Click += new EventHandler(m_B_Click);
            // 
            // m_HLWayCrossValue1
            // 
            m_HLWayCrossValue1.AutoSize = true;
            m_HLWayCrossValue1.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLWayCrossValue1, ResourceLookup.lty(316158));
            m_HelpProvider.SetHelpLink(m_HLWayCrossValue1, ResourceLookup.lty(316212));
            m_HelpProvider.SetHelpTitle(m_HLWayCrossValue1, ResourceLookup.lty(316420));
            m_HLWayCrossValue1.Location = new Point(687, 0);
            m_HLWayCrossValue1.Name = ResourceLookup.lty(316452);
            m_HLWayCrossValue1.Size = new Size(27, 30);
            m_HLWayCrossValue1.TabIndex = 7;
            m_HLWayCrossValue1.Text = ResourceLookup.lty(316488);
            m_HLWayCrossValue1.TextAlign = ContentAlignment.MiddleCenter;
            m_HLWayCrossValue1.Click += new EventHandler(m_B_Click);
            // 
            // m_HLWayCrossValue2
            // 
            m_HLWayCrossValue2.AutoSize = true;
            m_HLWayCrossValue2.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLWayCrossValue2, ResourceLookup.lty(316498));
            m_HelpProvider.SetHelpLink(m_HLWayCrossValue2, ResourceLookup.lty(316552));
            m_HelpProvider.SetHelpTitle(m_HLWayCrossValue2, ResourceLookup.lty(316760));
            m_HLWayCrossValue2.Location = new Point(330, 30);
            m_HLWayCrossValue2.Name = ResourceLookup.lty(316792);
            m_HLWayCrossValue2.Size = new Size(24, 30);
            m_HLWayCrossValue2.TabIndex = 8;
            m_HLWayCrossValue2.Text = ResourceLookup.lty(316830);
            m_HLWayCrossValue2.TextAlign = ContentAlignment.MiddleCenter;
            m_HLWayCrossValue2.Click += new EventHandler(m_B_Click);
            // 
            // m_TBPipeDepth
            // 
            m_TBPipeDepth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBPipeDepth, "");
            m_HelpProvider.SetHelpLink(m_TBPipeDepth, "");
            m_HelpProvider.SetHelpTitle(m_TBPipeDepth, "");
            m_TBPipeDepth.Location = new Point(598, 291);
            m_TBPipeDepth.Margin = new Padding(3, 4, 3, 4);
            m_TBPipeDepth.Name = ResourceLookup.lty(316840);
            m_TBPipeDepth.Size = new Size(96, 23);
            m_TBPipeDepth.TabIndex = 16;
            m_TBPipeDepth.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBPipeDepth
            // 
            m_LBPipeDepth.AutoSize = true;
            m_TLPMain.SetColumnSpan(m_LBPipeDepth, 2);
            m_LBPipeDepth.Dock = DockStyle.Right;
            m_HelpProvider.SetHelpDescription(m_LBPipeDepth, ResourceLookup.lty(316880));
            m_HelpProvider.SetHelpLink(m_LBPipeDepth, ResourceLookup.lty(316962));
            m_HelpProvider.SetHelpTitle(m_LBPipeDepth, ResourceLookup.lty(317186));
            m_LBPipeDepth.Location = new Point(425, 286);
            m_LBPipeDepth.Name = ResourceLookup.lty(317232);
            m_LBPipeDepth.Size = new Size(167, 34);
            m_LBPipeDepth.TabIndex = 15;
            m_LBPipeDepth.Text = ResourceLookup.lty(317272);
            m_LBPipeDepth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_CBCrossPassageType
            // 
            m_CBCrossPassageType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_CBCrossPassageType.DropDownStyle = ComboBoxStyle.DropDownList;
            m_CBCrossPassageType.FormattingEnabled = true;
            m_HelpProvider.SetHelpDescription(m_CBCrossPassageType, "");
            m_HelpProvider.SetHelpLink(m_CBCrossPassageType, "");
            m_HelpProvider.SetHelpTitle(m_CBCrossPassageType, "");
            m_CBCrossPassageType.Items.AddRange(new object[] {
                ResourceLookup.lty(317324),
                ResourceLookup.lty(317350)});
            m_CBCrossPassageType.Location = new Point(226, 291);
            m_CBCrossPassageType.Margin = new Padding(3, 4, 3, 4);
            m_CBCrossPassageType.Name = ResourceLookup.lty(317374);
            m_CBCrossPassageType.Size = new Size(96, 24);
            m_CBCrossPassageType.TabIndex = 14;
            m_CBCrossPassageType.SelectedIndexChanged += new EventHandler(m_CBCrossPassageType_SelectedIndexChanged);
            // 
            // m_LBCrossPassageType
            // 
            m_LBCrossPassageType.AutoSize = true;
            m_LBCrossPassageType.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBCrossPassageType, ResourceLookup.lty(317400));
            m_HelpProvider.SetHelpLink(m_LBCrossPassageType, ResourceLookup.lty(317482));
            m_HelpProvider.SetHelpTitle(m_LBCrossPassageType, ResourceLookup.lty(317702));
            m_LBCrossPassageType.Location = new Point(3, 286);
            m_LBCrossPassageType.Name = ResourceLookup.lty(317736);
            m_LBCrossPassageType.Size = new Size(217, 34);
            m_LBCrossPassageType.TabIndex = 13;
            m_LBCrossPassageType.Text = ResourceLookup.lty(317762);
            m_LBCrossPassageType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TBWellWidth
            // 
            m_TBWellWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBWellWidth, "");
            m_HelpProvider.SetHelpLink(m_TBWellWidth, "");
            m_HelpProvider.SetHelpTitle(m_TBWellWidth, "");
            m_TBWellWidth.Location = new Point(598, 257);
            m_TBWellWidth.Margin = new Padding(3, 4, 3, 4);
            m_TBWellWidth.Name = ResourceLookup.lty(317796);
            m_TBWellWidth.Size = new Size(96, 23);
            m_TBWellWidth.TabIndex = 12;
            m_TBWellWidth.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBWellWidth
            // 
            m_LBWellWidth.AutoSize = true;
            m_TLPMain.SetColumnSpan(m_LBWellWidth, 3);
            m_LBWellWidth.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBWellWidth, ResourceLookup.lty(317836));
            m_HelpProvider.SetHelpLink(m_LBWellWidth, ResourceLookup.lty(317890));
            m_HelpProvider.SetHelpTitle(m_LBWellWidth, ResourceLookup.lty(318106));
            m_LBWellWidth.Location = new Point(3, 252);
            m_LBWellWidth.Name = ResourceLookup.lty(318130);
            m_LBWellWidth.Size = new Size(349, 34);
            m_LBWellWidth.TabIndex = 11;
            m_LBWellWidth.Text = ResourceLookup.lty(318170);
            m_LBWellWidth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TBFaceWellCover
            // 
            m_TBFaceWellCover.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBFaceWellCover, "");
            m_HelpProvider.SetHelpLink(m_TBFaceWellCover, "");
            m_HelpProvider.SetHelpTitle(m_TBFaceWellCover, "");
            m_TBFaceWellCover.Location = new Point(598, 223);
            m_TBFaceWellCover.Margin = new Padding(3, 4, 3, 4);
            m_TBFaceWellCover.Name = ResourceLookup.lty(318230);
            m_TBFaceWellCover.Size = new Size(96, 23);
            m_TBFaceWellCover.TabIndex = 10;
            m_TBFaceWellCover.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBFaceWellCover
            // 
            m_LBFaceWellCover.AutoSize = true;
            m_TLPMain.SetColumnSpan(m_LBFaceWellCover, 2);
            m_LBFaceWellCover.Dock = DockStyle.Right;
            m_HelpProvider.SetHelpDescription(m_LBFaceWellCover, ResourceLookup.lty(318256));
            m_HelpProvider.SetHelpLink(m_LBFaceWellCover, ResourceLookup.lty(318310));
            m_HelpProvider.SetHelpTitle(m_LBFaceWellCover, ResourceLookup.lty(318532));
            m_LBFaceWellCover.Location = new Point(421, 218);
            m_LBFaceWellCover.Name = ResourceLookup.lty(318572);
            m_LBFaceWellCover.Size = new Size(171, 34);
            m_LBFaceWellCover.TabIndex = 9;
            m_LBFaceWellCover.Text = ResourceLookup.lty(318598);
            m_LBFaceWellCover.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TBGravelThickness
            // 
            m_TBGravelThickness.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBGravelThickness, "");
            m_HelpProvider.SetHelpLink(m_TBGravelThickness, "");
            m_HelpProvider.SetHelpTitle(m_TBGravelThickness, "");
            m_TBGravelThickness.Location = new Point(226, 223);
            m_TBGravelThickness.Margin = new Padding(3, 4, 3, 4);
            m_TBGravelThickness.Name = ResourceLookup.lty(318652);
            m_TBGravelThickness.Size = new Size(96, 23);
            m_TBGravelThickness.TabIndex = 8;
            m_TBGravelThickness.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBGravelThickness
            // 
            m_LBGravelThickness.AutoSize = true;
            m_LBGravelThickness.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBGravelThickness, ResourceLookup.lty(318692));
            m_HelpProvider.SetHelpLink(m_LBGravelThickness, ResourceLookup.lty(318794));
            m_HelpProvider.SetHelpTitle(m_LBGravelThickness, ResourceLookup.lty(319012));
            m_LBGravelThickness.Location = new Point(3, 218);
            m_LBGravelThickness.Name = ResourceLookup.lty(319060);
            m_LBGravelThickness.Size = new Size(217, 34);
            m_LBGravelThickness.TabIndex = 7;
            m_LBGravelThickness.Text = ResourceLookup.lty(319100);
            m_LBGravelThickness.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_GBPipe
            // 
            m_TLPMain.SetColumnSpan(m_GBPipe, 5);
            m_GBPipe.Controls.Add(m_TLPPipe);
            m_GBPipe.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_GBPipe, "");
            m_HelpProvider.SetHelpLink(m_GBPipe, "");
            m_HelpProvider.SetHelpTitle(m_GBPipe, "");
            m_GBPipe.Location = new Point(358, 130);
            m_GBPipe.Margin = new Padding(3, 4, 3, 4);
            m_GBPipe.Name = ResourceLookup.lty(319166);
            m_GBPipe.Padding = new Padding(3, 4, 3, 4);
            m_GBPipe.Size = new Size(368, 84);
            m_GBPipe.TabIndex = 6;
            m_GBPipe.TabStop = false;
            m_GBPipe.Text = ResourceLookup.lty(319202);
            // 
            // m_TLPPipe
            // 
            m_TLPPipe.ColumnCount = 3;
            m_TLPPipe.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62F));
            m_TLPPipe.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38F));
            m_TLPPipe.ColumnStyles.Add(new ColumnStyle());
            m_TLPPipe.Controls.Add(m_LBPipeDiameter, 0, 0);
            m_TLPPipe.Controls.Add(m_LBPipeLaying, 0, 1);
            m_TLPPipe.Controls.Add(m_TBPipeLaying, 1, 1);
            m_TLPPipe.Controls.Add(m_TBPipeDiameter, 1, 0);
            m_TLPPipe.Controls.Add(m_HLPipeDiameter, 2, 0);
            m_TLPPipe.Controls.Add(m_HLPipeLaying, 2, 1);
            m_TLPPipe.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_TLPPipe, "");
            m_HelpProvider.SetHelpLink(m_TLPPipe, "");
            m_HelpProvider.SetHelpTitle(m_TLPPipe, "");
            m_TLPPipe.Location = new Point(3, 20);
            m_TLPPipe.Name = ResourceLookup.lty(319246);
            m_TLPPipe.RowCount = 2;
            m_TLPPipe.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPPipe.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPPipe.Size = new Size(362, 60);
            m_TLPPipe.TabIndex = 4;
            // 
            // m_LBPipeDiameter
            // 
            m_LBPipeDiameter.AutoSize = true;
            m_LBPipeDiameter.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBPipeDiameter, ResourceLookup.lty(319284));
            m_HelpProvider.SetHelpLink(m_LBPipeDiameter, ResourceLookup.lty(319338));
            m_HelpProvider.SetHelpTitle(m_LBPipeDiameter, ResourceLookup.lty(319566));
            m_LBPipeDiameter.Location = new Point(3, 0);
            m_LBPipeDiameter.Name = ResourceLookup.lty(319604);
            m_LBPipeDiameter.Size = new Size(199, 30);
            m_LBPipeDiameter.TabIndex = 0;
            m_LBPipeDiameter.Text = ResourceLookup.lty(319648);
            m_LBPipeDiameter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LBPipeLaying
            // 
            m_LBPipeLaying.AutoSize = true;
            m_LBPipeLaying.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBPipeLaying, ResourceLookup.lty(319694));
            m_HelpProvider.SetHelpLink(m_LBPipeLaying, ResourceLookup.lty(319748));
            m_HelpProvider.SetHelpTitle(m_LBPipeLaying, ResourceLookup.lty(319976));
            m_LBPipeLaying.Location = new Point(3, 30);
            m_LBPipeLaying.Name = ResourceLookup.lty(320014);
            m_LBPipeLaying.Size = new Size(199, 30);
            m_LBPipeLaying.TabIndex = 1;
            m_LBPipeLaying.Text = ResourceLookup.lty(320058);
            m_LBPipeLaying.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TBPipeLaying
            // 
            m_TBPipeLaying.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBPipeLaying, "");
            m_HelpProvider.SetHelpLink(m_TBPipeLaying, "");
            m_HelpProvider.SetHelpTitle(m_TBPipeLaying, "");
            m_TBPipeLaying.Location = new Point(208, 34);
            m_TBPipeLaying.Margin = new Padding(3, 4, 3, 4);
            m_TBPipeLaying.Name = ResourceLookup.lty(320104);
            m_TBPipeLaying.Size = new Size(120, 23);
            m_TBPipeLaying.TabIndex = 3;
            m_TBPipeLaying.TextChanged += new EventHandler(HandleModified);
            // 
            // m_TBPipeDiameter
            // 
            m_TBPipeDiameter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBPipeDiameter, "");
            m_HelpProvider.SetHelpLink(m_TBPipeDiameter, "");
            m_HelpProvider.SetHelpTitle(m_TBPipeDiameter, "");
            m_TBPipeDiameter.Location = new Point(208, 4);
            m_TBPipeDiameter.Margin = new Padding(3, 4, 3, 4);
            m_TBPipeDiameter.Name = ResourceLookup.lty(320148);
            m_TBPipeDiameter.Size = new Size(120, 23);
            m_TBPipeDiameter.TabIndex = 2;
            m_TBPipeDiameter.TextChanged += new EventHandler(HandleModified);
            // 
            // m_HLPipeDiameter
            // 
            m_HLPipeDiameter.AutoSize = true;
            m_HLPipeDiameter.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLPipeDiameter, ResourceLookup.lty(320192));
            m_HelpProvider.SetHelpLink(m_HLPipeDiameter, ResourceLookup.lty(320246));
            m_HelpProvider.SetHelpTitle(m_HLPipeDiameter, ResourceLookup.lty(320474));
            m_HLPipeDiameter.Location = new Point(334, 0);
            m_HLPipeDiameter.Name = ResourceLookup.lty(320512);
            m_HLPipeDiameter.Size = new Size(25, 30);
            m_HLPipeDiameter.TabIndex = 4;
            m_HLPipeDiameter.Text = ResourceLookup.lty(320564);
            m_HLPipeDiameter.TextAlign = ContentAlignment.MiddleCenter;
            m_HLPipeDiameter.Click += new EventHandler(m_B_Click);
            // 
            // m_HLPipeLaying
            // 
            m_HLPipeLaying.AutoSize = true;
            m_HLPipeLaying.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLPipeLaying, ResourceLookup.lty(320574));
            m_HelpProvider.SetHelpLink(m_HLPipeLaying, ResourceLookup.lty(320628));
            m_HelpProvider.SetHelpTitle(m_HLPipeLaying, ResourceLookup.lty(320856));
            m_HLPipeLaying.Location = new Point(334, 30);
            m_HLPipeLaying.Name = ResourceLookup.lty(320894);
            m_HLPipeLaying.Size = new Size(25, 30);
            m_HLPipeLaying.TabIndex = 5;
            m_HLPipeLaying.Text = ResourceLookup.lty(320946);
            m_HLPipeLaying.TextAlign = ContentAlignment.MiddleCenter;
            m_HLPipeLaying.Click += new EventHandler(m_B_Click);
            // 
            // m_GBPipeTransitionLayer
            // 
            m_TLPMain.SetColumnSpan(m_GBPipeTransitionLayer, 3);
            m_GBPipeTransitionLayer.Controls.Add(m_TLPPipeTransitionLayer);
            m_GBPipeTransitionLayer.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_GBPipeTransitionLayer, "");
            m_HelpProvider.SetHelpLink(m_GBPipeTransitionLayer, "");
            m_HelpProvider.SetHelpTitle(m_GBPipeTransitionLayer, "");
            m_GBPipeTransitionLayer.Location = new Point(3, 130);
            m_GBPipeTransitionLayer.Margin = new Padding(3, 4, 3, 4);
            m_GBPipeTransitionLayer.Name = ResourceLookup.lty(320956);
            m_GBPipeTransitionLayer.Padding = new Padding(3, 4, 3, 4);
            m_GBPipeTransitionLayer.Size = new Size(349, 84);
            m_GBPipeTransitionLayer.TabIndex = 5;
            m_GBPipeTransitionLayer.TabStop = false;
            m_GBPipeTransitionLayer.Text = ResourceLookup.lty(320988);
            // 
            // m_TLPPipeTransitionLayer
            // 
            m_TLPPipeTransitionLayer.ColumnCount = 3;
            m_TLPPipeTransitionLayer.ColumnStyles.Add(new ColumnStyle());
            m_TLPPipeTransitionLayer.ColumnStyles.Add(new ColumnStyle());
            m_TLPPipeTransitionLayer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TLPPipeTransitionLayer.Controls.Add(m_CBPipeGravel, 0, 0);
            m_TLPPipeTransitionLayer.Controls.Add(m_CBPipeSand, 0, 1);
            m_TLPPipeTransitionLayer.Controls.Add(m_HLPipeGravel, 1, 0);
            m_TLPPipeTransitionLayer.Controls.Add(m_HLPipeSand, 1, 1);
            m_TLPPipeTransitionLayer.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_TLPPipeTransitionLayer, "");
            m_HelpProvider.SetHelpLink(m_TLPPipeTransitionLayer, "");
            m_HelpProvider.SetHelpTitle(m_TLPPipeTransitionLayer, "");
            m_TLPPipeTransitionLayer.Location = new Point(3, 20);
            m_TLPPipeTransitionLayer.Name = ResourceLookup.lty(321080);
            m_TLPPipeTransitionLayer.RowCount = 2;
            m_TLPPipeTransitionLayer.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPPipeTransitionLayer.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPPipeTransitionLayer.Size = new Size(343, 60);
            m_TLPPipeTransitionLayer.TabIndex = 2;
            // 
            // m_CBPipeGravel
            // 
            m_CBPipeGravel.AutoSize = true;
            m_CBPipeGravel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CBPipeGravel, ResourceLookup.lty(321118));
            m_HelpProvider.SetHelpLink(m_CBPipeGravel, ResourceLookup.lty(321172));
            m_HelpProvider.SetHelpTitle(m_CBPipeGravel, ResourceLookup.lty(321396));
            m_CBPipeGravel.Location = new Point(3, 4);
            m_CBPipeGravel.Margin = new Padding(3, 4, 3, 4);
            m_CBPipeGravel.Name = ResourceLookup.lty(321488);
            m_CBPipeGravel.Size = new Size(218, 22);
            m_CBPipeGravel.TabIndex = 0;
            m_CBPipeGravel.Text = ResourceLookup.lty(321532);
            m_CBPipeGravel.UseVisualStyleBackColor = true;
            m_CBPipeGravel.CheckedChanged += new EventHandler(m_CBPipeGravel_CheckedChanged);
            // 
            // m_CBPipeSand
            // 
            m_CBPipeSand.AutoSize = true;
            m_CBPipeSand.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CBPipeSand, ResourceLookup.lty(321570));
            m_HelpProvider.SetHelpLink(m_CBPipeSand, ResourceLookup.lty(321624));
            m_HelpProvider.SetHelpTitle(m_CBPipeSand, ResourceLookup.lty(321848));
            m_CBPipeSand.Location = new Point(3, 34);
            m_CBPipeSand.Margin = new Padding(3, 4, 3, 4);
            m_CBPipeSand.Name = ResourceLookup.lty(321940);
            m_CBPipeSand.Padding = new Padding(0, 0, 20, 0);
            m_CBPipeSand.Size = new Size(218, 22);
            m_CBPipeSand.TabIndex = 1;
            m_CBPipeSand.Text = ResourceLookup.lty(321980);
            m_CBPipeSand.UseVisualStyleBackColor = true;
            m_CBPipeSand.CheckedChanged += new EventHandler(m_CBPipeSand_CheckedChanged);
            // 
            // m_HLPipeGravel
            // 
            m_HLPipeGravel.AutoSize = true;
            m_HLPipeGravel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLPipeGravel, ResourceLookup.lty(322034));
            m_HelpProvider.SetHelpLink(m_HLPipeGravel, ResourceLookup.lty(322088));
            m_HelpProvider.SetHelpTitle(m_HLPipeGravel, ResourceLookup.lty(322312));
            m_HLPipeGravel.Location = new Point(227, 0);
            m_HLPipeGravel.Name = ResourceLookup.lty(322404);
            m_HLPipeGravel.Size = new Size(24, 30);
            m_HLPipeGravel.TabIndex = 2;
            m_HLPipeGravel.Text = ResourceLookup.lty(322456);
            m_HLPipeGravel.TextAlign = ContentAlignment.MiddleCenter;
            m_HLPipeGravel.Click += new EventHandler(m_B_Click);
            // 
            // m_HLPipeSand
            // 
            m_HLPipeSand.AutoSize = true;
            m_HLPipeSand.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLPipeSand, ResourceLookup.lty(322466));
            m_HelpProvider.SetHelpLink(m_HLPipeSand, ResourceLookup.lty(322520));
            m_HelpProvider.SetHelpTitle(m_HLPipeSand, ResourceLookup.lty(322744));
            m_HLPipeSand.Location = new Point(227, 30);
            m_HLPipeSand.Name = ResourceLookup.lty(322836);
            m_HLPipeSand.Size = new Size(24, 30);
            m_HLPipeSand.TabIndex = 3;
            m_HLPipeSand.Text = ResourceLookup.lty(322884);
            m_HLPipeSand.TextAlign = ContentAlignment.MiddleCenter;
            m_HLPipeSand.Click += new EventHandler(m_B_Click);
            // 
            // m_TBTrenchSideSlope
            // 
            m_TBTrenchSideSlope.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBTrenchSideSlope, "");
            m_HelpProvider.SetHelpLink(m_TBTrenchSideSlope, "");
            m_HelpProvider.SetHelpTitle(m_TBTrenchSideSlope, "");
            m_TBTrenchSideSlope.Location = new Point(598, 97);
            m_TBTrenchSideSlope.Margin = new Padding(3, 4, 3, 4);
            m_TBTrenchSideSlope.Name = ResourceLookup.lty(322894);
            m_TBTrenchSideSlope.Size = new Size(96, 23);
            m_TBTrenchSideSlope.TabIndex = 4;
            m_TBTrenchSideSlope.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBTrenchSideSlope
            // 
            m_LBTrenchSideSlope.AutoSize = true;
            m_TLPMain.SetColumnSpan(m_LBTrenchSideSlope, 3);
            m_LBTrenchSideSlope.Dock = DockStyle.Right;
            m_HelpProvider.SetHelpDescription(m_LBTrenchSideSlope, ResourceLookup.lty(322942));
            m_HelpProvider.SetHelpLink(m_LBTrenchSideSlope, ResourceLookup.lty(323024));
            m_HelpProvider.SetHelpTitle(m_LBTrenchSideSlope, ResourceLookup.lty(323240));
            m_LBTrenchSideSlope.Location = new Point(370, 92);
            m_LBTrenchSideSlope.Name = ResourceLookup.lty(323290);
            m_LBTrenchSideSlope.Size = new Size(222, 34);
            m_LBTrenchSideSlope.TabIndex = 3;
            m_LBTrenchSideSlope.Text = ResourceLookup.lty(323338);
            m_LBTrenchSideSlope.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TBTrenchBottomWidth
            // 
            m_TBTrenchBottomWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_TBTrenchBottomWidth, "");
            m_HelpProvider.SetHelpLink(m_TBTrenchBottomWidth, "");
            m_HelpProvider.SetHelpTitle(m_TBTrenchBottomWidth, "");
            m_TBTrenchBottomWidth.Location = new Point(226, 97);
            m_TBTrenchBottomWidth.Margin = new Padding(3, 4, 3, 4);
            m_TBTrenchBottomWidth.Name = ResourceLookup.lty(323404);
            m_TBTrenchBottomWidth.Size = new Size(96, 23);
            m_TBTrenchBottomWidth.TabIndex = 2;
            m_TBTrenchBottomWidth.TextChanged += new EventHandler(HandleModified);
            // 
            // m_LBTrenchBottomWidth
            // 
            m_LBTrenchBottomWidth.AutoSize = true;
            m_LBTrenchBottomWidth.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LBTrenchBottomWidth, ResourceLookup.lty(323440));
            m_HelpProvider.SetHelpLink(m_LBTrenchBottomWidth, ResourceLookup.lty(323518));
            m_HelpProvider.SetHelpTitle(m_LBTrenchBottomWidth, ResourceLookup.lty(323744));
            m_LBTrenchBottomWidth.Location = new Point(3, 92);
            m_LBTrenchBottomWidth.Name = ResourceLookup.lty(323792);
            m_LBTrenchBottomWidth.Size = new Size(217, 34);
            m_LBTrenchBottomWidth.TabIndex = 1;
            m_LBTrenchBottomWidth.Text = ResourceLookup.lty(323828);
            m_LBTrenchBottomWidth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_GBDrainageType
            // 
            m_TLPMain.SetColumnSpan(m_GBDrainageType, 8);
            m_GBDrainageType.Controls.Add(m_TLPDrainageType);
            m_GBDrainageType.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_GBDrainageType, "");
            m_HelpProvider.SetHelpLink(m_GBDrainageType, "");
            m_HelpProvider.SetHelpTitle(m_GBDrainageType, "");
            m_GBDrainageType.Location = new Point(3, 4);
            m_GBDrainageType.Margin = new Padding(3, 4, 3, 4);
            m_GBDrainageType.Name = ResourceLookup.lty(323882);
            m_GBDrainageType.Padding = new Padding(3, 4, 3, 4);
            m_GBDrainageType.Size = new Size(723, 84);
            m_GBDrainageType.TabIndex = 0;
            m_GBDrainageType.TabStop = false;
            m_GBDrainageType.Text = ResourceLookup.lty(323914);
            // 
            // m_TLPDrainageType
            // 
            m_TLPDrainageType.ColumnCount = 6;
            m_TLPDrainageType.ColumnStyles.Add(new ColumnStyle());
            m_TLPDrainageType.ColumnStyles.Add(new ColumnStyle());
            m_TLPDrainageType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TLPDrainageType.ColumnStyles.Add(new ColumnStyle());
            m_TLPDrainageType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TLPDrainageType.ColumnStyles.Add(new ColumnStyle());
            m_TLPDrainageType.Controls.Add(m_CBPiped, 0, 0);
            m_TLPDrainageType.Controls.Add(m_CBLongitudinal, 0, 1);
            m_TLPDrainageType.Controls.Add(m_CBSide, 3, 0);
            m_TLPDrainageType.Controls.Add(m_HLPiped, 1, 0);
            m_TLPDrainageType.Controls.Add(m_HLLongitudinal, 1, 1);
            m_TLPDrainageType.Controls.Add(m_HLSide, 5, 0);
            m_TLPDrainageType.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_TLPDrainageType, "");
            m_HelpProvider.SetHelpLink(m_TLPDrainageType, "");
            m_HelpProvider.SetHelpTitle(m_TLPDrainageType, "");
            m_TLPDrainageType.Location = new Point(3, 20);
            m_TLPDrainageType.Name = ResourceLookup.lty(323946);
            m_TLPDrainageType.RowCount = 2;
            m_TLPDrainageType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPDrainageType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TLPDrainageType.Size = new Size(717, 60);
            m_TLPDrainageType.TabIndex = 4;
            // 
            // m_CBPiped
            // 
            m_CBPiped.AutoSize = true;
            m_CBPiped.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CBPiped, ResourceLookup.lty(323984));
            m_HelpProvider.SetHelpLink(m_CBPiped, ResourceLookup.lty(324054));
            m_HelpProvider.SetHelpTitle(m_CBPiped, ResourceLookup.lty(324278));
            m_CBPiped.Location = new Point(3, 4);
            m_CBPiped.Margin = new Padding(3, 4, 3, 4);
            m_CBPiped.Name = ResourceLookup.lty(324310);
            m_CBPiped.Size = new Size(216, 22);
            m_CBPiped.TabIndex = 0;
            m_CBPiped.Text = ResourceLookup.lty(324334);
            m_CBPiped.UseVisualStyleBackColor = true;
            m_CBPiped.CheckedChanged += new EventHandler(SetModified);
            // 
            // m_CBLongitudinal
            // 
            m_CBLongitudinal.AutoSize = true;
            m_CBLongitudinal.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CBLongitudinal, ResourceLookup.lty(324354));
            m_HelpProvider.SetHelpLink(m_CBLongitudinal, ResourceLookup.lty(324424));
            m_HelpProvider.SetHelpTitle(m_CBLongitudinal, ResourceLookup.lty(324648));
            m_CBLongitudinal.Location = new Point(3, 34);
            m_CBLongitudinal.Margin = new Padding(3, 4, 3, 4);
            m_CBLongitudinal.Name = ResourceLookup.lty(324680);
            m_CBLongitudinal.Size = new Size(216, 22);
            m_CBLongitudinal.TabIndex = 1;
            m_CBLongitudinal.Text = ResourceLookup.lty(324700);
            m_CBLongitudinal.UseVisualStyleBackColor = true;
            m_CBLongitudinal.CheckedChanged += new EventHandler(SetModified);
            // 
            // m_CBSide
            // 
            m_CBSide.AutoSize = true;
            m_CBSide.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CBSide, ResourceLookup.lty(324760));
            m_HelpProvider.SetHelpLink(m_CBSide, ResourceLookup.lty(324830));
            m_HelpProvider.SetHelpTitle(m_CBSide, ResourceLookup.lty(325054));
            m_CBSide.Location = new Point(354, 4);
            m_CBSide.Margin = new Padding(3, 4, 3, 4);
            m_CBSide.Name = ResourceLookup.lty(325086);
            m_CBSide.Size = new Size(230, 22);
            m_CBSide.TabIndex = 3;
            m_CBSide.Text = ResourceLookup.lty(325114);
            m_CBSide.UseVisualStyleBackColor = true;
            m_CBSide.CheckedChanged += new EventHandler(SetModified);
            // 
            // m_HLPiped
            // 
            m_HLPiped.AutoSize = true;
            m_HLPiped.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLPiped, ResourceLookup.lty(325178));
            m_HelpProvider.SetHelpLink(m_HLPiped, ResourceLookup.lty(325248));
            m_HelpProvider.SetHelpTitle(m_HLPiped, ResourceLookup.lty(325472));
            m_HLPiped.Location = new Point(225, 0);
            m_HLPiped.Name = ResourceLookup.lty(325504);
            m_HLPiped.Size = new Size(24, 30);
            m_HLPiped.TabIndex = 4;
            m_HLPiped.Text = ResourceLookup.lty(325536);
            m_HLPiped.TextAlign = ContentAlignment.MiddleCenter;
            m_HLPiped.Click += new EventHandler(m_B_Click);
            // 
            // m_HLLongitudinal
            // 
            m_HLLongitudinal.AutoSize = true;
            m_HLLongitudinal.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLLongitudinal, ResourceLookup.lty(325546));
            m_HelpProvider.SetHelpLink(m_HLLongitudinal, ResourceLookup.lty(325616));
            m_HelpProvider.SetHelpTitle(m_HLLongitudinal, ResourceLookup.lty(325840));
            m_HLLongitudinal.Location = new Point(225, 30);
            m_HLLongitudinal.Name = ResourceLookup.lty(325872);
            m_HLLongitudinal.Size = new Size(24, 30);
            m_HLLongitudinal.TabIndex = 5;
            m_HLLongitudinal.Text = ResourceLookup.lty(325900);
            m_HLLongitudinal.TextAlign = ContentAlignment.MiddleCenter;
            m_HLLongitudinal.Click += new EventHandler(m_B_Click);
            // 
            // m_HLSide
            // 
            m_HLSide.AutoSize = true;
            m_HLSide.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLSide, ResourceLookup.lty(325910));
            m_HelpProvider.SetHelpLink(m_HLSide, ResourceLookup.lty(325980));
            m_HelpProvider.SetHelpTitle(m_HLSide, ResourceLookup.lty(326204));
            m_HLSide.Location = new Point(689, 0);
            m_HLSide.Name = ResourceLookup.lty(326236);
            m_HLSide.Size = new Size(25, 30);
            m_HLSide.TabIndex = 7;
            m_HLSide.Text = ResourceLookup.lty(326272);
            m_HLSide.TextAlign = ContentAlignment.MiddleCenter;
            m_HLSide.Click += new EventHandler(m_B_Click);
            // 
            // m_TLPMain
            // 
            m_TLPMain.ColumnCount = 8;
            m_TLPMain.ColumnStyles.Add(new ColumnStyle());
            m_TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23F));
            m_TLPMain.ColumnStyles.Add(new ColumnStyle());
            m_TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6F));
            m_TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37F));
            m_TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11F));
            m_TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23F));
            m_TLPMain.ColumnStyles.Add(new ColumnStyle());
            m_TLPMain.Controls.Add(m_GBDrainageType, 0, 0);
            m_TLPMain.Controls.Add(m_GBWayCross, 0, 7);
            m_TLPMain.Controls.Add(m_LBTrenchBottomWidth, 0, 1);
            m_TLPMain.Controls.Add(m_TBTrenchBottomWidth, 1, 1);
            m_TLPMain.Controls.Add(m_LBTrenchSideSlope, 3, 1);
            m_TLPMain.Controls.Add(m_TBPipeDepth, 6, 5);
            m_TLPMain.Controls.Add(m_TBTrenchSideSlope, 6, 1);
            m_TLPMain.Controls.Add(m_LBPipeDepth, 4, 5);
            m_TLPMain.Controls.Add(m_GBPipeTransitionLayer, 0, 2);
            m_TLPMain.Controls.Add(m_CBCrossPassageType, 1, 5);
            m_TLPMain.Controls.Add(m_GBPipe, 3, 2);
            m_TLPMain.Controls.Add(m_LBCrossPassageType, 0, 5);
            m_TLPMain.Controls.Add(m_LBGravelThickness, 0, 3);
            m_TLPMain.Controls.Add(m_TBGravelThickness, 1, 3);
            m_TLPMain.Controls.Add(m_LBWellWidth, 0, 4);
            m_TLPMain.Controls.Add(m_LBFaceWellCover, 4, 3);
            m_TLPMain.Controls.Add(m_TBFaceWellCover, 6, 3);
            m_TLPMain.Controls.Add(m_TBWellWidth, 6, 4);
            m_TLPMain.Controls.Add(m_HLTrenchBottomWidth, 2, 1);
            m_TLPMain.Controls.Add(m_HLTrenchSideSlope, 7, 1);
            m_TLPMain.Controls.Add(m_HLGravelThickness, 2, 3);
            m_TLPMain.Controls.Add(m_HLFaceWellCover, 7, 3);
            m_TLPMain.Controls.Add(m_HLWellWidth, 7, 4);
            m_TLPMain.Controls.Add(m_HLCrossPassageType, 2, 5);
            m_TLPMain.Controls.Add(m_HLPipeDepth, 7, 5);
            m_TLPMain.Controls.Add(m_CBLongitudinalSoleSlopeSide, 0, 6);
            m_TLPMain.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_TLPMain, "");
            m_HelpProvider.SetHelpLink(m_TLPMain, "");
            m_HelpProvider.SetHelpTitle(m_TLPMain, "");
            m_TLPMain.Location = new Point(0, 0);
            m_TLPMain.Name = ResourceLookup.lty(326282);
            m_TLPMain.RowCount = 9;
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 19F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 19F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 19F));
            m_TLPMain.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            m_TLPMain.Size = new Size(729, 486);
            m_TLPMain.TabIndex = 20;
            // 
            // m_HLTrenchBottomWidth
            // 
            m_HLTrenchBottomWidth.AutoSize = true;
            m_HLTrenchBottomWidth.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLTrenchBottomWidth, ResourceLookup.lty(326320));
            m_HelpProvider.SetHelpLink(m_HLTrenchBottomWidth, ResourceLookup.lty(326398));
            m_HelpProvider.SetHelpTitle(m_HLTrenchBottomWidth, ResourceLookup.lty(326624));
            m_HLTrenchBottomWidth.Location = new Point(328, 92);
            m_HLTrenchBottomWidth.Name = ResourceLookup.lty(326672);
            m_HLTrenchBottomWidth.Size = new Size(24, 34);
            m_HLTrenchBottomWidth.TabIndex = 20;
            m_HLTrenchBottomWidth.Text = ResourceLookup.lty(326716);
            m_HLTrenchBottomWidth.TextAlign = ContentAlignment.MiddleCenter;
            m_HLTrenchBottomWidth.Click += new EventHandler(m_B_Click);
            // 
            // m_HLTrenchSideSlope
            // 
            m_HLTrenchSideSlope.AutoSize = true;
            m_HLTrenchSideSlope.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLTrenchSideSlope, ResourceLookup.lty(326726));
            m_HelpProvider.SetHelpLink(m_HLTrenchSideSlope, ResourceLookup.lty(326808));
            m_HelpProvider.SetHelpTitle(m_HLTrenchSideSlope, ResourceLookup.lty(327024));
            m_HLTrenchSideSlope.Location = new Point(700, 92);
            m_HLTrenchSideSlope.Name = ResourceLookup.lty(327074);
            m_HLTrenchSideSlope.Size = new Size(26, 34);
            m_HLTrenchSideSlope.TabIndex = 21;
            m_HLTrenchSideSlope.Text = ResourceLookup.lty(327130);
            m_HLTrenchSideSlope.TextAlign = ContentAlignment.MiddleCenter;
            m_HLTrenchSideSlope.Click += new EventHandler(m_B_Click);
            // 
            // m_HLGravelThickness
            // 
            m_HLGravelThickness.AutoSize = true;
            m_HLGravelThickness.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLGravelThickness, ResourceLookup.lty(327140));
            m_HelpProvider.SetHelpLink(m_HLGravelThickness, ResourceLookup.lty(327242));
            m_HelpProvider.SetHelpTitle(m_HLGravelThickness, ResourceLookup.lty(327460));
            m_HLGravelThickness.Location = new Point(328, 218);
            m_HLGravelThickness.Name = ResourceLookup.lty(327508);
            m_HLGravelThickness.Size = new Size(24, 34);
            m_HLGravelThickness.TabIndex = 22;
            m_HLGravelThickness.Text = ResourceLookup.lty(327556);
            m_HLGravelThickness.TextAlign = ContentAlignment.MiddleCenter;
            m_HLGravelThickness.Click += new EventHandler(m_B_Click);
            // 
            // m_HLFaceWellCover
            // 
            m_HLFaceWellCover.AutoSize = true;
            m_HLFaceWellCover.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLFaceWellCover, ResourceLookup.lty(327566));
            m_HelpProvider.SetHelpLink(m_HLFaceWellCover, ResourceLookup.lty(327620));
            m_HelpProvider.SetHelpTitle(m_HLFaceWellCover, ResourceLookup.lty(327842));
            m_HLFaceWellCover.Location = new Point(700, 218);
            m_HLFaceWellCover.Name = ResourceLookup.lty(327882);
            m_HLFaceWellCover.Size = new Size(26, 34);
            m_HLFaceWellCover.TabIndex = 23;
            m_HLFaceWellCover.Text = ResourceLookup.lty(327916);
            m_HLFaceWellCover.TextAlign = ContentAlignment.MiddleCenter;
            m_HLFaceWellCover.Click += new EventHandler(m_B_Click);
            // 
            // m_HLWellWidth
            // 
            m_HLWellWidth.AutoSize = true;
            m_HLWellWidth.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLWellWidth, ResourceLookup.lty(327926));
            m_HelpProvider.SetHelpLink(m_HLWellWidth, ResourceLookup.lty(327980));
            m_HelpProvider.SetHelpTitle(m_HLWellWidth, ResourceLookup.lty(328196));
            m_HLWellWidth.Location = new Point(700, 252);
            m_HLWellWidth.Name = ResourceLookup.lty(328220);
            m_HLWellWidth.Size = new Size(26, 34);
            m_HLWellWidth.TabIndex = 24;
            m_HLWellWidth.Text = ResourceLookup.lty(328268);
            m_HLWellWidth.TextAlign = ContentAlignment.MiddleCenter;
            m_HLWellWidth.Click += new EventHandler(m_B_Click);
            // 
            // m_HLCrossPassageType
            // 
            m_HLCrossPassageType.AutoSize = true;
            m_HLCrossPassageType.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLCrossPassageType, ResourceLookup.lty(328278));
            m_HelpProvider.SetHelpLink(m_HLCrossPassageType, ResourceLookup.lty(328360));
            m_HelpProvider.SetHelpTitle(m_HLCrossPassageType, ResourceLookup.lty(328580));
            m_HLCrossPassageType.Location = new Point(328, 286);
            m_HLCrossPassageType.Name = ResourceLookup.lty(328614);
            m_HLCrossPassageType.Size = new Size(24, 34);
            m_HLCrossPassageType.TabIndex = 25;
            m_HLCrossPassageType.Text = ResourceLookup.lty(328648);
            m_HLCrossPassageType.TextAlign = ContentAlignment.MiddleCenter;
            m_HLCrossPassageType.Click += new EventHandler(m_B_Click);
            // 
            // m_HLPipeDepth
            // 
            m_HLPipeDepth.AutoSize = true;
            m_HLPipeDepth.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_HLPipeDepth, ResourceLookup.lty(328658));
            m_HelpProvider.SetHelpLink(m_HLPipeDepth, ResourceLookup.lty(328740));
            m_HelpProvider.SetHelpTitle(m_HLPipeDepth, ResourceLookup.lty(328964));
            m_HLPipeDepth.Location = new Point(700, 286);
            m_HLPipeDepth.Name = ResourceLookup.lty(329010);
            m_HLPipeDepth.Size = new Size(26, 34);
            m_HLPipeDepth.TabIndex = 26;
            m_HLPipeDepth.Text = ResourceLookup.lty(329058);
            m_HLPipeDepth.TextAlign = ContentAlignment.MiddleCenter;
            m_HLPipeDepth.Click += new EventHandler(m_B_Click);
            // 
            // m_CBLongitudinalSoleSlopeSide
            // 
            m_CBLongitudinalSoleSlopeSide.AutoSize = true;
            m_TLPMain.SetColumnSpan(m_CBLongitudinalSoleSlopeSide, 8);
            m_CBLongitudinalSoleSlopeSide.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CBLongitudinalSoleSlopeSide, "");
            m_HelpProvider.SetHelpLink(m_CBLongitudinalSoleSlopeSide, "");
            m_HelpProvider.SetHelpTitle(m_CBLongitudinalSoleSlopeSide, "");
            m_CBLongitudinalSoleSlopeSide.Location = new Point(3, 323);
            m_CBLongitudinalSoleSlopeSide.Name = ResourceLookup.lty(329068);
            m_CBLongitudinalSoleSlopeSide.Size = new Size(723, 28);
            m_CBLongitudinalSoleSlopeSide.TabIndex = 27;
            m_CBLongitudinalSoleSlopeSide.Text = ResourceLookup.lty(329136);
            m_CBLongitudinalSoleSlopeSide.UseVisualStyleBackColor = true;
            m_CBLongitudinalSoleSlopeSide.CheckedChanged += new EventHandler(SetModified);
            // 
            // m_HelpProvider
            // 
            m_HelpProvider.BasePath = "";
            // 
            // DrainageArrangementsPage
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(m_TLPMain);
            m_HelpProvider.SetHelpDescription(this, "");
            m_HelpProvider.SetHelpLink(this, "");
            m_HelpProvider.SetHelpTitle(this, "");
            Name = ResourceLookup.lty(329312);
            Size = new Size(729, 486);
            m_GBWayCross.ResumeLayout(false);
            m_TLPWayCross.ResumeLayout(false);
            m_TLPWayCross.PerformLayout();
            m_GBPipe.ResumeLayout(false);
            m_TLPPipe.ResumeLayout(false);
            m_TLPPipe.PerformLayout();
            m_GBPipeTransitionLayer.ResumeLayout(false);
            m_TLPPipeTransitionLayer.ResumeLayout(false);
            m_TLPPipeTransitionLayer.PerformLayout();
            m_GBDrainageType.ResumeLayout(false);
            m_TLPDrainageType.ResumeLayout(false);
            m_TLPDrainageType.PerformLayout();
            m_TLPMain.ResumeLayout(false);
            m_TLPMain.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
