/* Stand-in for Windows' ole32.dll under Mono (there is no COM here): CoRegisterMessageFilter keeps no
   filter, hands back no previous one and answers S_OK. Built into libole32.so beside VSToolboxEx.exe by
   VSToolboxEx.csproj. */
int CoRegisterMessageFilter(void *newFilter, void **oldFilter)
{
    if (oldFilter) *oldFilter = 0;
    return 0;
}
