/*
 * A flag set of combobox behaviours. Each member is a single bit from 2 to 2048 and no member is
 * zero; the typeahead options use 16, 32 and 64.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[Flags]
	[ComVisible(true)]
	[Serializable]
	[Description("Combobox control options")]
	public enum ComboboxOptions
	{
		TypeaheadFilterList = 64,
		TypeaheadShowInList = 32,
		TypeaheadCompletion = 16,
		UseCellValueInEditArea = 2048,
		EditAreaFitsInGridCell = 1024,
		CaseSensitiveTextInput = 512,
		ShowDropDownList = 2,
		AutoResizeWidth = 256
	}
}
