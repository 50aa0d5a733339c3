namespace WELRONEX.TList
{
    /// <summary>
    /// Controlling Container interface for all Control Sink classes.
    /// </summary>
    public interface CSinkMG : IRedrawMG
    {
        /// <summary>
        /// For every Control Sink, Retrieve Container interface (CSink Holder pointer).
        /// </summary>
        /// <returns></returns>
        CSinkHolderMG GetSinkHolderMG();
    }
}
