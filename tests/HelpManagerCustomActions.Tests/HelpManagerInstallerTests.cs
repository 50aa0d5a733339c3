using System.Collections;
using System.Configuration.Install;
using System.IO;
using HelpManagerCustomActions;
using Xunit;

namespace HelpManagerCustomActions.Tests
{
    public class HelpManagerInstallerTests
    {
        [Fact]
        public void UninstallWithoutLauncherLogsOthers()
        {
            string helpPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(helpPath);
            var installer = new HelpManagerInstaller();
            installer.Context = new InstallContext();
            installer.Context.Parameters["HelpPath"] = helpPath;
            installer.Context.Parameters["version"] = "100";

            installer.Uninstall(new Hashtable());

            string log = File.ReadAllText(Path.Combine(helpPath, "TList4HelpViewer.log"));
            Assert.Contains("TList 4 Help - Uninstallation", log);
            Assert.Contains("RegisterHelp -> exit code:Others", log);
        }
    }
}
