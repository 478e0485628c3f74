/*
 * Base for project documents: it keeps the owning solution and a single cached CalculationResult,
 * recalculated lazily behind a dirty flag. GetResult refills the cache using the names supplied by
 * the subclass's GetCalculationNames, and Invalidate marks it stale. Freeze and Unfreeze let a
 * caller compute once and then keep that result while further invalidations are ignored.
 */
using RoadBed.FoundationClasses;
using App.Tree;

namespace Documents
{
	internal abstract class CalculationDocument
	{

		public abstract int CurrentCalculation
		{
			get;
			set;
		}

		public abstract CalculationModel.CalculationCollection Calculations
		{
			get;
		}

		private bool isDirty;

		private bool isFrozen;

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalculationDocument(Solutions3.SolutionBase scheme)
		{
			// Starting dirty makes the first GetResult run the calculations.
			this.isDirty = true;
			this.isFrozen = false;

			this.solution = null;
			this.result = new CalculationResult();
			
			this.solution = scheme;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetSolutionId()
		{
			string guid = this.solution.SolutionId;
			return guid;
		}

		public virtual bool AllowMaximize
		{
		    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		    get
		    {
		        bool rv = true;
		        return rv;
		    }
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Solutions3.SolutionBase GetSolution()
		{
			Solutions3.SolutionBase sd = this.solution;
			return sd;
		}

		private Solutions3.SolutionBase solution;

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalculationResult GetResult()
		{
			CalculationResult rv;
            
			if (this.isDirty)
			{
				// The flag is cleared before the run. If ExecuteCalculations throws, later calls
				// return the partly filled result without retrying until Invalidate or Freeze is
				// called.
				this.isDirty = false;
				
                // The same result object is cleared and refilled, so a reference obtained earlier
                // sees the new values.
                this.result.Clear();
                
                LayerSolver.PavementUtilities.ExecuteCalculations( this, this.GetCalculationNames(), this.result);
			}

			rv = this.result;
			return rv;
		}
        
		private CalculationResult result;

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Invalidate()
		{
			// A frozen, clean document stays clean. After Freeze, one GetResult computes and
			// clears the flag, then Invalidate returns here until Unfreeze. A frozen document that
			// is still dirty simply stays dirty.
			if ( this.isFrozen )
			{
				if ( !this.isDirty )
				{
					return;
				}
			}

			this.isDirty = true;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Freeze()
		{
			this.isFrozen = true;
			// Marking dirty here forces exactly one recalculation at the next GetResult before the
			// freeze takes hold.
			this.isDirty = true;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Unfreeze()
		{
			this.isFrozen = false;
		}
        
        public abstract Editors3.StoredFrameEditor CreateEditor(bool isLast1);


        public abstract RoadBed.FoundationClasses.CalculationManager Manager { get; }
        
		public abstract string[] GetCalculationNames();

		public abstract CalculationDocument Clone();
	}
}
