using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordNb
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordNb* A0, NativeRecordNb* A1)
	{
		Module1.csw(A0, A1);
	}
}
