/*
 * Sink that gets or creates the date-time editor object as a native pointer.
 */
namespace WELRONEX.TList
{
	internal interface IDateTimeSinkMG : CSinkMG
	{
		unsafe CEdObjDateTime* GetDateTimeX();
		unsafe CEdObjDateTime* CreateDateTimeX();
	}
}
