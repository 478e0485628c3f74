using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Drainage;
using CalculationModel;
using ReinforcementLists;

namespace CalculationSessions
{
    // Second half of CalculationDocument: the constructor, which builds the calculation manager
    // and registers the calculations under the names the document and its editors run.
    internal partial class CalculationDocument
    {
        public CalculationDocument(Solutions3.SolutionBase solution)
            : base(solution)
        {
            m_manager = new CalculationManager();
            m_calculations = new CalculationCatalog();
            m_state = new ReinforcementGroupList();
            // A new document starts with one variant, which the construction editors load first.
            m_state.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(m_state, RoadBed.Properties.Resources.sDefaultVariantName));

            // PavementUtilities.GetGeneralCalculation looks the general calculation up as
            // "GeneralCalculation".
            m_manager.AddCalculation("GeneralCalculation", new GeneralCalculation(m_manager));

            // The drainage check of 004 goes under the name the document's own group 4 runs.
            m_manager.AddCalculation(m_calculations.GetCalculationName(4), new SP37_13330_2012DrainageCalculation(m_manager));
        }
    }
}
