/*
 * Declares no fields in namespace std; its CopyFrom forwards both pointers to
 * Module1.AssignStorage.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct StringAllocator
{
	[SpecialName]
	public unsafe static void CopyFrom(StringAllocator* A0, StringAllocator* A1)
	{
		Module1.AssignStorage(A0, A1);
	}
}
