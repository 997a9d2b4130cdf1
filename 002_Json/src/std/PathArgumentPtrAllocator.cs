/*
 * Declares no fields in namespace std; its one static helper forwards both pointers unchanged to
 * Module1.eoi.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct PathArgumentPtrAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(PathArgumentPtrAllocator* A0, PathArgumentPtrAllocator* A1)
	{
		Module1.eoi(A0, A1);
	}
}
