using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordRl
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordRl* A0, NativeRecordRl* A1)
	{
		Module1.dsx(A0, A1);
	}
}
