/*
 * Font 3D effects: Normal is zero, Inset is one and Raised is two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum Font3D
	{
		Raised = 2,
		Inset = 1,
		Normal = 0
	}
}
