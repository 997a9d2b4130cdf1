/*
 * Declares no fields; its single static helper hands both pointers directly to Module1.dsx.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct ErrorInfoAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(ErrorInfoAllocator* A0, ErrorInfoAllocator* A1)
	{
		Module1.dsx(A0, A1);
	}
}
