/*
 * Gives managed code a 4-byte native value with no declared fields, whose two static helpers pass
 * their pointers unchanged to Module1.fpv and Module1.fpw.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CString
{
	[SpecialName]
	public unsafe static void CopyFrom(CString* A0, CString* A1)
	{
		Module1.fpv(A0, A1);
	}

	[SpecialName]
	public unsafe static void Destroy(CString* A0)
	{
		Module1.fpw(A0);
	}
}
