/*
 * Loads the assembly named by the first argument and runs each type in it that has
 * RunInstaller(true) and derives from Installer. With /u the installers are uninstalled; otherwise
 * each is installed and then committed. All other arguments become parameters of one
 * InstallContext that every installer shares.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace HelpInstallerHost
{
    /// <summary>
    /// Does the installer runner's part for an installer assembly:
    /// HelpInstallerHost.exe &lt;assembly&gt; [/u] [/name=value ...]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With no arguments a usage line is printed and the exit code is 1.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: HelpInstallerHost.exe <installer assembly> [/u] [/name=value ...]");
                return 1;
            }

            bool uninstall = false;
            var context = new InstallContext();
            // Starts at 1 because args[0] is the assembly path.
            for (int i = 1; i < args.Length; i++)
            {
                // Only "/u" (in any case) selects uninstall; "-u" falls through and becomes a
                // parameter "u" with an empty value.
                if (string.Equals(args[i], "/u", StringComparison.OrdinalIgnoreCase))
                {
                    uninstall = true;
                    continue;
                }
                string arg = args[i].TrimStart('/', '-');
                int eq = arg.IndexOf('=');
                // The argument is split at the first '=': "/a=b=c" gives a = "b=c" and "/quiet"
                // gives quiet = "". A repeated name overwrites the earlier value.
                context.Parameters[eq < 0 ? arg : arg.Substring(0, eq)] = eq < 0 ? string.Empty : arg.Substring(eq + 1);
            }

            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
            {
                var attribute = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (attribute == null || !attribute.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
                    continue;

                // Each installer is created through its parameterless constructor and disposed
                // once it has run.
                using (var installer = (Installer)Activator.CreateInstance(type))
                {
                    installer.Context = context;
                    // Each installer gets a fresh state table, and Commit sees whatever Install
                    // stored in it.
                    var state = new Hashtable();
                    if (uninstall)
                    {
                        installer.Uninstall(state);
                    }
                    else
                    {
                        // If Install throws, Commit is not reached and the exception ends Main
                        // before any later installers run.
                        installer.Install(state);
                        installer.Commit(state);
                    }
                }
                Console.WriteLine("{0}: {1} done", type.FullName, uninstall ? "Uninstall" : "Install and Commit");
            }
            // Returns 0 even when no type qualified.
            return 0;
        }
    }
}
