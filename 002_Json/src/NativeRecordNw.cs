/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.crw.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordNw
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordNw* A0, NativeRecordNw* A1)
	{
		Module1.crw(A0, A1);
	}
}
