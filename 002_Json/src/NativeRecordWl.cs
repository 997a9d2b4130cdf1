using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordWl
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordWl* A0, NativeRecordWl* A1)
	{
		Module1.eoi(A0, A1);
	}
}
