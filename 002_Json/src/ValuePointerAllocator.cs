/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.dvj.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct ValuePointerAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(ValuePointerAllocator* A0, ValuePointerAllocator* A1)
	{
		Module1.dvj(A0, A1);
	}
}
