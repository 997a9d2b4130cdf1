/*
 * Declares no fields; its one static helper forwards both pointers unchanged to Module1.cth.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct WindowHandleAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(WindowHandleAllocator* A0, WindowHandleAllocator* A1)
	{
		Module1.cth(A0, A1);
	}
}
