/*
 * Base for solutions, each identified by SolutionId. It rewrites file names through a regex
 * placeholder table before resolving them via user preferences. It also stores and reads settings
 * in user preferences tagged with that identifier. The constructor builds the pattern and the
 * table before any replacement is added; subclasses then supply the description, icons and
 * modules. SolutionModule is the nested base for per-solution parts: each keeps a reference back
 * to its solution and exposes one object through a typed accessor.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Documents;
using System.Drawing;

namespace Solutions3
{
	internal abstract class SolutionBase
	{
		// абстрактные дополнительные файлы
		public const string MaterialsKey = "MATERIALS";

		public const string UserMaterialsKey = "USER_MATERIALS";

		public const string LoadingsKey = "LOADINGS";
		
		public const string UserLoadingsKey = "USER_LOADINGS";

		public const string SystemFactorsKey = "SYSTEM_FACTORS";

		public const string UserFactorsKey = "USER_FACTORS";

		public abstract string Description { get; }

		public abstract string SolutionId { get; }

		public abstract Image SolutionNewIcon { get; }

		public abstract Image SolutionLastIcon { get; }

		public abstract Image SolutionMenuIcon { get; }

		public abstract SolutionModule CreateModule(string name);

		/// <summary>
		/// Maps the exact matched placeholder text to its substitute; ReplaceMatch consults it for
		/// each regex match.
		/// </summary>
		private Dictionary<string, string> replacements;
		
		private Regex placeholderPattern;

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void AddReplacement( string sourceText, string destinationText)
		{
			// The indexer overwrites, so adding the same source text twice keeps the last
			// destination instead of throwing.
			replacements[sourceText] = destinationText;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string ApplyReplacements( string sourceText)
		{
			// Each match is looked up separately, and matches without an entry are left in place.
			// A name holding one known and one unknown placeholder therefore has only the known
			// one replaced.
			string s = placeholderPattern.Replace(sourceText, new MatchEvaluator(ReplaceMatch));
			return s;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SolutionBase()
		{
			// The pattern and the dictionary must exist before AddReplacement runs. Subclass
			// constructors run after this one and can add more pairs.
			placeholderPattern = new Regex( Localization.ResourceLookup.lty( 10042));
            replacements = new Dictionary<string, string>();
            
            AddReplacement( Localization.ResourceLookup.lty( 10076), Localization.ResourceLookup.lty( 10102));
            AddReplacement( Localization.ResourceLookup.lty( 10124), Localization.ResourceLookup.lty( 10138));
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string LookupValue( string fileName)
		{
			// Placeholders are resolved first, and the result then goes to the common file path
			// lookup. LookupText does the same but resolves a user file instead.
			string path 
				= App.Preferences.UserPreferences.Instance.GetCommonFilePath( ApplyReplacements(fileName));

			return path;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string LookupText( string fileName)
		{
			string text 
				= App.Preferences.UserPreferences.Instance.ResolveUserFile( ApplyReplacements(fileName));

			return text;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IEnumerable<ReinforcementRecords.ReinforcementRecord> GetSettings()
		{
			IEnumerable<ReinforcementRecords.ReinforcementRecord> rv = App.Preferences.UserPreferences.Instance.GetItemsByOwner( SolutionId );
			return rv;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SaveSetting( string name, string val)
		{
            // Fixed records differ from SaveSharedSetting only in IsFixed. Both are tagged with
            // SolutionId, so GetSettings finds them by owner.
            ReinforcementRecords.ReinforcementRecord v = new ReinforcementRecords.ReinforcementRecord();

            v.Label = name;
            v.Unit = val;
            v.IsFixed = true;
            v.Source = SolutionId;

			App.Preferences.UserPreferences.Instance.AddItem( v );
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SaveSharedSetting( string name, string val)
		{
            ReinforcementRecords.ReinforcementRecord v = new ReinforcementRecords.ReinforcementRecord();

			v.Label = name;
			v.Unit = val;
			v.IsFixed = false;
			v.Source = SolutionId;
			
			App.Preferences.UserPreferences.Instance.AddItem( v);
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool HasSetting( string name)
		{
			bool rv 
				= App.Preferences.UserPreferences.Instance.RemoveItemByName( name);

			return rv;
		}

		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string ReplaceMatch(Match match)
		{
            string val;

			bool isFound = replacements.TryGetValue( match.Value, out val );

			if ( isFound )
			{
				return val;
			}

			return match.Value;
		}
        
        
		public abstract class SolutionModule
		{
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SolutionModule( SolutionBase solution)
            {
				// Set once here; subclasses reach it through GetSolution.
				this.solution = solution;
            }

            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected SolutionBase GetSolution()
            {
                SolutionBase ps = this.solution;
                return ps;
            }

            private SolutionBase solution;

            public T GetObject<T>()
                where T : class
            {
                // The as cast returns null, rather than throwing, when the core object is null or
                // not a T.
                T rv = this.GetObjectCore() as T;
                return rv;
            }

            protected abstract object GetObjectCore();

            public abstract void Refresh();
        }
	}
}
