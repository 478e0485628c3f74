/*
 * Defines a reinforcement calculation document that holds a group list, an integer level and an
 * enabled flag alongside the general calculation data. CreateEditor picks a framed view or a
 * workspace form by its flag. Clone builds a new document on the same solution and copies into it
 * the general calculation, the groups (rebuilt item by item through CopyFrom), the level and the
 * flag. The nested ReinforcementCalculationSet describes the calculations: a fixed order of five
 * names, three indices always included, and two groups each gated by one criterion.
 */
namespace ReinforcementDocuments
{

  using System;
  using CalculationModel;
  using Documents;
  using Editors3;
  using FrameEditors;
  using LayerSolver;
  using Localization;
  using ReinforcementLists;
  using WorkspaceUi;


  internal partial class ReinforcementDocument : CalculationDocument
  {
    /// <summary>
    /// GetCalculationNames hands out this same static array, so a caller that writes into it
    /// changes the names seen by every document.
    /// </summary>
    private static readonly string[] calculationNames = new string[] { ResourceLookup.lty(33134), ResourceLookup.lty(33176), ResourceLookup.lty(33218), ResourceLookup.lty(33270) };

    private RoadBed.FoundationClasses.CalculationManager manager;
    public override RoadBed.FoundationClasses.CalculationManager Manager
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        RoadBed.FoundationClasses.CalculationManager ret_val = manager;
        return ret_val;
      }
    }

    private ReinforcementGroupList groups;
    private int level;
    private bool enabled;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string[] GetCalculationNames()
    {
      string[] ret_val = calculationNames;
      return ret_val;
    }

    /// <summary>
    /// Reading Calculations throws NotSupportedException, so code that handles CalculationDocument
    /// in general must not rely on it for this type.
    /// </summary>
    public override CalculationCollection Calculations
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        throw new NotSupportedException();
      }
    }

    /// <summary>
    /// The getter always returns 0, and assigning any value, even 0, throws NotSupportedException.
    /// </summary>
    public override int CurrentCalculation
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int ret_val = 0;
        return ret_val;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        throw new NotSupportedException();
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override StoredFrameEditor CreateEditor(bool framed)
    {
      StoredFrameEditor ret_val;
      // framed true gives a FrameDocumentView and false a WorkspaceForm; both are bound to this
      // document.
      if (framed)
        ret_val = new FrameDocumentView(this);
      else
        ret_val = new WorkspaceForm(this);
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override CalculationDocument Clone()
    {
      // The copy shares the original's solution. GetGroups() on the new document must already
      // return a list, because CopyFrom is called on it.
      ReinforcementDocument copy = new ReinforcementDocument(GetSolution());
      PavementUtilities.GetGeneralCalculation(copy).Assign(PavementUtilities.GetGeneralCalculation(this));
      // CopyFrom clears the copy's groups and rebuilds each group and item, so the two documents
      // never share group or item lists.
      copy.GetGroups().CopyFrom(GetGroups());
      copy.SetLevel(GetLevel());
      copy.SetEnabled(GetEnabled());
      CalculationDocument ret_val = copy;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementGroupList GetGroups()
    {
      ReinforcementGroupList ret_val = groups;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int GetLevel()
    {
      int ret_val = level;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetLevel(int value)
    {
      level = value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool GetEnabled()
    {
      bool ret_val = enabled;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetEnabled(bool value)
    {
      enabled = value;
    }

    private class ReinforcementCalculationSet : CalculationCollection
    {
      /// <summary>
      /// GroupCount sizes the array that CreateCalculations fills, and both slots 0 and 1 are
      /// assigned below, so changing the count means adding or removing a group there.
      /// </summary>
      private const int GroupCount = 2;
      private static readonly string[] calculationOrder = new string[] { ResourceLookup.lty(33536), ResourceLookup.lty(33578), ResourceLookup.lty(33620), ResourceLookup.lty(33672), ResourceLookup.lty(33714) };
      /// <summary>
      /// These indices 0, 1 and 2, together with the criterion indices 3 and 4 below, give one
      /// number for each of the five entries in calculationOrder.
      /// </summary>
      private static readonly int[] alwaysIncluded = { 0, 1, 2 };

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override CalculationGroup[] CreateCalculations()
      {
        CalculationGroup[] ret_val = new CalculationGroup[GroupCount];
        CalculationCriterion[] criteria = new CalculationCriterion[1];
        // Each group gets its own one-element criterion array. A fresh array is made for the
        // second group rather than overwriting criteria[0], which would also change the first
        // group's criterion if CalculationGroup keeps the array reference.
        criteria[0] = new CalculationCriterion() { Index = 3, EnabledKey = ResourceLookup.lty(33324), ValueKey = ResourceLookup.lty(33374) };
        ret_val[0] = new CalculationGroup(RoadBed.Properties.Resources.sTrafficCalculation, false, 0, criteria);
        criteria = new CalculationCriterion[1];
        criteria[0] = new CalculationCriterion() { Index = 4, EnabledKey = ResourceLookup.lty(33416), ValueKey = ResourceLookup.lty(33480) };
        ret_val[1] = new CalculationGroup(RoadBed.Properties.Resources.sReinforcementCalculation, false, 0, criteria);
        return ret_val;
      }

      protected override string[] CalculationOrder
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          string[] ret_val = calculationOrder;
          return ret_val;
        }
      }

      protected override int[] AlwaysIncludedCalculation
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          int[] ret_val = alwaysIncluded;
          return ret_val;
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ReinforcementCalculationSet()
      {
      }
    }
  }
}
