using System;
using System.Collections.Generic;
using System.Linq;
using RoadBed.FoundationClasses;
using Xunit;

namespace RoadBed.Tests
{
    public class FoundationTests
    {
        class Step : Calculation
        {
            readonly string name;
            readonly List<string> log;
            readonly bool fail;

            public Step(CalculationManager manager, string name, List<string> log, bool fail = false) : base(manager)
            {
                this.name = name;
                this.log = log;
                this.fail = fail;
            }

            /// <summary>
            /// Logs before any failure, so a failing step still shows in the log. A step that
            /// succeeds stores the log length at that moment under its own name.
            /// </summary>
            protected override bool DoCalculation(CalculationResult result)
            {
                log.Add(name);
                if (fail)
                    throw new InvalidOperationException("broken " + name);
                result.AppendValue(name, log.Count);
                return true;
            }
        }

        [Fact]
        public void ExecuteRunsNamedCalculationsInOrderSkipsUnknownAndTurnsExceptionIntoError()
        {
            var log = new List<string>();
            var manager = new CalculationManager();
            manager.AddCalculation("A", new Step(manager, "A", log));
            manager.AddCalculation("B", new Step(manager, "B", log, fail: true));
            manager.AddCalculation("C", new Step(manager, "C", log));
            var result = new CalculationResult();

            // Calculations run in the order the names are given, not the order they were added.
            // Unknown names are skipped.
            bool ok = manager.Execute(result, new[] { "C", "Unknown", "B", "A" });

            Assert.False(ok);
            Assert.Equal(new[] { "C", "B", "A" }, log);
            Assert.Equal(1, result.GetValue<int>("C"));
            // A is 3 because B logged before throwing: the exception becomes an error carrying its
            // message, and the later steps still run.
            Assert.Equal(3, result.GetValue<int>("A"));
            Assert.Equal(new[] { "broken B" }, result.GetErrors().ToArray());
            // With only unknown names nothing runs and no error is recorded, so the result is
            // true.
            Assert.True(manager.Execute(new CalculationResult(), new[] { "Unknown" }));
        }
    }
}
