/*
 * Editable counterpart of the read-only concrete view: the same four properties, each with a
 * setter that writes straight into the wrapped RoadBedConcrete. Because RoadBedConcrete is a
 * reference type, an edit made here shows at once in any other wrapper over the same object.
 * Nothing is checked or recorded in this class, and the HashSet validator is only passed on to the
 * MaterialWrapper base.
 */
using System.ComponentModel;
using DescriptionAttributes;
using DisplayNameAttributes;
using CategoryAttributes;
using OrderAttributes;
using Bootstrap;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.ConcreteWrappers
{
	internal sealed class ConcreteMaterialWrapper : MaterialWrapper
	{
		/// <summary>
		/// A reference to the same concrete the base holds, so the setters below change the
		/// material itself.
		/// </summary>
		private RoadBedConcrete concrete;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcreteMaterialWrapper(RoadBedConcrete concrete, HashSet<string> validator)
			: base(concrete, validator)
		{
			TypeInitializer.Trigger();
			this.concrete = concrete;
		}

		[Browsable(false)]
		public RoadBedConcrete Concrete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete;
			}
		}

		/// <summary>
		/// Order 7 here but 8 in the read-only concrete wrapper, so Gamma's place among the
		/// properties can differ between the two views.
		/// </summary>
		[LocalizedDescription("descrGamma")]
		[LocalizedDisplayName("nGamma")]
		[Order(7)]
		[LocalizedCategory("nGeneral")]
		public double Gamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Gamma;
			}
			// Assigns straight through with no range check: a zero or negative value reaches the
			// material as given.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				concrete.Gamma = value;
			}
		}

		[Order(1)]
		[LocalizedDescription("descrGeneralEbend")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nBend")]
		public double Ebend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Ebend;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				concrete.Ebend = value;
			}
		}

		[Order(1)]
		[LocalizedCategory("nDispl")]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEdispl")]
		public double Edispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Edispl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				concrete.Edispl = value;
			}
		}

		[LocalizedDescription("descrBtb")]
		[Order(2)]
		[LocalizedDisplayName("nBtb")]
		[LocalizedCategory("nBend")]
		public double Btb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concrete.Btb;
			}
			// Btb follows the same pattern as the other setters, so the value is stored with no
			// check and no record of the edit.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				concrete.Btb = value;
			}
		}
	}
}
