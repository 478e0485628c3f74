using System;
using System.Collections.Generic;
using System.Windows.Forms;

using App.GroupDialogs;
using App.Loadings.ReadOnly;
using HelpTooltips;
using HelpProvider = HelpTooltips.HelpProvider;
using Loadings.Editing;
using Messages;
using RoadBed.Calculations;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RoadBed.Ui.ReductionDialogs;
using RoadBed.Wrappers;
using Ui.BaseDialogs;

using Properties = RoadBed.Properties;

namespace ReductionFactorsUi2
{
  /// <summary>
  /// Диалог управления коэффициентами снижения
  /// </summary>
  internal class ReductionFactorsDialog : BaseDialog
  {
    /// <summary>
    /// Системные коэффициенты
    /// </summary>
    private RoadBedCollection<ReductionFactors> system;

    /// <summary>
    /// Пользовательские коэффициенты
    /// </summary>
    private RoadBedCollection<ReductionFactors> user;

    /// <summary>
    /// Множество имен групп коэффицентов
    /// </summary>
    private HashSet<string> groupNames;

    /// <summary>
    /// Текущий корневой узел системных коэффициентов
    /// </summary>
    private TreeNode systemRootNode;

    /// <summary>
    /// Текущий корневой узел пользовательских коэффициентов
    /// </summary>
    private TreeNode userRootNode;

    /// <summary>
    /// Контейнер виджетов
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Диалоговое окно разделенное на две панели
    /// </summary>
    private SplitContainer splitContainer;

    /// <summary>
    /// Дерево групп коэффициентов снижения
    /// </summary>
    private TreeView treeView;

    /// <summary>
    /// Панель инструментов с кнопками управления деревом групп
    /// </summary>
    private ToolStrip toolStrip;

    /// <summary>
    /// Кнопка станет доступна, когда выбрано дерево со всеми коэффициентами снижения
    /// </summary>
    private ToolStripButton btnAddGroup;

    /// <summary>
    /// Кнопка станет доступна, когда выбрана группа коэффициентов снижения
    /// </summary>
    private ToolStripButton btnRemoveGroup;

    /// <summary>
    /// Разделитель виджетов на панеле
    /// </summary>
    private ToolStripSeparator toolStripSeparator;

    /// <summary>
    /// Кнопка добавления коэффициента снижения в группу
    /// </summary>
    private ToolStripButton btnAdd;

    /// <summary>
    /// Кнопка удаления коэффициента из группы
    /// </summary>
    private ToolStripButton btnRemove;

    /// <summary>
    /// Компонент подсказок к элементам управления
    /// </summary>
    private HelpProvider helpProvider;

    /// <summary>
    /// Поле для просмотра и редактирования свойств выбранного узла
    /// </summary>
    private PropertyGrid propertyGrid;

    /// <summary>
    /// Виджет осуществляющий контроль ввода коэффициента снижения
    /// </summary>
    private ReductionFactorEditor reductionFactorCtl;

    /// <summary>
    /// Этикетка с описанием диалогового окна
    /// </summary>
    private Label prompt;

    /// <summary>
    /// Пользовательский тип узла дерева коэффициентов снижения
    /// </summary>
    private class FactorNodeTag
    {
      /// <summary>
      /// Ссылка на конкретный объект
      /// </summary>
      public ReductionFactor Factor;

      /// <summary>
      /// Указатель на тип коэффициента снижения
      /// </summary>
      public bool IsSystem;
    }

    /// <summary>
    /// Отображает диалоговое окно с деревом групп коэффициентов снижения и полем редактирования её свойств.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
      // The tree is built here, not in the constructor, because EditFactors assigns system and
      // user only after construction and before ShowDialog.
      base.OnShown(e);

      // All buttons start disabled because no node is selected yet; UpdateButtonsState at the end
      // sets the real state.
      btnAddGroup.Enabled = false;
      btnRemoveGroup.Enabled = false;
      btnAdd.Enabled = false;
      btnRemove.Enabled = false;

      // если коллекция системных коэффициентов не пуса, то заполняем ими поддерево недоступных для редактирования групп

      if (system != null)
      {
        systemRootNode = treeView.Nodes.Add(Properties.Resources.sSystemReductionFactors);

        for (int i = 0; i < system.Count; ++i)
        {
          ReductionFactors itemGroup = system[i];

          TreeNode groupnode = systemRootNode.Nodes.Add(itemGroup.Name);
          // System groups get a read-only wrapper, so they never match the ReductionFactorsWrapper
          // checks and stay excluded from group editing in UpdateButtonsState,
          // OnAddReductionFactor and OnRemoveGroup.
          groupnode.Tag = new ReductionFactorsReadOnlyWrapper(itemGroup);

          foreach (KeyValuePair<string, ReductionFactor> it in itemGroup)
          {
            TreeNode itemNode = groupnode.Nodes.Add(it.Key);
            FactorNodeTag node = new FactorNodeTag();
            node.Factor = it.Value;
            // IsSystem = true disables factor add and remove and puts the editor in its read-only
            // mode.
            node.IsSystem = true;
            itemNode.Tag = node;
          }
        }
        systemRootNode.Expand();
      }

      // очищаемм коллекцию имен пользовательских групп
      groupNames.Clear();

      // если коллекция пользовательских коэффициентов не пуса, то заполняем ими поддерево редактируемых групп
      if (user != null)
      {
        // The user root has a null Tag; UpdateButtonsState relies on this and enables only "add
        // group" for it.
        userRootNode = treeView.Nodes.Add(Properties.Resources.sUserReductionFactors);

        for (int i = 0; i < user.Count; ++i)
        {
          // groupNames is shared by reference with every ReductionFactorsWrapper, so names added
          // or removed here are seen by the wrappers when they check renames.
          ReductionFactors itemGroup = user[i];
          TreeNode groupnode = userRootNode.Nodes.Add(itemGroup.Name);

          // добавляем имя группы в коллекция имен пользовательских групп
          groupNames.Add(itemGroup.Name);

          // для поддержки запоминания свойств реальной группы, в качестве значения используем обертку
          groupnode.Tag = new ReductionFactorsWrapper(itemGroup, groupNames);

          foreach (KeyValuePair<string, ReductionFactor> it in itemGroup)
          {
            TreeNode itemNode = groupnode.Nodes.Add(it.Key);
            FactorNodeTag node = new FactorNodeTag();
            node.Factor = it.Value;
            node.IsSystem = false;
            itemNode.Tag = node;
          }
        }
        userRootNode.Expand();
      }

      UpdateButtonsState();
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    public ReductionFactorsDialog()
    {
      system = null;
      user = null;

      groupNames = new HashSet<string>();

      systemRootNode = null;
      userRootNode = null;

      components = null;

      InitializeComponent();
    }

    /// <summary>
    /// Метод, вызываемый для обновления свойств виджетов, отвечающих за создание, редактирование и уделанию групп
    /// коэффициентов
    /// </summary>
    private void UpdateButtonsState()
    {
      if (treeView.SelectedNode == null)
      {
        btnAddGroup.Enabled = false;
        btnRemoveGroup.Enabled = false;
        btnAdd.Enabled = false;
        btnRemove.Enabled = false;

        propertyGrid.Visible = false;
        reductionFactorCtl.Visible = false;
        prompt.Visible = true;
        return;
      }

      if (treeView.SelectedNode.Tag == null)
      {
        // Among untagged nodes only the user root allows adding a group; the system root allows
        // nothing.
        btnAddGroup.Enabled = treeView.SelectedNode.Equals(userRootNode);
        btnRemoveGroup.Enabled = false;
        btnAdd.Enabled = false;
        btnRemove.Enabled = false;

        propertyGrid.Visible = false;
        reductionFactorCtl.Visible = false;
        prompt.Visible = true;
        return;
      }

      // Selecting a user group allows adding a factor to it, but not removing, since btnRemove
      // applies only to a factor node.
      if (treeView.SelectedNode.Tag is ReductionFactorsWrapper)
      {
        btnAddGroup.Enabled = true;
        btnRemoveGroup.Enabled = true;
        btnAdd.Enabled = true;
        btnRemove.Enabled = false;

        propertyGrid.Visible = true;
        reductionFactorCtl.Visible = false;
        prompt.Visible = false;
      }
      else
      {
        FactorNodeTag treeNode = treeView.SelectedNode.Tag as FactorNodeTag;
        if (treeNode != null)
        {
          btnAddGroup.Enabled = false;
          btnRemoveGroup.Enabled = false;
          // For a system factor both factor buttons are off; for a user factor adding goes to its
          // parent group.
          btnAdd.Enabled = !treeNode.IsSystem;
          btnRemove.Enabled = !treeNode.IsSystem;

          propertyGrid.Visible = false;
          reductionFactorCtl.Visible = true;
          reductionFactorCtl.SetEditMode(treeNode.IsSystem);
          prompt.Visible = false;
        }
        else
        {
          btnAddGroup.Enabled = false;
          btnRemoveGroup.Enabled = false;
          btnAdd.Enabled = false;
          btnRemove.Enabled = false;

          propertyGrid.Visible = false;
          reductionFactorCtl.Visible = false;
          prompt.Visible = true;
        }
      }
    }

    /// <summary>
    /// Метод, вызываемый по событию выбора нового узла дерева
    /// </summary>
    private void TreeViewAfterSelect(object sender, TreeViewEventArgs e)
    {
      if (e.Node.Tag is FactorNodeTag)
      {
        // получаем доступ к изменяемым данным
        FactorNodeTag node = (FactorNodeTag)e.Node.Tag;

        // устанавливаем данные для дальнейшего редактирования
        reductionFactorCtl.LoadFactor(node.Factor, e.Node.Text);
      }

      // если выбранёый - свойства группы
      if (e.Node.Tag is ReductionFactorsWrapper)
      {
        // Setting SelectedObject to the wrapper means property edits go through the wrapper, and
        // OnPropertyChanged then copies the wrapper's Name to the node text.
        propertyGrid.SelectedObject = e.Node.Tag;
      }

      UpdateButtonsState();
    }

    /// <summary>
    /// Метод, вызываемый по событию создания новой группы
    /// </summary>
    private void OnAddGroup(object sender, EventArgs e)
    {
      if (treeView.SelectedNode == null)
      {
        return;
      }

      string name;
      string description;

      // New group names must not repeat any existing user group name; system group names are not
      // in groupNames.
      Predicate<string> predicate = delegate (string key)
          {
            return groupNames.Contains(key);
          };

      // если была создана новая группа
      if (GroupDialog.PromptNewGroup(predicate, out name, out description))
      {
        ReductionFactors newgroup;

        // создаем новую группу
        newgroup = new ReductionFactors(Guid.NewGuid().ToString()) { Name = name, Description = description };

        // добавляем новую группу в коллекцию
        user.Add(newgroup);

        // добавляем имя группы в коллекцию имен пользовательских групп
        groupNames.Add(newgroup.Name);

        // добавляем новый узел дерева представляющий группу (используем обертки)
        userRootNode.Nodes.Add(newgroup.Name).Tag = new ReductionFactorsWrapper(newgroup, groupNames);
      }
    }

    /// <summary>
    /// Метод, вызываемый по событию добавления коэффициента
    /// </summary>
    private void OnAddReductionFactor(object sender, EventArgs e)
    {
      if (treeView.SelectedNode == null)
      {
        return;
      }

      // With a factor node selected, the new factor goes into that factor's group; otherwise the
      // selected node is the group itself.
      TreeNode groupNode = treeView.SelectedNode.Tag is FactorNodeTag ? treeView.SelectedNode.Parent : treeView.SelectedNode;

      ReductionFactors groupstructure = (groupNode.Tag as ReductionFactorsWrapper).Factors;

      // получаем новое уникальное имя для нового эээлемента
      string name = Properties.Resources.sDefaultNewReductionFactorName;
      int nameindex = 0;
      // Picks the first free default name: "Name", then "Name.1!", "Name.2!" and so on, for
      // example "Name.2!" when the first two are taken.
      while (groupstructure.ContainsKey(name))
      {
        name = Properties.Resources.sDefaultNewReductionFactorName + "." + (++nameindex) + "!";
      }

      ReductionFactor factor = new ReductionFactor();
      // A new factor starts with a user value of 0.0 that is marked as set.
      factor.UserValue = 0.0;
      factor.HasUserValue = true;

      Predicate<string> predicate = delegate (string key)
          {
            return groupstructure.ContainsKey(key);
          };

      // The dialog may change the name; the predicate rejects names already present in the group.
      if (ReductionFactorDialog.ShowReductionDialog(predicate, factor, ref name))
      {
        // добавляем новый коэффициент с указанными свойствами
        groupstructure.Add(name, factor);
        TreeNode node = groupNode.Nodes.Add(name);
        FactorNodeTag structure = new FactorNodeTag();
        structure.Factor = factor;
        structure.IsSystem = false;
        node.Tag = structure;
      }
    }

    /// <summary>
    /// Метод, вызываемый по событию удаления узла коэффициента
    /// </summary>
    private void OnRemoveReductionFactor(object sender, EventArgs e)
    {
      if (treeView.SelectedNode == null)
      {
        return;
      }

      if (MessageBoxes.ShowMessageWithOptions(Properties.Resources.sDeleteReductionFactor, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        FactorNodeTag structure = treeView.SelectedNode.Tag as FactorNodeTag;

        // System factors are never removed even if this handler is reached for them.
        if (structure != null && !structure.IsSystem)
        {
          TreeNode groupNode = treeView.SelectedNode.Parent;
          ReductionFactors groupstructure = (groupNode.Tag as ReductionFactorsWrapper).Factors;

          // The tree node is removed only after the key is removed from the group, so the tree and
          // the data stay in step.
          if (groupstructure.Remove(treeView.SelectedNode.Text))
          {
            groupNode.Nodes.Remove(treeView.SelectedNode);
          }
        }
      }
    }

    /// <summary>
    /// Метод, вызываемый по событию удаления группы
    /// </summary>
    private void OnRemoveGroup(object sender, EventArgs e)
    {
      if (treeView.SelectedNode == null)
      {
        return;
      }

      if (MessageBoxes.ShowMessageWithOptions(Properties.Resources.sDeleteReductionFactorGroup, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        ReductionFactorsWrapper wrapper = treeView.SelectedNode.Tag as ReductionFactorsWrapper;

        // удаляем группу из коллекции
        if (user.Remove(wrapper.Factors.Handle))
        {
          // удаляем имя группы из множества имен групп
          groupNames.Remove(wrapper.Name);

          // удаляем из дерева узел с группой
          treeView.Nodes.Remove(treeView.SelectedNode);
        }
      }
    }

    /// <summary>
    /// Метод, вызываемый из других классв для отображения диалогового окна.
    /// </summary>
    public static bool EditFactors(RoadBedCollection<ReductionFactors> system, RoadBedCollection<ReductionFactors> user)
    {
      using (ReductionFactorsDialog dlg = new ReductionFactorsDialog())
      {
        dlg.system = system;
        dlg.user = user;
        // The caller's collections are edited in place; the result only reports whether the dialog
        // closed with OK.
        return dlg.ShowDialog() == DialogResult.OK;
      }
    }

    /// <summary>
    /// Метод, вызываемый по событию измениения одного из свойств коэффициента снижения 
    /// </summary>
    private void OnPropertyChanged(object s, PropertyValueChangedEventArgs e)
    {
      if (treeView.SelectedNode != null)
      {
        if (treeView.SelectedNode.Tag is ReductionFactorsWrapper)
        {
          // Group renames are reflected in the tree only through this handler; factor renames are
          // applied in OnDataChanging.
          treeView.SelectedNode.Text = (treeView.SelectedNode.Tag as ReductionFactorsWrapper).Name;
        }

        treeView.Refresh();
      }
    }

    /// <summary>
    /// Метод, вызываемый по событию изменения данных
    /// </summary>
    private bool OnDataChanging(TreeNode node)
    {
      // если узел редактируемый - это может быть только коэффицинт снижения...
      FactorNodeTag structure;

      // Only user factors are written back; system factors, group nodes, root nodes and a null
      // node always pass with true.
      if (node != null && ((structure = node.Tag as FactorNodeTag) != null && !structure.IsSystem))
      {
        ReductionFactors groupstructure = (node.Parent.Tag as ReductionFactorsWrapper).Factors;

        // делаем предикат, проверяющий наличие имени в коллекции 
        Predicate<string> p = delegate (string key)
            {
              // The node's own current name is excluded, so keeping the name unchanged is not
              // reported as a duplicate.
              return groupstructure.ContainsKey(key) && !key.Equals(node.Text);
            };

        string newname;
        // When the editor rejects the input, returning false makes BeforeSelectHandler cancel the
        // selection change, so the user stays on the invalid factor until it is fixed.
        if (!reductionFactorCtl.TryApply(p, structure.Factor, out newname))
        {
          return false;
        }

        if (!newname.Equals(node.Text))
        {
          // если имя изменилось - удаляетм старый элемент - добавляем новый
          groupstructure.Remove(node.Text);
          // Rename is remove-then-add: the old key is dropped first, and the factor object itself
          // is moved to the new key, so the node's FactorNodeTag still points at the same
          // instance.
          groupstructure[newname] = structure.Factor;
          node.Text = newname;
        }
      }

      return true;
    }

    /// <summary>
    /// Реализует метод, который вызывается при изменении данных диалогового окна.
    /// </summary>
    private void BeforeSelectHandler(object sender, TreeViewCancelEventArgs e)
    {
      // если закончить редактирование коэффициента снижения без успешной записи не удалось - отменить
      e.Cancel = !OnDataChanging(treeView.SelectedNode);
    }

    /// <summary>
    /// Реализует освобождение выделенных ранее ресурсов.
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
    /// Инициализирует элементы управления диалога.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReductionFactorsDialog));

      splitContainer = new SplitContainer();
      treeView = new TreeView();
      prompt = new Label();
      reductionFactorCtl = new ReductionFactorEditor();
      propertyGrid = new PropertyGrid();
      toolStrip = new ToolStrip();
      btnAddGroup = new ToolStripButton();
      btnRemoveGroup = new ToolStripButton();
      toolStripSeparator = new ToolStripSeparator();
      btnAdd = new ToolStripButton();
      btnRemove = new ToolStripButton();
      helpProvider = new HelpProvider();
      splitContainer.Panel1.SuspendLayout();
      splitContainer.Panel2.SuspendLayout();
      splitContainer.SuspendLayout();
      toolStrip.SuspendLayout();
      SuspendLayout();

      // buttonPanel
      helpProvider.SetHelpDescription(buttonPanel, "");
      helpProvider.SetHelpLink(buttonPanel, "");
      helpProvider.SetHelpTitle(buttonPanel, "");
      buttonPanel.Location = new System.Drawing.Point(2, 371);
      buttonPanel.Size = new System.Drawing.Size(645, 45);

      // splitContainer
      splitContainer.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(splitContainer, "");
      helpProvider.SetHelpLink(splitContainer, "");
      helpProvider.SetHelpTitle(splitContainer, "");
      splitContainer.Location = new System.Drawing.Point(2, 27);
      splitContainer.Margin = new Padding(3, 4, 3, 4);
      splitContainer.Name = "splitContainer";

      // splitContainer.panel1
      splitContainer.Panel1.Controls.Add(treeView);
      helpProvider.SetHelpDescription(splitContainer.Panel1, "");
      helpProvider.SetHelpLink(splitContainer.Panel1, "");
      helpProvider.SetHelpTitle(splitContainer.Panel1, "");

      // splitContainer.panel2
      splitContainer.Panel2.Controls.Add(prompt);
      splitContainer.Panel2.Controls.Add(reductionFactorCtl);
      splitContainer.Panel2.Controls.Add(propertyGrid);
      helpProvider.SetHelpDescription(splitContainer.Panel2, "");
      helpProvider.SetHelpLink(splitContainer.Panel2, "");
      helpProvider.SetHelpTitle(splitContainer.Panel2, "");
      splitContainer.Size = new System.Drawing.Size(645, 344);
      splitContainer.SplitterDistance = 358;
      splitContainer.SplitterWidth = 5;
      splitContainer.TabIndex = 8;

      // treeView
      treeView.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(treeView, "");
      helpProvider.SetHelpLink(treeView, "");
      helpProvider.SetHelpTitle(treeView, "");
      treeView.HideSelection = false;
      treeView.Location = new System.Drawing.Point(0, 0);
      treeView.Margin = new Padding(3, 4, 3, 4);
      treeView.Name = "treeView";
      treeView.Size = new System.Drawing.Size(358, 344);
      treeView.TabIndex = 0;
      treeView.BeforeSelect += BeforeSelectHandler;
      treeView.AfterSelect += TreeViewAfterSelect;

      // prompt
      prompt.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(prompt, "");
      helpProvider.SetHelpLink(prompt, "");
      helpProvider.SetHelpTitle(prompt, "");
      prompt.Location = new System.Drawing.Point(0, 0);
      prompt.Name = "prompt";
      prompt.Size = new System.Drawing.Size(282, 344);
      prompt.TabIndex = 2;
      prompt.Text = @"Для доступа к коэффициентам необходимо создать новую группу";
      prompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      // reductionFactorCtl
      reductionFactorCtl.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(reductionFactorCtl, "");
      helpProvider.SetHelpLink(reductionFactorCtl, "");
      helpProvider.SetHelpTitle(reductionFactorCtl, "");
      reductionFactorCtl.Location = new System.Drawing.Point(0, 0);
      reductionFactorCtl.Margin = new Padding(3, 4, 3, 4);
      reductionFactorCtl.Name = "reductionFactorCtl";
      reductionFactorCtl.Size = new System.Drawing.Size(282, 344);
      reductionFactorCtl.TabIndex = 1;

      // propertyGrid
      propertyGrid.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(propertyGrid, "");
      helpProvider.SetHelpLink(propertyGrid, "");
      helpProvider.SetHelpTitle(propertyGrid, "");
      propertyGrid.Location = new System.Drawing.Point(0, 0);
      propertyGrid.Margin = new Padding(3, 4, 3, 4);
      propertyGrid.Name = "propertyGrid";
      propertyGrid.Size = new System.Drawing.Size(282, 344);
      propertyGrid.TabIndex = 0;
      propertyGrid.ToolbarVisible = false;
      propertyGrid.PropertyValueChanged += OnPropertyChanged;

      // toolStrip
      helpProvider.SetHelpDescription(toolStrip, "");
      helpProvider.SetHelpLink(toolStrip, "");
      helpProvider.SetHelpTitle(toolStrip, "");
      toolStrip.Items.AddRange(new ToolStripItem[] { btnAddGroup, btnRemoveGroup, toolStripSeparator, btnAdd, btnRemove });
      toolStrip.Location = new System.Drawing.Point(2, 2);
      toolStrip.Name = "toolStrip";
      toolStrip.ShowItemToolTips = false;
      toolStrip.Size = new System.Drawing.Size(645, 25);
      toolStrip.TabIndex = 0;
      toolStrip.Text = "toolStrip";

      // btnAddGroup
      btnAddGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
      helpProvider.SetHelpDescription(btnAddGroup, "Add group");
      helpProvider.SetHelpLink(btnAddGroup, "Add new reduction factor group");
      helpProvider.SetHelpTitle(btnAddGroup, "Добавить группу");
      btnAddGroup.Image = Properties.Resources.add_coefficient_group;
      btnAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnAddGroup.Name = "btnAddGroup";
      btnAddGroup.Size = new System.Drawing.Size(23, 22);
      btnAddGroup.Text = "Add group";
      btnAddGroup.ToolTipText = "Добавить группу коэффициентов";
      btnAddGroup.Click += OnAddGroup;

      // btnRemoveGroup
      btnRemoveGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
      helpProvider.SetHelpDescription(btnRemoveGroup, "Remove group");
      helpProvider.SetHelpLink(btnRemoveGroup, "Remove reduction factor group");
      helpProvider.SetHelpTitle(btnRemoveGroup, "Удалить группу");
      btnRemoveGroup.Image = Properties.Resources.remove_coefficient_group;
      btnRemoveGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnRemoveGroup.Name = "btnRemoveGroup";
      btnRemoveGroup.Size = new System.Drawing.Size(23, 22);
      btnRemoveGroup.Text = "Remove group";
      btnRemoveGroup.Click += OnRemoveGroup;

      // toolStripSeparator
      helpProvider.SetHelpDescription(toolStripSeparator, "");
      helpProvider.SetHelpLink(toolStripSeparator, "");
      helpProvider.SetHelpTitle(toolStripSeparator, "");
      toolStripSeparator.Name = "toolStripSeparator";
      toolStripSeparator.Size = new System.Drawing.Size(6, 25);

      // btnAdd
      btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
      helpProvider.SetHelpDescription(btnAdd, "Add");
      helpProvider.SetHelpLink(btnAdd, "Add reduction factor");
      helpProvider.SetHelpTitle(btnAdd, "Добавить");
      btnAdd.Image = Properties.Resources.add_coefficient;
      btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnAdd.Name = "btnAdd";
      btnAdd.Size = new System.Drawing.Size(23, 22);
      btnAdd.Text = "Add";
      btnAdd.Click += OnAddReductionFactor;

      // btnRemove
      btnRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
      helpProvider.SetHelpDescription(btnRemove, "Remove");
      helpProvider.SetHelpLink(btnRemove, "Remove reduction factor");
      helpProvider.SetHelpTitle(btnRemove, "Удалить");
      btnRemove.Image = Properties.Resources.remove_coefficient;
      btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
      btnRemove.Name = "btnRemove";
      btnRemove.Size = new System.Drawing.Size(23, 22);
      btnRemove.Text = "Remove";
      btnRemove.Click += OnRemoveReductionFactor;
      helpProvider.BasePath = "";

      // ReductionFactorsDialog
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(649, 418);
      Controls.Add(splitContainer);
      Controls.Add(toolStrip);
      helpProvider.SetHelpDescription(this, "");
      helpProvider.SetHelpLink(this, "");
      helpProvider.SetHelpTitle(this, "");
      Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      Name = "REDUCTIONFACTORS";
      Padding = new Padding(2);
      Text = @"Управление коэффициентами снижения";
      Controls.SetChildIndex(buttonPanel, 0);
      Controls.SetChildIndex(toolStrip, 0);
      Controls.SetChildIndex(splitContainer, 0);

      // splitContainer.panel1
      splitContainer.Panel1.ResumeLayout(false);

      // splitContainer.panel2
      splitContainer.Panel2.ResumeLayout(false);
      splitContainer.ResumeLayout(false);
      toolStrip.ResumeLayout(false);
      toolStrip.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
