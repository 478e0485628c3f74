/*
 * Holds one comparison project: a CalculationManager with a general calculation and a comparison
 * calculation, plus a fixed pair of calculation names that the base class's GetResult passes to
 * the calculation runner. The document is edited through a CalculationTabs editor and cannot be
 * maximized. It reports calculation index 1 as current and refuses to change it. Cloning builds a
 * fresh document for the same solution and copies the general calculation's state into it.
 */
using System;
using Editors3;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Comparsion;
using App.Tree;

namespace Comparison
{
    internal class ComparisonDocument : Documents.CalculationDocument
    {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ComparisonDocument(Solutions3.SolutionBase id)
            : base(id)
        {
            // The manager must exist before either calculation is built, because both receive it
            // in their constructors.
            this.manager = new CalculationManager();
            GeneralCalculation gc = new GeneralCalculation( this.manager);
            this.manager.AddCalculation( Localization.ResourceLookup.lty( 10324), gc );
            this.manager.AddCalculation( Localization.ResourceLookup.lty( 10366), new ComparsionCalculation( this.manager) );
		}

        public override CalculationManager Manager
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            CalculationManager rv = this.manager;
            return rv;
        }
        }

        public override bool AllowMaximize
        {
		    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    get
		    {
		        bool rv = false;
		        return rv;
		    }
		}

		public override int CurrentCalculation
	    {
	        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        get
	        {
	            // The index is fixed at 1, and the setter below throws, so callers cannot switch
	            // calculations on this document.
	            int i = 1;
	            return i;
	        }
	        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        set
	        {
	            throw new NotSupportedException();
	        }
	    }
        
        /// <summary>
        /// Filled once by the static constructor. GetCalculationNames returns this same array to
        /// every caller, so its contents are shared by all comparison documents.
        /// </summary>
        private static readonly string[] calculationNames;

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string[] GetCalculationNames()
        {
            string[] rv = ComparisonDocument.calculationNames;
            return rv;
        }

        public override CalculationModel.CalculationCollection Calculations
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            // This document exposes no calculation collection; its calculations are reached
            // through Manager instead.
            throw new NotSupportedException();
        }
        }
        
        private CalculationManager manager;
        
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override StoredFrameEditor CreateEditor(bool isLast1)
		{
		    StoredFrameEditor rv;
		    
			// Only the non-last editor is supported; passing true throws.
			if ( isLast1)
			{
			    throw new ArgumentOutOfRangeException();
			}

			rv = new CalculationViews3.CalculationTabs(this);
			return rv;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Documents.CalculationDocument Clone()
		{
			ComparisonDocument doc2 = new ComparisonDocument( this.GetSolution());
			// Only the general calculation is copied, through Assign. The comparison calculation
			// in the copy is the new one built by the constructor, and the copy starts dirty, so
			// its first GetResult recalculates.
			LayerSolver.PavementUtilities.GetGeneralCalculation( doc2 ).Assign( LayerSolver.PavementUtilities.GetGeneralCalculation( this ) );
            Documents.CalculationDocument rv = doc2;
			return rv;
		}
        
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ComparisonDocument()
        {
            ComparisonDocument.calculationNames = new string[] {
            Localization.ResourceLookup.lty( 10414), Localization.ResourceLookup.lty( 10456) };
        }
    }
}
