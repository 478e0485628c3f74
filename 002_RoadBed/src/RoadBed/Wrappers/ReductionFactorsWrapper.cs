/*
 * Lets a property grid edit the name and description of a ReductionFactors object while keeping a
 * shared set of names free of duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Elvora.ApplicationEnvironment;
using RoadBed.Calculations.Loadings;
using Elvora.FoundationClasses;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;

namespace RoadBed.Wrappers
{
	[Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
	sealed class ReductionFactorsWrapper : INamedObject
	{
		
		#region construction
		/// <summary>
		/// The set is kept by reference, so renames made here update the caller's set.
		/// </summary>
		public ReductionFactorsWrapper(ReductionFactors factors, System.Collections.Generic.HashSet<string> validator)
		{
			m_Factors = factors;
			m_Validator = validator;
		}

		#endregion

		#region Properties
		[Browsable(false)]
		public ReductionFactors Factors
		{
			get { return m_Factors; }
		}



		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nName")]
		[LocalizedDescription("descrName")]
		public string Name
		{
			get
			{
				return m_Factors.Name;
			}
			// A rename is applied only when the new name differs from the current one and is not
			// already in the set; otherwise it is silently dropped. For example, with {"A","B"},
			// renaming A to B does nothing, while renaming A to C leaves {"B","C"}. A null value
			// throws at Equals.
			set
			{
				if (!value.Equals(m_Factors.Name))
				{
					if (!m_Validator.Contains(value))
					{
						m_Validator.Remove(m_Factors.Name);
						m_Factors.Name = value;
						m_Validator.Add(m_Factors.Name);
					}
				}
			}
		}

		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nDescription")]
		[LocalizedDescription("descrDescription")]
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Description
		{
			get
			{
				return m_Factors.Description;
			}
			// The description is stored as given, with no check.
			set
			{
				{
					m_Factors.Description = value;
				}
			}
		}

		#endregion

		#region Members
		ReductionFactors m_Factors;
		HashSet<string> m_Validator;
		#endregion
	}
}
