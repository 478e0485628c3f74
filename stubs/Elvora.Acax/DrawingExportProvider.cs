// Stand-in for the maker's Elvora.Acax.Export host framework (not in the repo, no registry serves it): the base
// class a CAD export host finds its export plug-ins by, with the members 001's providers override.
using System.IO;
using Elvora.Dwg;
using Elvora.Stg;

namespace Elvora.Acax.Export
{
    /// <summary>One export format: a host lists providers by Order, shows DisplayName and writes with SaveToStream.</summary>
    public abstract class DrawingExportProvider
    {
        /// <summary>Short name of the format.</summary>
        public abstract string Alias { get; }

        public abstract string DisplayName { get; }

        /// <summary>File extension with its dot.</summary>
        public abstract string Extention { get; }

        public abstract int Order { get; }

        public abstract void SaveToStream(Stream stream, Drawing drawing, StgDocumentOperationEventHandler additionalSettings);

        public override string ToString() { return DisplayName; }
    }
}
