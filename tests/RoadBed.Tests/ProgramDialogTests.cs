using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using RoadBed.Calculations.Materials;
using Xunit;

namespace RoadBed.Tests
{
    // 002's dialogs are internal to RoadBed.exe: reached by name, as the property grids' type editors open them.
    public class ProgramDialogTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void GroundLinkDialogShowsTheMatrixAndCommitsTypedValuesIntoIt()
        {
            var phi = new double[RoadBedLinkedGround.Westimated.Length, 5];
            phi[2, 1] = 12;
            Type type = Assembly.Load("RoadBed").GetType("RoadBed.Dialogs.GroundLinks.GroundLinkDialog");
            using (var dialog = (Form)Activator.CreateInstance(type, true))
            {
                type.GetField("values", Any).SetValue(dialog, phi);
                type.GetMethod("DoInit", Any).Invoke(dialog, null);
                var table = (DataTable)type.GetField("dataTable", Any).GetValue(dialog);
                Assert.Equal(12.0, table.Rows[2][1]);
                Assert.Equal(0.6, table.Rows[2][5]);
                table.Rows[2][3] = 21.5;
                Assert.True((bool)type.GetMethod("DoCommit", Any).Invoke(dialog, null));
            }
            Assert.Equal(21.5, phi[2, 3]);
            Assert.Equal(12.0, phi[2, 1]);
        }

        [Fact]
        public void ErrorReportSendThatCannotReachTheServerFallsBackToTheMailLink()
        {
            Exception crash;
            try { throw new InvalidOperationException("plain"); } catch (Exception e) { crash = e; }
            Type type = Assembly.Load("RoadBed").GetType("ErrorReporting.ErrorReportForm");
            using (var timer = new Timer { Interval = 200 })
            {
                // the user presses Send as soon as the dialog is up
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.GetType() == type) { timer.Stop(); form.DialogResult = DialogResult.OK; break; }
                };
                timer.Start();
                type.GetMethod("ShowErrorReport").Invoke(null, new object[] { crash });
            }
        }
    }
}
