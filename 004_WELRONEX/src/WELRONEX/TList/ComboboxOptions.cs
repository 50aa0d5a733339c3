/*
 * Flags for combobox cells built with shifts: bit 1 shows the drop-down list, bits 4 to 7 handle
 * typeahead and completion, and bits 8 to 11 handle width, case sensitivity and the edit area.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
    /// <summary>
    /// Control combobox cell settings.
    /// </summary>
    [ComVisibleAttribute(true)]
    [SerializableAttribute]
    [FlagsAttribute]
    [Description("Combobox control options")]
    public enum ComboboxOptions
    {
        AutoCompletionOnSelect = 1 << 7,
        TypeaheadFilterList = 1 << 6,
        TypeaheadShowInList = 1 << 5,
        TypeaheadCompletion = 1 << 4,
        UseCellValueInEditArea = 1 << 11,
        EditAreaFitsInGridCell = 1 << 10,
        CaseSensitiveTextInput = 1 << 9,
        AutoResizeWidth = 1 << 8,
        ShowDropDownList = 1 << 1
    }
}
