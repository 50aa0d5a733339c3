/*
 * Keeps one process-wide stack of EventHandler callbacks and runs them when the current AppDomain
 * unloads or the process exits. The static constructor creates the shared lock and the single
 * instance, and the private constructor hooks SingletonDomainUnload to both events. AddHandler
 * prepares each delegate for a constrained execution region and pushes it under the lock. The
 * unload handler enumerates the stack under the same lock, so handlers run newest first.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;

namespace CrtSupport
{
    class ModuleUninitializer : Stack
    {
        [SecuritySafeCritical]// auto-generated
        internal void AddHandler(EventHandler handler)
        {
            // lockTaken tells whether Monitor.Enter really got the lock, so the finally block
            // releases it only in that case.
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(lock_, ref lockTaken);
                // PrepareDelegate prepares the handler ahead of time so it can run inside the
                // constrained region of the unload path.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(lock_);
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            lock_ = new Object();
            _ModuleUninitializer = new ModuleUninitializer();
        }
        static Object lock_;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]// auto-generated
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            // One handler serves both events; the stack is enumerated, not popped, so a second
            // event runs the same handlers again.
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical][PrePrepareMethod]// auto-generated
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(lock_, ref lockTaken);
                IEnumerator enumerator = GetEnumerator();
                try
                {
                     while (enumerator.MoveNext())
                         ((EventHandler)enumerator.Current)(source, arguments);
                }
                finally
                {
                    // The non-generic enumerator is disposed only if it implements IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if(disposable != null)
                        disposable.Dispose();
                }
            }
            finally
            {
                if(lockTaken)
                    Monitor.Exit(lock_);
            }
        }
    }
}
