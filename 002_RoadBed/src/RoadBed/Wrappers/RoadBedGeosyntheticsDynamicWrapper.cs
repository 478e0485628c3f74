/*
 * Wraps a RoadBedGeosynthetics material so that its settings can be edited as plain properties in
 * a property grid. Most setters write straight through to the wrapped material and add a key to
 * its UserChanges. The matching ShouldSerialize methods ask the base IsChanged with that same key.
 * Several bool and enum properties are views onto bit flags in the material's Options. Ka, Knp and
 * UseTensar instead return fields that only UpdateCachedValues fills, from the layer results and
 * the general calculation options, so those values are as fresh as the last call to it.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Attributes;
using Attributes2;
using CategoryAttributes;
using Converters;
using Converters.Geosynthetic;
using Converters.Reinforce;
using DescriptionAttributes;
using DisplayNameAttributes;
using Documents;
using LayerSolver;
using OrderAttributes;
using ReinforceConverters;
using bn;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Wrappers
{
	/// <summary>
	/// This is wrapper for RoadBedGeosynthetics material implementing additional properties.
	/// </summary>
	[Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
	internal sealed class RoadBedGeosyntheticsDynamicWrapper : MaterialDynamicWrapper
	{
		/// <summary>
		/// Contains cached value of the Ka coefficient.
		/// </summary>
		private double m_CachedKa;

		/// <summary>
		/// Contains cached value of the Knp coefficient.
		/// </summary>
		private double m_CachedKnp;

		/// <summary>
		/// Contains cached value of Tensar use option.
		/// </summary>
		private bool m_CachedUseTensar;

		/// <summary>
		/// Contains value indicating whether to show filtration factor in material's parameters.
		/// </summary>
		private bool m_ShowfiltrationFactor;

		/// <summary>
		/// Sets values of internal members.
		/// </summary>
		/// <param name="solution">Solution.</param>
		/// <param name="geosynthetics">Material being wrapped.</param>
		/// <param name="showFiltrationFactor">Value indicating whether to show filtration factor in material's parameters.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoadBedGeosyntheticsDynamicWrapper(
			CalculationDocument solution,
			RoadBedGeosynthetics geosynthetics,
			bool showFiltrationFactor)
			: base(solution, geosynthetics)
		{
			// Start all cached values at zero or false, so that Ka, Knp and UseTensar read as 0.0
			// and false until UpdateCachedValues is first called.
			m_CachedKa = 0.0;
			m_CachedKnp = 0.0;
			m_CachedUseTensar = false;
			m_ShowfiltrationFactor = false;
			m_ShowfiltrationFactor = showFiltrationFactor;
		}

		/// <summary>
		/// Updates cached values.
		/// </summary>
		/// <param name="result">Calculation result.</param>
		/// <param name="layer">Construction layer parameters the material.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
		{
			GeneralCalculation generalCalculation;
			CalculationOptions options;

			// TryGetValue writes straight into the field through its out parameter, so on a miss
			// the field is reset to 0.0 explicitly; a missing Ka in the layer therefore shows as
			// 0.0 rather than a value from an earlier layer.
			if (!layer.TryGetValue(MaterialParameters.Ka, out m_CachedKa))
				m_CachedKa = 0.0;

			if (!layer.TryGetValue(MaterialParameters.Knp, out m_CachedKnp))
				m_CachedKnp = 0.0;

			// Reset before the lookup so that a missing general calculation or missing
			// CalculationOptions leaves UseTensar false instead of keeping the previous result.
			m_CachedUseTensar = false;
			generalCalculation = PavementUtilities.GetGeneralCalculation(Solution);

			// Both the general calculation and its CalculationOptions entry must exist; only then
			// is the UseTensar bit tested. For example, options holding UseTensar together with
			// other flags still give true, because the mask keeps just that bit.
			if (generalCalculation != null)
				if (generalCalculation.TryGetValue(GeneralParameter.CalculationOptions, out options))
					m_CachedUseTensar = (options & CalculationOptions.UseTensar) == CalculationOptions.UseTensar;
		}

		/// <summary>
		/// Hidden from the grid; the "as" cast yields null when Material is another type. Every
		/// wrapper property below dereferences this, so the wrapped material must be a
		/// RoadBedGeosynthetics.
		/// </summary>
		[Browsable(false)]
		public RoadBedGeosynthetics Geosynthetics
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Material as RoadBedGeosynthetics; }
		}

		#region Wrapper properties
		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrGeosyntheticType")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nGeosyntheticType")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(GeosyntheticTypeConverter))]
		[Order(3)]
		[StringValue("GeosyntheticType")]
		public GeosyntheticType GeosyntheticType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.GeosyntheticType; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The key recorded here must equal the one ShouldSerializeGeosyntheticType checks;
				// otherwise the grid will not treat the value as user-changed.
				Geosynthetics.GeosyntheticType = value;
				Geosynthetics.UserChanges.Add("GeosyntheticType");
			}
		}

		/// <summary>
		/// The property grid finds ShouldSerialize plus the property name by reflection; it reports
		/// whether the value differs from the default according to the UserChanges keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeGeosyntheticType() { return IsChanged("GeosyntheticType"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrUseEr")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nUseEr")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Order(4)]
		[StringValue("UseEr")]
		public bool UseEr
		{
			// True only when the CalculateForInitialModulus bit is set; all other option bits are
			// ignored by the mask.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (Geosynthetics.Options & RoadBedGeosynthetics.Option.CalculateForInitialModulus) == RoadBedGeosynthetics.Option.CalculateForInitialModulus; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Sets or clears just the CalculateForInitialModulus bit and keeps every other
				// flag. For example, with value false and Options holding that bit plus
				// SimpleKdRHD, only SimpleKdRHD remains.
				Geosynthetics.Options = value
					? Geosynthetics.Options | RoadBedGeosynthetics.Option.CalculateForInitialModulus
					: Geosynthetics.Options & ~RoadBedGeosynthetics.Option.CalculateForInitialModulus;

				Geosynthetics.UserChanges.Add("UseEr");
			}
		}

		/// <summary>
		/// Hidden from the grid and read-only; it returns the flag cached by the last
		/// UpdateCachedValues. TensarMark is filtered on this property, so it changes only after
		/// the cache is refreshed.
		/// </summary>
		[Browsable(false)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseTensar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_CachedUseTensar; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeTensarMark() { return IsChanged("TensarMark"); }

		[LocalizedDescription("descrTensarMark")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nTensarMark")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(ReinforceTypeConverter))]
		[Order(12)]
		[ResourceFilter("UseTensar", "sBooleanTrue")]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public TensarMarkType TensarMark
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				TensarMarkType result;

				// The marks are tested in a fixed order, Tensarmark11 first, then 21, then 31. If
				// several mark bits were somehow set at once, the first match wins; for example,
				// 21 and 31 together read as Mark21.
				if ((Geosynthetics.Options & RoadBedGeosynthetics.Option.Tensarmark11) == RoadBedGeosynthetics.Option.Tensarmark11)
				{
					result = TensarMarkType.Mark11;
				}
				else if ((Geosynthetics.Options & RoadBedGeosynthetics.Option.Tensarmark21) == RoadBedGeosynthetics.Option.Tensarmark21)
				{
					result = TensarMarkType.Mark21;
				}
				else if ((Geosynthetics.Options & RoadBedGeosynthetics.Option.Tensarmark31) == RoadBedGeosynthetics.Option.Tensarmark31)
				{
					result = TensarMarkType.Mark31;
				}
				else
				{
					result = TensarMarkType.None;
				}

				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Each case leaves at most one mark bit set, clearing the other two so that the
				// getter's order never has to break a tie. A value outside the four cases leaves
				// Options untouched.
				switch (value)
				{
					case TensarMarkType.None:
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark11;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark21;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark31;
						break;

					case TensarMarkType.Mark11:
						Geosynthetics.Options = Geosynthetics.Options | RoadBedGeosynthetics.Option.Tensarmark11;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark21;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark31;
						break;

					case TensarMarkType.Mark21:
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark11;
						Geosynthetics.Options = Geosynthetics.Options | RoadBedGeosynthetics.Option.Tensarmark21;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark31;
						break;

					case TensarMarkType.Mark31:
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark11;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.Tensarmark21;
						Geosynthetics.Options = Geosynthetics.Options | RoadBedGeosynthetics.Option.Tensarmark31;
						break;
				}

				// The change is recorded after the switch, whichever branch ran.
				Geosynthetics.UserChanges.Add("TensarMark");
			}
		}

		/// <summary>
		/// Paired with the UseEr property above, through the same UserChanges key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeUseEr() { return IsChanged("UseEr"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrEr")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nEr")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(5)]
		[ResourceFilter("UseEr", "sBooleanTrue")]
		[StringValue("Er")]
		public double Er
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.Er; }

			// Er is shown only through a ResourceFilter on UseEr; the grid re-reads it because
			// UseEr carries RefreshProperties.All.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Geosynthetics.Er = value;
				Geosynthetics.UserChanges.Add("Er");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEr() { return IsChanged("Er"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrLargeSandKd")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nLargeSandKd")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(6)]
		[StringValue("LargeSandKd")]
		public double LargeSandKd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.LargeSandKd; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// LargeSandKd, AverageSandKd, MinorSandKd and OtherKd all follow the same pattern:
				// store the value on the material, then record a key named after the property.
				Geosynthetics.LargeSandKd = value;
				Geosynthetics.UserChanges.Add("LargeSandKd");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeLargeSandKd() { return IsChanged("LargeSandKd"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrAverageSandKd")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nAverageSandKd")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(7)]
		[StringValue("AverageSandKd")]
		public double AverageSandKd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.AverageSandKd; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Geosynthetics.AverageSandKd = value;
				Geosynthetics.UserChanges.Add("AverageSandKd");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeAverageSandKd() { return IsChanged("AverageSandKd"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrMinorSandKd")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nMinorSandKd")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(8)]
		[StringValue("MinorSandKd")]
		public double MinorSandKd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.MinorSandKd; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Geosynthetics.MinorSandKd = value;
				Geosynthetics.UserChanges.Add("MinorSandKd");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeMinorSandKd() { return IsChanged("MinorSandKd"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrOtherKd")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nOtherKd")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(9)]
		[StringValue("OtherKd")]
		public double OtherKd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.OtherKd; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Geosynthetics.OtherKd = value;
				Geosynthetics.UserChanges.Add("OtherKd");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeOtherKd() { return IsChanged("OtherKd"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrUseSimpleKd")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nUseSimpleKd")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Order(10)]
		[StringValue("UseSimpleKd")]
		public bool UseSimpleKd
		{
			// True only when the SimpleKdRHD bit is set in Options.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (Geosynthetics.Options & RoadBedGeosynthetics.Option.SimpleKdRHD) == RoadBedGeosynthetics.Option.SimpleKdRHD; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Toggles only the SimpleKdRHD bit. SimpleKd below is filtered on this property,
				// so switching it with RefreshProperties.All makes the grid requery SimpleKd.
				Geosynthetics.Options = value
					? Geosynthetics.Options | RoadBedGeosynthetics.Option.SimpleKdRHD
					: Geosynthetics.Options & ~RoadBedGeosynthetics.Option.SimpleKdRHD;

				Geosynthetics.UserChanges.Add("UseSimpleKd");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeUseSimpleKd() { return IsChanged("UseSimpleKd"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrSimpleKd")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nSimpleKd")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(11)]
		[ResourceFilter("UseSimpleKd", "sBooleanTrue")]
		[StringValue("SimpleKd")]
		public double SimpleKd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.SimpleKd; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Geosynthetics.SimpleKd = value;
				Geosynthetics.UserChanges.Add("SimpleKd");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeSimpleKd() { return IsChanged("SimpleKd"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrUseAsphaltReinforce")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nUseAsphaltReinforce")]
		[RefreshProperties(RefreshProperties.All)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		[TypeConverter(typeof(ReinforceConverter))]
		[Order(12)]
		public AsphaltReinforceMode UseAsphaltReinforce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				AsphaltReinforceMode result;

				// Two flags map to three modes. With CalcEquivalentRelease clear the result is
				// Variant0, even if WithSeparator is set. With it set, WithSeparator chooses
				// Variant2 over Variant1.
				if ((Geosynthetics.Options & RoadBedGeosynthetics.Option.CalcEquivalentRelease) == RoadBedGeosynthetics.Option.CalcEquivalentRelease)
				{
					if ((Geosynthetics.Options & RoadBedGeosynthetics.Option.WithSeparator) == RoadBedGeosynthetics.Option.WithSeparator)
						result = AsphaltReinforceMode.AsphaltReinforceVariant2;
					else
						result = AsphaltReinforceMode.AsphaltReinforceVariant1;
				}
				else
					result = AsphaltReinforceMode.AsphaltReinforceVariant0;

				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Variant0 clears both flags; Variant1 sets CalcEquivalentRelease and clears
				// WithSeparator; Variant2 sets both. Any other value leaves Options unchanged.
				switch (value)
				{
					case AsphaltReinforceMode.AsphaltReinforceVariant0:
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.CalcEquivalentRelease;
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.WithSeparator;
						break;

					case AsphaltReinforceMode.AsphaltReinforceVariant1:
						Geosynthetics.Options = Geosynthetics.Options & ~RoadBedGeosynthetics.Option.WithSeparator;
						Geosynthetics.Options = Geosynthetics.Options | RoadBedGeosynthetics.Option.CalcEquivalentRelease;
						break;

					case AsphaltReinforceMode.AsphaltReinforceVariant2:
						Geosynthetics.Options = Geosynthetics.Options | RoadBedGeosynthetics.Option.CalcEquivalentRelease;
						Geosynthetics.Options = Geosynthetics.Options | RoadBedGeosynthetics.Option.WithSeparator;
						break;
				}
			}
		}

		/// <summary>
		/// Hidden helper that is true for Variant1 and Variant2, that is, whenever
		/// CalcEquivalentRelease is set. Ka and Knp are filtered on it.
		/// </summary>
		[Browsable(false)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool CheckUseAsphaltReinforce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result;

				if ((Geosynthetics.Options & RoadBedGeosynthetics.Option.CalcEquivalentRelease) == RoadBedGeosynthetics.Option.CalcEquivalentRelease)
					result = true;
				else
					result = false;

				return result;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeUseAsphaltReinforce() { return IsChanged("UseAsphaltReinforce"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrKa")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nKa")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(13)]
		[ResourceFilter("CheckUseAsphaltReinforce", "sBooleanTrue")]
		[StringValue("Ka")]
		public double Ka
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the value cached from the layer, not the material's SimpleKa. Reading
				// right after a set therefore gives the old cached value until UpdateCachedValues
				// runs again.
				return m_CachedKa;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// AsphaltNAFlag is set before SimpleKa is stored, and nothing in this wrapper
				// clears it again. Once Ka has been entered, the flag stays on the material.
				Geosynthetics.Options |= RoadBedGeosynthetics.Option.AsphaltNAFlag;
				Geosynthetics.SimpleKa = value;
				Geosynthetics.UserChanges.Add("Ka");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeKa() { return IsChanged("Ka"); }

		//-----------------------------------------------------------------------------
		[LocalizedDescription("descrKnp")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nKnp")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(14)]
		[ResourceFilter("CheckUseAsphaltReinforce", "sBooleanTrue")]
		[StringValue("Knp")]
		public double Knp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Like Ka, this returns the layer value from the last UpdateCachedValues call, or
				// 0.0 when the layer had none.
				return m_CachedKnp;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Sets NeedAsphaltNP before storing SimpleKnp. As with Ka, the setter writes to a
				// different member than the getter reads.
				Geosynthetics.Options |= RoadBedGeosynthetics.Option.NeedAsphaltNP;
				Geosynthetics.SimpleKnp = value;
				Geosynthetics.UserChanges.Add("Knp");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeKnp() { return IsChanged("Knp"); }

		/// <summary>
		/// Gets a value indicating whether to show filtration factor in material's parameters.
		/// </summary>
		[Browsable(false)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool ShowFiltrationFactor
		{
			// Fixed by the constructor argument and hidden from the grid. FiltrationFactor is
			// filtered on it.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return m_ShowfiltrationFactor;
			}
		}

		[LocalizedDescription("descrFiltrationFactor")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nFiltrationFactor")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(15)]
		[ResourceFilter("ShowFiltrationFactor", "sBooleanTrue")]
		[StringValue("FiltrationFactor")]
		public double FiltrationFactor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Geosynthetics.FiltrationFactor; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Geosynthetics.FiltrationFactor = value;
				// The change key is "FactorFiltration", not the property name.
				// ShouldSerializeFiltrationFactor checks that same string, so the two must stay
				// matched.
				Geosynthetics.UserChanges.Add("FactorFiltration");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeFiltrationFactor() { return IsChanged("FactorFiltration"); }

		#endregion Wrapper properties
	}
}
