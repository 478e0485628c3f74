/*
 * Gives a property grid an editable view of one geosynthetic material, writing every accepted
 * change straight into the wrapped RoadBedGeosynthetics. Boolean properties read and set single
 * bits of Options. UseAsphaltReinforce maps a three-way mode onto the AsphaltReinforce and
 * ComplexAsphaltReinforce bits, and its setter changes bits only when a localization lookup
 * succeeds. Hidden helper properties combine bits, and filter attributes on other properties name
 * them as strings. Many setters are marked RefreshProperties.All, so the grid re-reads every
 * property after such a change and picks up values whose helpers now return something different.
 * Ka and Knp accept assignments but store nothing.
 */
using System.Collections.Generic;
using RoadBed.Calculations.Materials;

namespace RoadBed.Wrappers
{
	/// <summary>
	/// The base MaterialWrapper gets the material and the validator set. This subclass adds
	/// geosynthetic-specific properties with setters that write through to the model.
	/// </summary>
	[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
	internal sealed class RoadBedGeosyntheticsWrapper : MaterialWrapper
	{
		/// <summary>
		/// The validator HashSet is passed to the base constructor unchanged, and this class does
		/// not touch it afterwards. No null check is made on either argument here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RoadBedGeosyntheticsWrapper(RoadBedGeosynthetics geosynthetics, HashSet<string> validator) : base(geosynthetics, validator)
		{
			Bootstrap.TypeInitializer.Trigger();
			m_Geosynthetics = null;
			// Stores the caller's reference rather than a copy, so edits made through this wrapper
			// change the caller's object directly.
			m_Geosynthetics = geosynthetics;
		}

		/// <summary>
		/// Hidden from the grid so the whole model is not listed as a property, while code can
		/// still reach it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RoadBedGeosynthetics Geosynthetics
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return m_Geosynthetics; }
		}

		/// <summary>
		/// Reads and writes GeosyntheticType directly, with no validation of the enum value. It
		/// shares order value 4 with UseEr.
		/// </summary>
		[OrderAttributes.OrderAttribute(4)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nGeosyntheticType")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrGroundType")]
		[System.ComponentModel.TypeConverter(typeof(Converters.Geosynthetic.GeosyntheticTypeConverter))]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public GeosyntheticType GroundType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.GeosyntheticType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.GeosyntheticType = value;
			}
		}

		[OrderAttributes.OrderAttribute(4)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseEr")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseEr")]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public bool UseEr
		{
			// True only when the Er bit is set, whatever the other bits hold.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.Er) == RoadBedGeosynthetics.Option.Er;
			}
			// Setting true ORs the Er bit in, and setting false ANDs it out; all other bits are
			// kept. Example: Options = SimpleKd with value true gives SimpleKd | Er, and then
			// false gives SimpleKd again.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.Options = (value ? (m_Geosynthetics.Options | RoadBedGeosynthetics.Option.Er) : (m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Er));
			}
		}

		/// <summary>
		/// Write-through with no range check. RefreshProperties.All makes the grid re-read the
		/// other properties after an edit.
		/// </summary>
		[OrderAttributes.OrderAttribute(5)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrEr")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nEr")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public double Er
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.Er;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.Er = value;
			}
		}

		/// <summary>
		/// LargeSandKd, AverageSandKd, MinorSandKd and OtherKd each copy the edited number into the
		/// model unchanged. None of them refreshes other rows, and none validates its input.
		/// </summary>
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrLargeSandKd")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[OrderAttributes.OrderAttribute(6)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nLargeSandKd")]
		public double LargeSandKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.LargeSandKd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.LargeSandKd = value;
			}
		}

		[OrderAttributes.OrderAttribute(7)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrAverageSandKd")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nAverageSandKd")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double AverageSandKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.AverageSandKd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.AverageSandKd = value;
			}
		}

		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nMinorSandKd")]
		[OrderAttributes.OrderAttribute(8)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrMinorSandKd")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double MinorSandKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.MinorSandKd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.MinorSandKd = value;
			}
		}

		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[OrderAttributes.OrderAttribute(9)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrOtherKd")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nOtherKd")]
		public double OtherKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.OtherKd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.OtherKd = value;
			}
		}

		/// <summary>
		/// Same bit pattern as UseEr, applied to SimpleKd. SimpleKd below names this property by
		/// string in its filter, so renaming it means updating that string too.
		/// </summary>
		[OrderAttributes.OrderAttribute(10)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseSimpleKd")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseSimpleKd")]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		public bool UseSimpleKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKd) == RoadBedGeosynthetics.Option.SimpleKd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.Options = (value ? (m_Geosynthetics.Options | RoadBedGeosynthetics.Option.SimpleKd) : (m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.SimpleKd));
			}
		}

		/// <summary>
		/// The stored number is kept and written whatever UseSimpleKd holds. The flag only matters
		/// to the filter attribute that names it.
		/// </summary>
		[OrderAttributes.OrderAttribute(11)]
		[Attributes2.ResourceFilterAttribute("UseSimpleKd", "sBooleanTrue")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nSimpleKd")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrSimpleKd")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double SimpleKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.SimpleKd;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.SimpleKd = value;
			}
		}

		[OrderAttributes.OrderAttribute(12)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseAsphaltReinforce")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseAsphaltReinforce")]
		[System.ComponentModel.TypeConverter(typeof(ReinforceConverters.ReinforceConverter))]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bn.AsphaltReinforceMode UseAsphaltReinforce
		{
			// The AsphaltReinforce bit is checked first, so ComplexAsphaltReinforce alone reads as
			// None. Only AsphaltReinforce gives Simple, and both bits give Complex.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if ((m_Geosynthetics.Options & RoadBedGeosynthetics.Option.AsphaltReinforce) != 0)
				{
					if ((m_Geosynthetics.Options & RoadBedGeosynthetics.Option.ComplexAsphaltReinforce) != 0)
					{
						return bn.AsphaltReinforceMode.Complex;
					}
					return bn.AsphaltReinforceMode.Simple;
				}
				return bn.AsphaltReinforceMode.None;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// When this lookup returns false, the whole assignment is ignored with no error.
				// The grid then shows the old mode after its refresh.
				if (Localization.ResourceLookup.HasEntry(5240))
				{
					bn.AsphaltReinforceMode armorType = value;
					// Each case leaves the two bits in a state the getter reads back as the value
					// just assigned. None clears both bits, Simple sets the base bit and clears
					// Complex, and Complex sets both. A value outside these three cases matches no
					// case and leaves Options unchanged.
					switch (armorType)
					{
					case bn.AsphaltReinforceMode.None:
						// Clears both bits, so a stale Complex bit cannot survive and come back
						// later if Simple is chosen.
						m_Geosynthetics.Options = m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.AsphaltReinforce;
						m_Geosynthetics.Options = m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.ComplexAsphaltReinforce;
						break;
					case bn.AsphaltReinforceMode.Simple:
						// The Complex bit is cleared before the base bit is set. Starting from
						// AsphaltReinforce | ComplexAsphaltReinforce, this gives AsphaltReinforce
						// alone, which reads as Simple.
						m_Geosynthetics.Options = m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.ComplexAsphaltReinforce;
						m_Geosynthetics.Options = m_Geosynthetics.Options | RoadBedGeosynthetics.Option.AsphaltReinforce;
						break;
					case bn.AsphaltReinforceMode.Complex:
						// Sets both bits, since the getter reports Complex only when
						// AsphaltReinforce is also present.
						m_Geosynthetics.Options = m_Geosynthetics.Options | RoadBedGeosynthetics.Option.AsphaltReinforce;
						m_Geosynthetics.Options = m_Geosynthetics.Options | RoadBedGeosynthetics.Option.ComplexAsphaltReinforce;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Hidden from the grid, but Ka and Knp name it as a string in their filters. It is true
		/// for both Simple and Complex, because only the base bit is tested.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool CheckUseAsphaltReinforce
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if ((m_Geosynthetics.Options & RoadBedGeosynthetics.Option.AsphaltReinforce) == RoadBedGeosynthetics.Option.AsphaltReinforce)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Returns the model's array as it is. The filter ties the row by name to
		/// CheckUseAsphaltReinforce.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(bw.DoubleArrayTypeConverter))]
		[System.ComponentModel.Editor(typeof(global::Editors.Difference.NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Attributes2.ResourceFilterAttribute("CheckUseAsphaltReinforce", "sBooleanTrue")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nKa")]
		[OrderAttributes.OrderAttribute(13)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrKa")]
		public double[] Ka
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.Ka;
			}
			// The setter body is empty, so assigning Ka through this wrapper leaves
			// m_Geosynthetics.Ka unchanged.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// True only when AsphaltReinforce and SimpleKa are both set. For example, SimpleKa alone
		/// gives false. SimpleKa below names this property in its filter instead of UseSimpleKa.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseAsphaltReinforceAndSimpleKa
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if ((m_Geosynthetics.Options & RoadBedGeosynthetics.Option.AsphaltReinforce) == RoadBedGeosynthetics.Option.AsphaltReinforce)
				{
					return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKa) == RoadBedGeosynthetics.Option.SimpleKa;
				}
				return false;
			}
		}

		/// <summary>
		/// Toggles the SimpleKa bit without touching the reinforcement bits. The refresh re-reads
		/// UseAsphaltReinforceAndSimpleKa, which depends on this bit.
		/// </summary>
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[OrderAttributes.OrderAttribute(14)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseSimpleKa")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseSimpleKa")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseSimpleKa
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKa) == RoadBedGeosynthetics.Option.SimpleKa;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.Options = (value ? (m_Geosynthetics.Options | RoadBedGeosynthetics.Option.SimpleKa) : (m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.SimpleKa));
			}
		}

		/// <summary>
		/// Write-through with no check of either flag. The filter names the combined helper, so
		/// this row is tied to reinforcement being on as well as SimpleKa.
		/// </summary>
		[OrderAttributes.OrderAttribute(15)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrKa")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nSimpleKa")]
		[Attributes2.ResourceFilterAttribute("UseAsphaltReinforceAndSimpleKa", "sBooleanTrue")]
		public double SimpleKa
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.SimpleKa;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.SimpleKa = value;
			}
		}

		/// <summary>
		/// Same arrangement as Ka: it returns the model's array and is filtered on
		/// CheckUseAsphaltReinforce.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(bw.DoubleArrayTypeConverter))]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrKnp")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nKnp")]
		[OrderAttributes.OrderAttribute(16)]
		[Attributes2.ResourceFilterAttribute("CheckUseAsphaltReinforce", "sBooleanTrue")]
		[System.ComponentModel.Editor(typeof(global::Editors.Difference.NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double[] Knp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.Knp;
			}
			// The empty body discards assigned arrays, so m_Geosynthetics.Knp is not replaced
			// through this wrapper.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// The SimpleKnp counterpart of UseAsphaltReinforceAndSimpleKa. It is false unless
		/// AsphaltReinforce is set, whatever the SimpleKnp bit holds.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseAsphaltReinforceAndSimpleKnp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if ((m_Geosynthetics.Options & RoadBedGeosynthetics.Option.AsphaltReinforce) == RoadBedGeosynthetics.Option.AsphaltReinforce)
				{
					return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKnp) == RoadBedGeosynthetics.Option.SimpleKnp;
				}
				return false;
			}
		}

		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseSimpleKnp")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		[OrderAttributes.OrderAttribute(17)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseSimpleKnp")]
		public bool UseSimpleKnp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKnp) == RoadBedGeosynthetics.Option.SimpleKnp;
			}
			// Sets or clears the SimpleKnp bit only. The refresh lets the grid re-read the
			// combined helper that depends on it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.Options = (value ? (m_Geosynthetics.Options | RoadBedGeosynthetics.Option.SimpleKnp) : (m_Geosynthetics.Options & ~RoadBedGeosynthetics.Option.SimpleKnp));
			}
		}

		/// <summary>
		/// Write-through. The filter names UseAsphaltReinforceAndSimpleKnp, so the row's condition
		/// covers the reinforcement bit too.
		/// </summary>
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nSimpleKnp")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrSimpleKnp")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[Attributes2.ResourceFilterAttribute("UseAsphaltReinforceAndSimpleKnp", "sBooleanTrue")]
		[OrderAttributes.OrderAttribute(18)]
		public double SimpleKnp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.SimpleKnp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.SimpleKnp = value;
			}
		}

		/// <summary>
		/// Writes straight to the model with no range check. It carries order value 15, the same as
		/// SimpleKa.
		/// </summary>
		[Attributes.StringValueAttribute("FiltrationFactor")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nFiltrationFactor")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrFiltrationFactor")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[OrderAttributes.OrderAttribute(15)]
		public double FiltrationFactor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.FiltrationFactor;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				m_Geosynthetics.FiltrationFactor = value;
			}
		}

		#region Fields

		/// <summary>
		/// The wrapped material, assigned once in the constructor. Every property reads or writes
		/// through it.
		/// </summary>
		private RoadBedGeosynthetics m_Geosynthetics;

		#endregion
	}
}
