using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Drainage;
using CalculationModel;
using ReinforcementLists;

namespace SolutionSessions
{
    // Second half of SolutionCalculationSession: the constructor, which builds the calculation
    // manager and registers the calculations under the names the document, its menus and its
    // editors run.
    partial class SolutionCalculationSession
    {
        public SolutionCalculationSession(Solutions3.SolutionBase solution)
            : base(solution)
        {
            m_components = new RoadBed.FoundationClasses.CalculationManager();
            m_calculations = new SolutionCalculationList();
            state_ = new ReinforcementGroupList();
            // A new document starts with one variant, which the construction editors load first.
            state_.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(state_, RoadBed.Properties.Resources.sDefaultVariantName));

            // PavementUtilities.GetGeneralCalculation looks the general calculation up as
            // "GeneralCalculation".
            m_components.AddCalculation("GeneralCalculation", new GeneralCalculation(m_components));

            // The drainage check of 004 goes under the name the document's own group 6 runs.
            m_components.AddCalculation(m_calculations.GetCalculationName(6), new PnstDrainageCalculation(m_components));
        }
    }
}
