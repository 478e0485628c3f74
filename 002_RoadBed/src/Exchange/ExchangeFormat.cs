using App.Tree;

namespace Exchange
{
	/// <summary>
	/// Reads, writes and imports one kind of calculation document for the solution it was made for.
	/// </summary>
	internal abstract class ExchangeFormat
	{
        private Solutions3.SolutionBase solution;

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExchangeFormat( Solutions3.SolutionBase scheme)
        {
			// The solution is kept so CreateDocument can pass it on to the new document.
			this.solution = scheme;
		}

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Solutions3.SolutionBase GetSolution()
        {
            Solutions3.SolutionBase fgt = this.solution;
            return fgt;
        }

		public abstract string Name { get; }

		public abstract string State { get; }

		/// <summary>
		/// Создает документ проекта
		/// </summary>
		public abstract Documents.CalculationDocument CreateDocument();

		/// <summary>
		/// Implementations fill the given calcDoc from doc and may ignore documents of another
		/// type.
		/// </summary>
		public abstract void LoadDocument( ConfigNode doc, Documents.CalculationDocument calcDoc);

		public abstract void SaveDocument( ConfigNode doc, Documents.CalculationDocument calcDoc);

		//
		// Summary:
		//     Gets a value indicating whether this format can import files.
		//
		// Returns:
		//     true if this format can import files; otherwise, false.
		public abstract bool CanImport { get; }
		
		//
		// Summary:
		//     Gets the import filter string that describes the input for this editor.
		//
		// Returns:
		//     A string specifying the import description and filter information.
		public abstract string ImportFilter { get; }

		/// <summary>
		/// Call only when CanImport is true; a format that cannot import may throw.
		/// </summary>
		public abstract void ImportDocument(string fileName, Documents.CalculationDocument calcDoc);
	}
}
