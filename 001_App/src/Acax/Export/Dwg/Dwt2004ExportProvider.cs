/*
 * Describes a .dwt template export with alias DWG2004T, the same extension as the 2000 template
 * provider but its own ff2004_dwt display name, and saves through a new DwgFileWriter on each
 * call.
 */
using System.IO;
using Acax.Export.Dwg.Properties;
using DwgWriter;
using Elvora.Acax.Export;
using Elvora.Dwg;
using Elvora.Stg;

namespace Acax.Export.Dwg
{
	public sealed class Dwt2004ExportProvider : DrawingExportProvider
	{
		public override string Alias
		{
			get
			{
				return "DWG2004T";
			}
		}

		public override string DisplayName
		{
			get
			{
				return Resources.ff2004_dwt;
			}
		}

		public override string Extention
		{
			get
			{
				return ".dwt";
			}
		}

		public override int Order
		{
			get
			{
				// One below the 1010 of the 2000 template provider.
				return 1009;
			}
		}

		public Dwt2004ExportProvider()
		{
		}

		public override void SaveToStream(Stream stream, Drawing drawing, StgDocumentOperationEventHandler additionalSettings)
		{
			new DwgFileWriter().WriteDrawing(stream, drawing);
		}
	}
}
