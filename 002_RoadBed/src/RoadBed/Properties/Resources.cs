/*
 * Exposes localized strings and two bitmaps as static properties of the Resources class. Each
 * getter builds the resource name at call time through Localization.ResourceLookup.lty, then asks
 * ResourceManager for it under resourceCulture. Every read is therefore a fresh lookup, and the
 * result follows whatever culture resourceCulture holds at that moment.
 */
namespace RoadBed.Properties {
	using System;
	internal partial class Resources {
		/// <summary>
		/// ResourceManager.GetString returns null when the resource set has no entry under the
		/// computed name, so this and every other string property here can yield null instead of
		/// throwing for a missing key.
		/// </summary>
		internal static string sVariantsCountDone {
			// NoInlining keeps the JIT from inlining the getter into its callers, so every access
			// runs this getter and its lookup.
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604520), resourceCulture);
				return a;
			}
		}
		internal static string sVariantsCountTooSmallForOptimize {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604560), resourceCulture);
				return a;
			}
		}
		internal static string sWearCalculation {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604630), resourceCulture);
				return a;
			}
		}
		internal static string sWearLayer {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604666), resourceCulture);
				return a;
			}
		}
		internal static string sWearMenuItem {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604690), resourceCulture);
				return a;
			}
		}
		internal static string sWorkingLayer {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604720), resourceCulture);
				return a;
			}
		}
		internal static string sWrongValue {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604750), resourceCulture);
				return a;
			}
		}
		internal static string sYearsEnd {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604776), resourceCulture);
				return a;
			}
		}
		internal static string sYearsRoad {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604798), resourceCulture);
				return a;
			}
		}
		internal static string sYes {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				global::System.String a = ResourceManager.GetString(Localization.ResourceLookup.lty(604822), resourceCulture);
				return a;
			}
		}
		/// <summary>
		/// GetObject returns an object that is then cast to Bitmap. A missing entry yields null,
		/// while an entry of another type throws InvalidCastException. zoom_limits below behaves
		/// the same way.
		/// </summary>
		internal static global::System.Drawing.Bitmap template_report {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object a = ResourceManager.GetObject(Localization.ResourceLookup.lty(604834), resourceCulture);
				return ((global::System.Drawing.Bitmap)(a));
			}
		}
		internal static global::System.Drawing.Bitmap zoom_limits {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				object a = ResourceManager.GetObject(Localization.ResourceLookup.lty(604868), resourceCulture);
				return ((global::System.Drawing.Bitmap)(a));
			}
		}
	}
}
