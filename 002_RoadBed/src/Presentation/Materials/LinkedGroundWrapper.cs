/*
 * Shows a linked ground material in a property grid, almost entirely read-only. Each property
 * reads the wrapped RoadBedLinkedGround on every call. Many booleans are derived by testing single
 * flags in its Options value. Other properties carry ResourceFilter attributes that name those
 * booleans by string, tying each value to the flag that governs it. Only StabilizedCnStatic and
 * StabilizedPhiStatic write back to the ground object. The table properties have setters that
 * discard their value. The same object is also handed to the MaterialReadOnlyWrapper base.
 */
using System.ComponentModel;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using System.Drawing.Design;

namespace Presentation.Materials
{
    using Bootstrap;
    using OrderAttributes;
    using CategoryAttributes;
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using Attributes2;
    using Attributes.Matrix;
    using Converters;
    using Converters.TwoDecimals;
    using Converters.FiveDecimals;
    using Converters.Difference;
    using Editors.Difference;
    using Editors.MatrixDialog;
    using GridEditors;
    using ModeConverters;
    using GroundTypeConverters;

    using System.Runtime.CompilerServices;

    using System.Reflection;





    /// <summary>
    /// The constructor hands linkedGround to MaterialReadOnlyWrapper before storing it here. The
    /// base and this class therefore work on one object, and this class adds the linked-ground
    /// specific rows.
    /// </summary>
    internal sealed class LinkedGroundWrapper : MaterialReadOnlyWrapper
    {
        /// <summary>
        /// Holds the ground object whose Options flags drive most of the derived booleans below. It
        /// is never null-checked, so a null argument makes every getter that reads through it
        /// throw.
        /// </summary>
        private RoadBedLinkedGround m_LinkedGround;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedGroundWrapper(RoadBedLinkedGround linkedGround)
            : base(linkedGround)
        {
            TypeInitializer.Trigger();
            m_LinkedGround = null;
            m_LinkedGround = linkedGround;
        }

        
        /// <summary>
        /// Hidden from the grid by Browsable(false). GroundModifier, FullStabilized and
        /// VisibleFortifiedH read Options through this property rather than the field, which
        /// returns the same object.
        /// </summary>
        [Browsable(false)]
        public RoadBedLinkedGround LinkedGround
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                RoadBedLinkedGround result = m_LinkedGround;
                return result;
            }
        }

        
        
        /// <summary>
        /// Displayed through LinkedGroundTypeConverter. Order(3) and Order(4) place GroundType and
        /// Gamma after the base class rows in nGeneral, with the order value compared within the
        /// category.
        /// </summary>
        [LocalizedCategory("nGeneral")]
        [TypeConverter(typeof(LinkedGroundTypeConverter))]
        [LocalizedDescription("descrGroundType")]
        [LocalizedDisplayName("nGroundType")]
        [Order(3)]
        public RoadBed.Calculations.Materials.LinkedGroundType GroundType
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                LinkedGroundType result = m_LinkedGround.GroundType;
                return result;
            }
        }

        
        
        [Order(4)]
        [LocalizedDisplayName("nGamma")]
        [LocalizedDescription("descrGamma")]
        [LocalizedCategory("nGeneral")]
        public double Gamma
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.Gamma;
                return result;
            }
            
        }

        
        
        /// <summary>
        /// Collapses two independent flags into one enum value for display. RefreshProperties.All
        /// makes the grid re-query every property whenever this row is refreshed.
        /// </summary>
        [TypeConverter(typeof(ModeConverter))]
        [Order(1)]
        [LocalizedDisplayName("nGroundModifier")]
        [LocalizedDescription("descrnGroundModifier")]
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedCategory("nStabilized")]
        public bt.GroundModifierKind GroundModifier
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bt.GroundModifierKind result;
				// The test (Options & flag) == flag is true only when every bit of the flag is
				// set. The same pattern appears throughout this class.
				bool isSet=((int)LinkedGround.Options & (int)LinkedGroundOptions.Stabilized) == (int)LinkedGroundOptions.Stabilized;
				// Stabilized wins over DischargePile. With both flags set, the result is
				// Stabilized. With only DischargePile set, it is FortifiedPile. With neither set,
				// it is NoModifier.
				if(isSet)
				{
                    result = bt.GroundModifierKind.Stabilized;
				}
				else
				{
                    isSet = ((int)LinkedGround.Options & (int)LinkedGroundOptions.DischargePile) == (int)LinkedGroundOptions.DischargePile;
                    if (isSet)
                    {
                        result = bt.GroundModifierKind.FortifiedPile;
                    }
                    else
                    {
                        result = bt.GroundModifierKind.NoModifier;
                    }
                }
                return result;
            }
            
        }

        /// <summary>
        /// Browsable(false) keeps this flag out of the grid. Its name is still used as a string in
        /// the ResourceFilter attributes on the Stabilized* and FullStabilized rows, so renaming it
        /// breaks those references.
        /// </summary>
        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool Stabilized
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the same bit that the first branch of GroundModifier tests.
                bool result = (((int)m_LinkedGround.Options & (int) LinkedGroundOptions.Stabilized)==(int)LinkedGroundOptions.Stabilized);
                return result;
            }
        }

        
        
        /// <summary>
        /// Formatted by TwoDecimalDoubleConverter. StabilizedCn and StabilizedPhi below use
        /// FiveDecimalDoubleConverter instead.
        /// </summary>
        [TypeConverter(typeof(TwoDecimalDoubleConverter))]
        [Order(2)]
        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrnEStabilized")]
		[ResourceFilter("Stabilized", "sBooleanTrue")]
        [LocalizedCategory("nStabilized")]
        public double StabilizedE
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.StabilizedE;
                return result;
            }
        }

        
        
        [LocalizedCategory("nStabilized")]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [ResourceFilter("Stabilized", "sBooleanTrue")]
        [LocalizedDisplayName("nCnValue")]
        [LocalizedDescription("descrnCnStabilized")]
        [Order(3)]
        public double StabilizedCn
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.StabilizedCn;
                return result;
            }
        }

        
        
        [LocalizedDisplayName("nPhiValue")]
        [LocalizedCategory("nStabilized")]
        [ResourceFilter("Stabilized", "sBooleanTrue")]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [LocalizedDescription("descrnPhiStabilized")]
        [Order(4)]
        public double StabilizedPhi
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.StabilizedPhi;
                return result;
            }
        }

        /// <summary>
        /// One of only two properties in this class with a setter that stores its value.
        /// RefreshProperties.All asks the grid to re-read every row after an edit.
        /// </summary>
        [RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[ResourceFilter("Stabilized", "sBooleanTrue")]
		[LocalizedDisplayName("nCnStatic")]
		[LocalizedDescription("descrnCnStabilized")]
		[LocalizedCategory("nStabilized")]
		[Order(5)]
		public double StabilizedCnStatic 
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				double result = m_LinkedGround.StabilizedCnSt;
				return result;
			}
			
			// The value is written to StabilizedCnSt unchanged. No range or NaN check is made
			// here.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{
				m_LinkedGround.StabilizedCnSt = value;
			}
		}


		
		/// <summary>
		/// Pairs with StabilizedCnStatic. The getter reads StabilizedPhiSt and the setter writes
		/// StabilizedPhiSt with no check.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter(typeof(FiveDecimalDoubleConverter))]
		[ResourceFilter("Stabilized", "sBooleanTrue")]
		[LocalizedDisplayName("nPhiStatic")]
		[LocalizedDescription("descrnPhiStabilized")]
		[LocalizedCategory("nStabilized")]
		[Order(6)]
		public double StabilizedPhiStatic 
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				double result = m_LinkedGround.StabilizedPhiSt;
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set 
			{
				m_LinkedGround.StabilizedPhiSt = value;
			}
		}

		
		/// <summary>
		/// Filtered by the hidden Fortified flag rather than Stabilized, so it belongs to the
		/// DischargePile case. It is still grouped under nStabilized.
		/// </summary>
		[ResourceFilter("Fortified", "sBooleanTrue")]
		[LocalizedDisplayName("nFortifiedReason")]
        [RefreshProperties(RefreshProperties.All)]
		[LocalizedDescription("descrnFortifiedReason")]
        [LocalizedCategory("nStabilized")]
        [Order(7)]
        public string FortifiedReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = m_LinkedGround.FortifiedReason;
                return result;
            }
        }

		/// <summary>
		/// Uses BooleanYesNoConverter for display. Its filter names Stabilized, so it belongs with
		/// the stabilized rows even though it tests its own FullStabilized bit.
		/// </summary>
		[ResourceFilter("Stabilized", "sBooleanTrue")]
		[LocalizedDisplayName("nFullStabilized")]
		[TypeConverter(typeof(BooleanYesNoConverter))]
		[LocalizedDescription("descrnFullStabilized")]
		[LocalizedCategory("nStabilized")]
		[Order(9)]
		public  bool FullStabilized 
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get 
			{
				bool result = ((int)LinkedGround.Options & (int)LinkedGroundOptions.FullStabilized) == (int)LinkedGroundOptions.FullStabilized;
				return result;
			}
		}


		/// <summary>
		/// Filtered by Fortified, like FortifiedReason, and formatted with two decimals.
		/// </summary>
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[ResourceFilter("Fortified", "sBooleanTrue")]
		[LocalizedDisplayName("nFortifiedE")]
		[LocalizedDescription("descrnFortifiedE")]
        [LocalizedCategory("nStabilized")]
		[Order(8)]
		[RefreshProperties(RefreshProperties.All)]
        public double FortifiedE
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.FortifiedE;
                return result;
            }
        }

		/// <summary>
		/// Filtered by the computed VisibleFortifiedH rather than by a single flag. This makes it
		/// the only row here that depends on a combination of bits.
		/// </summary>
		[TypeConverter(typeof(TwoDecimalDoubleConverter))]
		[ResourceFilter("VisibleFortifiedH", "sBooleanTrue")]
		[LocalizedDisplayName("nFortifiedH")]
		[LocalizedDescription("descrnFortifiedH")]
        [LocalizedCategory("nStabilized")]
		[Order(9)]
		[RefreshProperties(RefreshProperties.All)]
        public double FortifiedH
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.FortifiedH;
                return result;
            }
        }
        /// <summary>
        /// ReadOnly(true) and NoEditorTypeEditor leave the grid no way to edit the array. Display
        /// goes through BendConverter.
        /// </summary>
        [ReadOnly(true)]
        [Order(1)]
        [TypeConverter(typeof(gt.BendConverter))]
        [Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
        [LocalizedDisplayName("nEw")]
        [LocalizedDescription("descrEw")]
        [LocalizedCategory("nBend")]
        public double[] EBend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double[] result = m_LinkedGround.Ebend;
                return result;
            }

            // The setter discards the assigned array, so assigning through this property leaves
            // the ground object's Ebend unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Named as the filter of SimpleEbend below, and reads the UseSimpleE bit of Options.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [Order(2)]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseSimpleEw")]
        [LocalizedCategory("nBend")]
        [LocalizedDisplayName("nUseSimpleE")]
        public bool UseSimpleEbend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.UseSimpleE) == (int)LinkedGroundOptions.UseSimpleE);
                return result;
            }
        }

        [ResourceFilter("UseSimpleEbend", "sBooleanTrue")]
        [Order(3)]
        [LocalizedDescription("descrSimpleEw")]
        [LocalizedCategory("nBend")]
        [LocalizedDisplayName("nSimpleE")]        
        public double SimpleEbend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.SimpleEbend;
                return result;
            }
        }

        /// <summary>
        /// Reads the DischargePile bit, the same test as the second branch of GroundModifier.
        /// Several ResourceFilter attributes name this property by string.
        /// </summary>
        [Browsable(false)]
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool Fortified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.DischargePile) == (int)LinkedGroundOptions.DischargePile);
                return result;
            }
        }

        /// <summary>
        /// Governs FortifiedH through its ResourceFilter, so it must stay public and keep this
        /// exact name.
        /// </summary>
        [Browsable(false)]
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool VisibleFortifiedH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True when DischargePile is set, or when Stabilized is set without
                // FullStabilized. For example, Stabilized alone gives true, Stabilized with
                // FullStabilized gives false, and DischargePile with FullStabilized still gives
                // true.
                bool result = Fortified
                    || (((int)LinkedGround.Options & (int)LinkedGroundOptions.Stabilized) == (int)LinkedGroundOptions.Stabilized
                        && ((int)LinkedGround.Options & (int)LinkedGroundOptions.FullStabilized) != (int)LinkedGroundOptions.FullStabilized);
                return result;
            }
        }

        /// <summary>
        /// Reads the CustomEdeflect bit. The value row CustomEdeflect below names this property in
        /// its filter.
        /// </summary>
        [Order(1)]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseCustomEdeflect")]
        [LocalizedCategory("nDeflect")]
        [LocalizedDisplayName("nUseCustomE")]
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool UseCustomEdeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.CustomEdeflect) == (int)LinkedGroundOptions.CustomEdeflect);
                return result;
            }
        }

        [ResourceFilter("UseCustomEdeflect", "sBooleanTrue")]
        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrCustomEdeflect")]
        [LocalizedCategory("nDeflect")]
        [Order(2)]
        public double CustomEdeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.CustomEdeflect;
                return result;
            }
        }

        /// <summary>
        /// Reads the CustomEdispl bit. CustomEdispl below is filtered by it, with Order(1) placing
        /// this flag first in nDispl.
        /// </summary>
        [Order(1)]
        [LocalizedDisplayName("nUseCustomE")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseCustomEdispl")]
        [LocalizedCategory("nDispl")]
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool UseCustomEdispl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.CustomEdispl) == (int)LinkedGroundOptions.CustomEdispl);
                return result;
            }
        }

        [ResourceFilter("UseCustomEdispl", "sBooleanTrue")]
        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrCustomEdispl")]
        [LocalizedCategory("nDispl")]
        [Order(2)]
        public double CustomEdispl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.CustomEdispl;
                return result;
            }
        }

        /// <summary>
        /// Reads the CustomEstatic bit, which the CustomEstatic value row names in its filter.
        /// </summary>
        [Order(1)]
        [LocalizedDisplayName("nUseCustomE")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseCustomEstatic")]
        [LocalizedCategory("nStatic")]
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool UseCustomEstatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.CustomEstatic) == (int)LinkedGroundOptions.CustomEstatic);
                return result;
            }
        }

        [ResourceFilter("UseCustomEstatic", "sBooleanTrue")]
        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrCustomEstatic")]
        [LocalizedCategory("nStatic")]
        [Order(3)]
        public double CustomEstatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.CustomEstatic;
                return result;
            }
        }

        /// <summary>
        /// Shows the Cn table with DifferentTextConverter and edits it with the DoubleMatrixEditor
        /// from Editors.Matrix.
        /// </summary>
        [Order(1)]
        [TypeConverter(typeof(DifferentTextConverter))]
        [Editor(typeof(Editors.Matrix.DoubleMatrixEditor), typeof(UITypeEditor))]
        [LocalizedDisplayName("nCtable")]
        [LocalizedDescription("descrCtable")]
        [LocalizedCategory("nCn")]
        [MatrixOption]
        public double[,] CnTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double[,] result = m_LinkedGround.Cn;
                return result;
            }

            // The assigned table is ignored, so a new array set here never reaches the ground
            // object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Reads the UseSimpleC bit. Its name is used as a string by SimpleCn's filter.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [Order(2)]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseSimpleC")]
        [LocalizedCategory("nCn")]
        [LocalizedDisplayName("nUseSimpleC")]
        public bool UseSimpleC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.UseSimpleC) == (int)LinkedGroundOptions.UseSimpleC);
                return result;
            }
        }

        [ResourceFilter("UseSimpleC", "sBooleanTrue")]
        [Order(3)]
        [LocalizedDescription("descrSimpleC")]
        [LocalizedCategory("nCn")]
        [LocalizedDisplayName("nSimpleC")]
        public double SimpleCn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.SimpleCn;
                return result;
            }
        }

        /// <summary>
        /// Reads the CustomCstatic bit, and CnStatic names it in its filter.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [Order(4)]
        [LocalizedDisplayName("nUseCustomCstatic")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseCustomCstatic")]
        [LocalizedCategory("nCn")]
        public bool UseCustomCstatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.CustomCstatic) == (int)LinkedGroundOptions.CustomCstatic);
                return result;
            }
        }

        /// <summary>
        /// Reads Cn_static and has no setter.
        /// </summary>
        [ResourceFilter("UseCustomCstatic", "sBooleanTrue")]
        [LocalizedDisplayName("nCustomCstatic")]
        [LocalizedDescription("descrCustomCstatic")]
        [LocalizedCategory("nCn")]
        [Order(5)]
        public double CnStatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.Cn_static;
                return result;
            }
        }

        /// <summary>
        /// Uses DoubleMatrixDialogEditor, a different editor type from the one on CnTable. The
        /// setter discards its value in the same way.
        /// </summary>
        [Order(1)]
        [TypeConverter(typeof(DifferentTextConverter))]
        [Editor(typeof(DoubleMatrixDialogEditor), typeof(UITypeEditor))]
        [LocalizedDisplayName("nPhiTable")]
        [LocalizedDescription("descrPhiTable")]
        [LocalizedCategory("nPhi")]
        [MatrixOption]
        public double[,] PhiTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double[,] result = m_LinkedGround.Phi;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Reads the UseSimplePhi bit. SimplePhi is filtered by it.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [Order(2)]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseSimplePhi")]
        [LocalizedCategory("nPhi")]
        [LocalizedDisplayName("nUseSimplePhi")]
        public bool UseSimplePhi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.UseSimplePhi) == (int)LinkedGroundOptions.UseSimplePhi);
                return result;
            }
        }

        [Order(3)]
        [ResourceFilter("UseSimplePhi", "sBooleanTrue")]
        [LocalizedDescription("descrSimplePhi")]
        [LocalizedDisplayName("nSimplePhi")]
        [LocalizedCategory("nPhi")]
        public double SimplePhi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.SimplePhi;
                return result;
            }
        }

        /// <summary>
        /// Reads the CustomPhiStatic bit. PhiStatic below names this property in its filter and
        /// reads Phi_static.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [Order(4)]
        [LocalizedDisplayName("nUseCustomPhiStatic")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseCustomPhiStatic")]
        [LocalizedCategory("nPhi")]
        public bool UseCustomPhiStatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.CustomPhiStatic) == (int)LinkedGroundOptions.CustomPhiStatic);
                return result;
            }
        }

        [ResourceFilter("UseCustomPhiStatic", "sBooleanTrue")]
        [Order(5)]
        [LocalizedDisplayName("nCustomPhiStatic")]
        [LocalizedDescription("descrCustomPhiStatic")]
        [LocalizedCategory("nPhi")]
        public double PhiStatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.Phi_static;
                return result;
            }
        }

        /// <summary>
        /// Uses TypeEditors.DoubleMatrixEditor, which is a third editor type alongside those on
        /// CnTable and PhiTable.
        /// </summary>
        [Order(1)]
        [TypeConverter(typeof(DifferentTextConverter))]
        [Editor(typeof(TypeEditors.DoubleMatrixEditor), typeof(UITypeEditor))]
        [LocalizedDisplayName("nWTable")]
        [LocalizedDescription("descrWTable")]
        [LocalizedCategory("nWtab")]
        [MatrixOption]
        public double[,] WTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double[,] result = m_LinkedGround.Wtab;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Reads the UseSimpleW bit, which SimpleWtab's filter names.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [Order(2)]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseSimpleW")]
        [LocalizedCategory("nWtab")]
        [LocalizedDisplayName("nUseSimpleW")]
        public bool UseSimpleW
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.UseSimpleW) == (int)LinkedGroundOptions.UseSimpleW);
                return result;
            }
        }

        [Order(3)]
        [ResourceFilter("UseSimpleW", "sBooleanTrue")]
        [LocalizedDescription("descrSimpleW")]
        [LocalizedDisplayName("nSimpleW")]
        [LocalizedCategory("nWtab")]
        public double SimpleWtab
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.SimpleWtab;
                return result;
            }
        }

        /// <summary>
        /// Exposes a three-dimensional array through GridArrayEditor, unlike the two-dimensional
        /// tables above. The setter ignores its value.
        /// </summary>
        [LocalizedCategory("nDeform")]
        [LocalizedDescription("descrEDeform")]
        [LocalizedDisplayName("nEDeform")]
        [Order(3)]
        [Editor(typeof(GridArrayEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DifferentTextConverter))]
        [MatrixOption]
        public double[,,] EDeform
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double[,,] result = m_LinkedGround.Edeform;
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Filtered by UseCustomEdeform, which is declared after it. The filter is resolved by
        /// name, so declaration position does not matter.
        /// </summary>
        [ResourceFilter("UseCustomEdeform", "sBooleanTrue")]
        [LocalizedCategory("nDeform")]
        [LocalizedDescription("descrCustomEdeform")]
        [LocalizedDisplayName("nCustomEdeform")]
        [Order(3)]
        public double CustomEdeform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = m_LinkedGround.CustomEdeform;
                return result;
            }
        }

        /// <summary>
        /// Reads the CustomEdeform bit of Options. Order(2) places it before CustomEdeform, which
        /// has Order(3).
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        [LocalizedDisplayName("nUseCustomEdeform")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [LocalizedDescription("descrUseCustomEdeform")]
        [Order(2)]
        [LocalizedCategory("nDeform")]
        public bool UseCustomEdeform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = (((int)m_LinkedGround.Options & (int)LinkedGroundOptions.CustomEdeform) == (int)LinkedGroundOptions.CustomEdeform);
                return result;
            }
        }

    }
}
