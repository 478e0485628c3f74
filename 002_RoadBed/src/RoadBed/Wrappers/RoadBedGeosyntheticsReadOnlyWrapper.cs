/*
 * Exposes one geosynthetic material to a property grid as display-only values, adding no state
 * beyond the reference to the wrapped RoadBedGeosynthetics. Every getter reads the wrapped object
 * when it is called, so a later change to that object shows on the next read. Boolean properties
 * are tests on single bits of Options, and UseAsphaltReinforce folds two bits into one three-way
 * mode. Some properties carry a filter attribute that names another property of this class as a
 * string, such as UseSimpleKd or CheckUseAsphaltReinforce. The attribute attaches that name and a
 * "sBooleanTrue" key to the dependent value.
 */
using RoadBed.Calculations.Materials;

namespace RoadBed.Wrappers
{
	/// <summary>
	/// The base MaterialReadOnlyWrapper gets the same object. This subclass adds
	/// geosynthetic-specific properties that have getters only, so nothing bound to it can assign
	/// them.
	/// </summary>
	[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
	internal sealed class RoadBedGeosyntheticsReadOnlyWrapper : MaterialReadOnlyWrapper
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RoadBedGeosyntheticsReadOnlyWrapper(RoadBedGeosynthetics geosynthetics) : base(geosynthetics)
		{
			Bootstrap.TypeInitializer.Trigger();
			// Only the reference is stored; the wrapper makes no copy of its own. The constructor
			// does not check for null, and every getter below dereferences this field.
			m_Geosynthetics = null;
			m_Geosynthetics = geosynthetics;
		}

		/// <summary>
		/// Browsable(false) keeps the raw model out of the property grid while code can still reach
		/// it through this property.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RoadBedGeosynthetics Geosynthetics
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return m_Geosynthetics; }
		}

		/// <summary>
		/// Passes GeosyntheticType through unchanged. The named TypeConverter supplies the grid's
		/// text for the enum value.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(Converters.Geosynthetic.GeosyntheticTypeConverter))]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nGeosyntheticType")]
		[OrderAttributes.OrderAttribute(3)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrGroundType")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public GeosyntheticType GroundType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.GeosyntheticType;
			}
		}

		/// <summary>
		/// The result is true only when the Er bit is set in Options, whatever the other bits are.
		/// For example, Options = Er | SimpleKd gives true, and Options = SimpleKd gives false.
		/// </summary>
		[OrderAttributes.OrderAttribute(4)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseEr")]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseEr")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public bool UseEr
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.Er) == RoadBedGeosynthetics.Option.Er;
			}
		}

		/// <summary>
		/// Er is returned whether or not UseEr is true; nothing in this getter checks the flag.
		/// </summary>
		[OrderAttributes.OrderAttribute(5)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nEr")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrEr")]
		public double Er
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.Er;
			}
		}

		/// <summary>
		/// LargeSandKd, AverageSandKd, MinorSandKd and OtherKd below each return the model's value
		/// with no conversion or range check.
		/// </summary>
		[OrderAttributes.OrderAttribute(6)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nLargeSandKd")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrLargeSandKd")]
		public double LargeSandKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.LargeSandKd;
			}
		}

		[DescriptionAttributes.LocalizedDescriptionAttribute("descrAverageSandKd")]
		[OrderAttributes.OrderAttribute(7)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nAverageSandKd")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double AverageSandKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.AverageSandKd;
			}
		}

		[DescriptionAttributes.LocalizedDescriptionAttribute("descrMinorSandKd")]
		[OrderAttributes.OrderAttribute(8)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nMinorSandKd")]
		public double MinorSandKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.MinorSandKd;
			}
		}

		[DescriptionAttributes.LocalizedDescriptionAttribute("descrOtherKd")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nOtherKd")]
		[OrderAttributes.OrderAttribute(9)]
		public double OtherKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.OtherKd;
			}
		}

		/// <summary>
		/// Same single-bit test as UseEr, applied to SimpleKd. The filter on SimpleKd refers to
		/// this property by the string "UseSimpleKd", so renaming it means updating that string.
		/// </summary>
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseSimpleKd")]
		[OrderAttributes.OrderAttribute(10)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseSimpleKd")]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseSimpleKd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKd) == RoadBedGeosynthetics.Option.SimpleKd;
			}
		}

		/// <summary>
		/// The filter attribute ties this value to the UseSimpleKd flag by name. The getter itself
		/// returns the stored number whatever the flag holds.
		/// </summary>
		[Attributes2.ResourceFilterAttribute("UseSimpleKd", "sBooleanTrue")]
		[OrderAttributes.OrderAttribute(11)]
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
		}

		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseAsphaltReinforce")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseAsphaltReinforce")]
		[OrderAttributes.OrderAttribute(12)]
		[System.ComponentModel.TypeConverter(typeof(ReinforceConverters.ReinforceConverter))]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bn.AsphaltReinforceMode UseAsphaltReinforce
		{
			// The AsphaltReinforce bit is tested first, so ComplexAsphaltReinforce only counts
			// when it is set. Options with only ComplexAsphaltReinforce gives None, only
			// AsphaltReinforce gives Simple, and both bits give Complex.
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
		}

		/// <summary>
		/// Hidden from the grid, but Ka and Knp name it by string in their filter attributes. It is
		/// true for both the Simple and Complex modes, because only the AsphaltReinforce bit is
		/// tested.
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
		/// Returns m_Geosynthetics.Ka as it is, adding no copy of its own. It carries the same
		/// CheckUseAsphaltReinforce filter as Knp.
		/// </summary>
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nKa")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[System.ComponentModel.TypeConverter(typeof(bw.DoubleArrayTypeConverter))]
		[Attributes2.ResourceFilterAttribute("CheckUseAsphaltReinforce", "sBooleanTrue")]
		[System.ComponentModel.Editor(typeof(global::Editors.Difference.NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrKa")]
		[OrderAttributes.OrderAttribute(13)]
		public double[] Ka
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.Ka;
			}
		}

		/// <summary>
		/// A single-bit test on SimpleKa; SimpleKa below names this property in its filter.
		/// </summary>
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseSimpleKa")]
		[OrderAttributes.OrderAttribute(14)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseSimpleKa")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		public bool UseSimpleKa
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKa) == RoadBedGeosynthetics.Option.SimpleKa;
			}
		}

		/// <summary>
		/// Returns the stored SimpleKa number regardless of UseSimpleKa or the reinforcement mode.
		/// </summary>
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[Attributes2.ResourceFilterAttribute("UseSimpleKa", "sBooleanTrue")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrSimpleKa")]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nSimpleKa")]
		[OrderAttributes.OrderAttribute(15)]
		public double SimpleKa
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.SimpleKa;
			}
		}

		/// <summary>
		/// Like Ka, this returns the model's array without copying and is filtered by name on
		/// CheckUseAsphaltReinforce.
		/// </summary>
		[System.ComponentModel.Editor(typeof(global::Editors.Difference.NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nKnp")]
		[OrderAttributes.OrderAttribute(16)]
		[System.ComponentModel.TypeConverter(typeof(bw.DoubleArrayTypeConverter))]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrKnp")]
		[Attributes2.ResourceFilterAttribute("CheckUseAsphaltReinforce", "sBooleanTrue")]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double[] Knp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.Knp;
			}
		}

		/// <summary>
		/// A single-bit test on SimpleKnp, named by the filter on SimpleKnp.
		/// </summary>
		[System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrUseSimpleKnp")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[OrderAttributes.OrderAttribute(17)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nUseSimpleKnp")]
		[System.ComponentModel.TypeConverter(typeof(Converters.BooleanYesNoConverter))]
		public bool UseSimpleKnp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (m_Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKnp) == RoadBedGeosynthetics.Option.SimpleKnp;
			}
		}

		/// <summary>
		/// Returns the stored number whether or not UseSimpleKnp is set.
		/// </summary>
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nSimpleKnp")]
		[Attributes2.ResourceFilterAttribute("UseSimpleKnp", "sBooleanTrue")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrSimpleKnp")]
		[OrderAttributes.OrderAttribute(18)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		public double SimpleKnp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.SimpleKnp;
			}
		}

		/// <summary>
		/// Has order value 15, the same as SimpleKa. The StringValue attribute repeats the property
		/// name as text.
		/// </summary>
		[Attributes.StringValueAttribute("FiltrationFactor")]
		[OrderAttributes.OrderAttribute(15)]
		[CategoryAttributes.LocalizedCategoryAttribute("nGeneral")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[DisplayNameAttributes.LocalizedDisplayNameAttribute("nFiltrationFactor")]
		[DescriptionAttributes.LocalizedDescriptionAttribute("descrFiltrationFactor")]
		public double FiltrationFactor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return m_Geosynthetics.FiltrationFactor;
			}
		}

		/// <summary>
		/// The wrapped material, set once in the constructor. No member of this class reassigns it.
		/// </summary>
		private RoadBedGeosynthetics m_Geosynthetics;
	}
}
