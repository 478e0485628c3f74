/*
 * Presents a RoadBedAsphalt to a property grid as read-only values grouped into general, bend,
 * deflection, displacement and static categories. Each getter reads from the asphalt passed to the
 * constructor at the moment it is called, so the grid reflects the asphalt as it is when read. The
 * three Use* flags are decoded from separate bits of the asphalt's Options, and each of
 * SimpleEdeflect, CustomEdispl and SimpleEstatic names one of those flags in its ResourceFilter
 * attribute.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using Attributes2;
using CategoryAttributes;
using Converters;
using Converters.Alpha;
using Converters.Deflection;
using Converters.Static;
using DescriptionAttributes;
using DisplayNameAttributes;
using Editors.Difference;
using OrderAttributes;

namespace AsphaltPresentation
{
	internal sealed class AsphaltReadOnlyWrapper : MaterialReadOnlyWrapper
	{
		/// <summary>
		/// Typed reference to the same object handed to the base constructor, so the getters reach
		/// asphalt-only members without a cast.
		/// </summary>
		private RoadBedAsphalt asphalt;

		internal AsphaltReadOnlyWrapper(RoadBedAsphalt asphalt)
			: base(asphalt)
		{
			this.asphalt = asphalt;
		}

		[LocalizedDescription("descrGamma")]
		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[Order(3)]
		public double Gamma
		{
			get { return this.asphalt.Gamma; }
		}

		[LocalizedDescription("descrStrengthReductionFactor")]
		[LocalizedDisplayName("nStrengthReductionFactor")]
		[LocalizedCategory("nBend")]
		[Order(4)]
		public double StrengthReductionFactor
		{
			get { return this.asphalt.StrengthReductionFactor; }
		}

		[LocalizedDescription("descrEbend")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nBend")]
		[Order(1)]
		public double Ebend
		{
			get { return this.asphalt.Ebend; }
		}

		[LocalizedDescription("descrM")]
		[LocalizedDisplayName("nM")]
		[LocalizedCategory("nBend")]
		[Order(2)]
		public double M
		{
			get { return this.asphalt.M; }
		}

		[LocalizedDescription("descrAlpha")]
		[LocalizedDisplayName("nAlpha")]
		[LocalizedCategory("nBend")]
		[ReadOnly(true)]
		[TypeConverter(typeof(AlphaConverter))]
		[Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
		[Order(3)]
		public double[] Alpha
		{
			get { return this.asphalt.Alpha; }
			// Assignments are discarded, so the asphalt's Alpha is never changed through this
			// wrapper; the property is also marked ReadOnly(true) and given the
			// NoEditorTypeEditor.
			set { }
		}

		[LocalizedDescription("descrR0")]
		[LocalizedDisplayName("nR0")]
		[LocalizedCategory("nBend")]
		[Order(4)]
		public double R0
		{
			get { return this.asphalt.R0; }
		}

		[LocalizedDescription("descrEdeflect")]
		[LocalizedDisplayName("nEdeflect")]
		[LocalizedCategory("nDeflect")]
		[Order(1)]
		[TypeConverter(typeof(DoubleArrayConverter))]
		[Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
		[ReadOnly(true)]
		public double[] Edeflect
		{
			get { return this.asphalt.Edeflect; }
			// Discards assignments like Alpha's setter, leaving the asphalt's Edeflect as it was.
			set { }
		}

		[LocalizedDescription("descrUseSimpleEdeflect")]
		[LocalizedDisplayName("nUseSimpleE")]
		[LocalizedCategory("nDeflect")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Order(2)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseSimpleEdeflect
		{
			// Bit 1 of Options selects the simple deflection modulus; with Options = 5 (bits 1 and
			// 4) this is true, UseCustomEdispl is true as well, and UseSimpleEstatic is false.
			get { return ((int)this.asphalt.Options & 1) == 1; }
		}

		[LocalizedDescription("descrSimpleEdeflect")]
		[LocalizedDisplayName("nSimpleE")]
		[LocalizedCategory("nDeflect")]
		[ResourceFilter("UseSimpleEdeflect", "sBooleanTrue")]
		[Order(3)]
		public double SimpleEdeflect
		{
			// Returns the stored value whether or not UseSimpleEdeflect is set; the only link to
			// that flag here is the ResourceFilter attribute above.
			get { return this.asphalt.SimpleEdeflect; }
		}

		[LocalizedDescription("descrUseCustomEdispl")]
		[LocalizedDisplayName("nUseCustomE")]
		[LocalizedCategory("nDispl")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Order(1)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseCustomEdispl
		{
			// Tests bit 4 of Options, independently of bits 1 and 2: Options = 4 makes this true
			// and both UseSimple flags false.
			get { return ((int)this.asphalt.Options & 4) == 4; }
		}

		[LocalizedDescription("descrCustomEdispl")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nDispl")]
		[ResourceFilter("UseCustomEdispl", "sBooleanTrue")]
		[Order(2)]
		public double CustomEdispl
		{
			get { return this.asphalt.CustomEdispl; }
		}

		[LocalizedDescription("descrEstatic")]
		[LocalizedDisplayName("nEstatic")]
		[LocalizedCategory("nStatic")]
		[Order(1)]
		[TypeConverter(typeof(EstaticConverter))]
		[Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
		[ReadOnly(true)]
		public double[] Estatic
		{
			get { return this.asphalt.Estatic; }
			// Same discarding setter as Alpha and Edeflect.
			set { }
		}

		[LocalizedDescription("descrUseSimpleEstatic")]
		[LocalizedDisplayName("nUseSimpleE")]
		[LocalizedCategory("nStatic")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Order(2)]
		[Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
		public bool UseSimpleEstatic
		{
			// Tests bit 2 of Options; Options = 3 makes both UseSimpleEstatic and
			// UseSimpleEdeflect true while UseCustomEdispl stays false.
			get { return ((int)this.asphalt.Options & 2) == 2; }
		}

		[LocalizedDescription("descrSimpleEstatic")]
		[LocalizedDisplayName("nSimpleE")]
		[LocalizedCategory("nStatic")]
		[ResourceFilter("UseSimpleEstatic", "sBooleanTrue")]
		[Order(3)]
		public double SimpleEstatic
		{
			get { return this.asphalt.SimpleEstatic; }
		}
	}
}
