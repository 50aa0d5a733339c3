/*
 * Input source of a pending deactivation: MouseInput is zero and KeyboardInput is one.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum BeforeDeactivateInputType
	{
		KeyboardInput = 1,
		MouseInput = 0
	}
}
