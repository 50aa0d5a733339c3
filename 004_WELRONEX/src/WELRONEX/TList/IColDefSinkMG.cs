namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IColDefSinkMG.
    /// </summary>
    interface IColDefSinkMG : CSinkMG
    {
        /// <summary>
        /// Returns the managed grid wrapper that owns the column.
        /// </summary>
        TListGrid GetOleGrid();
    }
}
