/*
 * Makes a Loading editable in a property grid. Each property reads and writes the wrapped object
 * directly. The exception is Name, whose setter keeps a caller-supplied set of loading names in
 * step so that a rename cannot take a name already in the set. The Loading property is hidden from
 * the grid and returns the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RoadBed.Calculations.Loadings;
using System.Drawing.Design;

namespace RoadBed.Wrappers
{
	using Bootstrap;
	using CategoryAttributes;
	using DescriptionAttributes;
	using DisplayNameAttributes;

	using System.Runtime.CompilerServices;

	using System.Reflection;



    [System.Reflection.Obfuscation(ApplyToMembers=true, Exclude=true, StripAfterObfuscation=false)]    
	internal sealed class LoadingWrapper
	{
		private Loading m_Loading;
		/// <summary>
		/// A set of names supplied by the caller and updated in place by the Name setter. The
		/// caller owns it, and any other holder of the same set sees the changes.
		/// </summary>
		private HashSet<string> m_Validator;

		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LoadingWrapper(Loading loading, HashSet<string> validator)
		{
			TypeInitializer.Trigger();
			m_Loading = null;
			m_Validator = null;
			m_Loading = loading;
			m_Validator = validator;
		}

		
		[System.ComponentModel.Browsable(false)]
		public Loading Loading
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Loading result = m_Loading;
				return result;
			}
		}


		
        [LocalizedCategory("nGeneral")]
        [LocalizedDescription("descrName")]
        [LocalizedDisplayName("nName")]
		public String Name
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				String result = m_Loading.Name;
				return result;
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                // A rename to a taken name is dropped silently. For example, with {"A", "B"} in
                // the set, renaming A to B leaves everything as it was. Renaming A to C gives
                // {"B", "C"}.
                string newName = value;
                // Returning early on an unchanged name avoids a remove and re-add of the same
                // entry. A null value throws NullReferenceException here.
                if (newName.Equals(m_Loading.Name))
                {
                    return;
                }


                var exists = m_Validator.Contains(value);
                var isFree = !exists;
                if (isFree)
                {
                    // The old name is removed before the assignment, while m_Loading.Name still
                    // holds it. The new entry is then taken from m_Loading.Name, so the set
                    // records the name as the loading stores it.
                    m_Validator.Remove(m_Loading.Name);
                    m_Loading.Name = value;
                    m_Validator.Add(m_Loading.Name);
                }
			}
		}

		
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrDescription")]
		[LocalizedDisplayName("nDescription")]
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
		public String Description
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				String result = m_Loading.Description;
				return result;
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_Loading.Description = value;
			}
		}

		
        [LocalizedCategory("nCalc")]
        [LocalizedDescription("descrQ")]
        [LocalizedDisplayName("nQ")]
		public Double Q
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Double result = m_Loading.Q;
				return result;
			}
			
			
			
			// Q and the numeric setters below pass the value straight to the Loading with no range
			// or NaN check.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_Loading.Q = value;
			}
		}

		
        [LocalizedCategory("nCalc")]
        [LocalizedDescription("descrP")]
        [LocalizedDisplayName("nP")]
		public Double P
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Double result = m_Loading.P;
				return result;
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_Loading.P = value;
			}
		}

		
        [LocalizedCategory("nCalc")]
        [LocalizedDescription("descrDdynamic")]
        [LocalizedDisplayName("nDdynamic")]
		public Double Ddynamic
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Double result = m_Loading.Ddynamic;
				return result;
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_Loading.Ddynamic = value;
			}
		}

        [LocalizedCategory("nCalc")]
		[LocalizedDescription("descrDstatic")]
        [LocalizedDisplayName("nDstatic")]
		public Double Dstatic
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Double result = m_Loading.Dstatic;
				return result;
			}
			
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_Loading.Dstatic = value;
			}
		}

        [LocalizedCategory("nCalc")]
		[LocalizedDescription("descrC")]
        [LocalizedDisplayName("nC")]
		public Double C
		{
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Double result = m_Loading.C;
				return result;
			}
			
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				m_Loading.C = value;
			}
		}


	}

}
