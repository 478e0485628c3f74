/*
 * Edits the general calculation settings of a reinforcement document through a form of combo boxes
 * and text boxes. DoInit reads values from the document's GeneralCalculation into the controls
 * under the string keys "1" to "10". DoCommit writes the controls back under the same keys,
 * removes a key when its control has no choice or its text does not parse, and then invalidates
 * the document. Changes are tracked by the isModified field, which the control change handlers
 * set, together with the base form's text box tracking. Most combo boxes map their selected index
 * straight to an enum value, so item order and enum order must agree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Reniforcment;

namespace ho
{
    /// <summary>
    /// Form bound to one document through the ManagedForm base; the overrides reach that document
    /// through GetDocument.
    /// </summary>
    class GeneralCalculationEditor : Forms.ManagedForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralCalculationEditor(ReinforcementDocuments.ReinforcementDocument document)
            : base(document)
        {
            // Fields are set before InitializeComponent runs, because the designer code attaches
            // the change handlers that write isModified.
            this.isModified = false;
            this.components = null;

            this.InitializeComponent();
        }

        /// <summary>
        /// Loads each stored value into its control, or clears the control (index -1 or empty text)
        /// when TryGetValue fails for that key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            ReinforcementDocuments.ReinforcementDocument document = this.GetDocument() as ReinforcementDocuments.ReinforcementDocument;
            if(null != document)
            {
                GeneralCalculation calculation = LayerSolver.PavementUtilities.GetGeneralCalculation(document);
                if(null != calculation)
                {
                    Province province;
                    // Province goes through FillProvinces rather than an index because its list is
                    // sorted by display text; passing null leaves nothing selected.
                    if(calculation.TryGetValue<Province>("1", out province))
                    {
                        this.FillProvinces(province);
                    }
                    else
                    {
                        this.FillProvinces(null);
                    }

                    string projectPath;
                    if(calculation.TryGetValue<string>("2",out projectPath))
                    {
                        this.projectPathTextBox.Text = projectPath;
                    }
                    else
                    {
                        this.projectPathTextBox.Text = string.Empty;
                    }

                    Zone zone;
                    if(calculation.TryGetValue<Zone>("3",out zone))
                    {
                        // The enum value is used as the list index, e.g. a stored Zone with value
                        // 4 selects the fifth item; this relies on the InitializeComponent items
                        // following the enum order.
                        this.zoneComboBox.SelectedIndex=(int)zone;
                    }
                    else
                    {
                        this.zoneComboBox.SelectedIndex=-1;
                    }

                    TerraType terraType;
                    if(calculation.TryGetValue<TerraType>("4",out terraType))
                    {
                        this.terraTypeComboBox.SelectedIndex = (int)terraType;
                    }
                    else
                    {
                        this.terraTypeComboBox.SelectedIndex = -1;
                    }

                    ReliefType reliefType;
                    if(calculation.TryGetValue<ReliefType>("5",out reliefType))
                    {
                        this.reliefTypeComboBox.SelectedIndex = (int)reliefType;
                    }
                    else
                    {
                        this.reliefTypeComboBox.SelectedIndex = -1;
                    }

                    double value;
                    if(calculation.TryGetValue<double>("6",out value))
                    {
                        // Formatted with ValueConverter so that DoCommit's TryStrToFloat can parse
                        // the text back.
                        this.repairAlgorithmTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        this.repairAlgorithmTextBox.Text = "";
                    }

                    Category category;
                    if(calculation.TryGetValue<Category>("7",out category))
                    {
                        this.categoryComboBox.SelectedIndex = (int)category;
                    }
                    else
                    {
                        this.categoryComboBox.SelectedIndex = -1;
                    }

                    Strips strips;
                    if(calculation.TryGetValue<Strips>("8",out strips))
                    {
                        this.stripsComboBox.SelectedIndex = (int)strips;
                    }
                    else
                    {
                        this.stripsComboBox.SelectedIndex = -1;
                    }

                    RoadBedType roadBedType;
                    if(calculation.TryGetValue<RoadBedType>("9",out roadBedType))
                    {
                        this.roadBedTypeComboBox.SelectedIndex = (int)roadBedType;
                    }
                    else
                    {
                        this.roadBedTypeComboBox.SelectedIndex = -1;
                    }

                    EarthBedType earthBedType;
                    if(calculation.TryGetValue<EarthBedType>("10",out earthBedType))
                    {
                        this.earthBedTypeComboBox.SelectedIndex = (int)earthBedType;
                    }
                    else
                    {
                        this.earthBedTypeComboBox.SelectedIndex = -1;
                    }
                }
            }

            // Setting SelectedIndex and Text above fires OnSelectionChanged and OnTextChanged,
            // which set isModified; resetting it here keeps freshly loaded values from counting as
            // edits.
            this.isModified = false;
        }

        /// <summary>
        /// Writes the controls back to the calculation; returns false without changing anything
        /// when the document is not a ReinforcementDocument or has no GeneralCalculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            ReinforcementDocuments.ReinforcementDocument document = this.GetDocument() as ReinforcementDocuments.ReinforcementDocument;
            if(null != document)
            {
                GeneralCalculation calculation = LayerSolver.PavementUtilities.GetGeneralCalculation(document);
                if(null != calculation)
                {
                    if(-1 != this.provinceComboBox.SelectedIndex)
                    {
                        // Items are ProvinceItem objects only after FillProvinces has replaced the
                        // designer's string items, so this cast expects DoInit to have run first.
                        ProvinceItem item = (ProvinceItem)this.provinceComboBox.SelectedItem;
                        calculation.AppendValue("1", item.Province);
                    }
                    else
                    {
                        calculation.RemoveValue("1");
                    }

                    // The path is stored even when empty, so unlike the other keys, key "2" is
                    // never removed here.
                    calculation.AppendValue("2", this.projectPathTextBox.Text);
                    
                    if(-1 != this.zoneComboBox.SelectedIndex)
                    {
                        // Reverse of the mapping in DoInit: selected index 3 is stored as (Zone)3.
                        calculation.AppendValue("3", (Zone)this.zoneComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("3");
                    }

                    if(-1 != this.terraTypeComboBox.SelectedIndex)
                    {
                        calculation.AppendValue("4", (TerraType)this.terraTypeComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("4");
                    }

                    if(-1 != this.reliefTypeComboBox.SelectedIndex)
                    {
                        calculation.AppendValue("5", (ReliefType)this.reliefTypeComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("5");
                    }

                    double value;
                    // When the text does not parse, key "6" is removed instead of a number being
                    // stored.
                    if(ValueConverter.TryStrToFloat(this.repairAlgorithmTextBox.Text, out value))
                    {
                        calculation.AppendValue("6", value);
                    }
                    else
                    {
                        calculation.RemoveValue("6");
                    }

                    if(-1 != this.categoryComboBox.SelectedIndex)
                    {
                        calculation.AppendValue("7", (Category)this.categoryComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("7");
                    }

                    if(-1 != this.stripsComboBox.SelectedIndex)
                    {
                        calculation.AppendValue("8", (Strips)this.stripsComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("8");
                    }

                    if(-1 != this.roadBedTypeComboBox.SelectedIndex)
                    {
                        calculation.AppendValue("9", (RoadBedType)this.roadBedTypeComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("9");
                    }

                    if(-1 != this.earthBedTypeComboBox.SelectedIndex)
                    {
                        calculation.AppendValue("10", (EarthBedType)this.earthBedTypeComboBox.SelectedIndex);
                    }
                    else
                    {
                        calculation.RemoveValue("10");
                    }

                    // Invalidate is called once, after all ten keys have been updated.
                    document.Invalidate();
                    return true;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoGetModified()
        {
            bool result;
            if(this.isModified)
            {
                result = true;
            }
            else
            {
                result = Forms.ManagedForm.HasModifiedTextBoxes(this);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            Forms.ManagedForm.ClearModifiedFlags(this);
            this.isModified = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            this.isModified = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextChanged(object sender, EventArgs e)
        {
            this.isModified = true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpLabelClick(object sender, EventArgs e)
        {
            this.helpProvider.OpenHelpLink((Component)sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if(disposing && null != this.components)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// List entry that wraps a Province so the combo box can show ReportLabels text while
        /// keeping the enum value for DoCommit.
        /// </summary>
        private class ProvinceItem
        {
            public RoadBed.Calculations.Reniforcment.Province Province;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                string text = Labels.ReportLabels.ProvinceText(this.Province);
                return text;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillProvinces(Province? province)
        {
            // BeginUpdate with EndUpdate in finally stops the list redrawing for each added item
            // and makes sure drawing resumes if filling throws.
            this.provinceComboBox.BeginUpdate();
            try
            {
                // Clearing drops the designer's string items, so the list holds only ProvinceItem
                // entries.
                this.provinceComboBox.Items.Clear();
                this.provinceComboBox.Sorted = true;

                ProvinceItem selected = null;
                foreach(object value in Enum.GetValues(typeof(Province)))
                {
                    ProvinceItem item = new ProvinceItem();
                    item.Province = (Province)value;
                    this.provinceComboBox.Items.Add(item);
                    // With null, GetValueOrDefault(0) compares against (Province)0 and may pick an
                    // item, but the HasValue check below discards that pick.
                    if(item.Province == province.GetValueOrDefault(0))
                    {
                        selected = item;
                    }
                }
                // A selection made here raises SelectedIndexChanged, which is one reason DoInit
                // resets isModified afterwards.
                this.provinceComboBox.SelectedItem=province.HasValue ? selected : null;
            }
            finally
            {
                this.provinceComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the controls in a four-column table: labels, a 70% column, a 30% column and a
        /// narrow help-label column. The province box and the project path span the two middle
        /// columns, and the other inputs sit in the 30% column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.earthBedTypeComboBox = new ComboBox();
            this.earthBedTypeLabel = new Label();
            this.roadBedTypeComboBox = new ComboBox();
            this.roadBedTypeLabel = new Label();
            this.stripsComboBox = new ComboBox();
            this.stripsLabel = new Label();
            this.categoryComboBox = new ComboBox();
            this.categoryLabel = new Label();
            this.repairAlgorithmTextBox = new TextBox();
            this.projectPathTextBox = new TextBox();
            this.repairAlgorithmLabel = new Label();
            this.reliefTypeComboBox = new ComboBox();
            this.reliefTypeLabel = new Label();
            this.terraTypeComboBox = new ComboBox();
            this.terraTypeLabel = new Label();
            this.zoneComboBox = new ComboBox();
            this.zoneLabel = new Label();
            this.projectPathLabel = new Label();
            this.provinceLabel = new Label();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.provinceComboBox = new ComboBox();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.provinceHelpLabel = new fq.ClickableLabel();
            this.projectPathHelpLabel = new fq.ClickableLabel();
            this.zoneHelpLabel = new fq.ClickableLabel();
            this.reliefTypeHelpLabel = new fq.ClickableLabel();
            this.terraTypeHelpLabel = new fq.ClickableLabel();
            this.repairAlgorithmHelpLabel = new fq.ClickableLabel();
            this.categoryHelpLabel = new fq.ClickableLabel();
            this.stripsHelpLabel = new fq.ClickableLabel();
            this.roadBedTypeHelpLabel = new fq.ClickableLabel();
            this.earthBedTypeHelpLabel = new fq.ClickableLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.earthBedTypeComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.earthBedTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.earthBedTypeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.earthBedTypeComboBox, "");
            this.helpProvider.SetHelpLink(this.earthBedTypeComboBox, "");
            this.helpProvider.SetHelpTitle(this.earthBedTypeComboBox, "");
            this.earthBedTypeComboBox.Items.AddRange(new object[] {
            "Cплошная",
            "Широкая",
            "Узкая"});
            this.earthBedTypeComboBox.Location = new System.Drawing.Point(552, 345);
            this.earthBedTypeComboBox.Margin = new Padding(2, 8, 2, 8);
            this.earthBedTypeComboBox.Name = "ifdEarthType";
            this.earthBedTypeComboBox.Size = new System.Drawing.Size(140, 24);
            this.earthBedTypeComboBox.TabIndex = 49;
            this.earthBedTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.earthBedTypeLabel.AutoSize = true;
            this.earthBedTypeLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.earthBedTypeLabel, "Тип земляного полотна:");
            this.helpProvider.SetHelpLink(this.earthBedTypeLabel, "Куда канала, какая извилистость, высота земляного полотна в геометрии\r\nПетров Илья Андр" +
                    "еевич/Сооружение земляного полотна");
            this.helpProvider.SetHelpTitle(this.earthBedTypeLabel, "1.Куда канала,какая \r\nизвилистость,высота\r\nземляного полотна в геометрии\r\n2.Петров Илья" +
                    " Андреевич/\r\nСооружение земляного\r\nполотна");
            this.earthBedTypeLabel.Location = new Point(3, 337);
            this.earthBedTypeLabel.Name = "ifelEarthBedType";
            this.earthBedTypeLabel.Size = new Size(208, 37);
            this.earthBedTypeLabel.TabIndex = 48;
            this.earthBedTypeLabel.Text = "Тип земляного полотна:";
            this.earthBedTypeLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.roadBedTypeComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.roadBedTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.roadBedTypeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.roadBedTypeComboBox,"");
            this.helpProvider.SetHelpLink(this.roadBedTypeComboBox,"");
            this.helpProvider.SetHelpTitle(this.roadBedTypeComboBox,"");
            this.roadBedTypeComboBox.Items.AddRange(new object[]{"I","II","III"});
            this.roadBedTypeComboBox.Location=new System.Drawing.Point(552,308);
            this.roadBedTypeComboBox.Margin=new Padding(2,8,2,8);
            this.roadBedTypeComboBox.Name = "iffRoadBedType";
            this.roadBedTypeComboBox.Size=new System.Drawing.Size(140,24);
            this.roadBedTypeComboBox.TabIndex=47;
            this.roadBedTypeComboBox.SelectedIndexChanged+=new System.EventHandler(this.OnSelectionChanged);

            this.roadBedTypeLabel.AutoSize=true;
            this.roadBedTypeLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.roadBedTypeLabel,"Группа дороги:");
            this.helpProvider.SetHelpLink(this.roadBedTypeLabel,"");
            this.helpProvider.SetHelpTitle(this.roadBedTypeLabel,"1.СП-Т СРС   7\r\n");
            this.roadBedTypeLabel.Location=new System.Drawing.Point(3,300);
            this.roadBedTypeLabel.Name="ifgRoadBedType";
            this.roadBedTypeLabel.Size=new System.Drawing.Size(208,37);
            this.roadBedTypeLabel.TabIndex=46;
            this.roadBedTypeLabel.Text="Группа дороги:";
            this.roadBedTypeLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.stripsComboBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.stripsComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
            this.stripsComboBox.FormattingEnabled=true;
            this.helpProvider.SetHelpDescription(this.stripsComboBox,"");
            this.helpProvider.SetHelpLink(this.stripsComboBox,"");
            this.helpProvider.SetHelpTitle(this.stripsComboBox,"");
            this.stripsComboBox.Items.AddRange(new object[]{"IA","IБ","II","III","IV"});
            this.stripsComboBox.Location=new System.Drawing.Point(552,271);
            this.stripsComboBox.Margin=new Padding(2,8,2,8);
            this.stripsComboBox.Name="ifhStrips";
            this.stripsComboBox.Size=new System.Drawing.Size(140,24);
            this.stripsComboBox.TabIndex=45;
            this.stripsComboBox.SelectedIndexChanged+=new System.EventHandler(this.OnSelectionChanged);

            this.stripsLabel.AutoSize=true;
            this.stripsLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.stripsLabel,"Полоса движения:");
            this.helpProvider.SetHelpLink(this.stripsLabel,"");
            this.helpProvider.SetHelpTitle(this.stripsLabel,"1.СП-Т 32 25\r\n");
            this.stripsLabel.Location=new System.Drawing.Point(3,263);
            this.stripsLabel.Name="ifiStrips";
            this.stripsLabel.Size=new System.Drawing.Size(208,37);
            this.stripsLabel.TabIndex=44;
            this.stripsLabel.Text="Полоса движения:";
            this.stripsLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.categoryComboBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.categoryComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled=true;
            this.helpProvider.SetHelpDescription(this.categoryComboBox,"");
            this.helpProvider.SetHelpLink(this.categoryComboBox,"");
            this.helpProvider.SetHelpTitle(this.categoryComboBox,"");
            this.categoryComboBox.Items.AddRange(new object[]{"I","II","III","IV","V"});
            this.categoryComboBox.Location=new System.Drawing.Point(552,234);
            this.categoryComboBox.Margin=new Padding(2,8,2,8);
            this.categoryComboBox.Name="ifjCategory";
            this.categoryComboBox.Size=new System.Drawing.Size(140,24);
            this.categoryComboBox.TabIndex=43;
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.categoryLabel,"");
            this.helpProvider.SetHelpLink(this.categoryLabel,"Категорийность дороги");
            this.helpProvider.SetHelpTitle(this.categoryLabel,"Категорийность\r\nдороги");
            this.categoryLabel.Location = new Point(3, 226);
            this.categoryLabel.Name = "ifkCategory";
            this.categoryLabel.Size = new Size(208, 37);
            this.categoryLabel.TabIndex = 42;
            this.categoryLabel.Text = "Категорийность дороги:";
            this.categoryLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.repairAlgorithmTextBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.repairAlgorithmTextBox,"");
            this.helpProvider.SetHelpLink(this.repairAlgorithmTextBox,"");
            this.helpProvider.SetHelpTitle(this.repairAlgorithmTextBox,"");
            this.repairAlgorithmTextBox.Location = new Point(552, 195);
            this.repairAlgorithmTextBox.Margin = new Padding(2, 8, 2, 8);
            this.repairAlgorithmTextBox.Name = "ifl.ProjectID";
            this.repairAlgorithmTextBox.Size = new Size(140, 23);
            this.repairAlgorithmTextBox.TabIndex = 41;
            this.repairAlgorithmTextBox.Text = "0";
            this.repairAlgorithmTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);

            this.projectPathTextBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.projectPathTextBox, 2);
            this.helpProvider.SetHelpDescription(this.projectPathTextBox,"");
            this.helpProvider.SetHelpLink(this.projectPathTextBox,"");
            this.helpProvider.SetHelpTitle(this.projectPathTextBox,"");
            this.projectPathTextBox.Location = new Point(216, 45);
            this.projectPathTextBox.Margin = new Padding(2, 8, 2, 8);
            this.projectPathTextBox.Name = "ifmPojectPath";
            this.projectPathTextBox.Size = new Size(476, 23);
            this.projectPathTextBox.TabIndex = 33;
            this.projectPathTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);

            this.repairAlgorithmLabel.AutoSize=true;
            this.repairAlgorithmLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.repairAlgorithmLabel,"");
            this.helpProvider.SetHelpLink(this.repairAlgorithmLabel,"Осевые отметки на прямых высота насыпи Куда канала, какая извилистость, зона");
            this.helpProvider.SetHelpTitle(this.repairAlgorithmLabel,"Осевые отметки на\r\nпрямых высота\r\nнасыпи Куда канала,\r\nкакая \r\nизвилистость, зона");
            this.repairAlgorithmLabel.Location=new Point(3,187);
            this.repairAlgorithmLabel.Name="ifnProjectPath";
            this.repairAlgorithmLabel.Size=new Size(208,39);
            this.repairAlgorithmLabel.TabIndex=40;
            this.repairAlgorithmLabel.Text="Алгоритм ремонта:";
            this.repairAlgorithmLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.reliefTypeComboBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.reliefTypeComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
            this.reliefTypeComboBox.FormattingEnabled=true;
            this.helpProvider.SetHelpDescription(this.reliefTypeComboBox,"");
            this.helpProvider.SetHelpLink(this.reliefTypeComboBox,"");
            this.helpProvider.SetHelpTitle(this.reliefTypeComboBox,"");
            this.reliefTypeComboBox.Items.AddRange(new object[]{"Равнинная","Пересечённая","Горная"});
            this.reliefTypeComboBox.Location=new Point(552,121);
            this.reliefTypeComboBox.Margin=new Padding(2,8,2,8);
            this.reliefTypeComboBox.Name="ifoGroupOfTerrain";
            this.reliefTypeComboBox.Size=new Size(140,24);
            this.reliefTypeComboBox.TabIndex=39;
            this.reliefTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.reliefTypeLabel.AutoSize=true;
            this.reliefTypeLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.reliefTypeLabel,"");
            this.helpProvider.SetHelpLink(this.reliefTypeLabel,"Куда канала, какая извилистость, группа местности");
            this.helpProvider.SetHelpTitle(this.reliefTypeLabel,"Куда канала,какая\r\nизвилистость,группа\r\nместности");
            this.reliefTypeLabel.Location=new Point(3,113);
            this.reliefTypeLabel.Name="ifpGroupOfTerrain";
            this.reliefTypeLabel.Size=new Size(208,37);
            this.reliefTypeLabel.TabIndex=38;
            this.reliefTypeLabel.Text="Группа местности:";
            this.reliefTypeLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.terraTypeComboBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.terraTypeComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
            this.terraTypeComboBox.FormattingEnabled=true;
            this.helpProvider.SetHelpDescription(this.terraTypeComboBox,"");
            this.helpProvider.SetHelpLink(this.terraTypeComboBox,"");
            this.helpProvider.SetHelpTitle(this.terraTypeComboBox,"");
            this.terraTypeComboBox.Items.AddRange(new object[]{"Cухая","Мокрая","Грязная"});
            this.terraTypeComboBox.Location=new Point(552,158);
            this.terraTypeComboBox.Margin=new Padding(2,8,2,8);
            this.terraTypeComboBox.Name="ifqTerraType";
            this.terraTypeComboBox.Size=new Size(140,24);
            this.terraTypeComboBox.TabIndex=37;
            this.terraTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.terraTypeLabel.AutoSize=true;
            this.terraTypeLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.terraTypeLabel,"");
            this.helpProvider.SetHelpLink(this.terraTypeLabel,"Куда канала, какая извилистость, тип местности");
            this.helpProvider.SetHelpTitle(this.terraTypeLabel,"Куда канала,какая\r\nизвилистость,тип\r\nместности");
            this.terraTypeLabel.Location=new Point(3,150);
            this.terraTypeLabel.Name="ifrTerraType";
            this.terraTypeLabel.Size=new Size(208,37);
            this.terraTypeLabel.TabIndex=36;
            this.terraTypeLabel.Text="Тип местности:";
            this.terraTypeLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.zoneComboBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.zoneComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
            this.zoneComboBox.FormattingEnabled=true;
            this.helpProvider.SetHelpDescription(this.zoneComboBox,"");
            this.helpProvider.SetHelpLink(this.zoneComboBox,"");
            this.helpProvider.SetHelpTitle(this.zoneComboBox,"");
            this.zoneComboBox.Items.AddRange(new object[]
            {										
            "Ia",
            "Ib",
            "I",
            "II",
            "III",
            "IIIa",
            "IIIб",
            "IИ",
            "V",
            "VI",
            "VII",
            "VIII",
            "VIIIа",
            "VIIIб"
            });
            this.zoneComboBox.Location= new System.Drawing.Point(552,84);
            this.zoneComboBox.Margin= new Padding(2,8,2,8);
            this.zoneComboBox.Name="ifsZone";
            this.zoneComboBox.Size=new Size(140,24);
            this.zoneComboBox.TabIndex=35;
            this.zoneComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.zoneLabel.AutoSize=true;
            this.zoneLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.zoneLabel,"");
            this.helpProvider.SetHelpLink(this.zoneLabel,"Куда канала, какая извилистость, район по сейсмичности");
            this.helpProvider.SetHelpTitle(this.zoneLabel,"Куда канала,какая\r\nизвилистость,район\r\nпо сейсмичности");
            this.zoneLabel.Location=new Point(3,76);
            this.zoneLabel.Name="iftZone";
            this.zoneLabel.Size=new Size(208,37);
            this.zoneLabel.TabIndex=34;
            this.zoneLabel.Text="Район по сейсмичности:";
            this.zoneLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.projectPathLabel.AutoSize=true;
            this.projectPathLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.projectPathLabel,"");
            this.helpProvider.SetHelpLink(this.projectPathLabel,"Путь в производстве работ");
            this.helpProvider.SetHelpTitle(this.projectPathLabel,"Путь в производстве\r\nработ");
            this.projectPathLabel.Location=new Point(3,37);
            this.projectPathLabel.Name="ifuPojectPath";
            this.projectPathLabel.Size=new Size(208,39);
            this.projectPathLabel.TabIndex=32;
            this.projectPathLabel.Text="Путь в производстве работ:";
            this.projectPathLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.provinceLabel.AutoSize=true;
            this.provinceLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.provinceLabel,"");
            this.helpProvider.SetHelpLink(this.provinceLabel,"");
            this.helpProvider.SetHelpTitle(this.provinceLabel,"");
            this.provinceLabel.Location=new Point(3,0);
            this.provinceLabel.Name="ifvPreset";
            this.provinceLabel.Size=new Size(208,37);
            this.provinceLabel.TabIndex=30;
            this.provinceLabel.Text="Район применения:";
            this.provinceLabel.TextAlign=ContentAlignment.MiddleLeft;

            this.tableLayoutPanel.ColumnCount=4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,70));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,30));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.provinceLabel,0,0);
            this.tableLayoutPanel.Controls.Add(this.earthBedTypeComboBox,2,9);
            this.tableLayoutPanel.Controls.Add(this.earthBedTypeLabel,0,9);
            this.tableLayoutPanel.Controls.Add(this.projectPathLabel,0,1);
            this.tableLayoutPanel.Controls.Add(this.roadBedTypeComboBox,2,8);
            this.tableLayoutPanel.Controls.Add(this.projectPathTextBox,1,1);
            this.tableLayoutPanel.Controls.Add(this.roadBedTypeLabel,0,8);
            this.tableLayoutPanel.Controls.Add(this.zoneLabel,0,2);
            this.tableLayoutPanel.Controls.Add(this.stripsComboBox,2,7);
            this.tableLayoutPanel.Controls.Add(this.zoneComboBox,2,2);
            this.tableLayoutPanel.Controls.Add(this.stripsLabel,0,7);
            this.tableLayoutPanel.Controls.Add(this.reliefTypeLabel,0,3);
            this.tableLayoutPanel.Controls.Add(this.categoryComboBox,2,6);
            this.tableLayoutPanel.Controls.Add(this.reliefTypeComboBox,2,3);
            this.tableLayoutPanel.Controls.Add(this.categoryLabel,0,6);
            this.tableLayoutPanel.Controls.Add(this.terraTypeLabel,0,4);
            this.tableLayoutPanel.Controls.Add(this.repairAlgorithmTextBox,2,5);
            this.tableLayoutPanel.Controls.Add(this.terraTypeComboBox,2,4);
            this.tableLayoutPanel.Controls.Add(this.repairAlgorithmLabel,0,5);
            this.tableLayoutPanel.Controls.Add(this.provinceComboBox,1,0);
            this.tableLayoutPanel.Controls.Add(this.provinceHelpLabel,3,0);
            this.tableLayoutPanel.Controls.Add(this.projectPathHelpLabel,3,1);
            this.tableLayoutPanel.Controls.Add(this.zoneHelpLabel,3,2);
            this.tableLayoutPanel.Controls.Add(this.reliefTypeHelpLabel,3,3);
            this.tableLayoutPanel.Controls.Add(this.terraTypeHelpLabel,3,4);
            this.tableLayoutPanel.Controls.Add(this.repairAlgorithmHelpLabel,3,5);
            this.tableLayoutPanel.Controls.Add(this.categoryHelpLabel,3,6);
            this.tableLayoutPanel.Controls.Add(this.stripsHelpLabel,3,7);
            this.tableLayoutPanel.Controls.Add(this.roadBedTypeHelpLabel,3,8);
            this.tableLayoutPanel.Controls.Add(this.earthBedTypeHelpLabel,3,9);
            this.tableLayoutPanel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tableLayoutPanel,"");
            this.helpProvider.SetHelpLink(this.tableLayoutPanel,"");
            this.helpProvider.SetHelpTitle(this.tableLayoutPanel,"");
            this.tableLayoutPanel.Location=new Point(0,0);
            this.tableLayoutPanel.Name="ifwTableLayoutPanel";
            this.tableLayoutPanel.RowCount=11;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size=new System.Drawing.Size(724,480);
            this.tableLayoutPanel.TabIndex=50;

            this.provinceComboBox.Anchor=AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.provinceComboBox,2);
            this.provinceComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
            this.provinceComboBox.FormattingEnabled=true;
            this.helpProvider.SetHelpDescription(this.provinceComboBox,"");
            this.helpProvider.SetHelpLink(this.provinceComboBox,"");
            this.helpProvider.SetHelpTitle(this.provinceComboBox,"");
            this.provinceComboBox.Items.AddRange(new object[]
            {										
            "Артикское побережье Чукотского и Восточно-Сибирского морей",
            "Западно-Сибирская равнина, Центральный район",
            "Северо-западный район (север Архангельской области и Тимано-Печорская равнина",
            "Западно-Сибирская равнина, северный район",
            "Средняя Сибирь (север Красноярского края",
            "Центральный район",
            "Восточный район Запада",
            "Предуральский район",
            "Центральный район",
            "Мещерская низменность",
            "Окско-Донская и Среднерусская возвышенности",
            "Центрально-Черноземный район",
            "Предуральский район",
            "Южно-Украинский район",
            "Кавказское побережье",
            "Прикаспийская низменность",
            "Северный район",
            "Центральный район",
            "Предуральский район",
            "Современное Беломорское побережье",
            "Побережье Баренова моря",
            "Центральный район",
            "Современное Прибалтийское побережье",
            "Центральный район",
            "Мещерская низменность",
            "Москва и Подмосковье",
            "Среднерусская возвышенность",
            "Центрально-Черноземный район",
            "Керченский полуостров",
            "Западный район",
            "Предуральский район",
            "Всхолмлённые районы Воронежской, Липецкой области и прилегающие районы Тамбовской, Воронежской области",
            "Приморский",
            "Предуральский район",
            "Современное Анабарское побережье",
            "Северный район",
            "Центральный район",
            "Предуральский район",
            "Прикаспийская низменность",
            "Восточный район",
            "Предуральский район",
            "Побережье Чукотского и Восточно-Сиберского морей",
            "Восточный район",
            "Предуральский район",
            "Новосибирские острова",
            "Северо-Западный район",
            "Центральный район",
            "Мещерская низменность",
            "Москва и Подмосковье",
            "Черноземная степь",
            "Мангышлак",
            "Северный район",
            "Центральный район",
            "Юго-Западный район",
            "Предуральский район",
            "Юго-Восточный район",
            "Побережье Баренова моря",
            "Полуостров Ямал",
            "Предуральский район",
            "Среднее Зауралье",
            "Северный район",
            "Центральный район",
            "Предуральский район",
            "Побережье Охотского моря Побережье Камчатки",
            "Центральный район",
            "Предуральский район",
            "Новоземельская тундра, остров Колгуев",
            "Предуральский район",
            "Западный район",
            "Всхолмленные районы Воронежской, Липецкой области и прилегающие районы",
            "Тамбовской, Орловской, Курской и Белгородской областей",
            "Предуральский район",
            "Западно-Сибирская равнина",
            "Предуральский район",
            "Западно-Сибирская равнина, Центральный район",
            "Предуральский район",
            "Равнина Украины",
            "Предуральский район",
            "Всхолмленные районы Воронежской, Курской и Белгородской области и прилегающие районы Липецкой, Тамбовской и Воронежской области",
            "Предуральский район",
            "Речные долины Кавказа",
            "Горная районы Кавказа",
            "Горный район Кавказа",
            "Западно-Сибирская равнина, юго-восточный район (Алтай) Центральный район",
            "Предуральский район",
            "Западно-Сибирская равнина, Центральный район"
            });
            this.provinceComboBox.Location=new Point(216,8);
            this.provinceComboBox.Margin=new Padding(2,8,2,8);
            this.provinceComboBox.Name="ifx.Province";
            this.provinceComboBox.Size=new Size(476,24);
            this.provinceComboBox.TabIndex=50;
            this.provinceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.provinceHelpLabel.AutoSize = true;
            this.provinceHelpLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.provinceHelpLabel, "");
            this.helpProvider.SetHelpLink(this.provinceHelpLabel, "ответственный за данные, которые отображены на этой вкладке");
            this.helpProvider.SetHelpTitle(this.provinceHelpLabel, "ответственный за данные, которые отображены на этой вкладке");
            this.provinceHelpLabel.Location = new System.Drawing.Point(697, 0);
            this.provinceHelpLabel.Name = "ifzFitterDesintegrator";
            this.provinceHelpLabel.Size = new System.Drawing.Size(24, 37);
            this.provinceHelpLabel.TabIndex = 51;
            this.provinceHelpLabel.Text = "...";
            this.provinceHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.provinceHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.projectPathHelpLabel.AutoSize=true;
            this.projectPathHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.projectPathHelpLabel,"");
            this.helpProvider.SetHelpLink(this.projectPathHelpLabel,"название геодезической компании, которая выполнила измерения");
            this.helpProvider.SetHelpTitle(this.projectPathHelpLabel,"название геодезической компании, которая выполнила измерения");
            this.projectPathHelpLabel.Location=new Point(697,37);
            this.projectPathHelpLabel.Name="igaSurveyor";
            this.projectPathHelpLabel.Size=new Size(24,39);
            this.projectPathHelpLabel.TabIndex=52;
            this.projectPathHelpLabel.Text="...";
            this.projectPathHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.projectPathHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.zoneHelpLabel.AutoSize=true;
            this.zoneHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.zoneHelpLabel,"");
            this.helpProvider.SetHelpLink(this.zoneHelpLabel,"название проектной организации, которая выполнила проектирование");
            this.helpProvider.SetHelpTitle(this.zoneHelpLabel,"название проектной организации, которая выполнила проектирование");
            this.zoneHelpLabel.Location=new Point(697,76);
            this.zoneHelpLabel.Name="igbDesigner";
            this.zoneHelpLabel.Size=new Size(24,37);
            this.zoneHelpLabel.TabIndex=53;
            this.zoneHelpLabel.Text="...";
            this.zoneHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.zoneHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.reliefTypeHelpLabel.AutoSize=true;
            this.reliefTypeHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.reliefTypeHelpLabel,"");
            this.helpProvider.SetHelpLink(this.reliefTypeHelpLabel,"название проектной компании, которая сертифицировала средства измерений");
            this.helpProvider.SetHelpTitle(this.reliefTypeHelpLabel,"название проектной компании, которая сертифицировала средства измерений");
            this.reliefTypeHelpLabel.Location=new Point(697,113);
            this.reliefTypeHelpLabel.Name="igcCertifier";
            this.reliefTypeHelpLabel.Size=new Size(24,37);
            this.reliefTypeHelpLabel.TabIndex=54;
            this.reliefTypeHelpLabel.Text="...";
            this.reliefTypeHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.reliefTypeHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.terraTypeHelpLabel.AutoSize=true;
            this.terraTypeHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.terraTypeHelpLabel,"");
            this.helpProvider.SetHelpLink(this.terraTypeHelpLabel,"номер государственного контракта");
            this.helpProvider.SetHelpTitle(this.terraTypeHelpLabel,"номер государственного контракта");
            this.terraTypeHelpLabel.Location=new Point(697,150);
            this.terraTypeHelpLabel.Name="igdContractNo";
            this.terraTypeHelpLabel.Size=new Size(24,37);
            this.terraTypeHelpLabel.TabIndex=55;
            this.terraTypeHelpLabel.Text="...";
            this.terraTypeHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.terraTypeHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.repairAlgorithmHelpLabel.AutoSize=true;
            this.repairAlgorithmHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.repairAlgorithmHelpLabel,"");
            this.helpProvider.SetHelpLink(this.repairAlgorithmHelpLabel,"дата начала выполнения строительных работ");
            this.helpProvider.SetHelpTitle(this.repairAlgorithmHelpLabel,"дата начала выполнения строительных работ");
            this.repairAlgorithmHelpLabel.Location=new Point(697,187);
            this.repairAlgorithmHelpLabel.Name="igiStartWorkingDate";
            this.repairAlgorithmHelpLabel.Size=new Size(24,39);
            this.repairAlgorithmHelpLabel.TabIndex=56;
            this.repairAlgorithmHelpLabel.Text="...";
            this.repairAlgorithmHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.repairAlgorithmHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.categoryHelpLabel.AutoSize=true;
            this.categoryHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.categoryHelpLabel,"");
            this.helpProvider.SetHelpLink(this.categoryHelpLabel,"дата окончания выполнения строительных работ");
            this.helpProvider.SetHelpTitle(this.categoryHelpLabel,"дата окончания выполнения строительных работ");
            this.categoryHelpLabel.Location=new Point(697,226);
            this.categoryHelpLabel.Name="igeEndWorkingDate";
            this.categoryHelpLabel.Size=new Size(24,37);
            this.categoryHelpLabel.TabIndex=57;
            this.categoryHelpLabel.Text="...";
            this.categoryHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.categoryHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.stripsHelpLabel.AutoSize=true;
            this.stripsHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.stripsHelpLabel,"");
            this.helpProvider.SetHelpLink(this.stripsHelpLabel,"дата составления проекта");
            this.helpProvider.SetHelpTitle(this.stripsHelpLabel,"дата составления проекта");
            this.stripsHelpLabel.Location=new Point(697,263);
            this.stripsHelpLabel.Name="igfWorkPlanningDate";
            this.stripsHelpLabel.Size=new Size(24,37);
            this.stripsHelpLabel.TabIndex=58;
            this.stripsHelpLabel.Text="...";
            this.stripsHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.stripsHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.roadBedTypeHelpLabel.AutoSize=true;
            this.roadBedTypeHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.roadBedTypeHelpLabel,"");
            this.helpProvider.SetHelpLink(this.roadBedTypeHelpLabel,"Дата проведения работ по контролю качества");
            this.helpProvider.SetHelpTitle(this.roadBedTypeHelpLabel,"Дата проведения работ по контролю качества");
            this.roadBedTypeHelpLabel.Location=new Point(697,300);
            this.roadBedTypeHelpLabel.Name="iggGradingWorkingDate";
            this.roadBedTypeHelpLabel.Size=new Size(24,37);
            this.roadBedTypeHelpLabel.TabIndex=59;
            this.roadBedTypeHelpLabel.Text="...";
            this.roadBedTypeHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.roadBedTypeHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.earthBedTypeHelpLabel.AutoSize=true;
            this.earthBedTypeHelpLabel.Dock=DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.earthBedTypeHelpLabel,"");
            this.helpProvider.SetHelpLink(this.earthBedTypeHelpLabel,"номер протокола о фиксировании конструктивных элементов в натуре");
            this.helpProvider.SetHelpTitle(this.earthBedTypeHelpLabel,"номер протокола о фиксировании конструктивных элементов в натуре");
            this.earthBedTypeHelpLabel.Location=new Point(697,337);
            this.earthBedTypeHelpLabel.Name="ighReportNo";
            this.earthBedTypeHelpLabel.Size=new Size(24,37);
            this.earthBedTypeHelpLabel.TabIndex=60;
            this.earthBedTypeHelpLabel.Text="...";
            this.earthBedTypeHelpLabel.TextAlign=ContentAlignment.MiddleCenter;
            this.earthBedTypeHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);

            this.helpProvider.BasePath = "";

            this.AutoScaleDimensions=new System.Drawing.SizeF(96f,96f);
            this.AutoScaleMode=AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel);
            this.helpProvider.SetHelpDescription(this,"");
            this.helpProvider.SetHelpLink(this,"");
            this.helpProvider.SetHelpTitle(this,"");
            this.Name="SubGradeControl";
            this.Size=new System.Drawing.Size(724,480);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set by the change handlers and cleared by DoInit and DoSetModified; text box edits are
        /// also tracked separately by the base class.
        /// </summary>
        bool isModified;
        /// <summary>
        /// Set to null in the constructor; Dispose disposes it only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components;
        System.Windows.Forms.ComboBox earthBedTypeComboBox;
        System.Windows.Forms.Label earthBedTypeLabel;
        System.Windows.Forms.ComboBox roadBedTypeComboBox;
        System.Windows.Forms.Label roadBedTypeLabel;
        System.Windows.Forms.ComboBox stripsComboBox;
        System.Windows.Forms.Label stripsLabel;
        System.Windows.Forms.ComboBox categoryComboBox;
        System.Windows.Forms.Label categoryLabel;
        /// <summary>
        /// Holds the number stored under key "6", formatted and parsed with ValueConverter.
        /// </summary>
        System.Windows.Forms.TextBox repairAlgorithmTextBox;
        System.Windows.Forms.TextBox projectPathTextBox;
        System.Windows.Forms.Label repairAlgorithmLabel;
        System.Windows.Forms.ComboBox reliefTypeComboBox;
        System.Windows.Forms.Label reliefTypeLabel;
        System.Windows.Forms.ComboBox terraTypeComboBox;
        System.Windows.Forms.Label terraTypeLabel;
        System.Windows.Forms.ComboBox zoneComboBox;
        System.Windows.Forms.Label zoneLabel;
        System.Windows.Forms.Label projectPathLabel;
        System.Windows.Forms.Label provinceLabel;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// Holds ProvinceItem entries after FillProvinces; its SelectedIndex is not an enum value
        /// because the list is sorted.
        /// </summary>
        System.Windows.Forms.ComboBox provinceComboBox;
        /// <summary>
        /// Stores a title, description and link for each control; the link is opened when a help
        /// label is clicked.
        /// </summary>
        HelpTooltips.HelpProvider helpProvider;
        fq.ClickableLabel provinceHelpLabel;
        fq.ClickableLabel projectPathHelpLabel;
        fq.ClickableLabel zoneHelpLabel;
        fq.ClickableLabel reliefTypeHelpLabel;
        fq.ClickableLabel terraTypeHelpLabel;
        fq.ClickableLabel repairAlgorithmHelpLabel;
        fq.ClickableLabel categoryHelpLabel;
        fq.ClickableLabel stripsHelpLabel;
        fq.ClickableLabel roadBedTypeHelpLabel;
        fq.ClickableLabel earthBedTypeHelpLabel;
    }
}
