using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct NativeRecordLf
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeRecordLf* A0, NativeRecordLf* A1)
	{
		Module1.AssignStorage(A0, A1);
	}
}
