using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordNf
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordNf* A0, NativeRecordNf* A1)
	{
		Module1.cth(A0, A1);
	}
}
