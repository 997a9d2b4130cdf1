/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.csj.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordOe
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordOe* A0, NativeRecordOe* A1)
	{
		Module1.csj(A0, A1);
	}
}
