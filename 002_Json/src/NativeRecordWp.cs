using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordWp
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordWp* A0, NativeRecordWp* A1)
	{
		Module1.eor(A0, A1);
	}
}
