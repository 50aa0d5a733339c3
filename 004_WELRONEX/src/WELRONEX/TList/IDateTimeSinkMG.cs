/*
 * Raw pointer access for a sink to its datetime editor, through get and create methods.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IDateTimeSinkMG.
    /// </summary>
    interface IDateTimeSinkMG : CSinkMG
    {
        unsafe CEdObjDateTime* GetDateTimeX();
        unsafe CEdObjDateTime* CreateDateTimeX();
    }
}
