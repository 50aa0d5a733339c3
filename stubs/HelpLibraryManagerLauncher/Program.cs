// Stand-in for HelpLibraryManagerLauncher.exe, the help viewer's installer tool that
// HelpManagerCustomActions (HelpVwLauncher.RegisterHelp) starts from the help folder.
// Written only from its caller's command lines (HelpManagerInstaller.ProcessParametersV1/V2):
// it keeps the installed books in HelpLibraryManagerLauncher.store beside itself, one line per
// catalog and source media, and appends each call's arguments and answer to
// HelpLibraryManagerLauncher.calls.log beside itself. Exit codes are HelpVwLauncherErrors values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HelpManagerCustomActions;

namespace HelpLibraryManagerLauncher
{
    internal static class Program
    {
        // Switches the caller sends; "silent" and "uninstall" take no value.
        private static readonly string[] Switches = { "silent", "product", "version", "locale", "sourceMedia", "uninstall", "vendor", "mediaBookList", "productName", "operation", "viewerVersion", "sourceuri", "catalogName", "bookList", "wait" };
        private static readonly string[] Flags = { "silent", "uninstall" };

        private static int Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            HelpVwLauncherErrors result = Run(args, Path.Combine(folder, "HelpLibraryManagerLauncher.store"));
            File.AppendAllText(Path.Combine(folder, "HelpLibraryManagerLauncher.calls.log"),
                string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a)) + " -> " + result + Environment.NewLine);
            return (int)result;
        }

        private static HelpVwLauncherErrors Run(string[] args, string storePath)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i].StartsWith("/") ? Switches.FirstOrDefault(s => string.Equals(s, args[i].Substring(1), StringComparison.OrdinalIgnoreCase)) : null;
                if (name == null)
                    return HelpVwLauncherErrors.InvalidCmdArgs;
                bool hasValue = !Flags.Contains(name) && i + 1 < args.Length && !IsSwitch(args[i + 1]);
                options[name] = hasValue ? args[++i] : null;
            }

            // Format 2 names the operation; format 1 installs unless /uninstall is given.
            bool v2 = options.ContainsKey("operation");
            bool uninstall = v2 ? options["operation"] == "uninstall" : options.ContainsKey("uninstall");
            string[] needed = v2
                ? (uninstall ? new[] { "viewerVersion", "locale", "vendor", "bookList", "productName" } : new[] { "viewerVersion", "locale", "sourceuri" })
                : (uninstall ? new[] { "product", "version", "locale", "vendor", "mediaBookList", "productName" } : new[] { "product", "version", "locale", "sourceMedia" });
            if (v2 && !uninstall && options["operation"] != "install")
                return HelpVwLauncherErrors.InvalidCmdArgs;
            if (needed.Any(n => !options.TryGetValue(n, out string value) || string.IsNullOrEmpty(value)))
                return HelpVwLauncherErrors.CmdArgumentIsMissing;

            options.TryGetValue("catalogName", out string catalogName);
            string catalog = v2
                ? string.Format("viewerVersion={0} catalogName={1} locale={2}", options["viewerVersion"], catalogName, options["locale"])
                : string.Format("product={0} version={1} locale={2}", options["product"], options["version"], options["locale"]);
            // The books are only recorded as a line in the store file; no help content is read
            // from the media or added to a help catalog, as the real launcher does.
            List<string> store = File.Exists(storePath) ? File.ReadAllLines(storePath).ToList() : new List<string>();

            if (uninstall)
            {
                if (store.RemoveAll(line => line.StartsWith(catalog + " | ")) == 0)
                    return HelpVwLauncherErrors.NoBooksToUninstall;
            }
            else
            {
                string media = options[v2 ? "sourceuri" : "sourceMedia"];
                if (!File.Exists(media))
                    return HelpVwLauncherErrors.FailOnFetchingContentFromDisk;
                store.Add(catalog + " | " + media);
            }
            File.WriteAllLines(storePath, store);
            return HelpVwLauncherErrors.NoError;
        }

        private static bool IsSwitch(string arg)
        {
            return arg.StartsWith("/") && Switches.Any(s => string.Equals(s, arg.Substring(1), StringComparison.OrdinalIgnoreCase));
        }
    }
}
