/*
 * Command-line entry point that installs or uninstalls one toolbox item for one Visual Studio
 * version while showing a progress form. Main expects four arguments in order: mode, assembly
 * path, tab name and version, e.g. /i "Controls.dll" "My Tab" /2015. It checks them and queues one
 * ToolboxOperation on the shared manager. Parse errors appear in a message box, but execution
 * still continues afterwards. The manager's events create, advance and fill the progress form, and
 * Main disposes the manager first and the form last.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace VSToolboxEx
{
    internal static class ToolboxProgram
    {
        private static InstallProgressForm _installProgressForm;
        private const bool _isProgressVisible = true;

        private static ToolboxOperationManager _toolboxOperationManager;

        private const string ParameterInstall = "/i";
        private const string ParameterUninstall = "/u";

        private const string ParameterVs2010 = "/2010";
        private const string ParameterVs2012 = "/2012";
        private const string ParameterVs2013 = "/2013";
        private const string ParameterVs2015 = "/2015";
        private const string ParameterVs2017 = "/2017";

        /// <summary>
        /// A single-threaded apartment is required for the COM message filter that the manager
        /// registers and for the Windows Forms progress form.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Created before parsing, so the message filter is registered and Execute still runs
            // when the arguments are rejected.
            _toolboxOperationManager = new ToolboxOperationManager();
            try
            {
                if (args.Length != 4)
                {
                    throw new ArgumentException($"Incorrect number of arguments ('{args.Length}'). Should be '4'.");
                }

                string mode = args[0].Trim();
                // Quotes are removed wherever they occur in the path and tab name, and whitespace
                // is then trimmed.
                string assemblyPath = args[1].Replace("\"", "").Trim();
                string toolboxTabName = args[2].Replace("\"", "").Trim();
                string visualStudioVersionString = args[3].Trim();

                bool installMode;
                // The mode must match exactly, so /I is rejected, while the version check below
                // ignores case.
                if (string.Equals(mode, ToolboxProgram.ParameterInstall, StringComparison.Ordinal))
                {
                    installMode = true;
                }
                else if (string.Equals(mode, ToolboxProgram.ParameterUninstall, StringComparison.Ordinal))
                {
                    installMode = false;
                }
                else
                {
                    throw new ArgumentException($"The mode parameter should be either '{ToolboxProgram.ParameterInstall}' or '{ToolboxProgram.ParameterUninstall}', but was '{mode}'.");
                }

                VisualStudioVersion visualStudioVersion;
                if (string.Equals(visualStudioVersionString, ParameterVs2010, StringComparison.OrdinalIgnoreCase))
                {
                    visualStudioVersion = VisualStudioVersion.Vs2010;
                }
                else if (string.Equals(visualStudioVersionString, ParameterVs2012, StringComparison.OrdinalIgnoreCase))
                {
                    visualStudioVersion = VisualStudioVersion.Vs2012;
                }
                else if (string.Equals(visualStudioVersionString, ParameterVs2013, StringComparison.OrdinalIgnoreCase))
                {
                    visualStudioVersion = VisualStudioVersion.Vs2013;
                }
                else if (string.Equals(visualStudioVersionString, ParameterVs2015, StringComparison.OrdinalIgnoreCase))
                {
                    visualStudioVersion = VisualStudioVersion.Vs2015;
                }
                else if (string.Equals(visualStudioVersionString, ParameterVs2017, StringComparison.OrdinalIgnoreCase))
                {
                    visualStudioVersion = VisualStudioVersion.Vs2017;
                }
                else
                {
                    throw new ArgumentException($"The version parameter was incorrect: '{visualStudioVersionString}'.");
                }

                string resultingAssemblyPath;
                if (File.Exists(assemblyPath))
                {
                    // Resolves a relative path against the current directory, so the operation
                    // receives an absolute path.
                    resultingAssemblyPath = Path.GetFullPath(assemblyPath);
                }
                else
                {
                    throw new ArgumentException($"The specified path '{assemblyPath}' does not exist.");
                }

                string resultingToolboxTabName;
                // Because the name was trimmed, an all-whitespace tab name is rejected here as
                // well.
                if (toolboxTabName.Length == 0)
                {
                    throw new ArgumentException($"The tab name parameter contains invalid name: '{toolboxTabName}'.");
                }
                else
                {
                    resultingToolboxTabName = toolboxTabName;
                }

                if (installMode)
                {
                    // Installs use the C# WindowsApplication.zip template for the temporary
                    // project.
                    _toolboxOperationManager.Operations.Add(new ToolboxOperation(resultingAssemblyPath, resultingToolboxTabName, @"WindowsApplication.zip", @"CSharp"));
                }
                else
                {
                    _toolboxOperationManager.Operations.Add(new ToolboxOperation(resultingAssemblyPath, resultingToolboxTabName));
                }

                // Set last, so any earlier parse error leaves no operation queued and the version
                // at its default, Vs2010. Execute then still starts Visual Studio 2010 if its
                // ProgID is registered, with nothing to run.
                _toolboxOperationManager.VisualStudioVersion = visualStudioVersion;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), @"Unable to Parse the Command Line", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            _toolboxOperationManager.OperationStarted += InstallerOperationStarted;
            _toolboxOperationManager.OperationCompleted += InstallerOperationCompleted;
            _toolboxOperationManager.OperationProgressOccurred += InstallerOperationProgressOccurred;

            _toolboxOperationManager.Execute();

            _toolboxOperationManager.Dispose();

            // The form exists by now because Execute always raises OperationStarted first.
            // DoEvents lets the hide take effect before the form is disposed.
            _installProgressForm.Hide();
            Application.DoEvents();
            _installProgressForm.Dispose();
        }

        /// <summary>
        /// Each progress event advances the bar one step. No message loop runs, so DoEvents is what
        /// repaints the form.
        /// </summary>
        private static void InstallerOperationProgressOccurred(object sender, EventArgs e)
        {
            _installProgressForm.ToolboxProgressBar.Value++;
            Application.DoEvents();
        }

        private static void InstallerOperationCompleted(object sender, EventArgs e)
        {
            // Fills the bar however many steps arrived; for example, an uninstall raises only 2 of
            // its 5 steps.
            _installProgressForm.ToolboxProgressBar.Value = _installProgressForm.ToolboxProgressBar.Maximum;
            Application.DoEvents();
        }

        private static void InstallerOperationStarted(object sender, EventArgs e)
        {
            // Visual styles are enabled here because this handler is where the form gets created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Five steps per operation matches the five progress events a complete Install raises,
            // so one queued install gives a maximum of 5.
            int maximumProgressCount = _toolboxOperationManager.Operations.Count * 5;
            _installProgressForm = new InstallProgressForm();
            _installProgressForm.ToolboxProgressBar.Maximum = maximumProgressCount;

            _installProgressForm.Show();
            Application.DoEvents();
        }
    }
}
