/*
 * Creates one shared ReportDocument on first access and returns that same instance on every later
 * access.
 */
namespace RoadBed.Report
{
    public static class Reports
    {
        private static ReportDocument reportDocument;

        public static ReportDocument CurrentReport { get { if (reportDocument == null) { reportDocument = new ReportDocument(); } return reportDocument; } }
    }
}
