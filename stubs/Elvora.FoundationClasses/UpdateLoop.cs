// Stand-in for the maker's Elvora.FoundationClasses (not in the repo, no registry serves it): the undo transaction
// 001's DWG writer wraps an export in, and the FileStream flush extension it calls.
using System.IO;

namespace Elvora.FoundationClasses.Undo
{
    /// <summary>An object whose changes can be gathered in a transaction and undone.</summary>
    public interface ITransactable
    {
        void BeginTransaction();
        void Rollback();
    }

    public static class UpdateLoop
    {
        /// <summary>Opens a transaction: changes made from here on are recorded.</summary>
        public static void BeginTransaction(ITransactable target) { target.BeginTransaction(); }

        /// <summary>Undoes every change recorded since the matching BeginTransaction.</summary>
        public static void Rollback(ITransactable target) { target.Rollback(); }
    }
}

namespace Elvora.FoundationClasses
{
    public static class FileStreamExtensions
    {
        /// <summary>Flushes the stream's buffers through to the disk.</summary>
        public static void FlushFile(this FileStream stream) { stream.Flush(true); }
    }
}
