/*
 * Read-only view of a RoadbedPCP: its type, Ebend, Edispl, Btb and Gamma, all get-only. Unlike the
 * concrete read-only wrapper, it keeps no field and reaches the material through the base's
 * Material property, casting it again on each access. PcpType is shown through PcpTypeConverter,
 * and the numeric properties read the material's live values.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Converters.Pcp;
using DisplayNameAttributes;
using CategoryAttributes;
using DescriptionAttributes;
using OrderAttributes;
using Bootstrap;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;

namespace RoadBed.PcpReadOnly
{
	internal sealed class PcpReadOnlyWrapper : MaterialReadOnlyWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PcpReadOnlyWrapper(RoadbedPCP pcp)
			: base(pcp)
		{
			TypeInitializer.Trigger();
		}

		/// <summary>
		/// The as-cast gives null rather than throwing when base.Material is not a RoadbedPCP. The
		/// constructor passes a RoadbedPCP, but if the cast ever gave null, every getter below
		/// would throw NullReferenceException.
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
		/// The TypeConverter attribute makes the grid turn the RoadbedPCPType value into display
		/// text through PcpTypeConverter.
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
		}

		[LocalizedDescription("descrGeneralEdispl")]
		[LocalizedDisplayName("nE")]
		[Order(3)]
		[LocalizedCategory("nDispl")]
		public double GeneralEdispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Edispl;
			}
		}

		[Order(4)]
		[LocalizedCategory("nBend")]
		[LocalizedDescription("descrBtb")]
		[LocalizedDisplayName("nBtb")]
		public double GeneralBtb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Btb;
			}
		}

		/// <summary>
		/// Uses the description key descrGammaConcreteDynamic, not the descrGamma key that the
		/// concrete wrappers use.
		/// </summary>
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nGamma")]
		[Order(5)]
		[LocalizedDescription("descrGammaConcreteDynamic")]
		public double GeneralGamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Pcp.Gamma;
			}
		}
	}
}
