using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Drainage;
using CalculationModel;
using ReinforcementLists;

namespace CalculationSessions2
{
    // Second half of CalculationSession: the constructor, which builds the calculation manager
    // and registers the calculations under the names the document and its editors run.
    partial class CalculationSession
    {
        public CalculationSession(Solutions3.SolutionBase solution)
            : base(solution)
        {
            m_components = new RoadBed.FoundationClasses.CalculationManager();
            m_calculations = new DefaultCalculationList();
            state_ = new ReinforcementGroupList();
            // A new document starts with one variant, which the construction editors load first.
            state_.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(state_, RoadBed.Properties.Resources.sDefaultVariantName));

            // PavementUtilities.GetGeneralCalculation looks the general calculation up as
            // "GeneralCalculation"; ConstructionEditorForm runs the other two by these names.
            m_components.AddCalculation("GeneralCalculation", new GeneralCalculation(m_components));
            m_components.AddCalculation("ConstructionCalculation", new ConstructionCalculation(m_components));
            m_components.AddCalculation("MaterialParametersCalculation", new MaterialParametersCalculation(m_components));

            // The drainage check of 004 goes under the name the document's own group 4 runs.
            m_components.AddCalculation(m_calculations.GetCalculationName(4), new PnstHardTrenchCalculation(m_components));
        }
    }
}
