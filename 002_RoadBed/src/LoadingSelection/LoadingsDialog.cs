/*
 * Runs a modal dialog that lists system loadings and user loadings in a two-branch tree and lets
 * the user add, delete and edit user loadings, with a property grid showing the selected one.
 * Choose hands in both collections before the dialog is shown, and OnShown builds the tree from
 * them, so Choose must come first. Add and delete change the user collection, the tree and a
 * shared name set together. Selection changes drive UpdateToolBar, which decides which toolbar
 * buttons are enabled and what the property grid shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RoadBed.Wrappers;
using Ui.BaseDialogs;
using App.LoadingDialogs;
using Messages;
using Presentation.Loadings;

namespace LoadingSelection
{
    internal class LoadingsDialog : BaseDialog
    {
        /// <summary>
        /// Read-only source for the first tree branch; it must be set before the dialog is shown,
        /// because OnShown reads its Count.
        /// </summary>
        private RoadBedCollection<Loading> _system;
        /// <summary>
        /// User loadings, changed in place by OnAdd and OnDelete as each action happens, so the
        /// caller's collection already holds the changes when ShowDialog returns.
        /// </summary>
        private RoadBedCollection<Loading> _user;
        /// <summary>
        /// When it is non-null, OnShown selects the user node whose loading has the same Handle.
        /// </summary>
        private Loading _loading;
        /// <summary>
        /// Names of all current user loadings; one instance is shared with every LoadingWrapper and
        /// read by ItemValid, so add and delete must keep it in step with _user.
        /// </summary>
        private HashSet<string> _hash;
        private IContainer components;

        public LoadingsDialog()
        {
            _system = null;
            _user = null;
            _loading = null;
            _hash = new HashSet<string>();
            components = null;

            InitializeControls();
        }

        /// <summary>
        /// Rebuilds the tree on every show. Index 0 is the system branch and index 1 is the user
        /// branch; UpdateToolBar, OnAdd and OnDelete depend on that order.
        /// </summary>
        protected override void OnShown(EventArgs a)
        {
            base.OnShown(a);

            tree.Nodes.Clear();
            var system = tree.Nodes.Add(RoadBed.Properties.Resources.sSystemLoadings);
            for (int i = 0; i < _system.Count; ++i)
            {
                Loading loading = _system[i];
                var node = system.Nodes.Add(loading.Name);
                // System nodes get a ReadOnlyLoadingWrapper, so the property grid shows them
                // without the LoadingWrapper that user nodes carry.
                node.Tag = new ReadOnlyLoadingWrapper(loading);
            }
            // Cleared here and refilled from _user below, so names left from an earlier show do
            // not stay in the set.
            _hash.Clear();
            TreeNode selected = null;
            var user = tree.Nodes.Add(RoadBed.Properties.Resources.sUserLoadings);
            for (int i = 0; i < _user.Count; ++i)
            {
                Loading loading = _user[i];
                var node = user.Nodes.Add(loading.Name);
                _hash.Add(loading.Name);
                node.Tag = new LoadingWrapper(loading, _hash);
                if (_loading != null)
                {
                    // Matches by Handle, not by reference or name, so a renamed loading is still
                    // found.
                    if (loading.Handle.Equals(_loading.Handle))
                    {
                        selected = node;
                    }
                }
            }
            // With no match, both branches are expanded, because the tree hides its plus/minus
            // glyphs and the user could not open them otherwise.
            if (selected == null)
            {
                tree.Nodes[0].Expand();
                tree.Nodes[1].Expand();
            }
            else
            {
                tree.SelectedNode = selected;
            }
            // Called directly as well, because the toolbar and grid must reflect the state when no
            // node is selected and AfterSelect has not fired.
            UpdateToolBar();
        }

        /// <summary>
        /// Fires after a grid edit; it copies the wrapper's Name back into the node text so a
        /// rename shows at once in the tree.
        /// </summary>
        private void OnPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            if (tree.SelectedNode.Tag is LoadingWrapper)
            {
                tree.SelectedNode.Text = (tree.SelectedNode.Tag as LoadingWrapper).Name;
            }
            tree.Refresh();
        }

        private void OnAdd(object a, EventArgs b)
        {
            // ItemValid is passed in so that CreateLoading can check a proposed name against the
            // current user names; a null result means nothing was created.
            var wrapper = LoadingDialog.CreateLoading(ItemValid);
            if (wrapper != null)
            {
                // The loading goes into _user, its name into _hash, and a node with a wrapper
                // sharing that hash goes under branch 1, which keeps all three in step.
                _user.Add(wrapper);
                _hash.Add(wrapper.Name);
                var node = tree.Nodes[1].Nodes.Add(wrapper.Name);
                node.Tag = new LoadingWrapper(wrapper, _hash);
                // Selecting the new node raises AfterSelect, which refreshes the toolbar and shows
                // the new loading in the grid.
                tree.SelectedNode = node;
            }
        }

        /// <summary>
        /// Add is enabled only while the user branch root itself is selected. Delete needs a
        /// LoadingWrapper tag, which user nodes carry and the root nodes, with no tag, do not.
        /// </summary>
        private void UpdateToolBar()
        {
            _add.Enabled = tree.SelectedNode == tree.Nodes[1];
            if (tree.SelectedNode == null)
            {
                _del.Enabled = false;
                _prp.SelectedObject = null;
            }
            else
            {
                _del.Enabled = tree.SelectedNode.Tag is LoadingWrapper;
                _prp.SelectedObject = tree.SelectedNode.Tag;
            }
        }

        /// <summary>
        /// Nothing happens unless the selected tag is a LoadingWrapper and the user answers Yes.
        /// </summary>
        private void OnDelete(object a, EventArgs b)
        {
            if (tree.SelectedNode.Tag is LoadingWrapper)
            {
                if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sDeleteLoading, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    LoadingWrapper loading = tree.SelectedNode.Tag as LoadingWrapper;
                    // The loading, its name in _hash and its node under branch 1 are removed
                    // together, mirroring OnAdd.
                    _user.Remove(loading.Loading);
                    _hash.Remove(loading.Name);
                    tree.Nodes[1].Nodes.Remove(tree.SelectedNode);
                }
            }
        }

        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateToolBar();
        }

        /// <summary>
        /// Edits to user go straight into the collection, so the result only reports whether
        /// ShowDialog returned OK, not whether anything changed. The using block disposes the
        /// dialog after it closes.
        /// </summary>
        public static bool Choose(RoadBedCollection<Loading> system, RoadBedCollection<Loading> user)
        {
            using (LoadingsDialog dialog = new LoadingsDialog())
            {
                // Set after construction but before ShowDialog, so they are in place when OnShown
                // runs.
                dialog._system = system;
                dialog._user = user;

                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base dialog dispose its
        /// own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the toolbar, the split container with the tree on the left and the grid on the
        /// right, and the help provider. Layout is suspended while properties are set and resumed
        /// at the end.
        /// </summary>
        private void InitializeControls()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingsDialog));
            _tb = new System.Windows.Forms.ToolStrip();
            _add = new System.Windows.Forms.ToolStripButton();
            _del = new System.Windows.Forms.ToolStripButton();
            _sc = new System.Windows.Forms.SplitContainer();
            tree = new System.Windows.Forms.TreeView();
            _prp = new System.Windows.Forms.PropertyGrid();
            helpProvider = new HelpTooltips.HelpProvider();
            _tb.SuspendLayout();
            _sc.Panel1.SuspendLayout();
            _sc.Panel2.SuspendLayout();
            _sc.SuspendLayout();
            this.SuspendLayout();

            helpProvider.SetHelpDescription(buttonPanel, "");
            helpProvider.SetHelpLink(buttonPanel, "");
            helpProvider.SetHelpTitle(buttonPanel, "");
            buttonPanel.Location = new System.Drawing.Point(2, 312);
            buttonPanel.Size = new System.Drawing.Size(664, 45);

            helpProvider.SetHelpDescription(_tb, "");
            helpProvider.SetHelpLink(_tb, "");
            helpProvider.SetHelpTitle(_tb, "");
            _tb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                _add,
                _del});
            _tb.Location = new System.Drawing.Point(2, 2);
            _tb.Name = "_tb";
            _tb.ShowItemToolTips = false;
            _tb.Size = new System.Drawing.Size(664, 25);
            _tb.TabIndex = 0;
            _tb.Text = "toolStrip1";

            _add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            helpProvider.SetHelpDescription(_add, "Add command");
            helpProvider.SetHelpLink(_add, "");
            helpProvider.SetHelpTitle(_add, "");
            _add.Image = global::RoadBed.Properties.Resources.add_load_group;
            _add.ImageTransparentColor = System.Drawing.Color.Magenta;
            _add.Name = "_add";
            _add.Size = new System.Drawing.Size(23, 22);
            _add.Text = "toolStripButton1";
            // Toolbar clicks are wired to OnAdd and OnDelete here; their enabled state is managed
            // only by UpdateToolBar.
            _add.Click += new System.EventHandler(OnAdd);

            _del.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            helpProvider.SetHelpDescription(_del, "Remove command");
            helpProvider.SetHelpLink(_del, "");
            helpProvider.SetHelpTitle(_del, "");
            _del.Image = global::RoadBed.Properties.Resources.remove_load_group;
            _del.ImageTransparentColor = System.Drawing.Color.Magenta;
            _del.Name = "_del";
            _del.Size = new System.Drawing.Size(23, 22);
            _del.Text = "toolStripButton2";
            _del.Click += new System.EventHandler(OnDelete);

            _sc.Dock = System.Windows.Forms.DockStyle.Fill;
            helpProvider.SetHelpDescription(_sc, "");
            helpProvider.SetHelpLink(_sc, "");
            helpProvider.SetHelpTitle(_sc, "");
            _sc.Location = new System.Drawing.Point(2, 27);
            _sc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            _sc.Name = "_sc";
            // 
            // _sc.Panel1
            // 
            _sc.Panel1.Controls.Add(this.tree);
            helpProvider.SetHelpDescription(_sc.Panel1, "");
            helpProvider.SetHelpLink(_sc.Panel1, "");
            helpProvider.SetHelpTitle(_sc.Panel1, "");
            // 
            // _sc.Panel2
            // 
            _sc.Panel2.Controls.Add(this._prp);
            helpProvider.SetHelpDescription(_sc.Panel2, "");
            helpProvider.SetHelpLink(_sc.Panel2, "");
            helpProvider.SetHelpTitle(_sc.Panel2, "");
            _sc.Size = new System.Drawing.Size(664, 285);
            // Of the 664-pixel width, 413 go to the tree panel and the rest, less the 5-pixel
            // splitter, to the grid.
            _sc.SplitterDistance = 413;
            _sc.SplitterWidth = 5;
            _sc.TabIndex = 12;
            // 
            // tree
            // 
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            helpProvider.SetHelpDescription(this.tree, "");
            helpProvider.SetHelpLink(this.tree, "");
            helpProvider.SetHelpTitle(this.tree, "");
            // Keeps the selected node highlighted while focus is in the property grid.
            this.tree.HideSelection = false;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tree.Name = "tree";
            this.tree.ShowLines = false;
            // With the glyphs and root lines hidden, branches open only through code such as the
            // Expand calls in OnShown.
            this.tree.ShowPlusMinus = false;
            this.tree.ShowRootLines = false;
            this.tree.Size = new System.Drawing.Size(413, 285);
            this.tree.TabIndex = 0;
            // Every selection change refreshes the toolbar and the grid through OnAfterSelect.
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            // 
            // _prp
            // 
            this._prp.Dock = System.Windows.Forms.DockStyle.Fill;
            helpProvider.SetHelpDescription(this._prp, "");
            helpProvider.SetHelpLink(this._prp, "");
            helpProvider.SetHelpTitle(this._prp, "");
            this._prp.Location = new System.Drawing.Point(0, 0);
            this._prp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._prp.Name = "_prp";
            this._prp.Size = new System.Drawing.Size(246, 285);
            this._prp.TabIndex = 0;
            this._prp.ToolbarVisible = false;
            // Lets grid edits update the node text through OnPropertyValueChanged.
            this._prp.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnPropertyValueChanged);
            // 
            // helpProvider
            // 
            helpProvider.BasePath = "";
            // 
            // LoadingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 359);
            this.Controls.Add(this._sc);
            this.Controls.Add(this._tb);
            helpProvider.SetHelpDescription(this, "");
            helpProvider.SetHelpLink(this, "");
            helpProvider.SetHelpTitle(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoadingsManagerForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "Calculation loads manager";
            // The last SetChildIndex call puts _sc at index 0, so the Fill-docked split container
            // takes the space left by the button panel and toolbar.
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this._tb, 0);
            this.Controls.SetChildIndex(this._sc, 0);
            _tb.ResumeLayout(false);
            _tb.PerformLayout();
            _sc.Panel1.ResumeLayout(false);
            _sc.Panel2.ResumeLayout(false);
            _sc.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returns true when the name is already among the user loadings, e.g. true for an existing
        /// name and false for one not in _hash.
        /// </summary>
        private bool ItemValid(string n)
        {
            return _hash.Contains(n);
        }

        private ToolStrip _tb;
        private ToolStripButton _add;
        private ToolStripButton _del;
        private SplitContainer _sc;
        /// <summary>
        /// Holds two root nodes, system at index 0 and user at index 1, and each child's Tag is the
        /// wrapper object shown in _prp.
        /// </summary>
        private TreeView tree;
        private PropertyGrid _prp;
        private HelpTooltips.HelpProvider helpProvider;
    }
}
