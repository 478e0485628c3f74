// Stand-in for the obfuscator's string/gate runtime (Localization.ResourceLookup), which is not in the repo.
// String methods decode nothing: each returns the token "s" + id (a valid file, XML element and dictionary key name),
// so a value written under one hidden id is read back only under the same id.
// Gate methods answer per id so that the real work runs at each call site (the sites were read one by one; the ids
// and the answer each needs are listed below). An id not in the lists answers false: about half the sites are
// written "if (gate) { } else { work }" or "if (gate) return;", and false leaves the code as it reads without the gate.
using System.Collections.Generic;

namespace Localization
{
    internal static class ResourceLookup
    {
        // ltx ids whose site runs the real work only when the gate answers true ("if (ltx(id)) { work }",
        // "if (!ltx(id)) return;"). Every other ltx id answers false; the sites that need false are listed in
        // ltxFalse for the record (MainForm 3868: the menus are built only when it is false).
        private static readonly HashSet<int> ltxTrue = new HashSet<int>
        {
            3860, 3864,                     // MainForm: File menu opening, Import
            2940, 2944, 5400, 5404,         // RoadBedMenus4.CalculationMenuExtension
            0x12a0,                         // LoadingListSerializer: item load
            4576,                           // CalculationReports6.CalculationReport.InitalizeValues
            4696,                           // CalculationSerializer.LoadReinforcement
            2560,                           // PagingBar click
            2872, 2876, 2884,               // GeneralCalculationEditor
            1056, 1816, 3372,               // FrameViewPane, FrameTabsPage, WorkspaceForm InitializeComponent
            5052, 5060,                     // App/Tree node: attributes, load
            4008, 4012, 4016, 4020,         // ResultDrawer (eawroadbed.cs)
            4004,                           // ComparisonReport.InitalizeValues
            3416, 3424,                     // LoadingDialog, GroupDialog InitializeComponent
            3768,                           // Dialogs3.OptionsDialog InitializeComponent
            4580, 4584, 4588, 4596, 4600,   // Reports4.CalculationReportWriter sections
            3760,                           // RtfViewerForm save (heartbeat still checked behind it)
            3736, 3748, 3756,               // CalculationOptionsDialog / SimpleOptionsDialog DoInit, InitializeComponent
            5248,                           // RoadBedLinkedGroundDynamicWrapper GroundModifier setter
        };

        // ltx ids that must answer false (the default): kept here as the list of read sites.
        private static readonly int[] ltxFalse =
        {
            3848, 3852, 3856, 3868, 3872, 3876, 5436,   // MainForm: closing, WndProc, Open, InitializeComponent, New, delayed jobs, recent file
            236,                                        // StoredFrameEditor.PrepareMenu
            0x129c, 0x12a4,                             // LoadingListSerializer read / write
            2964,                                       // WorkbenchForm InitializeComponent
            4572, 4592, 4000,                           // report sections that return early when true
            4712, 4704, 4688, 4692, 4700, 4708,         // Calculations.Persistence.CalculationSerializer
            4680, 4684,                                 // GeneralCalculationSerializer
            2548, 2552, 2556,                           // PagingBar mouse move, layout, paint
            5040, 5044, 5048, 5056,                     // App/Tree node read / write
            3412, 3420,                                 // LoadingDialog / GroupDialog name checks
            3764,                                       // RtfViewerForm InitializeComponent
            3740, 3744, 3752,                           // options dialogs DoCommit / InitializeComponent
            5244,                                       // RoadBedLinkedGroundDynamicWrapper cache refresh
            0x13BC, 0x140C,                             // RoadBedImport.CalculationFileReader
        };

        // Check / CheckFlag / IsEnabled / IsSet / IsFlagSet / IsReady / HasEntry ids that must answer true.
        // All others answer false: Check 1032, 5292, 4432, 3008, 3020, 3024, 3028, 3036; CheckFlag 2224, 2228, 2236;
        // IsEnabled 4672, 4676; IsSet 1380; IsFlagSet 4192 (each of those sites returns early when the gate is true).
        private static readonly HashSet<int> flagTrue = new HashSet<int>
        {
            1028, 1036,                 // Check: RoadBedMenus2.RoadBedMenu
            4428, 4436,                 // Check: ReportBuilders.CalculationReport
            3016, 3032,                 // Check: CalculationResultsView
            2232,                       // CheckFlag: RoadBedEditor
            4664, 4668,                 // IsEnabled: VersionedSerializer, SolutionSerializer load
            1372,                       // IsSet: StackFrameDocument
            3640,                       // IsReady: MaterialEditorDialog
            5240,                       // HasEntry: RoadBedGeosyntheticsWrapper
        };

        public static string GetString(int id)
        {
            return "s" + id;
        }

        public static string lty(int id)
        {
            return "s" + id;
        }

        public static string Get(int id)
        {
            return "s" + id;
        }

        public static bool ltx(int id)
        {
            return ltxTrue.Contains(id);
        }

        public static bool Check(int id)
        {
            return flagTrue.Contains(id);
        }

        public static bool CheckFlag(int id)
        {
            return flagTrue.Contains(id);
        }

        public static bool IsEnabled(int id)
        {
            return flagTrue.Contains(id);
        }

        public static bool IsSet(int id)
        {
            return flagTrue.Contains(id);
        }

        public static bool IsFlagSet(int id)
        {
            return flagTrue.Contains(id);
        }

        public static bool IsReady(int id)
        {
            return flagTrue.Contains(id);
        }

        public static bool HasEntry(int id)
        {
            return flagTrue.Contains(id);
        }
    }
}
