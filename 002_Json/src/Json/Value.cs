/*
 * Exposes a 24-byte native layout with two static helpers that pass their pointers unchanged to
 * Module1.ejf and Module1.eji.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Json;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal partial struct Value
{
	[SpecialName]
	public unsafe static void CopyFrom(Value* A0, Value* A1)
	{
		Module1.ejf(A0, A1);
	}

	[SpecialName]
	public unsafe static void Destroy(Value* A0)
	{
		Module1.eji(A0);
	}
}
