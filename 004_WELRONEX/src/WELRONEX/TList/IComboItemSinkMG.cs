/*
 * Raw pointers to combo items, looked up or created by cell value, with a check for whether that
 * value already has an item.
 */
namespace WELRONEX.TList
{
    /// <summary>
    /// Interface IComboItemSinkMG. 
    /// </summary>
    interface IComboItemSinkMG : CSinkMG
    {
        unsafe CEdObjComboItem* GetComboItemX(object cellValue);
        unsafe CEdObjComboItem* CreateComboItemX(object cellValue);
        bool IsComboItemAlreadyExist(object cellValue);
    }
}
