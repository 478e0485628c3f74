/*
 * Presents a RoadBedNotLinkedGround in a property grid without letting it be changed. It mirrors
 * the editable ground wrapper's categories, order and converters, but every property except the
 * three tables has only a getter, which the grid treats as read-only. Each read goes straight to
 * the wrapped ground, so the grid shows the ground's current state. The tables keep empty setters
 * and are marked ReadOnly(true) instead, and the option toggles are decoded from single bits of
 * the ground's Options.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Elvora.FoundationClasses;
using System.Windows.Forms;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;
using OrderAttributes;
using Attributes2;
using Converters;
using NotLinkedTypeConverters;
using Editors.Difference;

namespace App.Materials.ReadOnly
{
	[Obfuscation(Exclude = false)]
	sealed class NotLinkedGroundReadOnlyWrapper : MaterialReadOnlyWrapper
	{
		#region Construction
		/// <summary>
		/// The base class receives only the ground, with no name validator; the typed reference
		/// kept here gives access to members specific to not-linked ground.
		/// </summary>
		public NotLinkedGroundReadOnlyWrapper(RoadBedNotLinkedGround ground)
			: base(ground)
		{
			m_RoadBedGround = ground;
		}
		#endregion

		#region PropertyGrid

		/// <summary>
		/// Hidden from the grid; it returns the wrapped ground so callers can reach it, and
		/// DrainageUsage reads through it.
		/// </summary>
		[Browsable(false)]
		public RoadBedNotLinkedGround NotLinkedGround
		{
			get { return m_RoadBedGround; }
		}

		#region General properties category
		/// <summary>
		/// With no setter, the grid lists the ground type as read-only while still formatting it
		/// through NotLinkedGroundTypeConverter.
		/// </summary>
		[LocalizedCategory("nGeneral")]
		[Order(3)]
		[LocalizedDisplayName("nGroundType")]
		[LocalizedDescription("descrGroundType")]
		[TypeConverter(typeof(NotLinkedGroundTypeConverter))]
		public NotLinkedGroundType GroundType
		{
			get { return m_RoadBedGround.GroundType; }
		}


		/// <summary>
		/// FractionPercent and Gamma use no converter, so the grid shows them with its default
		/// number formatting.
		/// </summary>
		[LocalizedCategory("nGeneral")]
		[Order(4)]
		[LocalizedDisplayName("nFractionPercent")]
		[LocalizedDescription("descrFractionPercent")]
		public Double FractionPercent
		{
			get { return m_RoadBedGround.FractionPercent; }
		}


		[LocalizedCategory("nGeneral")]
		[Order(5)]
		[LocalizedDisplayName("nGamma")]
		[LocalizedDescription("descrGamma")]
		public Double Gamma
		{
			get { return m_RoadBedGround.Gamma; }
		}



		#endregion

		#region Bend category
		/// <summary>
		/// The four modulus categories each show one value under the same display name and are told
		/// apart by category alone.
		/// </summary>
		[LocalizedCategory("nBend")]
		[Order(1)]
		[LocalizedDisplayName("nE")]
		[LocalizedDescription("descrGeneralEbend")]
		public double BendModulus
		{
			get { return m_RoadBedGround.Ebend; }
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
		}
		#endregion

		#region C category

		/// <summary>
		/// The empty setter means the property is not read-only by itself. ReadOnly(true) is what
		/// keeps the grid from offering edits, and any assignment that still arrives is discarded.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(1)]
		[LocalizedDisplayName("nCtable")]
		[LocalizedDescription("descrCtable")]
		[TypeConverter(typeof(ArrayTypeConverter))]
		[System.ComponentModel.ReadOnly(true)]
		[Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Double[] CnTable
		{
			get { return m_RoadBedGround.Cn; }
			set { }
		}

		/// <summary>
		/// True only when the UseSimpleC bit is set. With Options holding UseSimpleC and
		/// UseDrainage, this reads true and UseSimplePhi reads false. There is no RefreshProperties
		/// attribute here, since the grid cannot change the value.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(2)]
		[LocalizedDisplayName("nUseSimpleC")]
		[LocalizedDescription("descrUseSimpleC")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseSimpleC
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseSimpleC) == RoadBedNotLinkedGround.Option.UseSimpleC; }

		}

		/// <summary>
		/// ResourceFilter ties this value to UseSimpleC and the sBooleanTrue resource, as in the
		/// editable wrapper.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(3)]
		[LocalizedDisplayName("nSimpleC")]
		[LocalizedDescription("descrSimpleC")]
		[ResourceFilter("UseSimpleC", "sBooleanTrue")]
		public Double SimpleCn
		{
			get { return m_RoadBedGround.SimpleCn; }
		}


		/// <summary>
		/// Decodes the UseCustomCstatic bit; CnStatic below is filtered on it.
		/// </summary>
		[LocalizedCategory("nCn")]
		[Order(4)]
		[LocalizedDisplayName("nUseCustomCstatic")]
		[LocalizedDescription("descrUseCustomCstatic")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseCustomCstatic
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseCustomCstatic) == RoadBedNotLinkedGround.Option.UseCustomCstatic; }

		}

		[LocalizedCategory("nCn")]
		[Order(5)]
		[LocalizedDisplayName("nCustomCstatic")]
		[LocalizedDescription("descrCustomCstatic")]
		[ResourceFilter("UseCustomCstatic", "sBooleanTrue")]
		public Double CnStatic
		{
			get { return m_RoadBedGround.Cn_static; }
		}

		#endregion

		/// <summary>
		/// Protected like CnTable: ReadOnly(true) covers the empty setter.
		/// </summary>
		[LocalizedCategory("nPhi")]
		[Order(1)]
		[LocalizedDisplayName("nPhiTable")]
		[LocalizedDescription("descrPhiTable")]
		[TypeConverter(typeof(ArrayTypeConverter))]
		[System.ComponentModel.ReadOnly(true)]
		[Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Double[] PhiTable
		{
			get { return m_RoadBedGround.Phi; }
			set { }
		}

		/// <summary>
		/// Decodes the UseSimplePhi bit, which SimplePhi is filtered on.
		/// </summary>
		[LocalizedCategory("nPhi")]
		[Order(2)]
		[LocalizedDisplayName("nUseSimplePhi")]
		[LocalizedDescription("descrUseSimplePhi")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseSimplePhi
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseSimplePhi) == RoadBedNotLinkedGround.Option.UseSimplePhi; }

		}

		[LocalizedCategory("nPhi")]
		[Order(3)]
		[LocalizedDisplayName("nSimplePhi")]
		[LocalizedDescription("descrSimplePhi")]
		[ResourceFilter("UseSimplePhi", "sBooleanTrue")]
		public Double SimplePhi
		{
			get { return m_RoadBedGround.SimplePhi; }
		}

		/// <summary>
		/// Decodes the UseCustomPhiStatic bit, which PhiStatic is filtered on.
		/// </summary>
		[LocalizedCategory("nPhi")]
		[Order(4)]
		[LocalizedDisplayName("nUseCustomPhiStatic")]
		[LocalizedDescription("descrUseCustomPhiStatic")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = false)]
		public Boolean UseCustomPhiStatic
		{
			get { return (m_RoadBedGround.Options & RoadBedNotLinkedGround.Option.UseCustomPhiStatic) == RoadBedNotLinkedGround.Option.UseCustomPhiStatic; }
		}

		[LocalizedCategory("nPhi")]
		[Order(5)]
		[LocalizedDisplayName("nCustomPhiStatic")]
		[LocalizedDescription("descrCustomPhiStatic")]
		[ResourceFilter("UseCustomPhiStatic", "sBooleanTrue")]
		public Double PhiStatic
		{
			get { return m_RoadBedGround.Phi_static; }
		}

		#region Deformation category

		/// <summary>
		/// Formatted by DeformTypeConverter and kept read-only by ReadOnly(true), like the other
		/// tables.
		/// </summary>
		[LocalizedCategory("nDeform")]
		[Order(3)]
		[LocalizedDisplayName("nEDeform")]
		[LocalizedDescription("descrEDeform")]
		[TypeConverter(typeof(DeformTypeConverter))]
		[System.ComponentModel.ReadOnly(true)]
		[Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Double[] EdeformTable
		{
			get { return m_RoadBedGround.Edeform; }
			set { }
		}
		

		/// <summary>
		/// Decodes the UseCustomEdeform bit; CustomEdeform is filtered on it.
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
		}

		[LocalizedCategory("nDeform")]
		[Order(3)]
		[LocalizedDisplayName("nCustomEdeform")]
		[LocalizedDescription("descrCustomEdeform")]
		[ResourceFilter("UseCustomEdeform", "sBooleanTrue")]
		public Double CustomEdeform
		{
			get { return m_RoadBedGround.CustomEdeform; }
		}

		#endregion

		#region Drainage
		/// <summary>
		/// Only reads the UseDrainage bit, so nothing is added to the material's UserChanges,
		/// unlike the editable wrapper's setter.
		/// </summary>
		[LocalizedCategory("nDrainage")]
		[Order(1)]
		[LocalizedDisplayName("nDrainageUsage")]
		[LocalizedDescription("descrDrainageUsage")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		public Boolean DrainageUsage
		{
			get { return (NotLinkedGround.Options & RoadBedNotLinkedGround.Option.UseDrainage) == RoadBedNotLinkedGround.Option.UseDrainage; }
		}

		#endregion

		#endregion

		#region Helpers
		/// <summary>
		/// Assigned once in the constructor; every property reads through it.
		/// </summary>
		RoadBedNotLinkedGround m_RoadBedGround = null;
		#endregion

	}
}
