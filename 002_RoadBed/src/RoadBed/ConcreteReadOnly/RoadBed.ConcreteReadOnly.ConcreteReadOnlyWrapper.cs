/*
 * Shows a RoadBedConcrete's Gamma, Ebend, Edispl and Btb as get-only properties on a
 * MaterialReadOnlyWrapper, so a property grid can display them but not edit them. Each getter
 * reads the concrete's current value on every call, so the view never holds values of its own that
 * could drift from the material.
 */
using System.ComponentModel;
using DescriptionAttributes;
using DisplayNameAttributes;
using CategoryAttributes;
using OrderAttributes;
using Bootstrap;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using System.Runtime.CompilerServices;

namespace RoadBed.ConcreteReadOnly
{
	internal sealed class ConcreteReadOnlyWrapper : MaterialReadOnlyWrapper
	{
		/// <summary>
		/// The same concrete given to the base constructor, kept here already typed as
		/// RoadBedConcrete so the getters need no cast.
		/// </summary>
		private RoadBedConcrete concrete;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcreteReadOnlyWrapper(RoadBedConcrete concrete)
			: base(concrete)
		{
			TypeInitializer.Trigger();
			this.concrete = concrete;
		}

		/// <summary>
		/// Browsable(false) keeps the raw material object out of the grid, while code can still
		/// reach the wrapped concrete through it.
		/// </summary>
		[Browsable(false)]
		public RoadBedConcrete Concrete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete;
			}
		}

		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrGamma")]
		[Order(8)]
		public double Gamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Gamma;
			}
		}

		[LocalizedDescription("descrGeneralEbend")]
		[LocalizedDisplayName("nE")]
		[Order(1)]
		[LocalizedCategory("nBend")]
		public double Ebend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Ebend;
			}
		}

		/// <summary>
		/// Shares display key nE and Order 1 with Ebend, so in the grid the two are told apart only
		/// by their category keys, nDispl and nBend.
		/// </summary>
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nDispl")]
		[LocalizedDescription("descrGeneralEdispl")]
		[Order(1)]
		public double Edispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Edispl;
			}
		}

		[Order(2)]
		[LocalizedDisplayName("nBtb")]
		[LocalizedCategory("nBend")]
		[LocalizedDescription("descrBtb")]
		public double Btb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Btb;
			}
		}
	}
}
