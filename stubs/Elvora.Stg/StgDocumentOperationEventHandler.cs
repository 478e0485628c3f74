// Stand-in for the maker's Elvora.Stg document framework (not in the repo, no registry serves it): the delegate an
// export host hands to DrawingExportProvider.SaveToStream for extra settings; 001 never calls it.
using System;

namespace Elvora.Stg
{
    public class StgDocumentOperationEventArgs : EventArgs
    {
    }

    public delegate void StgDocumentOperationEventHandler(object sender, StgDocumentOperationEventArgs e);
}
