/*
 * Presents a linked ground layer of a road bed as a property-grid object. Calculated values are
 * cached and shown: W, the four E moduli, Cn, Phi and their static forms. Their setters do not
 * touch the cache; they write an override onto the underlying RoadBedLinkedGround, raise the
 * matching Custom option bit, and record a change key in the material's UserChanges. Modifier
 * state (undisturbed, worked, stabilized, full stabilization) lives only in the ground's Options
 * bits. The Visible* properties combine those bits with the two constructor switches, and
 * ResourceFilter attributes name them to show or hide property groups. UpdateCachedValues must run
 * after a calculation, or the calculated getters return 0.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using Documents;
using bt;
using StabilizedLayerEditors;
using ModeConverters;
using Converters;
using Attributes;
using Converters.TwoDecimals;
using Converters.FiveDecimals;
using Attributes2;
using GroundTypeConverters;
using OrderAttributes;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;
using Localization;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Construction;
using RoadBed.FoundationClasses;

namespace RoadBed.Wrappers
{
	/// <summary>
	/// Wraps a RoadBedLinkedGround held by the base class as Material. Calculated values come from
	/// caches, while stabilized and fortified parameters are read straight from the ground.
	/// </summary>
	[global::System.Reflection.Obfuscation(ApplyToMembers=true, Exclude=true, StripAfterObfuscation=false)]
	internal sealed class RoadBedLinkedGroundDynamicWrapper : MaterialDynamicWrapper
	{
		/// <summary>
		/// The cached fields hold the last calculated values. Getters return them, but setters
		/// write elsewhere, so an edited value only appears after UpdateCachedValues refreshes the
		/// cache.
		/// </summary>
		private double m_CachedEbend;

		private double m_CachedEdispl;

		private double m_CachedEdeflect;

		private double m_CachedEstatic;

		private double m_CachedW;

		private double m_CachedCn;

		private double m_CachedCnStatic;

		private double m_CachedPhi;

		private double m_CachedPhiStatic;

		/// <summary>
		/// Comes from the calculation result rather than the parameter layer. It is used only to
		/// seed StabilizedE when the modifier switches to stabilized.
		/// </summary>
		private double m_CachedWeakEMin;

		/// <summary>
		/// Fixed at construction. It gates every stabilized and worked property through the
		/// Visible* checks.
		/// </summary>
		private bool m_AllowStabilizedAndWorkingLayer;

		/// <summary>
		/// Fixed at construction. When false, the FullStabilized option is never shown and
		/// VisibleFortifiedH falls back to the worked-only rule.
		/// </summary>
		private bool m_AllowFullStabilized;

		/// <summary>
		/// All caches start at 0.0, so calculated properties read as zero until UpdateCachedValues
		/// is called with a result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoadBedLinkedGroundDynamicWrapper(CalculationDocument solution, RoadBedLinkedGround ground, bool allowStabilizedAndWorkingLayer, bool allowFullStabilized)
			: base(solution, ground)
		{
			m_CachedEbend = 0.0;
			m_CachedEdispl = 0.0;
			m_CachedEdeflect = 0.0;
			m_CachedEstatic = 0.0;
			m_CachedW = 0.0;
			m_CachedCn = 0.0;
			m_CachedCnStatic = 0.0;
			m_CachedPhi = 0.0;
			m_CachedPhiStatic = 0.0;
			m_CachedWeakEMin = 0.0;
			m_AllowStabilizedAndWorkingLayer = allowStabilizedAndWorkingLayer;
			m_AllowFullStabilized = allowFullStabilized;
		}

		/// <summary>
		/// Copies nine values from the parameter layer by integer key into the caches, then reads
		/// the weak E minimum from the result. When ResourceLookup.ltx(5244) is true the whole
		/// refresh is skipped, and the previous caches stay in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
		{
			if (!ResourceLookup.ltx(5244))
			{
				// Each lookup is followed by an explicit reset, so a missing key always leaves 0.0
				// whatever TryGetValue wrote to the out field. For example, if the layer lacks key
				// 1, Ebend shows 0.
				bool flag = layer.TryGetValue(1, out m_CachedEbend);
				if (!flag)
				{
					m_CachedEbend = 0.0;
				}
				flag = layer.TryGetValue(2, out m_CachedEdispl);
				if (!flag)
				{
					m_CachedEdispl = 0.0;
				}
				flag = layer.TryGetValue(0, out m_CachedEdeflect);
				if (!flag)
				{
					m_CachedEdeflect = 0.0;
				}
				flag = layer.TryGetValue(3, out m_CachedEstatic);
				if (!flag)
				{
					m_CachedEstatic = 0.0;
				}
				flag = layer.TryGetValue(9, out m_CachedW);
				if (!flag)
				{
					m_CachedW = 0.0;
				}
				flag = layer.TryGetValue(5, out m_CachedPhi);
				if (!flag)
				{
					m_CachedPhi = 0.0;
				}
				flag = layer.TryGetValue(7, out m_CachedPhiStatic);
				if (!flag)
				{
					m_CachedPhiStatic = 0.0;
				}
				flag = layer.TryGetValue(6, out m_CachedCn);
				if (!flag)
				{
					m_CachedCn = 0.0;
				}
				flag = layer.TryGetValue(8, out m_CachedCnStatic);
				if (!flag)
				{
					m_CachedCnStatic = 0.0;
				}
				// The result is cast to CalculationData. When the value is absent, the default 0.0
				// is used, and stabilizing would then seed StabilizedE with 0.
				m_CachedWeakEMin = ((CalculationData)result).GetValue<double>(ResourceLookup.lty(884502), 0.0);
			}
		}

		/// <summary>
		/// Uses an "as" cast, so it is null when Material is not a RoadBedLinkedGround. Every
		/// property below dereferences it directly.
		/// </summary>
		[Browsable(false)]
		public RoadBedLinkedGround LinkedGround
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				RoadBedLinkedGround result = base.Material as RoadBedLinkedGround;
				return result;
			}
		}

		/// <summary>
		/// A straight pass-through to the ground. Setting it records a change key, which
		/// ShouldSerializeGroundType later checks through IsChanged.
		/// </summary>
		[Order(3)]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrGroundTypeDynamic")]
		[TypeConverter(typeof(LinkedGroundTypeConverter))]
		[LocalizedDisplayName("nGroundType")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("LinkedGroundType")]
		public LinkedGroundType GroundType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				LinkedGroundType groundType = LinkedGround.GroundType;
				return groundType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.GroundType = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(884526));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeGroundType()
		{
			bool flag = IsChanged(ResourceLookup.lty(884562));
			return flag;
		}

		[Order(4)]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrGammaDynamic")]
		[StringValue("Gamma")]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedDisplayName("nGamma")]
		public double Gamma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double gamma = LinkedGround.Gamma;
				return gamma;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Gamma = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(884598));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeGamma()
		{
			bool flag = IsChanged(ResourceLookup.lty(884612));
			return flag;
		}

		/// <summary>
		/// Shows the cached calculated W. Setting it marks the ground with CustomW and stores the
		/// value in SimpleWtab. This wrapper never clears the flag.
		/// </summary>
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrWDynamic")]
		[LocalizedDisplayName("nW")]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[Order(2)]
		[StringValue("W")]
		[RefreshProperties(RefreshProperties.All)]
		public double W
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double w = m_CachedW;
				return w;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomW;
				LinkedGround.SimpleWtab = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(884626));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeW()
		{
			bool flag = IsChanged(ResourceLookup.lty(884632));
			return flag;
		}

		/// <summary>
		/// Only reports the constructor switch. GroundModifier's ResourceFilter attribute refers to
		/// it by its name string.
		/// </summary>
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		[Browsable(false)]
		public bool AllowStabilizedAndWorkingLayer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool allowStabilizedAndWorkingLayer = m_AllowStabilizedAndWorkingLayer;
				return allowStabilizedAndWorkingLayer;
			}
		}

		[Browsable(false)]
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		public bool VisibleStabilizedLayerParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True only when stabilized and worked layers are allowed and the current modifier
				// is stabilized. It gates the StabilizedE, Cn, Phi, CnSt and PhiSt properties.
				bool flag = AllowStabilizedAndWorkingLayer && GroundModifier == GroundModifierKind.LinkedGroundStabilized;
				return flag;
			}
		}

		[Browsable(false)]
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		public bool VisibleMainCnAndPhi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag;
				// Main Cn and Phi are hidden in one case only: the layers are allowed, the
				// modifier is stabilized, and the FullStabilized bit is set. If the layers are not
				// allowed, the result is true whatever bits the ground carries.
				if (AllowStabilizedAndWorkingLayer)
				{
					flag = GroundModifier != GroundModifierKind.LinkedGroundStabilized || (LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) != RoadBedLinkedGround.Option.FullStabilized;
				}
				else
				{
					flag = true;
				}
				return flag;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeGroundModifier()
		{
			bool flag = IsChanged(ResourceLookup.lty(884638));
			return flag;
		}

		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory("nStabilized")]
		[LocalizedDisplayName("nGroundModifier")]
		[TypeConverter(typeof(ModeConverter))]
		[ResourceFilter("AllowStabilizedAndWorkingLayer", "sBooleanTrue")]
		[LocalizedDescription("descrnGroundModifier")]
		[Order(3)]
		[StringValue("Fortified")]
		public GroundModifierKind GroundModifier
		{
			// Stabilized is tested before Worked. If both bits were set, the ground reports as
			// stabilized; with neither set it reports as undisturbed.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				GroundModifierKind result;
				if ((LinkedGround.Options & RoadBedLinkedGround.Option.Stabilized) == RoadBedLinkedGround.Option.Stabilized)
				{
					result = GroundModifierKind.LinkedGroundStabilized;
				}
				else if ((LinkedGround.Options & RoadBedLinkedGround.Option.Worked) == RoadBedLinkedGround.Option.Worked)
				{
					result = GroundModifierKind.LinkedGroundWorked;
				}
				else
				{
					result = GroundModifierKind.Undisturbed;
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Acts only when ResourceLookup.ltx(5248) is true and the value differs from the
				// current mode. Re-selecting the same mode therefore neither reseeds values nor
				// records a change.
				if (ResourceLookup.ltx(5248) && value != GroundModifier)
				{
					// Both mode bits are cleared first, so at most one is set afterwards. Other
					// bits, including FullStabilized, are left as they were.
					LinkedGround.Options &= ~RoadBedLinkedGround.Option.Stabilized;
					LinkedGround.Options &= ~RoadBedLinkedGround.Option.Worked;
					switch (value)
					{
					case GroundModifierKind.Undisturbed:
						break;
					case GroundModifierKind.LinkedGroundWorked:
						LinkedGround.Options |= RoadBedLinkedGround.Option.Worked;
						break;
					// On switching to stabilized, each stabilized parameter is seeded from the
					// cached calculated values unless its change key is already in UserChanges.
					// For example, a StabilizedCn typed earlier is kept while StabilizedE takes
					// m_CachedWeakEMin. Switching away leaves these values on the ground.
					case GroundModifierKind.LinkedGroundStabilized:
						LinkedGround.Options |= RoadBedLinkedGround.Option.Stabilized;
						if (!base.Material.UserChanges.Contains(ResourceLookup.lty(884660)))
						{
							LinkedGround.StabilizedE = m_CachedWeakEMin;
						}
						if (!base.Material.UserChanges.Contains(ResourceLookup.lty(884686)))
						{
							LinkedGround.StabilizedCn = m_CachedCn;
						}
						if (!base.Material.UserChanges.Contains(ResourceLookup.lty(884714)))
						{
							LinkedGround.StabilizedCnSt = m_CachedCnStatic;
						}
						if (!base.Material.UserChanges.Contains(ResourceLookup.lty(884746)))
						{
							LinkedGround.StabilizedPhi = m_CachedPhi;
						}
						if (!base.Material.UserChanges.Contains(ResourceLookup.lty(884776)))
						{
							LinkedGround.StabilizedPhiSt = m_CachedPhiStatic;
						}
						break;
					// An unlisted enum value throws after both mode bits have already been
					// cleared, and no change key is recorded.
					default:
						throw new NotSupportedException();
					}
					base.Material.UserChanges.Add(ResourceLookup.lty(884810));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeStabilizedE()
		{
			bool flag = IsChanged(ResourceLookup.lty(884832));
			return flag;
		}

		/// <summary>
		/// Shown only when VisibleStabilizedLayerParams is true. Unlike the calculated values, it
		/// reads the ground directly, so an edit shows at once.
		/// </summary>
		[LocalizedDisplayName("nE")]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[LocalizedCategory("nStabilized")]
		[LocalizedDescription("descrnEStabilized")]
		[StringValue("StabilizedE")]
		[ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
		[Order(4)]
		[RefreshProperties(RefreshProperties.All)]
		public double StabilizedE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double e = LinkedGround.StabilizedE;
				return e;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The recorded key is among those GroundModifier's setter checks in UserChanges
				// before seeding stabilized values.
				LinkedGround.StabilizedE = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(884858));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeStabilizedCn()
		{
			bool flag = IsChanged(ResourceLookup.lty(884884));
			return flag;
		}

		/// <summary>
		/// Same pattern as StabilizedE. It is seeded from the cached dynamic Cn when stabilization
		/// is switched on.
		/// </summary>
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[Order(5)]
		[ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
		[StringValue("StabilizedCn")]
		[LocalizedDescription("descrnCnStabilized")]
		[LocalizedDisplayName("nCnValue")]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory("nStabilized")]
		public double StabilizedCn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double cn = LinkedGround.StabilizedCn;
				return cn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.StabilizedCn = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(884912));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeStabilizedPhi()
		{
			bool flag = IsChanged(ResourceLookup.lty(884940));
			return flag;
		}

		/// <summary>
		/// Seeded from the cached dynamic Phi on switching to stabilized, unless already changed by
		/// the user.
		/// </summary>
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
		[LocalizedDisplayName("nPhiValue")]
		[StringValue("StabilizedPhi")]
		[LocalizedDescription("descrnPhiStabilized")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(6)]
		[LocalizedCategory("nStabilized")]
		public double StabilizedPhi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double phi = LinkedGround.StabilizedPhi;
				return phi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.StabilizedPhi = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(884970));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeStabilizedCnSt()
		{
			bool flag = IsChanged(ResourceLookup.lty(885000));
			return flag;
		}

		/// <summary>
		/// Static counterpart, seeded from the cached static Cn.
		/// </summary>
		[LocalizedDescription("descrnCnStabilized")]
		[StringValue("StabilizedCnSt")]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
		[LocalizedDisplayName("nCnStatic")]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory("nStabilized")]
		[Order(7)]
		public double StabilizedCnSt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double cnSt = LinkedGround.StabilizedCnSt;
				return cnSt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.StabilizedCnSt = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885032));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeStabilizedPhiSt()
		{
			bool flag = IsChanged(ResourceLookup.lty(885064));
			return flag;
		}

		/// <summary>
		/// Static counterpart, seeded from the cached static Phi.
		/// </summary>
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[LocalizedCategory("nStabilized")]
		[LocalizedDescription("descrnPhiStabilized")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(8)]
		[ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
		[LocalizedDisplayName("nPhiStatic")]
		[StringValue("StabilizedPhiSt")]
		public double StabilizedPhiSt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double phiSt = LinkedGround.StabilizedPhiSt;
				return phiSt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.StabilizedPhiSt = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885098));
			}
		}

		/// <summary>
		/// True only when the layers are allowed and the current modifier is worked. It gates
		/// FortifiedE and, when full stabilization is not allowed, FortifiedH.
		/// </summary>
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		[Browsable(false)]
		public bool VisibleWorkingLayerParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag = AllowStabilizedAndWorkingLayer && GroundModifier == GroundModifierKind.LinkedGroundWorked;
				return flag;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeFortifiedE()
		{
			bool flag = IsChanged(ResourceLookup.lty(885132));
			return flag;
		}

		/// <summary>
		/// Shown only for a worked layer. It reads and writes the ground directly.
		/// </summary>
		[ResourceFilter("VisibleWorkingLayerParams", "sBooleanTrue")]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[LocalizedDescription("descrnFortifiedE")]
		[Order(10)]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedCategory("nStabilized")]
		[StringValue("FortifiedE")]
		[LocalizedDisplayName("nFortifiedE")]
		public double FortifiedE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double fortifiedE = LinkedGround.FortifiedE;
				return fortifiedE;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.FortifiedE = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885156));
			}
		}

		/// <summary>
		/// When full stabilization is allowed, the thickness is shown for a worked layer or a
		/// stabilized layer that is not fully stabilized. For example, a stabilized layer with
		/// FullStabilized set hides it. Otherwise the rule is the same as
		/// VisibleWorkingLayerParams.
		/// </summary>
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		[Browsable(false)]
		public bool VisibleFortifiedH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag;
				if (m_AllowFullStabilized)
				{
					flag = AllowStabilizedAndWorkingLayer && (GroundModifier == GroundModifierKind.LinkedGroundWorked || (GroundModifier == GroundModifierKind.LinkedGroundStabilized && (LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) != RoadBedLinkedGround.Option.FullStabilized));
				}
				else
				{
					flag = VisibleWorkingLayerParams;
				}
				return flag;
			}
		}

		/// <summary>
		/// False unless full stabilization is allowed; then it follows
		/// VisibleStabilizedLayerParams.
		/// </summary>
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		[Browsable(false)]
		public bool VisibleFullStabilized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result;
				if (m_AllowFullStabilized)
				{
					result = VisibleStabilizedLayerParams;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeFullStabilized()
		{
			bool flag = IsChanged(ResourceLookup.lty(885180));
			return flag;
		}

		[LocalizedDescription("descrnFullStabilized")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[LocalizedDisplayName("nFullStabilized")]
		[StringValue("FullStabilized")]
		[ResourceFilter("VisibleFullStabilized", "sBooleanTrue")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(11)]
		[LocalizedCategory("nStabilized")]
		public bool FullStabilized
		{
			// Clearing before setting makes the bit match the value exactly. A change key is
			// recorded even when the value is unchanged. RefreshProperties.All makes the grid
			// re-evaluate VisibleMainCnAndPhi and VisibleFortifiedH after an edit.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = (LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) == RoadBedLinkedGround.Option.FullStabilized;
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options &= ~RoadBedLinkedGround.Option.FullStabilized;
				if (value)
				{
					LinkedGround.Options |= RoadBedLinkedGround.Option.FullStabilized;
				}
				base.Material.UserChanges.Add(ResourceLookup.lty(885212));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeFortifiedH()
		{
			bool flag = IsChanged(ResourceLookup.lty(885244));
			return flag;
		}

		/// <summary>
		/// Visibility follows VisibleFortifiedH, so the thickness disappears for a fully stabilized
		/// layer.
		/// </summary>
		[LocalizedCategory("nStabilized")]
		[LocalizedDescription("descrnFortifiedH")]
		[LocalizedDisplayName("nFortifiedH")]
		[StringValue("FortifiedH")]
		[ResourceFilter("VisibleFortifiedH", "sBooleanTrue")]
		[Order(12)]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[RefreshProperties(RefreshProperties.All)]
		public double FortifiedH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double fortifiedH = LinkedGround.FortifiedH;
				return fortifiedH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.FortifiedH = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885268));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeFortifiedReason()
		{
			bool flag = IsChanged(ResourceLookup.lty(885292));
			return flag;
		}

		/// <summary>
		/// True for any modifier other than undisturbed, but only when the layers are allowed.
		/// </summary>
		[global::System.Reflection.Obfuscation(ApplyToMembers=false, Exclude=true, StripAfterObfuscation=false)]
		[Browsable(false)]
		public bool VisibleFortifiedReason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag;
				if (AllowStabilizedAndWorkingLayer)
				{
					flag = GroundModifier != GroundModifierKind.Undisturbed;
				}
				else
				{
					flag = false;
				}
				return flag;
			}
		}

		/// <summary>
		/// Edited through StabilizedLayerEditor. It is stored on the ground as given.
		/// </summary>
		[ResourceFilter("VisibleFortifiedReason", "sBooleanTrue")]
		[LocalizedCategory("nStabilized")]
		[Editor(typeof(StabilizedLayerEditor), typeof(UITypeEditor))]
		[LocalizedDescription("descrnFortifiedReason")]
		[StringValue("FortifiedReason")]
		[LocalizedDisplayName("nFortifiedReason")]
		[Order(9)]
		[RefreshProperties(RefreshProperties.All)]
		public string FortifiedReason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string fortifiedReason = LinkedGround.FortifiedReason;
				return fortifiedReason;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.FortifiedReason = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885326));
			}
		}

		/// <summary>
		/// Shows the cached calculated modulus. Setting it raises CustomEbend and writes
		/// SimpleEbend; the displayed value stays the old cache until the next refresh.
		/// </summary>
		[LocalizedDescription("descrEbendDynamic")]
		[Order(1)]
		[StringValue("EBend")]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nBend")]
		public double Ebend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double ebend = m_CachedEbend;
				return ebend;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomEbend;
				LinkedGround.SimpleEbend = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885360));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEbend()
		{
			bool flag = IsChanged(ResourceLookup.lty(885374));
			return flag;
		}

		/// <summary>
		/// The override goes to CustomEdispl together with its option bit, and the getter still
		/// returns the cache.
		/// </summary>
		[LocalizedDescription("descrEdisplDynamic")]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[LocalizedCategory("nDispl")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(1)]
		[StringValue("EDispl")]
		[LocalizedDisplayName("nE")]
		public double Edispl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double edispl = m_CachedEdispl;
				return edispl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomEdispl;
				LinkedGround.CustomEdispl = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885388));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEdispl()
		{
			bool flag = IsChanged(ResourceLookup.lty(885404));
			return flag;
		}

		/// <summary>
		/// Same cached-getter and override-setter pattern, using CustomEdeflect.
		/// </summary>
		[LocalizedDescription("descrEdeflectDynamic")]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[RefreshProperties(RefreshProperties.All)]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nDeflect")]
		[Order(1)]
		[StringValue("EDeflect")]
		public double Edeflect
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double edeflect = m_CachedEdeflect;
				return edeflect;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomEdeflect;
				LinkedGround.CustomEdeflect = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885420));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEdeflect()
		{
			bool flag = IsChanged(ResourceLookup.lty(885440));
			return flag;
		}

		/// <summary>
		/// Same pattern, using CustomEstatic.
		/// </summary>
		[LocalizedDescription("descrEstaticDynamic")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(1)]
		[StringValue("EStatic")]
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nStatic")]
		public double Estatic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double estatic = m_CachedEstatic;
				return estatic;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomEstatic;
				LinkedGround.CustomEstatic = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885460));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeEstatic()
		{
			bool flag = IsChanged(ResourceLookup.lty(885478));
			return flag;
		}

		/// <summary>
		/// Hidden only for a fully stabilized layer, per VisibleMainCnAndPhi. The cached value also
		/// seeds StabilizedCn when stabilization is turned on.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Order(1)]
		[ResourceFilter("VisibleMainCnAndPhi", "sBooleanTrue")]
		[LocalizedCategory("nCn")]
		[LocalizedDescription("descrCnDynamic")]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[StringValue("Cn")]
		[LocalizedDisplayName("nCnValue")]
		public double Cn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double cn = m_CachedCn;
				return cn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomCn;
				LinkedGround.SimpleCn = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885496));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeCn()
		{
			bool flag = IsChanged(ResourceLookup.lty(885504));
			return flag;
		}

		/// <summary>
		/// The override is stored in Cn_static. The cache also seeds StabilizedCnSt.
		/// </summary>
		[LocalizedDisplayName("nCnStatic")]
		[RefreshProperties(RefreshProperties.All)]
		[Order(1)]
		[StringValue("CnStatic")]
		[ResourceFilter("VisibleMainCnAndPhi", "sBooleanTrue")]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[LocalizedDescription("descrCnStaticDynamic")]
		[LocalizedCategory("nCn")]
		public double CnStatic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double cnStatic = m_CachedCnStatic;
				return cnStatic;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomCnStatic;
				LinkedGround.Cn_static = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885512));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializeCnStatic()
		{
			bool flag = IsChanged(ResourceLookup.lty(885532));
			return flag;
		}

		/// <summary>
		/// The override goes to SimplePhi under CustomPhi. The cached value seeds StabilizedPhi.
		/// </summary>
		[LocalizedDescription("descrPhiDynamic")]
		[Order(1)]
		[StringValue("Phi")]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[ResourceFilter("VisibleMainCnAndPhi", "sBooleanTrue")]
		[LocalizedDisplayName("nPhiValue")]
		[LocalizedCategory("nPhi")]
		[RefreshProperties(RefreshProperties.All)]
		public double Phi
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double phi = m_CachedPhi;
				return phi;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomPhi;
				LinkedGround.SimplePhi = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885552));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializePhi()
		{
			bool flag = IsChanged(ResourceLookup.lty(885562));
			return flag;
		}

		/// <summary>
		/// The override is stored in Phi_static. The cached static value seeds StabilizedPhiSt.
		/// </summary>
		[LocalizedDescription("descrPhiStaticDynamic")]
		[LocalizedCategory("nPhi")]
		[Order(1)]
		[StringValue("PhiStatic")]
		[LocalizedDisplayName("nPhiStatic")]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[RefreshProperties(RefreshProperties.All)]
		[ResourceFilter("VisibleMainCnAndPhi", "sBooleanTrue")]
		public double PhiStatic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double phiStatic = m_CachedPhiStatic;
				return phiStatic;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				LinkedGround.Options |= RoadBedLinkedGround.Option.CustomPhiStatic;
				LinkedGround.Phi_static = value;
				base.Material.UserChanges.Add(ResourceLookup.lty(885572));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldSerializePhiStatic()
		{
			bool flag = IsChanged(ResourceLookup.lty(885594));
			return flag;
		}
	}
}
