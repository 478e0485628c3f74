/*
 * Describes a .dwt template export with alias DWG2000T and a display name read from the ff2000_dwt
 * resource string, and saves by handing the stream and drawing to a new Dwg2000Writer on each
 * call.
 */
using System.IO;
using Acax.Export.Dwg.Properties;
using Elvora.Acax.Export;
using Elvora.Dwg;
using Elvora.Stg;

namespace Acax.Export.Dwg
{
	public class Dwt2000ExportProvider : DrawingExportProvider
	{
		public override string Alias
		{
			get
			{
				return "DWG2000T";
			}
		}

		public override string DisplayName
		{
			get
			{
				return Resources.ff2000_dwt;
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
				// One above the 1009 of the 2004 template provider.
				return 1010;
			}
		}

		public Dwt2000ExportProvider()
		{
		}

		public override void SaveToStream(Stream stream, Drawing drawing, StgDocumentOperationEventHandler additionalSettings)
		{
			new e.Dwg2000Writer().WriteDrawing(stream, drawing);
		}
	}
}
