/*
 * Custom installer actions that register or remove help content by running an external launcher
 * executable. Install and Uninstall choose a command-line form from the installer context. A
 * "version" parameter selects the first form and "viewerVersion" the second, and both can run in
 * one call. The ProcessParameters methods turn context parameters, falling back to Helper
 * defaults, into paired install and uninstall argument strings. RunLauncher passes these strings
 * to HelpVwLauncher with the HelpPath folder. It logs each run and its exit code to a file in that
 * folder and shows a dialog only when an install fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Configuration.Install;
using System.Security.Permissions;
using System.Windows.Forms;


namespace HelpManagerCustomActions
{
    /// <summary>
    /// RunInstaller(true) makes installer utilities and setup custom actions create and run this
    /// class.
    /// </summary>
    [RunInstaller(true)]
    public class HelpManagerInstaller : Installer
    {
        /// <summary>
        /// Holds an empty container created by InitializeComponent, kept only so Dispose can
        /// release it.
        /// </summary>
        private IContainer components = null;

        public HelpManagerInstaller()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base cleanup runs whether or not managed resources were disposed.
            base.Dispose(disposing);
        }

        #region Installer methods

        /// <summary>
        /// The result depends only on the installer context; the dictionary argument is not read.
        /// Any value counts as present, even an empty one, since only null is tested.
        /// </summary>
        public bool IsVersion1(IDictionary stateSaver)
        {
            return Context.Parameters["version"] != null;
        }

        /// <summary>
        /// Uses the same test as IsVersion1, keyed on "viewerVersion". A context carrying both keys
        /// makes both checks true.
        /// </summary>
        public bool IsVersion2(IDictionary stateSaver)
        {
            return Context.Parameters["viewerVersion"] != null;
        }

        /// <summary>
        /// Builds the first-form argument strings. Each switch takes the context value or the
        /// matching Helper default. The source media path is HelpPath joined with the sourceMedia
        /// value. Example: HelpPath C:\H, version 100, sourceMedia x.msha and silent set, with
        /// nothing else given. Apart from spacing, the install string is then /silent /product "VS"
        /// /version "100" /locale en-us /sourceMedia "C:\H\x.msha".
        /// </summary>
        public void ProcessParametersV1(IDictionary stateSaver, out StringBuilder installParameters, out StringBuilder uninstallParameters)
        {
            // Get the target to tell us where the files should be installed.
            string myHelpPath = Context.Parameters["HelpPath"];

            // Build up a command line to pass to the exe
            string product = " /product \"" + (Context.Parameters["product"] ?? Helper.defaultProduct) + "\"";
            // Install and Uninstall call this only when "version" is set, so on those paths this
            // default is never reached.
            string version = " /version \"" + (Context.Parameters["version"] ?? Helper.defaultVersion) + "\"";
            string locale =  " /locale " + (Context.Parameters["locale"] ?? Helper.defaultLocale);
            // When sourceMedia is absent, Helper.defaultSourceMediaOrig is appended after HelpPath
            // and a separator.
            string sourceMedia = (Context.Parameters["sourceMedia"] != null) ? myHelpPath + "\\" + Context.Parameters["sourceMedia"] : myHelpPath + "\\" + Helper.defaultSourceMediaOrig;
            sourceMedia = " /sourceMedia \"" + sourceMedia + "\" ";
            // Silent is a flag: any value, even an empty one, adds the bare /silent switch.
            string silent = (Context.Parameters["silent"] != null) ? " /silent " : "";
            string vendor = " /vendor \"" + (Context.Parameters["vendor"] ?? Helper.defaultVendor) + "\"";
            string bookList = " /mediaBookList \"" + (Context.Parameters["bookList"] ?? Helper.defaultBookList) + "\"";
            string productName = " /productName \"" + (Context.Parameters["productName"] ?? Helper.defaultProductName) + "\"";

            installParameters = new StringBuilder();
            uninstallParameters = new StringBuilder();

            // The install string carries silent, product, version, locale and source media, in
            // that order. The uninstall string puts /uninstall where the source media goes and
            // adds vendor, /mediaBookList and product name, which the install string never
            // carries.
            installParameters.Append(silent).Append(product).Append(version).Append(locale).Append(sourceMedia);
            uninstallParameters.Append(silent).Append(product).Append(version).Append(locale).Append(" /uninstall ").Append(vendor).Append(bookList).Append(productName);
        }

        /// <summary>
        /// Builds the second-form strings. Each starts with /operation install or uninstall and
        /// ends with /wait 0. Both carry viewer version, silent, catalog name and locale. The
        /// install string adds /sourceuri, while the uninstall string adds vendor, /bookList and
        /// product name. Example: viewerVersion 2.2, HelpPath C:\H, sourceMedia x.msha and
        /// catalogName Cat. The install string is then /operation install /viewerVersion 2.2
        /// /catalogName Cat /locale en-us /sourceuri "C:\H\x.msha" /wait 0.
        /// </summary>
        public void ProcessParametersV2(IDictionary stateSaver, out StringBuilder installParameters, out StringBuilder uninstallParameters)
        {
            // Get the target to tell us where the files should be installed.
            string myHelpPath = Context.Parameters["HelpPath"];

            ////////////////////////// Build up a command line to pass to the exe
            string locale = " /locale " + (Context.Parameters["locale"] ?? Helper.defaultLocale);
            // IsVersion2 requires viewerVersion, so from Install and Uninstall this default is
            // never taken.
            string viewerVersion = " /viewerVersion " + (Context.Parameters["viewerVersion"] ?? Helper.defaultViewerVersion);
            string helpSource = (Context.Parameters["sourceMedia"] != null) ? myHelpPath + "\\" + Context.Parameters["sourceMedia"] : myHelpPath + "\\" + Helper.defaultSourceMediaOrig;
            string sourceUri = string.Format(" /sourceuri \"{0}\"", helpSource);
            // Catalog name is optional: when absent, the switch is left out entirely rather than
            // filled with a default.
            string catalogName = (Context.Parameters["catalogName"] != null) ? " /catalogName " + Context.Parameters["catalogName"] : "";
            string silent = (Context.Parameters["silent"] != null) ? " /silent " : "";
            string vendor = " /vendor \"" + (Context.Parameters["vendor"] ?? Helper.defaultVendor) + "\"";
            // This form names the switch /bookList, while the first form uses /mediaBookList for
            // the same value.
            string bookList = " /bookList \"" + (Context.Parameters["bookList"] ?? Helper.defaultBookList) + "\"";
            string productName = " /productName \"" + (Context.Parameters["productName"] ?? Helper.defaultProductName) + "\"";

            installParameters = new StringBuilder();
            uninstallParameters = new StringBuilder();

            installParameters
                .Append(" /operation install")
                .Append(viewerVersion)
                .Append(silent)
                .Append(catalogName)
                .Append(locale)
                .Append(sourceUri)
                .Append(" /wait 0");


            uninstallParameters
                .Append(" /operation uninstall")
                .Append(viewerVersion)
                .Append(silent)
                .Append(catalogName)
                .Append(locale)
                .Append(vendor)
                .Append(bookList)
                .Append(productName)
                .Append(" /wait 0");
        }


        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver)
        {
            // The base install runs first. The two blocks below are independent, so a context with
            // both version and viewerVersion runs both launcher sequences, first form first.
            base.Install(stateSaver);
            if (IsVersion1(stateSaver))
            {
                StringBuilder installParameters = null;
                StringBuilder uninstallParameters = null;

                ProcessParametersV1(stateSaver, out installParameters, out uninstallParameters);

                // The uninstall string runs before the install string against the same folder, so
                // content registered under these parameters is removed first. RunLauncher shows no
                // dialog for the uninstall pass, so an uninstall that finds nothing to remove does
                // not interrupt setup.
                string myHelpPath = Context.Parameters["HelpPath"];

                // code to uninstall the setup
                RunLauncher(true, uninstallParameters.ToString(), myHelpPath);

                // code to install
                RunLauncher(false, installParameters.ToString(), myHelpPath);
            }

            // Repeats the uninstall-then-install sequence with the second-form strings.
            if (IsVersion2(stateSaver))
            {
                StringBuilder installParameters2 = null;
                StringBuilder uninstallParameters2 = null;

                ProcessParametersV2(stateSaver, out installParameters2, out uninstallParameters2);

                string myHelpPath = Context.Parameters["HelpPath"];

                // code to uninstall the setup
                RunLauncher(true, uninstallParameters2.ToString(), myHelpPath);

                // code to install
                RunLauncher(false, installParameters2.ToString(), myHelpPath);
            }
        }

        /// <summary>
        /// Commit and Rollback add nothing beyond the base behaviour; nothing launched by Install
        /// is reversed here.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState)
        {
            // Mirrors Install but runs only the uninstall string of each form, discarding the
            // install string built alongside it. The version checks and parameters come from
            // Context.Parameters, not from savedState.
            base.Uninstall(savedState);
            if (IsVersion1(savedState))
            {
                StringBuilder installParameters = null;
                StringBuilder uninstallParameters = null;

                ProcessParametersV1(savedState, out installParameters, out uninstallParameters);

                string myHelpPath = Context.Parameters["HelpPath"];

                RunLauncher(true, uninstallParameters.ToString(), myHelpPath);
            }

            if (IsVersion2(savedState))
            {
                StringBuilder installParameters2 = null;
                StringBuilder uninstallParameters2 = null;

                ProcessParametersV2(savedState, out installParameters2, out uninstallParameters2);

                string myHelpPath = Context.Parameters["HelpPath"];

                RunLauncher(true, uninstallParameters2.ToString(), myHelpPath);
            }
        }

        #endregion

        #region Private methods: RunLauncher(..)

        /// <summary>
        /// Runs one launcher call and records it in a log file inside myHelpPath. The record holds
        /// a start marker, the arguments, the exit code, a readable message from the switch, a stop
        /// marker and a separator line. The flag only picks the marker text and suppresses the
        /// failure dialog for uninstalls. An exception is logged to a file opened by relative name,
        /// which resolves against the current directory, and is not rethrown.
        /// </summary>
        private void RunLauncher(bool isUninstallInProgress, string cmdLine, string myHelpPath)
        {
            try
            {
                string s = string.Format("isUninstallInProgress = {0}, \r\n cmdLine={1}, \r\n myHelpPath={2}", isUninstallInProgress, cmdLine, myHelpPath);
                // The log file has a fixed name in the help folder, and FileLogger appends, so
                // repeated runs accumulate in one file.
                using (FileLogger fileLogger = new FileLogger(myHelpPath + "\\TList4HelpViewer.log"))
                {
                    fileLogger.WriteStartMarker(!isUninstallInProgress ? "TList 4 Help - Installation" : "TList 4 Help - Uninstallation");
                    fileLogger.Write(s);

                    HelpVwLauncher hvl = new HelpVwLauncher(myHelpPath);

                    // String.ToString with a format provider returns the same string, so the
                    // arguments pass through unchanged.
                    HelpVwLauncherErrors hvErr = hvl.RegisterHelp(cmdLine.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // An exit code with a named member logs as that name; any other code logs as
                    // its number.
                    fileLogger.Write(string.Format("RegisterHelp -> exit code:{0}", hvErr));

                    string message = string.Empty;
                    // A code with no case, including any exit code outside the enum, leaves the
                    // message empty, so the next log line shows only its prefix.
                    switch (hvErr)
                    {
                        case HelpVwLauncherErrors.HelpLibraryManagerNoFound:
                            message = "The Help Library Manager was not found. It probably needs to be installed.";
                            break;
                        case HelpVwLauncherErrors.HelpLibraryManagerAlreadyRunning:
                            message = "The Help Library Manager is already running. It needs to be closed first.";
                            break;
                        case HelpVwLauncherErrors.LocalStoreNoInitialized:
                            message = "The local store is not initialized. Run the Help Library Manager to initialize it on first time use.";
                            break;
                        case HelpVwLauncherErrors.CmdArgumentIsMissing:
                            message = "A required command line argument is missing.";
                            break;
                        case HelpVwLauncherErrors.CatalogNotInstalled:
                            message = "The catalog identified by the product and version values is not installed and there wasn't enough information to create it.";
                            break;
                        case HelpVwLauncherErrors.UnknownError:
                            message = "An unknown error occurred in the Help Library Manager launcher.";
                            break;
                        case HelpVwLauncherErrors.NoError:
                            message = "The operation was successful.";
                            break;
                        case HelpVwLauncherErrors.InvalidCmdArgs:
                            message = "One or more command line arguments was missing or invalid.";
                            break;
                        case HelpVwLauncherErrors.InvalidCatalogInfo:
                            message = "Files required to install content for a new product were invalid.";
                            break;
                        case HelpVwLauncherErrors.FailOnSettingLocalStore:
                            message = "The path specified for the /content switch is invalid.";
                            break;
                        case HelpVwLauncherErrors.InvalidHelpLocation:
                            message = "The local content store is in an invalid state. This error occurs when the directory permissions do not allow writing, or a required file is missing from the directory.";
                            break;
                        case HelpVwLauncherErrors.NoBooksToUninstall:
                            message = "The arguments passed to HLM did not result in content being uninstalled. This can occur when the content is already uninstalled.";
                            break;
                        case HelpVwLauncherErrors.FailOnSilentInstall:
                            message = "The installation of content failed. Detailed information can be found in the event log and in the installation log.";
                            break;
                        case HelpVwLauncherErrors.NonAdminSetsLocalStoreOnSilentMode:
                            message = "Non-admin user is trying to initialize the store using /silent switch.";
                            break;
                        case HelpVwLauncherErrors.FailOnFetchingInstalledBooks:
                            message = "Fail on fetching installed books.";
                            break;
                        case HelpVwLauncherErrors.FailOnFetchingOnlineContent:
                            message = "Fail on fetching online content.";
                            break;
                        case HelpVwLauncherErrors.FailOnFetchingContentFromDisk:
                            message = "Fail on fetching content from disk.";
                            break;
                        case HelpVwLauncherErrors.NoBooksToInstall:
                            message = "The arguments passed to HLM did not result in content being installed. This can occur when the content is already installed.";
                            break;
                        case HelpVwLauncherErrors.FailOnUninstall:
                            message = "Fail on uninstall.";
                            break;
                        case HelpVwLauncherErrors.FailOnInstall:
                            message = "Fail on install.";
                            break;
                        case HelpVwLauncherErrors.FailOnMove:
                            message = "Fail on move.";
                            break;
                        case HelpVwLauncherErrors.FailOnUpdate:
                            message = "Fail on update.";
                            break;
                        case HelpVwLauncherErrors.FailureToElevate:
                            message = "Non-admin user is trying to initialize the store using /silent switch.";
                            break;
                        case HelpVwLauncherErrors.Cancelled:
                            message = "Cancelled.";
                            break;
                        case HelpVwLauncherErrors.Others:
                            message = "Unknown error occurred.";
                            break;
                        case HelpVwLauncherErrors.ContentManagementDisabled:
                            message = "Content management disabled.";
                            break;
                        case HelpVwLauncherErrors.OnlineHelpPreferenceDisabled:
                            message = "Online help preference disabled.";
                            break;
                        case HelpVwLauncherErrors.UpdateAlreadyRunning:
                            message = "Signals that the update didn't run because another was in progress.";
                            break;
                        default:
                            break;
                    }

                    fileLogger.Write(string.Format("RegisterHelp -> message:{0}", message));

                    // Only failed installs alert the user. Uninstall failures, such as
                    // NoBooksToUninstall from the pre-install pass, are only logged.
                    if ((isUninstallInProgress == false) && (hvErr != HelpVwLauncherErrors.NoError))
                    {
                        string msg = string.Format("Unable to install/uninstall TList.NET 4 Help. \r\n See 'TList4HelpViewer.log' file for details.");
                        MessageBox.Show(msg, "HelpViewer Register/Unregister", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    fileLogger.WriteStopMarker(!isUninstallInProgress ? "TList 4 Help - Installation" : "TList 4 Help - Uninstallation");

                    // Formatting a single space with no arguments writes a blank-looking line that
                    // separates runs in the log.
                    fileLogger.Write(string.Format(" ", new object[0]));
                }
            }
            catch (Exception e)
            {
                // This path has no folder, so the file is created in the process's current
                // directory rather than the help folder.
                using (FileLogger fileLogger = new FileLogger("TList4HelpViewer.log"))
                {
                    fileLogger.WriteStartMarker("TList 4 Help - Exception");
                    fileLogger.Write(string.Format("Exception: message{0} : StackTrace{1}", e.Message, e.StackTrace));
                    fileLogger.WriteStopMarker("TList 4 Help - Exception");
                }
            }
        }

        #endregion
    }
}
