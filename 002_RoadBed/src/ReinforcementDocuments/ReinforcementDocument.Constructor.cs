namespace ReinforcementDocuments
{
  using RoadBed.FoundationClasses;
  using RoadBed.Calculations.General;
  using ReinforcementLists;

  // Second half of ReinforcementDocument: the constructor, which builds the calculation manager
  // with the general calculation.
  internal partial class ReinforcementDocument
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ReinforcementDocument(Solutions3.SolutionBase solution)
      : base(solution)
    {
      manager = new CalculationManager();
      groups = new ReinforcementGroupList();
      // A new document starts with one variant, which the construction editors load first.
      groups.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(groups, RoadBed.Properties.Resources.sDefaultVariantName));
      // PavementUtilities.GetGeneralCalculation looks the general calculation up as
      // "GeneralCalculation".
      manager.AddCalculation("GeneralCalculation", new GeneralCalculation(manager));
    }
  }
}
