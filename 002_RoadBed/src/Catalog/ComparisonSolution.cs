/*
 * Describes the comparison solution to the rest of the program. Its description text, identifier
 * and three icons come from resources. Constructing it records one fixed setting in user
 * preferences under its identifier. Formats.ComparisonFormat builds one of these for each format
 * instance and hands it to every ComparisonDocument it creates.
 */
using System.Drawing;
using RoadBed.Properties;

namespace Catalog
{
	internal class ComparisonSolution : Solutions3.SolutionBase
	{
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Solutions3.SolutionBase.SolutionModule CreateModule(string name)
		{
			Solutions3.SolutionBase.SolutionModule rv = null;
			return rv;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ComparisonSolution()
		{
			// SaveSetting stores the pair as a fixed record whose Source is SolutionId. That
			// virtual call resolves to this class's getter, and the base constructor has already
			// built the replacement table, so every new instance calls AddItem again.
			this.SaveSetting( Localization.ResourceLookup.lty( 10156), Localization.ResourceLookup.lty( 10212));
		}

        public override string Description
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string rv = RoadBed.Properties.Resources.sComparsionFactoryDescription;
            return rv;
        }
        }

        public override string SolutionId
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            // This identifier is the owner key that GetSettings filters by and the Source written
            // into each record this solution saves.
            string rv = Localization.ResourceLookup.lty( 10284);
            return rv;
        }
        }

        public override Image SolutionNewIcon
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            Image rv = RoadBed.Properties.Resources.new_compare;
            return rv;
        }
        }

        public override Image SolutionLastIcon
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            Image rv = RoadBed.Properties.Resources.last_compare;
            return rv;
        }
        }

        public override Image SolutionMenuIcon
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            Image rv = RoadBed.Properties.Resources.last_compare_16;
            return rv;
        }
        }
    }
}
