/*
 * Declares no fields in namespace std; its one static helper forwards both pointers to
 * Module1.eor.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct PathArgumentAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(PathArgumentAllocator* A0, PathArgumentAllocator* A1)
	{
		Module1.eor(A0, A1);
	}
}
