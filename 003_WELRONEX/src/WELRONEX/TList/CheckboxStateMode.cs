/*
 * Number of checkbox states: TwoStates is zero and ThreeStates is one, with a designer
 * description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Checkbox control state mode")]
	public enum CheckboxStateMode
	{
		ThreeStates = 1,
		TwoStates = 0
	}
}
