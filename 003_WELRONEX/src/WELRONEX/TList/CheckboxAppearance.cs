/*
 * Checkbox looks: StandardFlat is zero, Standard3D is one and Custom is two, each with a designer
 * description.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	[Description("Checkbox control appearance")]
	public enum CheckboxAppearance
	{
		Custom = 2,
		Standard3D = 1,
		StandardFlat = 0
	}
}
