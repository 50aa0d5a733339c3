/*
 * Adds or removes one toolbox item, built from an assembly file, in a named tab of a Visual Studio
 * instance reached through its DTE automation object. The constructor you call sets the mode. The
 * four-argument constructor prepares an install, which also needs a project template and a
 * language. The two-argument constructor sets IsUninstallation. Execute sends control to Install
 * or Uninstall, and both find the tab by exact name through GetToolBoxTab and the item through
 * GetToolBoxItem. Each step raises ProgressChanged so a caller can advance a progress display.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using EnvDTE;
using EnvDTE80;

namespace VSToolboxEx
{
    public sealed class ToolboxOperation
    {
        /// <summary>
        /// Raised with a null sender and empty arguments. A complete Install raises it five times
        /// and Uninstall raises it twice.
        /// </summary>
        public event EventHandler ProgressChanged;

        private string _AssemblyPath;
        private string _ToolboxTab;
        private string _ProjectTemplate;
        private string _ProjectTemplateLanguage;

        /// <summary>
        /// Public field read by Execute. Only the uninstall constructor sets it, so the install
        /// constructor leaves it false, while the template fields stay null in uninstall mode.
        /// </summary>
        public bool IsUninstallation;

        public ToolboxOperation(string assemblyPath, string toolboxTab, string projectTemplate, string projectTemplateLanguage)
        {
            this._AssemblyPath = assemblyPath;
            this._ToolboxTab = toolboxTab;
            this._ProjectTemplate = projectTemplate;
            this._ProjectTemplateLanguage = projectTemplateLanguage;
        }

        public ToolboxOperation(string assemblyPath, string toolboxTab)
        {
            this._AssemblyPath = assemblyPath;
            this._ToolboxTab = toolboxTab;
            this.IsUninstallation = true;
        }

        private void OnProgressChanged()
        {
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(null, EventArgs.Empty);
            }
        }

        private void Install(EnvDTE.DTE visualStudio)
        {
            this.OnProgressChanged();

            // GetTempFileName creates an empty file and returns its name, and only the name
            // without its extension is kept. For example, tmpA1B2.tmp gives a project named
            // tmpA1B2 in the directory <temp>\tmpA1B2, which relies on GetTempPath ending in a
            // separator.
            string projectName = Path.GetFileNameWithoutExtension(Path.GetTempFileName());
            string projectDirectory = $"{Path.GetTempPath()}{projectName}";

            Solution2 solution = visualStudio.Solution as Solution2;
            // Without a Solution2 the method returns after its first progress event, so only one
            // of its five events is raised.
            if (solution == null)
            {
                return;
            }

            string projectTemplatePath = solution.GetProjectTemplate(this._ProjectTemplate, this._ProjectTemplateLanguage);
            this.OnProgressChanged();

            solution.AddFromTemplate(projectTemplatePath, projectDirectory, projectName, false);
            this.OnProgressChanged();

            ToolBox toolbox = (ToolBox)visualStudio.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object;

            // Reuses an existing tab with exactly this name, or creates one when none matches.
            ToolBoxTab toolboxTab = this.GetToolBoxTab(toolbox.ToolBoxTabs) ?? toolbox.ToolBoxTabs.Add(this._ToolboxTab);
            this.OnProgressChanged();

            toolboxTab.Activate();
            // Passing true deletes any matching item and adds the assembly again, so repeated
            // installs leave one item.
            this.GetToolBoxItem(toolboxTab, true);
            this.OnProgressChanged();
        }

        public void Execute(EnvDTE.DTE visualStudio)
        {
            if (this.IsUninstallation)
            {
                if (visualStudio != null) this.Uninstall(visualStudio);
            }
            else
            {
                if (visualStudio != null) this.Install(visualStudio);
            }
        }

        private void Uninstall(EnvDTE.DTE visualStudio)
        {
            this.OnProgressChanged();

            ToolBox toolbox = (ToolBox)visualStudio.Windows.Item(Constants.vsWindowKindToolbox).Object;
            ToolBoxTab toolboxTab = this.GetToolBoxTab(toolbox.ToolBoxTabs);
            if (toolboxTab != null)
            {
                toolboxTab.Activate();

                ToolBoxItem toolboxItem = this.GetToolBoxItem(toolboxTab, false);
                if (toolboxItem != null)
                {
                    toolboxItem.Delete();
                }

                // The tab is removed only when it is empty or holds nothing but the Pointer item.
                // Item uses a 1-based index here.
                if (toolboxTab.ToolBoxItems.Count == 0 ||
                    (toolboxTab.ToolBoxItems.Count == 1 && toolboxTab.ToolBoxItems.Item(1).Name == "Pointer"))
                {
                    toolboxTab.Delete();
                }
            }

            this.OnProgressChanged();
        }

        /// <summary>
        /// Returns the first tab whose name equals the configured tab name under case-sensitive
        /// ordinal comparison, or null when no tab matches.
        /// </summary>
        private ToolBoxTab GetToolBoxTab(ToolBoxTabs toolBoxTabs)
        {
            foreach (ToolBoxTab tab in toolBoxTabs)
            {
                if (string.Equals(tab.Name, this._ToolboxTab, StringComparison.Ordinal))
                {
                    return tab;
                }
            }

            return null;
        }

        private ToolBoxItem GetToolBoxItem(ToolBoxTab toolBoxTab, bool replace)
        {
            // Reads the assembly manifest from disk to get its simple name, and throws if the file
            // is not an assembly.
            string assemblyName = AssemblyName.GetAssemblyName(this._AssemblyPath).Name;
            ToolBoxItem foundItem = null;
            foreach (ToolBoxItem item in toolBoxTab.ToolBoxItems)
            {
                // Tests whether the item name occurs inside the assembly name, not whether the two
                // are equal. For assembly MyControls an item named Controls matches, and the first
                // such item found is used.
                if (assemblyName.Contains(item.Name))
                {
                    foundItem = item;
                    break;
                }
            }

            if (replace)
            {
                if (foundItem != null)
                {
                    foundItem.Delete();
                }

                // The new item is named after the assembly and added as a .NET component from the
                // file path. When replace is false, the found item, or null, is returned
                // unchanged.
                foundItem = toolBoxTab.ToolBoxItems.Add(assemblyName, this._AssemblyPath, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
            }

            return foundItem;
        }
    }
}
