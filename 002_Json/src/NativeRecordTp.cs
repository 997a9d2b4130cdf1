/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.dtr.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordTp
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordTp* A0, NativeRecordTp* A1)
	{
		Module1.dtr(A0, A1);
	}
}
