/*
 * Collects the error and warning messages of a calculation on top of the data kept by
 * CalculationData, and Calculation.Calculate adds an exception's message here when a calculation
 * throws. Messages are held in hash sets, so adding the same text twice stores it once, and
 * enumeration is not guaranteed to follow insertion order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    public sealed class CalculationResult : CalculationData
    {
        private HashSet<string> listErrors;
        private HashSet<string> listWarnings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationResult()
        {
            listErrors = new HashSet<string>();
            listWarnings = new HashSet<string>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendError(string message)
        {
            listErrors.Add(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendWarning(string message)
        {
            listWarnings.Add(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Clear()
        {
            // Resets the inherited data as well as both message sets, so no errors or warnings
            // from an earlier run remain.
            base.Clear();
            listErrors.Clear();
            listWarnings.Clear();
        }

        public bool HasErrors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return listErrors.Count > 0;
            }
        }

        public bool HasWarnings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return listWarnings.Count > 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<string> GetErrors()
        {
            // Returns the set itself, not a copy; appending a message while a caller enumerates it
            // makes that enumeration throw.
            return listErrors;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<string> GetWarnings()
        {
            return listWarnings;
        }
    }
}
