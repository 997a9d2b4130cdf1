using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordWt
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordWt* A0, NativeRecordWt* A1)
	{
		Module1.ept(A0, A1);
	}
}
