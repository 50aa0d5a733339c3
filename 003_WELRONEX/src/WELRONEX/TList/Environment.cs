/*
 * Host environment kinds numbered zero to two. Inside this namespace, the name hides
 * System.Environment.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum Environment
	{
		IExplorer = 2,
		FoxPro = 1,
		VBVCDelphi = 0
	}
}
