/*
 * Sink for combobox items keyed by cell value: get, create, or test whether one exists. The test
 * result is returned as a one-byte bool.
 */
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	internal interface IComboItemSinkMG : CSinkMG
	{
		unsafe CEdObjComboItem* GetComboItemX(object cellValue);
		unsafe CEdObjComboItem* CreateComboItemX(object cellValue);
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsComboItemAlreadyExist(object cellValue);
	}
}
