using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordRg
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordRg* A0, NativeRecordRg* A1)
	{
		Module1.dvj(A0, A1);
	}
}
