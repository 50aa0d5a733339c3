namespace WELRONEX.TList
{


}
