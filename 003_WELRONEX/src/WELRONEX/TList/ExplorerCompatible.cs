/*
 * Explorer compatibility levels; KeystrokesAppearance, three, equals Keystrokes one plus
 * Appearance two.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRONEX.TList
{
	[ComVisible(true)]
	[Serializable]
	public enum ExplorerCompatible
	{
		KeystrokesAppearance = 3,
		Appearance = 2,
		Keystrokes = 1,
		None = 0
	}
}
