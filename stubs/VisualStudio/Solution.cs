// Stands in for Visual Studio's open solution (EnvDTE80.Solution2, EnvDTE.Solution) and the projects it
// holds (EnvDTE.Project): a template is found under the folder the environment was given, and a project
// added from a template is kept in Projects with its template, folder and name. Nothing is written to disk.
using System.Collections.Generic;
using System.IO;

namespace VisualStudio
{
    public sealed class Solution : StandInObject
    {
        private readonly string _templateFolder;

        public Solution(string templateFolder)
            : base(typeof(EnvDTE80.Solution2), typeof(EnvDTE.Solution))
        {
            this._templateFolder = templateFolder;
        }

        public List<Project> Projects { get; } = new List<Project>();

        public string GetProjectTemplate(string templateName, string language)
        {
            return Path.Combine(this._templateFolder, language, templateName);
        }

        /// <summary>
        /// With exclusive true the current solution is closed first and the project starts a new one.
        /// </summary>
        public Project AddFromTemplate(string fileName, string destination, string projectName, bool exclusive)
        {
            if (exclusive)
            {
                this.Projects.Clear();
            }

            Project project = new Project(fileName, destination, projectName);
            this.Projects.Add(project);
            return project;
        }

        public void Close(bool saveFirst)
        {
            this.Projects.Clear();
        }
    }

    public sealed class Project : StandInObject
    {
        public Project(string template, string folder, string name)
            : base(typeof(EnvDTE.Project))
        {
            this.Template = template;
            this.Folder = folder;
            this.Name = name;
        }

        public string Template { get; }

        public string Folder { get; }

        public string Name { get; }
    }
}
