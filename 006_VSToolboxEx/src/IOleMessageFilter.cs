using System;
using System.Runtime.InteropServices;

namespace VSToolboxEx
{
    // Declaration of the IOleMessageFilter
    // interface. This interface must be redeclared here
    // because it is marked private in the .Net Framework.
    [ComImport(), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000016-0000-0000-C000-000000000046")]
    internal interface IOleMessageFilter
    {
        /// <summary>
        /// PreserveSig keeps the raw int return values COM expects, such as retry delays and -1,
        /// instead of mapping them to exceptions.
        /// </summary>
        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
    }
}
