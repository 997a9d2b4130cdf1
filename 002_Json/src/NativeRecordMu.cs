using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordMu
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordMu* A0, NativeRecordMu* A1)
	{
		Module1.crh(A0, A1);
	}
}
