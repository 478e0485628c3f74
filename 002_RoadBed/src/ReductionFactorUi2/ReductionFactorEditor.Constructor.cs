using System.Collections.Generic;
using System.Data;
using RoadBed.Calculations.Loadings;

namespace ReductionFactorUi2
{
    // Constructor the control's other halves lack (the loading pages create it): no factor set
    // selected yet, the sets by handle, and the values table in the order LoadValues fills it
    // (the grid's "Name", "Factor" and "Value" columns, then the factor object itself).
    internal partial class ReductionFactorEditor
    {
        public ReductionFactorEditor()
        {
            previousIndex = SuppressSelectionIndex;
            factorSets = new Dictionary<string, ReductionFactors>();
            valuesTable = new DataTable();
            valuesTable.Columns.Add("Name", typeof(string));
            valuesTable.Columns.Add("Factor", typeof(string));
            valuesTable.Columns.Add("Value", typeof(double));
            valuesTable.Columns.Add(null, typeof(ReductionFactor));
            InitializeComponent();
        }
    }
}
