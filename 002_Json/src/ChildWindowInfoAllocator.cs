/*
 * Declares no fields; its CopyFrom passes both pointers straight to Module1.csw as given.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct ChildWindowInfoAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(ChildWindowInfoAllocator* A0, ChildWindowInfoAllocator* A1)
	{
		Module1.csw(A0, A1);
	}
}
