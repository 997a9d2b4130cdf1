/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.cua.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordOs
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordOs* A0, NativeRecordOs* A1)
	{
		Module1.cua(A0, A1);
	}
}
