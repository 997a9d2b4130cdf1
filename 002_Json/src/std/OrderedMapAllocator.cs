/*
 * Declares no fields in namespace std; its one static helper forwards both pointers to
 * Module1.ept.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct OrderedMapAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(OrderedMapAllocator* A0, OrderedMapAllocator* A1)
	{
		Module1.ept(A0, A1);
	}
}
