/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.dug.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordTu
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordTu* A0, NativeRecordTu* A1)
	{
		Module1.dug(A0, A1);
	}
}
