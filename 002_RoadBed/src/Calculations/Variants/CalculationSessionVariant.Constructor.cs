using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Drainage;
using CalculationModel;
using ReinforcementLists;

namespace Calculations.Variants
{
	// Second half of CalculationSessionVariant: the constructor, which builds the calculation
	// manager and registers the calculations under the names the document and its editors run.
	internal partial class CalculationSessionVariant
	{
		public CalculationSessionVariant(Solutions3.SolutionBase solution)
			: base(solution)
		{
			_manager = new CalculationManager();
			_calculations = new VariantCalculationSet();
			_settings = new ReinforcementGroupList();
			// A new document starts with one variant, which the construction editors load first.
			_settings.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(_settings, RoadBed.Properties.Resources.sDefaultVariantName));

			// PavementUtilities.GetGeneralCalculation looks the general calculation up as
			// "GeneralCalculation"; FrameStore runs the other two by these names.
			_manager.AddCalculation("GeneralCalculation", new GeneralCalculation(_manager));
			_manager.AddCalculation("MaterialsCalculation", new MaterialParametersCalculation(_manager));
			_manager.AddCalculation("ConstructionCalculation", new ConstructionCalculation(_manager));

			// The drainage check of 004 goes under the name the document's own group 5 runs.
			_manager.AddCalculation(_calculations.GetCalculationName(5), new GostP71404_2024DrainageCalculation(_manager));
		}
	}
}
