/*
 * Shows a RoadbedReinforcedConcrete in a property grid without allowing edits, because every
 * property has only a getter that reads the matching member of the concrete. Categories and
 * ordering match ReinforcedConcreteWrapper, but the two moduli appear as Ebend and Edispl.
 */
using System.ComponentModel;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using Attributes;
using CategoryAttributes;
using Converters.Armature;
using DescriptionAttributes;
using DisplayNameAttributes;
using OrderAttributes;

namespace ReinforcedConcreteReadOnly
{
	internal sealed class ReinforcedConcreteReadOnlyWrapper : MaterialReadOnlyWrapper
	{
		public ReinforcedConcreteReadOnlyWrapper(RoadbedReinforcedConcrete concrete)
			: base(concrete)
		{
		}

		[Browsable(false)]
		public RoadbedReinforcedConcrete Concrete
		{
			// Returns null when the base's Material is not a RoadbedReinforcedConcrete, and each
			// getter below would then throw NullReferenceException; the constructor passes the
			// base a RoadbedReinforcedConcrete.
			get { return this.Material as RoadbedReinforcedConcrete; }
		}

		[LocalizedDescription("descrGeneralEbend")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nBend")]
		[Order(1)]
		public double Ebend
		{
			// Read on each call, so changes made to the concrete elsewhere appear the next time
			// the grid reads the value.
			get { return this.Concrete.Ebend; }
		}

		[LocalizedDescription("descrGeneralEdispl")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nDispl")]
		[Order(1)]
		public double Edispl
		{
			get { return this.Concrete.Edispl; }
		}

		[LocalizedDescription("descrBtb")]
		[LocalizedDisplayName("nBtb")]
		[LocalizedCategory("nBend")]
		[Order(2)]
		public double Btb
		{
			get { return this.Concrete.Btb; }
		}

		[LocalizedDescription("descrArmatureDiameter")]
		[LocalizedDisplayName("nArmatureDiameter")]
		[LocalizedCategory("nArmature")]
		[Order(3)]
		public double ArmatureDiameter
		{
			get { return this.Concrete.ArmatureDiameter; }
		}

		[LocalizedDescription("descrArmatureE")]
		[LocalizedDisplayName("nArmatureE")]
		[LocalizedCategory("nArmature")]
		[Order(4)]
		public double ArmatureE
		{
			get { return this.Concrete.ArmatureE; }
		}

		[LocalizedDescription("descrArmatureRs")]
		[LocalizedDisplayName("nArmatureRs")]
		[LocalizedCategory("nArmature")]
		[Order(5)]
		public double ArmatureRs
		{
			get { return this.Concrete.ArmatureRs; }
		}

		[LocalizedDescription("descrArmatureProtect")]
		[LocalizedDisplayName("nArmatureProtect")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureProtect")]
		[Order(6)]
		public double ArmatureProtect
		{
			get { return this.Concrete.ArmatureProtect; }
		}

		[LocalizedDescription("descrArmatureMu")]
		[LocalizedDisplayName("nArmatureMu")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureMu")]
		[Order(7)]
		public double ArmatureMu
		{
			get { return this.Concrete.ArmatureMu; }
		}

		[LocalizedDescription("descrArmatureType")]
		[LocalizedDisplayName("nArmatureType")]
		[LocalizedCategory("nArmature")]
		[TypeConverter(typeof(ArmatureTypeConverter))]
		[Order(8)]
		public RoadBedReinforcedConcreteArmatureType ArmatureType
		{
			// With no setter, the reflected property descriptor is read-only, so
			// ArmatureTypeConverter serves only to turn the value into text.
			get { return this.Concrete.ArmatureType; }
		}

		[LocalizedDescription("descrGammaConcreteDynamic")]
		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[Order(9)]
		public double Gamma
		{
			get { return this.Concrete.Gamma; }
		}
	}
}
