/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.fpz.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordGb
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordGb* A0, NativeRecordGb* A1)
	{
		Module1.fpz(A0, A1);
	}
}
