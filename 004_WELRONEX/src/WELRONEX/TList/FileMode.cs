/*
 * Read 0, Write 1, Close 2; this is a separate type from System.IO.FileMode, so qualify the name
 * where both are in scope.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    //
    // Control file mode.
    //
    public enum FileMode
    {
        Close = 2,
        Write = 1,
        Read = 0,
    }
}
