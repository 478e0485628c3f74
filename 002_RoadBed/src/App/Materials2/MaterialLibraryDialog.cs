/*
 * Shows the system and user material libraries as one tree beside a property grid, and lets the
 * user manage user materials by adding, removing, copying and dragging them into groups. OnShown
 * turns each material's backslash-separated Path into nested group nodes, and tags each node with
 * a wrapper or a sentinel object. UpdateButtons, the label-edit handlers and the drag handlers all
 * decide what to do from those tags. Every add, remove or move writes straight into the user
 * collection, the shared name set and the material's Path, so tree, collection and paths stay in
 * step.
 */
namespace App.Materials2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;

    using RoadBed.Properties;
    using RoadBed.Wrappers;
    using LayerSolver;
    using Messages;

    internal class MaterialLibraryDialog : Ui.BaseDialogs.BaseDialog
    {
        /// <summary>
        /// Collections handed in by ShowMaterialDialog; they must be set before the dialog is
        /// shown, because OnShown reads their Count without a null check.
        /// </summary>
        RoadBedCollection<Material> systemMaterials = null;
        RoadBedCollection<Material> userMaterials = null;
        /// <summary>
        /// Compared against each loaded material in OnShown; a match makes that node the initial
        /// selection instead of expanding both roots.
        /// </summary>
        Material selectedMaterial = null;
        IContainer components = null;
        ToolStrip toolStrip;
        ToolStripButton addGroupButton;
        ToolStripButton removeGroupButton;
        ToolStripSeparator toolStripSeparator;
        ToolStripButton addMaterialButton;
        ToolStripButton removeMaterialButton;
        SplitContainer splitContainer;
        TreeView materialsTree;
        PropertyGrid materialPropertyGrid;
        HelpTooltips.HelpProvider helpProvider;
        ContextMenuStrip materialsTreeContextMenu;
        ToolStripMenuItem createCopyMenuItem;
        /// <summary>
        /// One set instance is passed to every user material wrapper and to the add-material
        /// dialog, so entries must be added and removed together with userMaterials.
        /// </summary>
        HashSet<string> userMaterialNames = new HashSet<string>();

        /// <summary>
        /// Sentinel tags compared by reference to tell system groups, user groups and the user root
        /// apart; the system root node keeps a null Tag.
        /// </summary>
        private static object systemGroupTag = new object();
        private static object userGroupTag = new object();
        private static object userRootTag = new object();

        /// <summary>
        /// Clones with a fresh GUID string as the identifier, prefixes the name, clears the
        /// recorded user changes, then opens the editor that matches the copy's runtime type. The
        /// copy is returned only when one branch's type test and editor both succeed; a cancelled
        /// editor or an unmatched type gives null, and the caller adds nothing.
        /// </summary>
        public static Material CloneMaterial(RoadBed.Calculations.Materials.Material source) {
            Material result; Material copy;
            copy = source.Clone(Guid.NewGuid().ToString());
            copy.Name = string.Format("копия_{0}", source.Name);
            copy.UserChanges.Clear();
            if (copy is RoadBedAsphalt && AsphaltEditors.RoadBedAsphaltEditor.EditMaterialAlt((RoadBedAsphalt)copy)) {
                result = copy;
            } else if (copy is RoadBedLinkedGround && MaterialEditing.LinkedGroundEditor.TryEditLinkedGroundChecked((RoadBedLinkedGround)copy)) {
                result = copy;
            } else if (copy is RoadBedNotLinkedGround && Editors.GroundMaterials.GroundMaterialEditor.ReviewMaterial((RoadBedNotLinkedGround)copy)) {
                result = copy;
            } else if (copy is RoadBedStone && RoadBed.StoneMaterialDialogs.StoneMaterialPage.EditStoneFallback((RoadBedStone)copy)) {
                result = copy;
            } else if (copy is RoadBedGeosynthetics && MaterialEditors2.GeosyntheticEditor.TryEditMaterialCopy((RoadBedGeosynthetics)copy)) {
                result = copy;
            } else if (copy is RoadBedConcrete && App.Materials.Editors.RoadBedConcreteEditor.TryEditConcreteLegacy((RoadBedConcrete)copy)) {
                result = copy;
            } else if (copy is RoadbedPCP && MaterialEditors.RoadbedPcpEditor.EditPcpMaterialAlternate((RoadbedPCP)copy)) {
                result = copy;
            } else if (copy is RoadbedReinforcedConcrete && RoadBedEditors.ReinforcedConcreteEditor.EditMaterialCopy((RoadbedReinforcedConcrete)copy)) {
                result = copy;
            } else {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// InitializeComponent must run last here, because the fields it fills are the controls
        /// every handler touches.
        /// </summary>
        public MaterialLibraryDialog() {
            systemMaterials = null;
            userMaterials = null;
            selectedMaterial = null;

            userMaterialNames = new HashSet<string>();

            components = null;

            InitializeComponent();
        }

        /// <summary>
        /// Maps the selected node's tag to toolbar state. No selection or a null Tag (the system
        /// root) disables everything and clears the grid. System groups and read-only materials
        /// disable all four buttons. A user material allows adding a group or material beside it
        /// and removing it. A user group or the root allow adding, and only a group can be removed.
        /// </summary>
        private void UpdateButtons() {
            TreeNode node = materialsTree.SelectedNode;
            if (node == null || node.Tag == null) {
                addGroupButton.Enabled = false;
                removeGroupButton.Enabled = false;
                addMaterialButton.Enabled = false;
                removeMaterialButton.Enabled = false;
                materialPropertyGrid.SelectedObject = null;
            }
            else {
                if (node.Tag == systemGroupTag || node.Tag is MaterialReadOnlyWrapper) {
                    addGroupButton.Enabled = false;
                    removeGroupButton.Enabled = false;
                    addMaterialButton.Enabled = false;
                    removeMaterialButton.Enabled = false;
                }
                else if (node.Tag is MaterialWrapper) {
                    addGroupButton.Enabled = true;
                    removeGroupButton.Enabled = false;
                    addMaterialButton.Enabled = true;
                    removeMaterialButton.Enabled = true;
                }
                else if (node.Tag == userGroupTag || node.Tag == userRootTag) {
                    addGroupButton.Enabled = true;
                    removeGroupButton.Enabled = node.Tag == userGroupTag;
                    addMaterialButton.Enabled = true;
                    removeMaterialButton.Enabled = false;
                }

                // The grid edits the tag object itself, so a read-only wrapper or a sentinel tag
                // is shown as is.
                materialPropertyGrid.SelectedObject = node.Tag;
            }
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            addGroupButton.Enabled = false;
            removeGroupButton.Enabled = false;
            addMaterialButton.Enabled = false;
            removeMaterialButton.Enabled = false;

            TreeNode selectedNode = null;
            // The system root is added first and the user root second, so Nodes[0] and Nodes[1]
            // are those roots; CreateCopyMenuItem_Click relies on this order.
            TreeNodeCollection rootNodes = materialsTree.Nodes.Add(Resources.sSystemMaterials).Nodes;
            for (int i = 0; i < systemMaterials.Count; i++) {
                Material material = systemMaterials[i];
                // A path like "Roads\\Base" gives two nested groups; empty entries are dropped, so
                // an empty Path puts the material directly under the root.
                string[] pathParts = material.Path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                TreeNodeCollection nodes = rootNodes;
                for (int p = 0; p < pathParts.Length; p++) {
                    // Lookup is by node key, which only group nodes get (key equals text);
                    // material nodes are added by text alone and are never matched here.
                    TreeNode groupNode = nodes[pathParts[p]];
                    if (groupNode == null) {
                        groupNode = nodes.Add(pathParts[p], pathParts[p]);
                        groupNode.Tag = systemGroupTag;
                    }
                    nodes = groupNode.Nodes;
                }
                TreeNode materialNode = nodes.Add(material.Name);
                materialNode.Tag = PavementUtilities.CreateReadOnlyWrapper(material);
                if (material == selectedMaterial) {
                    selectedNode = materialNode;
                }
            }

            TreeNode userRoot = materialsTree.Nodes.Add(Resources.sUserMaterials);
            userRoot.Tag = userRootTag;
            rootNodes = userRoot.Nodes;
            userMaterialNames.Clear();
            for (int i = 0; i < userMaterials.Count; i++) {
                Material material = userMaterials[i];
                string[] pathParts = material.Path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                TreeNodeCollection nodes = rootNodes;
                for (int p = 0; p < pathParts.Length; p++) {
                    TreeNode groupNode = nodes[pathParts[p]];
                    if (groupNode == null) {
                        groupNode = nodes.Add(pathParts[p], pathParts[p]);
                        groupNode.Tag = userGroupTag;
                    }
                    nodes = groupNode.Nodes;
                }
                TreeNode materialNode = nodes.Add(material.Name);
                // The name is registered before the wrapper is built, so the wrapper receives a
                // set that already holds its own name.
                userMaterialNames.Add(material.Name);
                materialNode.Tag = PavementUtilities.CreateMaterialWrapper(material, userMaterialNames);
                if (material == selectedMaterial) {
                    selectedNode = materialNode;
                }
            }

            if (selectedNode == null) {
                materialsTree.Nodes[0].Expand();
                materialsTree.Nodes[1].Expand();
            }
            else {
                materialsTree.SelectedNode = selectedNode;
            }
        }

        /// <summary>
        /// Every selection change, including those made in code and during drag-over, refreshes the
        /// buttons and the grid.
        /// </summary>
        private void MaterialsTree_AfterSelect(object sender, TreeViewEventArgs e) {
            UpdateButtons();
        }

        private void AddGroupButton_Click(object sender, EventArgs e) {
            // With a material selected, the new group is created beside it, as a child of the
            // material's parent.
            TreeNode parentNode = materialsTree.SelectedNode.Tag is MaterialWrapper ? materialsTree.SelectedNode.Parent : materialsTree.SelectedNode;
            string groupName;
            if (App.Dialogs2.NewGroupDialog.PromptForName(out groupName)) {
                TreeNode groupNode = parentNode.Nodes.Add(groupName);
                groupNode.Tag = userGroupTag;
                materialsTree.SelectedNode = groupNode;
            }
        }

        /// <summary>
        /// A rename made through the grid is only visible in the tree after the node text is copied
        /// back from the wrapper's Name.
        /// </summary>
        private void MaterialPropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e) {
            if (materialsTree.SelectedNode.Tag is MaterialWrapper) {
                materialsTree.SelectedNode.Text = (materialsTree.SelectedNode.Tag as MaterialWrapper).Name;
            }
            materialsTree.Refresh();
        }

        private void AddMaterialButton_Click(object sender, EventArgs e) {
            TreeNode parentNode = materialsTree.SelectedNode.Tag is MaterialWrapper ? materialsTree.SelectedNode.Parent : materialsTree.SelectedNode;
            // A null result means the dialog was cancelled, and nothing is added.
            RoadBed.Calculations.Materials.Material material = App.Materials.MaterialDialog.ShowMaterialDialog(userMaterialNames);
            if (material != null) {
                userMaterials.Add(material);
                // FullPath includes the root text, e.g. "User materials\\Roads\\Base"; stripping
                // the root and its separator leaves "Roads\\Base". A material added under the root
                // gets an empty path.
                material.Path = parentNode.Tag == userRootTag ? "" : parentNode.FullPath.Replace(Resources.sUserMaterials + "\\", "");
                TreeNode materialNode = parentNode.Nodes.Add(material.Name);
                userMaterialNames.Add(material.Name);
                materialNode.Tag = PavementUtilities.CreateMaterialWrapper(material, userMaterialNames);
                materialsTree.SelectedNode = materialNode;
            }
        }

        private void RemoveGroupButton_Click(object sender, EventArgs e) {
            TreeNode groupNode = materialsTree.SelectedNode;
            // Nothing changes unless the user confirms.
            if (MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sDeleteGroupQuestion, groupNode.Text),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Walks the subtree depth-first with a stack. Nodes without a MaterialWrapper are
                // treated as groups and pushed, and each material found is dropped from both the
                // name set and the collection before the node itself is removed.
                Stack<TreeNode> pending = new Stack<TreeNode>();
                pending.Push(groupNode);
                while (pending.Count > 0) {
                    TreeNode current = pending.Pop();
                    for (int i = 0; i < current.Nodes.Count; i++) {
                        TreeNode child = current.Nodes[i];
                        MaterialWrapper wrapper = child.Tag as MaterialWrapper;
                        if (wrapper == null) {
                            pending.Push(child);
                        }
                        else {
                            userMaterialNames.Remove(wrapper.Name);
                            userMaterials.Remove(wrapper.Material);
                        }
                    }
                }
                groupNode.Remove();
            }
        }

        private void RemoveMaterialButton_Click(object sender, EventArgs e) {
            TreeNode materialNode = materialsTree.SelectedNode;
            // The Remove button is enabled only for MaterialWrapper tags, so this cast relies on
            // UpdateButtons.
            RoadBed.Calculations.Materials.Material material = ((MaterialWrapper)materialNode.Tag).Material;
            if (MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sDeleteMaterialQuestion, material.Name),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                userMaterialNames.Remove(material.Name);
                userMaterials.Remove(material);
                materialNode.Remove();
            }
        }

        /// <summary>
        /// Entry point. Edits go straight into the passed collections while the dialog is open, so
        /// the return value only reports whether it closed with OK.
        /// </summary>
        public static bool ShowMaterialDialog(
            RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material> system,
            RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material> user)
        {
            using (MaterialLibraryDialog dialog = new MaterialLibraryDialog()) {
                dialog.systemMaterials = system;
                dialog.userMaterials = user;
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        private void MaterialsTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e){
            // Only user group nodes can be renamed inline; materials are renamed through the grid.
            e.CancelEdit = e.Node.Tag != userGroupTag;
        }

        /// <summary>
        /// Inside this event the node's Text still holds the old name, which is why its length can
        /// be used to cut the old last segment off FullPath.
        /// </summary>
        private void MaterialsTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
            if (string.IsNullOrEmpty(e.Label)) {
                e.CancelEdit = true;
            }
            else {
                string oldPath = e.Node.FullPath;
                // For example, oldPath "User materials\\Roads" with Text "Roads" and label
                // "Streets" gives "User materials\\Streets" before the root text is replaced.
                string newPath = oldPath.Remove(oldPath.Length - e.Node.Text.Length, e.Node.Text.Length) + e.Label;
                newPath = newPath.Replace(Resources.sUserMaterials + "", "");

                // Nodes that have children are pushed and visited in turn. Each childless child
                // with a MaterialWrapper gets its parent's FullPath with the old prefix swapped
                // for the new one.
                Stack<TreeNode> pending = new Stack<TreeNode>();
                pending.Push(e.Node);
                while (pending.Count > 0) {
                    TreeNode current = pending.Pop();
                    string materialPath = current.FullPath.Replace(oldPath, newPath);
                    for (int i = 0; i < current.Nodes.Count; i++) {
                        TreeNode child = current.Nodes[i];
                        if (child.Nodes.Count > 0) {
                            pending.Push(child);
                        }
                        else {
                            MaterialWrapper wrapper = child.Tag as MaterialWrapper;
                            if (wrapper != null) {
                                wrapper.Material.Path = materialPath;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only user materials start a drag; groups and read-only system materials cannot be moved.
        /// </summary>
        private void MaterialsTree_ItemDrag(object sender, ItemDragEventArgs e) {
            TreeNode node = e.Item as TreeNode;
            if (node != null) {
                if (node.Tag is MaterialWrapper) {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
        }

        private void MaterialsTree_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Selecting a valid target while the mouse moves gives feedback, and it also fires
        /// AfterSelect, which updates the buttons.
        /// </summary>
        private void MaterialsTree_DragOver(object sender, DragEventArgs e) {
            // Drag coordinates arrive in screen space and must be converted before hit-testing the
            // tree.
            Point clientPoint = materialsTree.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = materialsTree.GetNodeAt(clientPoint);
            if (targetNode != null && (targetNode.Tag == userGroupTag || targetNode.Tag == userRootTag)) {
                materialsTree.SelectedNode = targetNode;
            }
        }

        private void MaterialsTree_DragDrop(object sender, DragEventArgs e) {
            Point clientPoint = materialsTree.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = materialsTree.GetNodeAt(clientPoint);
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // The drop is refused onto the node itself, onto its own descendant, onto anything
            // other than a user group or the root, or when the effect is not Move.
            if (targetNode != null && draggedNode != null && draggedNode.Equals(targetNode) == false && IsAncestor(draggedNode, targetNode) == false && e.Effect == DragDropEffects.Move &&
                (targetNode.Tag == userGroupTag || targetNode.Tag == userRootTag))
            {
                // The node is detached before being re-added, because a TreeNode cannot belong to
                // two parents at once.
                draggedNode.Remove();
                targetNode.Nodes.Add(draggedNode);
                MaterialWrapper wrapper = draggedNode.Tag as MaterialWrapper;
                if (wrapper != null) {
                    // Recomputes the path the same way AddMaterialButton_Click does, from the new
                    // parent's FullPath, or empty under the root.
                    wrapper.Material.Path = draggedNode.Parent.Tag == userRootTag ? "" : draggedNode.Parent.FullPath.Replace(Resources.sUserMaterials + "\\", "");
                }
                targetNode.Expand();
            }
        }

        /// <summary>
        /// Climbs the parent chain from node; it returns true when ancestor is met and false on
        /// reaching a root.
        /// </summary>
        private bool IsAncestor(TreeNode ancestor, TreeNode node) {
            bool result;
            if (node.Parent == null) {
                result = false;
            }
            else if (node.Parent.Equals(ancestor)) {
                result = true;
            }
            else {
                result = IsAncestor(ancestor, node.Parent);
            }
            return result;
        }

        private void MaterialsTreeContextMenu_Opening(object sender, CancelEventArgs e) {
            TreeNode node = materialsTree.SelectedNode;
            // The menu holds only "Create copy", so it is suppressed unless a system or user
            // material is selected.
            if (node == null || !(node.Tag is MaterialReadOnlyWrapper || node.Tag is MaterialWrapper)) {
                e.Cancel = true;
            }
        }

        private void CreateCopyMenuItem_Click(object sender, EventArgs e) {
            TreeNode node = materialsTree.SelectedNode;
            RoadBed.Calculations.Materials.Material source = null;

            // The copy can come from an editable user material or from a read-only system
            // material.
            MaterialWrapper wrapper = node.Tag as MaterialWrapper;
            if (wrapper != null) {
                source = wrapper.Material;
            }
            else {
                MaterialReadOnlyWrapper readOnlyWrapper = node.Tag as MaterialReadOnlyWrapper;
                if (readOnlyWrapper != null) {
                    source = readOnlyWrapper.Material;
                }
            }

            if (source != null) {
                Material copy = CloneMaterial(source);
                if (copy != null) {
                    userMaterials.Add(copy);
                    // The copy is placed in the user tree at its own Path, creating missing group
                    // nodes keyed by name, as OnShown does.
                    string[] pathParts = copy.Path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                    TreeNodeCollection nodes = materialsTree.Nodes[1].Nodes;
                    for (int i = 0; i < pathParts.Length; i++) {
                        TreeNode groupNode = nodes[pathParts[i]];
                        if (groupNode == null) {
                            groupNode = nodes.Add(pathParts[i], pathParts[i]);
                            groupNode.Tag = userGroupTag;
                        }
                        nodes = groupNode.Nodes;
                    }
                    TreeNode copyNode = nodes.Add(copy.Name);
                    userMaterialNames.Add(copy.Name);
                    copyNode.Tag = PavementUtilities.CreateMaterialWrapper(copy, userMaterialNames);
                    materialsTree.SelectedNode = copyNode;
                }
            }
        }

        /// <summary>
        /// components owns the context menu, so disposing it releases the menu as well.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, a split pane with the tree on the left and the grid on the right,
        /// the tree's context menu and help texts. It wires the toolbar, tree, menu and grid events
        /// to the handlers above, and positions buttonPanel, which comes from the base dialog.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MaterialLibraryDialog));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addGroupButton = new System.Windows.Forms.ToolStripButton();
            this.removeGroupButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addMaterialButton = new System.Windows.Forms.ToolStripButton();
            this.removeMaterialButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.materialsTree = new System.Windows.Forms.TreeView();
            this.materialsTreeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.materialsTreeContextMenu.SuspendLayout();
            this.SuspendLayout();
            this.helpProvider.SetHelpDescription(this.buttonPanel, "");
            this.helpProvider.SetHelpLink(this.buttonPanel, "");
            this.helpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new System.Drawing.Point(5, 536);
            this.buttonPanel.Size = new System.Drawing.Size(877, 45);

            this.helpProvider.SetHelpDescription(this.toolStrip, "");
            this.helpProvider.SetHelpLink(this.toolStrip, "");
            this.helpProvider.SetHelpTitle(this.toolStrip, "");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.addGroupButton,this.removeGroupButton,this.toolStripSeparator,this.addMaterialButton,this.removeMaterialButton});
            this.toolStrip.Location = new System.Drawing.Point(5, 5);
            this.toolStrip.Name = "toolStrip1";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(877, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";

            this.addGroupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.addGroupButton, "Adds a new group of user materials.");
            this.helpProvider.SetHelpLink(this.addGroupButton, "");
            this.helpProvider.SetHelpTitle(this.addGroupButton, "Add material group");
            this.addGroupButton.Image = global::RoadBed.Properties.Resources.add_material_group;
            this.addGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addGroupButton.Name = "addGroupTSB";
            this.addGroupButton.Size = new System.Drawing.Size(23, 22);
            this.addGroupButton.Text = "toolStripButton1";
            this.addGroupButton.ToolTipText = "Add material group";
            this.addGroupButton.Click += new System.EventHandler(this.AddGroupButton_Click);

            this.removeGroupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.removeGroupButton, "Removes the selected group with all its materials.");
            this.helpProvider.SetHelpLink(this.removeGroupButton, "");
            this.helpProvider.SetHelpTitle(this.removeGroupButton, "Remove material group");
            this.removeGroupButton.Image = global::RoadBed.Properties.Resources.remove_material_group;
            this.removeGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeGroupButton.Name = "removeGroupTSB";
            this.removeGroupButton.Size = new System.Drawing.Size(23, 22);
            this.removeGroupButton.Text = "toolStripButton2";
            this.removeGroupButton.Click += new System.EventHandler(this.RemoveGroupButton_Click);

            this.helpProvider.SetHelpDescription(this.toolStripSeparator, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator, "");
            this.toolStripSeparator.Name = "toolStripSeparator1";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);

            this.addMaterialButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.addMaterialButton, "Adds a new user material to the selected group.");
            this.helpProvider.SetHelpLink(this.addMaterialButton, "");
            this.helpProvider.SetHelpTitle(this.addMaterialButton, "Add material");
            this.addMaterialButton.Image = global::RoadBed.Properties.Resources.add_material;
            this.addMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addMaterialButton.Name = "addMaterialTSB";
            this.addMaterialButton.Size = new System.Drawing.Size(23, 22);
            this.addMaterialButton.Text = "toolStripButton3";
            this.addMaterialButton.Click += new System.EventHandler(this.AddMaterialButton_Click);

            this.removeMaterialButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.removeMaterialButton, "Removes the selected user material.");
            this.helpProvider.SetHelpLink(this.removeMaterialButton, "");
            this.helpProvider.SetHelpTitle(this.removeMaterialButton, "Remove material");
            this.removeMaterialButton.Image = global::RoadBed.Properties.Resources.remove_material;
            this.removeMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeMaterialButton.Name = "removeMaterialTSB";
            this.removeMaterialButton.Size = new System.Drawing.Size(23, 22);
            this.removeMaterialButton.Text = "toolStripButton4";
            this.removeMaterialButton.Click += new System.EventHandler(this.RemoveMaterialButton_Click);

            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, "");
            this.helpProvider.SetHelpLink(this.splitContainer, "");
            this.helpProvider.SetHelpTitle(this.splitContainer, "");
            this.splitContainer.Location = new System.Drawing.Point(5, 30);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer.Name = "splitContainer1";
            this.splitContainer.Panel1.Controls.Add(this.materialsTree);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
            this.splitContainer.Panel2.Controls.Add(this.materialPropertyGrid);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
            this.splitContainer.Size = new System.Drawing.Size(877, 506);
            this.splitContainer.SplitterDistance = 490;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 6;

            this.materialsTree.AllowDrop = true;
            this.materialsTree.ContextMenuStrip = this.materialsTreeContextMenu;
            this.materialsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.materialsTree, "");
            this.helpProvider.SetHelpLink(this.materialsTree, "");
            this.helpProvider.SetHelpTitle(this.materialsTree, "");
            this.materialsTree.HideSelection = false;
            this.materialsTree.LabelEdit = true;
            this.materialsTree.Location = new System.Drawing.Point(0, 0);
            this.materialsTree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.materialsTree.Name = "materialsTree";
            this.materialsTree.Size = new System.Drawing.Size(490, 506);
            this.materialsTree.TabIndex = 0;
            this.materialsTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.MaterialsTree_BeforeLabelEdit);
            this.materialsTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.MaterialsTree_AfterLabelEdit);
            this.materialsTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.MaterialsTree_ItemDrag);
            this.materialsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MaterialsTree_AfterSelect);
            this.materialsTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.MaterialsTree_DragDrop);
            this.materialsTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.MaterialsTree_DragEnter);
            this.materialsTree.DragOver += new System.Windows.Forms.DragEventHandler(this.MaterialsTree_DragOver);

            this.helpProvider.SetHelpDescription(this.materialsTreeContextMenu, "");
            this.helpProvider.SetHelpLink(this.materialsTreeContextMenu, "");
            this.helpProvider.SetHelpTitle(this.materialsTreeContextMenu, "");
            this.materialsTreeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.createCopyMenuItem});
            this.materialsTreeContextMenu.Name = "materialsTreeContextMenu";
            this.materialsTreeContextMenu.Size = new System.Drawing.Size(149, 26);
            this.materialsTreeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MaterialsTreeContextMenu_Opening);

            this.helpProvider.SetHelpDescription(this.createCopyMenuItem, "");
            this.helpProvider.SetHelpLink(this.createCopyMenuItem, "");
            this.helpProvider.SetHelpTitle(this.createCopyMenuItem, "");
            this.createCopyMenuItem.Name = "createCopyTSMI";
            this.createCopyMenuItem.Size = new System.Drawing.Size(148, 22);
            this.createCopyMenuItem.Text = "Create copy";
            this.createCopyMenuItem.Click += new System.EventHandler(this.CreateCopyMenuItem_Click);

            this.materialPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.materialPropertyGrid, "");
            this.helpProvider.SetHelpLink(this.materialPropertyGrid, "");
            this.helpProvider.SetHelpTitle(this.materialPropertyGrid, "");
            this.materialPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.materialPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.materialPropertyGrid.Name = "materialPropertyGrid";
            this.materialPropertyGrid.Size = new System.Drawing.Size(382, 506);
            this.materialPropertyGrid.TabIndex = 0;
            this.materialPropertyGrid.ToolbarVisible = false;
            this.materialPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.MaterialPropertyGrid_PropertyValueChanged);

            this.helpProvider.BasePath = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 586);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MaterialsDialog";
            this.Text = "Materials";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.toolStrip, 0);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.materialsTreeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
