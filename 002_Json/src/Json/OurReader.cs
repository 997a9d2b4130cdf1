/*
 * Reserves a 160-byte native layout and nests a 44-byte ErrorInfo, whose two static helpers
 * forward their pointers to Module1.dpk and Module1.dpl.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace Json;

[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 160)]
internal struct OurReader
{
	/// <summary>
	/// Declares no fields, so managed code can only hold its 44 bytes and pass pointers to them.
	/// </summary>
	[UnsafeValueType]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 44)]
	internal struct ErrorInfo
	{
		[SpecialName]
		public unsafe static void CopyFrom(ErrorInfo* A0, ErrorInfo* A1)
		{
			Module1.dpk(A0, A1);
		}

		[SpecialName]
		public unsafe static void Destroy(ErrorInfo* A0)
		{
			Module1.dpl(A0);
		}
	}
}
