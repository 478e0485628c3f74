/*
 * Keeps one shared rich-text report document, created on first access and reused by every later
 * read.
 */
using Elvora.Controls.Rtf;
using System.Runtime.CompilerServices;

namespace RoadBed.Reports
{
    public static class Reports
    {
        private static RtfDocument currentReport = null;
        public static RtfDocument CurrentReport {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only the first get creates it, so edits through any earlier read stay visible to
                // later callers.
                if (currentReport == null)
                {
                    currentReport = new RtfDocument();
                }

                return currentReport;
            }
        }
    }
}
