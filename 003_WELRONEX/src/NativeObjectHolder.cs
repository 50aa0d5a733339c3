/*
 * A four-byte native value type with two static helpers: Assign passes both pointers to
 * Module1.gvm, and Destroy passes its pointer to Module1.gvn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 4), MiscellaneousBits(64), DebugInfoInPDB]
internal struct NativeObjectHolder
{
	[SpecialName]
	public static unsafe void Assign(NativeObjectHolder* target, NativeObjectHolder* source)
	{
		Module1.gvm(target, source);
	}
	[SpecialName]
	public static unsafe void Destroy(NativeObjectHolder* target)
	{
		Module1.gvn(target);
	}
}
