using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeRecordEd
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordEd* A0, NativeRecordEd* A1)
	{
		Module1.fpv(A0, A1);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeRecordEd* A0)
	{
		Module1.fpw(A0);
	}
}
