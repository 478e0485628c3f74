/*
 * Backs a property grid that edits a RoadbedReinforcedConcrete within a calculation document while
 * keeping track of which values the user entered. Each setter writes the value to the concrete and
 * then adds that property's key from Strings to the concrete's UserChanges. The paired
 * ShouldSerialize method passes the same key to the base's IsChanged, and the grid's property
 * descriptors call it to decide whether to treat the value as set. Calculation results passed to
 * UpdateCachedValues leave this wrapper unchanged.
 */
using System.ComponentModel;
using System.Reflection;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Construction;
using RoadBed.Editor;
using RoadBed.FoundationClasses;
using Attributes;
using CategoryAttributes;
using Converters.Armature;
using DescriptionAttributes;
using DisplayNameAttributes;
using Documents;
using OrderAttributes;

namespace RoadBed.Wrappers
{
	[Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
	internal sealed class RoadBedReinforcedConcreteDynamicWrapper : MaterialDynamicWrapper
	{
		/// <summary>
		/// Both the document and the concrete go to MaterialDynamicWrapper; this class stores
		/// neither and reaches the concrete only through Concrete.
		/// </summary>
		public RoadBedReinforcedConcreteDynamicWrapper(CalculationDocument solution, RoadbedReinforcedConcrete concrete)
			: base(solution, concrete)
		{
		}

		/// <summary>
		/// The body is empty, so the result and layer passed in change nothing here; the values
		/// shown come from the concrete alone.
		/// </summary>
		protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
		{
		}

		[Browsable(false)]
		public RoadbedReinforcedConcrete Concrete
		{
			get { return this.Material as RoadbedReinforcedConcrete; }
		}

		/// <summary>
		/// RefreshProperties.All makes the grid read every displayed property again after this one
		/// is set.
		/// </summary>
		[LocalizedDescription("descrEbendConcreteDynamic")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nBend")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("EBend")]
		[Order(1)]
		public double Ebend
		{
			get { return this.Concrete.Ebend; }
			set
			{
				// The value is stored first and the key recorded after it, with no comparison, so
				// the Ebend key is added even when the new value equals the old one.
				this.Concrete.Ebend = value;
				this.Concrete.UserChanges.Add(Strings.Ebend);
			}
		}

		/// <summary>
		/// The property grid finds this method by the ShouldSerialize naming convention; it checks
		/// the same Strings.Ebend key that the setter records.
		/// </summary>
		public bool ShouldSerializeEbend()
		{
			return this.IsChanged(Strings.Ebend);
		}

		[LocalizedDescription("descrEdisplConcreteDynamic")]
		[LocalizedDisplayName("nE")]
		[LocalizedCategory("nDispl")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("EDispl")]
		[Order(1)]
		public double Edispl
		{
			get { return this.Concrete.Edispl; }
			set
			{
				this.Concrete.Edispl = value;
				this.Concrete.UserChanges.Add(Strings.Edispl);
			}
		}

		public bool ShouldSerializeEdispl()
		{
			return this.IsChanged(Strings.Edispl);
		}

		[LocalizedDescription("descrBtbDynamic")]
		[LocalizedDisplayName("nBtb")]
		[LocalizedCategory("nBend")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("Btb")]
		[Order(2)]
		public double Btb
		{
			get { return this.Concrete.Btb; }
			set
			{
				this.Concrete.Btb = value;
				this.Concrete.UserChanges.Add(Strings.Btb);
			}
		}

		public bool ShouldSerializeBtb()
		{
			return this.IsChanged(Strings.Btb);
		}

		/// <summary>
		/// Unlike Ebend, Edispl, Btb, ArmatureProtect, ArmatureMu and Gamma, this property,
		/// ArmatureE, ArmatureRs and ArmatureType carry no RefreshProperties, so setting them does
		/// not make the grid re-read the other rows.
		/// </summary>
		[LocalizedDescription("descrArmatureDiameter")]
		[LocalizedDisplayName("nArmatureDiameter")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureDiameter")]
		[Order(3)]
		public double ArmatureDiameter
		{
			get { return this.Concrete.ArmatureDiameter; }
			set
			{
				this.Concrete.ArmatureDiameter = value;
				this.Concrete.UserChanges.Add(Strings.ArmatureDiameter);
			}
		}

		public bool ShouldSerializeArmatureDiameter()
		{
			return this.IsChanged(Strings.ArmatureDiameter);
		}

		[LocalizedDescription("descrArmatureE")]
		[LocalizedDisplayName("nArmatureE")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureE")]
		[Order(4)]
		public double ArmatureE
		{
			get { return this.Concrete.ArmatureE; }
			set
			{
				this.Concrete.ArmatureE = value;
				this.Concrete.UserChanges.Add(Strings.ArmatureE);
			}
		}

		public bool ShouldSerializeArmatureE()
		{
			return this.IsChanged(Strings.ArmatureE);
		}

		[LocalizedDescription("descrArmatureRs")]
		[LocalizedDisplayName("nArmatureRs")]
		[LocalizedCategory("nArmature")]
		[StringValue("ArmatureRs")]
		[Order(5)]
		public double ArmatureRs
		{
			get { return this.Concrete.ArmatureRs; }
			set
			{
				this.Concrete.ArmatureRs = value;
				this.Concrete.UserChanges.Add(Strings.ArmatureRs);
			}
		}

		public bool ShouldSerializeArmatureRs()
		{
			return this.IsChanged(Strings.ArmatureRs);
		}

		[LocalizedDescription("descrArmatureProtect")]
		[LocalizedDisplayName("nArmatureProtect")]
		[LocalizedCategory("nArmature")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("ArmatureProtect")]
		[Order(6)]
		public double ArmatureProtect
		{
			get { return this.Concrete.ArmatureProtect; }
			set
			{
				this.Concrete.ArmatureProtect = value;
				this.Concrete.UserChanges.Add(Strings.ArmatureProtect);
			}
		}

		public bool ShouldSerializeArmatureProtect()
		{
			return this.IsChanged(Strings.ArmatureProtect);
		}

		[LocalizedDescription("descrArmatureMu")]
		[LocalizedDisplayName("nArmatureMu")]
		[LocalizedCategory("nArmature")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("ArmatureMu")]
		[Order(7)]
		public double ArmatureMu
		{
			get { return this.Concrete.ArmatureMu; }
			set
			{
				this.Concrete.ArmatureMu = value;
				this.Concrete.UserChanges.Add(Strings.ArmatureMu);
			}
		}

		public bool ShouldSerializeArmatureMu()
		{
			return this.IsChanged(Strings.ArmatureMu);
		}

		[LocalizedDescription("descrArmatureType")]
		[LocalizedDisplayName("nArmatureType")]
		[LocalizedCategory("nArmature")]
		[TypeConverter(typeof(ArmatureTypeConverter))]
		[StringValue("ArmatureType")]
		[Order(8)]
		public RoadBedReinforcedConcreteArmatureType ArmatureType
		{
			get { return this.Concrete.ArmatureType; }
			set
			{
				this.Concrete.ArmatureType = value;
				this.Concrete.UserChanges.Add(Strings.ArmatureType);
			}
		}

		public bool ShouldSerializeArmatureType()
		{
			return this.IsChanged(Strings.ArmatureType);
		}

		[LocalizedDescription("descrGammaConcreteDynamic")]
		[LocalizedDisplayName("nGamma")]
		[LocalizedCategory("nGeneral")]
		[RefreshProperties(RefreshProperties.All)]
		[StringValue("Gamma")]
		[Order(9)]
		public double Gamma
		{
			get { return this.Concrete.Gamma; }
			set
			{
				this.Concrete.Gamma = value;
				this.Concrete.UserChanges.Add(Strings.Gamma);
			}
		}

		public bool ShouldSerializeGamma()
		{
			// A property added here behaves like the others only with both parts: a setter that
			// records its Strings key and a method named ShouldSerialize plus the property name
			// that checks that same key.
			return this.IsChanged(Strings.Gamma);
		}
	}
}
