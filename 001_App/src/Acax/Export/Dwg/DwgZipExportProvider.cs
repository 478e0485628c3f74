/*
 * Packages a drawing and the files it references into one zip written to the caller's stream.
 * SaveToStream makes a randomly named folder under the process temp path and produces the drawing
 * there as a .dwg file. It then copies in the font file of each text style and each image file
 * that exists on disk, zips the whole folder into the stream with FastZip, and deletes the folder.
 * The resources dictionary is shared by the style pass and the image pass, so a source that is
 * already recorded is not copied again.
 */
namespace Acax.Export.Dwg
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Zip;
    using Elvora.Acax.Export;
    using Elvora.ApplicationEnvironment;
    using Elvora.Dwg;
    using Elvora.Stg;
    using DwgWriter;

    public class DwgZipExportProvider : DrawingExportProvider
    {
        public override string Alias
        {
            get { return "DwgZip"; }
        }

        public override string DisplayName
        {
            get { return Acax.Export.Dwg.Properties.Resources.ff2000_dwgzip; }
        }

        public override string Extention
        {
            get { return ".dwgz"; }
        }

        public override int Order { get { return 3009; } }

        public override void SaveToStream(Stream stream, Drawing drawing, StgDocumentOperationEventHandler additionalSettings)
        {
            // A random folder name keeps the files of separate exports apart, and everything
            // placed in this folder ends up in the zip.
            var foldername = Path.Combine(ProcessEnvironment.Current.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(foldername);
            
            // The drawing file name is known only when the target is a FileStream; for any other
            // stream a default file name inside the folder is used.
            var drawingPath = Path.Combine(foldername, "drawing.dwg");
            var fileStream = stream as FileStream;
            if (fileStream != null)
            {
                drawingPath = Path.Combine(foldername, Path.GetFileNameWithoutExtension(fileStream.Name)) + ".dwg";
            }

            new DwgFileWriter().SaveToFile(drawing, drawingPath);

            var resources = new Dictionary<string, string>();

            DwgStyles styles = drawing.Styles;
            for (int i = 0; i < styles.Count; i++)
            {
                DwgStyle style = styles[i];

                string newstylepath;
                // A style whose FileName is already a key is skipped. A style whose font path is
                // empty or missing on disk is neither copied nor recorded.
                if (!resources.TryGetValue(style.FileName, out newstylepath))
                {
                    string stylepath = style.Font.FilePath;
                    if (!string.IsNullOrEmpty(stylepath) && File.Exists(stylepath))
                    {
                        newstylepath = Path.Combine(foldername, Path.GetFileName(stylepath));
                        // When a file with that name is already in the folder, for example a font
                        // from another directory with the same file name, the first copy stays and
                        // File.Copy is never asked to overwrite it.
                        if (!File.Exists(newstylepath))
                            File.Copy(stylepath, newstylepath);

                        resources[style.FileName] = newstylepath;
                    }
                }
            }

            DwgImageDefinitions imageDefinitions = drawing.ImageDefinitions;
            for (int i = 0; i < imageDefinitions.Count; i++)
            {
                DwgImageDefinition imageDefinition = imageDefinitions[i];
                string newstylepath;
                // Image files that no longer exist at FullPath are left out of the package.
                if (!resources.TryGetValue(imageDefinition.FullPath, out newstylepath) && File.Exists(imageDefinition.FullPath))
                {
                    newstylepath = Path.Combine(foldername, Path.GetFileName(imageDefinition.FullPath));
                    if (!File.Exists(newstylepath))
                        File.Copy(imageDefinition.FullPath, newstylepath);

                    resources[imageDefinition.FullPath] = newstylepath;
                }
            }

            FastZip fastZip = new FastZip();
            // The zip is written recursively from the folder with no file filter, so everything
            // copied above goes into the package.
            // FastZip deflates every entry (CompressionMethod.Deflated); it takes no method argument.
            fastZip.CreateZip(stream, foldername, true, null, null);

            File.Delete(drawingPath);
            // The recursive delete runs only after the zip has been written, and it removes the
            // copied fonts and images along with the folder.
            Directory.Delete(foldername, true);
        }
    }
}
