/*
 * Holds a document's ordered reinforcement groups. CopyFrom clears this list, then for each source
 * group appends a new empty group, copies the name into it and has the source copy its items in.
 * Source and result therefore keep separate group objects and item lists, in the same order.
 */
namespace ReinforcementLists
{

  using System;
  using System.Collections.Generic;
  using ReinforcementGroups;


  internal class ReinforcementGroupList
  {
    private List<ReinforcementGroup> groups;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementGroup AddGroup()
    {
      ReinforcementGroup group = new ReinforcementGroup();
      this.groups.Add(group);
      ReinforcementGroup ret_val = group;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CopyFrom(ReinforcementGroupList source)
    {
      // Because the list is cleared before the loop reads source.GetCount(), passing this same
      // list as the source leaves it empty.
      this.Clear();
      for (int i = 0; i < source.GetCount(); ++i)
      {
        ReinforcementGroup ls = source[i];
        // AddGroup both creates and appends the group, so the new group sits at the same index i
        // as its source.
        ReinforcementGroup ls_ = this.AddGroup();
        ls_.SetName(ls.GetName());
        ls.CopyTo(ls_);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Clear()
    {
      this.groups.Clear();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int GetCount()
    {
      int ret_val = this.groups.Count;
      return ret_val;
    }

    /// <summary>
    /// The indexer is read-only: groups enter only through AddGroup and leave through RemoveAt or
    /// Clear, and an index out of range throws from List.
    /// </summary>
    public ReinforcementGroup this[int index]
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        ReinforcementGroup ret_val = groups[index];
        return ret_val;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RemoveAt(int index)
    {
      groups.RemoveAt(index);
    }

    // The editors, menus and serializers call the count, indexer and RemoveAt in these forms.
    public int GetGroupCount()
    {
      return this.GetCount();
    }

    public ReinforcementGroup GetGroup(int index)
    {
      return this[index];
    }

    public void RemoveGroupAt(int index)
    {
      this.RemoveAt(index);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementGroupList()
    {
      groups = new List<ReinforcementGroup>();
    }
  }
}
