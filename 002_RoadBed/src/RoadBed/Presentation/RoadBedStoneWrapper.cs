/*
 * Exposes a RoadBedStone material as read-only properties for a property grid. Each getter reads
 * one value from the wrapped stone, and the localized name, category, description and order
 * attributes set how that value is labelled and grouped. Two flags, Fortified and
 * UseCustomLambdaDeform, are decoded from bits of the stone's Options value. The wrapper keeps the
 * stone it was built with and also passes it to the MaterialReadOnlyWrapper base.
 */
using Attributes2;
using CategoryAttributes;
using Converters;
using DescriptionAttributes;
using DisplayNameAttributes;
using Editors.Difference;
using OrderAttributes;
using StoneTypeConverters;

namespace RoadBed.Presentation
{
	internal sealed class RoadBedStoneWrapper : RoadBed.Wrappers.MaterialReadOnlyWrapper
	{
		/// <summary>
		/// The same stone goes to the base constructor and into m_Stone, so the base and these
		/// getters read one object.
		/// </summary>
		public RoadBedStoneWrapper(RoadBed.Calculations.Materials.RoadBedStone stone) : base(stone)
		{
			this.m_Stone = null;
			this.m_Stone = stone;
		}

		/// <summary>
		/// Browsable(false) keeps the raw stone out of the grid, while code can still reach it
		/// through this property.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RoadBed.Calculations.Materials.RoadBedStone Stone
		{
			get
			{
				return this.m_Stone;
			}
		}

		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[Order(5)]
		[LocalizedDescription("descrGamma")]
		public double GammaFactor
		{
			get
			{
				return this.m_Stone.Gamma;
			}
		}

		[System.ComponentModel.TypeConverter(typeof(BooleanYesNoConverter))]
		[Order(3)]
		[LocalizedDisplayName("nFortified")]
		[LocalizedDescription("descrFortified")]
		[LocalizedCategory("nGeneral")]
		public bool Fortified
		{
			get
			{
				// Bit value 2 of Options marks a fortified stone; for example, Options = 6 gives 6
				// & 2 = 2, so the result is true.
				return ((int)this.m_Stone.Options & 2) == 2;
			}
		}

		[LocalizedDisplayName("nFortifiedByOrgaincBinder")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrFortifiedByOrgaincBinder")]
		[Order(3)]
		[System.ComponentModel.TypeConverter(typeof(BooleanYesNoConverter))]
		public bool FortifiedByOrganicBinder
		{
			get
			{
				// Unlike Fortified, this value comes from a stone property rather than from an
				// Options bit.
				return this.Stone.FortifyByOrganicBinder;
			}
		}

		[LocalizedDescription("descrStoneType")]
		[LocalizedDisplayName("nStoneType")]
		[System.ComponentModel.TypeConverter(typeof(StoneTypeConverter))]
		[LocalizedCategory("nGeneral")]
		[Order(4)]
		public RoadBed.Calculations.Materials.StoneType StoneKind
		{
			get
			{
				return this.m_Stone.StoneType;
			}
		}

		/// <summary>
		/// The bend, deflect, displacement, static and deform moduli all use the same nE display
		/// name and are told apart only by their category.
		/// </summary>
		[LocalizedCategory("nBend")]
		[LocalizedDisplayName("nE")]
		[Order(1)]
		[LocalizedDescription("descrGeneralEbend")]
		public double BendModulus
		{
			get
			{
				return this.m_Stone.Ebend;
			}
		}

		[LocalizedDisplayName("nR0")]
		[Order(4)]
		[LocalizedDescription("descrR0")]
		[LocalizedCategory("nBend")]
		public double InitialBendRadius
		{
			get
			{
				return this.m_Stone.R0;
			}
		}

		[Order(1)]
		[LocalizedCategory("nDeflect")]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEdeflect")]
		public double DeflectModulus
		{
			get
			{
				return this.m_Stone.Edeflect;
			}
		}

		[LocalizedCategory("nDispl")]
		[LocalizedDisplayName("nE")]
		[Order(1)]
		[LocalizedDescription("descrGeneralEdispl")]
		public double DisplacementModulus
		{
			get
			{
				return this.m_Stone.Edispl;
			}
		}

		[LocalizedDescription("descrGeneralEstatic")]
		[LocalizedDisplayName("nE")]
		[Order(1)]
		[LocalizedCategory("nStatic")]
		public double StaticModulus
		{
			get
			{
				return this.m_Stone.Estatic;
			}
		}

		[LocalizedCategory("nDeform")]
		[LocalizedDisplayName("nE")]
		[Order(1)]
		[LocalizedDescription("descrEDeform")]
		public double DeformModulus
		{
			get
			{
				return this.m_Stone.Edeform;
			}
		}

		/// <summary>
		/// ReadOnly(true) marks the array as read-only in the grid, and it is shown through
		/// DoubleArrayConverter.
		/// </summary>
		[LocalizedDescription("descrLambdaDeform")]
		[System.ComponentModel.ReadOnly(true)]
		[Order(3)]
		[LocalizedDisplayName("nLambdaDeform")]
		[LocalizedCategory("nDeform")]
		[System.ComponentModel.TypeConverter(typeof(bx.DoubleArrayConverter))]
		[System.ComponentModel.Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public double[] LambdaDeform
		{
			get
			{
				return this.m_Stone.LambdaDeform;
			}
			set
			{
			}
		}

		[LocalizedDescription("descrUseCustomLambdadeform")]
		[LocalizedDisplayName("nUseCustomLambdadeform")]
		[System.ComponentModel.TypeConverter(typeof(BooleanYesNoConverter))]
		[LocalizedCategory("nDeform")]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		[Order(2)]
		public bool UseCustomLambdaDeform
		{
			get
			{
				// Bit value 4 of Options turns on the custom lambda; Options = 6 gives 6 & 4 = 4,
				// which is true, while Options = 2 gives 0, which is false.
				return ((int)this.m_Stone.Options & 4) == 4;
			}
		}

		/// <summary>
		/// ResourceFilter names UseCustomLambdaDeform in a string together with the sBooleanTrue
		/// key, so a rename of that property must be matched here.
		/// </summary>
		[LocalizedCategory("nDeform")]
		[LocalizedDescription("descrCustomLambdadeform")]
		[LocalizedDisplayName("nCustomLambdadeform")]
		[Order(3)]
		[ResourceFilter("UseCustomLambdaDeform", "sBooleanTrue")]
		public double SimpleLambda
		{
			get
			{
				return this.m_Stone.SimpleLambda;
			}
		}

		private RoadBed.Calculations.Materials.RoadBedStone m_Stone;
	}
}
