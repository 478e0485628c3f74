/*
 * Does for a RoadbedPCP in a CalculationDocument what the concrete dynamic wrapper does for
 * concrete. Ebend, Edispl, Btb and Gamma write into the material and add their name to its
 * UserChanges, and each ShouldSerialize method asks IsChanged about that name. PCPType is get-only
 * and shown through PcpTypeConverter, so it cannot be edited from this wrapper. Getters read the
 * material live and nothing is cached, and RefreshProperties.All on each property makes the grid
 * re-read every value after any edit.
 */
using System.Reflection;
using System.ComponentModel;
using Documents;
using OrderAttributes;
using DescriptionAttributes;
using CategoryAttributes;
using DisplayNameAttributes;
using Attributes;
using Converters.Pcp;
using Bootstrap;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using System.Runtime.CompilerServices;

namespace RoadBed.Wrappers
{
	[Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = false)]
	internal sealed class RoadBedPCPDynamicWrapper : MaterialDynamicWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoadBedPCPDynamicWrapper(CalculationDocument solution, RoadbedPCP pcp) : base(solution, pcp)
		{
			TypeInitializer.Trigger();
		}

		/// <summary>
		/// Empty: the wrapper holds no derived values, so a CalculationResult gives it nothing to
		/// refresh.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal protected override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
		{
		}

		/// <summary>
		/// Every property below goes through this getter. The as-cast gives null if base.Material
		/// is not a RoadbedPCP, and the accessors would then throw NullReferenceException.
		/// </summary>
		[Browsable(false)]
		public RoadbedPCP PCP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				RoadbedPCP result = base.Material as RoadbedPCP;
				return result;
			}
		}

		/// <summary>
		/// Order 1 puts the type first. Since there is no setter, PropertyDescriptor reports the
		/// property as read-only and the grid does not let it be edited.
		/// </summary>
		[LocalizedDescription("descrPCPType")]
		[TypeConverter(typeof(PcpTypeConverter))]
		[StringValue("PCPType")]
		[LocalizedDisplayName("nPCPType")]
		[LocalizedCategory("nGeneral")]
		[Order(1)]
		[RefreshProperties(RefreshProperties.All)]
		public RoadbedPCPType PCPType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				RoadbedPCPType result = PCP.PCPType;
				return result;
			}
		}

		/// <summary>
		/// No setter in this class adds PCPType to UserChanges, so the result is just what
		/// IsChanged reports for that key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializePCPType()
		{
			bool result2;
			bool result = this.IsChanged(new string(new char[]
			{
				'P',
				'C',
				'P',
				'T',
				'y',
				'p',
				'e'
			}));
			result2 = result;
			return result2;
		}

		[Order(2)]
		[LocalizedDisplayName("nE")]
		[StringValue("EBend")]
		[LocalizedCategory("nBend")]
		[LocalizedDescription("descrEbendConcreteDynamic")]
		[RefreshProperties(RefreshProperties.All)]
		public double Ebend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = PCP.Ebend;
				return result;
			}
			// The value is written first and the key recorded after, so IsChanged sees Ebend as
			// marked only once the new value is in place.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				PCP.Ebend = value;
				PCP.UserChanges.Add(new string(new char[]
				{
					'E',
					'b',
					'e',
					'n',
					'd'
				}));
			}
		}

		/// <summary>
		/// The literal Ebend is the same text the setter builds from characters, so the serialize
		/// check and the recorded change stay matched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEbend()
		{
			return IsChanged("Ebend");
		}

		[StringValue("EDispl")]
		[Order(3)]
		[LocalizedCategory("nDispl")]
		[LocalizedDisplayName("nE")]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedDescription("descrEdisplConcreteDynamic")]
		public double Edispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var result = PCP.Edispl;
				return result;
			}
			// Edispl is recorded after every assignment, whether or not the value actually
			// changed.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				PCP.Edispl = value;
				PCP.UserChanges.Add(new string(new char[]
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
			return IsChanged("Edispl");
		}

		/// <summary>
		/// Order 4 puts Btb after Edispl at 3; in the concrete dynamic wrapper Btb sits at Order 2.
		/// </summary>
		[LocalizedCategory("nBend")]
		[StringValue("Btb")]
		[LocalizedDescription("descrBtbDynamic")]
		[LocalizedDisplayName("nBtb")]
		[Order(4)]
		[RefreshProperties(RefreshProperties.All)]
		public double Btb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PCP.Btb;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				PCP.Btb = value;
				PCP.UserChanges.Add(new string(new char[]
				{
					'B',
					't',
					'b'
				}));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeBtb()
		{
			return IsChanged("Btb");
		}

		/// <summary>
		/// Gamma is last here at Order 5, while the concrete dynamic wrapper places it at 7.
		/// </summary>
		[Order(5)]
		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrGammaConcreteDynamic")]
		[StringValue("Gamma")]
		[RefreshProperties(RefreshProperties.All)]
		public double Gamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PCP.Gamma;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				PCP.Gamma = value;
				PCP.UserChanges.Add(new string(new char[]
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
		/// The answer rests on IsChanged alone. When it returns false, the grid treats Gamma as not
		/// set by the user and may skip serializing it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeGamma()
		{
			return IsChanged("Gamma");
		}
	}
}
