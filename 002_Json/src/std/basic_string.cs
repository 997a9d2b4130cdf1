/*
 * Exposes a 28-byte native layout in namespace std, whose two static helpers pass their pointers
 * unchanged to Module1.fpn and Module1.fpo.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std;

[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct basic_string
{
	[SpecialName]
	public unsafe static void CopyFrom(basic_string* A0, basic_string* A1)
	{
		Module1.fpn(A0, A1);
	}

	[SpecialName]
	public unsafe static void Destroy(basic_string* A0)
	{
		Module1.fpo(A0);
	}
}
