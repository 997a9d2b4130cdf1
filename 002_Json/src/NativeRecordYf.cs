using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordYf
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordYf* A0, NativeRecordYf* A1)
	{
		Module1.fcb(A0, A1);
	}
}
