/*
 * Edits the general calculation of a comparison document. DoInit copies stored values into combo
 * boxes, text boxes and a variant list. DoCommit writes the controls back, storing each parsed
 * value under its key or removing the key when the control is empty or unparsable. Variant rows
 * work differently: add, modify and delete act on the calculation's "Variants" list at once, and
 * each list view row keeps its variant in Tag, so row i and list entry i must stay aligned.
 * Pending changes are tracked by the modified field together with the text boxes' own modified
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Messages;
using Comparison;
using Documents;
using Forms;
using ComparisonDialogs;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Comparsion;
using RoadBed.Calculations.General;
using LayerSolver;
using fq;

namespace RoadBed.Editing
{
	/// <summary>
	/// Each Do* override and variant handler fetches the calculation anew through
	/// PavementUtilities.GetGeneralCalculation and goes no further when the document is not a
	/// ComparisonDocument or has no calculation.
	/// </summary>
	internal class CalculationEditForm: ManagedForm
	{
		/// <summary>
		/// Modify needs exactly one selected row because it edits SelectedItems[0], while delete
		/// accepts any non-zero selection. Called after each list change and selection change so
		/// the buttons follow the selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateButtons()
		{
			btnModifyVariant.Enabled = lvVariants.SelectedItems.Count == 1;
			btnDeleteVariant.Enabled = lvVariants.SelectedItems.Count > 0;
		}

		/// <summary>
		/// modified starts false and components stays null, so Dispose has nothing extra to release
		/// unless something assigns components.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalculationEditForm(ComparisonDocument document): base((CalculationDocument)document)
		{
			modified = false;
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Each key is read with TryGetValue, and a missing key clears its control (SelectedIndex
		/// -1 or empty text) rather than leaving an earlier value, so running DoInit again fully
		/// resets the controls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoInit()
		{
			base.DoInit();
			ComparisonDocument document = GetDocument() as ComparisonDocument;
			if(document != null)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
				if(calculation != null)
				{
					Zone zone;
					if(calculation.TryGetValue<Zone>("Zone", out zone))
					{
						// The enum is cast straight to an item position, so combo item i stands
						// for enum value i, and a stored value beyond the item count makes the
						// SelectedIndex setter throw. When the index actually changes,
						// SelectedIndexChanged runs OnValueChanged.
						cbZone.SelectedIndex = (int)zone;
					}
					else
					{
						cbZone.SelectedIndex = -1;
					}
					Category category;
					if(calculation.TryGetValue<Category>("Category", out category))
					{
						cbCategory.SelectedIndex = (int)category;
					}
					else
					{
						cbCategory.SelectedIndex = -1;
					}
					Strips strips;
					if(calculation.TryGetValue<Strips>("Strips", out strips))
					{
						cbBWayKind.SelectedIndex = (int)strips;
					}
					else
					{
						cbBWayKind.SelectedIndex = -1;
					}
					double width;
					if(calculation.TryGetValue<double>("Width", out width))
					{
						// Controls pair with keys as written here: edtWorkLength shows "Width",
						// edtBWay "Length", edtWorkLengthEx "WorksLength" and edtPipPass
						// "RoadBedLength". DoCommit uses the same pairing, so both methods must
						// change together.
						edtWorkLength.Text = ValueConverter.FloatToStr(width);
					}
					else
					{
						edtWorkLength.Text = string.Empty;
					}
					double length;
					if(calculation.TryGetValue<double>("Length", out length))
					{
						edtBWay.Text = ValueConverter.FloatToStr(length);
					}
					else
					{
						edtBWay.Text = string.Empty;
					}
					double worksLength;
					if(calculation.TryGetValue<double>("WorksLength", out worksLength))
					{
						edtWorkLengthEx.Text = ValueConverter.FloatToStr(worksLength);
					}
					else
					{
						edtWorkLengthEx.Text = string.Empty;
					}
					double roadBedLength;
					if(calculation.TryGetValue<double>("RoadBedLength", out roadBedLength))
					{
						edtPipPass.Text = ValueConverter.FloatToStr(roadBedLength);
					}
					else
					{
						edtPipPass.Text = string.Empty;
					}
					int lanesCountSide;
					if(calculation.TryGetValue<int>("LanesCountSide", out lanesCountSide))
					{
						// The two lane counts are integers: edtSideRoads holds "LanesCountSide"
						// and edtCost holds "LanesCountUnderpass". DoCommit reads them back with
						// int.TryParse, so text such as "2.5" removes the key.
						edtSideRoads.Text = lanesCountSide.ToString();
					}
					else
					{
						edtSideRoads.Text = string.Empty;
					}
					int lanesCountUnderpass;
					if(calculation.TryGetValue<int>("LanesCountUnderpass", out lanesCountUnderpass))
					{
						edtCost.Text = lanesCountUnderpass.ToString();
					}
					else
					{
						edtCost.Text = string.Empty;
					}
					ComparsionType comparsionType;
					if(calculation.TryGetValue<ComparsionType>("ComparsionType", out comparsionType))
					{
						cbComparsionType.SelectedIndex = (int)comparsionType;
					}
					else
					{
						cbComparsionType.SelectedIndex = -1;
					}
					double userWeight;
					if(calculation.TryGetValue<double>("Userweight1", out userWeight))
					{
						edtUserWeight1.Text = ValueConverter.FloatToStr(userWeight);
					}
					else
					{
						edtUserWeight1.Text = string.Empty;
					}
					// BeginUpdate and EndUpdate in try/finally suspend redraws during the refill
					// and restore them even if reading a variant throws. Rows are added in list
					// order, which sets up the row-to-index alignment the modify and delete
					// handlers rely on.
					lvVariants.BeginUpdate();
					try
					{
						lvVariants.Items.Clear();
						IList<ComparsionVariant> variants;
						if(calculation.TryGetValue<IList<ComparsionVariant>>("Variants", out variants))
						{
							for(int i = 0; i < variants.Count; i++)
							{
								ComparsionVariant variant = variants[i];
								ListViewItem item = lvVariants.Items.Add(variant.Name);
								item.SubItems.Add(ValueConverter.FloatToStr(variant.Price, 2));
								item.Tag = variant;
								// Only the first row is selected, so with three variants row 0
								// ends up selected and UpdateButtons enables both modify and
								// delete. An empty or missing list leaves both buttons disabled.
								item.Selected = i == 0;
							}
						}
					}
					finally
					{
						lvVariants.EndUpdate();
					}
					UpdateButtons();
				}
			}
		}

		/// <summary>
		/// Only the scalar fields are written here, because the add, modify and delete handlers
		/// have already changed the variants in place. A field the user cleared is removed from the
		/// calculation, not stored as zero or empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool DoCommit()
		{
			ComparisonDocument document = GetDocument() as ComparisonDocument;
			if(document != null)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
				if(calculation != null)
				{
					// The selected position is cast back to its enum, mirroring DoInit. Index -1
					// means nothing is chosen and removes the key.
					if(cbZone.SelectedIndex >= 0)
					{
						calculation.AppendValue("Zone", (Zone)cbZone.SelectedIndex);
					}
					else
					{
						calculation.RemoveValue("Zone");
					}
					if(cbCategory.SelectedIndex >= 0)
					{
						calculation.AppendValue("Category", (Category)cbCategory.SelectedIndex);
					}
					else
					{
						calculation.RemoveValue("Category");
					}
					if(cbBWayKind.SelectedIndex >= 0)
					{
						calculation.AppendValue("Strips", (Strips)cbBWayKind.SelectedIndex);
					}
					else
					{
						calculation.RemoveValue("Strips");
					}
					double width;
					// Text that ValueConverter.TryStrToFloat rejects, including an empty box,
					// drops the "Width" key, so the previously stored value is not kept.
					if(ValueConverter.TryStrToFloat(edtWorkLength.Text, out width))
					{
						calculation.AppendValue("Width", width);
					}
					else
					{
						calculation.RemoveValue("Width");
					}
					double length;
					if(ValueConverter.TryStrToFloat(edtBWay.Text, out length))
					{
						calculation.AppendValue("Length", length);
					}
					else
					{
						calculation.RemoveValue("Length");
					}
					double roadBedLength;
					if(ValueConverter.TryStrToFloat(edtPipPass.Text, out roadBedLength))
					{
						calculation.AppendValue("RoadBedLength", roadBedLength);
					}
					else
					{
						calculation.RemoveValue("RoadBedLength");
					}
					double worksLength;
					if(ValueConverter.TryStrToFloat(edtWorkLengthEx.Text, out worksLength))
					{
						calculation.AppendValue("WorksLength", worksLength);
					}
					else
					{
						calculation.RemoveValue("WorksLength");
					}
					int lanesCountSide;
					if(int.TryParse(edtSideRoads.Text, out lanesCountSide))
					{
						calculation.AppendValue("LanesCountSide", lanesCountSide);
					}
					else
					{
						calculation.RemoveValue("LanesCountSide");
					}
					int lanesCountUnderpass;
					if(int.TryParse(edtCost.Text, out lanesCountUnderpass))
					{
						calculation.AppendValue("LanesCountUnderpass", lanesCountUnderpass);
					}
					else
					{
						calculation.RemoveValue("LanesCountUnderpass");
					}
					if(cbComparsionType.SelectedIndex >= 0)
					{
						calculation.AppendValue("ComparsionType", (ComparsionType)cbComparsionType.SelectedIndex);
					}
					else
					{
						calculation.RemoveValue("ComparsionType");
					}
					double userWeight;
					if(ValueConverter.TryStrToFloat(edtUserWeight1.Text, out userWeight))
					{
						calculation.AppendValue("Userweight1", userWeight);
					}
					else
					{
						calculation.RemoveValue("Userweight1");
					}
					// Invalidate runs before success is reported so the document learns of the new
					// values. Returning true here skips base.DoCommit.
					document.Invalidate();
					return true;
				}
			}
			// Reached only when there is no ComparisonDocument or no general calculation.
			return base.DoCommit();
		}

		/// <summary>
		/// Combo boxes report edits through the modified field via OnValueChanged. Text boxes have
		/// no change handler and are detected by ManagedForm.HasModifiedTextBoxes, so either source
		/// marks the form as changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool DoGetModified()
		{
			return modified ? true : ManagedForm.HasModifiedTextBoxes(this);
		}

		/// <summary>
		/// The text boxes' flags are cleared first, so after DoSetModified(false) both sources read
		/// clean, while with true the field alone keeps the form marked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoSetModified(bool value)
		{
			base.DoSetModified(value);
			ManagedForm.ClearModifiedFlags(this);
			modified = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnValueChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		/// <summary>
		/// If the calculation has no "Variants" list yet, an empty one is created and stored before
		/// the dialog opens, so the new variant and later edits land in the same list object. The
		/// variant is added to the list and a row is appended only when
		/// VariantEditDialog.EditVariant returns true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnAddVariantClick(object sender, EventArgs e)
		{
			base.DoInit();
			ComparisonDocument document = GetDocument() as ComparisonDocument;
			if(document != null)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
				if(calculation != null)
				{
					VariantAddState state = new VariantAddState();
					if(!calculation.TryGetValue<IList<ComparsionVariant>>("Variants", out state.variants))
					{
						state.variants = new List<ComparsionVariant>();
						calculation.AppendValue("Variants", state.variants);
					}
					ComparsionVariant variant = ComparsionVariant.CreateDefaultVariant();
					// The predicate returns false for any name already held by a variant in the
					// list.
					if(VariantEditDialog.EditVariant(variant, new Predicate<string>(state.IsUniqueName)))
					{
						state.variants.Add(variant);
						lvVariants.BeginUpdate();
						try
						{
							ListViewItem item = new ListViewItem(variant.Name);
							item.SubItems.Add(ValueConverter.FloatToStr(variant.Price, 2));
							item.Tag = variant;
							lvVariants.Items.Add(item);
						}
						finally
						{
							lvVariants.EndUpdate();
						}
						modified = true;
						UpdateButtons();
					}
				}
			}
		}

		/// <summary>
		/// The variant is edited in place through the row's Tag. Only an accepted edit refreshes
		/// the row's two cells, sets modified and updates the buttons.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnModifyVariantClick(object sender, EventArgs e)
		{
			ComparisonDocument document = GetDocument() as ComparisonDocument;
			if(document != null && lvVariants.SelectedItems.Count == 1)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
				if(calculation != null)
				{
					VariantEditState state = new VariantEditState();
					if(!calculation.TryGetValue<IList<ComparsionVariant>>("Variants", out state.variants))
					{
						state.variants = new List<ComparsionVariant>();
						calculation.AppendValue("Variants", state.variants);
					}
					ListViewItem item = lvVariants.SelectedItems[0];
					ComparsionVariant variant = item.Tag as ComparsionVariant;
					// The row's position is taken as the variant's list index. With variants "A"
					// and "B" and row 1 selected, keeping the name "B" passes
					// IsUniqueExceptEdited, while renaming it to "A" fails.
					state.index = lvVariants.SelectedIndices[0];
					if(variant != null && VariantEditDialog.EditVariant(variant, new Predicate<string>(state.IsUniqueExceptEdited)))
					{
						lvVariants.BeginUpdate();
						try
						{
							item.Text = variant.Name;
							item.SubItems[1].Text = ValueConverter.FloatToStr(variant.Price, 2);
						}
						finally
						{
							lvVariants.EndUpdate();
						}
						modified = true;
						UpdateButtons();
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnVariantsSelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// After confirmation, the selected entries are removed from the calculation's list
		/// straight away rather than at commit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDeleteVariantClick(object sender, EventArgs e)
		{
			ComparisonDocument document = GetDocument() as ComparisonDocument;
			if(document != null && lvVariants.SelectedItems.Count > 0)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
				if(calculation != null)
				{
					IList<ComparsionVariant> variants;
					if(!calculation.TryGetValue<IList<ComparsionVariant>>("Variants", out variants))
					{
						variants = new List<ComparsionVariant>();
						calculation.AppendValue("Variants", variants);
					}
					if(MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sQuestionDeleteItems, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						lvVariants.BeginUpdate();
						try
						{
							// Walking the selection from its last entry removes higher positions
							// first, so no removal shifts a position still waiting: with rows 1
							// and 3 selected, row 3 goes before row 1. Each position is removed
							// from both the list and the view, which keeps them aligned.
							for(int i = lvVariants.SelectedIndices.Count - 1; i >= 0; i--)
							{
								int index = lvVariants.SelectedIndices[i];
								variants.RemoveAt(index);
								lvVariants.Items.RemoveAt(index);
							}
						}
						finally
						{
							lvVariants.EndUpdate();
						}
						modified = true;
						UpdateButtons();
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnHelpLabelClick(object sender, EventArgs e)
		{
			// The sender must be a Component, and the link opened is the one registered for that
			// control in InitializeComponent.
			helpProvider.OpenHelpLink((System.ComponentModel.Component)sender);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out tlpMain as six columns by eight rows, with the variants group in the last row
		/// spanning all columns and holding the list, its buttons and the comparison settings. Only
		/// combo boxes are wired to OnValueChanged, text boxes rely on their own modified flags,
		/// and every clickable label shares OnHelpLabelClick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			tlpMain = new System.Windows.Forms.TableLayoutPanel();
			edtBWay = new System.Windows.Forms.TextBox();
			cbBWayKind = new System.Windows.Forms.ComboBox();
			lBWayKind = new System.Windows.Forms.Label();
			lCompensations = new System.Windows.Forms.Label();
			cbCategory = new System.Windows.Forms.ComboBox();
			lCategory = new System.Windows.Forms.Label();
			cbZone = new System.Windows.Forms.ComboBox();
			lZone = new System.Windows.Forms.Label();
			lWorkLength = new System.Windows.Forms.Label();
			edtWorkLength = new System.Windows.Forms.TextBox();
			lPipPass = new System.Windows.Forms.Label();
			edtPipPass = new System.Windows.Forms.TextBox();
			lSideRoads = new System.Windows.Forms.Label();
			edtSideRoads = new System.Windows.Forms.TextBox();
			lCost = new System.Windows.Forms.Label();
			edtCost = new System.Windows.Forms.TextBox();
			gbVariants = new System.Windows.Forms.GroupBox();
			pnlVariants = new System.Windows.Forms.Panel();
			lvVariants = new System.Windows.Forms.ListView();
			chVariant = new System.Windows.Forms.ColumnHeader();
			chCost = new System.Windows.Forms.ColumnHeader();
			pnlVariantsButtons = new System.Windows.Forms.Panel();
			btnDeleteVariant = new System.Windows.Forms.Button();
			btnModifyVariant = new System.Windows.Forms.Button();
			btnAddVariant = new System.Windows.Forms.Button();
			tlpConditions = new System.Windows.Forms.TableLayoutPanel();
			edtUserWeight1 = new System.Windows.Forms.TextBox();
			lUserWeight1 = new System.Windows.Forms.Label();
			cbComparsionType = new System.Windows.Forms.ComboBox();
			lComparsionType = new System.Windows.Forms.Label();
			lbComparsionTypeHelp = new ClickableLabel();
			lbUserWeight1Help = new ClickableLabel();
			lWorkLengthEx = new System.Windows.Forms.Label();
			edtWorkLengthEx = new System.Windows.Forms.TextBox();
			lbCategory = new ClickableLabel();
			lbZone = new ClickableLabel();
			lbBWayKind = new ClickableLabel();
			lbWorkLength = new ClickableLabel();
			lbPipPass = new ClickableLabel();
			lbWorkLengthEx = new ClickableLabel();
			lbCost = new ClickableLabel();
			lbZoneHelp = new ClickableLabel();
			lbBWayKindHelp = new ClickableLabel();
			helpProvider = new HelpTooltips.HelpProvider();
			tlpMain.SuspendLayout();
			gbVariants.SuspendLayout();
			pnlVariants.SuspendLayout();
			pnlVariantsButtons.SuspendLayout();
			tlpConditions.SuspendLayout();
			SuspendLayout();
			tlpMain.ColumnCount = 6;
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 33.33334f));
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 16.66667f));
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 33.33334f));
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 16.66667f));
			tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpMain.Controls.Add(edtBWay, 4, 2);
			tlpMain.Controls.Add(cbBWayKind, 1, 1);
			tlpMain.Controls.Add(lBWayKind, 0, 1);
			tlpMain.Controls.Add(lCompensations, 0, 2);
			tlpMain.Controls.Add(cbCategory, 4, 0);
			tlpMain.Controls.Add(lCategory, 3, 0);
			tlpMain.Controls.Add(cbZone, 1, 0);
			tlpMain.Controls.Add(lZone, 0, 0);
			tlpMain.Controls.Add(lWorkLength, 3, 1);
			tlpMain.Controls.Add(edtWorkLength, 4, 1);
			tlpMain.Controls.Add(lPipPass, 0, 3);
			tlpMain.Controls.Add(edtPipPass, 4, 3);
			tlpMain.Controls.Add(lSideRoads, 0, 4);
			tlpMain.Controls.Add(edtSideRoads, 4, 4);
			tlpMain.Controls.Add(lCost, 0, 6);
			tlpMain.Controls.Add(edtCost, 4, 6);
			tlpMain.Controls.Add(gbVariants, 0, 7);
			tlpMain.Controls.Add(lWorkLengthEx, 0, 5);
			tlpMain.Controls.Add(edtWorkLengthEx, 4, 5);
			tlpMain.Controls.Add(lbCategory, 5, 0);
			tlpMain.Controls.Add(lbZone, 5, 1);
			tlpMain.Controls.Add(lbBWayKind, 5, 2);
			tlpMain.Controls.Add(lbWorkLength, 5, 3);
			tlpMain.Controls.Add(lbPipPass, 5, 4);
			tlpMain.Controls.Add(lbWorkLengthEx, 5, 5);
			tlpMain.Controls.Add(lbCost, 5, 6);
			tlpMain.Controls.Add(lbZoneHelp, 2, 0);
			tlpMain.Controls.Add(lbBWayKindHelp, 2, 1);
			tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(tlpMain, "aab_0050");
			helpProvider.SetHelpLink(tlpMain, "52288");
			helpProvider.SetHelpTitle(tlpMain, "aaa_0007");
			tlpMain.Location = new System.Drawing.Point(0, 0);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 8;
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6.5f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 7f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6.5f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6.5f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6.5f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6.5f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 6.5f));
			tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 54f));
			tlpMain.Size = new System.Drawing.Size(729, 462);
			tlpMain.TabIndex = 0;
			edtBWay.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtBWay, "bjt_0205");
			helpProvider.SetHelpLink(edtBWay, "52308");
			helpProvider.SetHelpTitle(edtBWay, "aad_0224");
			edtBWay.Location = new System.Drawing.Point(589, 65);
			edtBWay.Name = "edtBWay";
			edtBWay.Size = new System.Drawing.Size(105, 23);
			edtBWay.TabIndex = 46;
			cbBWayKind.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			cbBWayKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbBWayKind.FormattingEnabled = true;
			helpProvider.SetHelpDescription(cbBWayKind, "bjv_0042");
			helpProvider.SetHelpLink(cbBWayKind, "52356");
			helpProvider.SetHelpTitle(cbBWayKind, "aad_0024");
			cbBWayKind.Items.AddRange(new object[]
			{
				"2 lines",
				"4 lines",
				"6 lines",
				"8 lines",
				"10 lines"
			});
			cbBWayKind.Location = new System.Drawing.Point(226, 34);
			cbBWayKind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			cbBWayKind.Name = "cbBWayKind";
			cbBWayKind.Size = new System.Drawing.Size(105, 24);
			cbBWayKind.TabIndex = 43;
			cbBWayKind.SelectedIndexChanged += new System.EventHandler(OnValueChanged);
			lBWayKind.AutoSize = true;
			lBWayKind.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lBWayKind, "bjw_0038");
			helpProvider.SetHelpLink(lBWayKind, "52396");
			helpProvider.SetHelpTitle(lBWayKind, "aaa_001d");
			lBWayKind.Location = new System.Drawing.Point(3, 30);
			lBWayKind.Name = "lBWayKind";
			lBWayKind.Size = new System.Drawing.Size(217, 32);
			lBWayKind.TabIndex = 42;
			lBWayKind.Text = "Подъездные дороги";
			lBWayKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tlpMain.SetColumnSpan(lCompensations, 4);
			lCompensations.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lCompensations, "bjx_0037");
			helpProvider.SetHelpLink(lCompensations, "52582");
			helpProvider.SetHelpTitle(lCompensations, "aad_002c");
			lCompensations.Location = new System.Drawing.Point(3, 62);
			lCompensations.Name = "lCompensations";
			lCompensations.Size = new System.Drawing.Size(580, 30);
			lCompensations.TabIndex = 41;
			lCompensations.Text = "Стоимость временных зданий и сооружений, расходы на выполнение работ в зимнее время, затраты на проектные и изыскательские работы (15%)";
			lCompensations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			cbCategory.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbCategory.FormattingEnabled = true;
			helpProvider.SetHelpDescription(cbCategory, "bjy_031f");
			helpProvider.SetHelpLink(cbCategory, "52724");
			helpProvider.SetHelpTitle(cbCategory, "aab_003b");
			cbCategory.Items.AddRange(new object[]
			{
				"I",
				"II",
				"III",
				"IV",
				"V"
			});
			cbCategory.Location = new System.Drawing.Point(589, 4);
			cbCategory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			cbCategory.Name = "cbCategory";
			cbCategory.Size = new System.Drawing.Size(105, 24);
			cbCategory.TabIndex = 21;
			cbCategory.SelectedIndexChanged += new System.EventHandler(OnValueChanged);
			lCategory.AutoSize = true;
			lCategory.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lCategory, "biy_0414");
			helpProvider.SetHelpLink(lCategory, "52744");
			helpProvider.SetHelpTitle(lCategory, "aaf_0036");
			lCategory.Location = new System.Drawing.Point(366, 0);
			lCategory.Name = "lCategory";
			lCategory.Size = new System.Drawing.Size(217, 30);
			lCategory.TabIndex = 20;
			lCategory.Text = "Категория дороги";
			lCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			cbZone.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			cbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbZone.FormattingEnabled = true;
			helpProvider.SetHelpDescription(cbZone, "cam_0387");
			helpProvider.SetHelpLink(cbZone, "52782");
			helpProvider.SetHelpTitle(cbZone, "aab_0011");
			cbZone.Items.AddRange(new object[]
			{
				"I",
				"II",
				"III",
				"IV",
				"V",
				"АВ",
				"ВВ",
				"ВС",
				"ВГ",
				"ВДА",
				"СА",
				"СВ",
				"СС",
				"СД"
			});
			cbZone.Location = new System.Drawing.Point(226, 4);
			cbZone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			cbZone.Name = "cbZone";
			cbZone.Size = new System.Drawing.Size(105, 24);
			cbZone.TabIndex = 8;
			cbZone.SelectedIndexChanged += new System.EventHandler(OnValueChanged);
			lZone.AutoSize = true;
			lZone.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lZone, "am_040f");
			helpProvider.SetHelpLink(lZone, "52814");
			helpProvider.SetHelpTitle(lZone, "aad_0027");
			lZone.Location = new System.Drawing.Point(3, 0);
			lZone.Name = "lZone";
			lZone.Size = new System.Drawing.Size(217, 30);
			lZone.TabIndex = 7;
			lZone.Text = "Дорожно-климатическая зона";
			lZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lWorkLength.AutoSize = true;
			lWorkLength.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lWorkLength, "biz_033f");
			helpProvider.SetHelpLink(lWorkLength, "52846");
			helpProvider.SetHelpTitle(lWorkLength, "aac_003c");
			lWorkLength.Location = new System.Drawing.Point(366, 30);
			lWorkLength.Name = "lWorkLength";
			lWorkLength.Size = new System.Drawing.Size(217, 32);
			lWorkLength.TabIndex = 44;
			lWorkLength.Text = "Протяженность";
			lWorkLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			edtWorkLength.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtWorkLength, "bka_0228");
			helpProvider.SetHelpLink(edtWorkLength, "52872");
			helpProvider.SetHelpTitle(edtWorkLength, "aae_0037");
			edtWorkLength.Location = new System.Drawing.Point(589, 34);
			edtWorkLength.Name = "edtWorkLength";
			edtWorkLength.Size = new System.Drawing.Size(105, 23);
			edtWorkLength.TabIndex = 45;
			lPipPass.AutoSize = true;
			tlpMain.SetColumnSpan(lPipPass, 4);
			lPipPass.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lPipPass, "bkb_021b");
			helpProvider.SetHelpLink(lPipPass, "52910");
			helpProvider.SetHelpTitle(lPipPass, "aaf_0047");
			lPipPass.Location = new System.Drawing.Point(3, 92);
			lPipPass.Name = "lPipPass";
			lPipPass.Size = new System.Drawing.Size(580, 30);
			lPipPass.TabIndex = 47;
			lPipPass.Text = "Стоимость временных труб и пропуска движения транспорта по имеющейся трубе на период строительства (3%)";
			lPipPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			edtPipPass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtPipPass, "bkd_022a");
			helpProvider.SetHelpLink(edtPipPass, "52928");
			helpProvider.SetHelpTitle(edtPipPass, "aag_004c");
			edtPipPass.Location = new System.Drawing.Point(589, 95);
			edtPipPass.Name = "edtPipPass";
			edtPipPass.Size = new System.Drawing.Size(105, 23);
			edtPipPass.TabIndex = 48;
			lSideRoads.AutoSize = true;
			tlpMain.SetColumnSpan(lSideRoads, 4);
			lSideRoads.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lSideRoads, "bkc_0223");
			helpProvider.SetHelpLink(lSideRoads, "52962");
			helpProvider.SetHelpTitle(lSideRoads, "aag_0040");
			lSideRoads.Location = new System.Drawing.Point(3, 122);
			lSideRoads.Name = "lSideRoads";
			lSideRoads.Size = new System.Drawing.Size(580, 30);
			lSideRoads.TabIndex = 49;
			lSideRoads.Text = "Стоимость сопрягаемых съездов и примыкающих дорог категорий IV и V";
			lSideRoads.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			edtSideRoads.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtSideRoads, "");
			helpProvider.SetHelpLink(edtSideRoads, "52998");
			helpProvider.SetHelpTitle(edtSideRoads, "");
			edtSideRoads.Location = new System.Drawing.Point(589, 125);
			edtSideRoads.Name = "edtSideRoads";
			edtSideRoads.Size = new System.Drawing.Size(105, 23);
			edtSideRoads.TabIndex = 50;
			lCost.AutoSize = true;
			tlpMain.SetColumnSpan(lCost, 4);
			lCost.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lCost, "bkf_021b");
			helpProvider.SetHelpLink(lCost, "53062");
			helpProvider.SetHelpTitle(lCost, "aam_0011");
			lCost.Location = new System.Drawing.Point(3, 182);
			lCost.Name = "lCost";
			lCost.Size = new System.Drawing.Size(580, 30);
			lCost.TabIndex = 51;
			lCost.Text = "Расчетная стоимость, тыс.руб.";
			lCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			edtCost.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtCost, "bkk_022a");
			helpProvider.SetHelpLink(edtCost, "53088");
			helpProvider.SetHelpTitle(edtCost, "aag_001d");
			edtCost.Location = new System.Drawing.Point(589, 185);
			edtCost.Name = "edtCost";
			edtCost.Size = new System.Drawing.Size(105, 23);
			edtCost.TabIndex = 52;
			tlpMain.SetColumnSpan(gbVariants, 6);
			gbVariants.Controls.Add(pnlVariants);
			gbVariants.Controls.Add(pnlVariantsButtons);
			gbVariants.Controls.Add(tlpConditions);
			gbVariants.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(gbVariants, "aaa_0057");
			helpProvider.SetHelpLink(gbVariants, "53126");
			helpProvider.SetHelpTitle(gbVariants, "aaf_0051");
			gbVariants.Location = new System.Drawing.Point(3, 215);
			gbVariants.Name = "gbVariants";
			gbVariants.Size = new System.Drawing.Size(723, 244);
			gbVariants.TabIndex = 57;
			gbVariants.TabStop = false;
			gbVariants.Text = "Данные по вариантам прокладки трассы";
			pnlVariants.Controls.Add(lvVariants);
			pnlVariants.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(pnlVariants, "aaa_0057");
			helpProvider.SetHelpLink(pnlVariants, "53258");
			helpProvider.SetHelpTitle(pnlVariants, "aaf_0065");
			pnlVariants.Location = new System.Drawing.Point(3, 78);
			pnlVariants.Name = "pnlVariants";
			pnlVariants.Size = new System.Drawing.Size(611, 163);
			pnlVariants.TabIndex = 0;
			lvVariants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				chVariant,
				chCost
			});
			lvVariants.Dock = System.Windows.Forms.DockStyle.Fill;
			lvVariants.FullRowSelect = true;
			helpProvider.SetHelpDescription(lvVariants, "aaa_0057");
			helpProvider.SetHelpLink(lvVariants, "53338");
			helpProvider.SetHelpTitle(lvVariants, "aaf_0047");
			lvVariants.HideSelection = false;
			lvVariants.Location = new System.Drawing.Point(0, 0);
			lvVariants.Name = "lvVariants";
			lvVariants.Size = new System.Drawing.Size(611, 163);
			lvVariants.TabIndex = 0;
			lvVariants.UseCompatibleStateImageBehavior = false;
			lvVariants.View = System.Windows.Forms.View.Details;
			lvVariants.SelectedIndexChanged += new System.EventHandler(OnVariantsSelectedIndexChanged);
			chVariant.Text = "Вариант";
			chVariant.Width = 400;
			chCost.Text = "Стоимость, тыс.руб.";
			chCost.Width = 200;
			pnlVariantsButtons.AutoSize = true;
			pnlVariantsButtons.Controls.Add(btnDeleteVariant);
			pnlVariantsButtons.Controls.Add(btnModifyVariant);
			pnlVariantsButtons.Controls.Add(btnAddVariant);
			pnlVariantsButtons.Dock = System.Windows.Forms.DockStyle.Right;
			helpProvider.SetHelpDescription(pnlVariantsButtons, "aaa_0057");
			helpProvider.SetHelpLink(pnlVariantsButtons, "53364");
			helpProvider.SetHelpTitle(pnlVariantsButtons, "aaf_005f");
			pnlVariantsButtons.Location = new System.Drawing.Point(614, 78);
			pnlVariantsButtons.Name = "pnlVariantsButtons";
			pnlVariantsButtons.Size = new System.Drawing.Size(106, 163);
			pnlVariantsButtons.TabIndex = 1;
			btnDeleteVariant.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btnDeleteVariant.AutoSize = true;
			helpProvider.SetHelpDescription(btnDeleteVariant, "aai_0019");
			helpProvider.SetHelpLink(btnDeleteVariant, "53400");
			helpProvider.SetHelpTitle(btnDeleteVariant, "aad_002e");
			btnDeleteVariant.Location = new System.Drawing.Point(3, 134);
			btnDeleteVariant.Name = "btnDeleteVariant";
			btnDeleteVariant.Size = new System.Drawing.Size(97, 26);
			btnDeleteVariant.TabIndex = 2;
			btnDeleteVariant.Text = "Удалить";
			btnDeleteVariant.UseVisualStyleBackColor = true;
			btnDeleteVariant.Click += new System.EventHandler(OnDeleteVariantClick);
			btnModifyVariant.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btnModifyVariant.AutoSize = true;
			helpProvider.SetHelpDescription(btnModifyVariant, "aai_0019");
			helpProvider.SetHelpLink(btnModifyVariant, "53428");
			helpProvider.SetHelpTitle(btnModifyVariant, "aad_0020");
			btnModifyVariant.Location = new System.Drawing.Point(6, 44);
			btnModifyVariant.Name = "btnModifyVariant";
			btnModifyVariant.Size = new System.Drawing.Size(97, 26);
			btnModifyVariant.TabIndex = 1;
			btnModifyVariant.Text = "Изменить";
			btnModifyVariant.UseVisualStyleBackColor = true;
			btnModifyVariant.Click += new System.EventHandler(OnModifyVariantClick);
			btnAddVariant.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			btnAddVariant.AutoSize = true;
			helpProvider.SetHelpDescription(btnAddVariant, "aai_0019");
			helpProvider.SetHelpLink(btnAddVariant, "53444");
			helpProvider.SetHelpTitle(btnAddVariant, "aac_0024");
			btnAddVariant.Location = new System.Drawing.Point(6, 3);
			btnAddVariant.Name = "btnAddVariant";
			btnAddVariant.Size = new System.Drawing.Size(97, 26);
			btnAddVariant.TabIndex = 0;
			btnAddVariant.Text = "Добавить";
			btnAddVariant.UseVisualStyleBackColor = true;
			btnAddVariant.Click += new System.EventHandler(OnAddVariantClick);
			tlpConditions.AutoSize = true;
			tlpConditions.ColumnCount = 3;
			tlpConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 80f));
			tlpConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 20f));
			tlpConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpConditions.Controls.Add(edtUserWeight1, 1, 1);
			tlpConditions.Controls.Add(lUserWeight1, 0, 1);
			tlpConditions.Controls.Add(cbComparsionType, 1, 0);
			tlpConditions.Controls.Add(lComparsionType, 0, 0);
			tlpConditions.Controls.Add(lbComparsionTypeHelp, 2, 0);
			tlpConditions.Controls.Add(lbUserWeight1Help, 2, 1);
			tlpConditions.Dock = System.Windows.Forms.DockStyle.Top;
			helpProvider.SetHelpDescription(tlpConditions, "aaa_0057");
			helpProvider.SetHelpLink(tlpConditions, "53462");
			helpProvider.SetHelpTitle(tlpConditions, "aaf_006d");
			tlpConditions.Location = new System.Drawing.Point(3, 19);
			tlpConditions.Name = "tlpConditions";
			tlpConditions.RowCount = 2;
			tlpConditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tlpConditions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tlpConditions.Size = new System.Drawing.Size(717, 59);
			tlpConditions.TabIndex = 1;
			edtUserWeight1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtUserWeight1, "aaa_0057");
			helpProvider.SetHelpLink(edtUserWeight1, "53410");
			helpProvider.SetHelpTitle(edtUserWeight1, "aaf_006d");
			edtUserWeight1.Location = new System.Drawing.Point(553, 33);
			edtUserWeight1.Name = "edtUserWeight1";
			edtUserWeight1.Size = new System.Drawing.Size(131, 23);
			edtUserWeight1.TabIndex = 57;
			lUserWeight1.AutoSize = true;
			lUserWeight1.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lUserWeight1, "aaa_0057");
			helpProvider.SetHelpLink(lUserWeight1, "53418");
			helpProvider.SetHelpTitle(lUserWeight1, "aag_0024");
			lUserWeight1.Location = new System.Drawing.Point(3, 30);
			lUserWeight1.Name = "lUserWeight1";
			lUserWeight1.Size = new System.Drawing.Size(544, 29);
			lUserWeight1.TabIndex = 56;
			lUserWeight1.Text = "Доля субъективной оценки при выборе варианта прокладки трассы";
			lUserWeight1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			cbComparsionType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			cbComparsionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbComparsionType.FormattingEnabled = true;
			cbComparsionType.Items.AddRange(new object[]
			{
				"Абсолютный рейтинг",
				"Относительный рейтинг"
			});
			helpProvider.SetHelpDescription(cbComparsionType, "aai_0029");
			helpProvider.SetHelpLink(cbComparsionType, "53434");
			helpProvider.SetHelpTitle(cbComparsionType, "aad_0134");
			cbComparsionType.Location = new System.Drawing.Point(553, 3);
			cbComparsionType.Name = "cbComparsionType";
			cbComparsionType.Size = new System.Drawing.Size(131, 24);
			cbComparsionType.TabIndex = 55;
			cbComparsionType.SelectedIndexChanged += new System.EventHandler(OnValueChanged);
			lComparsionType.AutoSize = true;
			lComparsionType.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lComparsionType, "aab_0071");
			helpProvider.SetHelpLink(lComparsionType, "53424");
			helpProvider.SetHelpTitle(lComparsionType, "aam_003d");
			lComparsionType.Location = new System.Drawing.Point(3, 0);
			lComparsionType.Name = "lComparsionType";
			lComparsionType.Size = new System.Drawing.Size(544, 30);
			lComparsionType.TabIndex = 54;
			lComparsionType.Text = "Выбрать варианты прокладки трассы с использованием следующей рейтинговой оценки";
			lComparsionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lbComparsionTypeHelp.AutoSize = true;
			lbComparsionTypeHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbComparsionTypeHelp, "aaa_0057");
			helpProvider.SetHelpLink(lbComparsionTypeHelp, "53446");
			helpProvider.SetHelpTitle(lbComparsionTypeHelp, "aaf_0062");
			lbComparsionTypeHelp.Location = new System.Drawing.Point(690, 0);
			lbComparsionTypeHelp.Name = "lbComparsionTypeHelp";
			lbComparsionTypeHelp.Size = new System.Drawing.Size(24, 30);
			lbComparsionTypeHelp.TabIndex = 58;
			lbComparsionTypeHelp.Text = "?";
			lbComparsionTypeHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbComparsionTypeHelp.Click += new System.EventHandler(OnHelpLabelClick);
			lbUserWeight1Help.AutoSize = true;
			lbUserWeight1Help.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbUserWeight1Help, "aaa_0057");
			helpProvider.SetHelpLink(lbUserWeight1Help, "53454");
			helpProvider.SetHelpTitle(lbUserWeight1Help, "aaf_0062");
			lbUserWeight1Help.Location = new System.Drawing.Point(690, 30);
			lbUserWeight1Help.Name = "lbUserWeight1Help";
			lbUserWeight1Help.Size = new System.Drawing.Size(24, 29);
			lbUserWeight1Help.TabIndex = 59;
			lbUserWeight1Help.Text = "?";
			lbUserWeight1Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbUserWeight1Help.Click += new System.EventHandler(OnHelpLabelClick);
			tlpMain.SetColumnSpan(lWorkLengthEx, 4);
			lWorkLengthEx.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lWorkLengthEx, "aaa_0057");
			helpProvider.SetHelpLink(lWorkLengthEx, "53476");
			helpProvider.SetHelpTitle(lWorkLengthEx, "aaf_005c");
			lWorkLengthEx.Location = new System.Drawing.Point(3, 152);
			lWorkLengthEx.Name = "lWorkLengthEx";
			lWorkLengthEx.Size = new System.Drawing.Size(580, 30);
			lWorkLengthEx.TabIndex = 58;
			lWorkLengthEx.Text = "В том числе при сооружении земляного полотна (расчетная протяженности трассы)";
			lWorkLengthEx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			edtWorkLengthEx.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			helpProvider.SetHelpDescription(edtWorkLengthEx, "aaa_0057");
			helpProvider.SetHelpLink(edtWorkLengthEx, "53534");
			helpProvider.SetHelpTitle(edtWorkLengthEx, "aaf_005c");
			edtWorkLengthEx.Location = new System.Drawing.Point(589, 155);
			edtWorkLengthEx.Name = "edtWorkLengthEx";
			edtWorkLengthEx.Size = new System.Drawing.Size(105, 23);
			edtWorkLengthEx.TabIndex = 59;
			lbCategory.AutoSize = true;
			lbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbCategory, "aaa_0057");
			helpProvider.SetHelpLink(lbCategory, "53568");
			helpProvider.SetHelpTitle(lbCategory, "aaf_0066");
			lbCategory.Location = new System.Drawing.Point(700, 0);
			lbCategory.Name = "lbCategory";
			lbCategory.Size = new System.Drawing.Size(26, 30);
			lbCategory.TabIndex = 60;
			lbCategory.Text = "...";
			lbCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbCategory.Click += new System.EventHandler(OnHelpLabelClick);
			lbZone.AutoSize = true;
			lbZone.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbZone, "aaa_0057");
			helpProvider.SetHelpLink(lbZone, "53590");
			helpProvider.SetHelpTitle(lbZone, "aaf_0066");
			lbZone.Location = new System.Drawing.Point(700, 30);
			lbZone.Name = "lbZone";
			lbZone.Size = new System.Drawing.Size(26, 32);
			lbZone.TabIndex = 61;
			lbZone.Text = "...";
			lbZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbZone.Click += new System.EventHandler(OnHelpLabelClick);
			lbBWayKind.AutoSize = true;
			lbBWayKind.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbBWayKind, "aaa_0057");
			helpProvider.SetHelpLink(lbBWayKind, "53612");
			helpProvider.SetHelpTitle(lbBWayKind, "aaf_0066");
			lbBWayKind.Location = new System.Drawing.Point(700, 62);
			lbBWayKind.Name = "lbBWayKind";
			lbBWayKind.Size = new System.Drawing.Size(26, 30);
			lbBWayKind.TabIndex = 62;
			lbBWayKind.Text = "...";
			lbBWayKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbBWayKind.Click += new System.EventHandler(OnHelpLabelClick);
			lbWorkLength.AutoSize = true;
			lbWorkLength.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbWorkLength, "aaa_0057");
			helpProvider.SetHelpLink(lbWorkLength, "53634");
			helpProvider.SetHelpTitle(lbWorkLength, "aaf_0066");
			lbWorkLength.Location = new System.Drawing.Point(700, 92);
			lbWorkLength.Name = "lbWorkLength";
			lbWorkLength.Size = new System.Drawing.Size(26, 30);
			lbWorkLength.TabIndex = 63;
			lbWorkLength.Text = "...";
			lbWorkLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbWorkLength.Click += new System.EventHandler(OnHelpLabelClick);
			lbPipPass.AutoSize = true;
			lbPipPass.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbPipPass, "aaa_0057");
			helpProvider.SetHelpLink(lbPipPass, "53656");
			helpProvider.SetHelpTitle(lbPipPass, "aaf_0066");
			lbPipPass.Location = new System.Drawing.Point(700, 122);
			lbPipPass.Name = "lbPipPass";
			lbPipPass.Size = new System.Drawing.Size(26, 30);
			lbPipPass.TabIndex = 64;
			lbPipPass.Text = "...";
			lbPipPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbPipPass.Click += new System.EventHandler(OnHelpLabelClick);
			lbWorkLengthEx.AutoSize = true;
			lbWorkLengthEx.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbWorkLengthEx, "aaa_0057");
			helpProvider.SetHelpLink(lbWorkLengthEx, "53678");
			helpProvider.SetHelpTitle(lbWorkLengthEx, "aaf_0066");
			lbWorkLengthEx.Location = new System.Drawing.Point(700, 152);
			lbWorkLengthEx.Name = "lbWorkLengthEx";
			lbWorkLengthEx.Size = new System.Drawing.Size(26, 30);
			lbWorkLengthEx.TabIndex = 65;
			lbWorkLengthEx.Text = "...";
			lbWorkLengthEx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbWorkLengthEx.Click += new System.EventHandler(OnHelpLabelClick);
			lbCost.AutoSize = true;
			lbCost.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbCost, "aaa_0057");
			helpProvider.SetHelpLink(lbCost, "53700");
			helpProvider.SetHelpTitle(lbCost, "aaf_0066");
			lbCost.Location = new System.Drawing.Point(700, 182);
			lbCost.Name = "lbCost";
			lbCost.Size = new System.Drawing.Size(26, 30);
			lbCost.TabIndex = 66;
			lbCost.Text = "...";
			lbCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbCost.Click += new System.EventHandler(OnHelpLabelClick);
			lbZoneHelp.AutoSize = true;
			lbZoneHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbZoneHelp, "aaa_0057");
			helpProvider.SetHelpLink(lbZoneHelp, "53720");
			helpProvider.SetHelpTitle(lbZoneHelp, "aaf_0062");
			lbZoneHelp.Location = new System.Drawing.Point(337, 0);
			lbZoneHelp.Name = "lbStripsHelp";
			lbZoneHelp.Size = new System.Drawing.Size(23, 30);
			lbZoneHelp.TabIndex = 67;
			lbZoneHelp.Text = "?";
			lbZoneHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbZoneHelp.Click += new System.EventHandler(OnHelpLabelClick);
			lbBWayKindHelp.AutoSize = true;
			lbBWayKindHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(lbBWayKindHelp, "aaa_0057");
			helpProvider.SetHelpLink(lbBWayKindHelp, "53730");
			helpProvider.SetHelpTitle(lbBWayKindHelp, "aaf_0062");
			lbBWayKindHelp.Location = new System.Drawing.Point(337, 30);
			lbBWayKindHelp.Name = "lbStripsHelp";
			lbBWayKindHelp.Size = new System.Drawing.Size(23, 32);
			lbBWayKindHelp.TabIndex = 68;
			lbBWayKindHelp.Text = "?";
			lbBWayKindHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lbBWayKindHelp.Click += new System.EventHandler(OnHelpLabelClick);
			helpProvider.BasePath = null;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(tlpMain);
			helpProvider.SetHelpDescription(this, "CalcsPane");
			helpProvider.SetHelpLink(this, "53746");
			helpProvider.SetHelpTitle(this, "");
			base.Name = "RoadBedCategoriesPropertiesForm";
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			gbVariants.ResumeLayout(false);
			gbVariants.PerformLayout();
			pnlVariants.ResumeLayout(false);
			pnlVariantsButtons.ResumeLayout(false);
			pnlVariantsButtons.PerformLayout();
			tlpConditions.ResumeLayout(false);
			tlpConditions.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Holds the variant list for the add dialog's uniqueness predicate, so OnAddVariantClick
		/// must set variants before the predicate can run.
		/// </summary>
		private sealed class VariantAddState
		{
			public IList<ComparsionVariant> variants;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool IsUniqueName(string name)
			{
				for(int i = 0; i < variants.Count; i++)
				{
					// string.Equals(string) is an exact, case-sensitive match, so "Route" and
					// "route" count as different names.
					if(variants[i].Name.Equals(name))
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Works like VariantAddState but skips the entry at index, the edited variant's own
		/// position, so the variant can keep its current name.
		/// </summary>
		private sealed class VariantEditState
		{
			public IList<ComparsionVariant> variants;
			public int index;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool IsUniqueExceptEdited(string name)
			{
				for(int i = 0; i < variants.Count; i++)
				{
					if(i != index && variants[i].Name.Equals(name))
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Set by combo changes and by adding, modifying or deleting a variant, and cleared in the
		/// constructor and through DoSetModified.
		/// </summary>
		private bool modified;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.Label lZone;
		private System.Windows.Forms.ComboBox cbZone;
		private System.Windows.Forms.Label lCategory;
		private System.Windows.Forms.ComboBox cbCategory;
		private System.Windows.Forms.Label lCompensations;
		private System.Windows.Forms.Label lBWayKind;
		private System.Windows.Forms.ComboBox cbBWayKind;
		private System.Windows.Forms.Label lWorkLength;
		private System.Windows.Forms.TextBox edtWorkLength;
		private System.Windows.Forms.TextBox edtBWay;
		private System.Windows.Forms.Label lPipPass;
		private System.Windows.Forms.TextBox edtPipPass;
		private System.Windows.Forms.Label lSideRoads;
		private System.Windows.Forms.TextBox edtSideRoads;
		private System.Windows.Forms.Label lCost;
		private System.Windows.Forms.TextBox edtCost;
		private System.Windows.Forms.GroupBox gbVariants;
		private System.Windows.Forms.Panel pnlVariants;
		private System.Windows.Forms.Panel pnlVariantsButtons;
		private System.Windows.Forms.Button btnDeleteVariant;
		private System.Windows.Forms.Button btnModifyVariant;
		private System.Windows.Forms.Button btnAddVariant;
		private System.Windows.Forms.ListView lvVariants;
		private System.Windows.Forms.ColumnHeader chVariant;
		private System.Windows.Forms.ColumnHeader chCost;
		private System.Windows.Forms.TableLayoutPanel tlpConditions;
		private System.Windows.Forms.TextBox edtUserWeight1;
		private System.Windows.Forms.Label lUserWeight1;
		private System.Windows.Forms.ComboBox cbComparsionType;
		private System.Windows.Forms.Label lComparsionType;
		private HelpTooltips.HelpProvider helpProvider;
		private System.Windows.Forms.Label lWorkLengthEx;
		private System.Windows.Forms.TextBox edtWorkLengthEx;
		private ClickableLabel lbCategory;
		private ClickableLabel lbZone;
		private ClickableLabel lbBWayKind;
		private ClickableLabel lbWorkLength;
		private ClickableLabel lbPipPass;
		private ClickableLabel lbWorkLengthEx;
		private ClickableLabel lbCost;
		private ClickableLabel lbZoneHelp;
		private ClickableLabel lbBWayKindHelp;
		private ClickableLabel lbComparsionTypeHelp;
		private ClickableLabel lbUserWeight1Help;
	}
}
