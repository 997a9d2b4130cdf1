/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.cjg.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordBb
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordBb* A0, NativeRecordBb* A1)
	{
		Module1.cjg(A0, A1);
	}
}
