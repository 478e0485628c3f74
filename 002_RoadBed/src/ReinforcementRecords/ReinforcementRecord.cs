/*
 * Holds a label, unit, source and fixed flag as one value; ToString returns Label alone, which may
 * be null.
 */
namespace ReinforcementRecords
{
  internal struct ReinforcementRecord
  {
    public string Label;
    public string Unit;
    public string Source;
    public bool IsFixed;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      string ret_val = Label;
      return ret_val;
    }
  }
}
