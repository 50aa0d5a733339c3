/*
 * Tests of HelpManagerInstaller that judge it by the files left in a per-test help folder. A test
 * copies in the launcher and a media file when it needs them, fills the installer's Context with
 * name/value parameters, runs Install and Commit or Uninstall, then reads the launcher's call log,
 * its store of installed content and the TList4HelpViewer.log the installer writes. The version
 * parameter leads to /product VS launcher calls and viewerVersion to /operation calls. One test
 * starts HelpInstallerHost as a separate process to reach the error path that shows an alert.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using HelpManagerCustomActions;
using Xunit;

namespace HelpManagerCustomActions.Tests
{
    /// <summary>
    /// Each test gets its own help folder in the temp folder, removed afterwards. The installer is
    /// driven as HelpInstallerHost drives it: Context filled from the parameters, then Install and
    /// Commit, or Uninstall.
    /// </summary>
    public class HelpManagerInstallerTests : IDisposable
    {
        /// <summary>
        /// Folder of the test assembly; the launcher and HelpInstallerHost.exe are taken from here.
        /// </summary>
        private static readonly string BinPath = Path.GetDirectoryName(typeof(HelpManagerInstallerTests).Assembly.Location);
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own random folder
        /// and no two tests share logs or store.
        /// </summary>
        private readonly string helpPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public HelpManagerInstallerTests()
        {
            Directory.CreateDirectory(helpPath);
        }

        public void Dispose()
        {
            Directory.Delete(helpPath, true);
        }

        private void AddLauncherAndMedia()
        {
            // Copying the launcher into the help folder is what lets the installer start it;
            // UninstallWithoutLauncherLogsOthers leaves this out and expects the Others exit code.
            File.Copy(Path.Combine(BinPath, "HelpLibraryManagerLauncher.exe"), Path.Combine(helpPath, "HelpLibraryManagerLauncher.exe"));
            // Only the file's presence matters to these tests; without it an install ends in
            // FailOnFetchingContentFromDisk, as the exception test shows.
            File.WriteAllText(Path.Combine(helpPath, "HelpContentSetup.msha"), "media");
        }

        private HelpManagerInstaller NewInstaller(params string[] parameters)
        {
            var installer = new HelpManagerInstaller();
            installer.Context = new InstallContext();
            // HelpPath is set before the pairs, so a pair named HelpPath would replace it.
            installer.Context.Parameters["HelpPath"] = helpPath;
            // Parameters come as name/value pairs: ("version", "100", "viewerVersion", "2.2") sets
            // version=100 and viewerVersion=2.2; an odd count throws IndexOutOfRangeException on
            // the missing value.
            for (int i = 0; i < parameters.Length; i += 2)
                installer.Context.Parameters[parameters[i]] = parameters[i + 1];
            return installer;
        }

        private void Install(params string[] parameters)
        {
            // Install and Commit share one state dictionary, so whatever Install saves in it
            // Commit can read.
            var state = new Hashtable();
            HelpManagerInstaller installer = NewInstaller(parameters);
            installer.Install(state);
            installer.Commit(state);
        }

        /// <summary>
        /// These read the files anew on each access and throw FileNotFoundException if the file was
        /// never written.
        /// </summary>
        private string[] Calls => File.ReadAllLines(Path.Combine(helpPath, "HelpLibraryManagerLauncher.calls.log"));
        private string[] Store => File.ReadAllLines(Path.Combine(helpPath, "HelpLibraryManagerLauncher.store"));
        private string Log => File.ReadAllText(Path.Combine(helpPath, "TList4HelpViewer.log"));

        [Fact]
        public void InstallWithVersionAndViewerVersionUninstallsThenInstallsInBothFormats()
        {
            AddLauncherAndMedia();

            // Both version and viewerVersion are given, so each launcher format runs once as an
            // uninstall followed by an install: four calls, two stored entries and two NoError
            // lines.
            Install("version", "100", "viewerVersion", "2.2");

            string[] calls = Calls;
            Assert.Equal(4, calls.Length);
            Assert.StartsWith("/product VS /version 100 /locale en-us /uninstall ", calls[0]);
            Assert.StartsWith("/product VS /version 100 /locale en-us /sourceMedia ", calls[1]);
            Assert.StartsWith("/operation uninstall /viewerVersion 2.2 ", calls[2]);
            Assert.StartsWith("/operation install /viewerVersion 2.2 /locale en-us /sourceuri ", calls[3]);
            Assert.Equal(2, Store.Length);
            Assert.Equal(2, Log.Split('\n').Count(l => l.StartsWith("RegisterHelp -> exit code:NoError")));
        }

        [Fact]
        public void UninstallRemovesWhatInstallAdded()
        {
            AddLauncherAndMedia();
            Install("version", "100");

            // A new installer with an empty state dictionary, so the uninstall cannot rely on
            // anything Install saved.
            NewInstaller("version", "100").Uninstall(new Hashtable());

            Assert.Empty(Store);
            Assert.EndsWith("/productName \"TList for NET 4\" -> NoError", Calls.Last());
            // The log keeps every run; cutting from the last isUninstallInProgress leaves only the
            // uninstall's entries. If the marker were missing, LastIndexOf gives -1 and Substring
            // throws.
            string lastRun = Log.Substring(Log.LastIndexOf("isUninstallInProgress", StringComparison.Ordinal));
            Assert.StartsWith("isUninstallInProgress = True", lastRun);
            Assert.Contains("RegisterHelp -> exit code:NoError", lastRun);
        }

        [Fact]
        public void UninstallOfBookNotThereReportsNoBooksToUninstallWithItsMessage()
        {
            AddLauncherAndMedia();

            // Nothing was installed first, so the launcher finds no book to remove.
            NewInstaller("viewerVersion", "2.2").Uninstall(new Hashtable());

            Assert.Contains("RegisterHelp -> exit code:NoBooksToUninstall", Log);
            Assert.Contains("RegisterHelp -> message:The arguments passed to HLM did not result in content being uninstalled.", Log);
            Assert.Contains(" --------- TList 4 Help - Uninstallation --------- ", Log);
        }

        [Fact]
        public void UninstallWithoutLauncherLogsOthers()
        {
            NewInstaller("version", "100").Uninstall(new Hashtable());

            Assert.Contains("TList 4 Help - Uninstallation", Log);
            Assert.Contains("RegisterHelp -> exit code:Others", Log);
            Assert.Contains("RegisterHelp -> message:Unknown error occurred.", Log);
        }

        /// <summary>
        /// A failed install reaches the alert; with no display MessageBox.Show throws, so the
        /// exception lands in the fallback log in the host's current folder. Run in a host process
        /// without DISPLAY (so the alert can never wait for a key), killed if it does not end.
        /// </summary>
        [Fact]
        public void ExceptionDuringInstallGoesToFallbackLogInCurrentFolder()
        {
            // The launcher but no media file, so the install fails while fetching content.
            File.Copy(Path.Combine(BinPath, "HelpLibraryManagerLauncher.exe"), Path.Combine(helpPath, "HelpLibraryManagerLauncher.exe"));
            string currentPath = Path.Combine(helpPath, "current");
            Directory.CreateDirectory(currentPath);
            // The host gets the installer assembly, the help folder and version 100, each quoted
            // so paths with spaces stay one argument.
            var start = new ProcessStartInfo(Path.Combine(BinPath, "HelpInstallerHost.exe"),
                string.Format("\"{0}\" \"/HelpPath={1}\" /version=100", typeof(HelpManagerInstaller).Assembly.Location, helpPath));
            // EnvironmentVariables may only be changed when UseShellExecute is false; otherwise
            // Process.Start throws InvalidOperationException.
            start.UseShellExecute = false;
            // A separate working folder keeps the fallback log apart from the TList4HelpViewer.log
            // in the help folder.
            start.WorkingDirectory = currentPath;
            start.EnvironmentVariables.Remove("DISPLAY");

            using (Process host = Process.Start(start))
            {
                // After 60 s the host is killed; the exit-code check below then fails the test.
                if (!host.WaitForExit(60000))
                    host.Kill();
                Assert.True(host.HasExited && host.ExitCode == 0);
            }

            Assert.Contains("RegisterHelp -> exit code:FailOnFetchingContentFromDisk", Log);
            string fallback = File.ReadAllText(Path.Combine(currentPath, "TList4HelpViewer.log"));
            Assert.Contains(" --------- TList 4 Help - Exception --------- ", fallback);
            Assert.Contains("at HelpManagerCustomActions.HelpManagerInstaller.RunLauncher", fallback);
        }
    }
}
