/*
 * Wraps a RoadBedConcrete tied to a CalculationDocument so that its Gamma, Ebend, Edispl and Btb
 * can be edited while the wrapper tracks which of them the user set. Each setter writes the value
 * into the concrete and then adds the property's name to the concrete's UserChanges. Each matching
 * ShouldSerialize method asks IsChanged about that same name, so the grid's serialize and
 * bold-value logic, which finds these methods by naming convention, follows the recorded edits.
 * RefreshProperties.All on every property makes the grid re-read all values after any edit.
 */
using System.Reflection;
using System.ComponentModel;
using Documents;
using OrderAttributes;
using DescriptionAttributes;
using CategoryAttributes;
using DisplayNameAttributes;
using Attributes;
using Bootstrap;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using System.Runtime.CompilerServices;

namespace RoadBed.Wrappers
{
	[Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = false)]
	internal sealed class RoadBedConcreteDynamicWrapper : MaterialDynamicWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoadBedConcreteDynamicWrapper(CalculationDocument solution, RoadBedConcrete concrete) : base(solution, concrete)
		{
			TypeInitializer.Trigger();
		}

		/// <summary>
		/// Empty override. The wrapper caches nothing, because every getter reads the concrete
		/// directly, so a CalculationResult passed here changes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal protected override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
		{
		}

		/// <summary>
		/// Casts base.Material on each access. The constructor passes a RoadBedConcrete, and a
		/// failed cast would give null and make every property below throw.
		/// </summary>
		[Browsable(false)]
		public RoadBedConcrete Concrete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				RoadBedConcrete result = base.Material as RoadBedConcrete;
				return result;
			}
		}

		[StringValue("Gamma")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrGammaConcreteDynamic")]
		[LocalizedDisplayName("nGamma")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(7)]
		public double Gamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Concrete.Gamma;
			}
			// The setter writes the value before recording the name, and it records the name on
			// every assignment, even when the new value equals the old one.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Concrete.Gamma = value;
				// This key must equal the string ShouldSerializeGamma passes to IsChanged; if the
				// two differed, the edit would never be reported.
				Concrete.UserChanges.Add(new string(new char[]
				{
					'G',
					'a',
					'm',
					'm',
					'a'
				}));
			}
		}

		/// <summary>
		/// PropertyDescriptor calls this by the ShouldSerialize&lt;Name&gt; convention. The answer
		/// comes only from IsChanged for the key the setter records, not from comparing Gamma with
		/// any default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeGamma()
		{
			bool result2;
			bool result = this.IsChanged(new string(new char[]
			{
				'G',
				'a',
				'm',
				'm',
				'a'
			}));
			result2 = result;
			return result2;
		}

		/// <summary>
		/// The change-tracking key is the Ebend string built in the setter and in
		/// ShouldSerializeEbend, not the EBend text in StringValue.
		/// </summary>
		[LocalizedCategory("nBend")]
		[StringValue("EBend")]
		[LocalizedDisplayName("nE")]
		[Order(1)]
		[LocalizedDescription("descrEbendConcreteDynamic")]
		[RefreshProperties(RefreshProperties.All)]
		public double Ebend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Concrete.Ebend;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Concrete.Ebend = value;
				Concrete.UserChanges.Add(new string(new char[]
				{
					'E',
					'b',
					'e',
					'n',
					'd'
				}));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEbend()
		{
			bool result2;
			bool result = this.IsChanged(new string(new char[]
			{
				'E',
				'b',
				'e',
				'n',
				'd'
			}));
			result2 = result;
			return result2;
		}

		[LocalizedCategory("nDispl")]
		[LocalizedDescription("descrEdisplConcreteDynamic")]
		[LocalizedDisplayName("nE")]
		[StringValue("EDispl")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(1)]
		public double Edispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Concrete.Edispl;
			}
			// Same pattern as Gamma: the value is stored first, then Edispl is recorded so that
			// ShouldSerializeEdispl can report it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Concrete.Edispl = value;
				Concrete.UserChanges.Add(new string(new char[]
				{
					'E',
					'd',
					'i',
					's',
					'p',
					'l'
				}));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEdispl()
		{
			bool result2;
			bool result = this.IsChanged(new string(new char[]
			{
				'E',
				'd',
				'i',
				's',
				'p',
				'l'
			}));
			result2 = result;
			return result2;
		}

		[StringValue("Btb")]
		[Order(2)]
		[LocalizedCategory("nBend")]
		[LocalizedDescription("descrBtbDynamic")]
		[LocalizedDisplayName("nBtb")]
		[RefreshProperties(RefreshProperties.All)]
		public double Btb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Concrete.Btb;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Concrete.Btb = value;
				Concrete.UserChanges.Add(new string(new char[]
				{
					'B',
					't',
					'b'
				}));
			}
		}

		/// <summary>
		/// Btb uses the same three-letter key here and in its setter, which keeps the two in step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeBtb()
		{
			bool result2;
			bool result = this.IsChanged(new string(new char[]
			{
				'B',
				't',
				'b'
			}));
			result2 = result;
			return result2;
		}
	}
}
