/*
 * Base for calculations: Calculate runs the subclass's DoCalculation and turns any exception it
 * throws into an error message on the given result, returning false, so callers get a success flag
 * rather than an exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    public abstract class Calculation
    {
        private CalculationManager manager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Calculation(CalculationManager manager)
        {
            this.manager = manager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Calculate(CalculationResult result)
        {
            try
            {
                return DoCalculation(result);
            }
            catch (Exception e)
            {
                result.AppendError(e.Message);
                return false;
            }
        }

        public CalculationManager Manager
        {
            get
            {
                return manager;
            }
        }

        /// <summary>
        /// Subclasses write their outputs and messages into result and return whether they
        /// succeeded.
        /// </summary>
        protected abstract bool DoCalculation(CalculationResult result);
    }
}
