/*
 * A modal start dialog lets the user pick what to work on: open a file, import one through an
 * exchange format, or choose an entry from the tiled list or a template button. On success, each
 * path writes its result into the shared UserPreferences singleton, either as a solution name or
 * as a new document, and then sets DialogResult to OK, which closes the form. List items and
 * template buttons carry an ImportChoice in their Tag, and ApplyChoice acts on its kind.
 * Recent-file entries can also be deleted through the list's context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using fk;
using Exchange;
using Documents;
using App.Preferences;
using Localization;



namespace Dialogs {
	internal partial class ImportDialog : Form {

		// <Methods>
		public static bool PromptImport() {
			// The using block disposes the form after ShowDialog returns. The result is true only
			// if a handler set DialogResult to OK.
			using( ImportDialog dialog = new ImportDialog() ) {
				return dialog.ShowDialog() == DialogResult.OK;
			}
		}
		
		
		void OpenSolutionLinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			using( OpenFileDialog dialog = new OpenFileDialog() ) {
				// Only the chosen path is stored here. Setting DialogResult then closes the modal
				// form.
				dialog.Filter = UserPreferences.Instance.ConfigKey;
				if ( dialog.ShowDialog() == DialogResult.OK ) {
					UserPreferences.Instance.SetSolutionName( dialog.FileName );
					this.DialogResult = DialogResult.OK;
				}
			}
		}
		

		void LoadCompositionLinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			using( OpenFileDialog dialog = new OpenFileDialog() ) {
				dialog.Filter = UserPreferences.Instance.ConfigKey;
				if ( dialog.ShowDialog() == DialogResult.OK ) {
					UserPreferences.Instance.SetSolutionName( dialog.FileName );
					this.DialogResult = DialogResult.OK;
				}
			}
		}


		void LoadConstructionSetLinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			// formats gets one entry for each description/pattern pair in each filter, so its
			// position matches the dialog's 1-based FilterIndex. For example, filters "A|*.a" and
			// "B|*.b|C|*.c" give [A, B, B], and FilterIndex 3 maps to formats[2], the second
			// format.
			List<ExchangeFormat> formats = new List<ExchangeFormat>();
			StringBuilder filter = new StringBuilder();
			foreach( ExchangeFormat format in UserPreferences.Instance.Features ) {
				if ( format.CanImport ) {
					string[] parts = format.ImportFilter.Split('|');
					for( int i = 0; i < parts.Length / 2; i++ ) {
						formats.Add( format );
					}
					if ( filter.Length > 0 ) filter.Append('|');
					filter.Append( format.ImportFilter );
				}
			}
			
			using( OpenFileDialog dialog = new OpenFileDialog() ) {
				dialog.Filter = filter.ToString();
				if ( dialog.ShowDialog() == DialogResult.OK ) {
					ExchangeFormat selected = formats[dialog.FilterIndex - 1];
					CalculationDocument document = selected.CreateDocument();
					// The old solution is cleared only after the import succeeds. If
					// ImportDocument throws, preferences stay unchanged and the dialog stays open.
					try {
						selected.ImportDocument( dialog.FileName, document );
						UserPreferences.Instance.ClearSolution();
						UserPreferences.Instance.Solution = document;
						this.DialogResult = DialogResult.OK;
					} catch {
						document = null;
					}
				}
			}
		}


		/// <summary>
		/// The menu opens only if at least one selected item is a recent-file entry. An empty
		/// selection, or one holding only other kinds, cancels it.
		/// </summary>
		void DescriptionContextMenuOpening( object sender, System.ComponentModel.CancelEventArgs e ) {
			if ( this.descriptionsListView.SelectedIndices.Count > 0 ) {
				for( int i = 0; i < this.descriptionsListView.SelectedItems.Count; i++ ) {
					ImportChoice choice = (ImportChoice)this.descriptionsListView.SelectedItems[i].Tag;
					if ( choice.kind == EntryKind.RecentFile ) {
						return;
					}
				}
			}
			e.Cancel = true;
		}


		void DeleteMenuItemClick( object sender, EventArgs e ) {
			// Delete selected descriptions
			
			if ( this.descriptionsListView.SelectedIndices.Count > 0 ) {
				this.descriptionsListView.BeginUpdate();
				try {
					// Going backwards keeps the indices still to be visited valid after RemoveAt.
					// Entries that are not recent files are left in place.
					for( int i = this.descriptionsListView.SelectedIndices.Count - 1; i >= 0; i-- ) {
						int index = this.descriptionsListView.SelectedIndices[i];
						ImportChoice choice = (ImportChoice)this.descriptionsListView.Items[index].Tag;
						if ( choice.kind == EntryKind.RecentFile ) {
							this.descriptionsListView.Items.RemoveAt( index );
							// For a recent-file entry, the payload pair's Value is the path handed
							// to preferences.
							KeyValuePair<string,string> entry = (KeyValuePair<string,string>)choice.payload;
							UserPreferences.Instance.RemoveRecentEntry( entry.Value );
						}
					}
				} finally {
					this.descriptionsListView.EndUpdate();
				}
			}
		}


		void DescriptionsListViewMouseDoubleClick( object sender, MouseEventArgs e ) {
			if ( this.descriptionsListView.SelectedItems.Count > 0 ) {
				ApplyChoice( (ImportChoice)this.descriptionsListView.SelectedItems[ 0 ].Tag );
			}
		}


		void DescriptionsListViewMouseClick( object sender, MouseEventArgs e ) {
			// Only the left button applies a choice, so a right click that opens the context menu
			// does not also select an entry.
			if ( this.descriptionsListView.SelectedItems.Count > 0 && e.Button == MouseButtons.Left ) {
				ApplyChoice( (ImportChoice)this.descriptionsListView.SelectedItems[ 0 ].Tag );
			}
		}
		
		
		/// <summary>
		/// A recent file stores its path, and a format creates a new document that replaces the
		/// current solution. Any other kind does nothing and leaves the dialog open.
		/// </summary>
		void ApplyChoice( ImportChoice choice ) {
			switch( choice.kind ) {
				case EntryKind.RecentFile:
					UserPreferences.Instance.SetSolutionName( ((KeyValuePair<string,string>)choice.payload).Value );
					this.DialogResult = DialogResult.OK;
					break;
				case EntryKind.Format:
					CalculationDocument document = ((ExchangeFormat)choice.payload).CreateDocument();
					UserPreferences.Instance.ClearSolution();
					UserPreferences.Instance.Solution = document;
					this.DialogResult = DialogResult.OK;
					break;
			}
		}
		
		
		void TemplateButtonClick( object sender, EventArgs e ) {
			// The sender's Tag must hold an ImportChoice, or the unboxing cast throws.
			Control control = (Control)sender;
			ApplyChoice( (ImportChoice)control.Tag );
		}
		

		
		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The docked order is logo at the top, template panel below it, button panel at the
		/// bottom, and the group box filling the rest. Layout is suspended until every property is
		/// set.
		/// </summary>
		void InitializeComponent() {
			this.components = new System.ComponentModel.Container(); var resources = new System.ComponentModel.ComponentResourceManager( typeof(ImportDialog) ); var listViewGroup1 = new ListViewGroup( ResourceLookup.GetString(879918), HorizontalAlignment.Left ); var listViewGroup2 = new ListViewGroup( ResourceLookup.GetString(879948), HorizontalAlignment.Left ); var listViewItem1 = new ListViewItem( new ListViewItem.ListViewSubItem[] { new ListViewItem.ListViewSubItem( null, ResourceLookup.GetString(880004), System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font( ResourceLookup.GetString(880056), 10F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)( 204 ))) ), new ListViewItem.ListViewSubItem( null, ResourceLookup.GetString(880072), System.Drawing.SystemColors.WindowFrame, System.Drawing.SystemColors.Window, new System.Drawing.Font( ResourceLookup.GetString(880138), 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204 ))) ) }, 0 ) ; var listViewItem2 = new ListViewItem( new ListViewItem.ListViewSubItem[] { new ListViewItem.ListViewSubItem( null, ResourceLookup.GetString(880154), System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font( ResourceLookup.GetString(880200), 9.75F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)( 204 ))) ), new ListViewItem.ListViewSubItem( null, ResourceLookup.GetString(880216), System.Drawing.SystemColors.ScrollBar, System.Drawing.SystemColors.Window, new System.Drawing.Font( ResourceLookup.GetString(880300), 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204 ))) ) }, 0 ) ; var listViewItem3 = new ListViewItem( new string[] { ResourceLookup.GetString(880316), ResourceLookup.GetString(880340)}, 1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font( ResourceLookup.GetString(880394), 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204 ))) ) ;
			imageList = new System.Windows.Forms.ImageList(this.components);
			logoPictureBox = new System.Windows.Forms.PictureBox();
			panel = new System.Windows.Forms.Panel();
			loadConstructionSetLinkLabel = new System.Windows.Forms.LinkLabel();
			loadCompositionLinkLabel = new System.Windows.Forms.LinkLabel();
			descriptionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			templatePanel = new System.Windows.Forms.FlowLayoutPanel();
			groupBox = new System.Windows.Forms.GroupBox();
			descriptionsListView = new fk.CheckableListView();
			nameColumn = new System.Windows.Forms.ColumnHeader();
			descriptionColumn = new System.Windows.Forms.ColumnHeader();
			modifiedColumn = new System.Windows.Forms.ColumnHeader();
			helpProvider = new HelpTooltips.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			panel.SuspendLayout();
			descriptionContextMenu.SuspendLayout();
			groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( ResourceLookup.GetString(880410) )));
			imageList.TransparentColor = System.Drawing.Color.Transparent;
			imageList.Images.SetKeyName(0, ResourceLookup.GetString(880458));
			imageList.Images.SetKeyName(1, ResourceLookup.GetString(880486));
			// 
			// logoPictureBox
			// 
			logoPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
			helpProvider.SetHelpDescription( logoPictureBox, "" );
			helpProvider.SetHelpLink( logoPictureBox, "" );
			helpProvider.SetHelpTitle( logoPictureBox, "" );
			logoPictureBox.Image = RoadBed.Properties.Resources.roadbed_header;
			logoPictureBox.Location = new System.Drawing.Point(0, 0);
			logoPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			logoPictureBox.Name = ResourceLookup.GetString(880516);
			logoPictureBox.Size = new System.Drawing.Size(645, 90);
			logoPictureBox.TabIndex = 0;
			logoPictureBox.TabStop = false;
			// 
			// panel1
			// 
			panel.Controls.Add(this.loadConstructionSetLinkLabel);
			panel.Controls.Add(this.loadCompositionLinkLabel);
			panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			helpProvider.SetHelpDescription( panel, "" );
			helpProvider.SetHelpLink( panel, "" );
			helpProvider.SetHelpTitle( panel, "" );
			panel.Location = new System.Drawing.Point(0, 485);
			panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			panel.Name = ResourceLookup.GetString(880542);
			panel.Size = new System.Drawing.Size(645, 57);
			panel.TabIndex = 2;
			// 
			// loadConstructionSetLinkLabel
			// 
			loadConstructionSetLinkLabel.AutoSize = true;
			helpProvider.SetHelpDescription( loadConstructionSetLinkLabel, ResourceLookup.GetString(880558));
			helpProvider.SetHelpLink( loadConstructionSetLinkLabel, "" );
			helpProvider.SetHelpTitle( loadConstructionSetLinkLabel, ResourceLookup.GetString(880656) );
			loadConstructionSetLinkLabel.Location = new System.Drawing.Point(12, 30);
			loadConstructionSetLinkLabel.Name = ResourceLookup.GetString(880700);
			loadConstructionSetLinkLabel.Size = new System.Drawing.Size(154, 16);
			loadConstructionSetLinkLabel.TabIndex = 4;
			loadConstructionSetLinkLabel.TabStop = true;
			loadConstructionSetLinkLabel.Text = ResourceLookup.GetString(880724);
			this.loadConstructionSetLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( LoadConstructionSetLinkClicked );
			// 
			// loadCompositionLinkLabel
			// 
			loadCompositionLinkLabel.AutoSize = true;
			helpProvider.SetHelpDescription( loadCompositionLinkLabel, ResourceLookup.GetString(880774));
			helpProvider.SetHelpLink( loadCompositionLinkLabel, "" );
			helpProvider.SetHelpTitle( loadCompositionLinkLabel, ResourceLookup.GetString(880820) );
			loadCompositionLinkLabel.Location = new System.Drawing.Point(12, 4);
			loadCompositionLinkLabel.Name = ResourceLookup.GetString(880852);
			loadCompositionLinkLabel.Size = new System.Drawing.Size(156, 16);
			loadCompositionLinkLabel.TabIndex = 0;
			loadCompositionLinkLabel.TabStop = true;
			loadCompositionLinkLabel.Text = ResourceLookup.GetString(880876);
			this.loadCompositionLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( LoadCompositionLinkClicked );
			// 
			// descriptionContextMenu
			// 
			helpProvider.SetHelpDescription( descriptionContextMenu, "" );
			helpProvider.SetHelpLink( descriptionContextMenu, "" );
			helpProvider.SetHelpTitle( descriptionContextMenu, "" );
			descriptionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.deleteMenuItem});
			descriptionContextMenu.Name = ResourceLookup.GetString(880928);
			descriptionContextMenu.Size = new System.Drawing.Size(119, 26);
			this.descriptionContextMenu.Opening += new System.ComponentModel.CancelEventHandler( DescriptionContextMenuOpening );
			// 
			// deleteMenuItem
			// 
			helpProvider.SetHelpDescription( deleteMenuItem, "" );
			helpProvider.SetHelpLink( deleteMenuItem, "" );
			helpProvider.SetHelpTitle( deleteMenuItem, "" );
			deleteMenuItem.Name = ResourceLookup.GetString(880966);
			deleteMenuItem.Size = new System.Drawing.Size(118, 22);
			deleteMenuItem.Text = ResourceLookup.GetString(880988);
			this.deleteMenuItem.Click += new EventHandler( DeleteMenuItemClick );
			// 
			// templatePanel
			// 
			templatePanel.AutoScroll = true;
			templatePanel.AutoSize = true;
			templatePanel.Dock = System.Windows.Forms.DockStyle.Top;
			helpProvider.SetHelpDescription( templatePanel, "" );
			helpProvider.SetHelpLink( templatePanel, "" );
			helpProvider.SetHelpTitle( templatePanel, "" );
			templatePanel.Location = new System.Drawing.Point(0, 90);
			templatePanel.MinimumSize = new System.Drawing.Size(50, 50);
			templatePanel.Name = ResourceLookup.GetString(881006);
			templatePanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 20);
			templatePanel.Size = new System.Drawing.Size(645, 50);
			templatePanel.TabIndex = 4;
			templatePanel.WrapContents = false;
			// 
			// groupBox1
			// 
			groupBox.Controls.Add(this.descriptionsListView);
			groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription( groupBox, "" );
			helpProvider.SetHelpLink( groupBox, "" );
			helpProvider.SetHelpTitle( groupBox, "" );
			groupBox.Location = new System.Drawing.Point(0, 140);
			groupBox.Name = ResourceLookup.GetString(881040);
			groupBox.Size = new System.Drawing.Size(645, 345);
			groupBox.TabIndex = 5;
			groupBox.TabStop = false;
			groupBox.Text = ResourceLookup.GetString(881062);
			// 
			// descriptionsListView
			// 
			descriptionsListView.BackColor = System.Drawing.SystemColors.Control;
			descriptionsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			descriptionsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumn,
			this.descriptionColumn,
			this.modifiedColumn});
			descriptionsListView.ContextMenuStrip = this.descriptionContextMenu;
			descriptionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
			descriptionsListView.Font = new System.Drawing.Font(ResourceLookup.GetString(881100), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			descriptionsListView.FullRowSelect = true;
			listViewGroup1.Header = ResourceLookup.GetString(881116);
			listViewGroup1.Name = ResourceLookup.GetString(881146);
			listViewGroup2.Header = ResourceLookup.GetString(881178);
			listViewGroup2.Name = ResourceLookup.GetString(881234);
			descriptionsListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
			listViewGroup1,
			listViewGroup2});
			helpProvider.SetHelpDescription( descriptionsListView, ResourceLookup.GetString(881266));
			helpProvider.SetHelpLink( descriptionsListView, "" );
			helpProvider.SetHelpTitle( descriptionsListView, ResourceLookup.GetString(881400) );
			descriptionsListView.HideSelection = false;
			descriptionsListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			listViewItem1,
			listViewItem2,
			listViewItem3});
			descriptionsListView.LargeImageList = this.imageList;
			descriptionsListView.Location = new System.Drawing.Point(3, 19);
			descriptionsListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			descriptionsListView.MultiSelect = false;
			descriptionsListView.Name = ResourceLookup.GetString(881418);
			descriptionsListView.ShowGroups = false;
			descriptionsListView.Size = new System.Drawing.Size(639, 323);
			descriptionsListView.TabIndex = 3;
			descriptionsListView.TileSize = new System.Drawing.Size(622, 48);
			descriptionsListView.UseCompatibleStateImageBehavior = false;
			descriptionsListView.View = System.Windows.Forms.View.Tile;
			this.descriptionsListView.MouseClick += new MouseEventHandler( DescriptionsListViewMouseClick );
			helpProvider.BasePath = "";
			// 
			// loadDescriptionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 542);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.templatePanel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.panel);
			this.Font = new System.Drawing.Font(ResourceLookup.GetString(881436), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			helpProvider.SetHelpDescription( this, "" );
			helpProvider.SetHelpLink( this, "" );
			helpProvider.SetHelpTitle( this, "" );
			this.Icon = ((System.Drawing.Icon)(resources.GetObject( ResourceLookup.GetString(881452) )));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceLookup.GetString(881476);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = ResourceLookup.GetString(881502);
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			panel.ResumeLayout(false);
			panel.PerformLayout();
			descriptionContextMenu.ResumeLayout(false);
			groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
#region Data

		/// <summary>
		/// This container owns the image list and the context menu, and Dispose releases them
		/// through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.LinkLabel loadCompositionLinkLabel;
		private System.Windows.Forms.LinkLabel loadConstructionSetLinkLabel;
		private System.Windows.Forms.ContextMenuStrip descriptionContextMenu;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private HelpTooltips.HelpProvider helpProvider;
		private CheckableListView descriptionsListView;
		private System.Windows.Forms.ColumnHeader nameColumn;
		private System.Windows.Forms.ColumnHeader descriptionColumn;
		private System.Windows.Forms.ColumnHeader modifiedColumn;
		private System.Windows.Forms.FlowLayoutPanel templatePanel;
		private System.Windows.Forms.GroupBox groupBox;
		
		/// <summary>
		/// The payload type depends on kind: a KeyValuePair&lt;string,string&gt; for RecentFile and
		/// an ExchangeFormat for Format, matching the casts in ApplyChoice.
		/// </summary>
		struct ImportChoice {
			public Object payload;
			public EntryKind kind;
		}
#endregion Data
		
	}
}
