using System.Drawing;
using System.Windows.Forms;

    // The short names under which the wrappers call the colour, key and button conversions of
    // Module1.cs.
    static partial class Module1
    {
        internal static Color ARGB(int clrNative) => NativeToColor((uint)clrNative);

        internal static Color fdg(long clrNative) => NativeToColor((uint)clrNative);

        internal static uint fdh(Color clrMG) => ColorToNative(clrMG);

        internal static Keys fdi(int iKeyCode, int iShift) => ToKeys(iKeyCode, iShift);

        internal static MouseButtons fdj(short iButtonFlags) => ToMouseButtons(iButtonFlags);

        /// <summary>
        /// Raises the control's exception for a native error status.
        /// </summary>
        internal static void TList_ThrowException(ushort errCode)
        {
            throw new CTListException(errCode, string.Format("TList error {0}.", errCode));
        }
    }
