/*
 * Editable view of a RoadbedPCP with five properties, PcpType, GeneralEbend, GeneralEdispl,
 * GeneralBtb and GeneralGamma, each with a getter and a setter that pass straight through to the
 * material. It keeps no field, and every access casts base.Material to RoadbedPCP, so this wrapper
 * and the MaterialWrapper base always work on the same object. The validator set is handed to the
 * base unchanged and is not read here. The setters neither check values nor record user changes.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Converters.Pcp;
using DescriptionAttributes;
using DisplayNameAttributes;
using CategoryAttributes;
using OrderAttributes;
using Bootstrap;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;

namespace RoadBed.PcpWrappers
{
	internal sealed class PcpMaterialWrapper : MaterialWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PcpMaterialWrapper(RoadbedPCP pcp, HashSet<string> validator)
			: base(pcp, validator)
		{
			TypeInitializer.Trigger();
		}

		/// <summary>
		/// Hidden from the grid. A null result, which happens when base.Material is not a
		/// RoadbedPCP, would make every accessor below throw.
		/// </summary>
		[Browsable(false)]
		public RoadbedPCP Pcp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Material as RoadbedPCP;
			}
		}

		/// <summary>
		/// The grid uses PcpTypeConverter to show the type and, where that converter supports it,
		/// to turn the user's choice back into a RoadbedPCPType before the setter runs.
		/// </summary>
		[LocalizedDescription("descrPCPType")]
		[LocalizedCategory("nGeneral")]
		[Order(1)]
		[LocalizedDisplayName("nPCPType")]
		[TypeConverter(typeof(PcpTypeConverter))]
		public RoadbedPCPType PcpType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.PCPType;
			}
			// Only the type is written; Ebend, Edispl, Btb and Gamma keep whatever values the
			// material already holds.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Pcp.PCPType = value;
			}
		}

		[Order(2)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEbend")]
		[LocalizedCategory("nBend")]
		public double GeneralEbend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Ebend;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Pcp.Ebend = value;
			}
		}

		[LocalizedCategory("nDispl")]
		[Order(3)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEdispl")]
		public double GeneralEdispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Edispl;
			}
			// Stored as given, with no comparison to the old value and no record that the user
			// edited it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Pcp.Edispl = value;
			}
		}

		[LocalizedDescription("descrBtb")]
		[Order(4)]
		[LocalizedCategory("nBend")]
		[LocalizedDisplayName("nBtb")]
		public double GeneralBtb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Btb;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Pcp.Btb = value;
			}
		}

		[Order(5)]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrGammaConcreteDynamic")]
		[LocalizedDisplayName("nGamma")]
		public double GeneralGamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Gamma;
			}
			// Gamma comes last at Order 5, after PcpType at 1 and the three stiffness-style
			// numbers at 2 to 4.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Pcp.Gamma = value;
			}
		}
	}
}
