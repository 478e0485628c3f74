/*
 * Lets a property grid edit a RoadbedReinforcedConcrete. Each property reads and writes the
 * matching member of the concrete directly, so an edit lands in the material as soon as the grid
 * assigns it. The concrete and a string set go to the MaterialWrapper base, and every accessor
 * reaches the concrete through the Concrete cast. No range checks happen here, and whatever the
 * grid passes is stored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using Attributes;
using CategoryAttributes;
using Converters.Armature;
using DescriptionAttributes;
using DisplayNameAttributes;
using OrderAttributes;

namespace ReinforcedConcreteEditing
{
	internal sealed class ReinforcedConcreteWrapper : MaterialWrapper
	{
		/// <summary>
		/// The validator set is handed to the base unchanged, and nothing in this class reads it.
		/// </summary>
		public ReinforcedConcreteWrapper(RoadbedReinforcedConcrete concrete, HashSet<string> validator)
			: base(concrete, validator)
		{
		}

		[Browsable(false)]
		public RoadbedReinforcedConcrete Concrete
		{
			// Every accessor below goes through this cast, which yields null if Material is not a
			// RoadbedReinforcedConcrete; Browsable(false) keeps this property itself off the grid.
			get { return this.Material as RoadbedReinforcedConcrete; }
		}

		/// <summary>
		/// Named GeneralEbend rather than Ebend, as GeneralEdispl is, so anything that looks
		/// properties up by name sees different names here than in the other concrete wrappers.
		/// </summary>
		[LocalizedDescription("descrGeneralEbend")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nBend")]
		[Order(1)]
		public double GeneralEbend
		{
			get { return this.Concrete.Ebend; }
			// Writes through without recording anything, unlike
			// RoadBedReinforcedConcreteDynamicWrapper, which also adds a key to the concrete's
			// UserChanges.
			set { this.Concrete.Ebend = value; }
		}

		[LocalizedDescription("descrGeneralEdispl")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nDispl")]
		[Order(1)]
		public double GeneralEdispl
		{
			get { return this.Concrete.Edispl; }
			set { this.Concrete.Edispl = value; }
		}

		[LocalizedDescription("descrBtb")]
		[LocalizedDisplayName("nBtb")]
		[LocalizedCategory("nBend")]
		[Order(2)]
		public double Btb
		{
			get { return this.Concrete.Btb; }
			set { this.Concrete.Btb = value; }
		}

		[LocalizedDescription("descrArmatureDiameter")]
		[LocalizedDisplayName("nArmatureDiameter")]
		[LocalizedCategory("nArmature")]
		[Order(3)]
		public double ArmatureDiameter
		{
			get { return this.Concrete.ArmatureDiameter; }
			set { this.Concrete.ArmatureDiameter = value; }
		}

		[LocalizedDescription("descrArmatureE")]
		[LocalizedDisplayName("nArmatureE")]
		[LocalizedCategory("nArmature")]
		[Order(4)]
		public double ArmatureE
		{
			get { return this.Concrete.ArmatureE; }
			set { this.Concrete.ArmatureE = value; }
		}

		[LocalizedDescription("descrArmatureRs")]
		[LocalizedDisplayName("nArmatureRs")]
		[LocalizedCategory("nArmature")]
		[Order(5)]
		public double ArmatureRs
		{
			get { return this.Concrete.ArmatureRs; }
			set { this.Concrete.ArmatureRs = value; }
		}

		[LocalizedDescription("descrArmatureProtect")]
		[LocalizedDisplayName("nArmatureProtect")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureProtect")]
		[Order(6)]
		public double ArmatureProtect
		{
			get { return this.Concrete.ArmatureProtect; }
			set { this.Concrete.ArmatureProtect = value; }
		}

		[LocalizedDescription("descrArmatureMu")]
		[LocalizedDisplayName("nArmatureMu")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureMu")]
		[Order(7)]
		public double ArmatureMu
		{
			get { return this.Concrete.ArmatureMu; }
			set { this.Concrete.ArmatureMu = value; }
		}

		[LocalizedDescription("descrArmatureType")]
		[LocalizedDisplayName("nArmatureType")]
		[LocalizedCategory("nArmature")]
		[TypeConverter(typeof(ArmatureTypeConverter))]
		[Order(8)]
		public RoadBedReinforcedConcreteArmatureType ArmatureType
		{
			get { return this.Concrete.ArmatureType; }
			set { this.Concrete.ArmatureType = value; }
		}

		[LocalizedDescription("descrGammaConcreteDynamic")]
		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[Order(9)]
		public double Gamma
		{
			get { return this.Concrete.Gamma; }
			set { this.Concrete.Gamma = value; }
		}
	}
}
