using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace RoadBed.Tests
{
    public class HaspAssistantTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly Type Activation = typeof(HaspAssistant.JsonReader).Assembly.GetType("LicenseActivation.ActivationForm");

        static T Field<T>(Form form, string name) => (T)Activation.GetField(name, Any).GetValue(form);

        [Fact]
        public void OkWritesTheChosenModeFlags()
        {
            string dir = Application.StartupPath;
            // The files are deleted first so that leftovers from an earlier run cannot satisfy the
            // checks below.
            foreach (var f in new[] { "s7156", "s7072", "s7042", "s7110" })
                File.Delete(Path.Combine(dir, f));
            using (Form form = (Form)Activator.CreateInstance(Activation, true))
            {
                Field<RadioButton>(form, "rbLpNetwork").Checked = true;
                Field<CheckBox>(form, "chkLpServer").Checked = true;
                Field<TextBox>(form, "tbLpServer").Text = "8080";
                Activation.GetMethod("btnOK_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            var mode = XDocument.Load(Path.Combine(dir, "s7156")).Root;
            // Each element carries exactly one attribute, and only the third flag is set for this
            // choice.
            Assert.Equal(new[] { "0", "0", "1", "0" }, mode.Elements().Select(e => e.Attributes().Single().Value));
            Assert.Equal("8080", XDocument.Load(Path.Combine(dir, "s7072")).Root.Element("s1830").Attribute("s1864").Value);
            // These two files must not be written for this choice; the deletion above makes that
            // check meaningful.
            Assert.False(File.Exists(Path.Combine(dir, "s7042")));
            Assert.False(File.Exists(Path.Combine(dir, "s7110")));
        }

        [Fact]
        public void SignInWithAnEmptyManagerAddressIsRefused()
        {
            using (Form form = (Form)Activator.CreateInstance(Activation, true))
            {
                Field<RadioButton>(form, "rbLocalManager").Checked = true;
                var shown = new List<string>();
                // The click handler blocks in a modal message box. The timer fires from that box's
                // message loop, records its text and closes it, which is what lets Invoke return.
                var timer = new Timer { Interval = 200 };
                // closes the message box that the form shows, noting its text (Mono's message box form)
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open != form)
                        {
                            // msgbox_text is a field of Mono's message box form; on other runtimes
                            // the ?. leaves null, and the check below fails.
                            shown.Add((string)open.GetType().GetField("msgbox_text", Any)?.GetValue(open));
                            open.Close();
                        }
                };
                timer.Start();
                Activation.GetMethod("lnkExit_LinkClicked", Any).Invoke(form, new object[] { null, null });
                timer.Stop();
                Assert.Equal(new[] { "sEnterServerAddress" }, shown);
            }
        }

        static readonly Type Reader = typeof(HaspAssistant.JsonReader);

        // a response cut off inside an array: the list reader must stop, not spin on the reader's error tokens
        static bool ReadsTruncatedArray(Type owner, string method)
        {
            var read = owner.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(List<object>), Reader }, null);
            var reader = new HaspAssistant.JsonReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("[1, 2")));
            object value;
            reader.ReadValue(out value);
            var items = new List<object>();
            // Runs on another task with a 5 s limit, so a read that spins fails the test instead
            // of hanging the run. A truncated array must give false.
            var run = System.Threading.Tasks.Task.Run(() => (bool)read.Invoke(null, new object[] { items, reader }));
            Assert.True(run.Wait(5000), method + " did not return");
            return run.Result;
        }

        [Fact]
        public void TruncatedArrayEndsTheActivationFormRead()
        {
            Assert.False(ReadsTruncatedArray(Activation, "ReadJsonArray"));
        }

        [Fact]
        public void TruncatedArrayEndsTheMainFormRead()
        {
            Assert.False(ReadsTruncatedArray(typeof(HaspAssistant.MainForm), "WriteHASPAccessToken"));
        }

        [Fact]
        public void ArrayOfIntegersAndDecimalsIsWrittenBack()
        {
            var array = Activator.CreateInstance(Reader.Assembly.GetType("Json.JsonArray"), "[1, 2.5, \"a\"]");
            // Integers are written without a decimal point, with items indented by two spaces.
            // Line endings are normalised so the check does not depend on the platform.
            Assert.Equal("[\n  1,\n  2.5,\n  \"a\"\n]", array.ToString().Replace("\r\n", "\n"));
        }
    }
}
