/*
 * Lets the user browse built-in groups of reduction factors read-only and edit user groups and
 * their factors in place. EditFactors must assign both collections before the dialog is shown,
 * because OnShown builds the tree from them. Root nodes carry no tag, system groups carry a
 * ReductionFactorsView, user groups carry a wrapper, and every factor leaf carries a
 * FactorNodeTag; the tag type alone decides which buttons, grid or label UpdateControlsState
 * shows. Before the selection moves, BeforeSelect commits the editor's input and keeps the old
 * node selected if the input is rejected. A single name set is shared by the group prompt and
 * every wrapper, so user group names stay unique.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.GroupDialogs;
using Messages;
using RoadBed.Calculations.Loadings;
using RoadBed.FactorViews;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Wrappers;
using Ui.BaseDialogs;
using Ui.ReductionFactor;


namespace ReductionFactorsUi
{
  internal partial class ReductionFactorsDialog : BaseDialog
  {
    #region Поля

    /// <summary>
    /// Built-in groups, assigned by EditFactors; when null, no system branch is added to the tree.
    /// </summary>
    private RoadBedCollection<SP37_13330_2012ReductionFactors> system_;

    /// <summary>
    /// User groups; adds, deletes and renames write straight into this collection while the dialog
    /// is open.
    /// </summary>
    private RoadBedCollection<SP37_13330_2012ReductionFactors> user_;

    /// <summary>
    /// One instance is handed to every user group wrapper and read by checkInput, so adding or
    /// deleting a group must update it to keep name checks correct.
    /// </summary>
    private HashSet<string> userCollectionsNames_;

    /// <summary>
    /// Root nodes have a null Tag, which UpdateControlsState treats as the root case.
    /// </summary>
    private TreeNode systemNode_;

    /// <summary>
    /// UpdateControlsState compares the selected node with this one to enable only the new-group
    /// button.
    /// </summary>
    private TreeNode userNode_;

    #endregion Поля


    #region Методы

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected override void OnShown(EventArgs args)
    {
      base.OnShown(args);

      // Nothing is selected yet, so every action starts disabled until UpdateControlsState runs at
      // the end.
      newCollectionToolStripButton.Enabled = false;
      deleteReductionFactorsCollectionToolStripButton.Enabled = false;
      newReductionFactorToolStripButton.Enabled = false;
      deleteReductionFactorToolStripButton.Enabled = false;

      #region Заполняем дерево коэффициентов системы

      if (system_ != null)
      {
        systemNode_ = reductionFactorsTreeView.Nodes.Add(Resources.sSystemReductionFactors);

        for (int i = 0; i < system_.Count; ++i)
        {
          var currentReductionFactors = system_[i];
          var currentReductionFactorsNode = systemNode_.Nodes.Add(currentReductionFactors.Name);
          currentReductionFactorsNode.Tag =
            new ReductionFactorsView(currentReductionFactors);

          // Each entry's key is the factor name used as the leaf text and later as the dictionary
          // key for renames and deletes.
          foreach (var reductionFactors in currentReductionFactors)
          {
            var newNode = currentReductionFactorsNode.Nodes.Add(reductionFactors.Key);
            newNode.Tag = new FactorNodeTag { Factor = reductionFactors.Value, IsSystem = true };
          }
        }
        systemNode_.Expand();
      }

      // Cleared after the system branch, so only user group names take part in the uniqueness
      // checks.
      userCollectionsNames_.Clear();

      #endregion Заполняем дерево коэффициентов системы

      #region Заполняем дерево коэффициентов пользователя

      if (user_ != null)
      {
        userNode_ = reductionFactorsTreeView.Nodes.Add(Resources.sUserReductionFactors);

        for (int i = 0; i < user_.Count; ++i)
        {
          var currentReductionFactors = user_[i];
          var currentReductionFactorsNode = userNode_.Nodes.Add(currentReductionFactors.Name);
          userCollectionsNames_.Add(currentReductionFactors.Name);
          // The wrapper gets the shared name set, not a copy, so renames in the grid can be
          // checked against other groups.
          currentReductionFactorsNode.Tag =
            new SP37_13330_2012ReductionFactorsWrapper(currentReductionFactors, userCollectionsNames_);

          foreach (var reductionFactors in currentReductionFactors)
          {
            var newNode = currentReductionFactorsNode.Nodes.Add(reductionFactors.Key);
            newNode.Tag = new FactorNodeTag {Factor = reductionFactors.Value, IsSystem = false};
          }
        }
        userNode_.Expand();
      }

      #endregion Заполняем дерево коэффициентов пользователя

      // With no node selected this normally shows the message label and hides both grids.
      UpdateControlsState();
    }


    /// <summary>
    /// Only empty state is set here; the collections arrive later through EditFactors.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public ReductionFactorsDialog()
    {
      system_ = null;
      user_ = null;
      userCollectionsNames_ = new HashSet<string>();
      systemNode_ = null;
      userNode_ = null;
      this.InitializeComponent();
    }


    /// <summary>
    /// Picks one case from the selected node: none, a root, a user group, a factor leaf or any
    /// other tag, and shows exactly one of the two grids or the message label.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void UpdateControlsState()
    {
      var node = reductionFactorsTreeView.SelectedNode;

      if (node == null)
      {
        newCollectionToolStripButton.Enabled = false;
        deleteReductionFactorsCollectionToolStripButton.Enabled = false;
        newReductionFactorToolStripButton.Enabled = false;
        deleteReductionFactorToolStripButton.Enabled = false;
        reductionFactorPropertyGrid.Visible = false;
        reductionFactorsPropertyGrid.Visible = false;
        messageLabel.Visible = true;
        return;
      }

      if (node.Tag == null)
      {
        newCollectionToolStripButton.Enabled = node.Equals(userNode_);
        deleteReductionFactorsCollectionToolStripButton.Enabled = false;
        newReductionFactorToolStripButton.Enabled = false;
        deleteReductionFactorToolStripButton.Enabled = false;
        reductionFactorPropertyGrid.Visible = false;
        reductionFactorsPropertyGrid.Visible = false;
        messageLabel.Visible = true;
        return;
      }

      // The wrapper tag marks only user groups. Built-in groups carry a ReductionFactorsView tag,
      // fall through both checks, and get every button disabled.
      if (node.Tag is SP37_13330_2012ReductionFactorsWrapper)
      {
        newCollectionToolStripButton.Enabled = true;
        deleteReductionFactorsCollectionToolStripButton.Enabled = true;
        newReductionFactorToolStripButton.Enabled = true;
        deleteReductionFactorToolStripButton.Enabled = false;
        reductionFactorPropertyGrid.Visible = false;
        reductionFactorsPropertyGrid.Visible = true;
        messageLabel.Visible = false;
        return;
      }


      #region Выбран коэффициент

      var tag = node.Tag as FactorNodeTag;

      if (tag != null)
      {
        newCollectionToolStripButton.Enabled = false;
        deleteReductionFactorsCollectionToolStripButton.Enabled = false;
        // Adding from a user leaf is allowed because the add handler then uses the leaf's parent
        // group.
        newReductionFactorToolStripButton.Enabled = !tag.IsSystem;
        deleteReductionFactorToolStripButton.Enabled = !tag.IsSystem;
        reductionFactorPropertyGrid.Visible = true;
        reductionFactorsPropertyGrid.Visible = false;
        // System leaves still open in the editor, but read-only.
        reductionFactorPropertyGrid.Editable = !tag.IsSystem;
        messageLabel.Visible = false;
      }
      else
      {
        newCollectionToolStripButton.Enabled = false;
        deleteReductionFactorsCollectionToolStripButton.Enabled = false;
        newReductionFactorToolStripButton.Enabled = false;
        deleteReductionFactorToolStripButton.Enabled = false;
        reductionFactorPropertyGrid.Visible = false;
        reductionFactorsPropertyGrid.Visible = false;
        messageLabel.Visible = true;
      }

      #endregion Выбран коэффициент
    }


    /// <summary>
    /// Only leaves and user groups are loaded into a grid; a system group's view tag is not shown
    /// in either.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void reductionFactorsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (e.Node.Tag is FactorNodeTag)
      {
        var item = (FactorNodeTag)e.Node.Tag;
        reductionFactorPropertyGrid.LoadFactor(item.Factor, e.Node.Text);
      }

      if (e.Node.Tag is SP37_13330_2012ReductionFactorsWrapper)
      {
        reductionFactorsPropertyGrid.SelectedObject = e.Node.Tag;
      }

      UpdateControlsState();
    }


    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void AddReductionFactorsCollectionToolStripButton_Click(object sender, EventArgs e)
    {
      string name, description;

      // checkInput is passed so the prompt can refuse a name that is already in the user name set.
      if (reductionFactorsTreeView.SelectedNode != null && GroupDialog.PromptNewGroup(checkInput, out name, out description))
      {
        var reductionFactors = new SP37_13330_2012ReductionFactors(Guid.NewGuid().ToString())
        {
          Name = name,
          Description = description
        };
        user_.Add(reductionFactors);
        userCollectionsNames_.Add(reductionFactors.Name);
        // The new group always goes under the user root, even when another user group was
        // selected.
        userNode_.Nodes.Add(reductionFactors.Name).Tag = new SP37_13330_2012ReductionFactorsWrapper(reductionFactors, userCollectionsNames_);
      }
    }


    /// <summary>
    /// Создание нового коэффициента.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void AddReductionFactorToolStripButton_Click(object sender, EventArgs e)
    {
      if (null != reductionFactorsTreeView.SelectedNode)
      {
        TreeNode node;
        // A leaf redirects to its parent group; otherwise the selected node must be a user group,
        // since only there is the button enabled.
        if (reductionFactorsTreeView.SelectedNode.Tag is FactorNodeTag)
          node = reductionFactorsTreeView.SelectedNode.Parent;
        else
          node = reductionFactorsTreeView.SelectedNode;
        
        var tmp = (node.Tag as SP37_13330_2012ReductionFactorsWrapper);
        var reductionFactors = tmp.Factors;
        string newName = RoadBed.Properties.Resources.sDefaultNewReductionFactorName;
        // Finds a free default name; if the base name and base_1) are taken, i=0 yields base_1),
        // still taken, and i=1 yields base_2), which is used.
        for (int i = 0; reductionFactors.ContainsKey(newName); ++i)
          newName = RoadBed.Properties.Resources.sDefaultNewReductionFactorName + "_" + (i+1).ToString() + ")";

        var newReductionFactor = new SP37_13330_2012ReductionFactor()
          {
            P = 0,
            Db = 0,
            Df = 0
          };

        // The predicate reports a name that is already taken; the name is passed by ref so the
        // dialog can return a changed one, and nothing is added unless it returns true.
        if (ReductionFactorDialog.SelectFactor(delegate(string input)
                                             {
                                               return reductionFactors.ContainsKey(input);
                                             },
                                             newReductionFactor,
                                             ref newName))
        {
          // Dictionary and tree are updated together so the leaf text matches the key.
          reductionFactors.Add(newName, newReductionFactor);
          var newNode = node.Nodes.Add(newName);
          newNode.Tag = new FactorNodeTag { Factor = newReductionFactor, IsSystem = false };
        }
      }
    }


    /// <summary>
    /// Удаление коэффициента.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void DeleteReductionFactorToolStripButton_Click(object sender, EventArgs e)
    {
      // Confirmation comes before the tag check, so for a system leaf or a non-leaf node the
      // answer has no effect.
      if (reductionFactorsTreeView.SelectedNode != null &&
          MessageBoxes.ShowMessageWithOptions(Resources.sDeleteReductionFactor, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        var item = reductionFactorsTreeView.SelectedNode.Tag as FactorNodeTag;

        if (item != null && !item.IsSystem)
        {
          var node = reductionFactorsTreeView.SelectedNode.Parent;
          var reductionFactors = (node.Tag as SP37_13330_2012ReductionFactorsWrapper).Factors;
          // The node text is used as the key, so the tree node is removed only when that key
          // existed in the group.
          if (reductionFactors.Remove(reductionFactorsTreeView.SelectedNode.Text))
            node.Nodes.Remove(reductionFactorsTreeView.SelectedNode);
        }
      }
    }


    /// <summary>
    /// Удаление пользовательской коллекции коэффициентов.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void DeleteReductionFactorsCollectionToolStripButton_Click(object sender, EventArgs e)
    {
      if (reductionFactorsTreeView.SelectedNode != null &&
          MessageBoxes.ShowMessageWithOptions(Resources.sDeleteReductionFactorGroup, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        var reductionFactors = reductionFactorsTreeView.SelectedNode.Tag as SP37_13330_2012ReductionFactorsWrapper;

        // The group is located in the user collection by its handle rather than by name; the name
        // set and tree change only if that removal succeeds.
        if (user_.Remove(reductionFactors.Factors.Handle))
        {
          userCollectionsNames_.Remove(reductionFactors.Name);
          reductionFactorsTreeView.Nodes.Remove(reductionFactorsTreeView.SelectedNode);
        }
      }
    }


    /// <summary>
    /// Редактирует переданные списки групп коэффициентов.
    /// </summary>
    /// <param name="system">Список коэффициентов системы. </param>
    /// <param name="user">Список коэффициентов пользователя. </param>
    /// <returns></returns>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    static public bool EditFactors(RoadBedCollection<SP37_13330_2012ReductionFactors> system, RoadBedCollection<SP37_13330_2012ReductionFactors> user)
    {
      // The collections must be set before ShowDialog because OnShown reads them; the result only
      // reports whether the dialog closed with OK, since edits are already applied.
      using (var reductionFactorsForm = new ReductionFactorsDialog())
      {
        reductionFactorsForm.system_ = system;
        reductionFactorsForm.user_ = user;
        return DialogResult.OK == reductionFactorsForm.ShowDialog();
      }
    }


    /// <summary>
    /// Wired to the group grid: after any edit the node text is copied from the wrapper's Name so a
    /// rename shows in the tree.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void reductionFactorPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
      #region Обновляем имя группы коэффициентов в дереве, если её переименовали в PropertyGrid'е

      if (reductionFactorsTreeView.SelectedNode != null)
      {
        if (reductionFactorsTreeView.SelectedNode.Tag is SP37_13330_2012ReductionFactorsWrapper)
        {
          var tag = reductionFactorsTreeView.SelectedNode.Tag as SP37_13330_2012ReductionFactorsWrapper;
          reductionFactorsTreeView.SelectedNode.Text = tag.Name;
        }

        reductionFactorsTreeView.Refresh();
      }

      #endregion Обновляем имя группы коэффициентов в дереве, если её переименовали в PropertyGrid'е
    }


    /// <summary>
    /// Returns false only when the editor rejects input for a user leaf; other nodes always pass.
    /// The condition flags names used by another factor in the group, so with A and B present,
    /// typing B on A fails while keeping A passes.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private bool CommitNodeChanges(TreeNode node)
    {
      if (node != null)
      {
        FactorNodeTag tag = node.Tag as FactorNodeTag;

        if (tag != null && !tag.IsSystem)
        {
          var reductionFactors = (node.Parent.Tag as SP37_13330_2012ReductionFactorsWrapper).Factors;
          string name;
          Predicate<string> condition =
            delegate(string input)
            {
              return reductionFactors.ContainsKey(input) && !input.Equals(node.Text);
            };

          if (!reductionFactorPropertyGrid.TryCommitInput(condition, tag.Factor, out name))
            return false;

          // On rename the old key is dropped and the factor stored under the new one, keeping node
          // text equal to the key that delete and later commits rely on.
          if (!name.Equals(node.Text))
          {
            reductionFactors.Remove(node.Text);
            reductionFactors[name] = tag.Factor;
            node.Text = name;
          }
        }
      }
      return true;
    }


    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void reductionFactorsTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      // SelectedNode is still the old node here, so its pending edits are committed, and a
      // rejected commit keeps the user on it.
      e.Cancel = !CommitNodeChanges(reductionFactorsTreeView.SelectedNode);
    }


    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private bool checkInput(string input)
    {
      // True means the name is taken; the set uses the default case-sensitive string comparison.
      return userCollectionsNames_.Contains(input);
    }

    #endregion Методы


    /// <summary>
    /// Данные узла дерева, соответствующего коэффициенту.
    /// </summary>
    private class FactorNodeTag
    {
      public SP37_13330_2012ReductionFactor Factor;

      /// <summary>
      /// True for leaves under the system root; it makes the editor read-only, disables add and
      /// delete, and makes CommitNodeChanges skip the node.
      /// </summary>
      public bool IsSystem;
    }
  }
}
