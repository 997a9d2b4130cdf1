/*
 * Declares no fields in namespace std; its one static helper forwards both pointers to
 * Module1.fcb.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct SockPackAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(SockPackAllocator* A0, SockPackAllocator* A1)
	{
		Module1.fcb(A0, A1);
	}
}
