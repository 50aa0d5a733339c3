/*
 * A flag set of checkbox behaviours. ShowCheckboxValue is 8, the click and picture options take
 * the bits from 4096 to 32768, and no member is zero.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[Flags]
	[ComVisible(true)]
	[Serializable]
	[Description("Checkbox control options")]
	public enum CheckboxOptions
	{
		DoNotInvertPicture = 32768,
		ChangeOnCellClick = 16384,
		ChangeOnTextClick = 8192,
		ChangeOnPictureClick = 4096,
		ShowCheckboxValue = 8
	}
}
