    static partial class Module1
    {
        /// <summary>
        /// Raises the control's exception for a native error status.
        /// </summary>
        internal static void TList_ThrowException(ushort errCode)
        {
            throw new CTListException(errCode, string.Format("TList error {0}.", errCode));
        }
    }
