/*
 * Lets a property grid edit a RoadBedNotLinkedGround directly: every visible property reads and
 * writes the wrapped ground, grouped into localized categories and ordered within each. Yes/no
 * toggles set or clear single bits of the ground's Options, and most of them make the grid reload
 * so the value fields tied to each toggle through ResourceFilter are re-evaluated. Three tables
 * are shown but cannot be replaced, and switching drainage also records a change entry on the
 * material.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RoadBed.Calculations.Materials;
using System.Reflection;
using RoadBed.Wrappers;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;
using OrderAttributes;
using Attributes;
using Attributes2;
using Converters;
using NotLinkedTypeConverters;
using Editors.Difference;
using Localization;

namespace App.Materials.Editing
{
	[Obfuscation( Exclude=false)]
	sealed class NotLinkedGroundMaterialWrapper : MaterialWrapper
	{
		#region construction
		/// <summary>
		/// The name validator goes to the base class; this class keeps its own typed reference to
		/// the ground so the properties can reach members specific to not-linked ground without
		/// casting.
		/// </summary>
		public NotLinkedGroundMaterialWrapper (RoadBedNotLinkedGround ground, System.Collections.Generic.HashSet< string > validator)
			: base(ground, validator)
		{
			m_RoadBedGround = ground;
		}
		#endregion

		#region PropertyGrid

		/// <summary>
		/// Hidden from the grid so callers can get the wrapped ground back; DrainageUsage also
		/// reaches the ground through it.
		/// </summary>
		[Browsable(false)]
		public RoadBedNotLinkedGround NotLinkedGround
		{
			get { return m_RoadBedGround; }
		}

		#region General properties category
		/// <summary>
		/// Shown through NotLinkedGroundTypeConverter, which controls how the enum value is turned
		/// into text for the grid and parsed back.
		/// </summary>
		[LocalizedCategory("nGeneral")]
		[Order(3)]
		[LocalizedDisplayName("nGroundType")]
		[LocalizedDescription("descrGroundType")]
		[TypeConverter(typeof(NotLinkedGroundTypeConverter))]
		public NotLinkedGroundType GroundType
		{
			get { return m_RoadBedGround.GroundType; }
			set { m_RoadBedGround.GroundType = value; }
		}

		/// <summary>
		/// Written to the ground as entered; this wrapper performs no range check on the
		/// percentage.
		/// </summary>
		[LocalizedCategory("nGeneral")]
		[Order(4)]
		[LocalizedDisplayName("nFractionPercent")]
		[LocalizedDescription("descrFractionPercent")]
		public Double FractionPercent
		{
			get { return m_RoadBedGround.FractionPercent; }
			set { m_RoadBedGround.FractionPercent = value; }
		}

		[LocalizedCategory("nGeneral")]
		[Order(5)]
		[LocalizedDisplayName("nGamma")]
		[LocalizedDescription("descrGamma")]
		public Double Gamma
		{
			get { return m_RoadBedGround.Gamma; }
			set { m_RoadBedGround.Gamma = value; }
		}
		#endregion

		#region Bend category
		/// <summary>
		/// The four modulus categories (bend, deflect, displacement, static) each hold a single
		/// value under the same display name and are told apart only by their category.
		/// </summary>
		[LocalizedCategory("nBend")]
		[Order(1)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEbend")]
		public double BendModulus
		{
			get { return m_RoadBedGround.Ebend; }
			set { m_RoadBedGround.Ebend = value; }
		}
		#endregion

		#region Deflect category
		[LocalizedCategory("nDeflect")]
		[Order(1)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEdeflect")]
		public double DeflectModulus
		{
			get { return m_RoadBedGround.Edeflect; }
			set { m_RoadBedGround.Edeflect = value; }
		}
		#endregion

		#region Displ. category
		[LocalizedCategory("nDispl")]
		[Order(1)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEdispl")]
		public double DisplacementModulus
		{
			get { return m_RoadBedGround.Edispl; }
			set { m_RoadBedGround.Edispl = value; }
		}
		#endregion

		#region Static category
		[LocalizedCategory("nStatic")]
		[Order(1)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEstatic")]
		public double StaticModulus
		{
			get { return m_RoadBedGround.Estatic; }
			set { m_RoadBedGround.Estatic = value; }
		}
		#endregion

		#region C category
		/// <summary>
		/// The table is returned for display through ArrayTypeConverter with NoEditorTypeEditor as
		/// its editor. The setter is empty and discards any array the grid assigns, so the ground's
		/// Cn is never replaced from here.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(1)]
		[LocalizedDisplayName("nCtable")]
		[LocalizedDescription("descrCtable")]
		[TypeConverter(typeof(ArrayTypeConverter))]
		[Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Double[] CnTable
		{
			get { return m_RoadBedGround.Cn; }
			set { }
		}

		/// <summary>
		/// Reads true only when the UseSimpleC bit is set in Options. A write ORs the bit in or
		/// masks it out and leaves every other option bit as it was. For example, with UseSimpleC
		/// and UseDrainage set, writing false leaves only UseDrainage. RefreshProperties.All makes
		/// the grid re-read all properties after a change, so SimpleCn, which is filtered on this
		/// toggle, is re-evaluated.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(2)]
		[LocalizedDisplayName("nUseSimpleC")]
		[LocalizedDescription("descrUseSimpleC")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseSimpleC
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseSimpleC) == RoadBedNotLinkedGround.Option.UseSimpleC; }
			set { m_RoadBedGround.Options = value ? m_RoadBedGround.Options | RoadBedNotLinkedGround.Option.UseSimpleC : m_RoadBedGround.Options & ~RoadBedNotLinkedGround.Option.UseSimpleC; }
		}

		/// <summary>
		/// ResourceFilter links this value to UseSimpleC and the sBooleanTrue resource; the value
		/// is stored whether or not the toggle is on.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(3)]
		[LocalizedDisplayName("nSimpleC")]
		[LocalizedDescription("descrSimpleC")]
		[ResourceFilter("UseSimpleC", "sBooleanTrue")]
		public Double SimpleCn
		{
			get { return m_RoadBedGround.SimpleCn; }
			set { m_RoadBedGround.SimpleCn = value; }
		}

		/// <summary>
		/// Uses the same bit pattern as UseSimpleC for the UseCustomCstatic flag, with a grid
		/// refresh so CnStatic is re-evaluated.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(4)]
		[LocalizedDisplayName("nUseCustomCstatic")]
		[LocalizedDescription("descrUseCustomCstatic")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseCustomCstatic
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseCustomCstatic) == RoadBedNotLinkedGround.Option.UseCustomCstatic; }
			set { m_RoadBedGround.Options = value ? m_RoadBedGround.Options | RoadBedNotLinkedGround.Option.UseCustomCstatic : m_RoadBedGround.Options & ~RoadBedNotLinkedGround.Option.UseCustomCstatic; }
		}

		[LocalizedCategory("nCn")]
		[Order(5)]
		[LocalizedDisplayName("nCustomCstatic")]
		[LocalizedDescription("descrCustomCstatic")]
		[ResourceFilter("UseCustomCstatic", "sBooleanTrue")]
		public Double CnStatic
		{
			get { return m_RoadBedGround.Cn_static; }
			set { m_RoadBedGround.Cn_static = value; }
		}
		#endregion

		/// <summary>
		/// Like CnTable, the table is shown, but the empty setter drops any assigned array and
		/// leaves the ground's Phi unchanged.
		/// </summary>
		[LocalizedCategory("nPhi")]
		[Order(1)]
		[LocalizedDisplayName("nPhiTable")]
		[LocalizedDescription("descrPhiTable")]
		[TypeConverter(typeof(ArrayTypeConverter))]
		[Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Double[] PhiTable
		{
			get { return m_RoadBedGround.Phi; }
			set { }
		}

		/// <summary>
		/// Toggles the UseSimplePhi bit in the same way; SimplePhi below is filtered on it.
		/// </summary>
		[LocalizedCategory("nPhi")]
		[Order(2)]
		[LocalizedDisplayName("nUseSimplePhi")]
		[LocalizedDescription("descrUseSimplePhi")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseSimplePhi
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseSimplePhi) == RoadBedNotLinkedGround.Option.UseSimplePhi; }
			set { m_RoadBedGround.Options = value ? m_RoadBedGround.Options | RoadBedNotLinkedGround.Option.UseSimplePhi : m_RoadBedGround.Options & ~RoadBedNotLinkedGround.Option.UseSimplePhi; }
		}

		[LocalizedCategory("nPhi")]
		[Order(3)]
		[LocalizedDisplayName("nSimplePhi")]
		[LocalizedDescription("descrSimplePhi")]
		[ResourceFilter("UseSimplePhi", "sBooleanTrue")]
		public Double SimplePhi
		{
			get { return m_RoadBedGround.SimplePhi; }
			set { m_RoadBedGround.SimplePhi = value; }
		}

		/// <summary>
		/// Toggles the UseCustomPhiStatic bit; PhiStatic below is filtered on it.
		/// </summary>
		[LocalizedCategory("nPhi")]
		[Order(4)]
		[LocalizedDisplayName("nUseCustomPhiStatic")]
		[LocalizedDescription("descrUseCustomPhiStatic")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseCustomPhiStatic
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseCustomPhiStatic) == RoadBedNotLinkedGround.Option.UseCustomPhiStatic; }
			set { m_RoadBedGround.Options = value ? m_RoadBedGround.Options | RoadBedNotLinkedGround.Option.UseCustomPhiStatic : m_RoadBedGround.Options & ~RoadBedNotLinkedGround.Option.UseCustomPhiStatic; }
		}

		[LocalizedCategory("nPhi")]
		[Order(5)]
		[LocalizedDisplayName("nCustomPhiStatic")]
		[LocalizedDescription("descrCustomPhiStatic")]
		[ResourceFilter("UseCustomPhiStatic", "sBooleanTrue")]
		public Double PhiStatic
		{
			get { return m_RoadBedGround.Phi_static; }
			set { m_RoadBedGround.Phi_static = value; }
		}

		#region Deformation category
		/// <summary>
		/// Uses DeformTypeConverter rather than ArrayTypeConverter for display; the empty setter
		/// again drops any assigned array.
		/// </summary>
		[LocalizedCategory("nDeform")]
		[Order(3)]
		[LocalizedDisplayName("nEDeform")]
		[LocalizedDescription("descrEDeform")]
		[TypeConverter(typeof(DeformTypeConverter))]
		[Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Double[] EdeformTable
		{
			get { return m_RoadBedGround.Edeform; }
			set { }
		}

		/// <summary>
		/// Sets or clears the UseCustomEdeform bit and leaves the other Options bits unchanged;
		/// CustomEdeform is filtered on it.
		/// </summary>
		[LocalizedCategory("nDeform")]
		[Order(2)]
		[LocalizedDisplayName("nUseCustomEdeform")]
		[LocalizedDescription("descrUseCustomEdeform")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseCustomEdeform
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseCustomEdeform) == RoadBedNotLinkedGround.Option.UseCustomEdeform; }
			set { m_RoadBedGround.Options = value ? m_RoadBedGround.Options | RoadBedNotLinkedGround.Option.UseCustomEdeform : m_RoadBedGround.Options & ~RoadBedNotLinkedGround.Option.UseCustomEdeform; }
		}

		[LocalizedCategory("nDeform")]
		[Order(3)]
		[LocalizedDisplayName("nCustomEdeform")]
		[LocalizedDescription("descrCustomEdeform")]
		[ResourceFilter("UseCustomEdeform", "sBooleanTrue")]
		public Double CustomEdeform
		{
			get { return m_RoadBedGround.CustomEdeform; }
			set { m_RoadBedGround.CustomEdeform = value; }
		}
		#endregion

		#region Drainage
		/// <summary>
		/// Sets or clears the UseDrainage bit like the other toggles. Every write also appends a
		/// localized text, looked up by resource id, to the material's UserChanges, even when the
		/// value written equals the current one. StringValue tags the property with the
		/// DrainageUsage key.
		/// </summary>
		[LocalizedCategory("nDrainage")]
		[Order(1)]
		[LocalizedDisplayName("nDrainageUsage")]
		[LocalizedDescription("descrDrainageUsage")]
		[StringValue("DrainageUsage")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		public Boolean DrainageUsage
		{
			get { return (NotLinkedGround.Options & RoadBedNotLinkedGround.Option.UseDrainage) == RoadBedNotLinkedGround.Option.UseDrainage; }
			set
			{
				NotLinkedGround.Options = value ? NotLinkedGround.Options | RoadBedNotLinkedGround.Option.UseDrainage : NotLinkedGround.Options & ~RoadBedNotLinkedGround.Option.UseDrainage;
				((Material)NotLinkedGround).UserChanges.Add(ResourceLookup.GetString(887004));
			}
		}
		#endregion

		#endregion

		#region Helpers
		/// <summary>
		/// Set once by the constructor and used by every property; the null initializer is always
		/// overwritten there.
		/// </summary>
		RoadBedNotLinkedGround m_RoadBedGround = null;
		#endregion
	}
}
