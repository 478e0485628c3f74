/*
 * Keeps a named, ordered list of reinforcement items with index access, adding, removing and
 * clearing. CopyTo duplicates a group's contents by emptying the target and appending the result
 * of ReinforcementItem.Copy for each item in order. It does not carry the name;
 * ReinforcementGroupList.CopyFrom sets the name separately before calling it.
 */
namespace ReinforcementGroups
{
  using System.Collections.Generic;
  using ReinforcementItems;


  internal class ReinforcementGroup
  {
    private List<ReinforcementItem> items;
    private string name;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementGroup()
    {
      items = new List<ReinforcementItem>();
      // The name starts empty, not null, so GetName returns null only after SetName(null).
      name = string.Empty;
    }

    /// <summary>
    /// Clearing first leaves the target with exactly this group's item count. If the target is this
    /// same group, the clear empties it before the loop reads Count, so the loop runs zero times
    /// and the group ends up empty.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CopyTo(ReinforcementGroup target)
    {
      target.Clear();
      for (int i = 0; i < this.items.Count; ++i)
      {
        target.Add(this.items[i].Copy());
      }
    }

    // The editors, menus and serializers read an item in this form.
    public ReinforcementItem GetItem(int index)
    {
      return this[index];
    }

    /// <summary>
    /// The index must lie in 0..GetCount()-1, or List throws ArgumentOutOfRangeException.
    /// ReinforcementItem is a struct, so the getter returns a copy; changing a field on the result
    /// has no effect until it is assigned back through the setter.
    /// </summary>
    public ReinforcementItem this[int index]
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        ReinforcementItem ret_val = this.items[index];
        return ret_val;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        this.items[index] = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Clear()
    {
      this.items.Clear();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Add(ReinforcementItem ls)
    {
      this.items.Add(ls);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int GetCount()
    {
      int ret_val = this.items.Count;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void RemoveAt(int index)
    {
      this.items.RemoveAt(index);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public string GetName()
    {
      string ret_val = this.name;
      return ret_val;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetName(string value)
    {
      this.name = value;
    }
  }
}
