// Stands in for Visual Studio's automation root (EnvDTE.DTE) and its window list (EnvDTE.Windows,
// EnvDTE.Window): the environment holds one solution and one toolbox window. Reached through
// StandInObject.Proxy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VisualStudio
{
    public sealed class DevelopmentEnvironment : StandInObject
    {
        public DevelopmentEnvironment(string templateFolder)
            : base(typeof(EnvDTE.DTE))
        {
            this.Solution = new Solution(templateFolder);
            this.ToolBox = new ToolBox();
            this.Windows = new Windows(new Window(EnvDTE.Constants.vsWindowKindToolbox, this.ToolBox));
        }

        public Solution Solution { get; }

        public Windows Windows { get; }

        public ToolBox ToolBox { get; }

        public void Quit()
        {
        }
    }

    public sealed class Windows : StandInObject
    {
        private readonly List<Window> _windows;

        public Windows(params Window[] windows)
            : base(typeof(EnvDTE.Windows))
        {
            this._windows = windows.ToList();
        }

        /// <summary>
        /// Finds a window by its kind, the window list's string index.
        /// </summary>
        public Window Item(object index)
        {
            Window window = this._windows.FirstOrDefault(w => string.Equals(w.ObjectKind, (string)index, StringComparison.OrdinalIgnoreCase));
            if (window == null)
            {
                throw new ArgumentException($"No window '{index}'.", nameof(index));
            }

            return window;
        }
    }

    public sealed class Window : StandInObject
    {
        public Window(string objectKind, object windowObject)
            : base(typeof(EnvDTE.Window))
        {
            this.ObjectKind = objectKind;
            this.Object = windowObject;
        }

        public string ObjectKind { get; }

        /// <summary>
        /// The tool the window shows (for the toolbox window, the ToolBox).
        /// </summary>
        public object Object { get; }
    }
}
