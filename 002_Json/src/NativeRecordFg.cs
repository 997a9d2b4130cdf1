/*
 * Exposes a 28-byte native layout; its two static helpers forward their pointer arguments
 * unchanged to Module1.fpx and Module1.fpy.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeRecordFg
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordFg* A0, NativeRecordFg* A1)
	{
		Module1.fpx(A0, A1);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeRecordFg* A0)
	{
		Module1.fpy(A0);
	}
}
