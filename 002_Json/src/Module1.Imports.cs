// Imports of the decompiled native internals: the engine's own functions from DradeLor.dll, Win32's from
// kernel32, user32 and ws2_32, the C runtime's from msvcrt. Each signature is read off its call sites.
// Nothing at run time calls them, and the engine stand-in (stubs/DradeLor) implements none of them.
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Each DradeLor.dll import uses the default platform calling convention and binds to the
	/// export whose name matches the method name. That export is looked up the first time the
	/// method is called, not when the class loads. Pointer arguments pass as raw addresses.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void cjg(NativeRecordBb* A0, NativeRecordBb* A1);
	/// <summary>
	/// cmp and cmq have the same shape, one CMarkup.PosArray pointer and no result, so their
	/// signatures do not tell them apart.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void cmp(CMarkup.PosArray* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void cmq(CMarkup.PosArray* A0);
	/// <summary>
	/// cmv takes a uint after the CMarkup.NodePos pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void cmv(CMarkup.NodePos* A0, uint A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void col(CHILDWNDINFO* A0);
	/// <summary>
	/// Like cjg, the imports crh, crw, csj, csw, cth, cua, des, dfe and dfg each take two pointers
	/// of a single type and return nothing.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void crh(CStringAllocator* A0, CStringAllocator* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void crw(NativeRecordNw* A0, NativeRecordNw* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void csj(NativeRecordOe* A0, NativeRecordOe* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void csw(ChildWindowInfoAllocator* A0, ChildWindowInfoAllocator* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void cth(WindowHandleAllocator* A0, WindowHandleAllocator* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void cua(NativeRecordOs* A0, NativeRecordOs* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void des(ChildWindowTailBase* A0, ChildWindowTailBase* A1);
	/// <summary>
	/// Des differs from des only in letter case. Export lookup by name is case-sensitive, so each
	/// reaches its own export. It takes two 8-bit char pointers and an int.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void Des(sbyte* A0, sbyte* A1, int A2);
	/// <summary>
	/// dex takes a handle double pointer, a uint and another handle double pointer, the same shape
	/// that dmq and evz have for their own types.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dex(HWND__** A0, uint A1, HWND__** A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dfe(CString* A0, CString* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dfg(CHILDWNDINFO* A0, CHILDWNDINFO* A1);
	/// <summary>
	/// UninitializedCopy has nine overloads in this class. C# picks one from the argument types at
	/// compile time, but every overload calls the single export named UninitializedCopy, which
	/// receives whatever pointer types the chosen overload passes.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe CString* UninitializedCopy(CString* A0, CString* A1, CString* A2, CStringAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe CHILDWNDINFO* UninitializedCopy(CHILDWNDINFO* A0, CHILDWNDINFO* A1, CHILDWNDINFO* A2, ChildWindowInfoAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe HWND__** UninitializedCopy(HWND__** A0, HWND__** A1, HWND__** A2, WindowHandleAllocator* A3);
	/// <summary>
	/// dfv returns an untyped void* that the caller has to cast before use.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void* dfv(std._Iterator_base_aux* A0);
	/// <summary>
	/// dgo takes no arguments and hands back a MessageControl pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe MessageControl* dgo();
	/// <summary>
	/// dje, djl, djt, djv, djw, djx and dka each take one container pointer (vector, deque, list,
	/// set or the shared ContainerCore) and return nothing.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dje(VectorCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void djl(ContainerCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void djt(DequeCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void djv(ListCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void djw(SetCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void djx(ContainerCore* A0);
	/// <summary>
	/// djz returns a std.basic_string pointer from a ContainerCore pointer; dkb takes such a string
	/// pointer as its second argument.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string* djz(ContainerCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dka(ContainerCore* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dkb(ContainerCore* A0, std.basic_string* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string* dlg(DequeIterator* A0);
	/// <summary>
	/// AllocateStrings and AllocateStringPointers share the (uint, void*) parameter list and differ
	/// only in returning one or two levels of indirection.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string* AllocateStrings(uint A0, void* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dlq(std.basic_string* A0, std.basic_string* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string** AllocateStringPointers(uint A0, void* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dmq(std.basic_string** A0, uint A1, std.basic_string** A2);
	/// <summary>
	/// Here UIManager is the global opaque struct, not the DradeLor.UIManager class, because this
	/// class sits in the global namespace and does not import DradeLor.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dmt(UIManager* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dni(Json.Reader* A0, Json.Reader.Token* A1);
	/// <summary>
	/// The last argument is the CommentPlacement enum, passed as its int value: 0 for
	/// commentBefore, 1 for commentAfterOnSameLine.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dnn(Json.Reader* A0, sbyte* A1, sbyte* A2, Json.CommentPlacement A3);
	/// <summary>
	/// U1 reads the native result as a one-byte bool. Without it the marshaler would read a
	/// four-byte Win32 BOOL, and stray upper bytes could turn false into true. Six imports here
	/// carry this attribute.
	/// </summary>
	[DllImport("DradeLor.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool dno(Json.Reader* A0);
	[DllImport("DradeLor.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool dnp(Json.Reader* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void doa(Json.Reader.ErrorInfo* A0, Json.Reader.ErrorInfo* A1);
	/// <summary>
	/// doe returns sbyte, a signed 8-bit value, so a native byte above 127 arrives negative. For
	/// example, 0xE4 (228) comes back as 228 - 256 = -28.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe sbyte doe(Json.Reader* A0);
	/// <summary>
	/// dpk and dpl take Json.OurReader.ErrorInfo, a different type from the Json.Reader.ErrorInfo
	/// that doa takes. A pointer to one needs a cast to be passed to the other.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dpk(Json.OurReader.ErrorInfo* A0, Json.OurReader.ErrorInfo* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dpl(Json.OurReader.ErrorInfo* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dsx(ErrorInfoAllocator* A0, ErrorInfoAllocator* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dtm(NativeRecordTk* A0, NativeRecordTk* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dtr(NativeRecordTp* A0, NativeRecordTp* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dug(NativeRecordTu* A0, NativeRecordTu* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void dvj(ValuePointerAllocator* A0, ValuePointerAllocator* A1);
	[DllImport("DradeLor.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CZStringLess(Json.Value.CZString* A0, Json.Value.CZString* A1);
	/// <summary>
	/// ejf takes two Json.Value pointers and eji takes one; neither returns a value.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void ejf(Json.Value* A0, Json.Value* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void eji(Json.Value* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void ekp(std.NodeValue* A0);
	/// <summary>
	/// emt returns a uint from an OrderedMap pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe uint emt(std.OrderedMap* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void eoi(std.PathArgumentPtrAllocator* A0, std.PathArgumentPtrAllocator* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void eor(std.PathArgumentAllocator* A0, std.PathArgumentAllocator* A1);
	/// <summary>
	/// epd takes an OrderedMap pointer and two TreeNodeScope._Node pointers and returns one of that
	/// node type.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.TreeNodeScope._Node* epd(std.OrderedMap* A0, std.TreeNodeScope._Node* A1, std.TreeNodeScope._Node* A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void ept(std.OrderedMapAllocator* A0, std.OrderedMapAllocator* A1);
	/// <summary>
	/// eqi takes no arguments and returns nothing, like fev further down.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void eqi();
	/// <summary>
	/// erl returns nothing; its second argument is a std.InsertResult pointer and its third a
	/// CZString pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void erl(std.OrderedMap* A0, std.InsertResult* A1, Json.Value.CZString* A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.TreeNodeScope._Node* erm(std.OrderedMap* A0);
	/// <summary>
	/// UninitializedFillN has three overloads of the form (T*, uint, T*, allocator*), for
	/// PathArgument, basic_string and tag_TLV, and all of them reach one export.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void UninitializedFillN(Json.PathArgument* A0, uint A1, Json.PathArgument* A2, std.PathArgumentAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void UninitializedFillN(std.basic_string* A0, uint A1, std.basic_string* A2, std.StringAllocator* A3);
	/// <summary>
	/// DestroyAllocatedRange has three overloads. Two take PathArgument double or single pointers
	/// and one takes tag_TLV pointers, each with its own allocator pointer, and all reach one
	/// export.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void DestroyAllocatedRange(Json.PathArgument** A0, Json.PathArgument** A1, std.PathArgumentPtrAllocator* A2);
	/// <summary>
	/// AllocatePathArgumentPointers, AllocatePathArguments and AllocateTreeNodes take (uint, int),
	/// unlike AllocateStrings, whose second argument is a void*.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe Json.PathArgument** AllocatePathArgumentPointers(uint A0, int A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void DestroyAllocatedRange(Json.PathArgument* A0, Json.PathArgument* A1, std.PathArgumentAllocator* A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe Json.PathArgument* AllocatePathArguments(uint A0, int A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.TreeNodeScope._Node* AllocateTreeNodes(uint A0, int A1);
	/// <summary>
	/// These two overloads take iterator structs by value rather than by pointer, unlike the other
	/// UninitializedCopy overloads.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string* UninitializedCopy(std.StringConstIterator A0, std.StringConstIterator A1, std.basic_string* A2, std.StringAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string* UninitializedCopy(std.StringIterator A0, std.StringIterator A1, std.basic_string* A2, std.StringAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe Json.PathArgument** UninitializedCopy(Json.PathArgument** A0, Json.PathArgument** A1, Json.PathArgument** A2, std.PathArgumentPtrAllocator* A3);
	/// <summary>
	/// CheckedBase takes a triple PathArgument pointer and a tag struct by value and returns a
	/// double pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe Json.PathArgument** CheckedBase(Json.PathArgument*** A0, std._Unchanged_checked_iterator_base_type_tag A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe Json.PathArgument* UninitializedCopy(Json.PathArgument* A0, Json.PathArgument* A1, Json.PathArgument* A2, std.PathArgumentAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.basic_string* UninitializedCopy(std.basic_string* A0, std.basic_string* A1, std.basic_string* A2, std.StringAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void evz(Json.PathArgument** A0, uint A1, Json.PathArgument** A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fbj(CServiceEventSelect* A0);
	/// <summary>
	/// The two DestroyContainerBase overloads, for SockPackListBase and TlvVectorBase, both call
	/// one export.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void DestroyContainerBase(std.SockPackListBase* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fcb(std.SockPackAllocator* A0, std.SockPackAllocator* A1);
	/// <summary>
	/// fdd has the (uint, void*) shape of AllocateStrings and returns a SockPackListNodes._Node
	/// pointer; ffr has the same shape and returns a tag_TLV pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe std.SockPackListNodes._Node* fdd(uint A0, void* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fdi(SOCK_PACK* A0, SOCK_PACK* A1);
	/// <summary>
	/// TlvAt returns an untyped void* from a TlvVector pointer and a uint index argument.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void* TlvAt(std.TlvVector* A0, uint A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void DestroyContainerBase(std.TlvVectorBase* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void feo(std.TlvAllocator* A0, std.TlvAllocator* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fev();
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void UninitializedFillN(tag_TLV* A0, uint A1, tag_TLV* A2, std.TlvAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void DestroyAllocatedRange(tag_TLV* A0, tag_TLV* A1, std.TlvAllocator* A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe tag_TLV* ffr(uint A0, void* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe tag_TLV* UninitializedCopy(tag_TLV* A0, tag_TLV* A1, tag_TLV* A2, std.TlvAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fgg(tag_TLV* A0, tag_TLV* A1);
	/// <summary>
	/// fgi has the same parameter list and result type as the tag_TLV overload of UninitializedCopy
	/// but binds to a different export.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe tag_TLV* fgi(tag_TLV* A0, tag_TLV* A1, tag_TLV* A2, std.TlvAllocator* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void BytesToHex(byte* A0, byte* A1, int A2);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void HexToBytes(byte* A0, byte* A1, int A2);
	/// <summary>
	/// fic and fil each return an int from an ElemPos pointer; fim takes an ElemPos pointer and an
	/// int.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe int fic(CMarkup.ElemPos* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe int fil(CMarkup.ElemPos* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fim(CMarkup.ElemPos* A0, int A1);
	/// <summary>
	/// fiw returns an int from a PosArray pointer; fix returns an ElemPos pointer given a PosArray
	/// pointer and an int.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe int fiw(CMarkup.PosArray* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe CMarkup.ElemPos* fix(CMarkup.PosArray* A0, int A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fje(CMarkup.NodeStack* A0, int A1);
	/// <summary>
	/// fjg, fks, flr and fma all take a CMarkup pointer first; fma then takes an int and four int
	/// pointers.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fjg(CMarkup* A0, int A1, int A2, int A3);
	/// <summary>
	/// ReadTextFile and fjs have identical signatures. Their FilePathString is the global struct,
	/// not CMarkup.FilePathString, and it is passed by value.
	/// </summary>
	[DllImport("DradeLor.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ReadTextFile(FilePathString A0, CString* A1, CString* A2, int* A3);
	[DllImport("DradeLor.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool fjs(FilePathString A0, CString* A1, CString* A2, int* A3);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fks(CMarkup* A0, int A1);
	[DllImport("DradeLor.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool ParseDocument(CMarkup* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe int flr(CMarkup* A0, int A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fma(CMarkup* A0, int A1, int* A2, int* A3, int* A4, int* A5);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fmc(uint* A0, byte* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpn(std.basic_string* A0, std.basic_string* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpo(std.basic_string* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe sbyte* StringCStr(std.basic_string* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void FreeBuffer(void* A0);
	/// <summary>
	/// The one- and two-pointer overloads of fpv and of fpx each bind to a single export, as do
	/// both two-argument forms of fqo.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpv(CString* A0, CString* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpv(CString* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpw(CString* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpx(NativeRecordFg* A0, NativeRecordFg* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpx(NativeRecordFg* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpy(NativeRecordFg* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fpz(NativeRecordGb* A0, NativeRecordGb* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fqb(NativeRecordFg* A0, NativeRecordFg* A1);
	/// <summary>
	/// C# char is 16-bit, so the char* here and in fqo points to UTF-16 text, while the sbyte*
	/// results elsewhere point to 8-bit chars.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe int fqj(CString* A0, char* A1);
	/// <summary>
	/// CStringGetString, CStringReleaseBufferSetLength, CStringGetLength, CStringGetBuffer and
	/// CStringEmpty take ATL.CSimpleStringT pointers, not CString pointers. GetString returns 8-bit
	/// chars while GetBuffer returns 16-bit chars.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe sbyte* CStringGetString(ATL.CSimpleStringT* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fqo(CString* A0, char* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void fqo(CString* A0, CString* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void CStringReleaseBufferSetLength(ATL.CSimpleStringT* A0, int A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe int CStringGetLength(ATL.CSimpleStringT* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe char* CStringGetBuffer(ATL.CSimpleStringT* A0, int A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void CStringEmpty(ATL.CSimpleStringT* A0);
	/// <summary>
	/// StringAssign, StringAt, StringSize and StringClear each take a std.basic_string pointer;
	/// StringAt adds a uint and returns an 8-bit char pointer.
	/// </summary>
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void StringAssign(std.basic_string* A0, sbyte* A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe sbyte* StringAt(std.basic_string* A0, uint A1);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe uint StringSize(std.basic_string* A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void* AllocateBuffer(uint A0);
	[DllImport("DradeLor.dll")]
	internal static extern unsafe void StringClear(std.basic_string* A0);

	/// <summary>
	/// CloseHandle returns nonzero on success and 0 on failure. SetLastError is left at false on
	/// these imports, so Marshal.GetLastWin32Error does not report their errors.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe int CloseHandle(void* hObject);
	/// <summary>
	/// This overload passes the handle as a 32-bit int instead of a pointer; both overloads reach
	/// kernel32's CloseHandle.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern int CloseHandle(int hObject);
	/// <summary>
	/// A critical section must be initialized before any Enter or Leave. Each Enter needs a
	/// matching Leave on the same thread, and a thread that enters twice must leave twice. Delete
	/// it only when no thread owns it.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
	[DllImport("kernel32.dll")]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
	[DllImport("kernel32.dll")]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
	[DllImport("kernel32.dll")]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
	/// <summary>
	/// The path is a null-terminated UTF-16 string; the result is nonzero on success.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe int DeleteFileW(char* lpFileName);
	/// <summary>
	/// Milliseconds since system start, held in a uint that wraps to 0 after 2^32 ms, about 49.7
	/// days. An unchecked uint difference still gives the elapsed time across one wrap: 5 -
	/// 4294967291 = 10.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern uint GetTickCount();
	/// <summary>
	/// Returns the number of UTF-16 chars written, or 0 on failure. With cchWideChar 0 it returns
	/// the size needed instead, and cbMultiByte -1 makes the count include the terminating null.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar);
	/// <summary>
	/// Works in the opposite direction with the same sizing rules. For the UTF-8 code page,
	/// lpDefaultChar and lpUsedDefaultChar must be null.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);
	/// <summary>
	/// Returns nonzero on success, 0 on failure.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe int SetEvent(void* hEvent);
	/// <summary>
	/// The wait is in milliseconds; 0 gives up the rest of the current time slice.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern void Sleep(uint dwMilliseconds);
	/// <summary>
	/// Returns 0 when the object is signaled, 258 (WAIT_TIMEOUT) when the wait runs out, and
	/// 0xFFFFFFFF on failure. A timeout of 0xFFFFFFFF waits without limit.
	/// </summary>
	[DllImport("kernel32.dll")]
	internal static extern unsafe uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);
	/// <summary>
	/// Returns the number of chars copied without the terminator, or 0 on failure. nMaxCount
	/// includes the terminator, and longer class names are truncated.
	/// </summary>
	[DllImport("user32.dll")]
	internal static extern unsafe int GetClassNameW(HWND__* hWnd, char* lpClassName, int nMaxCount);
	/// <summary>
	/// Does not return until the target window's procedure has handled the message. Here wParam is
	/// a 32-bit uint and lParam a 32-bit int.
	/// </summary>
	[DllImport("user32.dll")]
	internal static extern unsafe int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam);
	/// <summary>
	/// The socket is passed as a uint. Returns 0 on success and -1 (SOCKET_ERROR) on failure.
	/// </summary>
	[DllImport("ws2_32.dll")]
	internal static extern int closesocket(uint s);
	/// <summary>
	/// Returns the number of bytes received, 0 when the peer closed the connection gracefully, or
	/// -1 on error. len must not exceed the buffer at buf.
	/// </summary>
	[DllImport("ws2_32.dll")]
	internal static extern unsafe int recv(uint s, sbyte* buf, int len, int flags);

	/// <summary>
	/// The C runtime imports use Cdecl, where the caller removes the arguments from the stack. The
	/// kernel32, user32 and ws2_32 imports keep the default.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void _invalid_parameter_noinfo();
	/// <summary>
	/// The @ prefix lets the C# keyword new serve as a method name. EntryPoint names the exported
	/// symbol, so the C# names of new and delete are free to differ from it.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "??2@YAPAXI@Z", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void* @new(uint size);
	[DllImport("msvcrt.dll", EntryPoint = "??3@YAXPAX@Z", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void delete(void* pointer);
	/// <summary>
	/// malloc returns null when it cannot allocate. Hand each block back once through free; free on
	/// null does nothing.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void* malloc(uint size);
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void free(void* memblock);
	/// <summary>
	/// memcpy has undefined results when source and destination overlap; memmove copies overlapping
	/// ranges correctly.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void* memcpy(void* dest, void* src, uint count);
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void* memmove(void* dest, void* src, uint count);
	/// <summary>
	/// Returns 0 on success and a nonzero error when count exceeds numberOfElements; for example,
	/// 20 bytes into a 16-byte destination fails.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe int memmove_s(void* dest, uint numberOfElements, void* src, uint count);
	/// <summary>
	/// Only the low byte of c is used, so c = 0x1FF fills with 0xFF bytes. Returns dest.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern unsafe void* memset(void* dest, int c, uint count);
	/// <summary>
	/// Nonzero for space, tab, newline, vertical tab, form feed and carriage return in the C
	/// locale. The argument must be EOF or 0..255, so a signed byte such as -28 must be converted
	/// to 228 first.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int isspace(int c);
	/// <summary>
	/// Absolute value of a 32-bit long. For -2147483648 no positive counterpart fits, so the result
	/// is undefined.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int labs(int n);
}
