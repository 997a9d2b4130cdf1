/*
 * Declares no fields; its one static helper passes both pointers unchanged to Module1.crh.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct CStringAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(CStringAllocator* A0, CStringAllocator* A1)
	{
		Module1.crh(A0, A1);
	}
}
