/*
 * Shows a Loading in a property grid without letting it be edited. Every public property has only
 * a getter, and each getter reads the wrapped object on every call. The grid therefore sees
 * current values and treats each of them as read-only. The constructor stores the given Loading,
 * and nothing in this class replaces it afterwards.
 */
using System.ComponentModel;
using RoadBed.Calculations.Loadings;
using System.Drawing.Design;

namespace Presentation.Loadings {
	using Bootstrap;
	using CategoryAttributes;
	using DescriptionAttributes;
	using DisplayNameAttributes;
    using System.Runtime.CompilerServices;
    

    internal sealed class ReadOnlyLoadingWrapper {

		/// <summary>
		/// The wrapped loading. The constructor does not check it for null. With a null argument
		/// the Loading getter returns null, but every other getter throws NullReferenceException on
		/// first read.
		/// </summary>
		private Loading m_Loading;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadOnlyLoadingWrapper (Loading loading)
        {
            TypeInitializer.Trigger();
            m_Loading=null;
            m_Loading=loading;
        }

		/// <summary>
		/// Browsable(false) keeps this out of the grid's rows while still letting code reach the
		/// underlying object.
		/// </summary>
		[Browsable(false)]
		public Loading Loading {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                Loading result=m_Loading;
                return result;
            }
        }

		/// <summary>
		/// Name and Description share the category key nGeneral. Q, P, Ddynamic, Dstatic and C
		/// below share nCalc. These are the same keys the editable LoadingWrapper uses.
		/// </summary>
		[LocalizedDisplayName("nName")]
		[LocalizedCategory("nGeneral")]
		[LocalizedDescription("descrName")]
		public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                string result = m_Loading.Name;
                return result;
            }
        }

        [LocalizedCategory("nGeneral")]
        [LocalizedDescription("descrDescription")]
        [LocalizedDisplayName("nDescription")]
        public string Description {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                string result = m_Loading.Description;
                return result;
            }
        }

        /// <summary>
        /// A get-only mirror of Loading.Q. LoadingWrapper exposes the same value with a setter that
        /// writes straight through.
        /// </summary>
        [LocalizedCategory("nCalc")]
        [LocalizedDescription("descrQ")]
        [LocalizedDisplayName("nQ")]
        public double Q
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double result = m_Loading.Q;
                return result;
            }
        }

        [LocalizedCategory("nCalc")]
        [LocalizedDisplayName("nP")]
        [LocalizedDescription("descrP")]
        public double P
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double result = m_Loading.P;
                return result;
            }
        }

        [LocalizedDisplayName("nDdynamic")]
        [LocalizedDescription("descrDdynamic")]
        [LocalizedCategory("nCalc")]
        public double Ddynamic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double result = m_Loading.Ddynamic;
                return result;
            }
        }

        [LocalizedDescription("descrDstatic")]
        [LocalizedDisplayName("nDstatic")]
        [LocalizedCategory("nCalc")]
        public double Dstatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double result = m_Loading.Dstatic;
                return result;
            }
        }

        [LocalizedDisplayName("nC")]
        [LocalizedCategory("nCalc")]
        [LocalizedDescription("descrC")]
        public double C
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                double result = m_Loading.C;
                return result;
            }
        }
	}

}
