/*
 * Shows a ReductionFactors object's name and description as get-only, localized property-grid
 * entries, reading each from the wrapped object on every read so later changes to it appear.
 */
using System.ComponentModel;
using System.Reflection;
using Elvora.ApplicationEnvironment;
using RoadBed.Calculations.Loadings;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;

namespace App.Loadings.ReadOnly
{
	[Obfuscation(Exclude = false)]
	sealed class ReductionFactorsReadOnlyWrapper
	{

		#region construction
		public ReductionFactorsReadOnlyWrapper(ReductionFactors factors)
		{
			// The reference is stored without a null check, so a null factors object fails only
			// when Name or Description is first read.
			m_Factors = factors;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Hidden from the grid; it lets callers get the wrapped object back.
		/// </summary>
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
		}

		[LocalizedCategory("nGeneral")]
		[LocalizedDisplayName("nDescription")]
		[LocalizedDescription("descrDescription")]
		public string Description
		{
			get
			{
				return m_Factors.Description;
			}
		}

		#endregion

		#region Members
		ReductionFactors m_Factors;
		#endregion

	}
}
