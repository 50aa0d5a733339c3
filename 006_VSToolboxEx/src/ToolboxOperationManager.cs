/*
 * Runs a batch of ToolboxOperation objects against one automated Visual Studio instance and
 * reports their progress through its own events. The constructor registers the object as the
 * thread's COM message filter, so calls the busy IDE rejects are retried. Execute raises
 * OperationStarted, checks the registry for the chosen version's DTE ProgID, and creates the
 * instance. It then relays each operation's ProgressChanged as OperationProgressOccurred, runs the
 * operations, and raises OperationCompleted. Dispose must follow: it closes the solution without
 * saving, quits the IDE, waits for devenv processes to end, releases the COM object and
 * unregisters the filter.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using EnvDTE;
using EnvDTE80;
using System.Diagnostics;
using System.Threading;

namespace VSToolboxEx
{
    public enum VisualStudioVersion
    {
        Vs2010,
        Vs2012,
        Vs2013,
        Vs2015,
        Vs2017
    }
    public sealed class ToolboxOperationManager : IOleMessageFilter, IDisposable
    {
        /// <summary>
        /// Holds Vs2010, the first enum member, until the property is set.
        /// </summary>
        private VisualStudioVersion _VSVersion;
        #region IOleMessageFilter Members

        /// <summary>
        /// Returning 0 accepts every incoming call, whatever its type.
        /// </summary>
        int IOleMessageFilter.HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            return 0;
        }

        /// <summary>
        /// COM calls this each time the IDE rejects an outgoing call. A retry-later rejection is
        /// tried again after 50 ms, for as long as the IDE keeps answering that way, while any
        /// other rejection cancels the call.
        /// </summary>
        int IOleMessageFilter.RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            //returns the number of milliseconds to wait
            //before retrying the call or -1 to cancel the call

            //SERVERCALL_RETRYLATER = 2,
            if (dwRejectType == 2)
                return 50;

            //SERVERCALL_REJECTED = 1
            return -1;
        }

        /// <summary>
        /// Gives the same answer for every pending message, whatever its type or the time elapsed.
        /// </summary>
        int IOleMessageFilter.MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            //PENDINGMSG_WAITDEFPROCESS = 2
            return 2;
        }

        /// <summary>
        /// Replaces the calling thread's message filter and returns the previous one through the
        /// out parameter. It works only on a single-threaded apartment thread.
        /// </summary>
        [DllImport("ole32.dll")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        #endregion

        public event EventHandler OperationStarted;

        public event EventHandler OperationProgressOccurred;

        public event EventHandler OperationCompleted;

        private EnvDTE.DTE _designTimeEnvironment;

        private IOleMessageFilter _oldOleFilter;

        /// <summary>
        /// Together with the try count, this caps the wait in Dispose at 4 × 2000 ms = 8 seconds.
        /// </summary>
        private const int VisualStudioProcessTimeout = 2000;
        private const int VisualStudioProcessTryCount = 4;

        /// <summary>
        /// Untyped list; Execute casts every element to ToolboxOperation.
        /// </summary>
        private readonly ArrayList _operations = new ArrayList();

        public ToolboxOperationManager()
        {
            // From here until Dispose unregisters it, the filter handles every DTE call made on
            // this thread.
            CoRegisterMessageFilter(this, out this._oldOleFilter);
        }

        /// <summary>
        /// Runs Dispose when the object was never disposed explicitly; Dispose then suppresses
        /// further finalization.
        /// </summary>
        ~ToolboxOperationManager()
        {
            this.Dispose();
        }

        /// <summary>
        /// The operations performed by this object.
        /// </summary>
        public ArrayList Operations
        {
            get { return this._operations; }
        }

        public VisualStudioVersion VisualStudioVersion
        {
            get { return this._VSVersion; }
            set { this._VSVersion = value; }
        }
        public void Execute()
        {
            this.OnOperationStarted();
            try
            {
                // Only a version whose DTE ProgID is registered gets started. Any exception while
                // starting it leaves the environment null.
                if (this.IsVisualStudioInstalled(this.VisualStudioVersion))
                {
                    this._designTimeEnvironment = this.GetDTE(this.VisualStudioVersion);
                }
            }
            catch
            {
                this._designTimeEnvironment = null;
            }

            foreach (ToolboxOperation operation in this._operations)
            {
                // Handlers are attached and OperationCompleted is raised even when no environment
                // was obtained, so listeners always see both OperationStarted and
                // OperationCompleted.
                operation.ProgressChanged += new EventHandler(this.OnProgressChanged);
            }

            if (this._designTimeEnvironment != null)
            {
                foreach (ToolboxOperation operation in this._operations)
                {
                    // Operations run in list order against the same DTE instance.
                    operation.Execute(this._designTimeEnvironment);
                }
            }

            this.OnOperationCompleted();
        }

        /// <summary>
        /// Maps each version to its DTE ProgID, versions 10.0 through 15.0, and creates an instance
        /// of that COM class. An unknown value throws ApplicationException.
        /// </summary>
        private EnvDTE.DTE GetDTE(VisualStudioVersion version)
        {
            Type type;
            switch (version)
            {
                case VisualStudioVersion.Vs2010:
                    type = Type.GetTypeFromProgID("VisualStudio.DTE.10.0");
                    break;
                case VisualStudioVersion.Vs2012:
                    type = Type.GetTypeFromProgID("VisualStudio.DTE.11.0");
                    break;
                case VisualStudioVersion.Vs2013:
                    type = Type.GetTypeFromProgID("VisualStudio.DTE.12.0");
                    break;
                case VisualStudioVersion.Vs2015:
                    type = Type.GetTypeFromProgID("VisualStudio.DTE.14.0");
                    break;
                case VisualStudioVersion.Vs2017:
                    type = Type.GetTypeFromProgID("VisualStudio.DTE.15.0");
                    break;
                default:
                    throw new ApplicationException($"Unknown Visual Studio version: '{version}'.");
            }

            return (EnvDTE.DTE)Activator.CreateInstance(type, true);
        }

        private void OnOperationStarted()
        {
            if (this.OperationStarted != null)
            {
                this.OperationStarted(this, EventArgs.Empty);
            }
        }

        private void OnProgressChanged(object sender, EventArgs e)
        {
            this.OnProgressOccurred();
        }

        private void OnProgressOccurred()
        {
            if (this.OperationProgressOccurred != null)
            {
                this.OperationProgressOccurred(this, EventArgs.Empty);
            }
        }

        private void OnOperationCompleted()
        {
            if (this.OperationCompleted != null)
            {
                this.OperationCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Closing the solution with false discards the temporary project unsaved. Quit asks the
        /// IDE to exit, and the wait gives the process time to end before the wrapper is released.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            if (this._designTimeEnvironment != null)
            {
                this._designTimeEnvironment.Solution.Close(false);
                this._designTimeEnvironment.Quit();
                // Blocks, up to the 8-second limit, while any process whose name starts with
                // devenv runs, including instances not started here.
                this.WaitForVisualStudioExit();
                Marshal.ReleaseComObject(this._designTimeEnvironment);
            }

            //Unregister the message filter.
            CoRegisterMessageFilter(null, out this._oldOleFilter);
            // Forces a collection and runs pending finalizers, so COM wrappers that are no longer
            // referenced are finalized before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the public method, so using blocks
        /// and direct calls follow one path.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose();
        }

        private void WaitForVisualStudioExit()
        {
            // Checks before each sleep, so an IDE that has already exited costs no waiting.
            for (int attempt = 0; attempt < ToolboxOperationManager.VisualStudioProcessTryCount; ++attempt)
            {
                if (!this.IsVisualStudioRunning())
                {
                    break;
                }
                System.Threading.Thread.Sleep(ToolboxOperationManager.VisualStudioProcessTimeout);
            }
        }

        private bool IsVisualStudioRunning()
        {
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                if (process.ProcessName.StartsWith("devenv"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks for a class-root registry key named after the same ProgID that GetDTE uses. An
        /// unknown enum value throws ApplicationException, which Execute catches.
        /// </summary>
        private bool IsVisualStudioInstalled(VisualStudioVersion version)
        {
            string versionName;
            switch (version)
            {
                case VisualStudioVersion.Vs2010:
                    versionName = "VisualStudio.DTE.10.0";
                    break;
                case VisualStudioVersion.Vs2012:
                    versionName = "VisualStudio.DTE.11.0";
                    break;
                case VisualStudioVersion.Vs2013:
                    versionName = "VisualStudio.DTE.12.0";
                    break;
                case VisualStudioVersion.Vs2015:
                    versionName = "VisualStudio.DTE.14.0";
                    break;
                case VisualStudioVersion.Vs2017:
                    versionName = "VisualStudio.DTE.15.0";
                    break;
                default:
                    throw new ApplicationException($"Unknown Visual Studio version: '{version}'.");
            }

            RegistryKey versionKey = Registry.ClassesRoot.OpenSubKey(versionName);
            return versionKey != null;
        }
    }
}
