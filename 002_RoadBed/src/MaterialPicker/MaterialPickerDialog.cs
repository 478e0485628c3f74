/*
 * A modal dialog that lets the user pick one material from a system collection and a user
 * collection. Each collection is shown as a tree, with folders built from the material's
 * backslash-separated Path. SelectMaterial stores the collections, an optional filter and the
 * current material in fields, then shows the dialog. DoInit reads those fields to build the tree
 * and preselect the current material. Selecting a node shows its description as HTML, the search
 * box steps through the nodes whose text matches, and DoCommit keeps the chosen material for
 * SelectMaterial to hand back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;

using Elvora.Controls.Common;

using RoadBed.Calculations;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;

using Ui.BaseDialogs;

namespace MaterialPicker
{
    internal class MaterialPickerDialog : BaseDialog
    {
        /// <summary>
        /// Both collections are read by DoInit without a null check, so callers must pass non-null
        /// collections, though they may be empty.
        /// </summary>
        private RoadBedCollection<Material>	_system = null;
        private RoadBedCollection<Material> _user = null;
        /// <summary>
        /// On entry this is the material to preselect. After a successful commit it holds the
        /// material tagged on the chosen node.
        /// </summary>
        private Material 		            _material = null;
        /// <summary>
        /// An optional filter. When it is null, every material in both collections is listed.
        /// </summary>
        private Predicate<Material>	    	_match = null;
        /// <summary>
        /// This is built once, on the first DisplayDescription call, and then reused. Its CSS
        /// braces are doubled so that String.Format emits single braces and fills only {0}.
        /// </summary>
        private String                      _descriptionTemplate = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeMaterials;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.WebBrowser webBrowserDescription;
        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.Label labelDescription;
        private Elvora.Controls.Common.SearchTextBox textSearch;

        /// <summary>
        /// Returns true and replaces material only when the dialog ends with OK. On any other
        /// result, material is left as the caller passed it.
        /// </summary>
        public static bool SelectMaterial(RoadBedCollection<Material> system, RoadBedCollection<Material> user, Predicate<Material> match, ref Material material)
        {
            using (MaterialPickerDialog dlgSelect = new MaterialPickerDialog())
            {
                dlgSelect._match    = match;
                dlgSelect._system   = system;
                dlgSelect._user     = user;
                dlgSelect._material = material;

                if (dlgSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    material = dlgSelect._material.Clone(dlgSelect._material.Handle);
                    return true;
                }

                return false;
            }
        }


        #region Constructors

        public MaterialPickerDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridables

        /// <summary>
        /// Refuses the commit when nothing is selected or when the selection is a root or folder
        /// node, since those carry no Material in Tag.
        /// </summary>
        protected override bool DoCommit()
        {
            TreeNode node = treeMaterials.SelectedNode;

            if (node == null)
                return false;

            Material material = node.Tag as Material;

            if (material == null)
                return false;

            _material = material;

            return base.DoCommit();
        }

        protected override void DoInit()
        {
            base.DoInit();

            TreeNode newSelection = null;

            // The system root is added first, so it is Nodes[0]. Both the expand fallback and the
            // search start from it.
            TreeNodeCollection nodes = treeMaterials.Nodes.Add(Resources.sSystemMaterials).Nodes;

            for (Int32 i = 0; i < this._system.Count; i++)
            {
                Material material = this._system[i];

                if (this._match != null && !this._match(material))
                    continue;

                // For example, "Soil\\Clay" gives the folders Soil then Clay. RemoveEmptyEntries
                // stops leading, trailing or doubled backslashes from creating empty-named
                // folders.
                String[] sections = material.Path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                TreeNodeCollection childNodes = nodes;

                for (Int32 j = 0; j < sections.Length; j++)
                {
                    // Folders are added with their section as the key, so a second material with
                    // the same path reuses the existing folder node.
                    TreeNode nodeFolder = childNodes[sections[j]];

                    if (nodeFolder == null)
                        nodeFolder = childNodes.Add(sections[j], sections[j]);

                    childNodes = nodeFolder.Nodes;
                }

                TreeNode nodeMaterial = childNodes.Add(material.Name);
                nodeMaterial.Tag	  = material;

                // Handles are compared ignoring case. Any later match overwrites an earlier one,
                // so a match among user materials wins over a match among system materials.
                if (this._material != null && material.Handle.Equals(this._material.Handle, StringComparison.InvariantCultureIgnoreCase))
                    newSelection = nodeMaterial;
            }

            nodes = treeMaterials.Nodes.Add(Resources.sUserMaterials).Nodes;

            for (Int32 i = 0; i < this._user.Count; i++)
            {
                Material material = this._user[i];

                if (this._match != null && !this._match(material))
                    continue;

                String[] sections = material.Path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                TreeNodeCollection childNodes = nodes;

                for (Int32 j = 0; j < sections.Length; j++)
                {
                    TreeNode nodeFolder = childNodes[sections[j]];

                    if (nodeFolder == null)
                        nodeFolder = childNodes.Add(sections[j], sections[j]);

                    childNodes = nodeFolder.Nodes;
                }

                TreeNode nodeMaterial = childNodes.Add(material.Name);
                nodeMaterial.Tag      = material;

                if (this._material != null && material.Handle.Equals(this._material.Handle, StringComparison.InvariantCultureIgnoreCase))
                    newSelection = nodeMaterial;
            }

            // If no preselection was found, only the system root is expanded. Setting SelectedNode
            // raises AfterSelect, which fills the description panel.
            if (newSelection == null)
                treeMaterials.Nodes[0].Expand();
            else
                treeMaterials.SelectedNode = newSelection;

            treeMaterials.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// The template takes its colour and font size from Panel2 and its font family from the
        /// split container, at the time of the first call. The description is inserted unescaped as
        /// the body HTML.
        /// </summary>
        private void DisplayDescription(String description)
        {
            if (this._descriptionTemplate == null)
            {
                StringBuilder html = new StringBuilder();
                html.Append("<html><head>");
                html.Append("<style type=\"text/css\">body {{ background-color: ");
                html.Append(ColorTranslator.ToHtml(splitContainer.Panel2.BackColor));
                html.Append("; ");
                html.Append("font-size: ");
                html.Append(splitContainer.Panel2.Font.SizeInPoints);
                html.Append("pt; font-family: ");
                html.Append(splitContainer.Font.FontFamily.Name);
                html.Append("; }}");
                html.Append("</style></head>");
                html.Append("<body>{0}");
                html.Append("</body></html>");
                this._descriptionTemplate = html.ToString();
            }

            webBrowserDescription.DocumentText = String.Format(this._descriptionTemplate, description);
        }
        #endregion

        #region Private events
        /// <summary>
        /// Any selected node counts here, including folders. Whether a material is actually kept is
        /// decided by the Tag check in DoCommit.
        /// </summary>
        void treeMaterials_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (treeMaterials.SelectedNode != null)
                this.DialogResult = DialogResult.OK;
        }

        void treeMaterials_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Setting DocumentText loads about:blank, so that navigation must be allowed. Every other
        /// navigation is cancelled, and only http, https and mailto links are passed to
        /// Process.Start.
        /// </summary>
        private void webBrowserDescription_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            String url = e.Url.ToString();

            if (!url.Equals("about:blank", StringComparison.InvariantCultureIgnoreCase))
            {
                if (IsExternalLink(e.Url))
                    Process.Start(url);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Null or relative URIs are never treated as external.
        /// </summary>
        private static bool IsExternalLink(Uri uri)
        {
            if (uri == null || !uri.IsAbsoluteUri)
                return false;

            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeMailto;
        }

        /// <summary>
        /// The browser is shown only for nodes tagged with a Material. Folders, roots and an empty
        /// selection show the placeholder label instead.
        /// </summary>
        void treeMaterials_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = treeMaterials.SelectedNode;

            if (node != null)
            {
                Material material = node.Tag as Material;

                if (material != null)
                {
                    webBrowserDescription.Visible = true;
                    labelDescription.Visible      = false;

                    DisplayDescription(material.Description);
                }
                else
                {
                    labelDescription.Visible      = true;
                    webBrowserDescription.Visible = false;
                }
            }
            else
            {
                webBrowserDescription.Visible = false;
                labelDescription.Visible      = true;
            }
        }

        /// <summary>
        /// Walks siblings through NextNode and recurses into each node's first child, giving a
        /// depth-first, pre-order list of matches. Folders are included, and starting at Nodes[0]
        /// also reaches the user root as its next sibling.
        /// </summary>
        private void SearchAndSelectNode(TreeNode node)
        {
            for (; node != null; node = node.NextNode)
            {
                String szName = node.Text.ToUpper();

                if (szName.Contains(this._search))
                    this._nodes.Add(node);

                if (node.Nodes.Count > 0)
                    this.SearchAndSelectNode(node.Nodes[0]);
            }
        }

        /// <summary>
        /// These hold the cached matches, the next position to visit, and the upper-cased term the
        /// cache was built for.
        /// </summary>
        List<TreeNode> _nodes = new List<TreeNode>();
        int _search_index = 0;
        String _search = null;

        /// <summary>
        /// New text rebuilds the match list and restarts at the first match, while repeating the
        /// same text advances to the next match. With three matches, successive clicks select
        /// matches 0, 1, 2, then 0 again.
        /// </summary>
        void textSearch_SearchImageMouseClick(object sender, EventArgs e)
        {
            String szText = textSearch.Text.ToUpper();
           
            // Empty text does nothing and keeps the previous cache.
            if (!String.IsNullOrEmpty(szText))
            {
                if (!String.Equals(szText, this._search))
                {
                    this._nodes.Clear();
                    this._search = szText;
                    this._search_index = 0;

                    SearchAndSelectNode(treeMaterials.Nodes[0]);
                }

                if (this._nodes.Count > 0)
                {
                    treeMaterials.SelectedNode = this._nodes[this._search_index++ % this._nodes.Count];
                    treeMaterials.SelectedNode.Expand();
                    treeMaterials.SelectedNode.EnsureVisible();
                    treeMaterials.Select();
                }
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The tree and search box share the top panel of the split container. The label and
        /// browser overlap in the description group, and AfterSelect switches between them by
        /// setting their visibility.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialPickerDialog));
            this.treeMaterials = new System.Windows.Forms.TreeView();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.textSearch = new Elvora.Controls.Common.SearchTextBox();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.webBrowserDescription = new System.Windows.Forms.WebBrowser();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBoxDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(6, 367);
            this.buttonPanel.Size = new System.Drawing.Size(637, 45);
            // 
            // treeMaterials
            // 
            this.treeMaterials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMaterials.HideSelection = false;
            this.treeMaterials.Location = new System.Drawing.Point(0, 23);
            this.treeMaterials.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeMaterials.Name = "treeMaterials";
            this.treeMaterials.Size = new System.Drawing.Size(637, 191);
            this.treeMaterials.TabIndex = 0;
            this.treeMaterials.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeMaterials_BeforeExpand);
            this.treeMaterials.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMaterials_AfterSelect);
            this.treeMaterials.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeMaterials_MouseDoubleClick);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(6, 6);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.treeMaterials);
            this.splitContainer.Panel1.Controls.Add(this.textSearch);
            this.splitContainer.Panel2.Controls.Add(this.groupBoxDescription);
            this.splitContainer.Size = new System.Drawing.Size(637, 361);
            this.splitContainer.SplitterDistance = 214;
            this.splitContainer.TabIndex = 0;
            // 
            // textSearch
            // 
            this.textSearch.AcceptsReturn = true;
            this.textSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.textSearch.Location = new System.Drawing.Point(0, 0);
            this.textSearch.Name = "textSearch";
            this.textSearch.Size = new System.Drawing.Size(637, 23);
            this.textSearch.TabIndex = 0;
            this.textSearch.SearchImageMouseClick += new System.EventHandler(this.textSearch_SearchImageMouseClick);
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.Controls.Add(this.labelDescription);
            this.groupBoxDescription.Controls.Add(this.webBrowserDescription);
            this.groupBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDescription.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(637, 143);
            this.groupBoxDescription.TabIndex = 1;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "Description";
            // 
            // labelDescription
            // 
            this.labelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDescription.Location = new System.Drawing.Point(3, 19);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(631, 121);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "Select a material to see its description";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // webBrowserDescription
            // 
            this.webBrowserDescription.AllowWebBrowserDrop = false;
            this.webBrowserDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserDescription.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserDescription.Location = new System.Drawing.Point(3, 19);
            this.webBrowserDescription.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserDescription.Name = "webBrowserDescription";
            this.webBrowserDescription.Size = new System.Drawing.Size(631, 121);
            this.webBrowserDescription.TabIndex = 0;
            this.webBrowserDescription.WebBrowserShortcutsEnabled = false;
            this.webBrowserDescription.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserDescription_Navigating);
            // 
            // MaterialPickerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 418);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "MaterialPickerDialog";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "Select material";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.groupBoxDescription.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
