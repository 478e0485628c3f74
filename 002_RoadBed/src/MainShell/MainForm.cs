/*
 * Hosts one document editor inside a main window and rebuilds that editor whenever the document or
 * the window's maximized state changes. The new, open, import and recent-file handlers follow the
 * same path: they offer to save a modified editor, replace the solution held in
 * UserPreferences.Instance, and pick a maximized or normal layout from the solution's
 * AllowMaximize flag and the window state. They then call LoadView and clear the Modified flag.
 * WndProc calls LoadView on maximize and restore commands. A nested view factory, installed as
 * UTIViewFactory.System, supports only delayed jobs, which a worker thread hands to the form's
 * thread or the thread pool; closing the form disposes it and stops the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Preferences;
using Bootstrap;
using Dialogs.IdleTimeout;
using Editors3;
using Exchange;
using Localization;
using Messages;
using RoadBed.Dialogs;
using RoadBed.Properties;
using Elvora.UTI;
using DialogResult = System.Windows.Forms.DialogResult;

namespace MainShell
{
	/// <summary>
	/// The editor panel holds one editor after each LoadView, which clears the panel before adding
	/// the new one; GetEditor reads it back as the panel's first control.
	/// </summary>
	internal class MainForm : Form
	{
		/// <summary>
		/// These constants match the literals tested in WndProc: 0x112 is 274, 0xF030 is 61488,
		/// 0xF120 is 61728 and 0xA3 is 163.
		/// </summary>
		public const int WmSysCommand = 0x112;
		public const int ScMinimize = unchecked((int) 0xF020);
		public const int ScMaximize = unchecked((int) 0xF030);
		public const int ScRestore = unchecked((int) 0xF120);
		public const int WmNcLButtonDblClk = 0xA3;
		/// <summary>
		/// True while the current editor is built for the maximized layout. LoadView sets it after
		/// a successful rebuild, and WndProc checks it so a maximize or restore command rebuilds
		/// only when the layout actually changes. The constructor sets it to true and then calls
		/// LoadView(false), which leaves it false.
		/// </summary>
		private bool maximizedView;
		private Dictionary<string, StoredFrameEditor> editors;
		private IContainer components;
		private Panel editorPanel;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem newMenuItem;
		private ToolStripMenuItem openMenuItem;
		internal ToolStripMenuItem saveMenuItem;
		private ToolStripSeparator fileSeparator1;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem aboutMenuItem;
		private MenuStrip mainMenuStrip;
		private ToolStripMenuItem saveAsMenuItem;
		private ToolStripMenuItem importMenuItem;
		private ToolStripSeparator fileSeparator2;
		private ToolStripSeparator helpSeparator3;
		private ToolStripMenuItem recentMenuItem;
		private ToolStripSeparator helpSeparator2;
		private ToolStripMenuItem firstLinkMenuItem;
		private ToolStripMenuItem secondLinkMenuItem;
		private ToolStripMenuItem dataFolderMenuItem;
		private ToolStripSeparator helpSeparator1;

		/// <summary>
		/// Returns null when the panel is empty or its first control is not a StoredFrameEditor, so
		/// every caller checks for null before touching Modified.
		/// </summary>
		private StoredFrameEditor GetEditor()
		{
			return editorPanel.Controls.Count > 0 ? editorPanel.Controls[0] as StoredFrameEditor : null;
		}

		/// <summary>
		/// Closing asks to save only when an editor exists and is modified. Yes cancels the close
		/// if SaveDocument reports failure, Cancel always cancels, and No lets the window close
		/// with unsaved changes. When ResourceLookup.ltx returns true, the base handler is not
		/// called and nothing is asked.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (ResourceLookup.ltx(3848)) { }
			else
			{
				base.OnClosing(e);

				var strf = GetEditor();
				if (strf != null && strf.Modified)
				{
					var result = MessageBoxes.ShowMessageWithOptions(Resources.sQuestionDataSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						e.Cancel = !SaveDocument(UserPreferences.Instance.CurrentName);
					}
					else if (result == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// Disposes the installed view factory so its delayed-job worker leaves its loop; the cast
		/// expects UTIViewFactory.System to still hold the adapter the constructor installed.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			((ViewFactoryAdapter) UTIViewFactory.System).Dispose();
		}

		protected override void WndProc(ref Message m)
		{
			if (ResourceLookup.ltx(3852)) { }
			else
			{
				// A maximize command rebuilds the editor in maximized layout, and a restore
				// command rebuilds it in normal layout unless the window is minimized. Both still
				// reach base.WndProc below, so the window also changes state.
				if (m.Msg == 274)
				{
					if (m.WParam == new IntPtr(61488) && !maximizedView)
					{
						LoadView(true);
					}
					if (m.WParam == new IntPtr(61728) && maximizedView && WindowState != FormWindowState.Minimized)
					{
						LoadView(false);
					}
				}
				// Answering the non-client double-click with a zero result and not passing it on
				// means a title-bar double-click does not maximize or restore the window. Layout
				// changes then come only through the system commands handled above.
				if (m.Msg == 163)
				{
					m.Result = IntPtr.Zero;
				}
				else
				{
					base.WndProc(ref m);
				}
			}
		}

		/// <summary>
		/// Order matters: InitializeComponent must create editorPanel before LoadView fills it, and
		/// the view factory is installed last, after the first editor exists.
		/// </summary>
		public MainForm()
		{
			TypeInitializer.Trigger();
			maximizedView = true;
			editors = new Dictionary<string, StoredFrameEditor>();
			components = null;
			InitializeComponent();
			DoubleBuffered = true;
			LoadView(false);
			MaximizeBox = ((UserPreferences.Instance.Solution.AllowMaximize));
			Elvora.UTI.UTIViewFactory.System = new ViewFactoryAdapter(this);
		}

		/// <summary>
		/// Rebuilds the editor from UserPreferences.Instance.Solution. If the current editor
		/// refuses CommitStoredFrames, it returns false and leaves the old editor and maximizedView
		/// untouched. Otherwise the old editor's Modified flag is copied onto the new one, so
		/// callers that switch to a different document reset Modified to false afterward.
		/// </summary>
		public bool LoadView(bool maximized)
		{
			bool modified = false;
			var strf = GetEditor();
			if (strf != null)
			{
				if (!strf.CommitStoredFrames())
				{
					return false;
				}
				modified = (strf.Modified);
			}
			var app = UserPreferences.Instance.Solution;
			// The title shows the solution's description and the current file name without its
			// extension; a CurrentName ending in road1.rb gives road1, and an empty name falls
			// back to sDefaultFileName.
			string file = Path.GetFileNameWithoutExtension(UserPreferences.Instance.CurrentName);
			if (string.IsNullOrEmpty(file))
			{
				file = Resources.sDefaultFileName;
			}
			this.Text = (string.Format(Resources.sMainFormFileTitle, app.GetSolution().Description, file));
			this.SuspendLayout();
			// The solution is frozen while its editor is swapped and unfrozen in the finally
			// block. A failure while creating or docking the new editor therefore still re-enables
			// and shows the panel and resumes layout.
			app.Freeze();
			try
			{
				editorPanel.Enabled = (false);
				// The new editor is created before the old controls are disposed; if CreateEditor
				// throws, the finally block still runs and the old editor stays in the panel.
				strf = app.CreateEditor(maximized);
				editorPanel.Visible = (false);
				// Old controls are disposed from the last index down and the collection cleared
				// afterward, because disposing a control removes it from its parent's collection.
				for (int i = editorPanel.Controls.Count - 1; i >= 0; i--)
				{
					var ctrl = editorPanel.Controls[i];
					ctrl.Dispose();
				}
				editorPanel.Controls.Clear();
				strf.Dock = (DockStyle.Fill);
				strf.Modified = (modified);
				strf.Show();
				editorPanel.Controls.Add(strf);
				editorPanel.ResumeLayout(false);
				editorPanel.PerformLayout();
				this.SizeFromClientSize(this.ClientSize);
			}
			finally
			{
				editorPanel.Enabled = (true);
				editorPanel.Visible = (true);
				this.ResumeLayout();
				app.Unfreeze();
			}
			// maximizedView is updated only after the swap completes, and the new editor is
			// activated last.
			maximizedView = (maximized);
			strf.Activate();
			return true;
		}

		/// <summary>
		/// Uses the same save prompt as closing; Cancel or a failed save stops before the file
		/// dialog opens. The dialog's filter string comes from UserPreferences.Instance.ConfigKey.
		/// </summary>
		private void OnOpenClick(object sender, EventArgs e)
		{
			if (ResourceLookup.ltx(3856)) { }
			else
			{
				var strf = GetEditor();
				if (strf != null && strf.Modified)
				{
					var result = MessageBoxes.ShowMessageWithOptions(Resources.sQuestionDataSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						if (!SaveDocument(UserPreferences.Instance.CurrentName))
						{
							return;
						}
					}
					else if (result == DialogResult.Cancel)
					{
						return;
					}
				}
				var app = UserPreferences.Instance;
				using (var dlg = new OpenFileDialog())
				{
					dlg.Filter = (app.ConfigKey);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						app.SetSolutionName(dlg.FileName);
						// When the solution allows maximizing, the current window state decides
						// the layout. Otherwise a maximized window is first set back to Normal and
						// the maximize button is disabled, so the editor is built in normal
						// layout. Import, new and recent-file handling repeat this sequence.
						if (app.Solution.AllowMaximize)
						{
							MaximizeBox = (true);
							if (WindowState == FormWindowState.Maximized)
							{
								LoadView(true);
							}
							else
							{
								LoadView(false);
							}
						}
						else
						{
							if (WindowState == FormWindowState.Maximized)
							{
								WindowState = (FormWindowState.Normal);
							}
							MaximizeBox = (false);
							LoadView(false);
						}
						// LoadView carried the previous editor's Modified flag over, so the newly
						// opened document is marked unmodified here.
						strf = GetEditor();
						if (strf != null)
						{
							strf.Modified = (false);
						}
					}
				}
			}
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			SaveDocument(UserPreferences.Instance.CurrentName);
		}

		private void OnExitClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each time the Edit menu opens, its items are cleared and the editor rebuilds them from
		/// UserPreferences.LogFileName; nothing is added when the panel holds no editor.
		/// </summary>
		private void OnEditMenuOpening(object sender, EventArgs e)
		{
			if (editorPanel.Controls.Count > 0)
			{
				var strf = editorPanel.Controls[0] as StoredFrameEditor;
				if (strf != null)
				{
					editMenuItem.DropDownItems.Clear();
					strf.PrepareMenu(UserPreferences.LogFileName, editMenuItem);
				}
			}
		}

		/// <summary>
		/// Hands the Help menu to the editor together with UserPreferences.ProductKey each time it
		/// opens.
		/// </summary>
		private void OnHelpMenuOpening(object sender, EventArgs e)
		{
			if (editorPanel.Controls.Count > 0)
			{
				var strf = editorPanel.Controls[0] as StoredFrameEditor;
				if (strf != null)
				{
					strf.PrepareMenu(UserPreferences.ProductKey, helpMenuItem);
				}
			}
		}

		/// <summary>
		/// The body runs only when ResourceLookup.ltx returns true. It rebuilds the New submenu
		/// with one item per feature, tagged with that feature for OnNewSolutionClick, and collects
		/// each solution's menu icon under its SolutionId.
		/// </summary>
		private void OnFileMenuOpening(object sender, EventArgs e)
		{
			if (ResourceLookup.ltx(3860))
			{
				var handler = new RecentFileHandler();
				handler.Owner = this;
				handler.application = UserPreferences.Instance;
				var bitmaps = new Dictionary<string, Image>();
				newMenuItem.DropDownItems.Clear();
				foreach (var solution in handler.application.Features)
				{
					var item = newMenuItem.DropDownItems.Add(string.Format(ResourceLookup.lty(567650), solution.Name, solution.GetSolution().Description));
					item.Tag = solution;
					item.Click += new EventHandler(OnNewSolutionClick);
					bitmaps.Add(solution.GetSolution().SolutionId, solution.GetSolution().SolutionMenuIcon);
				}
				if (editorPanel.Controls.Count > 0)
				{
					var strf = editorPanel.Controls[0] as StoredFrameEditor;
					if (strf != null)
					{
						editMenuItem.DropDownItems.Clear();
						strf.PrepareMenu(UserPreferences.ConfigFileName, fileMenuItem);
					}
				}
				// A recent entry is listed only while its file still exists on disk. The entry's
				// key is looked up among the collected SolutionId icons, and the item's Tag keeps
				// the path that OpenRecentFile loads.
				recentMenuItem.DropDownItems.Clear();
				foreach (var item in UserPreferences.Instance.RecentEntries)
				{
					if (File.Exists(item.Value))
					{
						Image bitmap;
						ToolStripMenuItem mi;
						if (bitmaps.TryGetValue(item.Key, out bitmap))
						{
							mi = new ToolStripMenuItem(item.Value, bitmap);
						}
						else
						{
							mi = new ToolStripMenuItem(item.Value);
						}
						mi.Tag = (item.Value);
						mi.Click += new EventHandler(handler.OpenRecentFile);
						recentMenuItem.DropDownItems.Add(mi);
					}
				}
			}
		}

		private void OnAboutClick(object sender, EventArgs e)
		{
			AboutDlg.Execute();
		}

		/// <summary>
		/// Ignores fileName, shows the sDemoWarningSave message and returns true, so every caller
		/// treats the save as successful and goes on with its close, open, import or new action.
		/// </summary>
		private bool SaveDocument(string fileName)
		{
			MessageBoxes.ShowMessageWithOptions(Resources.sDemoWarningSave, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return true;
		}

		private void OnSaveAsClick(object sender, EventArgs e)
		{
			SaveDocument(string.Empty);
		}

		/// <summary>
		/// Runs only when ResourceLookup.ltx returns true, then uses the same save prompt as the
		/// other document actions.
		/// </summary>
		private void OnImportClick(object sender, EventArgs e)
		{
			if (ResourceLookup.ltx(3864))
			{
				var strf = GetEditor();
				if (strf != null && strf.Modified)
				{
					var result = MessageBoxes.ShowMessageWithOptions(Resources.sQuestionDataSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						if (!SaveDocument(UserPreferences.Instance.CurrentName))
						{
							return;
						}
					}
					else if (result == DialogResult.Cancel)
					{
						return;
					}
				}
				var app = UserPreferences.Instance;
				var ext = new List<ExchangeFormat>();
				var filter = new StringBuilder();
				// Each importing feature's filter is appended to the combined dialog filter, and
				// the feature is added to ext once per description-and-pattern pair so ext lines
				// up with FilterIndex. A filter "A|*.a|B|*.b" splits into 4 parts, adds the
				// feature twice and covers indexes 1 and 2.
				foreach (var solution in UserPreferences.Instance.Features)
				{
					if (solution.CanImport)
					{
						string[] parts = solution.ImportFilter.Split(new[] {'|'});
						for (int i = 0; i < parts.Length/2; i++)
						{
							ext.Add(solution);
						}
						if (filter.Length > 0)
						{
							filter.Append('|');
						}
						filter.Append(solution.ImportFilter);
					}
				}
				using (var dlg = new OpenFileDialog())
				{
					dlg.Filter = (filter.ToString());
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						// FilterIndex is one-based, hence the subtraction. The chosen feature
						// creates an empty document and imports the file into it, and the result
						// replaces the current solution after ClearSolution.
						var solution = ext[(dlg.FilterIndex - 1)];
						var app2 = solution.CreateDocument();
						solution.ImportDocument(dlg.FileName, app2);
						UserPreferences.Instance.ClearSolution();
						UserPreferences.Instance.Solution = app2;
						if (app2.AllowMaximize)
						{
							MaximizeBox = (true);
							if (WindowState == FormWindowState.Maximized)
							{
								LoadView(true);
							}
							else
							{
								LoadView(false);
							}
						}
						else
						{
							if (WindowState == FormWindowState.Maximized)
							{
								WindowState = (FormWindowState.Normal);
							}
							MaximizeBox = (false);
							LoadView(false);
						}
						strf = GetEditor();
						if (strf != null)
						{
							strf.Modified = (false);
						}
					}
				}
			}
		}

		private void OnIdleTimeoutClick(object sender, EventArgs e)
		{
			IdleTimeoutDialog.Prompt();
		}

		/// <summary>
		/// Any exception from Process.Start is discarded, so a target that cannot be launched
		/// leaves the click without effect; the other link handlers behave the same way.
		/// </summary>
		private void OnFirstLinkClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(ResourceLookup.lty(567672));
			}
			catch (Exception)
			{
			}
		}

		private void OnSecondLinkClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(ResourceLookup.lty(567724));
			}
			catch (Exception)
			{
			}
		}

		private void OnThirdLinkClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(ResourceLookup.lty(567782));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Opens the data folder path through Process.Start; a failure to launch is discarded, as
		/// in the link handlers.
		/// </summary>
		private void OnDataFolderClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(UserPreferences.Instance.DataFolderPath);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Disposes designer components, when any exist, before disposing the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds the File, Edit and Help menus and the fill-docked editor panel and wires their
		/// handlers, taking item names, texts and font families from ResourceLookup.lty. The form
		/// gets a fixed single border and a minimum size of 800 by 600. Nothing is built when
		/// ResourceLookup.ltx returns true.
		/// </summary>
		private void InitializeComponent()
		{
			if (ResourceLookup.ltx(3868)) { }
			else
			{
				var resources = new ComponentResourceManager(typeof(MainForm));
				this.editorPanel = (new Panel());
				this.fileMenuItem = (new ToolStripMenuItem());
				this.newMenuItem = (new ToolStripMenuItem());
				this.openMenuItem = (new ToolStripMenuItem());
				this.saveMenuItem = (new ToolStripMenuItem());
				this.saveAsMenuItem = (new ToolStripMenuItem());
				this.fileSeparator1 = (new ToolStripSeparator());
				this.importMenuItem = (new ToolStripMenuItem());
				this.fileSeparator2 = (new ToolStripSeparator());
				this.recentMenuItem = (new ToolStripMenuItem());
				this.exitMenuItem = (new ToolStripMenuItem());
				this.editMenuItem = (new ToolStripMenuItem());
				this.helpMenuItem = (new ToolStripMenuItem());
				this.dataFolderMenuItem = (new ToolStripMenuItem());
				this.helpSeparator1 = (new ToolStripSeparator());
				this.firstLinkMenuItem = (new ToolStripMenuItem());
				this.secondLinkMenuItem = (new ToolStripMenuItem());
				this.helpSeparator2 = (new ToolStripSeparator());
				this.helpSeparator3 = (new ToolStripSeparator());
				this.aboutMenuItem = (new ToolStripMenuItem());
				this.mainMenuStrip = (new MenuStrip());
				this.mainMenuStrip.SuspendLayout();
				this.SuspendLayout();

				editorPanel.Dock = (DockStyle.Fill);
				editorPanel.Location = (new Point(0, 24));
				editorPanel.Name = (ResourceLookup.lty(567840));
				editorPanel.Size = (new Size(785, 538));
				editorPanel.TabIndex = (4);

				fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
																	this.newMenuItem,
																	this.openMenuItem,
																	this.saveMenuItem,
																	this.saveAsMenuItem,
																	this.fileSeparator1,
																	this.importMenuItem,
																	this.fileSeparator2,
																	this.recentMenuItem,
																	this.exitMenuItem});
				fileMenuItem.Name = (ResourceLookup.lty(567858));
				fileMenuItem.Size = (new Size(50, 20));
				fileMenuItem.Text = (ResourceLookup.lty(567876));
				fileMenuItem.DropDownOpening += new EventHandler(OnFileMenuOpening);

				newMenuItem.Name = (ResourceLookup.lty(567888));
				newMenuItem.Size = (new Size(190, 22));
				newMenuItem.Tag = ResourceLookup.lty(567904);
				newMenuItem.Text = ResourceLookup.lty(567930);

				openMenuItem.Name = (ResourceLookup.lty(567944));
				openMenuItem.Size = (new Size(190, 22));
				openMenuItem.Tag = ResourceLookup.lty(567962);
				openMenuItem.Text = ResourceLookup.lty(567988);
				openMenuItem.Click += new EventHandler(OnOpenClick);

				saveMenuItem.Name = (ResourceLookup.lty(568012));
				saveMenuItem.Size = (new Size(190, 22));
				saveMenuItem.Tag = ResourceLookup.lty(568030);
				saveMenuItem.Text = ResourceLookup.lty(568056);
				saveMenuItem.Click += new EventHandler(this.OnSaveClick);

				saveAsMenuItem.Name = (ResourceLookup.lty(568084));
				saveAsMenuItem.Size = (new Size(190, 22));
				saveAsMenuItem.Tag = ResourceLookup.lty(568106);
				saveAsMenuItem.Text = ResourceLookup.lty(568132);
				saveAsMenuItem.Click += new EventHandler(this.OnSaveAsClick);

				fileSeparator1.Name = (ResourceLookup.lty(568168));
				fileSeparator1.Size = (new Size(187, 6));
				fileSeparator1.Tag = (ResourceLookup.lty(568210));

				importMenuItem.Name = (ResourceLookup.lty(568236));
				importMenuItem.Size = (new Size(190, 22));
				importMenuItem.Tag = ResourceLookup.lty(568258);
				importMenuItem.Text = ResourceLookup.lty(568284);
				importMenuItem.Click += new EventHandler(OnImportClick);

				fileSeparator2.Name = (ResourceLookup.lty(568320));
				fileSeparator2.Size = (new Size(187, 6));
				fileSeparator2.Tag = (ResourceLookup.lty(568362));

				recentMenuItem.Name = (ResourceLookup.lty(568388));
				recentMenuItem.Size = (new Size(190, 22));
				recentMenuItem.Tag = ResourceLookup.lty(568428);
				recentMenuItem.Text = ResourceLookup.lty(568454);

				exitMenuItem.Name = (ResourceLookup.lty(568492));
				exitMenuItem.Size = (new Size(190, 22));
				exitMenuItem.Tag = ResourceLookup.lty(568512);
				exitMenuItem.Text = ResourceLookup.lty(568538);
				exitMenuItem.Click += new EventHandler(OnExitClick);

				editMenuItem.Name = (ResourceLookup.lty(568552));
				editMenuItem.Size = (new Size(59, 20));
				editMenuItem.Text = (ResourceLookup.lty(568580));
				editMenuItem.DropDownOpening += new EventHandler(OnEditMenuOpening);

				helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
																	this.dataFolderMenuItem,
																	this.helpSeparator1,
																	this.firstLinkMenuItem,
																	this.secondLinkMenuItem,
																	this.helpSeparator2,
																	this.helpSeparator3,
																	this.aboutMenuItem});
				helpMenuItem.Name = (ResourceLookup.lty(568596));
				helpMenuItem.Size = (new Size(68, 20));
				helpMenuItem.Text = (ResourceLookup.lty(568614));
				helpMenuItem.DropDownOpening += new EventHandler(OnHelpMenuOpening);

				dataFolderMenuItem.Name = (ResourceLookup.lty(568632));
				dataFolderMenuItem.Size = (new Size(261, 22));
				dataFolderMenuItem.Text = ResourceLookup.lty(568654);
				dataFolderMenuItem.Click += new EventHandler(this.OnDataFolderClick);

				helpSeparator1.Name = (ResourceLookup.lty(568678));
				helpSeparator1.Size = (new Size(258, 6));

				firstLinkMenuItem.Name = (ResourceLookup.lty(568720));
				firstLinkMenuItem.Size = (new Size(261, 22));
				firstLinkMenuItem.Text = ResourceLookup.lty(568746);
				firstLinkMenuItem.Click += new EventHandler(OnFirstLinkClick);

				secondLinkMenuItem.Name = (ResourceLookup.lty(568804));
				secondLinkMenuItem.Size = (new Size(261, 22));
				secondLinkMenuItem.Text = ResourceLookup.lty(568828);
				secondLinkMenuItem.Click += new EventHandler(OnSecondLinkClick);

				helpSeparator2.Name = (ResourceLookup.lty(568874));
				helpSeparator2.Size = (new Size(258, 6));

				helpSeparator3.Name = (ResourceLookup.lty(568916));
				helpSeparator3.Size = (new Size(258, 6));

				aboutMenuItem.Name = (ResourceLookup.lty(568958));
				aboutMenuItem.Size = (new Size(261, 22));
				aboutMenuItem.Text = (ResourceLookup.lty(568978));
				aboutMenuItem.Click += new EventHandler(this.OnAboutClick);

				mainMenuStrip.Font = new Font(ResourceLookup.lty(569004), 9.75F, FontStyle.Regular,
									GraphicsUnit.Point, ((byte) (204)));
				mainMenuStrip.Items.AddRange(new ToolStripItem[] {
															this.fileMenuItem,
															this.editMenuItem,
															this.helpMenuItem});
				mainMenuStrip.Location = (new Point(0, 0));
				mainMenuStrip.Name = (ResourceLookup.lty(569020));
				mainMenuStrip.Padding = (new Padding(7, 2, 0, 2));
				mainMenuStrip.Size = (new Size(785, 24));
				mainMenuStrip.TabIndex = (3);
				mainMenuStrip.Text = (ResourceLookup.lty(569044));
				AutoScaleDimensions = (new SizeF(96F, 96F));
				AutoScaleMode = (AutoScaleMode.Dpi);
				ClientSize = (new Size(785, 562));
				Controls.Add(this.editorPanel);
				Controls.Add(this.mainMenuStrip);
				DoubleBuffered = (true);
				Font = new Font(ResourceLookup.lty(569068), 9.75F, FontStyle.Regular, GraphicsUnit.Point,
								((byte) (204)));
				FormBorderStyle = (FormBorderStyle.FixedSingle);
				Icon = ((Icon) (resources.GetObject(ResourceLookup.lty(569084))));
				KeyPreview = (true);
				Margin = (new Padding(3, 4, 3, 4));
				MinimumSize = (new Size(800, 600));
				Name = (ResourceLookup.lty(569108));
				StartPosition = (FormStartPosition.CenterScreen);
				Text = (ResourceLookup.lty(569128));
				mainMenuStrip.ResumeLayout(false);
				mainMenuStrip.PerformLayout();
				ResumeLayout(false);
				PerformLayout();
			}
		}

		/// <summary>
		/// After the save prompt, the feature stored in the clicked item's Tag creates an empty
		/// document, which replaces the current solution. A sender that is not a ToolStripItem, or
		/// whose Tag is not an ExchangeFormat, is ignored.
		/// </summary>
		private void OnNewSolutionClick(object sender, EventArgs e)
		{
			if (ResourceLookup.ltx(3872)) { }
			else
			{
				var strf = GetEditor();
				if (strf != null && strf.Modified)
				{
					var result = MessageBoxes.ShowMessageWithOptions(Resources.sQuestionDataSave, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						if (!SaveDocument(UserPreferences.Instance.CurrentName))
						{
							return;
						}
					}
					else if (result == DialogResult.Cancel)
					{
						return;
					}
				}
				var item = sender as ToolStripItem;
				if (item != null)
				{
					var solution = item.Tag as ExchangeFormat;
					if (solution != null)
					{
						var app = solution.CreateDocument();
						UserPreferences.Instance.ClearSolution();
						UserPreferences.Instance.Solution = app;
						if (UserPreferences.Instance.Solution.AllowMaximize)
						{
							MaximizeBox = (true);
							if (WindowState == FormWindowState.Maximized)
							{
								LoadView(true);
							}
							else
							{
								LoadView(false);
							}
						}
						else
						{
							if (WindowState == FormWindowState.Maximized)
							{
								WindowState = (FormWindowState.Normal);
							}
							MaximizeBox = (false);
							LoadView(false);
						}
						strf = GetEditor();
						if (strf != null)
						{
							strf.Modified = (false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only scheduling and revoking delayed jobs work here, and both go to a DelayedInvoker
		/// bound to the form. Resources, every Create method, DisplayModal and CloseModal throw
		/// NotSupportedException.
		/// </summary>
		private class ViewFactoryAdapter : UTIViewFactory, IDisposable
		{
			private ViewFactoryAdapter.DelayedInvoker invoker;

			internal ViewFactoryAdapter(MainForm owner)
			{
				TypeInitializer.Trigger();
				invoker = new ViewFactoryAdapter.DelayedInvoker(owner);
			}

			public override UTIViewFactory.IUTIResources Resources
			{
				get { throw new NotSupportedException(); }
			}

			/// <summary>
			/// Returns the id that RevokeDelayed later accepts; a recurring job keeps that id
			/// across repeats.
			/// </summary>
			public override long InvokeDelayed(int delay, Action action, bool isRecurring, bool runsOnThreadPool)
			{
				long id = invoker.Schedule(delay, action, isRecurring, runsOnThreadPool);
				return id;
			}

			public override bool RevokeDelayed(long id)
			{
				bool removed = invoker.CancelJob(id);
				return removed;
			}

			protected override IUTIView CreateDialog(UTIDialogController controller)
			{
				throw new NotSupportedException();
			}

			protected override IUTIView CreateLayout(UTIAbstractLayoutController controller)
			{
				throw new NotSupportedException();
			}

			protected override IUTIView CreateButton(UTIAbstractButtonController controller)
			{
				throw new NotSupportedException();
			}

			protected override IUTIView CreateCustomView(UTIViewController controller)
			{
				throw new NotSupportedException();
			}

			protected override IUTIView CreateEditBox(UTIAbstractEditBoxController controller)
			{
				throw new NotSupportedException();
			}

			protected override IUTIView CreateTreeView(UTITreeViewController controller)
			{
				throw new NotSupportedException();
			}

			protected override IUTIView CreateToolButton(UTIAbstractToolButtonController controller)
			{
				throw new NotSupportedException();
			}

			public override Elvora.UTI.DialogResult DisplayModal(UTIDialogController controller)
			{
				throw new NotSupportedException();
			}

			public override void CloseModal(UTIDialogController controller, Elvora.UTI.DialogResult result)
			{
				throw new NotSupportedException();
			}

			public void Dispose()
			{
				invoker.Dispose();
			}

			/// <summary>
			/// Keeps pending jobs sorted by due time, measured in Environment.TickCount ticks, and
			/// processes them on one worker thread started in the constructor. Every access to
			/// pendingJobs happens under lock(this), and a null pendingJobs tells the worker to
			/// stop.
			/// </summary>
			internal class DelayedInvoker : IDisposable
			{
				private long lastId;
				private List<ViewFactoryAdapter.DelayedInvoker.DelayedJob> pendingJobs;
				private ViewFactoryAdapter.DelayedInvoker.DelayedJobComparer comparer;
				private Semaphore signal;
				private Thread worker;
				private Form owner;

				public DelayedInvoker(Form form)
				{
					TypeInitializer.Trigger();
					pendingJobs = new List<DelayedJob>();
					comparer = new DelayedJobComparer();
					// The semaphore starts empty; Schedule and Dispose release it to wake the
					// worker before its wait times out.
					signal = new Semaphore(0, 1000);
					worker = new Thread(new ThreadStart(RunLoop));
					worker.Start();
					owner = form;
				}
				
				/// <summary>
				/// Each pass waits until the earliest job is due, or 30 seconds when nothing is
				/// queued, then takes every job whose due time has passed from the front of the
				/// list.
				/// </summary>
				private void RunLoop()
				{
					if (ResourceLookup.ltx(3876)) { }
					else
					{
						while (true)
						{
							int waitTime = 0;
							lock (this)
							{
								if (pendingJobs != null)
								{
									if (pendingJobs.Count > 0)
									{
										// With the first job due at tick 10500 and the current
										// tick at 10000, the worker waits 500 milliseconds unless
										// it is woken earlier; a zero or negative result skips the
										// wait.
										waitTime = (int) (pendingJobs[0].dueTime - Environment.TickCount);
									}
									else
									{
										waitTime = 30000;
									}
								}
								else
								{
									break;
								}
							}
							if (waitTime > 0)
							{
								signal.WaitOne(waitTime, false);
							}
							// Jobs are removed and recurring copies reinserted under the lock, but
							// actions are dispatched only after it is released, so Schedule and
							// CancelJob are not held up during dispatch.
							JobBatch batch = new JobBatch();
							lock (this)
							{
								if (pendingJobs != null)
								{
									int count = 0;
									int time = Environment.TickCount;
									for (int i = 0; i < pendingJobs.Count; i++)
									{
										if (pendingJobs[i].dueTime > time)
										{
											break;
										}
										count++;
									}
									if (count > 0)
									{
										batch.jobs = new ViewFactoryAdapter.DelayedInvoker.DelayedJob[count];
										pendingJobs.CopyTo(0, batch.jobs, 0, count);
										pendingJobs.RemoveRange(0, count);
										for (int i = 0; i < count; i++)
										{
											if (batch.jobs[i].isRecurring)
											{
												DelayedJob again = new DelayedJob();
												again.id = batch.jobs[i].id;
												again.isRecurring = true;
												again.delay = batch.jobs[i].delay;
												again.action = batch.jobs[i].action;
												// The next due time adds delay to the previous due
												// time rather than to the current tick, so a
												// recurring job keeps a fixed period even when the
												// worker wakes late. The copy keeps the original id,
												// so cancelling by that id still stops the repeats.
												again.dueTime = batch.jobs[i].dueTime + batch.jobs[i].delay;
												again.runsOnThreadPool = batch.jobs[i].runsOnThreadPool;
												// The copies are inserted after the batch has been
												// removed from the list, so a copy that is already
												// due stays queued.
												int index = FindIndex(again.dueTime);
												if (index >= 0)
												{
													pendingJobs.Insert(index, again);
												}
												else
												{
													pendingJobs.Insert(~index, again);
												}
											}
										}
									}
								}
								else
								{
									break;
								}
							}
							if (batch.jobs != null)
							{
								int count = 0;
								for (int i = 0; i < batch.jobs.Length; i++)
								{
									// Jobs not flagged runsOnThreadPool are counted for the batch
									// posted to the form. Flagged jobs are each queued on their own
									// pool thread here.
									if (!batch.jobs[i].runsOnThreadPool)
									{
										count++;
									}
									else
									{
										try
										{
											JobRunner runner = new JobRunner();
											runner.batch = batch;
											runner.job = batch.jobs[i];
											ThreadPool.QueueUserWorkItem(new WaitCallback(runner.ExecuteJob));
										}
										catch (Exception)
										{
										}
									}
								}
								// Jobs for the form run together in one BeginInvoke on the form's
								// thread. If the form has no window handle yet, those jobs are
								// dropped for this pass, and only their recurring copies stay
								// queued.
								if (count > 0)
								{
									Form f = owner;
									if (f.IsHandleCreated)
									{
										Action action = new Action(batch.InvokeBatch);
										owner.BeginInvoke(action);
									}
								}
							}
						}
					}
				}

				/// <summary>
				/// The id is incremented even after Dispose, when pendingJobs is null and nothing
				/// is queued. BinarySearch returns a non-negative index when a job with the same
				/// due time exists, and otherwise the complement of the insertion point.
				/// </summary>
				public long Schedule(int delay, Action action, bool isRecurring, bool runsOnThreadPool)
				{
					lock (this)
					{
						lastId++;
						if (pendingJobs != null)
						{
							ViewFactoryAdapter.DelayedInvoker.DelayedJob item = new DelayedJob();
							item.id = lastId;
							item.delay = delay;
							item.dueTime = Environment.TickCount + delay;
							item.action = action;
							item.isRecurring = isRecurring;
							item.runsOnThreadPool = runsOnThreadPool;
							int index = FindIndex(item.dueTime);
							// The worker is woken when the new job becomes the earliest (index -1,
							// meaning insertion at 0) and on any exact due-time match. With due
							// times 100 and 200 queued, a job due at 50 gives -1, goes first and
							// signals; 150 gives -2, goes to index 1 without signalling; 200 gives
							// 1 and signals.
							if (index >= 0)
							{
								pendingJobs.Insert(index, item);
								signal.Release();
							}
							else
							{
								pendingJobs.Insert(~index, item);
								if (index == -1)
								{
									signal.Release();
								}
							}
						}
						return lastId;
					}
				}

				/// <summary>
				/// Searches linearly because the list is ordered by due time, not by id. Returns
				/// false when the id is not queued, has already been dispatched without repeating,
				/// or after Dispose.
				/// </summary>
				public bool CancelJob(long id)
				{
					lock (this)
					{
						if (pendingJobs != null)
						{
							for (int i = 0; i < pendingJobs.Count; i++)
							{
								if (pendingJobs[i].id == id)
								{
									pendingJobs.RemoveAt(i);
									return true;
								}
							}
						}
					}
					return false;
				}

				/// <summary>
				/// Only the probe's dueTime matters, because the comparer looks at nothing else.
				/// Callers must hold the lock, as Schedule and RunLoop both do.
				/// </summary>
				private int FindIndex(long dueTime)
				{
					ViewFactoryAdapter.DelayedInvoker.DelayedJob item = new DelayedJob();
					item.dueTime = dueTime;
					int index = pendingJobs.BinarySearch(item, comparer);
					return index;
				}

				/// <summary>
				/// Clearing the list under the lock makes the worker leave its loop at its next
				/// check, the release wakes it from its wait, and Join waits at most five seconds
				/// for it to exit.
				/// </summary>
				public void Dispose()
				{
					lock (this)
					{
						pendingJobs = null;
					}
					signal.Release();
					worker.Join(5000);
				}

				internal class DelayedJob
				{
					public long id;
					public long dueTime;
					public int delay;
					public bool isRecurring;
					public bool runsOnThreadPool;
					public Action action;

					public DelayedJob()
					{
						TypeInitializer.Trigger();
					}
				}

				internal class DelayedJobComparer : IComparer<DelayedJob>
				{
					/// <summary>
					/// Orders jobs by dueTime alone, so jobs with equal due times compare as equal
					/// during BinarySearch.
					/// </summary>
					public int Compare(DelayedJob x, DelayedJob y)
					{
						int i = x.dueTime.CompareTo(y.dueTime);
						return i;
					}

					public DelayedJobComparer()
					{
						TypeInitializer.Trigger();
					}
				}

				internal sealed class JobBatch
				{
					public ViewFactoryAdapter.DelayedInvoker.DelayedJob[] jobs;

					public JobBatch()
					{
						TypeInitializer.Trigger();
					}

					/// <summary>
					/// Skips jobs flagged runsOnThreadPool, because RunLoop already queued each of
					/// those separately. An exception from one action is caught so the remaining
					/// jobs in the batch still run.
					/// </summary>
					public void InvokeBatch()
					{
						for (int i = 0; i < jobs.Length; i++)
						{
							try
							{
								if (!jobs[i].runsOnThreadPool)
								{
									jobs[i].action();
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}

				internal sealed class JobRunner
				{
					public ViewFactoryAdapter.DelayedInvoker.JobBatch batch;
					public ViewFactoryAdapter.DelayedInvoker.DelayedJob job;

					public JobRunner()
					{
						TypeInitializer.Trigger();
					}

					public void ExecuteJob(object state)
					{
						// This runs on a pool thread. An exception thrown by the action is caught
						// here.
						try
						{
							job.action();
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles a recent-file click for the form that created it; OnFileMenuOpening sets Owner
		/// and application before attaching OpenRecentFile.
		/// </summary>
		private sealed class RecentFileHandler
		{
			public UserPreferences application;
			public MainForm Owner;

			public RecentFileHandler() { TypeInitializer.Trigger(); }

			/// <summary>
			/// Loads the path stored in the clicked item's Tag through SetSolutionName, then
			/// applies the same layout choice and Modified reset as OnOpenClick. Unlike
			/// OnOpenClick, it shows no save prompt.
			/// </summary>
			public void OpenRecentFile(object s, EventArgs evnt)
			{
				if (ResourceLookup.ltx(5436)) { }
				else
				{
					var item = s as ToolStripMenuItem;
					if (item != null)
					{
						var file = item.Tag as string;
						if (file != null)
						{
							this.application.SetSolutionName(file);
							if (this.application.Solution.AllowMaximize)
							{
								this.Owner.MaximizeBox = (true);
								if (this.Owner.WindowState == FormWindowState.Maximized)
								{
									this.Owner.LoadView(true);
								}
								else
								{
									this.Owner.LoadView(false);
								}
							}
							else
							{
								if (this.Owner.WindowState == FormWindowState.Maximized)
								{
									this.Owner.WindowState = (FormWindowState.Normal);
								}
								this.Owner.MaximizeBox = (false);
								this.Owner.LoadView(false);
							}
							var strf = this.Owner.GetEditor();
							if (strf != null)
							{
								strf.Modified = (false);
							}
						}
					}
				}
			}
		}
	}
}
