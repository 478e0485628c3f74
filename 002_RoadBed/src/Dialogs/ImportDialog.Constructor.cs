using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Exchange;
using App.Preferences;


namespace Dialogs {
	// The rest of ImportDialog (its first part is ImportDialog.cs): the constructor, which builds the form and
	// fills it from the preferences.
	internal partial class ImportDialog {

		/// <summary>
		/// The list holds the recent files that still exist (name, path, last change) and then one entry per
		/// format (name, description); the template panel holds one button per format with its "new" icon.
		/// A click on either goes through ApplyChoice.
		/// </summary>
		public ImportDialog() {
			InitializeComponent();
			// The designer's sample rows make way for the real entries.
			this.descriptionsListView.Items.Clear();
			foreach( KeyValuePair<string,string> entry in UserPreferences.Instance.RecentEntries ) {
				if ( File.Exists( entry.Value ) ) {
					ImportChoice choice = new ImportChoice();
					choice.payload = entry;
					choice.kind = EntryKind.RecentFile;
					ListViewItem item = new ListViewItem( new string[] { Path.GetFileNameWithoutExtension( entry.Value ), entry.Value, File.GetLastWriteTime( entry.Value ).ToString() }, 0 );
					item.Tag = choice;
					this.descriptionsListView.Items.Add( item );
				}
			}
			foreach( ExchangeFormat format in UserPreferences.Instance.Features ) {
				ImportChoice choice = new ImportChoice();
				choice.payload = format;
				choice.kind = EntryKind.Format;
				ListViewItem item = new ListViewItem( new string[] { format.Name, format.GetSolution().Description }, 1 );
				item.Tag = choice;
				this.descriptionsListView.Items.Add( item );

				Button button = new Button();
				button.AutoSize = true;
				button.Image = format.GetSolution().SolutionNewIcon;
				button.Text = format.Name;
				button.TextImageRelation = TextImageRelation.ImageAboveText;
				button.Tag = choice;
				button.Click += new EventHandler( TemplateButtonClick );
				this.templatePanel.Controls.Add( button );
			}
		}
	}
}
