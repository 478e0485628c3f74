using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Acax.Export.Dwg.Properties
{
	[CompilerGenerated]
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal static string eErrorExplodeComplexEntity
		{
			get
			{
				return Resources.ResourceManager.GetString("eErrorExplodeComplexEntity", Resources.resourceCulture);
			}
		}

		internal static string ff2000_dwg
		{
			get
			{
				return Resources.ResourceManager.GetString("ff2000_dwg", Resources.resourceCulture);
			}
		}

		internal static string ff2000_dwgzip
		{
			get
			{
				return Resources.ResourceManager.GetString("ff2000_dwgzip", Resources.resourceCulture);
			}
		}

		internal static string ff2000_dwt
		{
			get
			{
				return Resources.ResourceManager.GetString("ff2000_dwt", Resources.resourceCulture);
			}
		}

		internal static string ff2004_dwg
		{
			get
			{
				return Resources.ResourceManager.GetString("ff2004_dwg", Resources.resourceCulture);
			}
		}

		internal static string ff2004_dwt
		{
			get
			{
				return Resources.ResourceManager.GetString("ff2004_dwt", Resources.resourceCulture);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					Resources.resourceMan = new ResourceManager("Acax.Export.Dwg.Properties.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Resources()
		{
		}
	}
}
