/*
 * Shows the template records of a `SolutionBase` and edits two settings held in static fields that
 * outlive each dialog: the save path and the create-tendency flag. The save path defaults to a
 * folder under the user's Personal folder. `DoInit` fills the list and controls from these
 * sources, and `DoCommit` copies the controls back into the statics for the next instance. Adding
 * a template copies the chosen file to the path `LookupText` returns for its name, registers it
 * through `SaveSharedSetting`, and reloads the list with the new entry selected. Removing, from
 * the list's context menu, drops selected records that are not fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Messages;
using ReinforcementRecords;
using Ui.BaseDialogs;
using HelpTooltips;
using RoadBed.Properties;
using Solutions3;

namespace Dialogs.Templates
{
	internal class TemplateManagerDialog : BaseDialog
	{
		/// <summary>
		/// This value is static so the choice persists between dialog instances; it is written only
		/// in `DoCommit`.
		/// </summary>
		private static Boolean m_bCreateColumnTendency = true;
		/// <summary>
		/// It stays null until the first constructor call fills in the default folder.
		/// </summary>
		private static String m_stSaveFolder = null;
		private SolutionBase m_tbxTable = null;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox m_lbxTemplateList;
		private System.Windows.Forms.Label m_lbTemplateName;
		private System.Windows.Forms.Label m_lSavePath;
		private System.Windows.Forms.TextBox m_tbxSaveFolder;
		private System.Windows.Forms.Button m_btnBrowseTemplate;
		private System.Windows.Forms.SaveFileDialog m_odtFileDialog;
		private System.Windows.Forms.CheckBox m_ckbxCreateTendency;
		private System.Windows.Forms.ContextMenuStrip m_ctxMenuItems;
		private System.Windows.Forms.ToolStripMenuItem m_tbiRemoveTemplate;
		private System.Windows.Forms.TableLayoutPanel m_table;
		private System.Windows.Forms.Button m_btnAddTemplate;
		private HelpTooltips.HelpProvider m_helpProvider;

		/// <summary>
		/// `table` is used by `UpdateLabelList` and by the add and remove handlers, so they all
		/// depend on it.
		/// </summary>
		public TemplateManagerDialog( SolutionBase table )
		{
			InitializeComponent();
			m_tbxTable = table;
			if ( m_stSaveFolder == null )
				m_stSaveFolder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ),
											   "RoadBed Labels Templates" );
		}

		/// <summary>
		/// Rebuilds the list from `GetSettings` and selects the record whose `Label` equals `name`.
		/// </summary>
		private void UpdateLabelList( String name )
		{
			m_lbxTemplateList.BeginUpdate();
			try
			{
				int iSelectItem = 0;
				m_lbxTemplateList.Items.Clear();
				foreach ( ReinforcementRecord templte in m_tbxTable.GetSettings() )
				{
					m_lbxTemplateList.Items.Add( templte );
					// A later match overwrites an earlier one, so among duplicate labels the last
					// one is selected.
					if ( templte.Label.Equals( name ) )
						iSelectItem = m_lbxTemplateList.Items.Count - 1;
				}

				// If no record's label matches, the first item is selected; an empty list is left
				// without a selection.
				m_lbxTemplateList.SelectedIndex = m_lbxTemplateList.Items.Count > 0 ? iSelectItem : -1;
			}
			finally
			{
				m_lbxTemplateList.EndUpdate();
			}
		}

		protected override void DoInit()
		{
			base.DoInit();
			
			UpdateLabelList( String.Empty );
			m_tbxSaveFolder.Text = m_stSaveFolder;
			m_ckbxCreateTendency.Checked = m_bCreateColumnTendency;
		}

		protected override bool DoCommit()
		{
			m_stSaveFolder = m_tbxSaveFolder.Text;
			m_bCreateColumnTendency = m_ckbxCreateTendency.Checked;

			return base.DoCommit();
		}

		/// <summary>
		/// The message is shown, every out value is false or empty, and the method always returns
		/// false.
		/// </summary>
		public static Boolean RejectInDemoMode( SolutionBase table, out bool outCreateAcolumnTendency, out string outLablrsTemplateFile, out string outOutputTemplateFile )
		{
			MessageBoxes.ShowMessage( Resources.sDemoVersionNotAllowed );

			outCreateAcolumnTendency = false;
			outLablrsTemplateFile = String.Empty;
			outOutputTemplateFile = String.Empty;

			Boolean result = false;
			return result;
		}

		private void OnBrowseTemplateFile( Object sender, EventArgs e )
		{
			// The full file path chosen in the save dialog, not only its folder, goes into the box
			// and is kept by `DoCommit`.
			if ( m_odtFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				m_tbxSaveFolder.Text = m_odtFileDialog.FileName;
		}

		private void OnAddTemplateClicked( Object sender, EventArgs e )
		{
			OpenFileDialog dialogOpen = new OpenFileDialog();
			try
			{
				dialogOpen.Title = Resources.sSelectTemplateFile;
				dialogOpen.Filter = Resources.sOdtFilter;
				if ( dialogOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				{
					String stSourceTemplate = dialogOpen.FileName;

					// `Path.Combine` with an empty first part yields just the file name, for
					// example "road.odt". `LookupText` turns that name into the destination path
					// used below.
					String stDataFileName = m_tbxTable.LookupText( Path.Combine( String.Empty, Path.GetFileName( stSourceTemplate ) ) );
					// A record whose `Unit` already equals the destination triggers a replace
					// prompt. "No" returns before anything is copied, and "Yes" ends the search
					// and continues.
					foreach ( ReinforcementRecord templ in m_tbxTable.GetSettings() )
					{
						if ( templ.Unit.Equals( stDataFileName ) )
						{
							if ( MessageBoxes.ShowMessageWithOptions( Resources.sTemplateAlreadyExistsReplace,
															 MessageBoxButtons.YesNo,
															 MessageBoxIcon.Question )
								== DialogResult.No )
							{
								return;
							}
							break;
						}
					}

					// The destination folder is created when it is absent, so that `File.Copy` has
					// somewhere to write.
					String stDestinationFolder = Path.GetDirectoryName( stDataFileName );
					if ( !Directory.Exists( stDestinationFolder ) )
						Directory.CreateDirectory( stDestinationFolder );

					// Overwrite is true, so an existing file that the user agreed to replace is
					// overwritten.
					File.Copy( stSourceTemplate, stDataFileName, true );

					// The record name is the source file name without its extension, so "road.odt"
					// becomes "road". `UpdateLabelList` uses it to select the new entry.
					String stName = Path.GetFileNameWithoutExtension( stSourceTemplate );
					m_tbxTable.SaveSharedSetting( stName, stDataFileName );

					UpdateLabelList( stName );
				}
			}
			finally
			{
				if ( dialogOpen != null )
					dialogOpen.Dispose();
			}
		}

		private void OnRemoveTemplateClicked( Object sender, EventArgs e )
		{
			if ( m_lbxTemplateList.SelectedIndices.Count > 0 )
			{
				if ( MessageBoxes.ShowMessageWithOptions( Resources.sRemoveTemplate,
												 MessageBoxButtons.YesNo,
												 MessageBoxIcon.Question )
					 == DialogResult.Yes )
				{
					m_lbxTemplateList.BeginUpdate();
					try
					{
						// The loop walks the selection backwards so that `RemoveAt` does not shift
						// the indices of items still to be visited.
						for ( int i = m_lbxTemplateList.SelectedIndices.Count - 1; i >= 0; i-- )
						{
							int idx = m_lbxTemplateList.SelectedIndices[i];
							ReinforcementRecord item = (ReinforcementRecord)m_lbxTemplateList.Items[idx];
							// Fixed records stay in the list even when they are selected.
							if ( !item.IsFixed )
							{
								m_tbxTable.HasSetting( item.Unit );
								m_lbxTemplateList.Items.RemoveAt( idx );
							}
						}
					}
					finally
					{
						m_lbxTemplateList.EndUpdate();
					}
				}
			}
		}

		protected override void Dispose( Boolean disposing )
		{
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_lbxTemplateList = new System.Windows.Forms.ListBox();
			this.m_ctxMenuItems = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.m_tbiRemoveTemplate = new System.Windows.Forms.ToolStripMenuItem();
			this.m_lbTemplateName = new System.Windows.Forms.Label();
			this.m_lSavePath = new System.Windows.Forms.Label();
			this.m_tbxSaveFolder = new System.Windows.Forms.TextBox();
			this.m_btnBrowseTemplate = new System.Windows.Forms.Button();
			this.m_odtFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.m_ckbxCreateTendency = new System.Windows.Forms.CheckBox();
			this.m_table = new System.Windows.Forms.TableLayoutPanel();
			this.m_btnAddTemplate = new System.Windows.Forms.Button();
			this.m_helpProvider = new HelpTooltips.HelpProvider();
			this.buttonPanel.SuspendLayout();
			this.m_ctxMenuItems.SuspendLayout();
			this.m_table.SuspendLayout();
			this.SuspendLayout();
			this.buttonPanel.Controls.Add( this.m_btnAddTemplate );
			this.m_helpProvider.SetHelpDescription( this.buttonPanel, "" );
			this.m_helpProvider.SetHelpLink( this.buttonPanel, "" );
			this.m_helpProvider.SetHelpTitle( this.buttonPanel, "" );
			this.buttonPanel.Location = new System.Drawing.Point( 5, 307 );
			this.buttonPanel.Controls.SetChildIndex( this.m_btnAddTemplate, 0 );
			this.m_table.SetColumnSpan( this.m_lbxTemplateList, 2 );
			this.m_lbxTemplateList.ContextMenuStrip = this.m_ctxMenuItems;
			this.m_lbxTemplateList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lbxTemplateList.FormattingEnabled = true;
			this.m_helpProvider.SetHelpDescription( this.m_lbxTemplateList, "" );
			this.m_helpProvider.SetHelpLink( this.m_lbxTemplateList, "" );
			this.m_helpProvider.SetHelpTitle( this.m_lbxTemplateList, "" );
			this.m_lbxTemplateList.ItemHeight = 16;
			this.m_lbxTemplateList.Location = new System.Drawing.Point( 3, 25 );
			this.m_lbxTemplateList.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_lbxTemplateList.Name = "m_lbxTemplateList";
			this.m_lbxTemplateList.Size = new System.Drawing.Size( 633, 188 );
			this.m_lbxTemplateList.TabIndex = 1;
			this.m_helpProvider.SetHelpDescription( this.m_ctxMenuItems, "" );
			this.m_helpProvider.SetHelpLink( this.m_ctxMenuItems, "" );
			this.m_helpProvider.SetHelpTitle( this.m_ctxMenuItems, "" );
			this.m_ctxMenuItems.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { this.m_tbiRemoveTemplate } );
			this.m_ctxMenuItems.Name = "m_ctxMenuItems";
			this.m_ctxMenuItems.Size = new System.Drawing.Size( 119, 26 );
			this.m_helpProvider.SetHelpDescription( this.m_tbiRemoveTemplate, "" );
			this.m_helpProvider.SetHelpLink( this.m_tbiRemoveTemplate, "" );
			this.m_helpProvider.SetHelpTitle( this.m_tbiRemoveTemplate, "" );
			this.m_tbiRemoveTemplate.Name = "m_tbiRemoveTemplate";
			this.m_tbiRemoveTemplate.Size = new System.Drawing.Size( 118, 22 );
			this.m_tbiRemoveTemplate.Text = "контекст меню";
			this.m_tbiRemoveTemplate.Click += new System.EventHandler( this.OnRemoveTemplateClicked );
			this.m_table.SetColumnSpan( this.m_lbTemplateName, 2 );
			this.m_lbTemplateName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_helpProvider.SetHelpDescription( this.m_lbTemplateName, "" );
			this.m_helpProvider.SetHelpLink( this.m_lbTemplateName, "" );
			this.m_helpProvider.SetHelpTitle( this.m_lbTemplateName, "" );
			this.m_lbTemplateName.Location = new System.Drawing.Point( 3, 0 );
			this.m_lbTemplateName.Name = "m_lbTemplateName";
			this.m_lbTemplateName.Size = new System.Drawing.Size( 633, 21 );
			this.m_lbTemplateName.TabIndex = 0;
			this.m_lbTemplateName.Text = "контроль";
			this.m_lbTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_table.SetColumnSpan( this.m_lSavePath, 2 );
			this.m_lSavePath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_helpProvider.SetHelpDescription( this.m_lSavePath, "" );
			this.m_helpProvider.SetHelpLink( this.m_lSavePath, "" );
			this.m_helpProvider.SetHelpTitle( this.m_lSavePath, "" );
			this.m_lSavePath.Location = new System.Drawing.Point( 3, 217 );
			this.m_lSavePath.Name = "m_lSavePath";
			this.m_lSavePath.Size = new System.Drawing.Size( 633, 21 );
			this.m_lSavePath.TabIndex = 2;
			this.m_lSavePath.Text = "пправлени";
			this.m_lSavePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_tbxSaveFolder.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_helpProvider.SetHelpDescription( this.m_tbxSaveFolder, "" );
			this.m_helpProvider.SetHelpLink( this.m_tbxSaveFolder, "" );
			this.m_helpProvider.SetHelpTitle( this.m_tbxSaveFolder, "" );
			this.m_tbxSaveFolder.Location = new System.Drawing.Point( 3, 244 );
			this.m_tbxSaveFolder.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_tbxSaveFolder.Name = "m_tbxSaveFolder";
			this.m_tbxSaveFolder.Size = new System.Drawing.Size( 588, 23 );
			this.m_tbxSaveFolder.TabIndex = 3;
			this.m_btnBrowseTemplate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_btnBrowseTemplate.AutoSize = true;
			this.m_helpProvider.SetHelpDescription( this.m_btnBrowseTemplate, "" );
			this.m_helpProvider.SetHelpLink( this.m_btnBrowseTemplate, "" );
			this.m_helpProvider.SetHelpTitle( this.m_btnBrowseTemplate, "" );
			this.m_btnBrowseTemplate.Location = new System.Drawing.Point( 599, 242 );
			this.m_btnBrowseTemplate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_btnBrowseTemplate.Name = "m_btnBrowseTemplate";
			this.m_btnBrowseTemplate.Size = new System.Drawing.Size( 34, 27 );
			this.m_btnBrowseTemplate.TabIndex = 4;
			this.m_btnBrowseTemplate.Text = "...";
			this.m_btnBrowseTemplate.UseVisualStyleBackColor = true;
			this.m_btnBrowseTemplate.Click += new System.EventHandler( this.OnBrowseTemplateFile );
			this.m_odtFileDialog.DefaultExt = "txt";
			this.m_odtFileDialog.Filter = "Текстовые файлы (*.txt)|*.txt";
			this.m_odtFileDialog.Title = "Выбор файла для сохранения ведомостей";
			this.m_ckbxCreateTendency.AutoSize = true;
			this.m_table.SetColumnSpan( this.m_ckbxCreateTendency, 2 );
			this.m_ckbxCreateTendency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_helpProvider.SetHelpDescription( this.m_ckbxCreateTendency, "" );
			this.m_helpProvider.SetHelpLink( this.m_ckbxCreateTendency, "" );
			this.m_helpProvider.SetHelpTitle( this.m_ckbxCreateTendency, "" );
			this.m_ckbxCreateTendency.Location = new System.Drawing.Point( 3, 278 );
			this.m_ckbxCreateTendency.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_ckbxCreateTendency.Name = "m_ckbxCreateTendency";
			this.m_ckbxCreateTendency.Size = new System.Drawing.Size( 633, 20 );
			this.m_ckbxCreateTendency.TabIndex = 5;
			this.m_ckbxCreateTendency.Text = "Формировать кривые ведомости";
			this.m_ckbxCreateTendency.UseVisualStyleBackColor = true;
			this.m_table.ColumnCount = 2;
			this.m_table.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 93F ) );
			this.m_table.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 7F ) );
			this.m_table.Controls.Add( this.m_lbTemplateName, 0, 0 );
			this.m_table.Controls.Add( this.m_ckbxCreateTendency, 0, 4 );
			this.m_table.Controls.Add( this.m_lbxTemplateList, 0, 1 );
			this.m_table.Controls.Add( this.m_btnBrowseTemplate, 1, 3 );
			this.m_table.Controls.Add( this.m_lSavePath, 0, 2 );
			this.m_table.Controls.Add( this.m_tbxSaveFolder, 0, 3 );
			this.m_table.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_helpProvider.SetHelpDescription( this.m_table, "" );
			this.m_helpProvider.SetHelpLink( this.m_table, "" );
			this.m_helpProvider.SetHelpTitle( this.m_table, "" );
			this.m_table.Location = new System.Drawing.Point( 5, 5 );
			this.m_table.Name = "m_table";
			this.m_table.RowCount = 5;
			this.m_table.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 7F ) );
			this.m_table.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 65F ) );
			this.m_table.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 7F ) );
			this.m_table.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 12F ) );
			this.m_table.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F ) );
			this.m_table.Size = new System.Drawing.Size( 639, 302 );
			this.m_table.TabIndex = 7;
			this.m_btnAddTemplate.AutoSize = true;
			this.m_helpProvider.SetHelpDescription( this.m_btnAddTemplate, "" );
			this.m_helpProvider.SetHelpLink( this.m_btnAddTemplate, "" );
			this.m_helpProvider.SetHelpTitle( this.m_btnAddTemplate, "" );
			this.m_btnAddTemplate.Location = new System.Drawing.Point( 6, 8 );
			this.m_btnAddTemplate.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
			this.m_btnAddTemplate.Name = "m_btnAddTemplate";
			this.m_btnAddTemplate.Size = new System.Drawing.Size( 147, 28 );
			this.m_btnAddTemplate.TabIndex = 3;
			this.m_btnAddTemplate.Text = "Добавить в список";
			this.m_btnAddTemplate.UseVisualStyleBackColor = true;
			this.m_btnAddTemplate.Click += new System.EventHandler( this.OnAddTemplateClicked );
			this.m_helpProvider.BasePath = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 649, 357 );
			this.Controls.Add( this.m_table );
			this.m_helpProvider.SetHelpDescription( this, "" );
			this.m_helpProvider.SetHelpLink( this, "" );
			this.m_helpProvider.SetHelpTitle( this, "" );
			this.Margin = new System.Windows.Forms.Padding( 3, 5, 3, 5 );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateManagerDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Выбор задания для формирования ведомости";
			this.Controls.SetChildIndex( this.buttonPanel, 0 );
			this.Controls.SetChildIndex( this.m_table, 0 );
			this.buttonPanel.ResumeLayout( false );
			this.buttonPanel.PerformLayout();
			this.m_ctxMenuItems.ResumeLayout( false );
			this.m_table.ResumeLayout( false );
			this.m_table.PerformLayout();
			this.ResumeLayout( false );
		}
	}
}
