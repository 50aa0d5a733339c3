using System.Collections.Generic;
using System.IO;
using System.Linq;
using DTE = EnvDTE.DTE;
using vsToolBoxItemFormat = EnvDTE.vsToolBoxItemFormat;
using VisualStudio;
using Xunit;

namespace VSToolboxEx.Tests
{
    public class ToolboxOperationTests
    {
        /// <summary>
        /// The VSToolboxEx assembly itself is the component placed in the toolbox; its item is
        /// expected to be named AssemblyName.
        /// </summary>
        private static readonly string AssemblyPath = typeof(ToolboxOperation).Assembly.Location;
        private const string AssemblyName = "VSToolboxEx";
        private const string TabName = "My Tab";

        private static int Execute(ToolboxOperation operation, DevelopmentEnvironment environment)
        {
            int progress = 0;
            // Every event counts, whatever its arguments: an install here gives 5, an uninstall 2.
            operation.ProgressChanged += (s, e) => progress++;
            operation.Execute((DTE)environment.Proxy);
            return progress;
        }

        private static ToolBoxTab AddTab(DevelopmentEnvironment environment, params string[] itemNames)
        {
            ToolBoxTab tab = environment.ToolBox.ToolBoxTabs.Add(TabName);
            foreach (string name in itemNames)
            {
                tab.ToolBoxItems.Add(name, name, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
            }

            return tab;
        }

        [Fact]
        public void InstallCreatesProjectAndTabAndAddsItem()
        {
            var environment = new DevelopmentEnvironment("templates");

            int progress = Execute(new ToolboxOperation(AssemblyPath, TabName, "WindowsApplication.zip", "CSharp"), environment);

            Project project = Assert.Single(environment.Solution.Projects);
            Assert.Equal(Path.Combine("templates", "CSharp", "WindowsApplication.zip"), project.Template);
            // The project folder is the temp path with the project name appended directly, with no
            // separator added.
            Assert.Equal(Path.GetTempPath() + project.Name, project.Folder);
            ToolBoxTab tab = Assert.Single(environment.ToolBox.ToolBoxTabs.Tabs);
            Assert.Equal(TabName, tab.Name);
            // The operation activates the tab it installed into.
            Assert.Same(tab, environment.ToolBox.ActiveTab);
            ToolBoxItem item = Assert.Single(tab.ToolBoxItems.Items);
            Assert.Equal(AssemblyName, item.Name);
            Assert.Equal(AssemblyPath, item.Data);
            Assert.Equal(vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent, item.Format);
            Assert.Equal(5, progress);
        }

        [Fact]
        public void InstallReusesTabAndReplacesExistingItem()
        {
            var environment = new DevelopmentEnvironment("templates");
            ToolBoxTab tab = AddTab(environment, "Other", AssemblyName);
            // The list is zero-based, so index 1 is the existing VSToolboxEx item after Other.
            ToolBoxItem oldItem = tab.ToolBoxItems.Items[1];

            Execute(new ToolboxOperation(AssemblyPath, TabName, "WindowsApplication.zip", "CSharp"), environment);

            Assert.Same(tab, Assert.Single(environment.ToolBox.ToolBoxTabs.Tabs));
            // After the old item is deleted and the new one appended, the order is still Other
            // then VSToolboxEx.
            Assert.Equal(new[] { "Other", AssemblyName }, tab.ToolBoxItems.Items.Select(i => i.Name));
            Assert.DoesNotContain(oldItem, tab.ToolBoxItems.Items);
            Assert.Equal(AssemblyPath, tab.ToolBoxItems.Items[1].Data);
        }

        [Fact]
        public void UninstallRemovesItemAndTabLeftEmpty()
        {
            var environment = new DevelopmentEnvironment("templates");
            AddTab(environment, AssemblyName);

            // Uninstall creates no project and raises two progress events.
            int progress = Execute(new ToolboxOperation(AssemblyPath, TabName), environment);

            Assert.Empty(environment.ToolBox.ToolBoxTabs.Tabs);
            Assert.Empty(environment.Solution.Projects);
            Assert.Equal(2, progress);
        }

        [Fact]
        public void UninstallRemovesTabLeftWithPointerOnly()
        {
            var environment = new DevelopmentEnvironment("templates");
            // A tab holding only Pointer besides the assembly counts as empty once the assembly is
            // removed.
            AddTab(environment, "Pointer", AssemblyName);

            Execute(new ToolboxOperation(AssemblyPath, TabName), environment);

            Assert.Empty(environment.ToolBox.ToolBoxTabs.Tabs);
        }

        [Fact]
        public void UninstallKeepsTabWithOtherItems()
        {
            var environment = new DevelopmentEnvironment("templates");
            // Other keeps the tab alive; only the assembly's item goes.
            ToolBoxTab tab = AddTab(environment, "Pointer", AssemblyName, "Other");

            Execute(new ToolboxOperation(AssemblyPath, TabName), environment);

            Assert.Same(tab, Assert.Single(environment.ToolBox.ToolBoxTabs.Tabs));
            Assert.Equal(new[] { "Pointer", "Other" }, tab.ToolBoxItems.Items.Select(i => i.Name));
        }

        [Fact]
        public void UninstallWithoutTabChangesNothing()
        {
            var environment = new DevelopmentEnvironment("templates");
            // An item with the same name under a different tab is left alone, since only TabName
            // is searched.
            ToolBoxTab other = environment.ToolBox.ToolBoxTabs.Add("Other Tab");
            other.ToolBoxItems.Add(AssemblyName, AssemblyPath, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);

            int progress = Execute(new ToolboxOperation(AssemblyPath, TabName), environment);

            Assert.Same(other, Assert.Single(environment.ToolBox.ToolBoxTabs.Tabs));
            Assert.Single(other.ToolBoxItems.Items);
            Assert.Equal(2, progress);
        }
    }
}
