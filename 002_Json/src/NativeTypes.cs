// Native C++ types of the engine that the decompiled internals (Module1*.cs, Json/) name. They are
// declared opaque, with no layout and no members: nothing at run time uses them.
using System.Runtime.CompilerServices;

/// <summary>
/// Each struct here is empty, so C# gives it a size of one byte and NativeCppClass marks it as a
/// native C++ type. A pointer to one carries only an address, and indexing it steps one byte. The
/// kernel32 critical-section calls therefore need memory sized for the real structure; a local of
/// this type holds one byte.
/// </summary>
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION { }

[NativeCppClass]
internal struct BWStringConvert { }

/// <summary>
/// Nesting adds only name scopes, such as BWThread.BWGuard.BWLock; every level is empty.
/// </summary>
[NativeCppClass]
internal struct BWThread
{
	[NativeCppClass]
	internal struct BWGuard
	{
		[NativeCppClass]
		internal struct BWLock { }
	}
	[NativeCppClass]
	internal struct CThreadCallback { }
}

[NativeCppClass]
internal struct BWThreadPool { }

[NativeCppClass]
internal struct CArchive { }

[NativeCppClass]
internal struct CComOper { }

[NativeCppClass]
internal struct CDumpContext { }

[NativeCppClass]
internal struct ChildWindowTail { }

[NativeCppClass]
internal struct ChildWindowTailBase { }

[NativeCppClass]
internal struct CHILDWNDINFO { }

/// <summary>
/// The nested types are reached as CMarkup.PosArray, CMarkup.ElemPos, CMarkup.NodePos and
/// CMarkup.NodeStack in the Module1 imports.
/// </summary>
[NativeCppClass]
internal struct CMarkup
{
	[NativeCppClass]
	internal struct ElemPos { }
	/// <summary>
	/// A second FilePathString is declared at global scope below. Inside CMarkup the unqualified
	/// name means this nested one; from the global namespace it means the other, so this one must
	/// be written CMarkup.FilePathString.
	/// </summary>
	[NativeCppClass]
	internal struct FilePathString { }
	[NativeCppClass]
	internal struct NodePos { }
	[NativeCppClass]
	internal struct NodeStack { }
	[NativeCppClass]
	internal struct PosArray { }
	[NativeCppClass]
	internal struct SavedPos { }
	[NativeCppClass]
	internal struct SavedPosMap { }
	[NativeCppClass]
	internal struct TokenPos { }
}

[NativeCppClass]
internal struct CObject { }

[NativeCppClass]
internal struct ContainerCore { }

[NativeCppClass]
internal struct CRect { }

[NativeCppClass]
internal struct CScanner { }

[NativeCppClass]
internal struct CServiceEventSelect { }

[NativeCppClass]
internal struct CTaxServiceHandle { }

[NativeCppClass]
internal struct CWinLock { }

[NativeCppClass]
internal struct DequeCore { }

[NativeCppClass]
internal struct DequeHolder { }

[NativeCppClass]
internal struct DequeIterator { }

[NativeCppClass]
internal struct DequeIteratorBase { }

[NativeCppClass]
internal struct DequeRawHolder { }

[NativeCppClass]
internal struct DequeStorage { }

[NativeCppClass]
internal struct ErrorInfoPointerAllocator { }

[NativeCppClass]
internal struct FilePathString { }

[NativeCppClass]
internal struct HWND__ { }

[NativeCppClass]
internal struct IteratorAuxBase { }

[NativeCppClass]
internal struct ListCore { }

[NativeCppClass]
internal struct ListHolder { }

[NativeCppClass]
internal struct ListRawHolder { }

[NativeCppClass]
internal struct MapCore { }

[NativeCppClass]
internal struct MD5_CTX { }

[NativeCppClass]
internal struct MessageControl { }

[NativeCppClass]
internal struct MessageControlHolder { }

[NativeCppClass]
internal struct PointerArrayAllocator { }

[NativeCppClass]
internal struct SelectorHolder { }

[NativeCppClass]
internal struct SetCore { }

[NativeCppClass]
internal struct SetHolder { }

[NativeCppClass]
internal struct SetRawHolder { }

[NativeCppClass]
internal struct SOCK_PACK { }

[NativeCppClass]
internal struct SqliteHandleHolder { }

/// <summary>
/// std.StorageAccessor further down is a distinct type with the same simple name, so a pointer to
/// one needs a cast to become the other.
/// </summary>
[NativeCppClass]
internal struct StorageAccessor { }

[NativeCppClass]
internal struct StringBufferHolder { }

[NativeCppClass]
internal struct tag_queryCodeInfoRequest { }

[NativeCppClass]
internal struct tag_TLV { }

/// <summary>
/// This global struct is not DradeLor.UIManager. Code inside namespace DradeLor that writes
/// UIManager gets the class, and global-namespace code gets this struct.
/// </summary>
[NativeCppClass]
internal struct UIManager { }

[NativeCppClass]
internal struct UTIL_DES { }

[NativeCppClass]
internal struct ValuePointerArrayAllocator { }

[NativeCppClass]
internal struct VectorCore { }

namespace ATL
{
	/// <summary>
	/// The CString-named imports in Module1 take pointers to this type.
	/// </summary>
	[NativeCppClass]
	internal struct CSimpleStringT { }
}

namespace AlgorithmTool
{
	[NativeCppClass]
	internal struct BWAlgorithm { }
	[NativeCppClass]
	internal struct CDES { }
}

namespace DradeLor
{
	/// <summary>
	/// Like every type in this file it is internal, so it is invisible outside the assembly despite
	/// sharing the DradeLor namespace.
	/// </summary>
	[NativeCppClass]
	internal struct CSqliteHandle { }
}

namespace Json
{
	/// <summary>
	/// The values are implicit: commentBefore is 0 and commentAfterOnSameLine is 1. dnn receives
	/// them as these ints.
	/// </summary>
	internal enum CommentPlacement
	{
		commentBefore,
		commentAfterOnSameLine
	}
	[NativeCppClass]
	internal struct Features { }
	[NativeCppClass]
	internal struct PathArgument { }
	internal partial struct Reader
	{
		/// <summary>
		/// Reader and Value are partial and carry no NativeCppClass themselves; only their nested
		/// types here are marked as native.
		/// </summary>
		[NativeCppClass]
		internal struct Token { }
		/// <summary>
		/// Only tokenComment is named, with the value 12. Casting any other number still compiles
		/// but gives an unnamed value, and default(TokenType) is 0, which has no name here.
		/// </summary>
		internal enum TokenType
		{
			tokenComment = 12
		}
	}
	internal partial struct Value
	{
		[NativeCppClass]
		internal struct CommentInfo { }
		[NativeCppClass]
		internal struct CZString { }
	}
}

namespace std
{
	/// <summary>
	/// The C# namespace borrows the C++ name only; global-namespace code reaches its types as
	/// std.X.
	/// </summary>
	[NativeCppClass]
	internal struct _Aux_cont { }
	[NativeCppClass]
	internal struct _Container_base_aux { }
	[NativeCppClass]
	internal struct _Iterator_base_aux { }
	[NativeCppClass]
	internal struct _Nonscalar_ptr_iterator_tag { }
	[NativeCppClass]
	internal struct _Range_checked_iterator_tag { }
	[NativeCppClass]
	internal struct _Scalar_ptr_iterator_tag { }
	[NativeCppClass]
	internal struct _Unchanged_checked_iterator_base_type_tag { }
	[NativeCppClass]
	internal struct _Undefined_move_tag { }
	[NativeCppClass]
	internal struct bidirectional_iterator_tag { }
	[NativeCppClass]
	internal struct CppStringIterator
	{
		[NativeCppClass]
		internal struct sentry { }
	}
	[NativeCppClass]
	internal struct forward_iterator_tag { }
	[NativeCppClass]
	internal struct InsertResult { }
	[NativeCppClass]
	internal struct IteratorBase { }
	[NativeCppClass]
	internal struct IteratorBaseOwner { }
	[NativeCppClass]
	internal struct KeyComparer { }
	[NativeCppClass]
	internal struct NodeArrayAllocator { }
	[NativeCppClass]
	internal struct NodeStorage { }
	[NativeCppClass]
	internal struct NodeValue { }
	/// <summary>
	/// SockPackList below nests the same two names, const_iterator and iterator, so each must be
	/// qualified by its outer type.
	/// </summary>
	[NativeCppClass]
	internal struct OrderedMap
	{
		[NativeCppClass]
		internal struct const_iterator { }
		[NativeCppClass]
		internal struct iterator { }
	}
	[NativeCppClass]
	internal struct PathArgumentIterator { }
	[NativeCppClass]
	internal struct PathArgumentIteratorRef { }
	[NativeCppClass]
	internal struct PathArgumentList { }
	[NativeCppClass]
	internal struct PathArgumentPtrIterator { }
	[NativeCppClass]
	internal struct PathArgumentPtrIteratorRef { }
	[NativeCppClass]
	internal struct PathArgumentVector { }
	[NativeCppClass]
	internal struct PathConstIteratorBase { }
	[NativeCppClass]
	internal struct PathIteratorBase { }
	[NativeCppClass]
	internal struct PtrIteratorBase { }
	[NativeCppClass]
	internal struct PtrIteratorBaseRef { }
	[NativeCppClass]
	internal struct random_access_iterator_tag { }
	[NativeCppClass]
	internal struct StringConstIterator { }
	[NativeCppClass]
	internal struct StringIterator { }
	[NativeCppClass]
	internal struct StringVector { }
	[NativeCppClass]
	internal struct StorageAccessor { }
	/// <summary>
	/// TreeNodeScope._Node is the node pointer type that epd, erm and AllocateTreeNodes return.
	/// </summary>
	[NativeCppClass]
	internal struct TreeNodeScope
	{
		[NativeCppClass]
		internal struct _Node { }
	}
	[NativeCppClass]
	internal struct SockPackList
	{
		[NativeCppClass]
		internal struct const_iterator { }
		[NativeCppClass]
		internal struct iterator { }
	}
	[NativeCppClass]
	internal struct SockPackListValue { }
	[NativeCppClass]
	internal struct SockPackListPointers { }
	/// <summary>
	/// fdd returns SockPackListNodes._Node, which is a different type from TreeNodeScope._Node
	/// despite the same inner name.
	/// </summary>
	[NativeCppClass]
	internal struct SockPackListNodes
	{
		[NativeCppClass]
		internal struct _Node { }
	}
	[NativeCppClass]
	internal struct SockPackListBase { }
	[NativeCppClass]
	internal struct SockPackNodeAllocator { }
	[NativeCppClass]
	internal struct SockPackNodePtrAllocator { }
	[NativeCppClass]
	internal struct SockPackListIteratorBase { }
	[NativeCppClass]
	internal struct SockPackListIteratorBaseAux { }
	[NativeCppClass]
	internal struct TlvConstIterator { }
	/// <summary>
	/// TlvAt takes a pointer to TlvVector, and one DestroyContainerBase overload takes a pointer to
	/// TlvVectorBase.
	/// </summary>
	[NativeCppClass]
	internal struct TlvVector { }
	[NativeCppClass]
	internal struct TlvVectorValue { }
	[NativeCppClass]
	internal struct TlvIterator { }
	[NativeCppClass]
	internal struct TlvVectorBase { }
	[NativeCppClass]
	internal struct TlvIteratorBase { }
	[NativeCppClass]
	internal struct TlvIteratorBaseAux { }
}
