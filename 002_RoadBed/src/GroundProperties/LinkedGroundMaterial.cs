/*
 * Exposes one RoadBedLinkedGround to a property grid as a flat list of editable values, holding
 * nothing of its own beyond a reference to that ground. Each scalar property reads and writes
 * straight through to a matching field of the ground. Each yes/no switch is a view onto one bit of
 * the ground's Options flags, so those flags are the shared state that the switches, the
 * stabilization mode and the computed visibility properties all read. Dependent values carry a
 * ResourceFilter naming the switch they pair with, and most switches carry RefreshProperties.All
 * so the grid re-queries every property after a change. The table properties return the ground's
 * arrays and ignore assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using RoadBed.Calculations.Materials;
using System.ComponentModel.Design;
using RoadBed.Wrappers;
using bt;
using gt;
using Attributes2;
using CategoryAttributes;
using Converters;
using Converters.Difference;
using Converters.FiveDecimals;
using Converters.TwoDecimals;
using DescriptionAttributes;
using DisplayNameAttributes;
using Editors.Difference;
using Editors.MatrixDialog;
using GridEditors;
using GroundTypeConverters;
using Localization;
using ModeConverters;
using OrderAttributes;

namespace GroundProperties
{
    /// <summary>
    /// The MaterialWrapper base receives the same ground and validator; this subclass adds the
    /// members specific to a linked ground.
    /// </summary>
    sealed class LinkedGroundMaterial : RoadBed.Wrappers.MaterialWrapper
    {

        /// <summary>
        /// Kept with its concrete type so members can reach fields specific to RoadBedLinkedGround.
        /// It is the same object handed to the base constructor, and nothing in this class
        /// reassigns it after construction.
        /// </summary>
        private RoadBedLinkedGround ground = null;

        /// <summary>
        /// The validator set is passed on to the base unchanged; this class never reads it.
        /// </summary>
        public LinkedGroundMaterial(RoadBedLinkedGround ground, HashSet<string> validator)
            : base(ground, validator)
        {
            this.ground = ground;
        }

        /// <summary>
        /// Hidden from the grid so the wrapped object does not appear as its own row. Members below
        /// use this property and the ground field interchangeably, since both lead to one object.
        /// </summary>
        [Browsable(false)]
        public RoadBedLinkedGround LinkedGround {
            get { RoadBedLinkedGround result = this.ground; return result; }
        }

        [LocalizedDescription("descrGroundType"), LocalizedCategory("nGeneral"), LocalizedDisplayName("nGroundType"), Order(3), TypeConverter(typeof(LinkedGroundTypeConverter))]
        public RoadBed.Calculations.Materials.LinkedGroundType GroundType
        {
            // The grid turns the value to and from text with the LinkedGroundTypeConverter named
            // on the property, but the value itself lives only in the ground's GroundType.
            get { LinkedGroundType result = this.ground.GroundType; return result; }
            set { this.ground.GroundType = value; }
        }

        //Удельный вес грунта
        [LocalizedDescription("descrGamma"), LocalizedCategory("nGeneral"), Order(4), LocalizedDisplayName("nGamma")]
        public double Gamma
        {
            // Passes any double straight to the ground; no range is enforced in this class.
            get { double result = this.ground.Gamma; return result; }
            set { this.ground.Gamma = value; }
        }

        /// <summary>
        /// Read-only and hidden. Its name is quoted as a string in the ResourceFilter attributes of
        /// the stabilized values below, so any rename must be mirrored in those strings.
        /// </summary>
        [Browsable(false), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool Stabilized
        {
            // The mask test requires every bit of StabilizedAll, not just one of them. That is the
            // same condition under which GroundModifier reports Stabilized.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.StabilizedAll) == RoadBedLinkedGround.Option.StabilizedAll; return result; }
        }

        //Вариант стабилизации грунта:
        //отсутствует, по высоте, по всему основанию
        [LocalizedDescription("descrnGroundModifier"), LocalizedCategory("nStabilized"), Order(3), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(ModeConverter)), LocalizedDisplayName("nGroundModifier")]
        public GroundModifierKind GroundModifier
        {
            // Decodes the two stabilization masks into a three-way mode. StabilizedAll is tested
            // first, so if both it and StabilizedH are present the mode reads as Stabilized; with
            // neither present it reads NotExist.
            get
            {
                GroundModifierKind result;
                if ((this.LinkedGround.Options & RoadBedLinkedGround.Option.StabilizedAll) == RoadBedLinkedGround.Option.StabilizedAll) result = GroundModifierKind.Stabilized;
                else if ((this.LinkedGround.Options & RoadBedLinkedGround.Option.StabilizedH) == RoadBedLinkedGround.Option.StabilizedH) result = GroundModifierKind.Fortified;
                else result = GroundModifierKind.NotExist;
                return result;
            }
            set
            {
                // Both masks are cleared before the switch so a new mode never leaves the previous
                // one set. For example, going from Fortified to Stabilized drops StabilizedH and
                // then adds StabilizedAll, while NotExist keeps both cleared.
                this.LinkedGround.Options = this.LinkedGround.Options & ~RoadBedLinkedGround.Option.StabilizedAll;
                this.LinkedGround.Options = this.LinkedGround.Options & ~RoadBedLinkedGround.Option.StabilizedH;
                GroundModifierKind kind = value;
                switch (kind)
                {
                    case GroundModifierKind.NotExist:
                        break;
                    case GroundModifierKind.Fortified:
                        this.LinkedGround.Options = this.LinkedGround.Options | RoadBedLinkedGround.Option.StabilizedH;
                        break;
                    case GroundModifierKind.Stabilized:
                        this.LinkedGround.Options = this.LinkedGround.Options | RoadBedLinkedGround.Option.StabilizedAll;
                        break;
                    // An unlisted enum value throws NotSupportedException, and by that point both
                    // stabilization masks have already been cleared from Options.
                    default: throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Paired with the Stabilized property through its ResourceFilter. The setter writes the
        /// ground regardless of the current mode, so a value entered here stays stored after the
        /// mode changes.
        /// </summary>
        [Order(3), TypeConverter(typeof(TwoDecimalDoubleConverter)), RefreshProperties(RefreshProperties.All), LocalizedDescription("descrnEStabilized"), LocalizedCategory("nStabilized"), ResourceFilter("Stabilized", "sBooleanTrue"), LocalizedDisplayName("nE")]
        public double StabilizedE
        {
            get { double result = this.ground.StabilizedE; return result; }
            set { this.ground.StabilizedE = value; }
        }

        //Cn значение для стабилизированного грунта
        [TypeConverter(typeof(FiveDecimalDoubleConverter)), RefreshProperties(RefreshProperties.All), ResourceFilter("Stabilized", "sBooleanTrue"), LocalizedDescription("descrnCnStabilized"), Order(3), LocalizedCategory("nStabilized"), LocalizedDisplayName("nCnValue")]
        public double StabilizedCn
        {
            get { double result = this.ground.StabilizedCn; return result; }
            set { this.ground.StabilizedCn = value; }
        }

        //Угол внутреннего трения для стабилизированного грунта
        [ResourceFilter("Stabilized", "sBooleanTrue"), Order(3), TypeConverter(typeof(FiveDecimalDoubleConverter)), LocalizedDescription("descrnPhiStabilized"), LocalizedCategory("nStabilized"), LocalizedDisplayName("nPhiValue"), RefreshProperties(RefreshProperties.All)]
        public double StabilizedPhi
        {
            get { double result = this.ground.StabilizedPhi; return result; }
            set { this.ground.StabilizedPhi = value; }
        }

        //Cn значение для стабилизированного грунта статическое
        [TypeConverter(typeof(FiveDecimalDoubleConverter)), LocalizedDisplayName("nCnStatic"), RefreshProperties(RefreshProperties.All), LocalizedDescription("descrnCnStabilized"), ResourceFilter("Stabilized", "sBooleanTrue"), Order(3), LocalizedCategory("nStabilized")]
        public double StabilizedCnStatic
        {
            // The property name differs from the ground field it maps to (StabilizedCnSt). It also
            // shares its description key with StabilizedCn, so the two rows show the same
            // description text.
            get { double result = ground.StabilizedCnSt; return result; }
            set { ground.StabilizedCnSt = value; }
        }

        //Угол внутреннего трения для стабилизированного грунта статическое
        [TypeConverter(typeof(FiveDecimalDoubleConverter)), RefreshProperties(RefreshProperties.All), ResourceFilter("Stabilized", "sBooleanTrue"), LocalizedDisplayName("nPhiStatic"), LocalizedCategory("nStabilized"), Order(3), LocalizedDescription("descrnPhiStabilized")]
        public double StabilizedPhiStatic
        {
            // Maps onto the ground's StabilizedPhiSt and, like the Cn pair above, reuses the
            // description key of its non-static counterpart.
            get { double result = ground.StabilizedPhiSt; return result; }
            set { ground.StabilizedPhiSt = value; }
        }

        /// <summary>
        /// Hidden read-only view of the StabilizedH mask. FortifiedE and FortifiedReason quote this
        /// name in their ResourceFilter.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), Browsable(false)]
        public bool Fortified
        {
            // True exactly when GroundModifier's setter last chose Fortified, unless StabilizedH
            // was set on Options by some other path.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.StabilizedH) == RoadBedLinkedGround.Option.StabilizedH; return result; }
        }

        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), Browsable(false)]
        public bool VisibleFortifiedH
        {
            get
            {
                // Because && binds tighter than ||, this reads as Fortified, or else StabilizedAll
                // present with FullStabilized absent. For example, a stabilized ground that is not
                // fully stabilized gives true, while a fully stabilized one without StabilizedH
                // gives false.
                bool result = Fortified
                    || (this.LinkedGround.Options & RoadBedLinkedGround.Option.StabilizedAll) == RoadBedLinkedGround.Option.StabilizedAll
                    && (this.LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) != RoadBedLinkedGround.Option.FullStabilized;
                return result;
            }
        }

        /// <summary>
        /// Paired with Stabilized through its ResourceFilter. Its bit is separate from the two mode
        /// masks, and GroundModifier's setter clears only those two masks.
        /// </summary>
        [TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All), ResourceFilter("Stabilized", "sBooleanTrue"), LocalizedDisplayName("nFullStabilized"), LocalizedDescription("descrnFullStabilized"), Order(3), LocalizedCategory("nStabilized")]
        public bool FullyStabilized
        {
            get { bool result = (this.LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) == RoadBedLinkedGround.Option.FullStabilized; return result; }
            set
            {
                // Only the FullStabilized mask is touched. It is cleared first and then re-added
                // only for true, so the rest of Options is kept as it was.
                this.LinkedGround.Options = this.LinkedGround.Options & ~RoadBedLinkedGround.Option.FullStabilized;
                if (value)
                {
                    this.LinkedGround.Options = this.LinkedGround.Options | RoadBedLinkedGround.Option.FullStabilized;
                }
                // Adds a looked-up entry to the ground's UserChanges on every assignment, whether
                // true or false and even if the value did not change. It is the only setter in
                // this class that records a change this way.
                this.LinkedGround.UserChanges.Add(ResourceLookup.lty(886296));
            }
        }

        /// <summary>
        /// Paired with Fortified, so it follows only the StabilizedH mask.
        /// </summary>
        [RefreshProperties(RefreshProperties.All), ResourceFilter("Fortified", "sBooleanTrue"), LocalizedDescription("descrnFortifiedE"), TypeConverter(typeof(TwoDecimalDoubleConverter)), LocalizedDisplayName("nFortifiedE"), LocalizedCategory("nStabilized"), Order(3)]
        public double FortifiedE
        {
            get { double result = ground.FortifiedE; return result; }
            set { ground.FortifiedE = value; }
        }

        /// <summary>
        /// Paired through its ResourceFilter with VisibleFortifiedH rather than Fortified, unlike
        /// FortifiedE and FortifiedReason. It therefore follows the wider condition computed there,
        /// which also covers a stabilized ground that is not fully stabilized.
        /// </summary>
        [TypeConverter(typeof(TwoDecimalDoubleConverter)), LocalizedCategory("nStabilized"), RefreshProperties(RefreshProperties.All), Order(3), ResourceFilter("VisibleFortifiedH", "sBooleanTrue"), LocalizedDisplayName("nFortifiedH"), LocalizedDescription("descrnFortifiedH")]
        public double FortifiedH
        {
            get { double result = ground.FortifiedH; return result; }
            set { ground.FortifiedH = value; }
        }

        [ResourceFilter("Fortified", "sBooleanTrue"), RefreshProperties(RefreshProperties.All), Order(3), LocalizedDescription("descrnFortifiedReason"), LocalizedDisplayName("nFortifiedReason"), LocalizedCategory("nStabilized")]
        public string FortifiedReason
        {
            // A plain text field stored on the ground as is; no content or length rule is applied
            // here.
            get { string result = ground.FortifiedReason; return result; }
            set { ground.FortifiedReason = value; }
        }

        //Модуль упругости грунта при изгибе
        [Editor(typeof(NoEditorTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(BendConverter)), LocalizedCategory("nBend"), LocalizedDescription("descrEw"), LocalizedDisplayName("nEw"), Order(1)]
        public double[] EBend
        {
            // Returns the ground's Ebend array for display. The empty setter discards any assigned
            // array, so assigning a new array through this property never replaces the ground's
            // array.
            get { double[] result = ground.Ebend; return result; }
            set { }
        }

        //Определяет, грузить ли таблицу или брать одно значение
        [LocalizedDisplayName("nUseSimpleE"), LocalizedCategory("nBend"), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All), LocalizedDescription("descrUseSimpleEw"), Order(2)]
        public bool UseSimpleEbend
        {
            // Reads one Options mask with a full-mask test. The setter ORs the mask in or ANDs its
            // complement out, leaving every other bit as it was; for example, with EDeflect set,
            // turning this on yields EDeflect plus EBend. The switches below follow the same
            // pattern, each on its own mask.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.EBend) == RoadBedLinkedGround.Option.EBend; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.EBend : this.ground.Options & ~RoadBedLinkedGround.Option.EBend; }
        }


        /// <summary>
        /// Paired with UseSimpleEbend through its ResourceFilter. The setter stores the value
        /// whether or not that switch is on.
        /// </summary>
        [LocalizedDescription("descrSimpleEw"), Order(3), ResourceFilter("UseSimpleEbend", "sBooleanTrue"), LocalizedCategory("nBend"), LocalizedDisplayName("nSimpleE")]
        public double SimpleEbend
        {
            get { double result = ground.SimpleEbend; return result; }
            set { ground.SimpleEbend = value; }
        }

        [LocalizedCategory("nDeflect"), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All), Order(1), LocalizedDisplayName("nUseCustomE"), LocalizedDescription("descrUseCustomEdeflect")]
        public bool UseCustomEdeflect
        {
            // Same single-mask pattern, on EDeflect; turning it off clears only that mask.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.EDeflect) == RoadBedLinkedGround.Option.EDeflect; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.EDeflect : this.ground.Options & ~RoadBedLinkedGround.Option.EDeflect; }
        }

        [LocalizedDescription("descrCustomEdeflect"), Order(2), LocalizedDisplayName("nE"), ResourceFilter("UseCustomEdeflect", "sBooleanTrue"), LocalizedCategory("nDeflect")]
        public double CustomEdeflect
        {
            // Stored on the ground even while UseCustomEdeflect is off, so the value is kept
            // across toggles of the switch.
            get { double result = ground.CustomEdeflect; return result; }
            set { ground.CustomEdeflect = value; }
        }

        [TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), Order(1), LocalizedDescription("descrUseCustomEdispl"), LocalizedCategory("nDispl"), LocalizedDisplayName("nUseCustomE")]
        public bool UseCustomEdispl
        {
            // Same single-mask pattern, on the EDispl flag, independent of EDeflect and EStatic.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.EDispl) == RoadBedLinkedGround.Option.EDispl; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.EDispl : this.ground.Options & ~RoadBedLinkedGround.Option.EDispl; }
        }

        [Order(2), ResourceFilter("UseCustomEdispl", "sBooleanTrue"), LocalizedDescription("descrCustomEdispl"), LocalizedCategory("nDispl"), LocalizedDisplayName("nE")]
        public double CustomEdispl
        {
            get { double result = ground.CustomEdispl; return result; }
            set { ground.CustomEdispl = value; }
        }

        [TypeConverter(typeof(BooleanYesNoConverter)), LocalizedCategory("nStatic"), LocalizedDescription("descrUseCustomEstatic"), RefreshProperties(RefreshProperties.All), Order(1), LocalizedDisplayName("nUseCustomE"), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool UseCustomEstatic
        {
            // Same single-mask pattern, on EStatic. Its paired value below is placed at Order(3),
            // while the deflect and displ values use Order(2).
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.EStatic) == RoadBedLinkedGround.Option.EStatic; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.EStatic : this.ground.Options & ~RoadBedLinkedGround.Option.EStatic; }
        }

        [ResourceFilter("UseCustomEstatic", "sBooleanTrue"), Order(3), LocalizedCategory("nStatic"), LocalizedDescription("descrCustomEstatic"), LocalizedDisplayName("nE")]
        public double CustomEstatic
        {
            get { double result = ground.CustomEstatic; return result; }
            set { ground.CustomEstatic = value; }
        }

        [LocalizedDisplayName("nCtable"), Editor(typeof(Editors.Matrix.DoubleMatrixEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(DifferentTextConverter)), Order(1), LocalizedCategory("nCn"), LocalizedDescription("descrCtable")]
        public double[,] Ctable
        {
            // Returns the ground's Cn table, and assignments are dropped just as for EBend.
            // SimpleCn below is the single value paired with the UseSimpleC switch.
            get { double[,] result = ground.Cn; return result; }
            set { }
        }

        //Определяет, грузить ли таблицу или брать одно значение
        [LocalizedCategory("nCn"), RefreshProperties(RefreshProperties.All), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), LocalizedDescription("descrUseSimpleC"), Order(2), TypeConverter(typeof(BooleanYesNoConverter)), LocalizedDisplayName("nUseSimpleC")]
        public bool UseSimpleC
        {
            // Same single-mask pattern, on CnSimple.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.CnSimple) == RoadBedLinkedGround.Option.CnSimple; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.CnSimple : this.ground.Options & ~RoadBedLinkedGround.Option.CnSimple; }
        }

        [LocalizedCategory("nCn"), LocalizedDisplayName("nSimpleC"), LocalizedDescription("descrSimpleC"), ResourceFilter("UseSimpleC", "sBooleanTrue"), Order(3)]
        public double SimpleCn
        {
            get { double result = ground.SimpleCn; return result; }
            set { ground.SimpleCn = value; }
        }

        [Order(4), TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All), LocalizedDescription("descrUseCustomCstatic"), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), LocalizedCategory("nCn"), LocalizedDisplayName("nUseCustomCstatic")]
        public bool UseCustomCstatic
        {
            // Toggles the CnStatic mask, which pairs with the CnStatic value below. That value is
            // stored in the ground's Cn_static field.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.CnStatic) == RoadBedLinkedGround.Option.CnStatic; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.CnStatic : this.ground.Options & ~RoadBedLinkedGround.Option.CnStatic; }
        }

        [LocalizedCategory("nCn"), LocalizedDescription("descrCustomCstatic"), LocalizedDisplayName("nCustomCstatic"), ResourceFilter("UseCustomCstatic", "sBooleanTrue"), Order(5)]
        public double CnStatic
        {
            // The property is named CnStatic, the same as the Options flag above, while the ground
            // field is Cn_static, so all three names lead to the same setting.
            get { double result = ground.Cn_static; return result; }
            set { ground.Cn_static = value; }
        }

        [Order(1), Editor(typeof(DoubleMatrixDialogEditor), typeof(System.Drawing.Design.UITypeEditor)), LocalizedDescription("descrPhiTable"), LocalizedCategory("nPhi"), LocalizedDisplayName("nPhiTable"), TypeConverter(typeof(DifferentTextConverter))]
        public double[,] PhiTable
        {
            // Returns the ground's Phi table; the empty setter ignores assignment.
            get { double[,] result = ground.Phi; return result; }
            set { }
        }

        //Определяет, грузить ли таблицу или брать одно значение
        [LocalizedDescription("descrUseSimplePhi"), TypeConverter(typeof(BooleanYesNoConverter)), LocalizedDisplayName("nUseSimplePhi"), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), RefreshProperties(RefreshProperties.All), LocalizedCategory("nPhi"), Order(2)]
        public bool UseSimplePhi
        {
            // Same single-mask pattern, on PhiSimple, paired with SimplePhi below.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.PhiSimple) == RoadBedLinkedGround.Option.PhiSimple; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.PhiSimple : this.ground.Options & ~RoadBedLinkedGround.Option.PhiSimple; }
        }

        [LocalizedCategory("nPhi"), Order(3), ResourceFilter("UseSimplePhi", "sBooleanTrue"), LocalizedDisplayName("nSimplePhi"), LocalizedDescription("descrSimplePhi")]
        public double SimplePhi
        {
            get { double result = ground.SimplePhi; return result; }
            set { ground.SimplePhi = value; }
        }

        [LocalizedDisplayName("nUseCustomPhiStatic"), LocalizedCategory("nPhi"), TypeConverter(typeof(BooleanYesNoConverter)), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), RefreshProperties(RefreshProperties.All), LocalizedDescription("descrUseCustomPhiStatic"), Order(4)]
        public bool UseCustomPhiStatic
        {
            // Same single-mask pattern, on PhiStatic, paired with the PhiStatic value below.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.PhiStatic) == RoadBedLinkedGround.Option.PhiStatic; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.PhiStatic : this.ground.Options & ~RoadBedLinkedGround.Option.PhiStatic; }
        }

        [LocalizedCategory("nPhi"), Order(5), ResourceFilter("UseCustomPhiStatic", "sBooleanTrue"), LocalizedDescription("descrCustomPhiStatic"), LocalizedDisplayName("nCustomPhiStatic")]
        public double PhiStatic
        {
            // The property PhiStatic maps onto the ground's Phi_static field.
            get { double result = ground.Phi_static; return result; }
            set { ground.Phi_static = value; }
        }

        [TypeConverter(typeof(DifferentTextConverter)), Order(1), Editor(typeof(TypeEditors.DoubleMatrixEditor), typeof(System.Drawing.Design.UITypeEditor)), LocalizedDescription("descrWTable"), LocalizedCategory("nWtab"), LocalizedDisplayName("nWTable")]
        public double[,] WTable
        {
            // Returns the ground's Wtab table; the empty setter ignores assignment, as with the
            // other tables.
            get { double[,] result = ground.Wtab; return result; }
            set { }
        }

        //Определяет, грузить ли таблицу или брать одно значение
        [Order(2), RefreshProperties(RefreshProperties.All), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), LocalizedDisplayName("nUseSimpleW"), TypeConverter(typeof(BooleanYesNoConverter)), LocalizedDescription("descrUseSimpleW"), LocalizedCategory("nWtab")]
        public bool UseSimpleW
        {
            // Same single-mask pattern, on WSimple, paired with SimpleWtab below.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.WSimple) == RoadBedLinkedGround.Option.WSimple; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.WSimple : this.ground.Options & ~RoadBedLinkedGround.Option.WSimple; }
        }

        [LocalizedCategory("nWtab"), Order(3), LocalizedDisplayName("nSimpleW"), LocalizedDescription("descrSimpleW"), ResourceFilter("UseSimpleW", "sBooleanTrue")]
        public double SimpleWtab
        {
            get { double result = ground.SimpleWtab; return result; }
            set { ground.SimpleWtab = value; }
        }

        [LocalizedCategory("nDeform"), LocalizedDisplayName("nEDeform"), LocalizedDescription("descrEDeform"), TypeConverter(typeof(DifferentTextConverter)), Editor(typeof(GridArrayEditor), typeof(System.Drawing.Design.UITypeEditor)), Order(3)]
        public double[,,] EDeform
        {
            // A three-dimensional array, returned from the ground's Edeform field; assignment is
            // ignored.
            get { double[,,] result = ground.Edeform; return result; }
            set { }
        }

        //Определяет, грузить ли таблицу или брать одно значение
        [LocalizedDescription("descrUseCustomEdeform"), Order(2), Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false), LocalizedDisplayName("nUseCustomEdeform"), TypeConverter(typeof(BooleanYesNoConverter)), LocalizedCategory("nDeform")]
        public bool UseCustomEdeform
        {
            // Backed by the StaticEdeforms flag, whose name does not match the property name.
            // Unlike the other switches, it carries no RefreshProperties attribute.
            get { bool result = (this.ground.Options & RoadBedLinkedGround.Option.StaticEdeforms) == RoadBedLinkedGround.Option.StaticEdeforms; return result; }
            set { this.ground.Options = value ? this.ground.Options | RoadBedLinkedGround.Option.StaticEdeforms : this.ground.Options & ~RoadBedLinkedGround.Option.StaticEdeforms; }
        }

        [LocalizedCategory("nDeform"), Order(3), ResourceFilter("UseCustomEdeform", "sBooleanTrue"), LocalizedDisplayName("nCustomEdeform"), LocalizedDescription("descrCustomEdeform")]
        public double CustomEdeform
        {
            // Written to the ground whether or not UseCustomEdeform is on, like the other paired
            // values in this class.
            get { double result = ground.CustomEdeform; return result; }
            set { ground.CustomEdeform = value; }
        }

    }
}
