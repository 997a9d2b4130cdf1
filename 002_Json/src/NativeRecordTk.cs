/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.dtm.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordTk
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordTk* A0, NativeRecordTk* A1)
	{
		Module1.dtm(A0, A1);
	}
}
