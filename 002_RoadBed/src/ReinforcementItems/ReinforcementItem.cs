/*
 * A value type describing one reinforcement entry by material, layer type and five numbers. Copy
 * copies the numbers and layer type and replaces the material with
 * Material.Clone(Material.Handle); it leaves the material null when the source has none.
 */
namespace ReinforcementItems
{
  internal struct ReinforcementItem
  {
    public RoadBed.Calculations.Materials.Material Material;
    public RoadBed.Calculations.Construction.LayerType LayerType;
    public double Thickness;
    public double Length;
    public double Offset;
    public double Pitch;
    public double Weight;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementItem Copy()
    {
      ReinforcementItem copy = default(ReinforcementItem);
      copy.Thickness = Thickness;
      copy.LayerType = LayerType;
      copy.Length = Length;
      copy.Pitch = Pitch;
      copy.Weight = Weight;
      copy.Offset = Offset;
      if (this.Material != null)
      {
        copy.Material = this.Material.Clone(this.Material.Handle);
      }
      return copy;
    }
  }
}
