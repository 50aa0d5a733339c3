/*
 * Tests of the VSToolboxEx command line, run by calling the non-public static Main of
 * VSToolboxEx.ToolboxProgram through reflection. RunMain starts Main on a background STA thread
 * and, while it runs, polls the display with xdotool for the parse-error message box and presses
 * Return in it. Afterwards the tests read the program's static fields, the operation manager and
 * the progress form's bar, to see what was parsed and how far progress went; being static, they
 * hold what the last Main run left.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VSToolboxEx.Tests
{
    /// <summary>
    /// Runs the program's Main as the command line does, on its own thread under the test's DISPLAY;
    /// the "Unable to Parse the Command Line" box waits for a key, which xdotool presses.
    /// </summary>
    public class ToolboxProgramTests
    {
        private const string ParseErrorCaption = "Unable to Parse the Command Line";
        private static readonly Type Program = typeof(ToolboxOperation).Assembly.GetType("VSToolboxEx.ToolboxProgram");
        private static readonly string AssemblyPath = typeof(ToolboxOperation).Assembly.Location;

        private static T GetField<T>(Type type, object instance, string name)
        {
            // The flags cover static and instance fields, public or not, so one helper serves
            // both; pass null as instance for a static field. A wrong name gives null from
            // GetField and a NullReferenceException here.
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).GetValue(instance);
        }

        private static string XDoTool(string arguments)
        {
            // Output is redirected so the window ids that search prints, one per line, can be
            // read; trimmed, it is empty when nothing matched.
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                Assert.True(xdotool.WaitForExit(5000), "xdotool did not return within 5 s.");
                return xdotool.StandardOutput.ReadToEnd().Trim();
            }
        }

        /// <summary>
        /// Returns whether the parse-error box was shown; presses it away as often as needed, for 30 s at most.
        /// </summary>
        private static bool RunMain(params string[] args)
        {
            Exception error = null;
            // Background, so a Main that never returns cannot keep the test process alive.
            var main = new System.Threading.Thread(() =>
            {
                try
                {
                    Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }) { IsBackground = true };
            // WinForms expects its UI thread to be in a single-threaded apartment.
            main.SetApartmentState(System.Threading.ApartmentState.STA);
            main.Start();

            bool boxShown = false;
            Stopwatch watch = Stopwatch.StartNew();
            // Join(200) polls every 200 ms; the loop ends when Main returns or 30 s have passed.
            while (!main.Join(200) && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                string box = XDoTool($"search --name \"{ParseErrorCaption}\"").Split('\n')[0];
                if (box.Length > 0)
                {
                    boxShown = true;
                    // Focuses the first matching box and presses Return in it, letting Main go on.
                    XDoTool($"windowfocus {box} key Return");
                }
            }

            Assert.False(main.IsAlive, "Main did not return within 30 s.");
            // Any exception thrown by Main arrives wrapped in a TargetInvocationException and
            // fails the test here.
            Assert.Null(error);
            return boxShown;
        }

        private static ToolboxOperationManager Manager
        {
            get { return GetField<ToolboxOperationManager>(Program, null, "_toolboxOperationManager"); }
        }

        private static ProgressBar ProgressBar
        {
            get { return GetField<ProgressBar>(typeof(InstallProgressForm), GetField<InstallProgressForm>(Program, null, "_installProgressForm"), "ToolboxProgressBar"); }
        }

        [Theory]
        [InlineData("/i", "/2010", false, VisualStudioVersion.Vs2010)]
        [InlineData("/u", "/2017", true, VisualStudioVersion.Vs2017)]
        public void MainParsesCommandLineIntoOneOperationAndFillsProgress(string mode, string version, bool isUninstallation, VisualStudioVersion expectedVersion)
        {
            // Path of the assembly relative to the current folder, so Main has to resolve a
            // relative path: with current folder /a/b and assembly /a/c/VSToolboxEx.dll this gives
            // ../c/VSToolboxEx.dll. The trailing separator makes the current folder count as a
            // folder, and UnescapeDataString undoes escapes such as %20.
            string relativePath = Uri.UnescapeDataString(new Uri(Environment.CurrentDirectory + Path.DirectorySeparatorChar).MakeRelativeUri(new Uri(AssemblyPath)).ToString());

            // The path arrives wrapped in quotes and the tab name as " \"My Tab\" "; the checks
            // below expect the absolute path and My Tab with spaces and quotes stripped.
            Assert.False(RunMain(mode, $"\"{relativePath}\"", " \"My Tab\" ", version));

            ToolboxOperation operation = (ToolboxOperation)Assert.Single(Manager.Operations);
            Assert.Equal(isUninstallation, operation.IsUninstallation);
            Assert.Equal(AssemblyPath, GetField<string>(typeof(ToolboxOperation), operation, "_AssemblyPath"));
            Assert.Equal("My Tab", GetField<string>(typeof(ToolboxOperation), operation, "_ToolboxTab"));
            // An uninstall carries no template; an install gets WindowsApplication.zip without one
            // being given.
            Assert.Equal(isUninstallation ? null : "WindowsApplication.zip", GetField<string>(typeof(ToolboxOperation), operation, "_ProjectTemplate"));
            Assert.Equal(expectedVersion, Manager.VisualStudioVersion);
            // In both cases the bar ends full at 5 of 5.
            Assert.Equal(5, ProgressBar.Maximum);
            Assert.Equal(5, ProgressBar.Value);
        }

        /// <summary>
        /// Each case is rejected: upper-case /I, an assembly file that does not exist, an empty tab
        /// name, version /2008, and no version at all.
        /// </summary>
        [Theory]
        [InlineData("/I", "ASSEMBLY", "My Tab", "/2010")]
        [InlineData("/i", "Missing.dll", "My Tab", "/2010")]
        [InlineData("/i", "ASSEMBLY", " \"\" ", "/2010")]
        [InlineData("/i", "ASSEMBLY", "My Tab", "/2008")]
        [InlineData("/i", "ASSEMBLY", "My Tab")]
        public void MainReportsBadArgumentAndRunsWithNoOperation(params string[] args)
        {
            // ASSEMBLY stands for the real assembly path, filled in here; each case must show the
            // parse-error box.
            Assert.True(RunMain(Array.ConvertAll(args, a => a == "ASSEMBLY" ? AssemblyPath : a)));

            // After a rejected command line no operation is queued and the bar's maximum stays 0.
            Assert.Empty(Manager.Operations);
            Assert.Equal(0, ProgressBar.Maximum);
        }
    }
}
