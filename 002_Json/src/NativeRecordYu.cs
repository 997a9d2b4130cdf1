using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordYu
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordYu* A0, NativeRecordYu* A1)
	{
		Module1.feo(A0, A1);
	}
}
