/*
 * Runs the launcher executable from a given folder as a hidden child process, waits for it to exit
 * and turns its exit code into a HelpVwLauncherErrors value. The folder set at construction is
 * combined with a fixed file name on each call.
 */
using System.Diagnostics;
using System.Globalization;

namespace HelpManagerCustomActions
{
    /// <summary>
    /// The class launches the HelpLibraryManagerLauncher tool.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class HelpVwLauncher
    {
        #region Private Members

        const string HelpLibraryManagerLauncherExe = "HelpLibraryManagerLauncher.exe";

        //  App root.
        private string _appRoot;

        #endregion

        #region Public properties

        public string AppRoot
        {
            get { return _appRoot; }
            private set { _appRoot = value; }
        }

        #endregion

        #region Constructors

        public HelpVwLauncher( string appRoot)
        {
            AppRoot = appRoot;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Launches 
        /// </summary>
        public HelpVwLauncherErrors RegisterHelp(string sArguments)
        {
            var err = HelpVwLauncherErrors.NoError;
            try
            {

                
                // Joins the folder and file name with a backslash. For example, C:\H becomes
                // C:\H\HelpLibraryManagerLauncher.exe.
                var appPath = string.Format(CultureInfo.InvariantCulture, @"{0}\{1}", AppRoot, HelpLibraryManagerLauncherExe);

                var myProcess = new Process();
                myProcess.StartInfo.FileName = appPath;
                myProcess.StartInfo.Arguments = sArguments;
                // Shell execute must be off for input redirection and for CreateNoWindow to take
                // effect.
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.RedirectStandardInput = true;
                myProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;        
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.Start();
                // Waits with no timeout, so the caller's logging follows the finished run.
                myProcess.WaitForExit();

                // The cast does not validate, so an exit code with no named member passes through
                // as a bare number.
                err = (HelpVwLauncherErrors)myProcess.ExitCode;
            }
            catch
            {                
                // Any failure to start or wait, such as a missing executable, is reported as
                // Others.
                err = HelpVwLauncherErrors.Others;
            }
            
            return err;

        }
        #endregion
    }
}
