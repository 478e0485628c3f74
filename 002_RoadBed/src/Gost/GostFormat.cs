/*
 * Exchange format that pairs a GostSolutionFactory solution with CalculationSolution documents and
 * persists them through the calculation serializer. It loads and saves only documents of its own
 * type and ignores any others. It does not support import: CanImport is false, and both import
 * members throw.
 */
using App.Tree;

namespace Gost
{
    internal partial class GostFormat : Exchange.ExchangeFormat
    {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GostFormat() : base(new FactoryTemplates.GostSolutionFactory())
        {
        }

        public override string State
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            // The state text is empty, unlike the comparison format's resource string.
            string state = string.Empty;
            return state;
        }
        }

        public override string Name
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string name
                        = RoadBed.Properties.Resources.sGostP71244_2024FactoryName;
            return name;
        }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Documents.CalculationDocument CreateDocument()
        {
            // The document receives the same solution object this format was constructed with.
            Documents.CalculationDocument rv = new CalculationSolutions.CalculationSolution(this.GetSolution());
            return rv;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadDocument(ConfigNode doc, Documents.CalculationDocument calcDoc)
        {
            // Documents of any other type make load and save no-ops.
            CalculationSolutions.CalculationSolution calcDocument = calcDoc as CalculationSolutions.CalculationSolution;

            if (calcDocument != null)
            {
                Calculations.Persistence.CalculationSerializer.Instance.LoadFromDocument(doc, calcDocument);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveDocument(ConfigNode doc, Documents.CalculationDocument calcDoc)
        {
            CalculationSolutions.CalculationSolution calcDocument = calcDoc as CalculationSolutions.CalculationSolution;

            if (calcDocument != null)
            {
                Calculations.Persistence.CalculationSerializer.Instance.SaveToDocument(doc, calcDocument);
            }
        }

        public override bool CanImport
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            // Callers must check this before touching ImportFilter or ImportDocument, since both
            // throw NotSupportedException.
            bool rv = false;
            return rv;
        }
        }

        public override string ImportFilter
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw new System.NotSupportedException();
        }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ImportDocument(string fileName, Documents.CalculationDocument arrangeDoc)
        {
            throw new System.NotSupportedException();
        }
    }
}
