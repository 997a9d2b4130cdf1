/*
 * Declares no fields in namespace std; its one helper forwards both pointers to Module1.feo.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct TlvAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(TlvAllocator* A0, TlvAllocator* A1)
	{
		Module1.feo(A0, A1);
	}
}
